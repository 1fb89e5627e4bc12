/*
 * Wraps one connection manager, chosen by connection type, and forwards command, transaction,
 * offline-mode and DB-control calls to it, re-raising its offline-mode event as its own. It also
 * keeps per-instance registries: the data managers added to it, commands keyed by session id,
 * commands keyed by transaction id, and table schemas cached by table name as XML text and as
 * empty DataTables. Storing a command under an id already in use closes the previous command
 * first. CloseConnection unhooks the event before closing the underlying connection.
 */
using System.IO;
using Log;
using System.Data.SqlClient;
using System.Data.SqlServerCe;
using System.Data;
using DBLib.Connection;
using DBLib.DataManager;
using System.Data.SQLite;

using JalroLor;
using System.Collections.Generic;

namespace DBLib
{
    public class DispatcherConnection
    {

        #region Creation
        
        /// <summary>
        /// Every forwarding member goes through this single manager, which is assigned only by the
        /// constructor.
        /// </summary>
        private AConnectionManager pConnectionManager;
        internal AConnectionManager ConnectionManager
        {
            get {return pConnectionManager;}
            private set { pConnectionManager = value; }
        }

        /// <summary>
        /// Filled by AddDataManager; the DataManagers property returns this same list object, not a
        /// copy.
        /// </summary>
        private List<IManager> pDataManagers = new List<IManager>();

        public List<IManager> DataManagers
        {
            get { return pDataManagers; }
        }

        /// <summary>
        /// The type selects the manager class; fullname and permanent are passed to it unchanged.
        /// </summary>
        public DispatcherConnection(ConnectionTypeEnum type, string fullname, bool permanent)
        {
            switch (type)
            {
                case ConnectionTypeEnum.LOCAL_SQLITE:
                    pConnectionManager = new SqlLiteConnectionManager(fullname, permanent);
                    break;
                case ConnectionTypeEnum.REMOTE_DISPATCHER:
                    pConnectionManager = new DispatcherConnectionManager(fullname,permanent);
                    break;
                case ConnectionTypeEnum.LOCAL_SQLCE:                    
                    pConnectionManager = new SqlCeConnectionManager(fullname,permanent);
                    break;
                case ConnectionTypeEnum.REMOTE_SQLSERVER:
                    pConnectionManager = new SqlConnectionManager(fullname, permanent);
                    break;
                case ConnectionTypeEnum.REMOTE_LEGACY_DEVICE:
                    pConnectionManager = new RemoteConnectionManager(fullname, permanent);
                    break;
            }

            // Subscribes so offline changes reach this object's OfflineModeChanged;
            // CloseConnection removes the handler again.
            pConnectionManager.OfflineModeChanged += pConnectionManager_OfflineModeChanged;            
        }

        private void pConnectionManager_OfflineModeChanged(bool offline)
        {
            OnOfflineModeChanged(offline);
        }

        public ConnectionTypeEnum ConnectionType 
        { 
            get { return pConnectionManager.ConnectionType;} 
        }
        public ConnectionTypeEnum RealConnectionType 
        {
            get { return pConnectionManager.RealConnectionType;} 
        }

        internal void AddDataManager(IManager manager)
        {
            pDataManagers.Add(manager);
        } 

        #endregion

        #region Change Connection String
        /// <summary>
        /// Only a SQL Server manager accepts a new connection string; for every other connection
        /// type the call does nothing.
        /// </summary>
        public void ChangeConnectionString(string DataSource, string InitCatalog, string UserId, string Password, bool PersistentSecurityInfo)
        {
            if(pConnectionManager is SqlConnectionManager)
            {
                (pConnectionManager as SqlConnectionManager).ChangeConnectionString(DataSource, InitCatalog, UserId, Password, PersistentSecurityInfo);
            }
        }
        #endregion

        #region Execute

        public delegate void OfflineModeChangedHandler(bool offline);
        public event OfflineModeChangedHandler OfflineModeChanged;
        
        /// <summary>
        /// Both offline properties are pure pass-throughs; this class keeps no offline state of its
        /// own.
        /// </summary>
        public bool IsOfflineMode 
        {
            get { return pConnectionManager.IsOfflineMode; }
            set { pConnectionManager.IsOfflineMode = value; }
        }

        public bool OfflineModeEnabled
        {
            get { return pConnectionManager.OfflineModeEnabled; }
            set { pConnectionManager.OfflineModeEnabled = value; }
        }
        
        public IDbDataAdapter  CreateDataAdapter()
        {
            return pConnectionManager.CreateDataAdapter();
        }

        /// <summary>
        /// The returned command carries the transaction and is meant to be passed back to Commit,
        /// Rollback or their Handle variants; the close flag there is forwarded to the manager.
        /// </summary>
        public IDbCommand BeginTransaction()
        {
            return pConnectionManager.BeginTransaction();
        }
        /// <summary>
        /// Apre la connessione per eseguire delle query
        /// </summary>
        /// <returns></returns>
        public IDbCommand CreateCommand()
        {
            return pConnectionManager.CreateCommand();
        }

        public void Commit(bool close, IDbCommand command)
        {
            pConnectionManager.Commit(close, command);
        }

        /// <summary>
        /// The Handle variants report the manager's outcome as a bool, unlike Commit and Rollback,
        /// which return nothing.
        /// </summary>
        public bool CommitHandle(bool close, IDbCommand command)
        {
            return pConnectionManager.CommitHandle(close, command);
        }
        

        public void Rollback(bool close, IDbCommand command)
        {
            pConnectionManager.Rollback(close, command);
        }

        public bool RollbackHandle(bool close, IDbCommand command)
        {
            return pConnectionManager.RollbackHandle(close, command);
        }
        
        public void Close(IDbCommand command)
        {
            pConnectionManager.Close(command);
        }

        /// <summary>
        /// The handler is removed first, so this object stops relaying offline-mode changes once
        /// the connection is being closed.
        /// </summary>
        public void CloseConnection()
        {
            pConnectionManager.OfflineModeChanged -= pConnectionManager_OfflineModeChanged;            
            pConnectionManager.CloseConnection();
        }
       
        public void OnOfflineModeChanged(bool offline)
        {
            // Raising with no subscribers does nothing.
            if (OfflineModeChanged != null) OfflineModeChanged(offline);   
        }

        /// <summary>
        /// Ask the server for permission to ignore transaction locks.
        /// Performs a dummy request to the tunnel
        /// Legacy tunnels use a different mechanism to lock a handle (transaction lock)
        /// </summary>
        /// <returns></returns>
        public bool GetDbControl(string ipRequesting)
        {
            return pConnectionManager.GetDbControl(ipRequesting);
        }

        /// <summary>
        /// Reset privileged access. 
        /// </summary>
        /// <returns></returns>
        public bool ReleaseDbControl(string ipRequesting)
        {
            return pConnectionManager.ReleaseDbControl(ipRequesting);
        }

        public bool RestoreDBData()
        {
            return pConnectionManager.RestoreDBData();
        }

        /// <summary>
        /// Restituisce un comando riferito all'id passato in input
        /// </summary>
        /// <param name="ID"></param>
        /// <returns></returns>
        internal IDbCommand GetDispCommand(int ID)
        {
            // An unknown session id yields null rather than an exception.
            if(!pDictCommands.ContainsKey(ID))
                return null;

            return pDictCommands[ID];
        }
        
        /// <summary>
        /// Imposta un command relativo ad un id
        /// </summary>
        /// <param name="ID"></param>
        /// <param name="command"></param>
        /// <returns></returns>
        internal IDbCommand SetDispCommand(int ID, IDbCommand command)
        {
            // Reusing an id removes and closes the old command before the new one is stored.
            // Passing null only clears the id; for example SetDispCommand(5, null) closes session
            // 5's command, stores nothing and returns null.
            if (pDictCommands.ContainsKey(ID))
                DisposeDispCommand(ID);

            if(command!=null)
                pDictCommands.Add(ID, command);
            
            return command;

        }
        /// <summary>
        /// Rilascia il command relativo all'id passato in input
        /// </summary>
        /// <param name="ID"></param>
        internal void DisposeDispCommand(int ID)
        {
            if (!pDictCommands.ContainsKey(ID))
                return;

            IDbCommand command = pDictCommands[ID];
                // The entry is removed before Close is called, so the id is free even if closing
                // throws.
                pDictCommands.Remove(ID);
            Close(command);
            
        }

        /// <summary>
        /// Dictionary contenente le sessioni aperte con le pdalib e i relativi command
        /// </summary>
        private readonly Dictionary<int, IDbCommand> pDictCommands = new Dictionary<int, IDbCommand>();

       

        /// <summary>
        /// Restituisce il command riferito ad una transazione
        /// </summary>
        /// <param name="trID"></param>
        /// <returns></returns>
        internal IDbCommand GetTransCommand(int trID)
        {
            // Same lookup rule as for session commands: an unknown transaction id gives null.
            if (!pTransCommands.ContainsKey(trID))
                return null;

            return pTransCommands[trID];
        }
        /// <summary>
        /// Imposta il command di una transazione
        /// </summary>
        /// <param name="trID"></param>
        /// <param name="command"></param>
        /// <returns></returns>
        internal IDbCommand SetTransCommand(int trID, IDbCommand command)
        {
            // Same replace rule as SetDispCommand: a previous command for this transaction id is
            // closed, and a null command just clears the id.
            if (pTransCommands.ContainsKey(trID))
                DisposeTransCommand(trID);

            if (command != null)
                pTransCommands.Add(trID, command);

            return command;
        }
        /// <summary>
        /// Rilascia il command di una transazione
        /// </summary>
        /// <param name="trID"></param>
        private void DisposeTransCommand(int trID)
        {
            if (!pTransCommands.ContainsKey(trID))
                return;

            IDbCommand command = pTransCommands[trID];
            pTransCommands.Remove(trID);
            Close(command);

        }

        /// <summary>
        /// Dictionary contenente i command aperti per una trnsazione con le pdalib
        /// </summary>
        private readonly Dictionary<int, IDbCommand> pTransCommands = new Dictionary<int, IDbCommand>();



        /// <summary>
        /// Adds to schema tag pvXmlSchema with the table schema of the requested table
        /// </summary>
        /// <param name="tableName"></param>
        internal void AddSchema(string tableName, IDbCommand command)
        {
            // On the first request for a table, this runs a query whose condition is never true,
            // with SchemaOnly on the caller's command, so only column definitions come back. It
            // then writes them as XML schema text and caches that text; later calls for the same
            // table do not query. The caller's CommandText is overwritten.
            if (!pXMLSchemas.ContainsKey(tableName))
            {
                command.CommandText = string.Format("SELECT * FROM [{0}] WHERE 1 != 1", tableName);

                DataTable tempData = new DataTable(tableName);

                using (IDataReader table = command.ExecuteReader(CommandBehavior.SchemaOnly))
                using (StringWriter sw = new StringWriter())
                {
                    tempData.Load(table);
                    tempData.WriteXmlSchema(sw);
                    pXMLSchemas.Add(tableName, sw.ToString());
                }
            }
        }
        /// <summary>
        /// Dictionary contenente le informazioni se le tabelle da gestire sono invariate, allo scopo di creare xml schema
        /// </summary>
        private readonly Dictionary<string, string> pXMLSchemas = new Dictionary<string,string>();
        /// <summary>
        /// Get table schema
        /// </summary>
        /// <param name="tableName"></param>
        /// <returns></returns>
        internal string GetXmlSchema(string tableName)
        {
            // Returns null until AddSchema has been called for that table.
            if (!pXMLSchemas.ContainsKey(tableName))
                return null;
            return pXMLSchemas[tableName];
        }

        /// <summary>
        /// Kept apart from the XML cache: it holds the empty DataTable itself, keyed by table name.
        /// </summary>
        private readonly Dictionary<string, System.Data.DataTable> pTableSchemas = new Dictionary<string, System.Data.DataTable>();
        /// <summary>
        /// Unlike AddSchema, this opens its own command through CreateCommand and disposes it
        /// through the using block, so it needs no caller command.
        /// </summary>
        internal System.Data.DataTable GetTableSchema(string tableName)
        {
            if (!pTableSchemas.ContainsKey(tableName))
            {
                using (IDbCommand command = CreateCommand())
                {
                    command.CommandText = string.Format("SELECT * FROM [{0}] WHERE 1 != 1", tableName);

                    DataTable tempData = new DataTable(tableName);

                    using (IDataReader table = command.ExecuteReader(CommandBehavior.SchemaOnly))                    
                    using (StringWriter sw = new StringWriter())
                    {
                        tempData.Load(table);
                        tempData.WriteXmlSchema(sw);
                        pTableSchemas.Add(tableName, tempData);
                    }
                }
            }

            if (!pTableSchemas.ContainsKey(tableName))
                return null;
            return pTableSchemas[tableName];
        }
        
        #endregion


    }
}
