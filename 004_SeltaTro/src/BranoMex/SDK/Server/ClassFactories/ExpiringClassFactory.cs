/*
 * Runs a periodic sweep that lets subclasses discard idle service instances. A timer started in
 * the constructor calls the handler every minute. The handler runs one sweep at a time under a
 * private lock and leaves the actual work to the abstract ExpireInstances. Subclasses can track
 * instances as ServiceEntry records, whose IsExpired test decides what a sweep may drop.
 */
using System;
using System.Threading;

namespace BranoMex.SDK.Server.ClassFactories
{
    public abstract class ExpiringClassFactory : ClassFactory, IDisposable
    {
        protected const int DEFAULT_TIMEOUT = 60;

        private Timer fTimer;
        private volatile bool fExpiring;
        private object fSyncContext;

        protected ExpiringClassFactory(string serviceName, Type serviceType, ServiceAttribute serviceAttribute)
            : base(serviceName, serviceType, serviceAttribute)
        {
            fSyncContext = new object();
            // Due time and period are both in milliseconds, so the first sweep runs 60 seconds
            // after construction and then every 60 seconds.
            fTimer = new Timer(ExpireTimerHandler, null, DEFAULT_TIMEOUT * 1000, DEFAULT_TIMEOUT * 1000);
        }

        /// <summary>
        /// Timer callbacks run on pool threads and can overlap if a sweep outlasts the period; the
        /// volatile flag makes a late callback return instead of waiting on the lock.
        /// </summary>
        private void ExpireTimerHandler(object aData)
        {
            // fast exit in case we are already expiring unused instances
            if (fExpiring) return;
            lock (fSyncContext)
            {
                // don't start expiring unused instances if another thread went ahead of us
                if (fExpiring) return;
                fExpiring = true;
                try
                {
                    ExpireInstances();
                }
                finally
                {
                    // Reset in finally so that an exception from ExpireInstances does not block
                    // every later sweep.
                    fExpiring = false;
                }
            }
        }

        protected abstract void ExpireInstances();

        #region IDisposable Members

        public virtual void Dispose()
        {
            // Only the timer is released; a sweep already running may still finish.
            fTimer.Dispose();
        }

        #endregion

        protected class ServiceEntry
        {
            public ServiceEntry()
            {
                // New entries start inactive and stamped with the current UTC time.
                IsActive = false;
                LastAccessed = DateTime.UtcNow;
            }

            public ServiceEntry(IROService instance)
                : this()
            {
                Instance = instance;
            }

            public IROService Instance
            {
                get { return fInstance; }
                set { fInstance = value; }
            }

            public bool IsActive
            {
                get { return fIsActive; }
                set { fIsActive = value; }
            }

            public DateTime LastAccessed
            {
                get { return fLastAccessed; }
                set { fLastAccessed = value; }
            }

            /// <summary>
            /// An active entry never expires. Example: an entry that is inactive, last accessed 90
            /// seconds ago, with a cutoff of 60 seconds ago, gives true.
            /// </summary>
            public bool IsExpired(DateTime expirationTime)
            {
                return !IsActive && LastAccessed < expirationTime;
            }

            public IROService fInstance;
            public bool fIsActive;
            public DateTime fLastAccessed;
        }
    }
}
