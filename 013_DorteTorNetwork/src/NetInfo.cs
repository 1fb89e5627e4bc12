/*
 * Wraps native functions from frameworklib.dll that report network and version details: MAC
 * address, IP address, connection state, and BSP and GPIO version numbers. Each public member
 * creates a fixed-size buffer or zeroed locals, passes them to the matching extern declared below,
 * which fills them in place, and then converts the result for the caller.
 */
using System;
using System.Runtime.InteropServices;
using System.Text;

namespace DorteTor.Network
{
	public static class NetInfo
	{
		/// <summary>
		/// Returns the mac address of the FIRST ethernetcard as a string!
		/// </summary>
		public static string GetEthMAC() 
		{
			StringBuilder mac = new StringBuilder(20);
			GetMAC(mac);
			return mac.ToString();
		}

		/// <summary>
		/// Returns the mac address of the FIRST ethernetcard as a byte array!
		/// </summary>
		public static byte[] GetEthMACByte()
		{
			byte[] mac = new byte[6];
			// The array length of 6 matches SizeConst on the import, so the marshaller passes
			// exactly six bytes.
			GetMACByte(mac);
			return mac;
		}

		public static string GetEthIpAddress()
		{
			StringBuilder ip = new StringBuilder(20);
			GetEthIpAddress(ip);
			return ip.ToString();
		}

		public static bool IsEthConnected
		{
			get
			{
				StringBuilder ip = new StringBuilder(20);
				// The address written into the buffer is thrown away; only the native boolean
				// result is returned, and the Statistic polling thread reads it every five
				// seconds.
				return GetEthIpAddress(ip);
			}
		}

		public static string GetBSPVersion()
		{
			StringBuilder version = new StringBuilder(80);
			// This value tells the native call how large the buffer is, so it must stay equal to
			// the StringBuilder capacity above.
			Int32 size=80;
			// A false result from the native call makes this method return null instead of
			// whatever text the buffer holds.
			if(!GetBSPVersion(version, size))
			{
				return null;
			}
			return version.ToString();
		}

		public static string GetCustomBSPVersion()
		{
			StringBuilder version = new StringBuilder(80);
			Int32 size=80;
			if(!GetCustomBSPVersion(version, size))
			{
				return null;
			}
			return version.ToString();
		}

		public static string GetGPIOVersion()
		{
			Int32 build=0;
			Int32 major=0;
			Int32 minor=0;
			// The native boolean result is ignored and build is never used. Any value the call
			// leaves unwritten stays 0, so a failed call can still return "0.0".
			GetGPIOVersion(ref build, ref major, ref minor);
			return major + "." + minor;
		}

		#region p/invoke functions
		
		[DllImport("frameworklib.dll", SetLastError = true)]
		private static extern void GetMACByte([In, Out, MarshalAs(UnmanagedType.LPArray, SizeConst = 6)] byte[] mac);

		[DllImport("frameworklib.dll", SetLastError = true)]
		private static extern void GetMAC([In, Out, MarshalAs(UnmanagedType.LPWStr)] StringBuilder mac);

		[DllImport("frameworklib.dll", SetLastError = true)]
		private static extern bool GetEthIpAddress([In, Out, MarshalAs(UnmanagedType.LPWStr)] StringBuilder ip);

		[DllImport("frameworklib.dll", SetLastError = true)]
		private static extern bool GetGPIOVersion([In, Out, MarshalAs(UnmanagedType.I4)]ref Int32 build, [In, Out, MarshalAs(UnmanagedType.I4)]ref Int32 major, [In, Out, MarshalAs(UnmanagedType.I4)]ref Int32 minor);

		[DllImport("frameworklib.dll", SetLastError = true)]
		private static extern bool GetBSPVersion([In, Out, MarshalAs(UnmanagedType.LPWStr)]StringBuilder version, Int32 size);

		[DllImport("frameworklib.dll", SetLastError = true)]
		private static extern bool GetCustomBSPVersion([In, Out, MarshalAs(UnmanagedType.LPWStr)]StringBuilder version, Int32 size);

		#endregion p/invoke functions

	}

}
