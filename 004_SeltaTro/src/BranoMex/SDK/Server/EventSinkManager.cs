/*
 * Tracks which client IDs subscribe to each event sink type and delivers server events to them
 * through the global message queue manager. Both tables are static, so all instances share them,
 * and the last constructed instance becomes the global manager. Dispatch goes to the queue manager
 * if it implements ICustomMessageQueueManagerHandler, otherwise to this class's own DispatchEvent,
 * which picks recipients and queues the message once per recipient. GetEventSink builds a proxy
 * for a sink type found by attribute scan.
 */
using System;
using System.Collections.Generic;
using System.Reflection;
using System.Collections;
using System.ComponentModel;
using BranoMex.SDK.Types;

namespace BranoMex.SDK.Server {
  public class EventSinkManager : Component, IServerEventChannel, IChannel, ICustomMessageQueueManagerHandler {
    /// <summary>
    /// Maps an event sink type to its proxy class; only successful lookups are stored, so a missing
    /// proxy is searched for again on every call.
    /// </summary>
    static Hashtable fKnownSinks = new Hashtable();
    /// <summary>
    /// Maps an event sink type to its list of subscribed client Guids; every access to those lists
    /// happens under a lock on this table.
    /// </summary>
    static Hashtable fEventSubscribers = new Hashtable();
    /// <summary>
    /// Handler resolved lazily from the global queue manager and cleared whenever a new manager
    /// instance registers.
    /// </summary>
    static ICustomMessageQueueManagerHandler fHandler;

    public EventSinkManager() {
      RegisterEventSinkManager(this);
    }

    static Type FindEventSinkProxyClass(Type aEventSink) {
      if (fKnownSinks.ContainsKey(aEventSink))
        return (Type)fKnownSinks[aEventSink];

      // Checked again under the lock because another thread may have added the entry between the
      // first check and taking the lock.
      lock (fKnownSinks) {
        if (fKnownSinks.ContainsKey(aEventSink))
          return (Type)fKnownSinks[aEventSink];

        foreach (Assembly asm in TypeManager.TypeAssemblies) {
          try {
            foreach (Type type in asm.GetTypes()) {
              // The first type whose first EventSinkProxyAttribute names this sink wins; later
              // matches are never seen.
              if (type.IsDefined(typeof(EventSinkProxyAttribute), true)) {
                object[] attrs = type.GetCustomAttributes(typeof(EventSinkProxyAttribute), true);
                if ((attrs.Length > 0) && (((EventSinkProxyAttribute)attrs[0]).EventSink == aEventSink)) {
                  fKnownSinks.Add(aEventSink, type);
                  return type;
                }
              }
            }
          } catch (Exception) { }
        }
      }

      return null;
    }

    static Type GetEventSinkProxyClass(Type aEventSink) {
      Type eventSinkType = FindEventSinkProxyClass(aEventSink);
      if (eventSinkType == null)
        throw new ServerException(string.Format("Event sink proxy for {0} not found.", aEventSink.Name));
      return eventSinkType;
    }

    public static void SubscribeClient(Guid aClientID, Type aEventSink) {
      List<Guid> subscribers;
      lock (fEventSubscribers) {
        if (fEventSubscribers.ContainsKey(aEventSink)) {
          subscribers = (List<Guid>)fEventSubscribers[aEventSink];
          // A repeated subscription is ignored, so each client appears at most once per sink and a
          // single Remove in the unsubscribe methods is enough.
          if (!subscribers.Contains(aClientID))
            subscribers.Add(aClientID);
        } else {
          subscribers = new List<Guid>();
          fEventSubscribers.Add(aEventSink, subscribers);
          subscribers.Add(aClientID);
        }
      }

      if (null != MessageQueueManager.GlobalMessageQueueManager) {
        if (fHandler == null)
          fHandler = MessageQueueManager.GlobalMessageQueueManager as ICustomMessageQueueManagerHandler;
        if (fHandler != null)
          fHandler.ClientRegistered(aClientID, aEventSink);
      }
    }

    public static void UnsubscribeClient(Guid aClientID, Type aEventSink) {
      List<Guid> subscribers;
      lock (fEventSubscribers) {
        if (fEventSubscribers.ContainsKey(aEventSink)) {
          subscribers = (List<Guid>)fEventSubscribers[aEventSink];
          subscribers.Remove(aClientID);
        }
      }

      if (null != MessageQueueManager.GlobalMessageQueueManager) {
        if (fHandler == null)
          fHandler = MessageQueueManager.GlobalMessageQueueManager as ICustomMessageQueueManagerHandler;
        if (fHandler != null)
          fHandler.ClientUnregistered(aClientID, aEventSink);
      }
    }

    /// <summary>
    /// Removes the client from every sink's list and reports the unregistration with a null sink
    /// type.
    /// </summary>
    public static void UnsubscribeClient(Guid aClientID) {
      lock (fEventSubscribers) {
        foreach (List<Guid> subscribers in fEventSubscribers.Values)
          subscribers.Remove(aClientID);
      }

      if (null != MessageQueueManager.GlobalMessageQueueManager) {
        if (fHandler == null)
          fHandler = MessageQueueManager.GlobalMessageQueueManager as ICustomMessageQueueManagerHandler;
        if (fHandler != null)
          fHandler.ClientUnregistered(aClientID, null);
      }
    }

    public IROEventSink GetEventSink(Guid aClientID, Type aEventSink) {
      return GetEventSink(aClientID, aEventSink, null);
    }

    /// <summary>
    /// Fails unless Message is assigned; each proxy is constructed with its own clone of that
    /// message, this manager and the targets, in that order.
    /// </summary>
    public IROEventSink GetEventSink(Guid aClientID, Type aEventSink, IEventTargets aEventTargets) {
      if (null == Message)
        throw new ServerException("EventSinkManager.Message property must be assigned.");

      object eventSink = ActivatorHelper.CreateInstance(
                           GetEventSinkProxyClass(aEventSink),
                           new object[] { Message.Clone(), this, aEventTargets });

      return (IROEventSink)eventSink;
    }

    void ICustomMessageQueueManagerHandler.DispatchEvent(IMessage aMessage, Type aEventSink, IEventTargets aEventTargets) {
      List<Guid> recipients = null;

      lock (fEventSubscribers) {
        if (fEventSubscribers.ContainsKey(aEventSink)) {
          List<Guid> subscribers = (List<Guid>)fEventSubscribers[aEventSink];

          // Gets the message stream so it persists when the message is queued later on
          System.IO.Stream messageStream = aMessage.GetStream();

          // A recipient list is used as given, even for clients not subscribed to this sink;
          // selective targets filter the subscribers; any other target type leaves recipients null
          // so nothing is queued; no targets means every subscriber.
          if (aEventTargets != null) {
            IRecipientListEventTargets recipientListEventTargets = aEventTargets as IRecipientListEventTargets;
            if (recipientListEventTargets != null) {
              recipients = new List<Guid>(recipientListEventTargets.Recipients);
            } else {
              ISelectiveEventTargets selectiveEventTargets = aEventTargets as ISelectiveEventTargets;
              if (selectiveEventTargets != null) {
                recipients = new List<Guid>();
                foreach(Guid id in subscribers) {
                  if (selectiveEventTargets.IsValidRecipient(id))
                    recipients.Add(id);
                }
              }
            }
          } else {
            recipients = new List<Guid>();
            recipients.AddRange(subscribers);
          }
        }
      }

      // Messages are queued outside the lock from a copied list, so subscription changes made
      // meanwhile do not affect this dispatch.
      if (recipients != null) {
        for (int i = 0; i < recipients.Count; i++)
          MessageQueueManager.GlobalMessageQueueManager.QueueMessage(aMessage, recipients[i]);
      }
    }

    void IServerEventChannel.DispatchEvent(IMessage aMessage, Type aEventSink, IEventTargets aEventTargets) {
      if (null == MessageQueueManager.GlobalMessageQueueManager)
        throw new ServerException("Message Queue Manager must be registered.");

      // Falls back to this instance's own dispatch when the queue manager does not handle events
      // itself.
      if (fHandler == null) {
        fHandler = MessageQueueManager.GlobalMessageQueueManager as ICustomMessageQueueManagerHandler;
        if (fHandler == null)
          fHandler = this;
      }

      fHandler.DispatchEvent(aMessage, aEventSink, aEventTargets);
    }

    private IMessage fMessage;
    [DefaultValue(null)]
    [Category("Events")]
    public IMessage Message {
      get { return fMessage; }
      set { fMessage = value; }
    }

    static EventSinkManager fGlobalEventSinkManager;

    /// <summary>
    /// Resetting fHandler makes the next call re-resolve it from the queue manager.
    /// </summary>
    protected static void RegisterEventSinkManager(EventSinkManager aManager) {
      fGlobalEventSinkManager = aManager;
      fHandler = null;
    }
    protected static void UnregisterEventSinkManager(EventSinkManager aManager) {
      // Clears the global only if it still points at this instance, so a newer registration is
      // kept.
      if (fGlobalEventSinkManager == aManager)
        fGlobalEventSinkManager = null;
    }

    public static EventSinkManager GlobalEventSinkManager { get { return fGlobalEventSinkManager; } }
    void ICustomMessageQueueManagerHandler.ClientRegistered(Guid aClient, Type aEventSink) {
    }
    void ICustomMessageQueueManagerHandler.ClientUnregistered(Guid aClient, Type aEventSink) {
    }
  }

}
