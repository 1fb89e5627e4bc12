/*
 * Wraps a ServerChannel so it can be passed around through the IServerChannelInfo interfaces, and
 * for IP channels also carries the InternetPack Connection. Both values are stored once in the
 * constructor and exposed read-only.
 */
namespace BranoMex.SDK.Server
{
    public class ServerChannelInfo : IServerChannelInfo
    {
        ServerChannel fServerChannel;

        public ServerChannelInfo(ServerChannel aServerChannel)
        {
            fServerChannel = aServerChannel;
        }

        public ServerChannel ServerChannel { get { return fServerChannel; } }
    }

    /// <summary>
    /// Adds the IP Connection to the base info; the channel is still kept by the base class
    /// constructor.
    /// </summary>
    public class IpServerChannelInfo : ServerChannelInfo, IIpServerChannelInfo
    {
        BranoMex.InternetPack.Connection fConnection;

        public IpServerChannelInfo(ServerChannel aServerChannel, BranoMex.InternetPack.Connection aConnection)
            : base(aServerChannel)
        {
            fConnection = aConnection;
        }

        public BranoMex.InternetPack.Connection Connection { get { return fConnection; } }
    }
}
