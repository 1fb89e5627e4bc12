using System;
using System.Collections;
using System.ComponentModel;
using System.Resources;
using System.Threading;

using BranoMex.SDK.Exceptions;
using BranoMex.SDK.Server;


namespace BranoMex.SDK
{
  namespace Server
  {
    /// <summary>
    /// A session manager that keeps sessions in memory.
    /// <para>
    /// Sessions that have expired are disposed and removed from the list by the ExpireSessions() method.
    /// </para>
    /// </summary>
    public class MemorySessionManager : SessionManager
    {
      /// <summary>
      /// Default lock timeout in milliseconds.
      /// </summary>
      private const Int32 DEFAULT_LOCK_TIMEOUT = 10000;
      /// <summary>
      /// The storage for all existing sessions.
      /// </summary>
      SortedList fSessions = new SortedList();
      /// <summary>
      /// Lock object to synchronize threaded access to the fSessions list.
      /// </summary>
      object fLock = new object();

      /// <summary>
      /// Constructor
      /// </summary>
      public MemorySessionManager()
      {
      }

      /// <summary>
      /// Constructor
      /// </summary>
      /// <param name="aContainer">A container to host the component.</param>
      public MemorySessionManager(IContainer aContainer)
        : this()
      {
        // Registering with a container lets the designer dispose this manager together with the
        // container.
        aContainer.Add(this);
      }

      /// <summary>
      /// Releases a session, the caller shouldn't use the session after having made the call.
      /// </summary>
      /// <param name="aSession"></param>
      public override void ReleaseSession(ISession aSession)
      {
        // A session the service already disposed is removed instead of refreshed; otherwise Touch
        // pushes back its expiry.
        if (aSession.Disposed)
          // it was destroyed by the service, not much we can do
          DestroySession(aSession);
        else
          aSession.Touch();
      }

      /// <summary>
      /// Internal mechanism to remove a session from the session list.
      /// </summary>
      /// <param name="aSessionID">The session to remove.</param>
      private void RemoveSession(Guid aSessionID)
      {
        // remove it from the sessions list
        lock (fLock)
          fSessions.Remove(aSessionID);
      }

      /// <summary>
      /// Destroys a session, the caller shouldn't use the session after having made the call.
      /// </summary>
      /// <param name="aSessionID"></param>
      public override void DestroySession(Guid aSessionID)
      {
        // The session is removed from the list before the base call, so lookups made during base
        // cleanup no longer find it.
        RemoveSession(aSessionID);
        // call the inherited method
        base.DestroySession(aSessionID);
      }

      /// <summary>
      /// Internal method, locates an existing session.
      /// </summary>
      /// <param name="aSessionID">The session to locate.</param>
      /// <returns>A reference to the session or null if no such session exists.</returns>
      protected override ISession LocateExistingSession(Guid aSessionID)
      {
        // Plain lookups refresh the expiry time; a caller that only wants to check must use the
        // overload with false.
        return LocateExistingSession(aSessionID, true);
      }

      /// <summary>
      /// This version of LocateExistingSession takes a parameter indicating if the session expiration time should be updated.
      /// </summary>
      /// <param name="aSessionID"></param>
      /// <param name="aUpdateTime"></param>
      /// <returns></returns>
      protected override ISession LocateExistingSession(Guid aSessionID, Boolean aUpdateTime)
      {
        ISession lSession;

        // The lookup and Touch share one lock, so expiry cannot remove the session between them.
        lock (fLock)
        {
          // The SortedList indexer returns null for an unknown id, so a missing session gives
          // null, not an exception.
          lSession = (ISession)fSessions[aSessionID];
          if (lSession != null && aUpdateTime)
            lSession.Touch();
          return lSession;
        }
      }

      /// <summary>
      /// Internal method, creates a new session and registers it in the session list.
      /// </summary>
      /// <param name="aSessionID">Sets the ids of the session instance. Should be a new id that doesn't already exists.</param>
      /// <returns></returns>
      protected override ISession CreateNewSession(Guid aSessionID)
      {
        // If the maximum number of sessions has been reached,
        // throw a 'TooManySessions' exception
        if ((MaxSessions > 0) && (SessionCount >= MaxSessions))
          throw new TooManySessionsException();

        // Create a new session
        ISession lSession = new MemorySession(aSessionID, Timeout);
        // Trigger the 'OnCreateSession' event so other objects
        // can customize the new session
        TriggerOnSessionCreated(lSession);
        // Register the session
        lock (fLock)
          fSessions.Add(aSessionID, lSession);
        // Return the new session object
        return lSession;
      }

      /// <summary>
      /// The number of active sessions.
      /// </summary>
      protected override Int32 SessionCount
      {
        // Read without the lock, so the count can be stale under concurrency; the MaxSessions
        // check in CreateNewSession can therefore let the limit be passed by racing creators. A
        // MaxSessions of 0 or less means no limit.
        get { return fSessions.Count; }
      }

      /// <summary>
      /// Returns a list of all the sessions.
      /// </summary>
      /// <param name="Dest">An IList to copy the session ids into.</param>
      public override void GetAllSessions(IList Dest)
      {
        lock (fLock)
        {
          // The ids are added in reverse sorted-Guid order. Dest is filled while the lock is held,
          // so a slow Dest blocks all other session access.
          for (Int32 i = fSessions.Count - 1; i >= 0; i--)
            // Get the i'th session
            Dest.Add(((ISession)(fSessions.GetByIndex(i))).SessionID);
        }
      }

      /// <summary>
      /// Method called by the session pruning thread to expire old sessions.
      /// </summary>
      public override void ExpireSessions()
      {
        // Dispose and the expiry event both run inside the lock, so handlers must not call back
        // into this manager from another thread or they deadlock.
        lock (fLock)
        {
          // Iterate backwards so that removing a session
          // doesn't cause the next one to be skipped.
          for (Int32 i = fSessions.Count - 1; i >= 0; i--)
          {
            // Get the i'th session
            ISession s = (ISession)(fSessions.GetByIndex(i));
            // If this session isn't expired, skip it
            if (!s.Expired)
              continue;
            // It's expired! On with the executioner's axe.
            else
            {
              // First kill the session
              s.Dispose();
              // Trigger the 'OnExpireSession' event
              TriggerOnSessionExpired(s);
              // And take it off of the session list
              fSessions.RemoveAt(i);
            }
          }
        }
      }
    }
  }
}
