/*
 * Gives one total line per CustomerCode among completed weighings, through the lazily built
 * singleton CustomerTotalDbMgr.
 */
namespace DoubleWeighingCatalogue.Total.Customer
{
    /// <summary>
    /// Totals by CustomerCode of the completed weighings.
    /// </summary>
    public class CustomerTotalDbManager : ACodeTotalDbManager
    {
        private static CustomerTotalDbManager pCustomerTotalDbMgr;

        public static CustomerTotalDbManager CustomerTotalDbMgr
        {
            get { return pCustomerTotalDbMgr ?? (pCustomerTotalDbMgr = new CustomerTotalDbManager()); }
        }

        /// <summary>
        /// This initialiser runs before the constructor body, so the Header caption receives the
        /// customer catalogue's header.
        /// </summary>
        private string pTextHeader = Catalogue.Customer.CustomerDbManager.CustomerDbMgr.TextHeader;

        private CustomerTotalDbManager()
        {
            AddCaption("Header", pTextHeader);
            AddCaption("Code", Catalogue.Customer.CustomerDbManager.CustomerDbMgr.GetCaption("Code"));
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
            get { return "CustomerCode"; }
        }
    }
}
