/*
 * Adds loading a session from a stream and saving it to one.
 */
using System;
using System.IO;

namespace BranoMex.SDK.Server
{
  public interface IStreamableSession : ISession, IDisposable
  {
    void LoadFromStream(Stream aStream);
    void SaveToStream(Stream aStream);
  }
}
