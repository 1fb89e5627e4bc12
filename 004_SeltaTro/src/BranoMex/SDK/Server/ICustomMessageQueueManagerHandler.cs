/*
 * Receives event dispatches made of a message, an event sink type and targets. It is also told
 * when a client registers or unregisters for an event sink type.
 */
using System;

namespace BranoMex.SDK.Server
{
  public interface ICustomMessageQueueManagerHandler
  {
    void DispatchEvent(BranoMex.SDK.IMessage aMessage, Type aEventSink, IEventTargets aEventTargets);

    void ClientRegistered(Guid aClient, Type aEventSink);

    void ClientUnregistered(Guid aClient, Type aEventSink);
  }
}
