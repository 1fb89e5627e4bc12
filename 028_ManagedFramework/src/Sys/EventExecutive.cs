using System;
using System.Collections.Generic;


using Log;
using ManagedFramework.Utility;
using ManagedFramework.Protocol;

namespace ManagedFramework.Sys
{
    /// <summary>
    /// Wrapper for the events
    /// </summary>
    public class EventExecutive
    {
        #region Line behaviour SINGLETON pattern
        /// <summary>
        /// The static constructor creates the single instance once, before first use.
        /// </summary>
        private static readonly EventExecutive instance;
        static EventExecutive() { instance = new EventExecutive(); }
        private EventExecutive() { }
        private readonly object subscribeLock = new object();
        public static EventExecutive Instance { get { return instance; } }
        #endregion


        #region Public method - - - Subscribe event handler and register to the server

        /// <summary>
        /// Subscribe for Framework's event and register TCP server.
        /// </summary>
        /// <param name="fullEventName">Event's full name, format is "NodeName.Subsystem.EventName"</param>
        /// <param name="eventHandler">Event's handler</param>
        /// <param name="idServer">Port server bind</param>
        /// <returns></returns>
        public string Subscribe(string fullEventName, EventHandler<ObjectEventArgs> eventHandler, string idServer)
        {
            // The handler is attached locally before the subscribe command is sent. idServer is
            // passed as the port text in place of the "MF" port.
            ClientProtocol.Subscribe protocol = __Subscribe(fullEventName, eventHandler);
            if (protocol == null)
                return null;

            return SendCommand(fullEventName, protocol,
                protocol.CreateCommand(GetEventName(fullEventName), idServer),
                ExceptionCategory.EventRegister);
        }

        /// <summary>
        /// Sends only the remote subscribe command, with no local event or handler added or
        /// changed. EventManager uses it to resend subscriptions it already holds.
        /// </summary>
        public string Subscribe(string fullEventName)
        {
            ClientProtocol.Subscribe protocol = new ClientProtocol.Subscribe();

            return SendCommand(fullEventName, protocol, 
                protocol.CreateCommand(GetEventName(fullEventName), TcpIp.Port.Instance["MF"].ToString()),
                ExceptionCategory.EventRegister);
        }

        /// <summary>
        /// Subscribe for Framework's event and register TCP server.
        /// </summary>
        /// <param name="fullEventName">Event's full name, format is "NodeName.Subsystem.EventName"</param>
        /// <param name="eventHandler"></param>
        /// <returns></returns>
        public string Subscribe(string fullEventName, EventHandler<ObjectEventArgs> eventHandler)
        {
            ClientProtocol.Subscribe protocol = __Subscribe(fullEventName, eventHandler);
            if (protocol == null)
                return null;

            return SendCommand(fullEventName, protocol,
                protocol.CreateCommand(GetEventName(fullEventName), TcpIp.Port.Instance["MF"].ToString()),
                ExceptionCategory.EventRegister);
        }

        public string Subscribe(string nodeName, string subsystem, string commandName, EventHandler<ObjectEventArgs> eventHandler)
        {
            // For example, ("N1", "Sys", "Start") gives "N1.Sys.Start".
            string fullEventName = string.Format("{0}.{1}.{2}", nodeName, subsystem, commandName);
            ClientProtocol.Subscribe protocol = __Subscribe(fullEventName, eventHandler);
            if (protocol == null)
                return null;

            return SendCommand(fullEventName, protocol,
                protocol.CreateCommand(GetEventName(fullEventName), TcpIp.Port.Instance["MF"].ToString()),
                ExceptionCategory.EventRegister);
        }
        #endregion

        #region Public method - - - Unsubscribe event handler and unregister from the server

        /// <summary>
        /// Remove the action on specific user event. 
        /// First get the event container 
        /// and then unsubscribe the delegate event.
        /// </summary>
        /// <param name="nodeName"></param>
        /// <param name="subsystem"></param>
        /// <param name="commandName"></param>
        /// <param name="eventHandler"></param>
        /// <returns></returns>
        public string Unsubscribe(string nodeName, string subsystem, string commandName, EventHandler<ObjectEventArgs> eventHandler)
        {
            // The remote unsubscribe goes out only when this removes the event's last local
            // handler. Otherwise null is returned and nothing is sent.
            string fullName = String.Format("{0}.{1}.{2}", nodeName, subsystem, commandName);

            ClientProtocol.UnSubscribe protocol = __Unsubscribe(fullName, eventHandler);
            if (protocol == null) return null;

            return SendCommand(fullName, protocol,
                protocol.CreateCommand(GetEventName(fullName), TcpIp.Port.Instance["MF"].ToString() ),
                ExceptionCategory.EventRegister);
        }

        /// <summary>
        /// Remove the action on specific user event.
        /// First get the event container, unsubscribe the delegate event and stxure this->Remove container from the events
        /// </summary>
        /// <param name="fullEventName">Event's full name, format is "NodeName.Subsystem.EventName".</param>
        /// <param name="eventHandler">The event to remove the action from.</param>
        /// <param name="idServer">Address of client access to the clents - remove one</param>
        /// <returns></returns>
        public string Unsubscribe(string fullEventName, EventHandler<ObjectEventArgs> eventHandler, string idServer)
        {
            ClientProtocol.UnSubscribe protocol = __Unsubscribe(fullEventName, eventHandler);
            if (protocol == null) return null;

            return SendCommand( fullEventName, protocol, 
                protocol.CreateCommand(GetEventName(fullEventName), idServer),
                ExceptionCategory.EventUnRegister);
        }

        /// <summary>
        /// Remove the action on specific user event.
        /// First get the event container, unsubscribe the delegate event and stxure this->Remove container from the events
        /// </summary>
        /// <param name="fullEventName">Event's full name, format is "NodeName.Subsystem.EventName".</param>
        /// <param name="eventHandler">The event to remove the action from.</param>
        /// <returns></returns>
        public string Unsubscribe(string fullEventName, EventHandler<ObjectEventArgs> eventHandler)
        {
            ClientProtocol.UnSubscribe protocol = __Unsubscribe(fullEventName, eventHandler);
            if (protocol == null) return null;

            return SendCommand(fullEventName, protocol, 
                protocol.CreateCommand(GetEventName(fullEventName), TcpIp.Port.Instance["MF"].ToString()),
                ExceptionCategory.EventUnRegister);
        }
        #endregion

        #region Signal - local
        /// <summary>
        /// Only enqueues the signal, and peers are contacted later on the EventManager thread.
        /// Returning does not mean delivery happened. The return value is always null.
        /// </summary>
        public object Signal(string fullEventName, string argument)
        {
            try
            {
                EventManager.Instance.EventSignal(fullEventName, argument);
                LogFile.StoreMessage(fullEventName + "signaled", DebugLVL.DebugStdErr);
                return null;
            }
            catch (MFIndexException ex) { throw new MFException(ExceptionCategory.EventSignal, ex.DetailsIndex, ex.DetailsFeaturesMsg); }
        }

        public object Signal(string fullEventName)
        {
            try
            {
                EventManager.Instance.EventSignal(fullEventName);
                LogFile.StoreMessage(fullEventName + "signaled", DebugLVL.DebugStdErr);
                return null;
            }
            catch (MFIndexException ex) { throw new MFException(ExceptionCategory.EventSignal, ex.DetailsIndex, ex.DetailsFeaturesMsg); }
        }
        #endregion

        private string GetEventName(string fullEventName)
        {
            // When the name's server port name equals the local DB environment, the node-local
            // name is sent. Otherwise the name is first passed through Naming.Remove with 1.
            if (Naming.Instance.GetServerPortName(fullEventName) == Path.EnvironmentInfo.Instance.DbEnv)
                return Naming.Instance.GetLocalName(fullEventName);

            return Naming.Instance.Remove(fullEventName, 1);
        }

        /// <summary>
        /// The target node and server port both come from the full event name. MFIndexException is
        /// rethrown as MFException under the caller's category.
        /// </summary>
        private string SendCommand(string fullEventName, ClientServer.IProtocolManager protocol, string request, ExceptionCategory category)
        {
            try
            {
                return ConnectionManager.Instance.Send(            
                    Naming.Instance.GetNodeName(fullEventName),
                    Naming.Instance.GetServerPortName(fullEventName),
                    protocol, request);
            }
            catch (MFIndexException ex) { throw new MFException(category, ex.DetailsIndex, ex.DetailsFeaturesMsg); }
            catch (Exception) 
            {
                // On any other failure, the connection entry for that node and port is removed.
                // The original exception is then rethrown with its stack trace intact.
                ConnectionManager.Instance.Remove(
                    Naming.Instance.GetNodeName(fullEventName),
                    Naming.Instance.GetServerPortName(fullEventName));
                throw; 
            }
        }

        /// <summary>
        /// Gets or creates the local event, then attaches the handler. The same handler attached
        /// twice runs twice per signal and needs two unsubscribes. A protocol object comes back on
        /// every call, so the remote subscribe is resent even when the event already existed.
        /// </summary>
        private ClientProtocol.Subscribe __Subscribe(string fullEventName, EventHandler<ObjectEventArgs> eventHandler)
        {
            lock (subscribeLock)
            {
                DataEvent ev = EventManager.Instance.GetEvent(fullEventName);
                if (ev == null)
                {
                    ev = new DataEvent(fullEventName);
                    EventManager.Instance.AddEvent(ev);
                }

                ev.DataModified += eventHandler;
            }

            return new ClientProtocol.Subscribe();
        }

        /// <summary>
        /// lock on event.
        /// Remove the delegate action to events.
        /// remove event if nore OnDataModified action is set.
        /// </summary>
        /// <param name="fullEventName">"NodeName.Subsystem.EventName"</param>
        /// <param name="eventHandler">Event's handler</param>
        /// <returns></returns>
        private ClientProtocol.UnSubscribe __Unsubscribe(string fullEventName, EventHandler<ObjectEventArgs> eventHandler)
        {
            // Null means no remote unsubscribe is sent, both when the event is unknown and while
            // other handlers remain.
            DataEvent ev = EventManager.Instance.GetEvent(fullEventName);
            if (ev == null) return null;

            // Removing a handler that is not attached changes nothing.
            ev.DataModified -= eventHandler;

            if (!ev.HasDataModifiedEventHandler)
            {
                if (EventManager.Instance.RemoveEvent(fullEventName))
                {
                    return new ClientProtocol.UnSubscribe();
                }
            }

            return null;
        }
    }

}
