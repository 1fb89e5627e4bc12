using System.Net.Sockets;

namespace BranoMex.InternetPack
{
  /// <summary>
  /// Encapsulates the actual TCP/IP connection and gives access to the important properties of the connection.
  /// </summary>
  public class TcpClient : Client
  {
    /// <summary>
    /// Adds no members. All behaviour comes from Client.
    /// </summary>
    public TcpClient()
    { }
  }
}
