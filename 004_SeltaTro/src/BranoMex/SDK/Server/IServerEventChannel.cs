/*
 * Channel that dispatches an event message for a given event sink type to the given targets.
 */
using System;

namespace BranoMex.SDK.Server
{
  public interface IServerEventChannel : IChannel
  {
    void DispatchEvent(IMessage aMessage, Type aEventSinkType, IEventTargets aEventTargets);
  }
}
