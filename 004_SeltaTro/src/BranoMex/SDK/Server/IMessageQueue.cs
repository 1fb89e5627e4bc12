/*
 * Accepts messages as Streams or as IMessage objects and pops or peeks them only as Streams. It
 * also exposes Count and explicit Lock and Unlock calls.
 */
using BranoMex.SDK.Types;
using System.IO;

namespace BranoMex.SDK.Server
{
  public interface IMessageQueue
  {
    int Count { get; }
    Stream PopMessage();
    Stream PeekMessage();
    void QueueMessage(Stream aMessage);
    void QueueMessage(IMessage aMessage);
    void Lock();
    void Unlock();
  }
}
