/*
 * Checks NetInfo against values the test works out itself. The Ethernet card's address and IPv4
 * address come from .NET's interface list. The board versions come from the kernel release file
 * and the device state file.
 */
using System;
using System.IO;
using System.Linq;
using System.Net.NetworkInformation;
using System.Net.Sockets;
using DorteTor.Network;
using Xunit;

// NetInfo's jobs reach this machine's network card and board through the frameworklib stand-in.
public class NetInfoTests
{
    [Fact]
    public void EthMacAndIp_AreThoseOfTheFirstEthernetCardOfThisMachine()
    {
        // The expected card is the Ethernet interface with a non-zero hardware address whose name
        // sorts first in ordinal order. On a machine with no such card, nic stays null.
        NetworkInterface nic = NetworkInterface.GetAllNetworkInterfaces()
            .Where(n => n.NetworkInterfaceType == NetworkInterfaceType.Ethernet && n.GetPhysicalAddress().GetAddressBytes().Any(b => b != 0))
            .OrderBy(n => n.Name, StringComparer.Ordinal).FirstOrDefault();
        // With no card, the expected MAC is the empty string and its byte form is six zero bytes.
        Assert.Equal(nic?.GetPhysicalAddress().ToString() ?? "", NetInfo.GetEthMAC());
        Assert.Equal(nic?.GetPhysicalAddress().GetAddressBytes() ?? new byte[6], NetInfo.GetEthMACByte());
        string ip = nic?.GetIPProperties().UnicastAddresses.Where(a => a.Address.AddressFamily == AddressFamily.InterNetwork)
            .Select(a => a.Address.ToString()).FirstOrDefault() ?? "";
        Assert.Equal(ip, NetInfo.GetEthIpAddress());
        Assert.Equal(ip != "" && nic.OperationalStatus != OperationalStatus.Down, NetInfo.IsEthConnected);
    }

    [Fact]
    public void BoardVersions_AreTheKernelReleaseAndTheGpioDriverMajorMinor()
    {
        Assert.Equal(File.ReadAllText("/proc/sys/kernel/osrelease").Trim(), NetInfo.GetBSPVersion());
        // Substring(12) skips the "GPIOVersion=" prefix. Only the first two dot-separated parts
        // are compared, so a value of 2.3.7 is expected as 2.3.
        string gpio = File.ReadAllLines("/FlashDisk/Public/NativeFramework/device.state")
            .First(l => l.StartsWith("GPIOVersion=")).Substring(12);
        Assert.Equal(string.Join(".", gpio.Split('.').Take(2)), NetInfo.GetGPIOVersion());
        Assert.False(string.IsNullOrEmpty(NetInfo.GetCustomBSPVersion()));
    }
}
