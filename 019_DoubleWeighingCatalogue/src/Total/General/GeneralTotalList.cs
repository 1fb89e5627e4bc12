/*
 * Opens a read-only search dialog over the general totals, filtered by a from date and a to date
 * on the second weighing's DateTimeOUT.
 */
using AdvUIDataManager;
using AdvUIDataManager.List;

namespace DoubleWeighingCatalogue.Total.General
{
    public class GeneralTotalList
    {
        /// <summary>
        /// A read-only search over the general totals, by the date of the second weighing.
        /// </summary>
        public static void Show()
        {
            EditableObjectListManager<ItemTotal> list = new EditableObjectListManager<ItemTotal>();
            list.Caption = GeneralTotDbManager.GeneralTotDbMgr.TextHeader;
            // Total lines are derived from weighings, so editing and deleting are turned off.
            list.EditEnabled = false;
            list.DeleteEnabled = false;
            list.DataManager = GeneralTotDbManager.GeneralTotDbMgr;
            list.DataTemplate = new CodeDescTotListTemplate();
            list.DetailsDataTemplate = new CodeDescTotListZoomInTemplate();
            // Both date items point at DateTimeOUT, which gives a range on when the second
            // weighing took place.
            list.AddItem(new DateFromItem() { CustomHeaderText = Localization.Resource.txt_SecondDateFrom, ColumnName = "DateTimeOUT" });
            list.AddItem(new DateToItem() { CustomHeaderText = Localization.Resource.txt_SecondDateTo, ColumnName = "DateTimeOUT" });
            list.ShowSearchDialog();
        }
    }
}
