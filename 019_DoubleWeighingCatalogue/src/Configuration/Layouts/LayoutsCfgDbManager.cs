/*
 * Connects LayoutsCfg to the generic data-manager framework as a lazily created singleton. Its
 * constructor registers a caption for the header and for each layout property. Init must then run
 * to build the LayoutsCfgRepository over the given connection, after which Configuration returns a
 * LayoutsCfg assembled by that repository. Until Init, Repository and IRepository return null and
 * so does Configuration. This class and the repository report the same fixed table name, while the
 * values themselves live in the ADR, PDR, PresetWeight and QUALETRO configurations.
 */
using System;
using System.Data;
using System.IO.Ports;
using Catalogue.Localization;
using DBLib;
using DBLib.DataManager;
using DesignPatterns;
using AdvUIDataManager;
using AdvUIDataManager.Editor;
using ManagedFramework.Device.Printer;
using Item = AdvUIDataManager.Item;
using ListItem = AdvUIDataManager.ListItem;
using Renvaren.Controls.CommonControls;


namespace DoubleWeighingCatalogue.Configuration.Layouts
{
    /// <summary>
    /// Summary description for LayoutsCfgDbManager.
    /// </summary>
    public class LayoutsCfgDbManager : ADataManager<LayoutsCfg>
    {
        #region Properties

        /// <summary>
        /// Field initializers run before the constructor body, so the Header caption is registered
        /// with this resource text. Assigning TextHeader later replaces only this field, not the
        /// string already handed to AddCaption.
        /// </summary>
        public String pTextHeader = Resource.cfgLayoutsConfiguration;

        /// <summary>
        /// Gets the text header.
        /// </summary>
        /// <value>The text header.</value>
        public override string TextHeader
        {
            get { return pTextHeader; }
            set { pTextHeader = value; }
        }

        /// <summary>
        /// Gets the table key.
        /// </summary>
        /// <value>The table key.</value>
        public override string TableKey
        {
            // Matches the name of LayoutsCfg.Instance.
            get { return "Instance"; }
        }

        private LayoutsCfgRepository pRepository;

        public LayoutsCfgRepository Repository
        {
            get { return pRepository; }
        }

        public override IRepository<LayoutsCfg> IRepository
        {
            get { return pRepository; }
        }

        public override string TableName
        {
            // Same string as LayoutsCfgRepository.TableName. No table stands behind it, since the
            // repository reads and writes other configurations.
            get { return "FakeDataManager-Layouts"; }
        }
        #endregion Properties

        #region Methods

        /// <summary>
        /// Returns an instance whose fourteen layout strings are all null.
        /// </summary>
        public override LayoutsCfg Create()
        {
            return new LayoutsCfg();
        }

        #endregion Methods


        private static LayoutsCfgDbManager pLayoutsCfgDbMgr = null;
        public static LayoutsCfgDbManager LayoutsCfgDbMgr
        {
            // The instance is built on first read, and its constructor registers the captions at
            // that moment.
            get { return pLayoutsCfgDbMgr ?? (pLayoutsCfgDbMgr = new LayoutsCfgDbManager()); }
        }

        //explicit static constructor to tell C# compiler not to mark type as beforefieldinit
        static LayoutsCfgDbManager() { }

        /// <summary>
        /// Initializes a new instance of the <see cref="LayoutsCfgDbManager"/> class.
        /// </summary>
        internal LayoutsCfgDbManager()
        {
            AddCaption("Header", pTextHeader);
            // Each caption key is a property name, and the label joins a mode text and a printer
            // text with a newline. For example, ADR_MainPrinterTicketLayoutIN becomes
            // txt_AutomaticDataRecall, a line break, then cfgMainPrinterTicketLayoutIN. IN keys
            // take the FirstWeighing resource as third argument and OUT keys take the
            // SecondWeighing one.
            AddCaption("ADR_MainPrinterTicketLayoutIN", Localization.Resource.txt_AutomaticDataRecall + "\n" + Localization.Resource.cfgMainPrinterTicketLayoutIN, Localization.Resource.HelpCfgMainPrinterTicketLayoutFirstWeighing);
            AddCaption("ADR_MainPrinterTicketLayoutOUT", Localization.Resource.txt_AutomaticDataRecall + "\n" + Localization.Resource.cfgMainPrinterTicketLayoutOUT, Localization.Resource.HelpCfgMainPrinterTicketLayoutSecondWeighing);
            AddCaption("ADR_SecondaryPrinterTicketLayoutIN", Localization.Resource.txt_AutomaticDataRecall + "\n" + Localization.Resource.cfgSecondaryPrinterTicketLayoutIN, Localization.Resource.HelpCfgSecondaryPrinterTicketLayoutFirstWeighing);
            AddCaption("ADR_SecondaryPrinterTicketLayoutOUT", Localization.Resource.txt_AutomaticDataRecall + "\n" + Localization.Resource.cfgSecondaryPrinterTicketLayoutOUT, Localization.Resource.HelpCfgSecondaryPrinterTicketLayoutSecondWeighing);
            // The PDR keys use txt_PredetWeightDataRecall. Their third argument is
            // MainPrinterTicketLayout or SecondaryPrinterTicketLayout rather than the
            // FirstWeighing or SecondWeighing resources.
            AddCaption("PDR_MainPrinterWeighingTicketLayout", Localization.Resource.txt_PredetWeightDataRecall + "\n" + Localization.Resource.CfgMainPrinterWeighingTicketLayout, Localization.Resource.MainPrinterTicketLayout);
            AddCaption("PDR_SecondaryPrinterWeighingTicketLayout", Localization.Resource.txt_PredetWeightDataRecall + "\n" + Localization.Resource.CfgSecondaryPrinterWeighingTicketLayout, Localization.Resource.SecondaryPrinterTicketLayout);
            AddCaption("PW_MainPrinterTicketLayoutIN", Localization.Resource.txt_PresetWeight + "\n" + Localization.Resource.cfgMainPrinterTicketLayoutIN, Localization.Resource.HelpCfgMainPrinterTicketLayoutFirstWeighing);
            AddCaption("PW_MainPrinterTicketLayoutOUT", Localization.Resource.txt_PresetWeight + "\n" + Localization.Resource.cfgMainPrinterTicketLayoutOUT, Localization.Resource.HelpCfgMainPrinterTicketLayoutSecondWeighing);
            AddCaption("PW_SecondaryPrinterTicketLayoutIN", Localization.Resource.txt_PresetWeight + "\n" + Localization.Resource.cfgSecondaryPrinterTicketLayoutIN, Localization.Resource.HelpCfgSecondaryPrinterTicketLayoutFirstWeighing);
            AddCaption("PW_SecondaryPrinterTicketLayoutOUT", Localization.Resource.txt_PresetWeight + "\n" + Localization.Resource.cfgSecondaryPrinterTicketLayoutOUT, Localization.Resource.HelpCfgSecondaryPrinterTicketLayoutSecondWeighing);
            AddCaption("QUALETRO_MainPrinterTicketLayoutIN", Localization.Resource.txt_RegistryDataRecall + "\n" + Localization.Resource.cfgMainPrinterTicketLayoutIN, Localization.Resource.HelpCfgMainPrinterTicketLayoutFirstWeighing);
            AddCaption("QUALETRO_MainPrinterTicketLayoutOUT", Localization.Resource.txt_RegistryDataRecall + "\n" + Localization.Resource.cfgMainPrinterTicketLayoutOUT, Localization.Resource.HelpCfgMainPrinterTicketLayoutSecondWeighing);
            AddCaption("QUALETRO_SecondaryPrinterTicketLayoutIN", Localization.Resource.txt_RegistryDataRecall + "\n" + Localization.Resource.cfgSecondaryPrinterTicketLayoutIN, Localization.Resource.HelpCfgSecondaryPrinterTicketLayoutFirstWeighing);
            AddCaption("QUALETRO_SecondaryPrinterTicketLayoutOUT", Localization.Resource.txt_RegistryDataRecall + "\n" + Localization.Resource.cfgSecondaryPrinterTicketLayoutOUT, Localization.Resource.HelpCfgSecondaryPrinterTicketLayoutSecondWeighing);

        }

        #region Initialization

        public override void Init(DispatcherConnection connectionManager, IDbCommand command)
        {
            // The base setup runs first, and the repository is created afterwards with the same
            // connection manager; calling Init again replaces it.
            base.Init(connectionManager, command);
            pRepository = new LayoutsCfgRepository(connectionManager);
        }

        #endregion Initialization

        public LayoutsCfg Configuration
        {
            // Each read calls GetItem, which builds a new LayoutsCfg from Manager's current
            // configurations. Two reads therefore return separate objects, and edits to one are
            // not seen by the other until saved.
            get { return Repository == null ? null : Repository.GetItem(); }
        }
    }
}
