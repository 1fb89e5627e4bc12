/*
 * Extends IP server channel info so it also gives access to an HttpServerRequest.
 */
using BranoMex.InternetPack;
using BranoMex.InternetPack.Http;

namespace BranoMex.SDK.Server
{
  public interface IIpHttpServerChannelInfo : IIpServerChannelInfo, IServerChannelInfo, IChannel
  {
    HttpServerRequest Request { get; }
  }
}
