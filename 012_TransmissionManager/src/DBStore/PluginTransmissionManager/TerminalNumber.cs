/*
 * Holds one terminal's configuration record: an instance name of up to 50 characters, a nullable
 * terminal number held within 0 to 99, and a progressive counter kept as text of up to six
 * characters. The string setters reject overlong values with ArgumentException, while the number
 * setter silently clamps out-of-range values.
 */
#region Using directives

using System;
using TransmissionManager.DBStore;

#endregion

namespace TransmissionManager.DBStore.PluginTransmissionManager
{
	public class TerminalNumber 
	{
		public const int Instance_Max_Length = 50;
		string _Instance = default(string);
		public string Instance 
		{ 
			get { return this._Instance; } 
			set 
			{
				this._Instance = value;
				if (Instance != null && Instance.Length > TerminalNumber.Instance_Max_Length) { throw new ArgumentException("Max length for Instance is 50"); }
			}
		}

		public const int param_TerminalNumber_Min_Value = 0;
		public const int param_TerminalNumber_Max_Value = 99;
		int? _param_TerminalNumber = null;
		public int? param_TerminalNumber 
		{ 
			get { return this._param_TerminalNumber; } 
			set 
			{
				// Null passes both checks unchanged, since comparisons with null are false; -5
				// becomes 0 and 150 becomes 99.
				if (value < param_TerminalNumber_Min_Value && value != null) { value = param_TerminalNumber_Min_Value; }
				if (value > param_TerminalNumber_Max_Value && value != null) { value = 99; }
				this._param_TerminalNumber = value;
			} 
		}

		public const int param_ProgressivoBrametro_Max_Length = 6;
		string _param_ProgressivoBrametro = default(string);
		public string param_ProgressivoBrametro 
		{ 
			get { return this._param_ProgressivoBrametro; } 
			set 
			{
				this._param_ProgressivoBrametro = value;
				// Six characters fit every counter from 0 to 999999, the range LogicBrametro's
				// setter wraps within.
				if (param_ProgressivoBrametro != null && param_ProgressivoBrametro.Length > TerminalNumber.param_ProgressivoBrametro_Max_Length) { throw new ArgumentException("Max length for param_ProgressivoBrametro is 6"); }
			}
		}
	}
}
