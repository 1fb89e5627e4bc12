/*
 * Stores and serves the single weighing-operation configuration record, and answers whether
 * progressive and serial numbers are printed on the first or second weighing. A shared instance is
 * created on first access, and its constructor registers field captions and the choices for the
 * three Never/Input/Output/Always fields. Init must then be called to build the repository and
 * table, because Configuration returns null until the repository exists. Configuration reads the
 * stored row, creating it with defaults when it is absent or filling empty fields and saving, and
 * returns null if anything throws. The four static Print* checks read the current configuration
 * through the application's configuration manager instead.
 */
using DBLib;
using DBLib.DataManager;
using Log;
using System;
using System.Data;

namespace DoubleWeighingCatalogue.WeighingOperation.Configuration
{
    public class WeighingOperationCfgDbManager : ADataManager<WeighingOperationCfg>
    {
        #region Members

        /// <summary>
        /// Key value written into the Instance column (the TableKey) of the one row this manager
        /// creates, so the table holds a single configuration record.
        /// </summary>
        private const string SingleInstance                                 = "SingleInstance";

        /// <summary>
        /// Stored values for SelectedDataWindow; No is the default written for new records and for
        /// records where this field is empty.
        /// </summary>
        public const string SelectedDataWindowNo                            = "No";
        public const string SelectedDataWindowTimed                         = "Timed";
        public const string SelectedDataWindowManual                        = "Manual";

        /// <summary>
        /// Stored values shared by IncreaseProgressiveNumber, PrintProgressiveNumber and
        /// PrintSerialNumber. The Print* checks compare against these exact strings, so changing
        /// one changes how stored rows are read.
        /// </summary>
        public const string ProgrNumberNever                                = "Never";
        public const string ProgrNumberAlways                               = "Always";
        public const string ProgrNumberInput                                = "Input";
        public const string ProgrNumberOutput                               = "Output";

        /// <summary>
        /// Editor title, public and settable through TextHeader; it starts as the localized header
        /// text.
        /// </summary>
        public string pTextHeader                                           = Localization.Resource.cfgWeighingOpHeader;

        /// <summary>
        /// Null until Init runs; Repository, IRepository and Configuration all depend on it.
        /// </summary>
        private WeighingOperationCfgRepository pRepository;

        private static WeighingOperationCfgDbManager pWeighingOperationCfgDbMgr;

        #endregion Members

        #region Properties

        public override string TextHeader
        {
            get { return pTextHeader;}
            set { pTextHeader = value;}
        }

        public override string TableKey
        {
            get { return "Instance"; }
        }

        public override string TableName
        {
            get { return "WeighingOperation"; }
        }

        public WeighingOperationCfgRepository Repository
        {
            get { return pRepository; }
        }

        public override IRepository<WeighingOperationCfg> IRepository
        {
            get { return pRepository; }
        }

        #endregion Properties

        #region Constructor

        /// <summary>
        /// Internal, so code outside the assembly goes through WeighingOperationCfgDbMgr. Each
        /// caption maps a property name to its label, and the optional third argument is a help
        /// text for the first two fields. Each AddDataSourceItem call adds one choice for a
        /// radio-button field: the stored constant plus its label.
        /// </summary>
        internal WeighingOperationCfgDbManager()
        {
            AddCaption("IncreaseProgressiveNumber"  , Localization.Resource.txt_ProgressiveIncrease           , Localization.Resource.IncreaseProgressive);
            AddCaption("PrintProgressiveNumber"     , Localization.Resource.txt_ProgressivePrint              , Localization.Resource.HelpCfgPrintProgressive);
            AddCaption("MinNet"                     , Localization.Resource.txt_minnet);
            AddCaption("WaitMinWeight"              , Localization.Resource.txt_WaitMinWeight);
            AddCaption("StopOnMaxWeightExceeded"    , Localization.Resource.txt_StopOnMaxWeightExceeded);
            AddCaption("ResetData"                  , Localization.Resource.txt_ResetData);
            AddCaption("SelectedDataWindow"         , Localization.Resource.txt_SelectedDataWindow);
            AddCaption("MaxReprintNumber"           , Localization.Resource.txt_MaxReprintNumber);
            AddCaption("DisabledWeightDivNumber"    , Localization.Resource.txt_DisabledWeightDivNumber);
            AddCaption("SetCardManually"            , Localization.Resource.txt_SetCardManually);
            AddCaption("PrintSerialNumber"          , Localization.Resource.cfg_PrintSerialNumber);
            AddCaption("OfflineMode"                , Localization.Resource.cfg_OfflineMode);
            AddCaption("DisableNoIDPrint"           , Localization.Resource.txt_DisableNoIDPrint);

            AddDataSourceItem("IncreaseProgressiveNumber", ProgrNumberNever  , Localization.Resource.txt_ProgressiveIncrementManual);
            AddDataSourceItem("IncreaseProgressiveNumber", ProgrNumberInput  , Localization.Resource.txt_ProgressiveIncrementFirst);
            AddDataSourceItem("IncreaseProgressiveNumber", ProgrNumberOutput , Localization.Resource.txt_ProgressiveIncrementSecond);
            AddDataSourceItem("IncreaseProgressiveNumber", ProgrNumberAlways , Localization.Resource.txt_ProgressiveIncrementAlways);

            AddDataSourceItem("PrintProgressiveNumber"   , ProgrNumberNever  , Localization.Resource.txt_ProgressiveIncrementManual);
            AddDataSourceItem("PrintProgressiveNumber"   , ProgrNumberInput  , Localization.Resource.txt_ProgressiveIncrementFirst);
            AddDataSourceItem("PrintProgressiveNumber"   , ProgrNumberOutput , Localization.Resource.txt_ProgressiveIncrementSecond);
            AddDataSourceItem("PrintProgressiveNumber"   , ProgrNumberAlways , Localization.Resource.txt_ProgressiveIncrementAlways);

            // PrintSerialNumber reuses the progressive-number constants as stored values but
            // labels the Never choice with the plain No text.
            AddDataSourceItem("PrintSerialNumber"        , ProgrNumberNever  , Localization.Resource.txt_No);
            AddDataSourceItem("PrintSerialNumber"        , ProgrNumberInput  , Localization.Resource.txt_ProgressiveIncrementFirst);
            AddDataSourceItem("PrintSerialNumber"        , ProgrNumberOutput , Localization.Resource.txt_ProgressiveIncrementSecond);
            AddDataSourceItem("PrintSerialNumber"        , ProgrNumberAlways , Localization.Resource.txt_ProgressiveIncrementAlways);
        }
        
        /// <summary>
        /// Creates the shared manager on first access and reuses it afterwards, so the constructor
        /// and its caption registration run once for that instance. Init is not called here and
        /// must be called separately.
        /// </summary>
        public static WeighingOperationCfgDbManager WeighingOperationCfgDbMgr
        {
            get
            {
                if (pWeighingOperationCfgDbMgr == null)
                    pWeighingOperationCfgDbMgr = new WeighingOperationCfgDbManager();

                return pWeighingOperationCfgDbMgr;
            }
        }

        #endregion Constructor

        #region Public Methods

        public WeighingOperationCfg Configuration
        {
            get
            {
                // Before Init the repository is missing, and callers get null without touching the
                // database.
                if (Repository == null) return null;

                // A null result is treated as no stored row yet.
                var lResult = Repository.Select(string.Empty);

                try
                {
                    // First run: build a record with defaults and insert it, so later reads find
                    // it. For example, the progressive number is incremented and printed Always,
                    // up to 3 reprints are allowed, the serial number is printed Never, and manual
                    // card setting needs the BASE access level.
                    if (lResult == null)
                    {
                        lResult = new WeighingOperationCfg();
                        lResult.Instance                    = SingleInstance;
                        lResult.IncreaseProgressiveNumber   = ProgrNumberAlways;
                        lResult.PrintProgressiveNumber      = ProgrNumberAlways;
                        lResult.StopOnMaxWeightExceeded     = false;
                        lResult.ResetData                   = true;
                        lResult.SelectedDataWindow          = SelectedDataWindowNo;
                        lResult.MaxReprintNumber            = 3;
                        lResult.SetCardManually             = AccessLvl.AccessLevelEnum.BASE;
                        lResult.PrintSerialNumber           = ProgrNumberNever;
                        lResult.OfflineMode                 = false;

                        lResult.DisableNoIDPrint            = false;

                        Repository.Create(lResult);
                    }
                    else
                    {
                        // An existing row may lack values for some nullable fields. Each of the
                        // five fields checked below gets the same default as a new record, and the
                        // row is written back once, only if at least one was filled.
                        bool lUpdate = false;

                        if (lResult.StopOnMaxWeightExceeded == null)
                        {
                            lResult.StopOnMaxWeightExceeded = false;
                            lUpdate = true;
                        }
                        if (lResult.ResetData == null)
                        {
                            lResult.ResetData = true;
                            lUpdate = true;
                        }
                        if (string.IsNullOrEmpty(lResult.SelectedDataWindow))
                        {
                            lResult.SelectedDataWindow = SelectedDataWindowNo;
                            lUpdate = true;
                        }
                        if (lResult.PrintSerialNumber == null)
                        {
                            lResult.PrintSerialNumber = ProgrNumberNever;
                            lUpdate = true;
                        }
                        if (lResult.DisableNoIDPrint == null)
                        {
                            lResult.DisableNoIDPrint = false;
                            lUpdate = true;
                        }

                        // Skipping the update when nothing changed avoids a database write on
                        // every read.
                        if (lUpdate) Repository.Update(lResult);
                    }
                    // Called on both the new-row and existing-row paths, after any Create or
                    // Update.
                    lResult.ResetState();
                }

                catch (Exception e)
                {
                    // Any failure in creating, updating or resetting is logged and turned into a
                    // null result, so callers such as the editor must cope with null.
                    LogFile.ShowError(e);
                    return null;
                }

                return lResult;
            }
        }

        /// <summary>
        /// Decides whether the progressive number prints at the first (input) weighing. Never gives
        /// false, Always gives true and Output gives false. Input gives true unless the number is
        /// incremented only on output: with Print = Input and Increase = Output the result is
        /// false, while with Increase = Input or Always it is true. Values outside the four
        /// constants also reach the final true.
        /// </summary>
        public static bool PrintProgrNumberIN()
        {
            var lCurrentCfg = DoubleWeighingCatalogue.Configuration.Manager.Instance.WeighingOperationCfg;

            switch (lCurrentCfg.PrintProgressiveNumber)
            {
                case ProgrNumberNever : return false;
                case ProgrNumberAlways: return true;
                case ProgrNumberInput :
                {
                    if (lCurrentCfg.IncreaseProgressiveNumber == ProgrNumberOutput) return false;
                }break;
                case ProgrNumberOutput: return false;
            }
            return true;
        }

        /// <summary>
        /// Mirror of PrintProgrNumberIN for the second (output) weighing. Input gives false, and
        /// Output gives true unless the number is incremented only on input. For example, Print =
        /// Output with Increase = Input gives false, and with Increase = Always gives true.
        /// </summary>
        public static bool PrintProgrNumberOUT()
        {
            var lCurrentCfg = DoubleWeighingCatalogue.Configuration.Manager.Instance.WeighingOperationCfg;

            switch (lCurrentCfg.PrintProgressiveNumber)
            {
                case ProgrNumberNever : return false;
                case ProgrNumberAlways: return true;
                case ProgrNumberInput : return false;
                case ProgrNumberOutput:
                {
                    if (lCurrentCfg.IncreaseProgressiveNumber == ProgrNumberInput) return false;
                }break;
            }
            return true;
        }

        /// <summary>
        /// Serial-number counterpart for the first weighing, driven only by PrintSerialNumber:
        /// Never and Output give false, Always gives true, and Input or any other value ends at the
        /// final true.
        /// </summary>
        public static bool PrintSerialNumberIN()
        {
            var lCurrentCfg = DoubleWeighingCatalogue.Configuration.Manager.Instance.WeighingOperationCfg;

            switch (lCurrentCfg.PrintSerialNumber)
            {
                case ProgrNumberNever : return false;
                case ProgrNumberAlways: return true;
                case ProgrNumberInput :
                {
                    if (lCurrentCfg.PrintSerialNumber == ProgrNumberOutput) return false;
                }break;
                case ProgrNumberOutput: return false;
            }
            return true;
        }

        /// <summary>
        /// Serial-number counterpart for the second weighing: Never and Input give false, Always
        /// gives true, and Output or any other value ends at the final true.
        /// </summary>
        public static bool PrintSerialNumberOUT()
        {
            var lCurrentCfg = DoubleWeighingCatalogue.Configuration.Manager.Instance.WeighingOperationCfg;

            switch (lCurrentCfg.PrintSerialNumber)
            {
                case ProgrNumberNever : return false;
                case ProgrNumberAlways: return true;
                case ProgrNumberInput : return false;
                case ProgrNumberOutput:
                {
                    if (lCurrentCfg.PrintSerialNumber == ProgrNumberInput) return false;
                }break;
            }
            return true;
        }

        #endregion Public Methods

        #region Override methods

        /// <summary>
        /// Must run before Configuration or Repository are used. The repository shares the
        /// dispatcher connection passed to the base, and InitTable prepares the WeighingOperation
        /// table with the given command before any select or insert.
        /// </summary>
        public override void Init(DispatcherConnection connectionManager, IDbCommand command)
        {
            base.Init(connectionManager, command);

            pRepository = new WeighingOperationCfgRepository(connectionManager);

            pRepository.InitTable(command);
        }

        /// <summary>
        /// Returns a blank record without the defaults that Configuration applies to a newly
        /// created row.
        /// </summary>
        public override WeighingOperationCfg Create()
        {
            return new WeighingOperationCfg();
        }

        #endregion Override methods
    }
}
