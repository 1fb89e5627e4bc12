/*
 * Gives one total line per ProductCode among completed weighings, through the lazily built
 * singleton ProductTotalDbMgr.
 */
namespace DoubleWeighingCatalogue.Total.Product
{
    /// <summary>
    /// Totals by ProductCode of the completed weighings.
    /// </summary>
    public class ProductTotalDbManager : ACodeTotalDbManager
    {
        private static ProductTotalDbManager pProductTotalDbMgr;

        public static ProductTotalDbManager ProductTotalDbMgr
        {
            get { return pProductTotalDbMgr ?? (pProductTotalDbMgr = new ProductTotalDbManager()); }
        }

        /// <summary>
        /// This initialiser runs before the constructor body, so the Header caption receives the
        /// product catalogue's header.
        /// </summary>
        private string pTextHeader = Catalogue.Product.ProductDbManager.ProductDbMgr.TextHeader;

        private ProductTotalDbManager()
        {
            AddCaption("Header", pTextHeader);
            AddCaption("Code", Catalogue.Product.ProductDbManager.ProductDbMgr.GetCaption("Code"));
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
            get { return "ProductCode"; }
        }
    }
}
