/*
 * Server channel that exposes a channel type string, a message list, custom string parameters and
 * a port.
 */
using System.Collections.Generic;

namespace BranoMex.SDK.Server
{
  public interface IZeroConfServerChannel : IServerChannel, IChannel
  {
    string ChannelType { get; }    
    List<string> Messages { get; }
    Dictionary<string, string> CustomParameters { get; }
    int Port { get; }
  }
}
