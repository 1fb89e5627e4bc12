// Stand-in for OpenNETCF.Net.NetworkInformation.Ping (OpenNETCF Smart Device Framework, Windows CE
// only): an ICMP echo through System.Net.NetworkInformation.Ping, with the members the code reads.
using System.Net;

namespace OpenNETCF.Net.NetworkInformation
{
    /// <summary>
    /// Sends one echo with the platform Ping's defaults and turns every status other than Success
    /// into Unknown.
    /// </summary>
    public enum IPStatus
    {
        Success = 0,
        Unknown = -1
    }

    public class PingReply
    {
        public IPStatus Status { get; internal set; }
        public IPAddress Address { get; internal set; }
        public byte[] Buffer { get; internal set; }
        public long RoundTripTime { get; internal set; }
    }

    public class Ping
    {
        public PingReply Send(string hostNameOrAddress)
        {
            using (var ping = new System.Net.NetworkInformation.Ping())
            {
                System.Net.NetworkInformation.PingReply reply = ping.Send(hostNameOrAddress);
                return new PingReply
                {
                    Status = reply.Status == System.Net.NetworkInformation.IPStatus.Success ? IPStatus.Success : IPStatus.Unknown,
                    Address = reply.Address ?? IPAddress.None,
                    Buffer = reply.Buffer ?? new byte[0],
                    RoundTripTime = reply.RoundtripTime
                };
            }
        }
    }
}
