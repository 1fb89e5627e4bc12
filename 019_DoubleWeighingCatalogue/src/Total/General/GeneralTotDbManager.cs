/*
 * Gives the general totals as a single line over completed weighings, with no code, through the
 * lazily built singleton GeneralTotDbMgr.
 */
namespace DoubleWeighingCatalogue.Total.General
{
    /// <summary>
    /// General totals of the completed weighings.
    /// </summary>
    public class GeneralTotDbManager : ACodeTotalDbManager
    {
        private static GeneralTotDbManager pGeneralTotDbMgr;

        public static GeneralTotDbManager GeneralTotDbMgr
        {
            get { return pGeneralTotDbMgr ?? (pGeneralTotDbMgr = new GeneralTotDbManager()); }
        }

        private string pTextHeader = Localization.Resource.txt_GeneralTot;

        private GeneralTotDbManager()
        {
            // No Code caption is added, since these lines carry no code.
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
            // Null makes the base class skip the per-code split: init sums the whole filter once
            // and Count returns 1.
            get { return null; }
        }
    }
}
