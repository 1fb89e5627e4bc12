/*
 * Stores and returns the single QUALETRO settings row. The QUALETROCfgDbMgr property builds the
 * manager once, and its constructor registers captions and the PrintEnabled choices used by the
 * editor. Init has to run before Configuration, because it creates the repository and prepares the
 * table. Configuration reads the row, inserts one filled with defaults when none is found, resets
 * the object's state and returns it, and any exception is logged and gives null.
 */
using System;
using System.Data;
using DBLib;
using DBLib.DataManager;
using Log;

namespace DoubleWeighingCatalogue.QUALETRO.Configuration
{
    /// <summary>
    /// Keeps the single registry data recall (QUALETRO) settings row, creating it with the defaults on first read.
    /// </summary>
    public class QUALETROCfgDbManager : ADataManager<QUALETROCfg>
    {
        /// <summary>
        /// Key of the default row; 14 characters, within the 20 allowed by
        /// QUALETROCfg.Instance_Max_Length.
        /// </summary>
        private const string SingleInstance = "SingleInstance";

        /// <summary>
        /// PrintEnabled values; PrintAlways, a property below, holds the fourth one.
        /// </summary>
        public const string PrintNever = "Never";
        public const string PrintInput = "Input";
        public const string PrintOutput = "Output";

        /// <summary>
        /// The PrintEnabled value that prints the ticket of both weighings.
        /// </summary>
        public string PrintAlways { get { return "Always"; } }

        /// <summary>
        /// Backs TextHeader; the Header caption is given this value in the constructor.
        /// </summary>
        public string pTextHeader = Localization.Resource.txt_RegistryDataRecall;
        /// <summary>
        /// Stays null until Init, and Configuration returns null while it is.
        /// </summary>
        private QUALETROCfgRepository pRepository;

        internal QUALETROCfgDbManager()
        {
            // The keys match the QUALETROCfg property names that the editor binds and the
            // repository uses as columns.
            AddCaption("Header", pTextHeader);
            AddCaption("Enabled", Localization.Resource.CfgEnabled, Localization.Resource.HelpCfgEnabled);
            AddCaption("PrintEnabled", Localization.Resource.txt_PrintData);
            AddCaption("MainPrinterTicketLayoutIN", Localization.Resource.cfgMainPrinterTicketLayoutIN, Localization.Resource.HelpCfgMainPrinterTicketLayoutFirstWeighing);
            AddCaption("MainPrinterTicketLayoutOUT", Localization.Resource.cfgMainPrinterTicketLayoutOUT, Localization.Resource.HelpCfgMainPrinterTicketLayoutSecondWeighing);
            AddCaption("SecondaryPrinterTicketLayoutIN", Localization.Resource.cfgSecondaryPrinterTicketLayoutIN, Localization.Resource.HelpCfgSecondaryPrinterTicketLayoutFirstWeighing);
            AddCaption("SecondaryPrinterTicketLayoutOUT", Localization.Resource.cfgSecondaryPrinterTicketLayoutOUT, Localization.Resource.HelpCfgSecondaryPrinterTicketLayoutSecondWeighing);
            AddCaption("TicketCopiesNumberIN", Localization.Resource.CfgTicketCopiesNumber + " " + Localization.Resource.txt_WeighingOperationIn);
            AddCaption("TicketCopiesNumberOUT", Localization.Resource.CfgTicketCopiesNumber + " " + Localization.Resource.txt_WeighingOperationOut);
            // This caption is where QUALETRO differs from the preset weight manager, which
            // registers BlockNegativeWeighings in its place.
            AddCaption("AlphanumericCode", Localization.Resource.cfgAlphanumericCode);
            // One entry per PrintEnabled value, each with its localized text, in the order Never,
            // Input, Output, Always.
            AddDataSourceItem("PrintEnabled", PrintNever, Localization.Resource.txt_No);
            AddDataSourceItem("PrintEnabled", PrintInput, Localization.Resource.txt_WeighingOperationIn);
            AddDataSourceItem("PrintEnabled", PrintOutput, Localization.Resource.txt_WeighingOperationOut);
            AddDataSourceItem("PrintEnabled", PrintAlways, Localization.Resource.txt_ProgressiveIncrementAlways);
        }

        public override string TextHeader
        {
            get { return pTextHeader; }
            set { pTextHeader = value; }
        }

        /// <summary>
        /// Names the primary key column of the QUALETRO table.
        /// </summary>
        public override string TableKey
        {
            get { return "Instance"; }
        }

        /// <summary>
        /// Has to stay equal to QUALETROCfgRepository.TableName.
        /// </summary>
        public override string TableName
        {
            get { return "QUALETRO"; }
        }

        public QUALETROCfgRepository Repository
        {
            get { return pRepository; }
        }

        public override IRepository<QUALETROCfg> IRepository
        {
            get { return pRepository; }
        }

        private static QUALETROCfgDbManager pQUALETROCfgDbMgr;

        public static QUALETROCfgDbManager QUALETROCfgDbMgr
        {
            // Created on first access and then reused; the database is touched only in Init.
            get { return pQUALETROCfgDbMgr ?? (pQUALETROCfgDbMgr = new QUALETROCfgDbManager()); }
        }

        /// <summary>
        /// Null before Init or after a database error.
        /// </summary>
        public QUALETROCfg Configuration
        {
            get
            {
                // Guards the period before Init, returning null rather than throwing.
                if (Repository == null) return null;
                try
                {
                    // No row found gives null, which triggers creation of the defaults.
                    QUALETROCfg configuration = Repository.Select(string.Empty);
                    if (configuration == null)
                    {
                        // Defaults: enabled, printing on both weighings, zero copies each, numeric
                        // code; the layouts are left null.
                        configuration = new QUALETROCfg();
                        configuration.Instance = SingleInstance;
                        configuration.Enabled = true;
                        configuration.PrintEnabled = PrintAlways;
                        configuration.TicketCopiesNumberIN = 0;
                        configuration.TicketCopiesNumberOUT = 0;
                        configuration.AlphanumericCode = false;
                        // Inserted so the next read finds it; a failure here ends in the catch and
                        // a null result.
                        Repository.Create(configuration);
                    }
                    // Runs for both the loaded and the newly created row.
                    configuration.ResetState();
                    return configuration;
                }
                catch (Exception exc)
                {
                    // Any failure in the block is logged, and null goes back to the caller.
                    LogFile.ShowError(exc);
                    return null;
                }
            }
        }

        /// <summary>
        /// A bare object; the defaults come only from Configuration.
        /// </summary>
        public override QUALETROCfg Create()
        {
            return new QUALETROCfg();
        }

        /// <summary>
        /// Order matters: base setup, then a new repository on this connection, then InitTable with
        /// the command that CreateTable uses.
        /// </summary>
        public override void Init(DispatcherConnection connectionManager, IDbCommand command)
        {
            base.Init(connectionManager, command);
            pRepository = new QUALETROCfgRepository(connectionManager);
            pRepository.InitTable(command);
        }
    }
}
