/*
 * Reaches the database through a dispatcher connection that is opened on the configured remote
 * data source. In permanent mode one connection is cached in pCurrentConnection, created on first
 * use and reused by later calls. Otherwise each call opens a short-lived connection and disposes
 * it at the end of its using block. The control acquire and release calls, and the query for the
 * underlying connection type, all go through that connection.
 */
using System.Data;

using DBLib.Dispatcher;
using static DBLib.DB.DBCfgDbManager;

namespace DBLib.Connection
{
    class DispatcherConnectionManager : AConnectionManager
    {
        public DispatcherConnectionManager(string sqlFullName, bool permanent)
            : base(sqlFullName, permanent)
        {            
        }

        /// <summary>
        /// The open happens under pLockObject so that concurrent opens are serialized. C# locks are
        /// reentrant, so GetDbControl and ReleaseDbControl can reach this while they already hold
        /// the same lock.
        /// </summary>
        protected override IDbConnection OpenNewConnection()
        {
            lock (pLockObject)
            {
                DispatcherDbConnection retval = new DispatcherDbConnection(pConnectionString);
                retval.Open();                
                return retval;
            }
        }

        public override IDbDataAdapter CreateDataAdapter()
        {
            return new DispatcherDataAdapter();
        }

        protected override void CreateConnectionString(string sqlFullName)
        {
            // Only the remote data source setting is used, and sqlFullName is ignored. Formatting
            // with "{0}" gives the setting's string form, and a null value becomes an empty
            // string.
            pConnectionString = string.Format("{0}", DBCfgDbMgr.Configuration.DataSourceRemote);            
        }

        
        public override ConnectionTypeEnum ConnectionType
        {
            get { return ConnectionTypeEnum.REMOTE_DISPATCHER; }
        }

        /// <summary>
        /// Asks the dispatcher what kind of connection it really uses underneath. The result is
        /// NOT_VALID when the connection is not a DispatcherDbConnection.
        /// </summary>
        public override ConnectionTypeEnum RealConnectionType
        {
            get
            {
                ConnectionTypeEnum retval = ConnectionTypeEnum.NOT_VALID;
                if (pIsPermanent)
                {
                    if (pCurrentConnection == null)
                    {
                        pCurrentConnection = OpenConnection();
                    }

                    DispatcherDbConnection dispConn = pCurrentConnection as DispatcherDbConnection;
                    if (dispConn != null)
                        return dispConn.UnderlayConnectionType;
                }
                else
                {
                    // In non-permanent mode, a connection is opened only to read the type and is
                    // disposed right after.
                    using (IDbConnection conn = OpenNewConnection())
                    {
                        DispatcherDbConnection dispConn = conn as DispatcherDbConnection;
                        if (dispConn != null)
                            retval = dispConn.UnderlayConnectionType;
                    }
                }

                return retval;
            }
        }

        /// <summary>
        /// Returns the connection's answer for the given ip, or false when there is no dispatcher
        /// connection. The lock covers the null check and the lazy creation of pCurrentConnection,
        /// so two callers cannot both create it.
        /// </summary>
        public override bool GetDbControl(string ip)
        {
            bool retval = false;

            lock (pLockObject)
            {
                if (pIsPermanent)
                {
                    if (pCurrentConnection == null)
                    {
                        pCurrentConnection = OpenConnection();
                    }

                    DispatcherDbConnection dispConn;
                    if ((dispConn = pCurrentConnection as DispatcherDbConnection) != null)
                        return (dispConn).GetDbControl(ip);
                }
                else
                {                    
                    using (IDbConnection conn = OpenNewConnection())
                    {                        
                        DispatcherDbConnection dispConn;
                        if ((dispConn = conn as DispatcherDbConnection) != null)
                            retval = (dispConn).GetDbControl(ip);
                    }
                }
            }

            return retval;
        }

        /// <summary>
        /// Mirrors GetDbControl, using the same lazy creation in permanent mode and a disposable
        /// connection otherwise.
        /// </summary>
        public override bool ReleaseDbControl(string ip)
        {
            bool retval = false;

            lock (pLockObject)
            {
                if (pIsPermanent)
                {
                    if (pCurrentConnection == null)
                    {
                        pCurrentConnection = OpenConnection();
                    }

                    DispatcherDbConnection dispConn;
                    if ((dispConn = pCurrentConnection as DispatcherDbConnection) != null)
                        return (dispConn).ReleaseDbControl(ip);
                }
                else
                {
                    using (IDbConnection conn = OpenNewConnection())
                    {
                        DispatcherDbConnection dispConn;
                        if ((dispConn = conn as DispatcherDbConnection) != null)
                            retval = (dispConn).ReleaseDbControl(ip);
                    }
                }
            }

            return retval;
        }
    }
}
