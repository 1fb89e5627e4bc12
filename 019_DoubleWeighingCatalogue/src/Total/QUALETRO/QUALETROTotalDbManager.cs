/*
 * Gives totals by RecallCode, restricted to weighings of the QUALETRO operation type, through the
 * lazily built singleton QUALETROTotalDbMgr.
 */
namespace DoubleWeighingCatalogue.Total.QUALETRO
{
    /// <summary>
    /// Totals by RecallCode of the completed weighings.
    /// </summary>
    public class QUALETROTotalDbManager : ACodeTotalDbManager
    {
        private static QUALETROTotalDbManager pQUALETROTotalDbMgr;

        public static QUALETROTotalDbManager QUALETROTotalDbMgr
        {
            get { return pQUALETROTotalDbMgr ?? (pQUALETROTotalDbMgr = new QUALETROTotalDbManager()); }
        }

        private string pTextHeader = Localization.Resource.txt_RegistryDataRecall;

        private QUALETROTotalDbManager()
        {
            AddCaption("Header", pTextHeader);
            AddCaption("Code", Localization.Resource.txt_QUALETROCode);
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
            // The PDR totals group by the same column, so only Condition keeps the two apart.
            get { return "RecallCode"; }
        }

        protected override string Condition
        {
            // The base class merges this into every filter, giving for example 'WHERE
            // [DateTimeOUT] >= x AND OperationType = ' followed by OperationTypeQUALETRO.
            get { return string.Format("OperationType = {0}", Weighing.WeighingDbManager.OperationTypeQUALETRO); }
        }
    }
}
