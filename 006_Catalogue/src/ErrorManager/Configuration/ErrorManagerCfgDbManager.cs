/*
 * Gives one shared access point to the ErrorMessage table. The instance is created lazily and set
 * up once through Init, which builds the repository and prepares the table. After that, Repository
 * and Configuration read through it. Repository stays null until Init has run, so callers must go
 * through Init first.
 */
using System;
using System.Linq;
using DBLib;
using DBLib.DataManager;
using System.Data;

namespace Catalogue.ErrorManager.Configuration
{
    #region manager
    public class ErrorManagerCfgDbManager : ADataManager<ErrorManagerCfg>
    {
        /// <summary>
        /// Public backing field for TextHeader; writing either one changes the same value.
        /// </summary>
        public string pTextHeader;
        private ErrorManagerCfgRepository pRepository;

        public override string TextHeader
        {
            get { return pTextHeader; }
            set { pTextHeader = value; }
        }

        /// <summary>
        /// Single shared instance, created on the first read of ErrorManagerCfgDbMgr.
        /// </summary>
        private static ErrorManagerCfgDbManager pErrorManagerCfgDbMgr = null;

        public override string TableKey
        {
            get { return "IdResource"; }
        }

        public override string TableName
        {
            get { return "ErrorMessage"; }
        }

        public ErrorManagerCfgRepository Repository { get { return pRepository; } }

        /**@brief Constructor for manager*/
        internal ErrorManagerCfgDbManager() { }

        /**@brief get API for the manager*/
        public static ErrorManagerCfgDbManager ErrorManagerCfgDbMgr
        {
            get
            {
                if (pErrorManagerCfgDbMgr == null) pErrorManagerCfgDbMgr = new ErrorManagerCfgDbManager();
                return pErrorManagerCfgDbMgr;
            }
        }

        /**@brief initializes the manager with Dispatcher connection and a command, with this command inports and initializes db table*/
        public override void Init(DBLib.DispatcherConnection connectionManager, System.Data.IDbCommand command)
        {
            // Base setup runs first. Then the repository is built on the same connection, and its
            // table is prepared with the caller's command.
            base.Init(connectionManager, command);
            pRepository = new ErrorManagerCfgRepository(connectionManager);
            pRepository.InitTable(command);
        }

        public override IRepository<ErrorManagerCfg> IRepository { get { return pRepository; } }

        /**@brief creates new object for DB access*/
        public override ErrorManagerCfg Create()
        {
            return new ErrorManagerCfg();
        }        

        public ErrorManagerCfg Configuration
        {
            get
            {
                // Reads with an empty filter. When no row comes back, a new empty object is used
                // instead, and ResetState is called on either result before it is returned.
                ErrorManagerCfg item = this.Repository.Select(string.Empty);
                try
                {
                    if (item == null) item = new ErrorManagerCfg();
                    item.ResetState();
                    return item;
                }
                catch (Exception exc)
                {
                    Log.LogFile.ShowError(exc);
                    return null;
                }
            }
        }
    }
    #endregion manager
}
