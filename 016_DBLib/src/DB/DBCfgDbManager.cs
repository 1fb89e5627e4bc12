/*
 * Manages the DBCfg configuration record stored in the table named DB, keyed on Instance. A lazily
 * created singleton inherits the load, insert, update and delete logic of ADataManager, which
 * reaches the data through the DBCfgRepository built in Init. Init must run first, because until
 * then IRepository and Repository return null. Configuration returns the cached LastRecord, or
 * else loads the first row and inserts a default record when none is found.
 */
using System;
using System.Data.SqlServerCe;
using DBLib;
using DBLib.DataManager;

namespace DBLib.DB
{
    public class DBCfgDbManager : ADataManager<DBCfg>
    {

        #region Public Members 
        
        /// <summary>
        /// Public field behind TextHeader, so callers can change it directly or through the
        /// property.
        /// </summary>
        public string pTextHeader = "DB";

        #endregion
		#region Variabili Private
		private DBCfgRepository pRepository;
        #endregion

        #region Costruttore Private
        /// <summary>
        /// Costruttore
        /// </summary>
        private DBCfgDbManager() { }
        #endregion
        #region Public Properties

        /// <summary>
        /// Recupera l'istanza corrente del DBCfgDbManager
        /// </summary>
        public static DBCfgDbManager DBCfgDbMgr
        {
            get
            {
                // Created on first access and reused afterwards; with the constructor private,
                // this property is the only way to obtain an instance.
                return pDBCfgDbMgr ?? (pDBCfgDbMgr = new DBCfgDbManager());
            }
        }
        #endregion

		#region Funzioni Pubblice
		#region Overrides        

        /// <summary>
        /// Inizializza l'oggetto DBCfgDbManager
        /// </summary>
        /// <param name="connectionManager">Connessione da passare al repository</param>
        /// <param name="command">Comando da passare al repository</param>
        public override void Init(DispatcherConnection connectionManager, System.Data.IDbCommand command) {
            // Base initialisation runs before the repository is built. InitTable then receives the
            // same command, and calling Init again replaces the repository.
            base.Init(connectionManager, command);
			pRepository = new DBCfgRepository(connectionManager);
            pRepository.InitTable(command);
        }
         public override string TextHeader
         {
             get { return pTextHeader; }
             set { pTextHeader = value; }
         }

        public override IRepository<DBCfg> IRepository
        {
            get { return pRepository; }
        }

        public override DBCfg Create() {
            return new DBCfg();
        }
		#endregion
		#endregion

        #region Properties

        override public string TableKey
        {
            get
            {
                return "Instance";
            }
        }

        override public string TableName
        {
            get
            {
                return "DB";
            }
        }

        #endregion

        
#region Tabella        
		public DBCfgRepository Repository 
		{ 
			get 
			{ 
				return pRepository; 
			} 
		}
#endregion

 #region Configurazione
        #region Public Properties

        /// <summary>
        /// Configurazione DBCfg
        /// </summary>
        public DBCfg Configuration
        {
            get
            {
                // LastRecord is set by SelectSingle, Insert and Update in ADataManager and cleared
                // by its Delete methods, so after a delete the next read goes back to the table.
                if (LastRecord != null)
                {
                    return LastRecord;
                }

                // The empty filter loads the first row. This call sits outside the try, so its
                // exceptions reach the caller instead of being logged.
                DBCfg dbCfg = SelectSingle(String.Empty);
                try
                {
                    //Se non esiste lo creo al volo
                    if (dbCfg == null)
                    {
                        // The 14-character default key fits Instance_Max_Length of 20. If Insert
                        // returns 0, LastRecord stays null: the object is still returned, but the
                        // next access queries again.
                        dbCfg = new DBCfg();
                        dbCfg.Instance = "SingleInstance";
                        dbCfg.param_Remote = 3;
                        dbCfg.param_PersistentSecurityInfo = false;
                        
                        Insert(dbCfg);
                    }
                    // ResetState runs only on this load path; later accesses return the cached
                    // LastRecord without it.
                    dbCfg.ResetState();
                    return dbCfg;
                }
                catch (Exception ex)
                {
                    // Failures while building or inserting the default record, or in ResetState,
                    // are logged and the property returns null.
                    Log.LogFile.ShowError(ex);
                    return null;
                }
            }
        }
        #endregion
#endregion

#region Membri
        private static DBCfgDbManager pDBCfgDbMgr;
#endregion
    }
}
