// Stand-in for OpenNETCF.Net.NetworkInformation (OpenNETCF Smart Device Framework, Windows CE only):
// the network cards of this machine through System.Net.NetworkInformation, with the members the code
// calls (name, current IPv4 address, mask and gateway, DNS servers, MAC).
using System.Linq;
using System.Net;
using System.Net.NetworkInformation;
using System.Net.Sockets;

namespace OpenNETCF.Net.NetworkInformation
{
    /// <summary>
    /// Wraps each non-loopback adapter of this machine and lists those with an IPv4 address first;
    /// a missing IPv4 address, mask or gateway reads as IPAddress.Any.
    /// </summary>
    public interface INetworkInterface
    {
        string Name { get; }
        IPAddress CurrentIpAddress { get; }
        IPAddress CurrentSubnetMask { get; }
        IPAddress CurrentDefaultGateway { get; }
        IPInterfaceProperties GetIPProperties();
        PhysicalAddress GetPhysicalAddress();
    }

    public class NetworkInterface : INetworkInterface
    {
        private readonly System.Net.NetworkInformation.NetworkInterface pNic;

        private NetworkInterface(System.Net.NetworkInformation.NetworkInterface nic)
        {
            pNic = nic;
        }

        public static INetworkInterface[] GetAllNetworkInterfaces()
        {
            return System.Net.NetworkInformation.NetworkInterface.GetAllNetworkInterfaces()
                .Where(nic => nic.NetworkInterfaceType != NetworkInterfaceType.Loopback)
                .OrderBy(nic => new NetworkInterface(nic).IPv4 == null) // this machine's configured cards first, as the device's
                .Select(nic => (INetworkInterface)new NetworkInterface(nic)).ToArray();
        }

        private UnicastIPAddressInformation IPv4
        {
            get { return pNic.GetIPProperties().UnicastAddresses.FirstOrDefault(a => a.Address.AddressFamily == AddressFamily.InterNetwork); }
        }

        public string Name { get { return pNic.Name; } }

        public IPAddress CurrentIpAddress { get { return IPv4 != null ? IPv4.Address : IPAddress.Any; } }

        public IPAddress CurrentSubnetMask { get { return IPv4 != null && IPv4.IPv4Mask != null ? IPv4.IPv4Mask : IPAddress.Any; } }

        public IPAddress CurrentDefaultGateway
        {
            get
            {
                GatewayIPAddressInformation gateway = pNic.GetIPProperties().GatewayAddresses.FirstOrDefault(g => g.Address.AddressFamily == AddressFamily.InterNetwork);
                return gateway != null ? gateway.Address : IPAddress.Any;
            }
        }

        public IPInterfaceProperties GetIPProperties()
        {
            return pNic.GetIPProperties();
        }

        public PhysicalAddress GetPhysicalAddress()
        {
            return pNic.GetPhysicalAddress();
        }
    }
}
