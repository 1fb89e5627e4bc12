/*
 * Channel info that exposes a ServerChannel.
 */
namespace BranoMex.SDK.Server
{
  public interface IServerChannelInfo : IChannel
  {
    ServerChannel ServerChannel { get; }
  }
}
