/*
 * Lets callers subscribe and unsubscribe NewEventMessageHandler callbacks, which receive the
 * raising IMessageQueue and a Stream of data.
 */
using BranoMex.SDK.Types;
using System.IO;

namespace BranoMex.SDK.Server
{
  public interface IEventNotification
  {
    void RegisterEvent(NewEventMessageHandler aEvent);
    void UnregisterEvent(NewEventMessageHandler aEvent);
  }

  public delegate void NewEventMessageHandler(IMessageQueue caller, Stream data);
}
