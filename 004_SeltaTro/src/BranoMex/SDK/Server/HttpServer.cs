/*
 * Defines a list that picks a dispatcher for each request path. It also defines a base class
 * holding the message, event channel and event targets for event sink proxies, and attributes that
 * mark services, invokers, event sink proxies, startup activation and assemblies. The list
 * serializes Register, Unregister and Dispose with a lock on itself. The attributes carry only the
 * settings assigned to them.
 */
using System;
using System.Collections.Generic;

namespace BranoMex.SDK.Server {
	/// <summary>
	/// Simple Http Dispatcher.Routes request per url to registered <see cref="IHttpDispatcher"/>s
	/// </summary>
	public class ExtendedDispatcherList : List<IHttpDispatcher>, IDisposable, IHttpServer {

		public ExtendedDispatcherList() {
		}

		/// <summary>
		/// Notifies each dispatcher from last to first and then clears the list, all under the same
		/// lock used by Register and Unregister.
		/// </summary>
		public void Dispose() {
			lock (this) {
				for (Int32 i=Count-1; i >= 0; i--) {
					this[i].NotifyDispose();
				}
				Clear();
			}
		}

		public IHttpDispatcher GetDispatcher(String path) {
			// Searches from the end, so when several dispatchers accept a path the most recently
			// registered one wins; returns null if none does.
			for (Int32 i=Count-1; i >= 0; i--) {
				IHttpDispatcher d = this[i];
				if (d.CanHandlePath(path)) {
					return d;
				}
			}
			return null;
		}

		public void Register(IHttpDispatcher dispatcher) {
			lock (this) {
				// There is no duplicate check, so one dispatcher can be added twice, and
				// Unregister's Remove then takes out only the first occurrence.
				Add(dispatcher);
			}
		}

		public void Unregister(IHttpDispatcher dispatcher) {
			lock (this) {
				Remove(dispatcher);
			}
		}
	}


	public abstract class EventSinkProxy {
		private IMessage fMessage;
		private IServerEventChannel fServerEventChannel;
		private IEventTargets fEventTargets;
		
		public EventSinkProxy(IMessage aMessage, IServerEventChannel aServerEventChannel, IEventTargets aEventTargets) {
			fMessage = aMessage;
			fServerEventChannel = aServerEventChannel;
			fEventTargets = aEventTargets;
		}
		
		public IMessage __Message { get { return fMessage; } }
		public IServerEventChannel __ServerEventChannel { get { return fServerEventChannel; } }
		public IEventTargets __EventTargets { get { return fEventTargets; } }

		/// <summary>
		/// Both hooks return null unless a subclass overrides them.
		/// </summary>
		protected virtual String __GetInterfaceName() { return null; }
		protected virtual Type __GetEventSinkType() { return null; }

	}


	/// <summary>
	/// Only one instance is allowed per service class, and it is not inherited.
	/// </summary>
	[AttributeUsage(AttributeTargets.Class, AllowMultiple = false, Inherited = false)]
	public class ServiceAttribute : Attribute {
		private String fName;
		private Type fInvokerClass;
		private Type fActivatorClass;
		
		public ServiceAttribute()
  			: base() {
		}
		
		public String Name { get { return fName; } set { fName = value; } }
		public Type InvokerClass { get { return fInvokerClass; } set { fInvokerClass = value; } }
		public Type ActivatorClass { get { return fActivatorClass; } set { fActivatorClass = value; } }
	}


	/// <summary>
	/// Without an AttributeUsage, the C# defaults apply: any target, one instance, inherited.
	/// </summary>
	public class InvokerAttribute : Attribute {

		public InvokerAttribute()
			: base() {
		}
	}


	public class EventSinkProxyAttribute : Attribute {
		private String fName;
		private Type fEventSink;
		
		public EventSinkProxyAttribute()
			: base() {
		}
		
		public String Name { get { return fName; } set { fName = value; } }
		public Type EventSink { get { return fEventSink; } set { fEventSink = value; } }
	}


	public class ActivateOnStartupAttribute : Attribute {
		public ActivateOnStartupAttribute()
			: base() {
		}
	}


	[AttributeUsage(AttributeTargets.Assembly, AllowMultiple = false, Inherited = false)]
	public class ServiceManagerExtenderAttribute : Attribute {
		public ServiceManagerExtenderAttribute()
			: base() {
		}
	}

	[AttributeUsage(AttributeTargets.Assembly, AllowMultiple = false, Inherited = false)]
	public class Abstract : Attribute {
		public Abstract()
			: base() {
		}
	}
}
