// Stand-in for the BranoMex remoting SDK's channel core (part of the SDK core the repo lacks): the
// channel interfaces, the ClientChannel base that SuperTcpClientChannel and LocalClientChannel derive
// from, the HTTP client channel, and the event-sink plumbing. Compiled into SeltaTro.dll.
using System;
using System.IO;
using System.Net;
using System.Reflection;
using System.Threading;
using System.Threading.Tasks;

namespace BranoMex.SDK
{
    public interface IChannel { }

    public interface IClientAsyncResult : IAsyncResult, IDisposable
    {
        IMessage Message { get; }
    }

    public interface IClientChannel : IChannel
    {
        void Dispatch(IMessage aMessage);
        IClientAsyncResult AsyncDispatch(IMessage aMessage, AsyncCallback aCallback, object aUserData);
    }

    public interface IRemoteService
    {
        IMessage Message { get; }
        IClientChannel Channel { get; }
        bool CloneMessage { get; }
    }

    public interface IROService { }
    public interface IROService_Async { }

    public interface IROProxy
    {
        bool CloneMessage { get; set; }
    }

    public interface IMultiThreadAwareChannel { }
    public interface IRodlAccess { }

    public interface IEventReceiver
    {
        void Dispatch(Stream aStream);
    }

    /// <summary>A channel that pushes events to its receivers instead of being polled.</summary>
    public interface IActiveEventChannel
    {
        void RegisterEventReceiver(IEventReceiver aReceiver);
        void UnregisterEventReceiver(IEventReceiver aReceiver);
    }

    public interface ILocalDispatch
    {
        void Dispatch(Stream aRequestStream, out Stream aResponseStream);
    }

    public interface IRequest { }

    public interface IHttpHeader
    {
        string this[string aName] { get; set; }
    }

    public interface IHttpRequest : IRequest
    {
        bool UsesAuthentication { get; set; }
        string AuthUsername { get; set; }
        string AuthPassword { get; set; }
        string Method { get; }
        IHttpHeader Header { get; }
        string TargetUrl { get; set; }
        string ContentType { get; }
        string QueryString { get; }
        string GetQueryString(string aName);
        string ToString();
    }

    public class ClientChannelAttribute : Attribute
    {
        public ClientChannelAttribute() { }
        public ClientChannelAttribute(bool aIsVisible) { }
    }

    /// <summary>
    /// Base of the client channels: Dispatch sends a message's bytes through IntDispatch, which reads
    /// the reply into the same message. The asynchronous form runs Dispatch on the thread pool.
    /// </summary>
    public abstract class ClientChannel : Channel, IClientChannel, ICloneable
    {
        protected abstract void IntDispatch(Stream aRequestStream, IMessage aResponseMessage);

        protected virtual void BeforeDispatch(IMessage aMessage) { }

        public delegate void ExceptionRetryHandler(object sender, Exception aException, ref bool aRetry);

        /// <summary>Raised when the server has no session for the client; a handler that logs in sets aRetry.</summary>
        public event ExceptionRetryHandler OnLoginNeeded;
        /// <summary>Raised when a call fails; a handler that sets aRetry has the call sent again.</summary>
        public event ExceptionRetryHandler OnException;

        protected internal void TriggerOnLoginNeeded(Exception aException, out bool aRetry)
        {
            aRetry = false;
            if (OnLoginNeeded != null) OnLoginNeeded(this, aException, ref aRetry);
        }

        protected internal void TriggerOnException(Exception aException, out bool aRetry)
        {
            aRetry = false;
            if (OnException != null) OnException(this, aException, ref aRetry);
        }
        protected virtual void CheckChannelBusy() { }

        public virtual void Dispatch(IMessage aMessage)
        {
            CheckChannelBusy();
            BeforeDispatch(aMessage);
            IntDispatch(aMessage.GetStream(), aMessage);
        }

        public virtual IClientAsyncResult BeginDispatch(IMessage aMessage, AsyncCallback aCallback, object aUserData)
        {
            return new TaskAsyncResult(this, aMessage, aCallback, aUserData);
        }

        public IClientAsyncResult AsyncDispatch(IMessage aMessage, AsyncCallback aCallback, object aUserData)
        {
            return BeginDispatch(aMessage, aCallback, aUserData);
        }

        public virtual object Clone()
        {
            ClientChannel c = (ClientChannel)Activator.CreateInstance(GetType());
            c.CopyProperties(this);
            return c;
        }

        protected virtual void CopyProperties(ClientChannel aSource)
        {
            base.CopyProperties(aSource);
        }

        class TaskAsyncResult : IClientAsyncResult
        {
            readonly IMessage fMessage;
            readonly Task fTask;
            readonly object fState;

            public TaskAsyncResult(ClientChannel aChannel, IMessage aMessage, AsyncCallback aCallback, object aState)
            {
                fMessage = aMessage;
                fState = aState;
                fTask = Task.Run(() => aChannel.Dispatch(aMessage));
                if (aCallback != null) fTask.ContinueWith(t => aCallback(this));
            }

            public IMessage Message
            {
                get
                {
                    try { fTask.Wait(); }
                    catch (AggregateException e) { throw e.InnerException; }
                    return fMessage;
                }
            }
            public object AsyncState { get { return fState; } }
            public WaitHandle AsyncWaitHandle { get { return ((IAsyncResult)fTask).AsyncWaitHandle; } }
            public bool CompletedSynchronously { get { return false; } }
            public bool IsCompleted { get { return fTask.IsCompleted; } }
            public void Dispose() { }
        }
    }

    /// <summary>Posts each message to TargetUrl and reads the reply from the HTTP response.</summary>
    [ClientChannel]
    public class IpHttpClientChannel : ClientChannel, IMultiThreadAwareChannel
    {
        public string TargetUrl { get; set; }
        public int Timeout { get; set; } = 100000;

        protected override void CopyProperties(ClientChannel aSource)
        {
            base.CopyProperties(aSource);
            TargetUrl = ((IpHttpClientChannel)aSource).TargetUrl;
            Timeout = ((IpHttpClientChannel)aSource).Timeout;
        }

        protected override void IntDispatch(Stream aRequestStream, IMessage aResponseMessage)
        {
            TriggerBeforeSendStream(ref aRequestStream);
            HttpWebRequest req = (HttpWebRequest)WebRequest.Create(TargetUrl);
            req.Method = "POST";
            req.Timeout = Timeout;
            req.ContentType = aResponseMessage.ContentType;
            req.ContentLength = aRequestStream.Length - aRequestStream.Position;
            using (Stream s = req.GetRequestStream())
                aRequestStream.CopyTo(s);
            HttpWebResponse resp;
            try
            {
                resp = (HttpWebResponse)req.GetResponse();
            }
            catch (WebException e)
            {
                // A server exception comes back as status 500 with the exception message as body.
                resp = e.Response as HttpWebResponse;
                if (resp == null) throw;
            }
            using (resp)
            {
                MemoryStream ms = new MemoryStream();
                using (Stream s = resp.GetResponseStream())
                    s.CopyTo(ms);
                ms.Position = 0;
                Stream result = ms;
                TriggerAfterReceiveStream(ref result);
                aResponseMessage.InitializeRead(this);
                aResponseMessage.ReadFromStream(result);
            }
        }
    }

    public interface IROEventSink { }

    public interface IROEventSinkHandlers
    {
        int Count { get; }
        IROEventSink this[int aIndex] { get; }
    }

    /// <summary>Base of the generated event-sink invokers: calls Invoke_&lt;event&gt; for a received event message.</summary>
    public abstract class EventSinkInvoker
    {
        public static void InvokeEvent(Type aInvoker, IROEventSinkHandlers aHandlers, IMessage aMessage, object aSender)
        {
            MethodInfo m = aInvoker.GetMethod("Invoke_" + aMessage.MessageName, BindingFlags.Static | BindingFlags.Public | BindingFlags.IgnoreCase | BindingFlags.FlattenHierarchy);
            if (m == null)
                throw new Exception(string.Format("Event {0} of {1} is unknown.", aMessage.MessageName, aMessage.InterfaceName));
            try
            {
                m.Invoke(null, new object[] { aHandlers, aMessage });
            }
            catch (TargetInvocationException e)
            {
                throw e.InnerException;
            }
        }
    }
}

namespace BranoMex.SDK.CFHelpers
{
    /// <summary>
    /// A wait handle that stays set until reset; it starts clear. (The flag of the compact
    /// framework's constructor names the manual-reset mode, which every caller here relies on.)
    /// </summary>
    public class EventHandle : EventWaitHandle
    {
        public EventHandle(bool aManualReset) : base(false, EventResetMode.ManualReset) { }
    }
}
