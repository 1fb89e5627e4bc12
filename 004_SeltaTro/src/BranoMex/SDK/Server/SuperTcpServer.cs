/*
 * Runs a TCP server channel that processes each received package on a thread pool and returns the
 * reply to the sending worker under the same package id. IncomingData wraps the worker and package
 * in a QueueItem and queues its Callback. The callback either serves the system RODL or builds a
 * message, dispatches it and sends the response. fClients is shared between the callback and
 * DoClose, and both lock on it. DoOpen must run before any package is queued, because it creates
 * the pool when none was assigned.
 */
using System;
using System.IO;
using System.Net.Sockets;
using System.Threading;
using System.ComponentModel;
using System.Collections;

namespace BranoMex.SDK.Server {
    /// <summary>
    /// Adds nothing to SuperTcpServerChannel except attributes that name its default client channel
    /// and mark it as a server channel.
    /// </summary>
    [DefaultClientChannel(typeof(IpSuperTcpClientChannel))]
    [ServerChannelAttribute]
    public class IpSuperTcpServerChannel : SuperTcpServerChannel {
        public IpSuperTcpServerChannel() {
        }
    } 
    public class SuperTcpServerChannel : ServerChannel, IZeroConfServerChannel {
        private SuperChannelServerListener fServer;
        private int fPort;
        private int fAckWaitTimeout;
        private int fMaxPackageSize;
        /// <summary>
        /// Connected workers. A finished callback only sends its reply if its worker is still in
        /// this list, and DoClose empties it.
        /// </summary>
        internal ArrayList fClients;
        private ThreadPool fThreadPool;
        /// <summary>
        /// True only when DoOpen created the pool itself, so Dispose never disposes a pool assigned
        /// from outside.
        /// </summary>
        private bool fOwnsThreadPool;

        [Category("Server")]
        [DefaultValue(8095)]
        public int Port {
            get {
                return fPort;
            }
            set {
                fPort = value;
            }
        }
        [Category("Server")]
        [DefaultValue(60000)]
        public int AckWaitTimeout {
            get {
                return fAckWaitTimeout;
            }
            set {
                fAckWaitTimeout = value;
            }
        }
        [Category("Server")]
        [DefaultValue(1024 * 1024)]
        public int MaxPackageSize {
            get {
                return fMaxPackageSize;
            }
            set {
                fMaxPackageSize = value;
            }
        }
        public ThreadPool ThreadPool {
            get {
                return fThreadPool;
            }
            // Assigning a pool from outside hands ownership to the caller. DoOpen then keeps this
            // pool instead of creating one.
            set {
                fThreadPool = value;
                fOwnsThreadPool = false;
            }
        }
        private bool fSkipAck;
        [Category("Server")]
        [DefaultValue(false)]
        public bool SkipAck {
            get {
                return fSkipAck;
            }
            set {
                fSkipAck = value;
            }
        }
        private bool fBlockingEvents;
        [Category("Server")]
        [DefaultValue(false)]
        public bool BlockingEvents {
            get {
                return fBlockingEvents;
            }
            set {
                fBlockingEvents = value;
            }
        }
        [Browsable(false)]
        public SuperChannelServerListener Server {
            get {
                return fServer;
            }
        }

        public event OnConnectedHandler OnConnected;
        public event OnConnectedHandler OnDisconnected;
        protected internal void TriggerOnConnected(IServerChannelInfo aInfo, Guid aClientId) {
            if (OnConnected != null) OnConnected(this, aInfo, aClientId);
        }
        protected internal void TriggerOnDisconnected(IServerChannelInfo aInfo, Guid aClientId) {
            if (OnDisconnected != null) OnDisconnected(this, aInfo, aClientId);
        }
        
        public SuperTcpServerChannel() {
            fPort = 8095;
            fAckWaitTimeout = 60000;
            fMaxPackageSize = 1024 * 1024;
            fServer = new SuperChannelServerListener(this);
            fClients = new ArrayList();
        }
        /// <summary>
        /// Closes an active channel first. It then disposes the listener, ignoring the disposed and
        /// socket errors that an already-stopped listener can raise, and disposes the pool only if
        /// it is owned.
        /// </summary>
        protected override void Dispose(bool disposing) {
            if (disposing) {
                if (Active) DoClose();
                try {
                    fServer.Dispose();
                } catch (ObjectDisposedException) {
                } catch (SocketException) {
                }
                if (fOwnsThreadPool) fThreadPool.Dispose();
            }
            base.Dispose(disposing);
        }
        /// <summary>
        /// Queues the work instead of running it here, so dispatching happens on a pool thread.
        /// fThreadPool must already be set by DoOpen or through the ThreadPool property.
        /// </summary>
        protected internal virtual void IncomingData(SCServerWorker aClient, SCPackage aPackage) {
            SuperTcpServerChannel.QueueItem lItem = new SuperTcpServerChannel.QueueItem(this, aClient, aPackage);
            fThreadPool.QueueItem(lItem.Callback);
        }
        protected override void DoOpen() {
            if (fThreadPool == null) {
                fThreadPool = new ThreadPool();
                fOwnsThreadPool = true;
            }
            fServer.Port = fPort;
            fServer.Active = true;
            // Copies the port back from the activated listener, so Port reports the listener's
            // value rather than the requested one.
            fPort = fServer.Port;
        }
        /// <summary>
        /// Emptying fClients makes any callback still in progress drop its reply instead of sending
        /// to a closed worker.
        /// </summary>
        protected override void DoClose() {
            try {
                fServer.Active = false;
            } catch (ObjectDisposedException) {
            } catch (SocketException) {
            }
            lock (fClients) {
                fClients.Clear();
            }
        }
        public override string ChannelType {
            get {
                return "supertcp";
            }
        }

        private class QueueItem {
            private SuperTcpServerChannel fOwner;
            private SCServerWorker fClient;
            private SCPackage fPackage;

            public QueueItem(SuperTcpServerChannel aOwner, SCServerWorker aClient, SCPackage aPackage) {
                fOwner = aOwner; fClient = aClient; fPackage = aPackage;
            }

            /// <summary>
            /// Checks the dispatcher before anything else. A missing, disabled or message-less
            /// dispatcher throws here, outside the reply path, so the client gets no answer.
            /// </summary>
            public void Callback(ThreadPool aCaller) {
                MessageDispatcher lDispatcher = fOwner.Dispatchers.DefaultDispatcher;
                if (lDispatcher == null)
                    throw new Exception("No dispatcher configured for this server.");
                if (!lDispatcher.Enabled)
                    throw new Exception("The Dispatcher for this server is disabled.");
                if (lDispatcher.Message == null)
                    throw new Exception("The Dispatcher for this server does not have a message configured.");
                Stream lData;
                // A four-byte package asks for the system RODL when ServeRodl is on. If the
                // message can convert RODL, the converted stream replaces the original, which is
                // closed.
                if ((fPackage.Data.Length == 4) && fOwner.ServeRodl) {
                    lData = RodlResource.GetSystemRodl();
                    if ((lDispatcher != null) && (lDispatcher.Message is IRodlConverter)) {
                        string s;
                        Stream lConverted = ((IRodlConverter)lDispatcher.Message).Convert(lData, out s);
                        lData.Close();
                        lData = lConverted;
                    }
                } else {
                    // Clones the configured message so that concurrent callbacks never share one
                    // message instance.
                    IMessage lM = lDispatcher.Message.Clone();
                    try {
                        Stream lModStream = new MemoryStream(fPackage.Data);
                        // The hook may replace the stream, so the position is reset before reading
                        // in case the handler left it at the end.
                        fOwner.TriggerAfterReceiveStream(ref lModStream);
                        lModStream.Position = 0;
                        lM.ReadFromStream(lModStream);

                        fOwner.Dispatch(lM, fClient);

                        lData = lM.GetStream();
                        fOwner.TriggerBeforeSendStream(ref lData);
                    } catch (Exception E) {
                        lM.InitializeExceptionMessage(fOwner, lM.InterfaceName, lM.MessageName, E);
                        lM.FinalizeMessage();
                        lData = lM.GetStream();
                    }
                }
                // Returns without sending if the worker left the list while the package was
                // processed.
                lock (fOwner.fClients) {
                    if (fOwner.fClients.IndexOf(fClient) == -1) return;
                }
                // A reply larger than the client's advertised maximum is not sent. The client
                // receives a no-ack for the package id instead.
                if (lData.Length > fClient.RemoteMaxPackageLen) {
                    fClient.SendNoAck(fPackage.Id, 0);
                } else if (lData is MemoryStream)
                    fClient.SendPackage(fPackage.Id, ((MemoryStream)lData).ToArray());
                
                else {
                    // Streams other than MemoryStream are copied into a buffer of the stream's
                    // full length, starting from position zero.
                    byte[] lBuf = new byte[lData.Length];
                    lData.Position = 0;
                    lData.Read(lBuf, 0, lBuf.Length);
                    fClient.SendPackage(fPackage.Id, lBuf);
                }
            }
        }
    }
}
