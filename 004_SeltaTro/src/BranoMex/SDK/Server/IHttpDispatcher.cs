/*
 * IHttpDispatcher reports through CanHandlePath whether it handles a path, processes a request
 * with separate request and response data streams, and receives NotifyDispose. IHttpResponse
 * exposes the header, code, content type and status that a dispatcher can set.
 */
using BranoMex.InternetPack.Http;
using System.IO;

namespace BranoMex.SDK.Server
{
  public interface IHttpDispatcher
  {
    void Process(IHttpRequest aRequest, IHttpResponse aResponse, Stream aRequestData, Stream aResponseData);
    bool CanHandlePath(string aPath);
    void NotifyDispose();
  }

  public interface IHttpResponse
  {
    IHttpHeader Header { get; }
    int Code { get; set; }
    string ContentType { get; set; }
    string Status { get; set; }
  }
}
