/*
 * Opens a read-only search dialog over the QUALETRO totals archive, with editing and deleting
 * turned off. Rows are shown through the code/description total templates, and the user filters by
 * code and by a from/to range of the second weighing date.
 */
using AdvUIDataManager;
using AdvUIDataManager.List;

namespace DoubleWeighingCatalogue.Total.QUALETRO
{
    public class QUALETROTotalList
    {
        /// <summary>
        /// A read-only search over the qualetro totals, by code and by the date of the second weighing.
        /// </summary>
        public static void Show()
        {
            EditableObjectListManager<ItemTotal> list = new EditableObjectListManager<ItemTotal>();
            list.Caption = QUALETROTotalDbManager.QUALETROTotalDbMgr.TextHeader;
            list.EditEnabled = false;
            list.DeleteEnabled = false;
            list.DataManager = QUALETROTotalDbManager.QUALETROTotalDbMgr;
            list.DataTemplate = new CodeDescTotListTemplate();
            list.DetailsDataTemplate = new CodeDescTotListZoomInTemplate();
            list.AddItem(new TextBoxItem() { CustomHeaderText = Localization.Resource.txt_QUALETROCode, BindingDataMember = "Code", ColumnName = "RecallCode" });
            // The from and to items both use the column DateTimeOUT, so together they bound one
            // date range on it.
            list.AddItem(new DateFromItem() { CustomHeaderText = Localization.Resource.txt_SecondDateFrom, ColumnName = "DateTimeOUT" });
            list.AddItem(new DateToItem() { CustomHeaderText = Localization.Resource.txt_SecondDateTo, ColumnName = "DateTimeOUT" });
            list.ShowSearchDialog();
        }
    }
}
