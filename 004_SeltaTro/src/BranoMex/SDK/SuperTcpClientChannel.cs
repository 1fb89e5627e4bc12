/*
 * Client side of a message channel over one TCP connection, carrying synchronous calls,
 * asynchronous calls and events pushed by the server. Activating the channel connects and hands
 * the connection to an SCClientWorker. Requests are sent through that worker, which returns an id,
 * and wait in a shared list until IncomingData matches a reply by id or UnknownNoAck reports an
 * error for it. Packages with a negative id are events, queued on a thread pool and passed to
 * every registered receiver. When a worker's connection ends, its Done method clears the channel's
 * worker and, while the channel stays active with AutoReconnect on, keeps reconnecting with a
 * fresh worker.
 */
#region Using directives

using System;
using System.Collections;
using System.IO;
using System.Runtime.InteropServices;
using System.Runtime.Remoting.Contexts;
using System.Runtime.Remoting.Activation;
using System.Runtime.Remoting.Channels;
using System.Runtime.Remoting.Lifetime;
using System.Runtime.Remoting.Messaging;
using System.Runtime.Remoting.Proxies;
using System.Runtime.Remoting.Services;
using System.Runtime.Serialization.Formatters;
using System.Security.Principal;
using System.Threading;
using System.Runtime.CompilerServices;
using System.ComponentModel;
using System.Collections.Generic;
using System.Linq;
using BranoMex.SDK.CFHelpers;
using BranoMex.SDK.Exceptions;

#endregion


namespace BranoMex.SDK
{
    /// <summary>
    /// This is a super client sockets channel, supporting oneway messages, 
    /// reconnect etc.
    /// </summary>
    public class SuperTcpClientChannel : ClientChannel, IRodlAccess, IActiveEventChannel, IClientChannel, ICloneable, IMultiThreadAwareChannel
    {
        private const int DEFAULT_LOCK_TIMEOUT = 10000;
        /// <summary>
        /// Stamped on every outgoing message by BeforeDispatch and copied into each new worker; the
        /// worker's HaveGuid callback overwrites it with the value learned from the connection.
        /// </summary>
        private Guid fClientGuid;
        public Guid ClientGuid {
          get {
            return this.fClientGuid;
          }
          set {
            this.fClientGuid = value;
          }
        }

        //----------------------------------------------------
        private const int DEFAULT_PORT = 8095; // RO TCP port
        private const string DEFAULT_HOSTNAME = "localhost";
        /// <summary>
        /// Default RequestTimeout, the time IntDispatch waits for a synchronous reply before
        /// reporting a timeout as an exception.
        /// </summary>
        private const int DEFAULT_TIMEOUT = 60 * 1000; // 60 secs request timeout
        /// <summary>
        /// BeforeDispatch waits this long for the worker's ConnectEvent before failing a call with
        /// a Timeout SuperChannelException.
        /// </summary>
        private const int DEFAULT_CONNECT_TIMEOUT = 10 * 1000; // 10 secs to wait for the connection
        //----------------------------------------------------
        private EventHandler OnConnectedEvent;
        private EventHandler OnDisconnectedEvent;
        //----------------------------------------------------
        internal BranoMex.InternetPack.TcpClient fTcpClient;
        /// <summary>
        /// 1024 * 1024 = 1048576 bytes, matching the DefaultValue on MaxPackageSize; the worker
        /// reads it through MaxPackageLen.
        /// </summary>
        private int fMaxPackageSize = 1024 * 1024;

        private int fPort;

        private string fHostname;

        private int fRequestTimeout;

        private bool fAutoReconnect;

        private int fReconnectTimeout;

        private int fConnectTimeout = DEFAULT_CONNECT_TIMEOUT;
        //----------------------------------------------------
        private int fIdleTimeoutMinutes = 0; // Idle timeout (0 == not in use)
        //----------------------------------------------------
        [DefaultValue(1048576)]
        [Category("Server")]
        public int MaxPackageSize
        {
          get { return fMaxPackageSize; }
          set { fMaxPackageSize = value; }
        }
        //----------------------------------------------------
        private ThreadPool fEventThreadPool;

        /// <summary>
        /// SkipAck and AckWaitTimeout are copied onto a worker when it is created, at start and on
        /// reconnect, so changing them affects only the next worker.
        /// </summary>
        private bool fSkipAck = false;

        private int fAckWaitTimeout = 60000;

        /// <summary>
        /// The Active setter changes this before calling DoStart or DoStop, and Done's reconnect
        /// loop keeps running only while it is true.
        /// </summary>
        private bool fActive = false;
        /// <summary>
        /// Current connection worker, or null when stopped or between reconnects; readers copy it
        /// into a local first because Done can clear it at any time.
        /// </summary>
        internal SCClientWorker fWorker = null;

        /// <summary>
        /// Requests awaiting a reply, matched by package id; the list itself is the lock for every
        /// access, which keeps sending a request and registering it atomic with respect to reply
        /// lookup.
        /// </summary>
        private ArrayList fWaitingRequests;

        //----------------------------------------------------
        private object fLock = new object();
        private LinkedList<IEventReceiver> fEventReceiverList;
        /// <summary>
        /// True only when DoStart created the event thread pool, so Dispose disposes only a pool
        /// this channel made; assigning EventThreadPool clears it.
        /// </summary>
        private bool fOwnsThreadPool;

        //----------------------------------------------------
        public SuperTcpClientChannel()
        {
            fTcpClient = new BranoMex.InternetPack.TcpClient();

            // Defaults: port 8095, localhost, auto-reconnect on with 500 ms between attempts, and
            // a 60 second request timeout.
            fPort = DEFAULT_PORT;
            fHostname = DEFAULT_HOSTNAME;
            fAutoReconnect = true;
            fReconnectTimeout = 500;
            fRequestTimeout = DEFAULT_TIMEOUT;

            fWaitingRequests = new ArrayList();

            fEventReceiverList = new LinkedList<IEventReceiver>();
        }

        //----------------------------------------------------
        public event EventHandler OnConnected
        {
            // Synchronized accessors lock the instance, so concurrent subscriptions don't lose
            // handlers.
            [MethodImpl(MethodImplOptions.Synchronized)]
            add
            {
                this.OnConnectedEvent += value;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            remove
            {
                this.OnConnectedEvent -= value;
            }
        }
        //----------------------------------------------------
        public event EventHandler OnDisconnected
        {
            [MethodImpl(MethodImplOptions.Synchronized)]
            add
            {
                this.OnDisconnectedEvent += value;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            remove
            {
                this.OnDisconnectedEvent -= value;
            }
        }

        //----------------------------------------------------
        //----------------------------------------------------
        public BranoMex.InternetPack.TcpClient TcpClient
        {
            get
            {
                return this.fTcpClient;
            }
        }

        //----------------------------------------------------
        public int Port
        {
            get
            {
                return fPort;
            }

            set
            {
                fPort = value;
            }
        }

        //----------------------------------------------------
        public string Hostname
        {
            get
            {
                return fHostname;
            }

            set
            {
                fHostname = value;
            }
        }

        //----------------------------------------------------
        public int RequestTimeout
        {
            get
            {
                return fRequestTimeout;
            }

            set
            {
                fRequestTimeout = value;
            }
        }

        //----------------------------------------------------
        public bool AutoReconnect
        {
            get
            {
                return fAutoReconnect;
            }

            set
            {
                fAutoReconnect = value;
            }
        }

        //----------------------------------------------------
        public int ReconnectTimeout
        {
            get
            {
                return fReconnectTimeout;
            }

            set
            {
                fReconnectTimeout = value;
            }
        }

        //----------------------------------------------------
        /// <summary>
        /// Returns the IdleTimeoutMinutes.
        /// </summary>
        public int IdleTimeoutMinutes
        {
            get
            {
                return fIdleTimeoutMinutes;
            }

            set
            {
                fIdleTimeoutMinutes = value;
            }
        }

        //----------------------------------------------------
        public ThreadPool EventThreadPool
        {
            get
            {
                return fEventThreadPool;
            }
            set
            {
                fEventThreadPool = value;
                // A pool supplied from outside is never disposed by this channel.
                fOwnsThreadPool = false;
            }
        }

        //----------------------------------------------------
        public bool SkipAck
        {
            get
            {
                return fSkipAck;
            }

            set
            {
                fSkipAck = value;
            }
        }
        //----------------------------------------------------
        public int ConnectTimeout
        {
            get
            {
                return this.fConnectTimeout;
            }
            set
            {
                this.fConnectTimeout = value;
            }
        }
        //----------------------------------------------------
        [DefaultValue(false)]
        public bool Active
        {
            get
            {
                return fActive;
            }
            set
            {
                // Only a real transition acts, so setting the current value again does nothing.
                // fActive is cleared before DoStop so that Done, which DoStop calls, sees an
                // inactive channel and skips its reconnect loop.
                if (fActive && !value)
                {
                    fActive = false;
                    DoStop();
                }
                else
                    if (!fActive && value)
                    {
                        // Set before DoStart so that DoStart can clear it again and rethrow if
                        // Connect fails.
                        fActive = true;
                        DoStart();
                    }
            }
        }

        public bool Connected
        {
            get
            {
                // The local copy keeps Done from nulling fWorker between the null check and the
                // lock.
                SCClientWorker iWorker = fWorker;
                if (iWorker == null)
                    return false;
                lock (iWorker)
                {
                    return (iWorker.Connected);
                }
            }
        }
        //----------------------------------------------------
        public int AckWaitTimeout
        {
            get
            {
                return this.fAckWaitTimeout;
            }
            set
            {
                this.fAckWaitTimeout = value;
            }
        }




        //----------------------------------------------------
        /// <summary>
        /// Must Clone channel's properties. Most channels do not need to override
        /// this since this is also the default behavior.
        /// </summary>
        public override object Clone()
        {
            SuperTcpClientChannel result = new SuperTcpClientChannel();

            result.CopyProperties(this);

            return result;
        }


        #region CopyProperties

        protected override void CopyProperties(ClientChannel aSource)
        {
          SuperTcpClientChannel src = aSource as SuperTcpClientChannel;

          base.CopyProperties(aSource);

          MaxPackageSize = src.MaxPackageSize;
          ClientGuid = src.ClientGuid;
          // Delegates are copied as they are, so the clone raises the same handlers as the source.
          OnConnectedEvent = src.OnConnectedEvent;
          OnDisconnectedEvent = src.OnDisconnectedEvent;
          Port = src.Port;
          Hostname = src.Hostname;
          RequestTimeout = src.RequestTimeout;
          AutoReconnect = src.AutoReconnect;
          ReconnectTimeout = src.ReconnectTimeout;
          IdleTimeoutMinutes = src.IdleTimeoutMinutes;
          // Goes through the setter, so the clone shares the source's pool without owning it; if
          // the source has none yet, the clone makes its own at start.
          EventThreadPool = src.EventThreadPool;
          SkipAck = src.SkipAck;
          ConnectTimeout = src.ConnectTimeout;
          AckWaitTimeout = src.AckWaitTimeout;
        } 
        #endregion CopyProperties


        //----------------------------------------------------
        public void RegisterEventReceiver(IEventReceiver aReceiver)
        {
          lock (fLock)
          {
            // Contains keeps a receiver from being added twice and then getting each event twice.
            if (!fEventReceiverList.Contains(aReceiver))
              fEventReceiverList.AddLast(aReceiver);
          }
        }
        //----------------------------------------------------
        public void UnregisterEventReceiver(IEventReceiver aReceiver)
        {
          lock (fLock)
          {
            if (fEventReceiverList.Contains(aReceiver))
              fEventReceiverList.Remove(aReceiver);
          }
        }

        //----------------------------------------------------
        protected override void BeforeDispatch(IMessage aMessage)
        {
            base.BeforeDispatch(aMessage);

            // A dispatch on an inactive channel connects it first; if that connect throws, the
            // exception reaches the caller.
            if (!fActive)
            {
                Active = true;
            }

            // Null here when the start failed or Done has just cleared the worker.
            SCClientWorker aWorker = fWorker;
            // workaround for race condition
            if (aWorker == null)
                throw new SuperChannelException("Could not connect");

            // check connect event
            if (!aWorker.ConnectEvent.WaitOne(fConnectTimeout))
              throw new SuperChannelException("Timeout");

            // Stamps the channel's ClientGuid; BeginDispatch replaces an empty one with a new
            // Guid.
            aMessage.ClientID = fClientGuid;
        }

        internal void TriggerConnected()
        {
            if (OnConnectedEvent != null)
                OnConnectedEvent(this, EventArgs.Empty);
        }

        internal void TriggerDisconnected()
        {
            if (OnDisconnectedEvent != null)
                OnDisconnectedEvent(this, EventArgs.Empty);
        }
        //----------------------------------------------------
        protected virtual void DoStart()
        {
            // The event pool is created on first start and marked as owned so Dispose releases it.
            if (fEventThreadPool == null)
            {
                fOwnsThreadPool = true;
                fEventThreadPool = new ThreadPool();
            }

            // fWorker is assigned before Connect, so it is already set while the connection is
            // being made; ack settings and ClientGuid are copied from the channel at this moment.
            fWorker = new SCClientWorker(this);
            fWorker.SkipAck = fSkipAck;
            fWorker.AckWaitTimeout = fAckWaitTimeout;
            fWorker.Connected = true;
            fWorker.ClientGuid = fClientGuid;
            try
            {
                fWorker.DataConnection = fTcpClient.Connect(fHostname, fPort);
            }
            catch
            {
                fActive = false;
                throw;
            }

            // Setup runs only after DataConnection is set; the worker's SetupMainLoop signals
            // ConnectEvent, which BeforeDispatch waits for.
            fWorker.Setup();
        }

        //----------------------------------------------------
        protected virtual void DoStop()
        {
            // Socket and disposal errors from closing an already dead connection are ignored so
            // Done still runs and clears the worker.
            SCClientWorker l_Worker = fWorker;
            if (l_Worker == null)
                return;

            try
            {
                l_Worker.DataConnection.Disconnect();
            }
            catch (ObjectDisposedException)
            {
            }
            catch (System.Net.Sockets.SocketException)
            {
            }

            // Because Active is already false, Done clears fWorker and raises OnDisconnected
            // without entering its reconnect loop.
            l_Worker.Done();
        }

        //----------------------------------------------------
        public override IClientAsyncResult BeginDispatch(IMessage iMessage, AsyncCallback iCallback, object iObject)
        {
            // May connect the channel and wait for the connection before anything is sent.
            BeforeDispatch(iMessage);

            // Happens when the channel's ClientGuid is still Guid.Empty; the new Guid is used for
            // this message only.
            if (iMessage.ClientID == Guid.Empty)
                iMessage.ClientID = Guid.NewGuid();

            Stream xStm = iMessage.GetStream();
            TriggerBeforeSendStream(ref xStm);

            // The request stream, after the before-send hook, is copied into a byte array that is
            // sent now and kept by the dispatcher for a resend on retry.
            byte[] l_Package = new byte[xStm.Length];
            xStm.Position = 0;
            xStm.Read(l_Package, 0, l_Package.Length);

            AsyncDispatcher lResult = new AsyncDispatcher(this, iMessage, iCallback, iObject, l_Package);
		
		    WaitingRequest l_Request;

            SCClientWorker l_Worker = fWorker;
            if (l_Worker == null)
              throw new SuperChannelException("No connection available");

            // Sending and adding happen under the list lock, so IncomingData, which takes the same
            // lock, cannot look up the reply's id before the request is in the list.
            lock (fWaitingRequests)
            {
                int l_Id = l_Worker.SendPackage(0, l_Package);
  			    // No wait event is created here; completion is signalled through HaveData, which
  			    // runs lResult.Trigger.
  			    l_Request = new WaitingRequest(l_Id, false);

  			    l_Request.HaveData += new EventHandler(lResult.Trigger);
  			    // Setting fRequest also makes IsCompleted false until Trigger clears it again.
  			    lResult.fRequest = l_Request;

                fWaitingRequests.Add(l_Request);
            }

		    return lResult;
        }

        //----------------------------------------------------
        protected override void IntDispatch(System.IO.Stream aRequestStream, IMessage aResponseMessage)
        {
            // Synchronous path: the request is sent, then the calling thread blocks on the
            // request's event until a reply or error triggers it or RequestTimeout elapses.
            TriggerBeforeSendStream(ref aRequestStream);

            // Handling stream
            byte[] l_Package = new byte[aRequestStream.Length];

            aRequestStream.Position = 0;
            aRequestStream.Read(l_Package, 0, l_Package.Length);

            WaitingRequest l_Request;

            SuperTcpChannelWorker l_Worker = fWorker;
            if (l_Worker == null)
                throw new SuperChannelException("No connection available");

            lock (fWaitingRequests)
            {
                int l_Id = l_Worker.SendPackage(0, l_Package);
                l_Request = new WaitingRequest(l_Id);

                fWaitingRequests.Add(l_Request);
            }

            try
            {
                // The WaitOne result is ignored; a timeout shows afterwards as ResultData still
                // being null.
                l_Request.Event.WaitOne(fRequestTimeout);
            }
            finally
            {
                // Removing in finally keeps abandoned requests out of the list even if the wait
                // throws.
                lock (fWaitingRequests)
                {
                    fWaitingRequests.Remove(l_Request);
                }
            }

            if (l_Request.ResultData == null)
            {
                // ResultError starts at -1, so a plain timeout falls to the default branch; codes
                // 0 and 3 arrive through UnknownNoAck.
                switch (l_Request.ResultError)
                {
                    case 0:
                        throw (new Exception("Message from server too large"));
                    case 3:
                        throw (new Exception("Queue full on server side"));
                    default:
                        throw (new Exception("Timeout waiting for a response"));
                }
            }

            // Reached only after a reply with data, since every error branch above throws.
            l_Request.Event.Close();

            // unpack data
            Stream resultStream = new MemoryStream(l_Request.ResultData);
            // The after-receive hook may replace the stream, so the position is reset on whichever
            // stream it leaves.
            TriggerAfterReceiveStream(ref resultStream);
            resultStream.Position = 0;

            // parse result
            
            aResponseMessage.InitializeRead(this);
            aResponseMessage.ReadFromStream(resultStream);
            
        }
        //----------------------------------------------------
        protected internal virtual void IncomingData(SCPackage aPackage)
        {
            // Negative ids mark server events, which go to the thread pool; any other id is the
            // reply to a waiting request.
            if (aPackage.Id < 0)
            {
                if (fEventThreadPool == null)
                    throw new Exception("No thread pool assigned");

                lock (fEventThreadPool)
                {
                    fEventThreadPool.QueueItem(new PooledEvent(aPackage, this).Callback);
                }
            }
            else
            {
                lock (fWaitingRequests)
                {
                    WaitingRequest l_Request = null;
                    // Scans from newest to oldest and takes the first match.
                    for (int i = fWaitingRequests.Count - 1; i >= 0; --i)
                    {
                        if (((WaitingRequest)fWaitingRequests[i]).Id == aPackage.Id)
                        {
                            l_Request = (WaitingRequest)fWaitingRequests[i];

                            break;
                        }
                    }

                    // A reply whose request is no longer waiting, for example one arriving after
                    // IntDispatch timed out and removed it, raises an exception here.
                    if (l_Request == null)
                        throw new Exception("Unknown target");

                    // Trigger runs with the list lock held, so an async dispatcher's Trigger,
                    // which locks the same list again, re-enters that lock on the same thread.
                    l_Request.ResultData = aPackage.Data;
                    l_Request.Trigger();
                }
            }
        }

        /// <summary>
        /// Left empty, so several calls can be in flight on this channel at once; replies are told
        /// apart by id.
        /// </summary>
        protected override void CheckChannelBusy()
        {
          // do nothing
        }
        //----------------------------------------------------
        protected override void Dispose(bool disposing)
        {
            // Deactivating runs DoStop first; an owned event pool is disposed after that.
            if (disposing)
            {
                if (fActive)
                    Active = false;

                if (fOwnsThreadPool)
                    fEventThreadPool.Dispose();
            }

            base.Dispose(disposing);
        }

        /// <summary>
        /// The worker reports an error for a request id; the matching request gets the code and is
        /// woken, and with no ResultData its waiter turns the code into an exception. Ids no longer
        /// waiting are ignored.
        /// </summary>
        internal void UnknownNoAck(int aId, byte aError)
        {
          lock (fWaitingRequests)
          {
              WaitingRequest l_Request = null;
              for (int i = fWaitingRequests.Count - 1; i >= 0; --i)
              {
                  if (((WaitingRequest)fWaitingRequests[i]).Id == aId)
                  {
                      l_Request = (WaitingRequest)fWaitingRequests[i];
                      break;
                  }
              }

              if (l_Request != null)
              {
                l_Request.ResultError = aError;
                l_Request.Trigger();
              }
          }
        }

        //----------------------------------------------------
        private class AsyncDispatcher : IClientAsyncResult
        {
            private SuperTcpClientChannel fOwner;
            /// <summary>
            /// Non-null while the call is pending; IsCompleted is just fRequest == null.
            /// </summary>
            internal WaitingRequest fRequest;
            private IMessage fMessage;
            private AsyncCallback fCallback;
            /// <summary>
            /// Created on demand by AsyncWaitHandle and closed by Message.
            /// </summary>
            private System.Threading.ManualResetEvent fWaitHandle;
            private Exception fException;
            private object fObject;
            /// <summary>
            /// Request bytes kept so a retry can resend them unchanged.
            /// </summary>
            private byte[] fRetryStream;

            //----------------------------------------------------
            public AsyncDispatcher(SuperTcpClientChannel aOwner, IMessage aMessage, AsyncCallback aCallback, object aData, byte[] aRetryStream)
            {
                fOwner = aOwner;
                fMessage = aMessage;
                fCallback = aCallback;
                fObject = aData;
                fRetryStream = aRetryStream;
            }

            //----------------------------------------------------
            public IMessage Message
            {
                get
                {
                    // Blocks until completion; afterwards a stored error is rethrown, otherwise
                    // the response message that Trigger filled is returned.
                    if (!this.IsCompleted)
                        AsyncWaitHandle.WaitOne();

                    lock (this)
                    {
                        // AsyncWaitHandle never returns null, so this branch always runs, and
                        // reading Message again makes and closes a new handle that is already set.
                        if (AsyncWaitHandle != null)
                        {
                            AsyncWaitHandle.Close();
                            fWaitHandle = null;
                        }
                    }

                    if (fException != null)
                        throw (fException);

                    return fMessage;
                }
            }

            //----------------------------------------------------
            internal void Trigger(object sender, EventArgs args)
            {        
			    // Runs when the reply or error for fRequest arrives, on whichever thread calls
			    // WaitingRequest.Trigger.
			    bool l_Retry = false;
                do
                {
                    try
                    {
                        lock (fOwner.fWaitingRequests)
                        {
                            // Removed first so the old id matches nothing; a retry adds the same
                            // request back under a new id.
                            fOwner.fWaitingRequests.Remove(fRequest);
                        }

                        if (fRequest.ResultData == null)
                        {
                            switch (fRequest.ResultError)
                            {
                                case 0:
                                    throw (new Exception("Message from server too large"));
                                case 3:
                                    throw (new Exception("Queue full on server side"));
                                default:
                                    throw (new Exception("Timeout waiting for a response"));
                            }
                        }

                        // unpack data
                        Stream resultStream = new MemoryStream(fRequest.ResultData);
                        fOwner.TriggerAfterReceiveStream(ref resultStream);
                        resultStream.Position = 0;

                        // parse result
                        fMessage.InitializeRead(fOwner);
                        fMessage.ReadFromStream(resultStream);
                    }
                    catch (SessionNotFoundException E)
                    {
                        bool handled;
                        // If a login handler reports the case as handled, the original bytes are
                        // resent; otherwise the session error becomes the call's result.
                        fOwner.TriggerOnLoginNeeded(E, out handled);

                        if (handled)
                        {
                            l_Retry = true;
                        }
                        else
                        {
                            fException = E;
                        }
                    }
                    catch (Exception E)
                    {
                        l_Retry = false;
                        // The exception hook decides through l_Retry whether to resend; without a
                        // retry the error is stored for Message to rethrow.
                        fOwner.TriggerOnException(E, out l_Retry);

                        if (!l_Retry)
                        {
                            fException = E;
                        }
                    }

                    if (l_Retry)
                    {
                        lock (fOwner.fWaitingRequests)
                        {
                            SCClientWorker l_Worker = fOwner.fWorker;
                            // Without a connection the retry ends the call with an error, and the
                            // callback is still called.
                            if (l_Worker == null)
                            {
                                fException = new SuperChannelException("No connection");
                                break;
                            }

                            // The resend reuses this dispatcher and request: error and data are
                            // reset and the id updated, so IncomingData matches the new reply.
                            int l_Id = l_Worker.SendPackage(0, fRetryStream);
                            fRequest.ResultError = 0;
                            fRequest.ResultData = null;
                            fRequest.Id = l_Id;

                            fOwner.fWaitingRequests.Add(fRequest);
                            // The reply to the resent request calls Trigger again through HaveData.
                            return;
                        }
                    }
                } while (l_Retry);

                // Clearing fRequest marks completion, so IsCompleted turns true; any existing
                // handle is then set before the callback runs.
                fRequest = null;
                lock (this)
                {
                    if (fWaitHandle != null)
                        fWaitHandle.Set();
                }
                if (fCallback != null)
                    fCallback(this);
            }
            //----------------------------------------------------
            public object AsyncState
            {
                get
                {
                    return (fObject);
                }
            }
            //----------------------------------------------------
            public WaitHandle AsyncWaitHandle
            {
                get
                {
                    // Double-checked creation; a handle made after completion is set at once, so a
                    // waiter doesn't block forever.
                    if (fWaitHandle != null)
                        return (fWaitHandle);

                    lock (this)
                    {
                        if (fWaitHandle != null)
                            return (fWaitHandle);

                        fWaitHandle = new System.Threading.ManualResetEvent(false);

                        if (IsCompleted)
                            fWaitHandle.Set();

                        return (fWaitHandle);
                    }
                }
            }
            //----------------------------------------------------
            public bool CompletedSynchronously
            {
                get
                {
                    return false;
                }
            }
            //----------------------------------------------------
            public bool IsCompleted
            {
                get
                {
                    return (fRequest == null);
                }
            }
            //----------------------------------------------------
            public void Dispose()
            {
                throw new Exception("The method or operation is not implemented.");
            }
        }

        //----------------------------------------------------
        protected class PooledEvent
        {
            private SuperTcpClientChannel fOwner;
            private SCPackage fPackage;

            //----------------------------------------------------
            public PooledEvent(SCPackage aPackage, SuperTcpClientChannel aOwner)
            {
                this.fOwner = aOwner;
                this.fPackage = aPackage;
            }

            //----------------------------------------------------
            public void Callback(ThreadPool aCaller)
            {
                // Runs on the event thread pool and holds fLock for the whole dispatch, so
                // RegisterEventReceiver and UnregisterEventReceiver wait until every receiver has
                // handled the event. Each receiver gets its own MemoryStream over the same bytes,
                // so one receiver's reading doesn't move another's position.
                lock (this.fOwner.fLock)
                {
                    foreach (IEventReceiver l_Receiver in fOwner.fEventReceiverList)
                    {
                        l_Receiver.Dispatch(new MemoryStream(fPackage.Data));
                    }
                }
            }
        }

        //----------------------------------------------------
        protected class WaitingRequest
        {
            private int fId;
            /// <summary>
            /// -1 means no error was reported; IntDispatch and the async Trigger treat it, like any
            /// code other than 0 and 3, as a timeout.
            /// </summary>
            private int fResultError = -1;
            private byte[] fResultData;
            private EventHandle fEvent;
            private event EventHandler HaveDataEvent;

            //----------------------------------------------------
            public WaitingRequest(int id)
            {
                fId = id;
                fEvent = new EventHandle(true);
            }

            //----------------------------------------------------
            public WaitingRequest(int id, bool aCreateEvent)
            {
                fId = id;

                // The async path passes false and relies on HaveData, so such a request has no
                // event to wait on.
                if (aCreateEvent)
                {
                    fEvent = new EventHandle(true);
                }
            }

            //----------------------------------------------------
            public EventHandle Event
            {
                get
                {
                    return (fEvent);
                }
            }
            //----------------------------------------------------
            public void Trigger()
            {
                // Sets the event for a synchronous waiter if there is one, then raises HaveData
                // for an asynchronous one.
                if (fEvent != null)
                    fEvent.Set();

                if (HaveDataEvent != null)
                    HaveDataEvent(this, EventArgs.Empty);
            }
            //----------------------------------------------------
            public int ResultError
            {
                get
                {
                    return fResultError;
                }
                set
                {
                    fResultError = value;
                }
            }

            public int Id
            {
                get
                {
                    return fId;
                }
                // Changed when an async call resends under a new package id.
                set
                {
                    fId = value;
                }
            }

            public byte[] ResultData
            {
                get
                {
                    return fResultData;
                }
                set
                {
                    fResultData = value;
                }
            }

            public event EventHandler HaveData
            {
                [MethodImpl(MethodImplOptions.Synchronized)]
                add
                {
                    this.HaveDataEvent += value;
                }

                [MethodImpl(MethodImplOptions.Synchronized)]
                remove
                {
                    this.HaveDataEvent -= value;
                }
            }
        }
    }

    /// <summary>
    /// This is a super client sockets channel, supporting oneway messages, 
    /// reconnect etc.
    /// </summary>
    [ClientChannel]
    public class IpSuperTcpClientChannel : SuperTcpClientChannel
    {
        public IpSuperTcpClientChannel()
        {
        }
    }

    /// <summary>
    /// Base class for client and server workers. Class does the worker thing
    /// and the (de)queueing, but no data references or actual sending.
    /// </summary>
    public class SCClientWorker : SuperTcpChannelWorker
    {
        SuperTcpClientChannel fOwner;
        /// <summary>
        /// Set by CbTimer on an idle disconnect; makes Done deactivate the channel instead of
        /// reconnecting, and is cleared at the end of Done.
        /// </summary>
        bool fSkipReconnect;
        bool fConnected = false;
        /// <summary>
        /// Unsignalled until SetupMainLoop runs; also reset by DoSetup and at the end of Done.
        /// </summary>
        EventHandle fConnectEvent;

        public bool Connected
        {
            get
            {
                return fConnected;
            }
            set
            {
                fConnected = value;
            }
        }

        public EventHandle ConnectEvent
        {
            get
            {
                return fConnectEvent;
            }
        }

        public SCClientWorker(SuperTcpClientChannel aOwner)
        {
            fConnectEvent = new EventHandle(false);
            fOwner = aOwner;
        }

        protected override void UnknownNoAck(int aId, byte aError)
        {
            // After Done unlinks the owner, errors from this worker are dropped.
            if (fOwner == null)
                return;

            fOwner.UnknownNoAck(aId, aError);
        }

        //----------------------------------------------------
        public override void Done()
        {
            // base.Done runs first; only a worker that is still the channel's current one goes on,
            // so a stale worker's Done doesn't clear its replacement.
            base.Done();

            SuperTcpClientChannel iOwner = fOwner;
            if (iOwner == null)
                return;

            if (iOwner.fWorker != this)
                return;

            // Unlinking fOwner makes later data, guid, timer and error callbacks from this worker
            // do nothing.
            fOwner = null;
            iOwner.fWorker = null;
            // For an idle disconnect, setting Active false calls DoStop, which returns at once
            // because fWorker is already null.
            if (fSkipReconnect)
                iOwner.Active = false;

            iOwner.TriggerDisconnected();

            // Tries again every ReconnectTimeout ms, 500 by default, until a connect and Setup
            // succeed or the channel is deactivated; any failure just loops. The new worker goes
            // into fWorker only after Setup.
            while ((iOwner.Active) && (iOwner.AutoReconnect) && !fSkipReconnect)
            {
                Thread.Sleep(iOwner.ReconnectTimeout);

                try
                {
                    BranoMex.InternetPack.Connection conn = iOwner.fTcpClient.Connect(iOwner.Hostname, iOwner.Port);

                    SCClientWorker l_NewWorker = new SCClientWorker(iOwner);
                    l_NewWorker.DataConnection = conn;
                    l_NewWorker.SkipAck = iOwner.SkipAck;
                    l_NewWorker.AckWaitTimeout = iOwner.AckWaitTimeout;
                    l_NewWorker.ClientGuid = iOwner.ClientGuid;

                    l_NewWorker.Setup();

                    l_NewWorker.Connected = true;

                    iOwner.fWorker = l_NewWorker;
                }
                catch
                {
                    continue;
                }

                break;
            }

            // A dispatch still holding this old worker now waits and times out instead of going
            // through.
            fConnectEvent.Reset();

            fSkipReconnect = false;
        }


        public override int MaxPackageLen
        {
            get
            {
                return (fOwner.MaxPackageSize);
            }
        }
        
        /// <summary>
        /// Marks the worker connected and releases dispatches blocked in BeforeDispatch, then
        /// raises OnConnected on the channel if it is still linked.
        /// </summary>
        protected override void SetupMainLoop()
        {
          base.SetupMainLoop();
       
          // sets connected flag TRUE
          fConnected = true;

          // set connect event
          fConnectEvent.Set();

          SuperTcpClientChannel iOwner = fOwner;
          if (iOwner == null)
            return;

          iOwner.TriggerConnected();
        }

        protected override void DoSetup()
        {
            // Marks the client role and clears the connected state before base setup runs.
            IsServer = false;
            fConnected = false;
            fConnectEvent.Reset();

            base.DoSetup();
        }

        protected override void IncomingData(SCPackage aPackage)
        {
            if (fOwner == null)
                return;

            fOwner.IncomingData(aPackage);
        }

        protected override void HaveGuid()
        {
            if (fOwner == null)
                return;

            // Later messages and reconnect workers take this GUID from the channel.
            fOwner.ClientGuid = ClientGuid;
        }

        protected override void CbTimer(object aState)
        {
            // Does nothing once the worker has been detached by Done.
            SuperTcpClientChannel aOwner = fOwner;
            if (aOwner == null)
                return;

            base.CbTimer(aState);

            if (aOwner.IdleTimeoutMinutes > 0)
            {
                // Minutes are truncated: with IdleTimeoutMinutes at 5, 5.7 idle minutes give 5 and
                // disconnect, 4.9 give 4 and don't.
                int reconnectIntervalInMinutes = (int)(DateTime.Now - LastData).TotalMinutes;

                if (reconnectIntervalInMinutes >= aOwner.IdleTimeoutMinutes)
                {
                    // Set before disconnecting so Done, when it runs, deactivates the channel
                    // instead of reconnecting.
                    fSkipReconnect = true;
                    DataConnection.Disconnect();
                }
            }
        }
    }
}
