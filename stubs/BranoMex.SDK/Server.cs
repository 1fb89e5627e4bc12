// Stand-in for the server side of the BranoMex remoting SDK core (missing from the repo): the
// service registry the invoker looks services up in, sessions, message queues, and the helpers of
// the HTTP server channel (path split, info pages, the library description). Compiled into SeltaTro.dll.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.IO;
using System.Linq;
using System.Net;
using System.Reflection;
using System.Text;
using System.Xml;
using BranoMex.SDK.Exceptions;
using BranoMex.SDK.Server.ClassFactories;

namespace BranoMex.SDK
{
    /// <summary>A message format that serves the library description in its own form (SOAP: WSDL).</summary>
    public interface IRodlConverter
    {
        Stream Convert(Stream aRodl, out string aContentType);
        Stream Convert(Stream aRodl, string aTargetServiceName, out string aContentType);
    }

}

namespace BranoMex.SDK.Server
{
    public interface IServerChannel : IChannel
    {
        bool Active { get; set; }
    }

    public interface IActivatableService
    {
        void Activate(Guid aClientID);
        void Deactivate(Guid aClientID);
    }

    public interface IEventTargets { }

    public enum ClientAccessPolicyType { AllowNone, AllowAll, Custom }

    [AttributeUsage(AttributeTargets.Class)]
    public class ServerChannelAttribute : Attribute
    {
        public ServerChannelAttribute() { }
        public ServerChannelAttribute(bool aIsVisible) { }
    }

    public class ServiceActivationEventArgs : EventArgs
    {
        public ServiceActivationEventArgs(Guid aSessionID) { SessionID = aSessionID; }
        public Guid SessionID { get; private set; }
    }

    public class ValidateRolesEventArgs : EventArgs
    {
        public ValidateRolesEventArgs(string[] aRoles, bool aAllow) { Roles = aRoles; Allow = aAllow; }
        public string[] Roles { get; private set; }
        public bool Allow { get; set; }
    }

    /// <summary>
    /// The services a server offers: every class with a Service attribute and a class-factory
    /// attribute in the assemblies of TypeManager.TypeAssemblies, by service name.
    /// </summary>
    public static class ServiceManager
    {
        static readonly Dictionary<string, IClassFactory> fFactories = new Dictionary<string, IClassFactory>(StringComparer.OrdinalIgnoreCase);

        public static void RegisterService(IClassFactory aFactory)
        {
            lock (fFactories) fFactories[aFactory.ServiceName] = aFactory;
        }

        public static IClassFactory FindService(string aName)
        {
            if (string.IsNullOrEmpty(aName)) return null;
            lock (fFactories)
            {
                IClassFactory f;
                if (fFactories.TryGetValue(aName, out f)) return f;
                foreach (Assembly a in TypeManager.TypeAssemblies.ToArray())
                    foreach (Type t in a.GetTypes())
                    {
                        ServiceAttribute s = (ServiceAttribute)t.GetCustomAttributes(typeof(ServiceAttribute), false).FirstOrDefault();
                        if (s == null || !string.Equals(s.Name ?? t.Name, aName, StringComparison.OrdinalIgnoreCase)) continue;
                        ClassFactoryAttribute cf = (ClassFactoryAttribute)t.GetCustomAttributes(typeof(ClassFactoryAttribute), true).FirstOrDefault();
                        f = cf != null ? cf.CreateClassFactory(aName, t, s) : new StandardClassFactory(aName, t, s);
                        fFactories[aName] = f;
                        return f;
                    }
            }
            return null;
        }

        public static IClassFactory GetService(string aName)
        {
            IClassFactory f = FindService(aName);
            if (f == null) throw new ServerSetupException(string.Format("Unknown service '{0}'.", aName));
            return f;
        }
    }

    public static class SessionRolesHelper
    {
        public static bool ValidateRoles(ISession aSession, string[] aRoles)
        {
            if (aRoles == null || aRoles.Length == 0) return true;
            string[] have = aSession.Roles ?? new string[0];
            return aRoles.All(r => have.Contains(r, StringComparer.OrdinalIgnoreCase));
        }
    }

    /// <summary>Base of the session stores; the last one created is the global one.</summary>
    public abstract class SessionManager : Component
    {
        static SessionManager fGlobal;
        public static SessionManager GlobalSessionManager { get { return fGlobal; } }

        protected SessionManager() { fGlobal = this; Timeout = 15 * 60; }

        public int Timeout { get; set; }
        public int MaxSessions { get; set; }

        public event SessionEventHandler OnSessionCreated;
        public event SessionEventHandler OnSessionExpired;
        public event SessionIDEventHandler OnSessionDestroyed;

        protected void TriggerOnSessionCreated(ISession aSession)
        {
            if (OnSessionCreated != null) OnSessionCreated(this, new SessionEventArgs(aSession));
        }

        protected void TriggerOnSessionExpired(ISession aSession)
        {
            if (OnSessionExpired != null) OnSessionExpired(this, new SessionEventArgs(aSession));
        }

        protected abstract ISession LocateExistingSession(Guid aSessionID);
        protected abstract ISession LocateExistingSession(Guid aSessionID, bool aUpdateTime);
        protected abstract ISession CreateNewSession(Guid aSessionID);
        protected abstract int SessionCount { get; }
        public abstract void ReleaseSession(ISession aSession);
        public abstract void GetAllSessions(IList aDest);
        public abstract void ExpireSessions();

        public ISession GetExistingSession(Guid aSessionID) { return LocateExistingSession(aSessionID); }

        public ISession GetSession(Guid aSessionID)
        {
            return LocateExistingSession(aSessionID) ?? CreateNewSession(aSessionID);
        }

        public virtual void DestroySession(Guid aSessionID)
        {
            if (OnSessionDestroyed != null) OnSessionDestroyed(this, new SessionIDEventArgs(aSessionID));
        }

        public void DestroySession(ISession aSession) { DestroySession(aSession.SessionID); }
    }

    /// <summary>A session kept in memory: named values, roles and an idle timeout in seconds.</summary>
    public class MemorySession : ISession
    {
        readonly Dictionary<string, object> fValues = new Dictionary<string, object>(StringComparer.OrdinalIgnoreCase);

        public MemorySession(Guid aSessionID, int aTimeout)
        {
            SessionID = aSessionID;
            Timeout = aTimeout;
            Created = LastAccessed = DateTime.Now;
        }

        public object this[string aName]
        {
            get { object o; lock (fValues) return fValues.TryGetValue(aName, out o) ? o : null; }
            set { lock (fValues) fValues[aName] = value; }
        }
        public ReadOnlyCollection<string> Names { get { lock (fValues) return fValues.Keys.ToList().AsReadOnly(); } }
        public int Count { get { return fValues.Count; } }
        public DateTime Created { get; private set; }
        public DateTime LastAccessed { get; private set; }
        public int Timeout { get; set; }
        public bool Expired { get { return Timeout > 0 && (DateTime.Now - LastAccessed).TotalSeconds > Timeout; } }
        public bool Disposed { get; private set; }
        public Guid SessionID { get; private set; }
        public string[] Roles { get; set; }
        public void Touch() { LastAccessed = DateTime.Now; }
        public void Dispose() { Disposed = true; }
    }

    /// <summary>Base of the per-client queues of event messages that a polling client fetches.</summary>
    public abstract class MessageQueue : IMessageQueue
    {
        public abstract int Count { get; }
        public abstract Stream PopMessage();
        public abstract Stream PeekMessage();
        public virtual void QueueMessage(Stream aMessage) { }
        public void QueueMessage(IMessage aMessage) { QueueMessage(aMessage.GetStream()); }
        public abstract void Lock();
        public abstract void Unlock();
    }

    public abstract class MessageQueueManager : Component
    {
        static MessageQueueManager fGlobal;
        public static MessageQueueManager GlobalMessageQueueManager { get { return fGlobal; } }

        protected MessageQueueManager() { fGlobal = this; }

        public abstract IMessageQueue FindMessageQueue(Guid aClientID);
        public abstract IMessageQueue CreateMessageQueue(Guid aClientID);

        public void QueueMessage(IMessage aMessage, Guid aClientID)
        {
            (FindMessageQueue(aClientID) ?? CreateMessageQueue(aClientID)).QueueMessage(aMessage);
        }
    }

    public static class HttpHelpers
    {
        /// <summary>"/bin/rodl?x" gives service "bin" and path "rodl"; "/bin" gives "bin" and null.</summary>
        public static void SplitPath(string aPath, out string aServiceName, out string aRest)
        {
            string p = aPath ?? "";
            int q = p.IndexOf('?');
            if (q >= 0) p = p.Substring(0, q);
            p = p.TrimStart('/');
            int s = p.IndexOf('/');
            if (s < 0) { aServiceName = p; aRest = null; }
            else { aServiceName = p.Substring(0, s); aRest = p.Substring(s + 1); if (aRest == "") aRest = null; }
        }

        public static Stream GetFavoriteIconStream() { return new MemoryStream(); }
    }

    /// <summary>The server's info and error pages.</summary>
    public static class HtmlServerInfo
    {
        public static string GetServerInfo(object aRodl, MessageDispatchers aDispatchers, ExtendedDispatcherList aExtended, string aRoot)
        {
            StringBuilder sb = new StringBuilder("<html><head><title>BranoMex SDK for .NET HTTP Server</title></head><body><h1>Dispatchers</h1><ul>");
            foreach (MessageDispatcher d in aDispatchers)
                sb.AppendFormat("<li><a href=\"{0}{1}\">{1}</a></li>", aRoot, WebUtility.HtmlEncode(d.Name));
            sb.Append("</ul><h1>Services</h1><ul>");
            foreach (string s in RodlResource.ServiceNames())
                sb.AppendFormat("<li>{0}</li>", WebUtility.HtmlEncode(s));
            return sb.Append("</ul></body></html>").ToString();
        }

        public static string GetServerDocumentation(object aRodl)
        {
            StreamReader r = new StreamReader(RodlResource.GetSystemRodl());
            return "<html><body><pre>" + WebUtility.HtmlEncode(r.ReadToEnd()) + "</pre></body></html>";
        }

        public static string GetHtmlErrorResponse(Exception e)
        {
            return "<html><body><h1>Error</h1><p>" + WebUtility.HtmlEncode(e.Message) + "</p></body></html>";
        }
    }

    /// <summary>
    /// The library description (RODL) of the services this server offers, made from the service
    /// classes' invokers: each Invoke_X method is an operation, its reads and writes its parameters.
    /// </summary>
    public static class RodlResource
    {
        internal static IEnumerable<string> ServiceNames()
        {
            foreach (Assembly a in TypeManager.TypeAssemblies.ToArray())
                foreach (Type t in a.GetTypes())
                {
                    ServiceAttribute s = (ServiceAttribute)t.GetCustomAttributes(typeof(ServiceAttribute), false).FirstOrDefault();
                    if (s != null) yield return s.Name ?? t.Name;
                }
        }

        public static Stream GetSystemRodl()
        {
            XmlDocument d = new XmlDocument();
            XmlElement lib = d.CreateElement("Library");
            lib.SetAttribute("Name", "CommonLibrary");
            lib.SetAttribute("UID", "{" + Guid.Empty.ToString().ToUpper() + "}");
            d.AppendChild(lib);
            XmlElement services = d.CreateElement("Services");
            lib.AppendChild(services);
            foreach (Assembly a in TypeManager.TypeAssemblies.ToArray())
                foreach (Type t in a.GetTypes())
                {
                    ServiceAttribute s = (ServiceAttribute)t.GetCustomAttributes(typeof(ServiceAttribute), false).FirstOrDefault();
                    if (s == null) continue;
                    XmlElement svc = d.CreateElement("Service");
                    svc.SetAttribute("Name", s.Name ?? t.Name);
                    svc.SetAttribute("UID", "{" + Guid.NewGuid().ToString().ToUpper() + "}");
                    XmlElement itfs = d.CreateElement("Interfaces");
                    XmlElement itf = d.CreateElement("Interface");
                    itf.SetAttribute("Name", "Default");
                    itf.SetAttribute("UID", "{" + Guid.NewGuid().ToString().ToUpper() + "}");
                    XmlElement ops = d.CreateElement("Operations");
                    Type intf = t.GetInterfaces().FirstOrDefault(i => i.Name == "I" + (s.Name ?? t.Name));
                    if (intf != null)
                        foreach (MethodInfo m in intf.GetMethods())
                        {
                            XmlElement op = d.CreateElement("Operation");
                            op.SetAttribute("Name", m.Name);
                            op.SetAttribute("UID", "{" + Guid.NewGuid().ToString().ToUpper() + "}");
                            XmlElement pars = d.CreateElement("Parameters");
                            foreach (ParameterInfo p in m.GetParameters())
                                pars.AppendChild(Parameter(d, p.Name, p.ParameterType, "In"));
                            if (m.ReturnType != typeof(void))
                                pars.AppendChild(Parameter(d, "Result", m.ReturnType, "Result"));
                            op.AppendChild(pars);
                            ops.AppendChild(op);
                        }
                    itf.AppendChild(ops);
                    itfs.AppendChild(itf);
                    svc.AppendChild(itfs);
                    services.AppendChild(svc);
                }
            MemoryStream ms = new MemoryStream();
            d.Save(ms);
            ms.Position = 0;
            return ms;
        }

        static XmlElement Parameter(XmlDocument d, string aName, Type aType, string aFlag)
        {
            XmlElement p = d.CreateElement("Parameter");
            p.SetAttribute("Name", aName);
            p.SetAttribute("DataType", RodlTypeName(aType));
            p.SetAttribute("Flag", aFlag);
            return p;
        }

        static string RodlTypeName(Type t)
        {
            if (t == typeof(string)) return "AnsiString";
            if (t == typeof(int)) return "Integer";
            if (t == typeof(long)) return "Int64";
            if (t == typeof(double)) return "Double";
            if (t == typeof(bool)) return "Boolean";
            if (t == typeof(DateTime)) return "DateTime";
            if (t == typeof(Guid)) return "Guid";
            if (t == typeof(decimal)) return "Decimal";
            if (typeof(Stream).IsAssignableFrom(t)) return "Binary";
            if (t.IsArray) return RodlTypeName(t.GetElementType()) + "Array";
            return t.Name;
        }
    }
}
