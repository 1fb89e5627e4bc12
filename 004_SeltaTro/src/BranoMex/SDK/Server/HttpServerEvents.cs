/*
 * Declares two delegates. The first takes server channel info and a client Guid. The second passes
 * the Rodl stream by ref, so a handler can replace it with another stream for the given HTTP
 * request.
 */
using System;
using BranoMex.InternetPack.Http;
using System.IO;

namespace BranoMex.SDK.Server
{
  public delegate void OnConnectedHandler(object sender, BranoMex.SDK.Server.IServerChannelInfo info, Guid clientId);

  public delegate void OnAdjustRodlHandler(object sender, HttpServerRequest request, ref Stream rodlStream);
}
