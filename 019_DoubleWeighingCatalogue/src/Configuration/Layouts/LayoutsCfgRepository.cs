/*
 * Acts as a repository without a table of its own. Reading builds a LayoutsCfg by copying the
 * layout strings out of the ADR, PDR, PresetWeight and QUALETRO configurations cached in
 * Manager.Instance. Updating writes them back into those same objects and saves each group through
 * its own data manager. The table-related overrides do nothing and return 0. Manager reloads a
 * cached copy whenever that group's data manager raises UpdateExecuted.
 */
using System.Data;
using DBLib;

namespace DoubleWeighingCatalogue.Configuration.Layouts
{
    public class LayoutsCfgRepository : InstanceRepository<LayoutsCfg>
    {
        /// <summary>
        /// Only code in this assembly can build it; LayoutsCfgDbManager.Init does so with its
        /// connection manager.
        /// </summary>
        internal LayoutsCfgRepository(DispatcherConnection manager) : base(manager) { }

        public override string TableName { get { return "FakeDataManager-Layouts"; } }

        public override int Create(LayoutsCfg item, IDbCommand command)
        {
            // Nothing is written, since the values already live in the other configurations.
            return 0;//field in fake table are already created
        }

        /// <summary>
        /// The reader is not used. Each access to a Manager.Instance property loads that
        /// configuration on first use, and all four must be non-null here because their members are
        /// read directly.
        /// </summary>
        protected override LayoutsCfg GetItem(IDataReader reader)
        {
            return new LayoutsCfg()
            {
                ADR_MainPrinterTicketLayoutIN = Manager.Instance.ADRCfg.MainPrinterTicketLayoutIN,
                ADR_MainPrinterTicketLayoutOUT = Manager.Instance.ADRCfg.MainPrinterTicketLayoutOUT,
                ADR_SecondaryPrinterTicketLayoutIN = Manager.Instance.ADRCfg.SecondaryPrinterTicketLayoutIN,
                ADR_SecondaryPrinterTicketLayoutOUT = Manager.Instance.ADRCfg.SecondaryPrinterTicketLayoutOUT,
                PDR_MainPrinterWeighingTicketLayout = Manager.Instance.PDRCfg.MainPrinterWeighingTicketLayout,
                PDR_SecondaryPrinterWeighingTicketLayout = Manager.Instance.PDRCfg.SecondaryPrinterWeighingTicketLayout,
                PW_MainPrinterTicketLayoutIN = Manager.Instance.PresetWeightCfg.MainPrinterTicketLayoutIN,
                PW_MainPrinterTicketLayoutOUT = Manager.Instance.PresetWeightCfg.MainPrinterTicketLayoutOUT,
                PW_SecondaryPrinterTicketLayoutIN = Manager.Instance.PresetWeightCfg.SecondaryPrinterTicketLayoutIN,
                PW_SecondaryPrinterTicketLayoutOUT = Manager.Instance.PresetWeightCfg.SecondaryPrinterTicketLayoutOUT,
                QUALETRO_MainPrinterTicketLayoutIN = Manager.Instance.QUALETROCfg.MainPrinterTicketLayoutIN,
                QUALETRO_MainPrinterTicketLayoutOUT = Manager.Instance.QUALETROCfg.MainPrinterTicketLayoutOUT,
                QUALETRO_SecondaryPrinterTicketLayoutIN = Manager.Instance.QUALETROCfg.SecondaryPrinterTicketLayoutIN,
                QUALETRO_SecondaryPrinterTicketLayoutOUT = Manager.Instance.QUALETROCfg.SecondaryPrinterTicketLayoutOUT
            };
        }

        /// <summary>
        /// Public entry used by LayoutsCfgDbManager.Configuration; it passes a null reader, which
        /// the override ignores.
        /// </summary>
        public LayoutsCfg GetItem() { return GetItem(null); }

        public override int Update(LayoutsCfg item, IDbCommand command)
        {
            // A null item writes nothing and reports 0.
            if (item == null)
                return 0;

            // The four values are written into the object Manager holds, and that same object is
            // then saved in one call, giving one save per group rather than one per field.
            Manager.Instance.ADRCfg.MainPrinterTicketLayoutIN = item.ADR_MainPrinterTicketLayoutIN;
            Manager.Instance.ADRCfg.MainPrinterTicketLayoutOUT = item.ADR_MainPrinterTicketLayoutOUT;
            Manager.Instance.ADRCfg.SecondaryPrinterTicketLayoutIN = item.ADR_SecondaryPrinterTicketLayoutIN;
            Manager.Instance.ADRCfg.SecondaryPrinterTicketLayoutOUT = item.ADR_SecondaryPrinterTicketLayoutOUT;

            // If this Update raises UpdateExecuted, Manager reloads ADRCfg. The later groups are
            // separate objects, so their pending values are not affected.
            DoubleWeighingCatalogue.ADR.Configuration.ADRCfgDbManager.ADRCfgDbMgr.Update(DoubleWeighingCatalogue.Configuration.Manager.Instance.ADRCfg);

            Manager.Instance.PDRCfg.MainPrinterWeighingTicketLayout = item.PDR_MainPrinterWeighingTicketLayout;
            Manager.Instance.PDRCfg.SecondaryPrinterWeighingTicketLayout = item.PDR_SecondaryPrinterWeighingTicketLayout;

            DoubleWeighingCatalogue.PDR.Configuration.PDRCfgDbManager.PDRCfgDbMgr.Update(DoubleWeighingCatalogue.Configuration.Manager.Instance.PDRCfg);

            Manager.Instance.PresetWeightCfg.MainPrinterTicketLayoutIN = item.PW_MainPrinterTicketLayoutIN;
            Manager.Instance.PresetWeightCfg.MainPrinterTicketLayoutOUT = item.PW_MainPrinterTicketLayoutOUT;
            Manager.Instance.PresetWeightCfg.SecondaryPrinterTicketLayoutIN = item.PW_SecondaryPrinterTicketLayoutIN;
            Manager.Instance.PresetWeightCfg.SecondaryPrinterTicketLayoutOUT = item.PW_SecondaryPrinterTicketLayoutOUT;

            DoubleWeighingCatalogue.PW.Configuration.PresetWeightCfgDbManager.PresetWeightCfgDbMgr.Update(DoubleWeighingCatalogue.Configuration.Manager.Instance.PresetWeightCfg);

            Manager.Instance.QUALETROCfg.MainPrinterTicketLayoutIN = item.QUALETRO_MainPrinterTicketLayoutIN;
            Manager.Instance.QUALETROCfg.MainPrinterTicketLayoutOUT = item.QUALETRO_MainPrinterTicketLayoutOUT;
            Manager.Instance.QUALETROCfg.SecondaryPrinterTicketLayoutIN = item.QUALETRO_SecondaryPrinterTicketLayoutIN;
            Manager.Instance.QUALETROCfg.SecondaryPrinterTicketLayoutOUT = item.QUALETRO_SecondaryPrinterTicketLayoutOUT;

            DoubleWeighingCatalogue.QUALETRO.Configuration.QUALETROCfgDbManager.QUALETROCfgDbMgr.Update(DoubleWeighingCatalogue.Configuration.Manager.Instance.QUALETROCfg);

            // Returns 1 once all four saves have been called; their return values are not
            // inspected.
            return 1;
        }

        protected override int CheckTable(IDbCommand command)
        {
            // No table exists to check, so both table hooks return 0 without touching the command.
            return 0;
        }

        protected override int CreateTable(IDbCommand command)
        {
            return 0;
        }

    }
}
