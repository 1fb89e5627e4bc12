/*
 * Service that returns a content stream for a path. Out parameters report whether the caller
 * should close the stream and what its content type is.
 */
using System.IO;

namespace BranoMex.SDK.Server
{
  public interface IServiceHttpInfo : IROService
  {
    Stream GetContentStream(string aPath, out bool aCloseStream, out string aContentType);
  }
}
