/*
 * Opens a read-only search dialog over the partial totals, filtered by a from date and a to date
 * on the second weighing's DateTimeOUT.
 */
using AdvUIDataManager;
using AdvUIDataManager.List;

namespace DoubleWeighingCatalogue.Total.Partial
{
    public class PartialTotalList
    {
        /// <summary>
        /// A read-only search over the partial totals, by the date of the second weighing.
        /// </summary>
        public static void Show()
        {
            EditableObjectListManager<ItemTotal> list = new EditableObjectListManager<ItemTotal>();
            list.Caption = PartialTotDbManager.PartialTotDbMgr.TextHeader;
            // Total lines are derived from weighings, so editing and deleting are turned off.
            list.EditEnabled = false;
            list.DeleteEnabled = false;
            list.DataManager = PartialTotDbManager.PartialTotDbMgr;
            list.DataTemplate = new CodeDescTotListTemplate();
            list.DetailsDataTemplate = new CodeDescTotListZoomInTemplate();
            // The date range narrows the rows further within the manager's own reset condition.
            list.AddItem(new DateFromItem() { CustomHeaderText = Localization.Resource.txt_SecondDateFrom, ColumnName = "DateTimeOUT" });
            list.AddItem(new DateToItem() { CustomHeaderText = Localization.Resource.txt_SecondDateTo, ColumnName = "DateTimeOUT" });
            list.ShowSearchDialog();
        }
    }
}
