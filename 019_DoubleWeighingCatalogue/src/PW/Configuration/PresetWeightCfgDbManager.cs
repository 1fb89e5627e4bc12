/*
 * Stores and returns the one preset weight settings row. The static PresetWeightCfgDbMgr builds
 * the manager on first access, and the constructor registers the captions and the four
 * PrintEnabled choices the editor shows. Init must run before Configuration: it creates the
 * repository over the connection and prepares the table, and until then Configuration returns
 * null. Configuration selects the row, inserts a row of defaults when none is found, resets the
 * object's state and returns it; any exception is logged and turned into null.
 */
using System;
using System.Data;
using DBLib;
using DBLib.DataManager;
using Log;

namespace DoubleWeighingCatalogue.PW.Configuration
{
    /// <summary>
    /// Keeps the single preset weight (PW) settings row, creating it with the defaults on first read.
    /// </summary>
    public class PresetWeightCfgDbManager : ADataManager<PresetWeightCfg>
    {
        /// <summary>
        /// Key given to the default row; at 14 characters it fits the 20-character Instance column
        /// created by the repository.
        /// </summary>
        private const string SingleInstance = "SingleInstance";

        /// <summary>
        /// Values written to PrintEnabled; PrintAlways below is a property rather than a constant
        /// but plays the same role.
        /// </summary>
        public const string PrintNever = "Never";
        public const string PrintInput = "Input";
        public const string PrintOutput = "Output";

        /// <summary>
        /// The PrintEnabled value that prints the ticket of both weighings.
        /// </summary>
        public string PrintAlways { get { return "Always"; } }

        /// <summary>
        /// Backs TextHeader; the Header caption receives this value once, in the constructor.
        /// </summary>
        public string pTextHeader = Localization.Resource.txt_PresetWeight;
        /// <summary>
        /// Null until Init runs, which is what makes Configuration return null early.
        /// </summary>
        private PresetWeightCfgRepository pRepository;

        internal PresetWeightCfgDbManager()
        {
            // Caption keys are the same names the editor binds through BindingDataMember and the
            // repository uses as column names.
            AddCaption("Header", pTextHeader);
            AddCaption("Enabled", Localization.Resource.CfgEnabled, Localization.Resource.HelpCfgEnabled);
            AddCaption("PrintEnabled", Localization.Resource.txt_PrintData);
            AddCaption("MainPrinterTicketLayoutIN", Localization.Resource.cfgMainPrinterTicketLayoutIN, Localization.Resource.HelpCfgMainPrinterTicketLayoutFirstWeighing);
            AddCaption("MainPrinterTicketLayoutOUT", Localization.Resource.cfgMainPrinterTicketLayoutOUT, Localization.Resource.HelpCfgMainPrinterTicketLayoutSecondWeighing);
            AddCaption("SecondaryPrinterTicketLayoutIN", Localization.Resource.cfgSecondaryPrinterTicketLayoutIN, Localization.Resource.HelpCfgSecondaryPrinterTicketLayoutFirstWeighing);
            AddCaption("SecondaryPrinterTicketLayoutOUT", Localization.Resource.cfgSecondaryPrinterTicketLayoutOUT, Localization.Resource.HelpCfgSecondaryPrinterTicketLayoutSecondWeighing);
            AddCaption("TicketCopiesNumberIN", Localization.Resource.CfgTicketCopiesNumber + " " + Localization.Resource.txt_WeighingOperationIn);
            AddCaption("TicketCopiesNumberOUT", Localization.Resource.CfgTicketCopiesNumber + " " + Localization.Resource.txt_WeighingOperationOut);
            AddCaption("BlockNegativeWeighings", Localization.Resource.BlockNegativeWeighings);
            // Each call pairs one PrintEnabled value with a localized text, in the order Never,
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
        /// Must name the primary key column created by the repository's CreateTable.
        /// </summary>
        public override string TableKey
        {
            get { return "Instance"; }
        }

        /// <summary>
        /// Must equal the repository's TableName so both refer to the same table.
        /// </summary>
        public override string TableName
        {
            get { return "PresetWeight"; }
        }

        public PresetWeightCfgRepository Repository
        {
            get { return pRepository; }
        }

        public override IRepository<PresetWeightCfg> IRepository
        {
            get { return pRepository; }
        }

        private static PresetWeightCfgDbManager pPresetWeightCfgDbMgr;

        public static PresetWeightCfgDbManager PresetWeightCfgDbMgr
        {
            // Built once on first access and reused; building it does not touch the database, Init
            // does.
            get { return pPresetWeightCfgDbMgr ?? (pPresetWeightCfgDbMgr = new PresetWeightCfgDbManager()); }
        }

        /// <summary>
        /// Null before Init or after a database error.
        /// </summary>
        public PresetWeightCfg Configuration
        {
            get
            {
                // Before Init the repository is null, so callers get null instead of an exception.
                if (Repository == null) return null;
                try
                {
                    // A null result means no row was found, which leads to the defaults below.
                    PresetWeightCfg configuration = Repository.Select(string.Empty);
                    if (configuration == null)
                    {
                        // Defaults: enabled, ticket printed on both weighings, zero copies for
                        // each, negative weighings blocked; the four layouts stay null.
                        configuration = new PresetWeightCfg();
                        configuration.Instance = SingleInstance;
                        configuration.Enabled = true;
                        configuration.PrintEnabled = PrintAlways;
                        configuration.TicketCopiesNumberIN = 0;
                        configuration.TicketCopiesNumberOUT = 0;
                        configuration.BlockNegativeWeighings = true;
                        // The insert makes later reads find the row; if it throws, the catch below
                        // logs it and null is returned.
                        Repository.Create(configuration);
                    }
                    // Applied both to a row just read and to one just created, before it is handed
                    // out.
                    configuration.ResetState();
                    return configuration;
                }
                catch (Exception exc)
                {
                    // Errors from Select, Create or the default setters end here, so callers must
                    // expect null.
                    LogFile.ShowError(exc);
                    return null;
                }
            }
        }

        /// <summary>
        /// Gives a blank object with none of the defaults that Configuration applies.
        /// </summary>
        public override PresetWeightCfg Create()
        {
            return new PresetWeightCfg();
        }

        /// <summary>
        /// The base setup runs first, then the repository is replaced by a new one on this
        /// connection, and InitTable receives the command that CreateTable uses for its CREATE
        /// TABLE statement.
        /// </summary>
        public override void Init(DispatcherConnection connectionManager, IDbCommand command)
        {
            base.Init(connectionManager, command);
            pRepository = new PresetWeightCfgRepository(connectionManager);
            pRepository.InitTable(command);
        }
    }
}
