/*
 * Gives the partial totals as a single line over weighings completed since the last partial reset,
 * through the lazily built singleton PartialTotDbMgr.
 */
namespace DoubleWeighingCatalogue.Total.Partial
{
    /// <summary>
    /// Partial totals of the completed weighings.
    /// </summary>
    public class PartialTotDbManager : ACodeTotalDbManager
    {
        private static PartialTotDbManager pPartialTotDbMgr;

        public static PartialTotDbManager PartialTotDbMgr
        {
            get { return pPartialTotDbMgr ?? (pPartialTotDbMgr = new PartialTotDbManager()); }
        }

        private string pTextHeader = Localization.Resource.txt_PartialTot;

        private PartialTotDbManager()
        {
            AddCaption("Header", pTextHeader);
            AddCaption("Net", Localization.Resource.txt_NetWeight);
            AddCaption("WeighingNumber", Localization.Resource.txt_Weighing);
        }

        public override string TextHeader
        {
            get { return pTextHeader; }
            set { pTextHeader = value; }
        }

        protected override string Code
        {
            // Null gives one line with no per-code split.
            get { return null; }
        }

        protected override string Condition
        {
            // Evaluated on each read, so a new reset date applies to the next query without
            // rebuilding the singleton.
            get { return partialCondition(); }
        }

        /// <summary>
        /// The weighings completed since the last reset of the partial totals.
        /// </summary>
        private static string partialCondition()
        {
            PartialDate.PartialDate partialDate = PartialDate.PartialDateManager.PartialDateMgr.GetCurrent();
            // With no current partial date or no reset time there is no condition, so the totals
            // cover every completed weighing.
            if (partialDate == null || partialDate.LastResetPartialTot == null) return null;
            // DBLib.Utility.GetValue renders the reset time into the SQL text; the >= includes
            // weighings finished at exactly that moment.
            return string.Format("[DateTimeOUT] >= {0}", DBLib.Utility.GetValue(partialDate.LastResetPartialTot));
        }
    }
}
