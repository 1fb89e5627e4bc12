/*
 * Holds one network printer's settings as plain properties. The four string setters enforce a
 * maximum length and throw ArgumentException when it is exceeded, while null always passes. Port
 * and print driver accept any value, and nothing is validated beyond length.
 */
using System;

namespace PluginSyneRia.DBStore.PluginSyneRia
{
    // *** NetPrinter ***
	public class ConfigNetPrinter {
		/// <summary>
		/// Each limit is checked in its own setter, and the message text repeats the same number,
		/// so a change here needs the matching message changed too.
		/// </summary>
		public const int Instance_Max_Length = 50;
		public const int param_IP_Max_Length = 15;
		public const int param_Driver_Max_Length = 50;
		public const int param_Color_Max_Length = 50;
		
		private string _Instance;
		private string _param_IP;
		private string _param_Driver;
		private string _param_Color;
		private Nullable<int> _param_Port;
		private string _param_PrintDriver;
		
		public string Instance { get {return _Instance;} set {
			_Instance = value;
			if (_Instance!=null && Instance.Length>Instance_Max_Length) {
				throw new System.ArgumentException("Max length for Instance is 50");
			}			
		} }
		/// <summary>
		/// A 16-character value exceeds the limit of 15 and throws; an empty or null value is
		/// accepted.
		/// </summary>
		public string param_IP { get {return _param_IP;} set {
			_param_IP = value;
			if (_param_IP!=null && param_IP.Length>param_IP_Max_Length) {
				throw new System.ArgumentException("Max length for param_IP is 15");
			}			
		} }
		public string param_Driver { get {return _param_Driver;} set {
			_param_Driver = value;
			if (_param_Driver!=null && param_Driver.Length>param_Driver_Max_Length) {
				throw new System.ArgumentException("Max length for param_Driver is 50");
			}			
		} }
		public string param_Color { get {return _param_Color;} set {
			_param_Color = value;
			if (_param_Color!=null && param_Color.Length>param_Color_Max_Length) {
				throw new System.ArgumentException("Max length for param_Color is 50");
			}			
		} }
		/// <summary>
		/// Null means no port is set; no range is enforced.
		/// </summary>
		public Nullable<int> param_Port { get {return _param_Port;} set {_param_Port = value;} }
		public string param_PrintDriver { get {return _param_PrintDriver;} set {_param_PrintDriver = value;} }
	}
}
