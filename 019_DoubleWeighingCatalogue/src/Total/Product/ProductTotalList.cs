/*
 * Opens a read-only search dialog over the product totals, filtered by product code and by a date
 * range on DateTimeOUT.
 */
using AdvUIDataManager;
using AdvUIDataManager.List;

namespace DoubleWeighingCatalogue.Total.Product
{
    public class ProductTotalList
    {
        /// <summary>
        /// A read-only search over the product totals, by code and by the date of the second weighing.
        /// </summary>
        public static void Show()
        {
            EditableObjectListManager<ItemTotal> list = new EditableObjectListManager<ItemTotal>();
            list.Caption = ProductTotalDbManager.ProductTotalDbMgr.TextHeader;
            list.EditEnabled = false;
            // Total lines are derived from weighings, so editing and deleting are turned off.
            list.DeleteEnabled = false;
            list.DataManager = ProductTotalDbManager.ProductTotalDbMgr;
            list.DataTemplate = new CodeDescTotListTemplate();
            list.DetailsDataTemplate = new CodeDescTotListZoomInTemplate();
            // Binds the search box to ItemTotal.Code and filters on ProductCode, the column that
            // ProductTotalDbManager groups by, under the catalogue's Code caption.
            list.AddItem(new TextBoxItem() { CustomHeaderText = Catalogue.Product.ProductDbManager.ProductDbMgr.GetCaption("Code"), BindingDataMember = "Code", ColumnName = "ProductCode" });
            // Both date items point at DateTimeOUT, which gives a range on the second weighing.
            list.AddItem(new DateFromItem() { CustomHeaderText = Localization.Resource.txt_SecondDateFrom, ColumnName = "DateTimeOUT" });
            list.AddItem(new DateToItem() { CustomHeaderText = Localization.Resource.txt_SecondDateTo, ColumnName = "DateTimeOUT" });
            list.ShowSearchDialog();
        }
    }
}
