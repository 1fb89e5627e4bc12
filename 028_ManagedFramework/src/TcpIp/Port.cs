using System.Collections.Generic;
using Dbg = System.Diagnostics.Debug;

using Path;

namespace ManagedFramework.TcpIp
{
	/// <summary>
	/// Provides TCP/IP ports name registration and retrieval.
	/// </summary>
	internal class Port
	{
		/// <summary>
		/// Created on first access; port numbers are read from EnvironmentInfo once, so later
		/// changes are not seen.
		/// </summary>
		private static Port instance;

		/// <summary>
		/// Gets Singleton instance of <see cref="Port"/> class
		/// </summary>
		/// <returns>Singleton instance of <see cref="Port"/> class.</returns>
		public static Port Instance {
			get {
				return instance != null ? instance : instance = new Port();
			}
		}

		private Dictionary<string, int> list = new Dictionary<string, int>(10);
	
		/// <summary>
		/// Initializes a new instance of the <see cref="Port"/> class.
		/// </summary>
		public Port()
		{
			list.Add("DBSERVER", Path.EnvironmentInfo.Instance.DBServerPortNumber);
			list.Add("MF", Path.EnvironmentInfo.Instance.MFServerPortNumber);
			list.Add("UMF", Path.EnvironmentInfo.Instance.UMFServerPortNumber);
		}
		

		/// <summary>
		/// Gets the TCP/IP port linked to <paramref name="key" />.
		/// </summary>
		/// <param name="key">Name of port.</param>
		/// <returns>TCP/IP port linked to <paramref name="key" />.</returns>
		public int this[string key] {
			get {
				// Keys are case-sensitive and limited to DBSERVER, MF and UMF; any other name
				// throws MFIndexException.
				if (list.ContainsKey(key)) {
					return list[key];
				} else {
					throw new MFIndexException(ExceptionCategory.Generic, ExceptionDetail.NameNotValid, key);
				}
			}
		}
	}
}
