/*
 * Extends server channel info with the InternetPack Connection of an IP channel.
 */
using BranoMex.InternetPack;

namespace BranoMex.SDK.Server
{
  public interface IIpServerChannelInfo : IServerChannelInfo, IChannel
  {
    Connection Connection { get; }
  }
}
