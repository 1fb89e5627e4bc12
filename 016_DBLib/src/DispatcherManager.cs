/*
 * Holds named dispatcher connections in one process-wide instance, together with the dispatcher
 * server and a legacy remote-device manager. Callers register connections by name with
 * AddConnection and look them up with GetConnection or the indexer. They can also clear the
 * commands held for one socket across every connection.
 */
using System.Collections.Generic;
using System.Linq;
using DBLib.RemoteDevice;

namespace DBLib
{
    public class DispatcherManager
    {
        private static readonly object pSyncObject = new object();
        /// <summary>
        /// Created when the type is initialized; the lock in Instance only guards the read, and the
        /// public constructor still allows separate instances with their own dictionaries.
        /// </summary>
        private static readonly DispatcherManager _Instance = new DispatcherManager();
        private readonly DispatcherServer pServer = new DispatcherServer();
        private readonly Dictionary<string, DispatcherConnection> pConnections = new Dictionary<string, DispatcherConnection>();
        private readonly RemoteDeviceManager pLegacyManager = new RemoteDeviceManager();

        public delegate void OfflineModeChangedHandler(bool offline);

        #region Constructor
        public DispatcherManager()
        {
        }
        #endregion

        #region Singleton

        public static DispatcherManager Instance
        {
            get
            {
                //multithread save
                lock (pSyncObject)
                {
                    return _Instance;
                }
            }
        }

        #endregion

        #region Start Server

        public void StartServer()
        {
            pServer.Start();
        }

        #endregion

        #region Connections

        public DispatcherConnection AddConnection(string connName, ConnectionTypeEnum type, string dbName)
        {
            return AddConnection(connName, type, dbName, false, false);
        }

        public DispatcherConnection AddConnection(string connName, ConnectionTypeEnum type, string dbName, bool isPermanent)
        {
            return AddConnection(connName, type, dbName, isPermanent, false);
        }

        public DispatcherConnection AddConnection(string connName, ConnectionTypeEnum type, string dbName, bool isPermanent, bool startLegacyServer)
        {
            // Adding under a name already in use closes the old connection and replaces it, so
            // Dictionary.Add below never meets a duplicate key.
            if (Exist(connName))
            {
                pConnections[connName].CloseConnection();
                pConnections.Remove(connName);
            }

            var conn = new DispatcherConnection(type, dbName, isPermanent);
            pConnections.Add(connName, conn);

            //add legacy wfio, if requested
            if (startLegacyServer && type == ConnectionTypeEnum.LOCAL_SQLCE && pLegacyManager != null)
            {
                pLegacyManager.Start();
                pLegacyManager.ConnectionManager = conn.ConnectionManager;
            }

            return conn;
        }

        public DispatcherConnection GetConnection(string connName)
        {
            DispatcherConnection conn = null;
            // An unknown name yields null; a null name throws ArgumentNullException from the
            // dictionary.
            pConnections.TryGetValue(connName, out conn);
            return conn;
        }

        public DispatcherConnection this[string connName]
        {
            get { return GetConnection(connName); }
        }

        public bool Exist(string connName)
        {
            return pConnections.ContainsKey(connName);
        }

        public List<string> GetConnectionNames()
        {
            // Returns a new list, so later adds and removes do not change it.
            return pConnections.Keys.ToList();
        }

        #endregion

        #region UserFunctions
        
        public void RemoveRemoteCommands(int socketID)
        {
            // Every registered connection is asked to drop the commands tied to this socket ID.
            foreach (var conn in pConnections.Values)
                conn.DisposeDispCommand(socketID);
        }
       
        #endregion
    }
}
