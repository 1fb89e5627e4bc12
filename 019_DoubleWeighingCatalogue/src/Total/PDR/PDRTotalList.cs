/*
 * Opens a read-only search dialog over the PDR totals, filtered by recall code and by a date range
 * on DateTimeOUT.
 */
using AdvUIDataManager;
using AdvUIDataManager.List;

namespace DoubleWeighingCatalogue.Total.PDR
{
    public class PDRTotalList
    {
        /// <summary>
        /// A read-only search over the pdr totals, by code and by the date of the second weighing.
        /// </summary>
        public static void Show()
        {
            EditableObjectListManager<ItemTotal> list = new EditableObjectListManager<ItemTotal>();
            list.Caption = PDRTotalDbManager.PDRTotalDbMgr.TextHeader;
            // Total lines are derived from weighings, so editing and deleting are turned off.
            list.EditEnabled = false;
            list.DeleteEnabled = false;
            list.DataManager = PDRTotalDbManager.PDRTotalDbMgr;
            list.DataTemplate = new CodeDescTotListTemplate();
            list.DetailsDataTemplate = new CodeDescTotListZoomInTemplate();
            // Binds the search box to ItemTotal.Code and filters on RecallCode, the column that
            // PDRTotalDbManager groups by.
            list.AddItem(new TextBoxItem() { CustomHeaderText = Localization.Resource.txt_PDRCode, BindingDataMember = "Code", ColumnName = "RecallCode" });
            // Both date items point at DateTimeOUT, which gives a range on the second weighing.
            list.AddItem(new DateFromItem() { CustomHeaderText = Localization.Resource.txt_SecondDateFrom, ColumnName = "DateTimeOUT" });
            list.AddItem(new DateToItem() { CustomHeaderText = Localization.Resource.txt_SecondDateTo, ColumnName = "DateTimeOUT" });
            list.ShowSearchDialog();
        }
    }
}
