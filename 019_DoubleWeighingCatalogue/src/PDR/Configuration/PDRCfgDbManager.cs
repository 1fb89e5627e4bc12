/*
 * Creates, caches and exposes the PDR configuration through one lazily built manager instance. The
 * constructor registers a caption and help text for each PDRCfg property, and Init must run before
 * anything else because it builds the repository and initializes the table. Until then Repository
 * is null and Configuration returns null. Configuration reads the stored record and inserts a
 * default record the first time it finds none. The static Print* helpers read flags from the
 * application's configuration manager and turn an unset flag into false.
 */
using System;
using System.Data;
using AdvUIControls;
using AdvUIDataManager;
using AdvUIDataManager.Editor;
using DBLib;
using DBLib.DataManager;
using Log;
using ManagedFramework.Device.Printer;

namespace DoubleWeighingCatalogue.PDR.Configuration
{
    public class PDRCfgDbManager : ADataManager<PDRCfg>
    {
        /// <summary>
        /// Public and settable through TextHeader; the editor shows its value as the window
        /// caption.
        /// </summary>
        public string pTextHeader = DoubleWeighingCatalogue.Localization.Resource.cfgPdrHeader;
        /// <summary>
        /// Key value given to the default record, so the table holds one row under this Instance.
        /// </summary>
        private const string SingleInstance = "SingleInstance";
        /// <summary>
        /// Stays null until Init runs; Configuration checks for that and returns null.
        /// </summary>
        private PDRCfgRepository pRepository;

        internal PDRCfgDbManager()
        {
            // Each caption key must match a PDRCfg property name and the editor's
            // BindingDataMember for that property, or the caption will not be matched to its
            // field.
            AddCaption("Header", pTextHeader);
            AddCaption("Enabled",
                       Localization.Resource.CfgEnabled,
                       Localization.Resource.HelpCfgEnabled);
            AddCaption("TicketCopiesNumber",
                       Localization.Resource.CfgTicketCopiesNumber);
            AddCaption("PrintDateTime",
                       Localization.Resource.CfgPrintDateTime,
                       Localization.Resource.HelpCfgPrintDateTime);
            AddCaption("PrintLogo",
                       Localization.Resource.CfgPrintLogo,
                       Localization.Resource.HelpCfgPrintLogo);
            AddCaption("PrintBuilderRow",
                       Localization.Resource.CfgPrintBuilderRow,
                       Localization.Resource.HelpCfgPrintBuilder);
            AddCaption("PrintBarcode",
                       Localization.Resource.CfgPrintBarcode,
                       Localization.Resource.HelpCfgPrintBarcode);
            AddCaption("AlphanumericCode",
                       Localization.Resource.cfgAlphanumericCode);
            AddCaption("PlateCode",
                       Localization.Resource.CfgPlateCode);
            AddCaption("MainPrinterWeighingTicketLayout",
                       Localization.Resource.CfgMainPrinterWeighingTicketLayout,
                       Localization.Resource.MainPrinterTicketLayout);
            AddCaption("SecondaryPrinterWeighingTicketLayout",
                       Localization.Resource.CfgSecondaryPrinterWeighingTicketLayout,
                       Localization.Resource.SecondaryPrinterTicketLayout);
            AddCaption("BlockNegativeWeighings",
                       Localization.Resource.BlockNegativeWeighings);
            // Names the layout file this manager uses.
            LayoutName = "PDRArchive.xml";
        }
        
        public override string TextHeader
        {
            get { return pTextHeader; }
            set { pTextHeader = value; }
        }

        /// <summary>
        /// The key column name must match both the PDR table's primary key and PDRCfg.Instance.
        /// </summary>
        public override string TableKey
        {
            get { return "Instance"; }
        }

        public override string TableName
        {
            get { return "PDR"; }
        }

        public PDRCfgRepository Repository
        {
            get { return pRepository; }
        }

        #region Singleton
        private static PDRCfgDbManager pPDRCfgDbMgr;

        public static PDRCfgDbManager PDRCfgDbMgr
        {
            // The first access creates the manager with the `??=` pattern; later accesses return
            // that same object, which still needs Init before Configuration works.
            get { return pPDRCfgDbMgr ?? (pPDRCfgDbMgr = new PDRCfgDbManager()); }
        }

        #endregion

        public PDRCfg Configuration
        {
            get
            {
                if (Repository == null) return null;
                // An empty filter selects from the whole table, so whichever record the repository
                // returns is taken as the configuration. This call sits outside the try, so its
                // exceptions reach the caller instead of being logged.
                var configuration = Repository.Select(string.Empty);
                try
                {
                    // The first run on an empty table builds these defaults and saves them.
                    // Printing flags start on, the code flags start off, zero ticket copies are
                    // set, and both printers get "pdroutput.xml".
                    if (configuration == null)
                    {
                        configuration = new PDRCfg();
                        configuration.Instance = SingleInstance;
                        configuration.Enabled = true;
                        configuration.TicketCopiesNumber = 0;
                        configuration.PrintDateTime = true;
                        configuration.PrintLogo = true;
                        configuration.PrintBuilderRow = true;
                        configuration.PrintBarcode = true;
                        configuration.AlphanumericCode = false;
                        configuration.PlateCode = false;
                        configuration.MainPrinterWeighingTicketLayout = "pdroutput.xml";
                        configuration.SecondaryPrinterWeighingTicketLayout = "pdroutput.xml";
                        configuration.BlockNegativeWeighings = true;
                        // The insert goes through the singleton's repository. If it throws, for
                        // example on a layout name longer than 40 characters, the catch logs the
                        // error and the property returns null.
                        PDRCfgDbMgr.Repository.Create(configuration);
                    }
                    // Runs for both a loaded record and a newly created one, so the caller gets an
                    // object that starts in a reset edit state.
                    configuration.ResetState();
                    return configuration;
                }
                catch (Exception exc)
                {
                    LogFile.ShowError(exc);
                    return null;
                }
            }            
        }

        public static bool PrintLogo()
        {
            PDRCfg conf = DoubleWeighingCatalogue.Configuration.Manager.Instance.PDRCfg;
            // Null and false give the same result, so a record read with an unset flag does not
            // print the logo. The same rule holds for the three helpers below.
            return conf.PrintLogo != null?
                   conf.PrintLogo.Value:
                   false;
        }

        public static bool PrintDateTime()
        {
            // Reads the application-wide configuration object, not this manager's Configuration
            // property, so it does not query the database.
            PDRCfg conf = DoubleWeighingCatalogue.Configuration.Manager.Instance.PDRCfg;
            return conf.PrintDateTime != null ?
                   conf.PrintDateTime.Value :
                   false;
        }

        public static bool PrintBarcode()
        {
            PDRCfg conf = DoubleWeighingCatalogue.Configuration.Manager.Instance.PDRCfg;
            return conf.PrintBarcode != null ?
                   conf.PrintBarcode.Value :
                   false;
        }

        public static bool PrintBuilderRow()
        {
            PDRCfg conf = DoubleWeighingCatalogue.Configuration.Manager.Instance.PDRCfg;
            return conf.PrintBuilderRow != null ?
                   conf.PrintBuilderRow.Value :
                   false;
        }


        public override PDRCfg Create()
        {
            // Returns an empty record with every field null, not the defaults used by
            // Configuration.
            return new PDRCfg();
        }
       
        public override IRepository<PDRCfg> IRepository
        {
            get { return pRepository; }
        }

        /// <summary>
        /// Order matters. The base is initialized first, then the repository is created, and then
        /// its table is initialized with the same command, which creates or checks the PDR table.
        /// </summary>
        public override void Init(DispatcherConnection connectionManager, IDbCommand command)
        {
            base.Init(connectionManager, command);
            pRepository = new PDRCfgRepository(connectionManager);
            pRepository.InitTable(command);
        }

    }
}
