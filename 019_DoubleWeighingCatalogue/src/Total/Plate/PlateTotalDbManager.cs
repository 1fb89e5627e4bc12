/*
 * Gives one total line per PlateCode among completed weighings, through the lazily built singleton
 * PlateTotalDbMgr.
 */
namespace DoubleWeighingCatalogue.Total.Plate
{
    /// <summary>
    /// Totals by PlateCode of the completed weighings.
    /// </summary>
    public class PlateTotalDbManager : ACodeTotalDbManager
    {
        private static PlateTotalDbManager pPlateTotalDbMgr;

        public static PlateTotalDbManager PlateTotalDbMgr
        {
            get { return pPlateTotalDbMgr ?? (pPlateTotalDbMgr = new PlateTotalDbManager()); }
        }

        /// <summary>
        /// This initialiser runs before the constructor body, so the Header caption receives the
        /// plate catalogue's header.
        /// </summary>
        private string pTextHeader = Catalogue.Plate.PlateDbManager.PlateDbMgr.TextHeader;

        private PlateTotalDbManager()
        {
            AddCaption("Header", pTextHeader);
            AddCaption("Code", Catalogue.Plate.PlateDbManager.PlateDbMgr.GetCaption("Code"));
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
            // Must name a string property of Weighing and a column of its table, because the base
            // class reads it both by reflection and in SQL.
            get { return "PlateCode"; }
        }
    }
}
