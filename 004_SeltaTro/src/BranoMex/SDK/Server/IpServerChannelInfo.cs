using BranoMex.InternetPack;

namespace BranoMex.SDK.Server
{
  /// <summary>
  /// Adds the Internet Pack TCP connection on which the request arrived.
  /// </summary>
  public class IpServerChannelInfo : ServerChannelInfo, IIpServerChannelInfo
  {
    private Connection fConnection;

    public IpServerChannelInfo(ServerChannel aServerChannel, Connection aConnection)
      : base(aServerChannel)
    {
      fConnection = aConnection;
    }

    ///<summary>
    /// Gets the TCP connection in use by this request.
    ///</summary>
    ///<value>Connection to TCP stack.</value>
    public Connection Connection
    {
      get { return fConnection; }
    }
  }
}
