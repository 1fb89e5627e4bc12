/*
 * Keeps one shared set of catalogue database managers bound to the application's database. It can
 * also keep a local offline copy that is used while a remote base database cannot be reached.
 * CreateConnection opens the base connection, and the offline one when configuration asks for it.
 * InitDbManager then binds every catalogue manager, inside a transaction, to whichever connection
 * AppDbConnectionManager currently selects. InitDbManager runs again on each offline-mode switch.
 * SyncDB refreshes the offline catalogues from the base database and moves offline weighings back
 * into it. Ticket printing is reachable from the weighing manager's event and from a command
 * registered with the dispatcher.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.IO;
using System.Windows.Forms;
using AdvUIControls;
using DoubleWeighingCatalogue.CardEncoding;
using Catalogue.Customer;
using Catalogue.Field;
using Catalogue.Plate;
using Catalogue.Product;
using DBLib;
using DBLib.DB;
using DoubleWeighing.GeneralData;
using Log;
using DoubleWeighingCatalogue.Total.Partial;
using Catalogue.Configuration;



using DoubleWeighingCfg = DoubleWeighingCatalogue.WeighingOperation.Configuration;

namespace DoubleWeighing
{
    class DBManager
    {
        #region singleton

        /// <summary>
        /// Created once by the static constructor and never replaced, so every caller of Instance
        /// shares the same connections and manager bindings.
        /// </summary>
        private static readonly DBManager instance;
        private static readonly object pSyncObject;

        static DBManager()
        {
            instance = new DBManager();
            pSyncObject = new object();
        }

        public static DBManager Instance
        {
            get
            {
                DBManager tReturn;

                // The lock only guards a read of a readonly field that the static constructor has
                // already set, so Instance returns the same object with or without it.
                lock (pSyncObject)
                {
                    tReturn = instance;
                }

                return tReturn;
            }
        }

        private DBManager()
        {
            // Subscribing here lets a later change to the weighing-operation configuration create
            // the offline connection without restarting the application.
            DoubleWeighingCfg.WeighingOperationCfgDbManager.WeighingOperationCfgDbMgr.UpdateExecuted += WeighingOperationCfgDbMgr_UpdateExecuted;
        }

        void WeighingOperationCfgDbMgr_UpdateExecuted(System.Data.IDbCommand command)
        {
            // Comparing with true treats a null OfflineMode as off. The null check on
            // _offlineConnection keeps this from rebuilding connections once offline mode is
            // already set up.
            if (DoubleWeighingCfg.WeighingOperationCfgDbManager.WeighingOperationCfgDbMgr.Configuration.OfflineMode == true && null == _offlineConnection)
            {
                CreateConnection();
            }
        }

        #endregion

        #region OfflineMode management

        public delegate void OfflineModeHandler(bool offline);

        /// <summary>
        /// Offline mode event. Proried to use outside the class.
        /// </summary>
        public event OfflineModeHandler OfflineModeChanged;

        /// <summary>
        /// Active connection for all catalogue work. It is the offline connection only while the
        /// base is Remote, offline mode is enabled and the base is currently flagged offline; in
        /// every other case, including Local, it is the base connection.
        /// </summary>
        public DispatcherConnection AppDbConnectionManager
        {
            get
            {
                if (_baseConnection.ConnectionType == ConnectionTypeEnum.Remote && _baseConnection.OfflineModeEnabled && _baseConnection.IsOfflineMode)
                    return _offlineConnection;
                else
                    return _baseConnection;
            }
        }

        public DispatcherConnection BaseConnection
        {
            get { return _baseConnection; }
        }

        /// <summary>
        /// Retry connect to base DB of application. Works only on offline BASE/OFFLINE mode.
        /// </summary>
        public void RetryBaseConnection()
        {
            // Clearing the flag first makes AppDbConnectionManager select the base connection
            // again before the change notification is sent with false.
            _baseConnection.IsOfflineMode = false;
            _baseConnection.OnOfflineModeChanged(false);
        }

        public bool IsOfflineMode
        {
            get { return _baseConnection.IsOfflineMode; }
        }

        /// <summary>
        /// OfflineMode is enabled - user can work even base connection is lost. On the begin of the every operation is need to check this flag and substitute ConnectionManager.
        /// </summary>
        public bool OfflineModeEnabled
        {
            get { return _baseConnection.OfflineModeEnabled; }
        }

        #endregion

        #region CurrentConnectionType

        /// <summary>
        /// The configured param_Remote value is cast straight to the enum. When it is absent the
        /// application runs against a Local database.
        /// </summary>
        public ConnectionTypeEnum CurrentConnectionType
        {
            get
            {
                if (DBCfgDbManager.DBCfgDbMgr.Configuration.param_Remote != null)
                    return (ConnectionTypeEnum)DBCfgDbManager.DBCfgDbMgr.Configuration.param_Remote.Value;
                else
                    return ConnectionTypeEnum.Local;
            }
        }

        #endregion

        #region path management

        private string DbPath
        {
            get
            {
                // Falls back to the environment's DB store directory when the configured path is
                // empty or points to a folder that does not exist. Both connection paths in
                // CreateConnection are built under this directory.
                string tReturn = DBCfgDbManager.DBCfgDbMgr.Configuration.Path;
                if (String.IsNullOrEmpty(tReturn) || !Directory.Exists(tReturn))
                    tReturn = Path.EnvironmentInfo.Instance.DBStoreDir;

                return tReturn;
            }
        }

        #endregion

        #region init

        /// <summary>
        /// The transaction is opened on the connection passed in, but every manager is initialised
        /// with AppDbConnectionManager, the connection that is active at call time. Rollback and
        /// Close also go through AppDbConnectionManager.
        /// </summary>
        private void InitDbManager(DispatcherConnection connection)
        {
            IDbCommand tCommand = null;
            try
            {
                // If starting the transaction fails, the error is only logged and the managers
                // below are initialised with a null command.
                tCommand = connection.BeginTransaction();
            }
            catch (Exception ex)
            {
                LogFile.ReportError(ex);
            }
            try
            {
                // Every Init call shares tCommand, so all managers are set up in one transaction
                // that is committed only after the last Init succeeds.
                CustomerDbManager.CustomerDbMgr.Init(AppDbConnectionManager, tCommand);
                PlateDbManager.PlateDbMgr.Init(AppDbConnectionManager, tCommand);
                ProductDbManager.ProductDbMgr.Init(AppDbConnectionManager, tCommand);
                CardEncodingDbManager.CardEncodingDbMgr.Init(AppDbConnectionManager, tCommand);
                DoubleWeighingCatalogue.CardEncoding.CardEncodingDbManager.CardEncodingDbMgr.Init(AppDbConnectionManager, tCommand);

                Catalogue.Coefficient.CoefficientDbManager.CoefficientDbMgr.Init(AppDbConnectionManager, tCommand);
                FieldDbManager.FieldDbMgr.Init(AppDbConnectionManager, tCommand);
                DoubleWeighingCatalogue.PDR.PDRDbManager.PDRDbMgr.Init(AppDbConnectionManager, tCommand);
                DoubleWeighingCatalogue.QUALETRO.QUALETRODbManager.QUALETRODbMgr.Init(AppDbConnectionManager, tCommand);
                GeneralDataManager.GeneralDataMgr.Init(AppDbConnectionManager, tCommand);
                DoubleWeighingCatalogue.Weighing.WeighingDbManager.WeighingDbMgr.Init(AppDbConnectionManager, tCommand);
                DoubleWeighingCatalogue.ADR.ADRDbManager.ADRDbMgr.Init(AppDbConnectionManager, tCommand);
                DoubleWeighingCatalogue.PartialDate.PartialDateManager.PartialDateMgr.Init(AppDbConnectionManager, tCommand);

                PartialTotDbManager.PartialTotDbMgr.Init(AppDbConnectionManager, tCommand);
                DoubleWeighingCatalogue.Total.General.GeneralTotDbManager.GeneralTotDbMgr.Init(AppDbConnectionManager, tCommand);
                DoubleWeighingCatalogue.Total.Customer.CustomerTotalDbManager.CustomerTotalDbMgr.Init(AppDbConnectionManager, tCommand);
                DoubleWeighingCatalogue.Total.Plate.PlateTotalDbManager.PlateTotalDbMgr.Init(AppDbConnectionManager, tCommand);
                DoubleWeighingCatalogue.Total.Product.ProductTotalDbManager.ProductTotalDbMgr.Init(AppDbConnectionManager, tCommand);
                DoubleWeighingCatalogue.Total.PDR.PDRTotalDbManager.PDRTotalDbMgr.Init(AppDbConnectionManager, tCommand);
                DoubleWeighingCatalogue.Total.QUALETRO.QUALETROTotalDbManager.QUALETROTotalDbMgr.Init(AppDbConnectionManager, tCommand);

                PrDataStrManager.PrDataStrMgr.Init(AppDbConnectionManager, tCommand);
                AxleWeighing.AxlesArchive.AxlesDbManager.Manager.Init(AppDbConnectionManager, tCommand);
                TareComponent.TareDbManager.Manager.Init(AppDbConnectionManager, tCommand);

                connection.Commit(true, tCommand);
            }
            catch (SqlException ex)
            {
                // A SqlException is reported as a fatal error with no rollback here. Any other
                // exception is logged and the transaction is rolled back. The finally block closes
                // the command in both cases.
                LogFile.ShowError(ex, DebugLVL.Fatal, "DbManager.Init error!");
            }
            catch (Exception ex)
            {
                LogFile.ReportError(ex);
                AppDbConnectionManager.Rollback(true, tCommand);
            }
            finally
            {
                AppDbConnectionManager.Close(tCommand);
            }
            // These steps run even when initialisation above failed, because the exceptions are
            // caught.
            GeneralDataManager.GeneralDataMgr.SetHandler();
            // InitDbManager runs again on each offline-mode switch. Removing the handler before
            // adding it keeps TicketReprinting from calling the reprint handler more than once per
            // event.
            DoubleWeighingCatalogue.Weighing.WeighingDbManager.WeighingDbMgr.TicketReprinting -= weighingDbMgr_TicketReprinting;
            DoubleWeighingCatalogue.Weighing.WeighingDbManager.WeighingDbMgr.TicketReprinting += weighingDbMgr_TicketReprinting;

            // Only this subset of managers is linked to the dispatcher; the totals, axle, tare and
            // other managers initialised above are not.
            DispatcherProperties.LinkCurrentToDispatcher(CustomerDbManager.CustomerDbMgr);
            DispatcherProperties.LinkCurrentToDispatcher(PlateDbManager.PlateDbMgr);
            DispatcherProperties.LinkCurrentToDispatcher(ProductDbManager.ProductDbMgr);
            DispatcherProperties.LinkCurrentToDispatcher(Catalogue.Coefficient.CoefficientDbManager.CoefficientDbMgr);


            DispatcherProperties.LinkCurrentToDispatcher(GeneralDataManager.GeneralDataMgr);


            DispatcherProperties.LinkCurrentToDispatcher(DoubleWeighingCatalogue.ADR.ADRDbManager.ADRDbMgr);
            DispatcherProperties.LinkCurrentToDispatcher(DoubleWeighingCatalogue.PDR.PDRDbManager.PDRDbMgr);
            DispatcherProperties.LinkCurrentToDispatcher(DoubleWeighingCatalogue.QUALETRO.QUALETRODbManager.QUALETRODbMgr);

            // Exposes dispatcher_TicketReprinting to remote clients under the command name
            // "TicketReprinting".
            DispatcherProperties.AddExternalCommand("TicketReprinting", "Ticket Reprinting by weighing ID", dispatcher_TicketReprinting);
        }

        #endregion

        #region synchronization

        /// <summary>
        /// Shape of the JSON payload carried in a TicketReprinting request. ID selects the
        /// weighing, Reprint chooses RePrint over Print, and ForceFirstWeighingPrint prints the
        /// weighing as a first weighing.
        /// </summary>
        private class TRProps
        {
            public int ID { get; set; }

            public bool Reprint { get; set; }
            public bool ForceFirstWeighingPrint { get; set; }
        }

        /// <summary>
        /// Sync base DB with OFFLINE one. Copies the data to the base one and delete the source.
        /// </summary>
        /// <returns>Return true, if sucessfull.</returns>
        public bool SyncDB()
        {
            // Stays false when offline mode is disabled or the base is currently offline, because
            // syncing needs both databases.
            bool tReturn = false;

            if (_baseConnection.OfflineModeEnabled && !_baseConnection.IsOfflineMode)
                try
                {
                    // A single offline command is shared by every catalogue step and by the
                    // weighing transfer.
                    IDbCommand tCmdOFFLINE = _offlineConnection.CreateCommand();

                    // Each catalogue gets a fresh manager instance initialised against the offline
                    // connection before its data is copied. The Sync methods themselves still read
                    // through the singleton managers, which are bound to the base connection at
                    // this point.
                    DoubleWeighingCatalogue.CardEncoding.CardEncodingDbManager tCardEncodingDbMgrDWOffline = new DoubleWeighingCatalogue.CardEncoding.CardEncodingDbManager();
                    tCardEncodingDbMgrDWOffline.Init(_offlineConnection, tCmdOFFLINE);
                    // Catalogue data flows from base to offline so that offline work sees current
                    // master data. Weighings flow the other way in the last step.
                    SyncCardEncodingOFFLINE(tCmdOFFLINE);

                    CustomerDbManager tCustomerDbMgrDWOffline = new CustomerDbManager();
                    tCustomerDbMgrDWOffline.Init(_offlineConnection, tCmdOFFLINE);
                    SyncCustomerOFFLINE(tCmdOFFLINE);

                    DoubleWeighingCatalogue.PDR.PDRDbManager tPDRDbMgrDWOffline = new DoubleWeighingCatalogue.PDR.PDRDbManager();
                    tPDRDbMgrDWOffline.Init(_offlineConnection, tCmdOFFLINE);
                    SyncPDROFFLINE(tCmdOFFLINE);

                    PlateDbManager tPlateDbMgrDWOffline = new PlateDbManager();
                    tPlateDbMgrDWOffline.Init(_offlineConnection, tCmdOFFLINE);
                    SyncPlateOFFLINE(tCmdOFFLINE);

                    ProductDbManager tProductDbMgrDWOffline = new ProductDbManager();
                    tProductDbMgrDWOffline.Init(_offlineConnection, tCmdOFFLINE);
                    SyncProductOFFLINE(tCmdOFFLINE);

                    DoubleWeighingCatalogue.QUALETRO.QUALETRODbManager tQUALETRODbMgrDWOffline = new DoubleWeighingCatalogue.QUALETRO.QUALETRODbManager();
                    tQUALETRODbMgrDWOffline.Init(_offlineConnection, tCmdOFFLINE);
                    SyncRDROFFLINE(tCmdOFFLINE);

                    // SyncPesateOFFLINE catches and logs its own errors, so a failed weighing
                    // transfer still leaves tReturn set to true. Only exceptions from the
                    // catalogue steps make SyncDB return false.
                    SyncPesateOFFLINE(tCmdOFFLINE);
                    tReturn = true;
                }
                catch (Exception ex)
                {
                    LogFile.StoreError(ex);
                }

            return tReturn;
        }

        private void SyncPesateOFFLINE(IDbCommand cmdOFFLINE)
        {
            IDbCommand tCmdSQL = null;
            try
            {
                // The table check and all weighing inserts share one base transaction, so a
                // failure rolls back every inserted weighing together.
                tCmdSQL = _baseConnection.BeginTransaction();
                // The destination name combines the weighing table name with the scale's serial
                // number. For example, table Weighing and serial 42 give Weighing_42; CopyTable
                // creates that table empty when it is missing.
                CopyTable(DoubleWeighingCatalogue.Weighing.WeighingDbManager.WeighingDbMgr.TableName,
                          String.Format("{0}_{1}", DoubleWeighingCatalogue.Weighing.WeighingDbManager.WeighingDbMgr.TableName, CbScale.Info.SerialNumber),
                          tCmdSQL);

                // Reads every weighing stored in the offline database through the offline command.
                List<DoubleWeighingCatalogue.Weighing.Weighing> tWighings = DoubleWeighingCatalogue.Weighing.WeighingDbManager.WeighingDbMgr.Repository.ToList(cmdOFFLINE);
                if (tWighings != null)
                {
                    foreach (var tWeighing in tWighings)
                        DoubleWeighingCatalogue.Weighing.WeighingDbManager.WeighingDbMgr.Repository.InsertOFFLINE(tWeighing, tCmdSQL);
                }
                _baseConnection.Commit(true, tCmdSQL);
                // Offline rows are deleted only after the base commit has succeeded. If an insert
                // or the commit throws, the base transaction rolls back and the offline weighings
                // stay in place for a later sync.
                if (tWighings != null)
                    DoubleWeighingCatalogue.Weighing.WeighingDbManager.WeighingDbMgr.Repository.Delete(tWighings, cmdOFFLINE);
            }
            catch (Exception ex)
            {
                LogFile.StoreError(ex);
                if (tCmdSQL != null)
                    _baseConnection.Rollback(true, tCmdSQL);
            }
        }

        /// <summary>
        /// Creates tableNameDest as an empty copy of tableNameOrig's columns, and only when no
        /// table with that name exists yet. An existing table is left untouched, so repeated syncs
        /// do not fail.
        /// </summary>
        private void CopyTable(string tableNameOrig, string tableNameDest, IDbCommand cmdSQL)
        {
            string tCmdText = "SELECT COUNT(*) FROM INFORMATION_SCHEMA.TABLES WHERE TABLE_NAME = @TableName";
            cmdSQL.CommandText = tCmdText;
            IDbDataParameter tParam = cmdSQL.CreateParameter();
            tParam.ParameterName = "@TableName";
            tParam.Value = tableNameDest;
            // The table name goes in as a parameter because it is a value in the WHERE clause. The
            // names in the SELECT INTO below are identifiers, so they are formatted into the text
            // instead.
            cmdSQL.Parameters.Add(tParam);
            var tReturn = cmdSQL.ExecuteScalar();
            // Removing the parameter restores cmdSQL for the caller, which keeps using the same
            // command in its transaction.
            cmdSQL.Parameters.Remove(tParam);
            if (tReturn != DBNull.Value)
            {
                int tCount = Convert.ToInt32(tReturn);
                if (tCount == 0)
                {
                    // In SQL Server, SELECT INTO creates the target table from the source's column
                    // list, and the always-false WHERE 1=0 copies no rows.
                    tCmdText = String.Format("SELECT * INTO {0} FROM {1} WHERE 1=0", tableNameDest, tableNameOrig);
                    cmdSQL.CommandText = tCmdText;
                    cmdSQL.ExecuteNonQuery();
                }
            }
        }

        private void SyncCardEncodingOFFLINE(IDbCommand cmdOFFLINE)
        {
            // ToList without a command reads through the singleton manager, which is bound to the
            // base connection when SyncDB runs.
            var tSource = DoubleWeighingCatalogue.CardEncoding.CardEncodingDbManager.CardEncodingDbMgr.Repository.ToList();
            // A null list leaves the offline table as it is rather than emptying it.
            if (tSource == null)
                return;
            // Delete runs before re-creating every source row, so the offline table ends up
            // holding exactly what the base returned.
            DoubleWeighingCatalogue.CardEncoding.CardEncodingDbManager.CardEncodingDbMgr.Repository.Delete("", cmdOFFLINE);
            foreach (var tObj in tSource)
                DoubleWeighingCatalogue.CardEncoding.CardEncodingDbManager.CardEncodingDbMgr.Repository.Create(tObj, cmdOFFLINE);
        }

        private void SyncCustomerOFFLINE(IDbCommand cmdOFFLINE)
        {
            var tSource = CustomerDbManager.CustomerDbMgr.Repository.ToList();
            if (tSource == null)
                return;
            CustomerDbManager.CustomerDbMgr.Repository.Delete("", cmdOFFLINE);
            foreach (var tObj in tSource)
                CustomerDbManager.CustomerDbMgr.Repository.Create(tObj, cmdOFFLINE);
        }

        private void SyncPDROFFLINE(IDbCommand cmdOFFLINE)
        {
            var tSource = DoubleWeighingCatalogue.PDR.PDRDbManager.PDRDbMgr.Repository.ToList();
            if (tSource == null)
                return;
            DoubleWeighingCatalogue.PDR.PDRDbManager.PDRDbMgr.Repository.Delete("", cmdOFFLINE);
            foreach (var tObj in tSource)
                DoubleWeighingCatalogue.PDR.PDRDbManager.PDRDbMgr.Repository.Create(tObj, cmdOFFLINE);
        }

        private void SyncPlateOFFLINE(IDbCommand cmdOFFLINE)
        {
            var tSource = PlateDbManager.PlateDbMgr.Repository.ToList();
            if (tSource == null)
                return;
            PlateDbManager.PlateDbMgr.Repository.Delete("", cmdOFFLINE);
            foreach (var tObj in tSource)
                PlateDbManager.PlateDbMgr.Repository.Create(tObj, cmdOFFLINE);
        }

        private void SyncProductOFFLINE(IDbCommand cmdOFFLINE)
        {
            var tSource = ProductDbManager.ProductDbMgr.Repository.ToList();
            if (tSource == null)
                return;
            // Unlike the other catalogues, products are removed and inserted through the manager's
            // own Delete and Insert rather than its Repository.
            ProductDbManager.ProductDbMgr.Delete("", cmdOFFLINE);
            foreach (var tObj in tSource)
                ProductDbManager.ProductDbMgr.Insert(tObj, cmdOFFLINE);
        }

        private void SyncRDROFFLINE(IDbCommand cmdOFFLINE)
        {
            // Copies the QUALETRO catalogue despite the method's name, following the same null
            // check, delete and re-create steps as the other catalogues.
            var tSource = DoubleWeighingCatalogue.QUALETRO.QUALETRODbManager.QUALETRODbMgr.Repository.ToList();
            if (tSource == null)
                return;

            DoubleWeighingCatalogue.QUALETRO.QUALETRODbManager.QUALETRODbMgr.Repository.Delete("", cmdOFFLINE);
            foreach (var tObj in tSource)
                DoubleWeighingCatalogue.QUALETRO.QUALETRODbManager.QUALETRODbMgr.Repository.Create(tObj, cmdOFFLINE);
        }
        #endregion

        #region connection

        /// <summary>
        /// Connection names registered with DispatcherManager. They also name the database files
        /// under DbPath, "app" for the base and "appOFFLINE" for the local offline copy.
        /// </summary>
        private const string CONNECTION_NAME = "app";
        private const string CONNECTION_NAME_OFFLINE_ONLY = "appOFFLINE";

        private DispatcherConnection _baseConnection;
        private DispatcherConnection _offlineConnection;

        /// <summary>
        /// Order matters: connections must exist before managers are bound. The sync prompt comes
        /// last because it counts weighings through the offline connection.
        /// </summary>
        public void Init()
        {
            CreateConnection();
            InitDbManager(_baseConnection);

            // SyncDB runs only if offline weighings exist and the user agrees to sync them.
            if (CheckWeighingTable())
                SyncDB();
        }

        private void CreateConnection()
        {
            // Called again from the configuration update handler, so the handler is detached right
            // after the base connection is added. It is re-attached below only when offline mode
            // is still on, which prevents duplicate subscriptions.
            _baseConnection = DispatcherManager.Instance.AddConnection(CONNECTION_NAME, CurrentConnectionType, DbPath + "\\app", true, true);
            _baseConnection.OfflineModeChanged -= _baseConnection_OfflineModeChanged;

            // Offline support is set up only for a Remote base whose weighing-operation
            // configuration is loaded and has OfflineMode set to true.
            if (CurrentConnectionType == ConnectionTypeEnum.Remote && DoubleWeighingCfg.WeighingOperationCfgDbManager.WeighingOperationCfgDbMgr.Configuration != null)
            {
                var tOfflineMode = DoubleWeighingCfg.WeighingOperationCfgDbManager.WeighingOperationCfgDbMgr.Configuration.OfflineMode;
                if (tOfflineMode != null && tOfflineMode.Value)
                {
                    // The offline copy is always a Local database, stored next to the base one
                    // under DbPath.
                    _offlineConnection = DispatcherManager.Instance.AddConnection(CONNECTION_NAME_OFFLINE_ONLY, ConnectionTypeEnum.Local, DbPath + "\\appOFFLINE", true, true);
                    _baseConnection.OfflineModeEnabled = true;
                    _baseConnection.OfflineModeChanged += _baseConnection_OfflineModeChanged;

                    // Here the transaction comes from the offline connection, while the managers
                    // bind to whatever AppDbConnectionManager returns at this moment.
                    InitDbManager(_offlineConnection);
                }
            }
        }

        /// <summary>
        /// Change DbManagers according OfflineModeChangedHandler
        /// </summary>
        /// <param name="offline">Offline mode is set.</param>
        void _baseConnection_OfflineModeChanged(bool offline)
        {
            // Rebinds every catalogue manager whenever the base connection reports a change:
            // offline true selects the local copy, false selects the base.
            InitDbManager(offline ? _offlineConnection : _baseConnection);
        }
        
        private bool CheckWeighingTable()
        {
            // Returns true only when offline mode is enabled, the offline database holds at least
            // one weighing and the user answers Yes. A failure while counting is treated as
            // nothing to sync.
            if (_baseConnection.OfflineModeEnabled) // je zapnuty offline mod
            {
                try
                {
                    IDbCommand tCmdOFFLINE = _offlineConnection.CreateCommand();
                    int tPocetPesani = DoubleWeighingCatalogue.Weighing.WeighingDbManager.WeighingDbMgr.Repository.Count("", tCmdOFFLINE);
                    if (tPocetPesani > 0)
                        return AdvUIControls.Messagebox.YesNoMessage.ShowDialog(DoubleWeighing.Localization.Resource.SyncOfflineWeighings) == DialogResult.Yes;
                }
                catch (Exception)
                {
                    return false;
                }
            }
            return false;
        }

        #endregion

        #region ticket reprinting

        void weighingDbMgr_TicketReprinting(object sender, EventArgs e)
        {
            IDbCommand tCmdSQL = null;
            try
            {
                // Uses whichever connection is active, so a reprint also works while offline.
                tCmdSQL = Instance.AppDbConnectionManager.CreateCommand();
                Logic.Manager.Instance.CurrentWeighing = new Logic.LogicWeighing();
                // Rebuilds the shared CurrentWeighing from the weighing manager's Current record
                // before printing.
                Logic.Manager.Instance.CurrentWeighing.Load(DoubleWeighingCatalogue.Weighing.WeighingDbManager.WeighingDbMgr.Current);
                // Field texts and print flags are loaded only when the field feature is enabled,
                // using the same command as the rest of this method.
                if (Catalogue.Configuration.Manager.Instance.FieldCfg.Enabled == true)
                {
                    var tFields = FieldDbManager.FieldDbMgr.Repository.ToList(tCmdSQL);
                    Logic.Manager.Instance.CurrentWeighing.SetFieldText(tFields);
                    Logic.Manager.Instance.CurrentWeighing.SetFieldsPrintTextAlways(tFields);
                    Logic.Manager.Instance.CurrentWeighing.SetFieldsPrint(tFields);
                    Logic.Manager.Instance.CurrentWeighing.SetFirstFieldsValue();
                }
                Logic.Printer.Instance.RePrint();
            }
            catch (Exception ex)
            {
                LogFile.ShowError(ex);
            }
            finally
            {
                // Closes the command even when printing fails. Errors are shown to the user rather
                // than rethrown.
                Instance.AppDbConnectionManager.Close(tCmdSQL);
            }
        }

        /// <summary>
        /// Dispatcher service command executer method.
        /// </summary>
        /// <param name="request">Request data.</param>
        /// <param name="ipRequesting">IP adress of the client, who's requiring execution.</param>
        /// <returns></returns>
        DBLib.Response dispatcher_TicketReprinting(Request request, string ipRequesting)
        {
            // Refuses the request while a local weighing is running, because serving it would
            // replace the shared CurrentWeighing that the weighing uses.
            if (Logic.Manager.ImWeighing)
                return new DBLib.Response()
                {
                    Command = request.Command,
                    Status = false,
                    ID = request.ID,
                    Text = "Local weighing in progress!"
                };

            bool tRet;
            string tMessage = null;
            IDbCommand tCmdSQL = null;
            try
            {
                // The request object is serialised back to JSON text and read as TRProps. A
                // malformed payload throws, which the catch below turns into a false response
                // carrying the error message.
                TRProps tProps = Newtonsoft.Json.JsonConvert.DeserializeObject<TRProps>(request.Object.ToString());

                tCmdSQL = Instance.AppDbConnectionManager.CreateCommand();

                // ID is an int, so the filter text is always a plain number, for example WHERE Id
                // = 15.
                DoubleWeighingCatalogue.Weighing.Weighing tWeighing = DoubleWeighingCatalogue.Weighing.WeighingDbManager.WeighingDbMgr.Repository.Select(
                String.Format("WHERE Id = {0}", tProps.ID), tCmdSQL);
                if (tWeighing == null)
                    throw new ApplicationException("Weighing ID not found!");

                Logic.Manager.Instance.CurrentWeighing = new Logic.LogicWeighing();
                Logic.Manager.Instance.CurrentWeighing.Load(tWeighing);
                if (tProps.ForceFirstWeighingPrint)
                    Logic.Manager.Instance.CurrentWeighing.Status = "FirstWeighing";
                if (Catalogue.Configuration.Manager.Instance.FieldCfg.Enabled == true)
                {
                    var tFields = FieldDbManager.FieldDbMgr.Repository.ToList(tCmdSQL);
                    Logic.Manager.Instance.CurrentWeighing.SetFieldText(tFields);
                    Logic.Manager.Instance.CurrentWeighing.SetFieldsPrintTextAlways(tFields);
                    Logic.Manager.Instance.CurrentWeighing.SetFieldsPrint(tFields);
                    Logic.Manager.Instance.CurrentWeighing.SetFirstFieldsValue();
                }
                // Reprint true calls RePrint, otherwise Print(false) runs; the printer's boolean
                // result becomes the response status.
                tRet = tProps.Reprint ? Logic.Printer.Instance.RePrint() : Logic.Printer.Instance.Print(false);
            }
            catch (Exception ex)
            {
                LogFile.StoreError(ex, "Dispatcher_TicketReprinting");
                tMessage = ex.Message;
                tRet = false;
            }
            finally
            {
                Instance.AppDbConnectionManager.Close(tCmdSQL);
                // Clearing OperationMessage and CurrentWeighing in finally resets the shared logic
                // state after every request, whether it succeeded or failed.
                Logic.Manager.Instance.OperationMessage = String.Empty;
                Logic.Manager.Instance.CurrentWeighing = null;
            }

            // The response echoes the request's Command and ID so the client can match it. Text is
            // null on success and holds the exception message on failure.
            return new DBLib.Response()
            {
                Command = request.Command, Status = tRet, ID = request.ID, Text = tMessage
            };
        }

        #endregion
    }
}
