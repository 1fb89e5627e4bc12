/*
 * Holds the remote and local IP endpoints of a connection as plain settable properties; FtpSession
 * builds its per-session state on top of it.
 */
using System.Net;

namespace BranoMex.InternetPack.CommandBased
{
  public class CommandBasedSession
  {
    private IPEndPoint fRemoteEndPoint;
    public IPEndPoint RemoteEndPoint
    {
      get { return fRemoteEndPoint; }
      set { fRemoteEndPoint = value; }
    }

    private IPEndPoint fLocalEndPoint;
    public IPEndPoint LocalEndPoint
    {
      get { return fLocalEndPoint; }
      set { fLocalEndPoint = value; }
    }
  }
}
