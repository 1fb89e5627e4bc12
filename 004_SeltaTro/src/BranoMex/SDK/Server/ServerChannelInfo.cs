namespace BranoMex.SDK.Server
{
  /// <summary>
  /// Ties a request to the ServerChannel that received it.
  /// </summary>
  public class ServerChannelInfo : IServerChannelInfo, IChannel
  {
    private ServerChannel fServerChannel;

    public ServerChannelInfo(ServerChannel aServerChannel)
    {
      fServerChannel = aServerChannel;
    }

    /// <summary>
    ///  Gets an instance of the ServerChannel that provides the client.
    ///  <br /><br />
    ///  This property cannot be nil.
    /// </summary>
    public ServerChannel ServerChannel
    {
      get { return fServerChannel; }
    }
  }
}
