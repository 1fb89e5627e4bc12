/*
 * Gives totals by RecallCode, restricted to weighings of the PDR operation type, through the
 * lazily built singleton PDRTotalDbMgr.
 */
namespace DoubleWeighingCatalogue.Total.PDR
{
    /// <summary>
    /// Totals by RecallCode of the completed weighings.
    /// </summary>
    public class PDRTotalDbManager : ACodeTotalDbManager
    {
        private static PDRTotalDbManager pPDRTotalDbMgr;

        public static PDRTotalDbManager PDRTotalDbMgr
        {
            get { return pPDRTotalDbMgr ?? (pPDRTotalDbMgr = new PDRTotalDbManager()); }
        }

        private string pTextHeader = Localization.Resource.txt_PredetWeightDataRecall;

        private PDRTotalDbManager()
        {
            // The header is the field's localized text, set before this body runs.
            AddCaption("Header", pTextHeader);
            AddCaption("Code", Localization.Resource.txt_PDRCode);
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
            // The QUALETRO totals group by the same column, so only Condition keeps the two apart.
            get { return "RecallCode"; }
        }

        protected override string Condition
        {
            // The base class merges this into every filter, giving for example 'WHERE
            // [DateTimeOUT] >= x AND OperationType = ' followed by OperationTypePDR.
            get { return string.Format("OperationType = {0}", Weighing.WeighingDbManager.OperationTypePDR); }
        }
    }
}
