using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Runtime.InteropServices;
using System.Net;
using System.Net.Sockets;

namespace Network
{
   /// <summary>
   /// Static network helpers. The MAC calls go to native frameworklib.dll.
   /// </summary>
   public class NetInfo
    {
       /// <summary>
       /// Public and mutable. The static constructor fills it, so callers can change the shared
       /// list.
       /// </summary>
       public static List<string> PortList;
       
       [DllImport("frameworklib.dll", SetLastError = true)]
       extern static void GetMACByte([In, Out, MarshalAs(UnmanagedType.LPArray)]byte[] mac);

        /// <summary>
        /// Gets the MAC
        /// </summary>
        /// <param name="mac"></param>
        [DllImport("frameworklib.dll", SetLastError = true)]
        extern static void GetMAC([In, Out, MarshalAs(UnmanagedType.LPWStr)]StringBuilder mac);

       /// <summary>
       /// Gets the MAC Address (12 chars)
       /// </summary>
       /// <returns>
       /// MAC Address (12 chars)
       /// </returns>
       public static string GetEthMAC()
       {
           // The 20-character buffer is passed as an LPWStr for the native call to fill. The doc
           // comment expects 12 characters.
           StringBuilder mac = new StringBuilder(20);
           GetMAC(mac);
           return mac.ToString();
       }

       /// <summary>
       /// Gets the MAC Address (6 bytes)
       /// </summary>
       /// <returns>
       /// MAC Address (6 bytes)
       /// </returns>
       public static byte[] GetEthMACByte()
       {
           // A fixed 6-byte buffer that the native call fills in place.
           byte[] mac = new byte[6];
           GetMACByte(mac);
           return mac;
       }

       /// <summary>
       /// Retrieves the Ethernet IP address
       /// </summary>
       /// <returns>The IP address as a string</returns>
       public static string GetEthIpAddress()
       {

           // Takes the first IPv4 address of the host, or null when it has none (network down).
           string adddress = Dns.GetHostEntry(Dns.GetHostName()).AddressList
                             .Where(a => a.AddressFamily == AddressFamily.InterNetwork)
                             .Select(a => a.ToString()).FirstOrDefault();

           return adddress;
       }

       public static bool IsEthConnected
       {
           get
           {
               string IpAddress = GetEthIpAddress();
               // Any IPv4 address other than loopback counts as connected.
               return !string.IsNullOrEmpty(IpAddress) && IpAddress != "127.0.0.1" && IpAddress != "localhost";
           }
       }

       /// <summary>
       /// Runs once, before the first use of NetInfo. The ports are kept as strings.
       /// </summary>
       static NetInfo()
       {
           List<string> Ports = new List<string>();
           Ports.Add("80");
           Ports.Add("1433");
           Ports.Add("1434");
           Ports.Add("1633");
           Ports.Add("1833");
           Ports.Add("5001");
           Ports.Add("5005");
           Ports.Add("7500");
           Ports.Add("7501");
           Ports.Add("7502");
           Ports.Add("8080");
           Ports.Add("8883");
           PortList = Ports;
       }
    }
}
