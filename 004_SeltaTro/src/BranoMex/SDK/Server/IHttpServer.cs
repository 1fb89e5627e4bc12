/*
 * Registers and unregisters IHttpDispatcher instances with an HTTP server.
 */
namespace BranoMex.SDK.Server
{
   public interface IHttpServer
  {
    void Register(IHttpDispatcher aDispatcher);
    void Unregister(IHttpDispatcher aDispatcher);
  }
}
