/*
 * Opens a read-only search dialog for customer totals, with edit and delete turned off and the
 * shared customer total manager as its data source. The user can filter by customer code and by a
 * date range.
 */
using AdvUIDataManager;
using AdvUIDataManager.List;
using DBLib.DataManager;

namespace DoubleWeighingCatalogue.Total.Customer
{
    public class CustomerTotalList
    {
        /// <summary>
        /// Mostra il catalogo
        /// </summary>
        public static void Show()
        {
            EditableObjectListManager<ItemTotal> var = new EditableObjectListManager<ItemTotal>();
            var.Caption = CustomerTotalDbManager.CustomerTotalDbMgr.TextHeader;
            var.EditEnabled = false;
            var.DeleteEnabled = false;

            var.DataManager = (CustomerTotalDbManager.CustomerTotalDbMgr);

            var.DataTemplate = new CodeDescTotListTemplate();

            var.DetailsDataTemplate = new CodeDescTotListZoomInTemplate();


            var.AddItem(new TextBoxItem() { CustomHeaderText = Catalogue.Customer.CustomerDbManager.CustomerDbMgr.GetCaption("Code"), BindingDataMember = "Code", ColumnName = "CustomerCode" });
            // Both date items use the DateTimeOUT column, so they set the start and end of one
            // range. The code field filters on CustomerCode but takes its header from the customer
            // catalogue caption.
            var.AddItem(new DateFromItem() { CustomHeaderText = Localization.Resource.txt_SecondDateFrom, ColumnName = "DateTimeOUT" });
            var.AddItem(new DateToItem() { CustomHeaderText = Localization.Resource.txt_SecondDateTo, ColumnName = "DateTimeOUT" });
            var.ShowSearchDialog();
        }

    }
}
