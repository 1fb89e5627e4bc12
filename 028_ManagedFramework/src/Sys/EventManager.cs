/*
 * Routes framework events to remote peers and keeps the local DataEvent objects. EventSignal only
 * posts a message to a synchronized queue. The thread started by StartEventManagerThread reads
 * messages in order and, for SEND_EVENT, sends the event to every peer registered under that name,
 * until CLOSE_MANAGER ends the loop. A peer is dropped and its connection closed once no event
 * lists it. Peer state and the event list each have their own lock.
 */
using System;
using System.Collections.Generic;
using System.Threading;

using Log;
using ManagedFramework.Sys;
using ManagedFramework.Net.Sockets;
using ManagedFramework.Protocol;

using ManagedFramework.Utility.Queue;

using ManagedFramework.ClientServer;

namespace ManagedFramework.Sys
{
    /// <summary>
    /// Index selects the action. EventName and Argument matter only for SEND_EVENT, and Argument
    /// stays null when signalled without one.
    /// </summary>
    public class EventMessage : IMessage
    {
        public EventIndex Index { get; set; }
        public string EventName { get; set; }
        public string Argument { get; set; }
    }

    public class EventManager
    {
        private Thread pEventManagerThread; 
        /// <summary>
        /// Keyed through ManagedEventList, so a name that starts with the node's public local name
        /// resolves to the same entry as its "localhost" form.
        /// </summary>
        private ManagedEventList<DataEvent> pEvents = new ManagedEventList<DataEvent>();
        /// <summary>
        /// Maps each event name to the peers to notify. pPeers holds the distinct peers across all
        /// events, and both are only touched under pPeersSync.
        /// </summary>
        private Dictionary<string, List<Peer>> pEventPeers = new Dictionary<string, List<Peer>>();
        private List<Peer> pPeers = new List<Peer>();
        private object pPeersSync = new object();
        private Object pEventSync = new Object();
        private SynchronizedQueue queue = new SynchronizedQueue();

        private static EventManager _instance = null;

        public static EventManager Instance
        {
            // Created on first access and cleared by Close, so the next access after Close builds
            // a new manager with empty lists.
            get { return _instance ?? (_instance = new EventManager()); }
        }

        public void StartEventManagerThread()
        {
            // Close joins the thread stored here, so this must run before Close.
            pEventManagerThread = new Thread(new ThreadStart(EventManagerThread));
            pEventManagerThread.Name = "EventManager";
            pEventManagerThread.Priority = ThreadPriority.AboveNormal;
            pEventManagerThread.Start();
        }

        private void EventManagerThread()
        {
            while (true)
            {
                // Messages are handled one at a time in queue order, so a slow send delays later
                // events. Any other Index is ignored.
                EventMessage message = (EventMessage)queue.GetMessage();
                switch (message.Index)
                {
                    case EventIndex.SEND_EVENT:
                        SendEvent(message.EventName, message.Argument);
                        break;
                    case EventIndex.CLOSE_MANAGER:
                        return;
                }
            }
        }

        public void Register(string eventName, string ipAddress, int signalPort, int remotePort)
        {
            // Contains uses Peer's equality, so registering an equal peer twice for one event adds
            // nothing.
            Peer peer;
            peer.ipAddress = ipAddress;
            peer.signalPort = signalPort;
            peer.remotePort = remotePort;

            lock (pPeersSync)
            {
                if (!pPeers.Contains(peer)) { pPeers.Add(peer); }
                if (!pEventPeers.ContainsKey(eventName)) { pEventPeers.Add(eventName, new List<Peer>()); }
                if (!pEventPeers[eventName].Contains(peer)) { pEventPeers[eventName].Add(peer); }
            }
        }

        public bool Unregister(string eventName, string ipAddress, int signalPort, int remotePort)
        {
            Peer peer;
            peer.ipAddress = ipAddress;
            peer.signalPort = signalPort;
            peer.remotePort = remotePort;

            lock (pPeersSync)
            {
                if (!pEventPeers.ContainsKey(eventName))
                    return false;
                if (!pPeers.Contains(peer) || !pEventPeers[eventName].Contains(peer))
                    return false;

                // The connection is closed and the peer forgotten only when findEvent finds it
                // under no other event. For example, a peer registered for A and B stays connected
                // after it is unregistered from A.
                pEventPeers[eventName].Remove(peer);

                if (String.IsNullOrEmpty(findEvent(
                    ipAddress, signalPort, remotePort)))
                {
                    ConnectionManager.Instance.Close(ipAddress, signalPort);
                    pPeers.Remove(peer);
                }

                return true;
            }
        }

        /// <summary>
        /// Removes every peer with this address and remote port, whatever its signal port, from all
        /// events. The nested Unregister calls take pPeersSync again on the same thread, which a
        /// lock allows. It always returns true.
        /// </summary>
        public bool Unregister(string ipAddress, int remotePort)
        {
            lock (pPeersSync)
            {
                List<Peer> peers = GetPeers(ipAddress, remotePort);

                foreach (Peer peer in peers)
                {
                    string eventName = null;

                    // Each pass removes one listing, repeating until findEvent finds none.
                    while (!String.IsNullOrEmpty(eventName = findEvent(peer.ipAddress, peer.signalPort, peer.remotePort)))
                        Unregister(eventName, peer.ipAddress, peer.signalPort, peer.remotePort);
                }
            }

            return true;
        }

        public void EventSignal(string fullNameEvent)
        {
            EventMessage message = new EventMessage();
            message.Index = EventIndex.SEND_EVENT;
            message.EventName = fullNameEvent;
            // Only queues the message, so the caller never waits on the network.
            queue.SetMessage(message);
        }

        public void EventSignal(string fullNameEvent, string argument)
        {
            EventMessage message = new EventMessage();
            message.Index = EventIndex.SEND_EVENT;
            message.EventName = fullNameEvent;
            message.Argument = argument;
            queue.SetMessage(message);
        }

        public bool AddEvent(DataEvent ev)
        {
            lock (pEventSync)
            {
                // Returns false and keeps the existing entry when the normalized name is already
                // stored.
                if (!pEvents.ContainsKey(ev.FullName))
                {
                    pEvents.Add(ev.FullName, ev);
                    return true;
                }
            }

            return false;
        }


        /// <summary>
        /// Returns null for an unknown name. EventExecutive's subscribe uses this to create the
        /// event on first use.
        /// </summary>
        public DataEvent GetEvent(string fullNameEvent)
        {
            lock (pEventSync)
            {
                if (pEvents.ContainsKey(fullNameEvent))
                {
                    return pEvents[fullNameEvent];
                }
            }

            return null;
        }

        public bool RemoveEvent(string fullName)
        {
            lock (pEventSync)
            {
                if (!pEvents.ContainsKey(fullName)) 
                    return false;

                pEvents.Remove(fullName);
                return true;
            }
        }

        public void ReRegisterUmfEvent(string ipAddress)
        {
            string publicName = CompleteEventName(ipAddress, "UMF");

            // Resubscribes local events whose name starts with the prefix from CompleteEventName,
            // such as "localhost.UMF" for 127.0.0.1. LastIndexOf equal to 0, ignoring case, is
            // true only when the name starts with the prefix and does not contain it again later.
            foreach (DataEvent ev in pEvents.Values)
            {
                if (ev.FullName.LastIndexOf(publicName, StringComparison.OrdinalIgnoreCase) == 0)
                {
                    string result = EventExecutive.Instance.Subscribe(ev.FullName);
                    // A network failure logs the connection's error text and an execution failure
                    // logs the reply data. Other results are not logged.
                    switch (ReplyParser.Instance.Error(result))
                    {
                        case ReplyParser.ErrorType.Network:
                            LogFile.StoreMessage(ConnectionManager.Instance.GetClient(ev.FullName).ErrorMessage, DebugLVL.DebugPtcErr);
                            break;

                        case ReplyParser.ErrorType.Execution:
                            LogFile.StoreMessage(ReplyParser.Instance.GetData(result), DebugLVL.DebugPtcErr);
                            break;
                    }
                }
            }
        }

        private List<Peer> GetPeers(string ipAddress, int remotePort)
        {
            List<Peer> peers = new List<Peer>();

            for (int i = 0; i < pPeers.Count; i++)
            {
                // The signal port is not compared, so several peers can match.
                if (pPeers[i].ipAddress == ipAddress && pPeers[i].remotePort == remotePort)
                    peers.Add(pPeers[i]);
            }

            return peers;
        }

        private string findEvent(string ipAddress, int signalPort, int remotePort)
        {
            // Returns the first key, in dictionary order, whose list holds this exact peer, or
            // null if none does.
            foreach (string key in pEventPeers.Keys)
            {
                foreach (Peer peer in pEventPeers[key])
                {
                    if (peer.ipAddress == ipAddress &&
                        peer.signalPort == signalPort && peer.remotePort == remotePort)
                        return key;
                }
            }

            return null;
        }

        public string CompleteEventName(string ipAddress, string eventName)
        {
            if (ipAddress == "127.0.0.1" || ipAddress == "localhost" ||
                (ConnectionManager.Instance.PubLocalAddress != null && ipAddress == ConnectionManager.Instance.PubLocalAddress))
                return "localhost." + eventName;

            return ConnectionManager.Instance.GetNodeName(ipAddress) + "." + eventName;
        }


        private void SendEvent(string publicName, string argument)
        {
            Peer[] toArray = null;
            // Peers are copied under the lock so the slow sends run outside it.
            lock (pPeersSync)
            {
                if (pEventPeers.ContainsKey(publicName))
                    toArray = pEventPeers[publicName].ToArray();
            }

            if (toArray != null)
            {
                // Walks the copy from last to first. When Send returns null, it logs the client's
                // error and sends once more, ignoring that second result.
                for (int i = toArray.Length - 1; i >= 0; i--)
                {
                    ClientProtocol.Event protocol = new ClientProtocol.Event();

                    if (ConnectionManager.Instance.Send(toArray[i].ipAddress, toArray[i].signalPort, protocol, protocol.CreateEvent(publicName, argument)) == null)
                    {
                        LogFile.StoreMessage(((TcpClient)ConnectionManager.Instance.GetClient(toArray[i].ipAddress, toArray[i].signalPort)).ErrorMessage, DebugLVL.DebugNetErr);
                        ConnectionManager.Instance.Send(toArray[i].ipAddress, toArray[i].signalPort, protocol, protocol.CreateEvent(publicName, argument));
                    }
                }
            }
        }

        public void Close()
        {
            // CLOSE_MANAGER queues behind pending messages, so events already signalled are sent
            // before Join returns. The singleton is then cleared.
            EventMessage message = new EventMessage();
            message.Index = EventIndex.CLOSE_MANAGER;
            queue.SetMessage(message);
            pEventManagerThread.Join();
            _instance = null;

        }
    }
}
