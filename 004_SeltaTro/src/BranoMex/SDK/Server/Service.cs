/*
 * Base component for server services that ties an instance to one client's session between
 * Activate and Deactivate. Activate stores the client ID as the session ID and, if RequireSession
 * is set, demands an existing session from the session manager. Only after that does it mark the
 * instance active. Session then fetches and caches the session through GetSession, while
 * Deactivate releases it and clears the ID and the channel. The event-sink helpers and role checks
 * all key off SessionID, which is Guid.Empty before the first Activate and after Deactivate.
 * Before and after hooks wrap both activation and deactivation, and DestroySession lets
 * CanBeDisposed report true.
 */
using System;
using System.ComponentModel;
using System.Runtime.CompilerServices;

namespace BranoMex.SDK.Server
{

	public class Service : Component, IActivatableService, IChannelAwareService, IDisposableService, IRolesAwareService
	{
		/// <summary>
		/// Set from the client ID in Activate and reset to Guid.Empty in Deactivate; every session
		/// lookup and event-sink call uses it as the key.
		/// </summary>
		private Guid fSessionID;
		/// <summary>
		/// Cached session, cleared on each Activate and Deactivate so a reused instance does not
		/// keep an earlier client's session.
		/// </summary>
		private ISession fSession;
		/// <summary>
		/// Set only by DestroySession and cleared by Activate; CanBeDisposed reports it.
		/// </summary>
		private bool fSessionDestroyed;
		private bool fRequireSession;
		private bool fAbstract;
		

		#region Object Lifetime and Sessions

		public Service()
		{
		}
		
		#region Sessions

		[Browsable(false)]
		protected virtual SessionManager SessionManager
		{
			get
			{
			    return SessionManager.GlobalSessionManager;
			}
		}

		[Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public Guid SessionID	// initialized in Activate()
		{
			get
			{
				return fSessionID;
			}
		}
		
		[Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public ISession Session	// auto-created in getter
		{
			get
			{
				// Throws before Activate and after Deactivate, because fActive is set only at the
				// end of a successful Activate.
				if (!fActive)
					throw new ServiceInstanceNotActiveException();
				// Fetched once and then cached; with no manager the property returns null instead
				// of throwing.
				if (fSession == null && this.SessionManager != null)
				{
					fSession = this.SessionManager.GetSession(fSessionID);
				}
				return fSession;
			}
			set
			{
				fSession = value;
			}
		}
		
		[Browsable(false)]
		public bool HasSession
		{
			get
			{
				// Unlike Session, this getter does not check fActive and uses GetExistingSession
				// rather than GetSession; a session it finds is cached in fSession.
				if (fSession != null)
					return true;
				else if (this.SessionManager == null)
					return false;
				else
				{
					fSession = this.SessionManager.GetExistingSession(fSessionID);
					return (fSession != null);
				}
			}
		}
		
		protected void DestroySession()
		{
			// The manager's copy is removed first, then the cached instance is disposed;
			// fSessionDestroyed keeps CanBeDisposed true until the next Activate.
			this.SessionManager.DestroySession(fSessionID);
			if (fSession != null)
			{
				fSession.Dispose();
				fSession = null;
			}
			fSessionDestroyed = true;
		}
		
		#endregion
		
		#region Event Sinks
		
		public IROEventSink GetEventSink(Type aEventSink)
		{
            // Sinks are requested under SessionID, so before activation or after Deactivate they
            // are requested for Guid.Empty.
            if (EventSinkManager.GlobalEventSinkManager == null)
                throw new Exceptions.ServerSetupException("No EventSinkManager available.");
			return EventSinkManager.GlobalEventSinkManager.GetEventSink(this.SessionID, aEventSink);
		}
		
		public IROEventSink GetEventSink(Type aEventSink, IEventTargets aEventTargets)
		{
            if (EventSinkManager.GlobalEventSinkManager == null)
                throw new Exceptions.ServerSetupException("No EventSinkManager available.");
			return EventSinkManager.GlobalEventSinkManager.GetEventSink(this.SessionID, aEventSink, aEventTargets);
		}
		
		public IROEventSink GetEventSink(Type aEventSink, Guid[] aRecipients)
		{
			// Wraps the raw recipient IDs in RecipientListEventTargets and goes through the
			// targeted overload, so its null-manager check applies here too.
			return GetEventSink(aEventSink, new BranoMex.SDK.Server.EventSinks.RecipientListEventTargets(aRecipients));
		}
		
		public T GetEventSink<T>() where T : class, IROEventSink
		{
			// The as cast yields null instead of throwing when the returned sink does not
			// implement T.
			return GetEventSink(typeof(T)) as T;
		}
		
		public T GetEventSink<T>(IEventTargets aEventTargets) where T : class, IROEventSink
		{
			return GetEventSink(typeof(T), aEventTargets) as T;
		}
		
		public T GetEventSink<T>(Guid[] aRecipients) where T : class, IROEventSink
		{
			return GetEventSink(typeof(T), aRecipients) as T;
		}
		
		public void SubscribeClientEventSink(Type aEventSink)
		{
			// Calls the static EventSinkManager members directly, with no null check like the one
			// GetEventSink makes on GlobalEventSinkManager.
			EventSinkManager.SubscribeClient(this.SessionID, aEventSink);
		}
		
		public void UnsubscribeClientEventSink(Type aEventSink)
		{
			EventSinkManager.UnsubscribeClient(this.SessionID, aEventSink);
		}
		
		public void UnsubscribeClientEventSink()
		{
			// Passes only the session ID, with no sink type.
			EventSinkManager.UnsubscribeClient(this.SessionID);
		}
		
		#endregion
		
		#region Service configuration - properties
		
		/// <summary>
		/// When true, Activate fails unless the manager already holds a session for the client ID.
		/// </summary>
		[DefaultValue(true), Category("Service")]
		public bool RequireSession
		{
			get
			{
				return fRequireSession;
			}
			set
			{
				fRequireSession = value;
			}
		}

		[Category("Service"), Browsable(false)]
		public bool IsAbstract
		{
			get
			{
				return fAbstract;
			}
			set
			{
				fAbstract = value;
			}
		}

		#endregion
		
		#region Service configuration - events
		
		private ValidateRolesEventHandler hr;
		public event ValidateRolesEventHandler ValidateRoles
		{
            // Synchronized locks on the instance, so concurrent subscribe and unsubscribe calls
            // cannot lose a handler between reading and writing the delegate field.
            [MethodImpl(MethodImplOptions.Synchronized)]
            add
            {
                hr = (ValidateRolesEventHandler)System.Delegate.Combine(hr, value);
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove
            {
                hr = (ValidateRolesEventHandler)System.Delegate.Remove(hr, value);
            }
		}
		
		private ServiceActivationEventHandler hs;
        public event ServiceActivationEventHandler BeforeActivate
		{
            [MethodImpl(MethodImplOptions.Synchronized)]
            add
            {
                hs = (ServiceActivationEventHandler)System.Delegate.Combine(hs, value);
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove
            {
                hs = (ServiceActivationEventHandler)System.Delegate.Remove(hs, value);
            }
		}
		
		private ServiceActivationEventHandler ht;
		public event ServiceActivationEventHandler AfterActivate
		{
            [MethodImpl(MethodImplOptions.Synchronized)]
            add
            {
                ht = (ServiceActivationEventHandler)System.Delegate.Combine(ht, value);
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove
            {
                ht = (ServiceActivationEventHandler)System.Delegate.Remove(ht, value);
            }
		}
		
		private ServiceActivationEventHandler hu;
		public event ServiceActivationEventHandler BeforeDeactivate
		{
            [MethodImpl(MethodImplOptions.Synchronized)]
            add
            {
                hu = (ServiceActivationEventHandler)System.Delegate.Combine(hu, value);
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove
            {
                hu = (ServiceActivationEventHandler)System.Delegate.Remove(hu, value);
            }
		}
		
		private ServiceActivationEventHandler hv;
		public event ServiceActivationEventHandler AfterDeactivate
		{
            [MethodImpl(MethodImplOptions.Synchronized)]
            add
            {
                hv = (ServiceActivationEventHandler)System.Delegate.Combine(hv, value);
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove
            {
                hv = (ServiceActivationEventHandler)System.Delegate.Remove(hv, value);
            }
		}
		
		#endregion
		
		#region Service configuration - triggers
		
		/// <summary>
		/// With no handlers the default stands; otherwise the answer is args.Allow as it is left
		/// after every subscribed handler has run.
		/// </summary>
		protected virtual bool TriggerValidateRoles(string[] aRoles, bool aDefaultAllow)
		{
			if (hr != null)
			{
				ValidateRolesEventArgs args = new ValidateRolesEventArgs(aRoles,  aDefaultAllow);
				hr(this, args);
				return args.Allow;
			}
			else
				return aDefaultAllow;
		}
		
		protected virtual void TriggerBeforeActivate(Guid sessionId)
		{
			if(hs!=null)
				hs(this, new ServiceActivationEventArgs(sessionId));
		}
	
		protected virtual void TriggerAfterActivate(Guid sessionId)
		{
			if(ht!=null)
				ht(this, new ServiceActivationEventArgs(sessionId));
		}
	
		protected virtual void TriggerBeforeDeactivate(Guid sessionId)
		{
			if(hu!=null)
				hu(this, new ServiceActivationEventArgs(sessionId));
		}

		protected virtual void TriggerAfterDeactivate(Guid sessionId)
		{
			if(hv!=null)
				hv(this, new ServiceActivationEventArgs(sessionId));
		}

		#endregion
		#endregion
		
		#region Activation/Deactivation
		
		private bool fActive;

		public virtual void Activate(Guid aClientID)
		{
			// Fires before any state changes, so a handler still sees the old fSessionID, and an
			// exception here leaves the instance untouched.
			TriggerBeforeActivate(aClientID);
            this.fSessionID = aClientID;
			// Reset so a session cached by an earlier activation is not reused; clearing
			// fSessionDestroyed turns CanBeDisposed false again.
			fSession = null;
			fSessionDestroyed = false;
			// Example: RequireSession is true and the manager has no session for aClientID;
			// SessionNotFoundException is thrown, fActive stays false and AfterActivate never
			// fires.
			if (this.RequireSession)
			{
				if(this.SessionManager==null)
					throw new Exceptions.SessionNotFoundException("No SessionManager available.");
				fSession = this.SessionManager.GetExistingSession(fSessionID);
				if (fSession == null)
					throw new Exceptions.SessionNotFoundException();
			}
			fActive = true;
			TriggerAfterActivate(aClientID);
		}		
		
		public virtual void Deactivate(Guid aClientID)
		{
			// BeforeDeactivate fires only if Activate completed, but the cleanup and
			// AfterDeactivate below always run, so state is also cleared after a failed Activate.
			if (fActive)
				TriggerBeforeDeactivate(aClientID);
			if (fSession != null)
				this.SessionManager.ReleaseSession(fSession);
			fActive = false;
			fSession = null;
			fSessionID = Guid.Empty;
			TriggerAfterDeactivate(aClientID);
			// The channel is assigned through the explicit IChannelAwareService setter and dropped
			// here so it does not outlast this activation.
			this.fServerChannel = null;
		}

		#endregion
		
		#region IChannelWareService

		private IServerChannelInfo fServerChannel;

		[Browsable(false)]
		public IServerChannelInfo ServerChannel
		{
			get
			{
				return fServerChannel;
			}
		}

		/// <summary>
		/// Only this explicit implementation has a setter; through the class itself ServerChannel
		/// is read-only.
		/// </summary>
		[Browsable(false)]
		IServerChannelInfo IChannelAwareService.ServerChannel
		{
			get
			{
				return fServerChannel;
			}
			set
			{
				fServerChannel = value;
			}
		}

		#endregion
		
		#region IDisposableService Members

		[Browsable(false)]
		public bool CanBeDisposed
		{
			// True only between DestroySession and the next Activate.
			get { return fSessionDestroyed; }
		}

		#endregion
		
		#region IRolesAwareService Members

		public virtual void ServiceValidateRoles(string[] aRequiredRoles)
		{
			// Reading Session throws if the instance is not active, so role checks require an
			// activated service.
			ISession session = this.Session;
			// The default decision is true only when a session exists and SessionRolesHelper
			// accepts it for the required roles; ValidateRoles handlers may overturn it, and a
			// final false throws.
			if (!TriggerValidateRoles(aRequiredRoles,(session != null && Server.SessionRolesHelper.ValidateRoles(session, aRequiredRoles))))
				throw new Exceptions.SessionDoesNotHaveRequiredRolesException();
		}

		#endregion		
	}
}
