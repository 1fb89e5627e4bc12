/*
 * Opens a read-only search dialog over the plate totals, filtered by plate code and by a date
 * range on DateTimeOUT.
 */
using AdvUIDataManager;
using AdvUIDataManager.List;

namespace DoubleWeighingCatalogue.Total.Plate
{
    public class PlateTotalList
    {
        /// <summary>
        /// A read-only search over the plate totals, by code and by the date of the second weighing.
        /// </summary>
        public static void Show()
        {
            EditableObjectListManager<ItemTotal> list = new EditableObjectListManager<ItemTotal>();
            list.Caption = PlateTotalDbManager.PlateTotalDbMgr.TextHeader;
            list.EditEnabled = false;
            // Total lines are derived from weighings, so editing and deleting are turned off.
            list.DeleteEnabled = false;
            list.DataManager = PlateTotalDbManager.PlateTotalDbMgr;
            list.DataTemplate = new CodeDescTotListTemplate();
            list.DetailsDataTemplate = new CodeDescTotListZoomInTemplate();
            // Binds the search box to ItemTotal.Code and filters on PlateCode, the column that
            // PlateTotalDbManager groups by, under the catalogue's Code caption.
            list.AddItem(new TextBoxItem() { CustomHeaderText = Catalogue.Plate.PlateDbManager.PlateDbMgr.GetCaption("Code"), BindingDataMember = "Code", ColumnName = "PlateCode" });
            // Both date items point at DateTimeOUT, which gives a range on the second weighing.
            list.AddItem(new DateFromItem() { CustomHeaderText = Localization.Resource.txt_SecondDateFrom, ColumnName = "DateTimeOUT" });
            list.AddItem(new DateToItem() { CustomHeaderText = Localization.Resource.txt_SecondDateTo, ColumnName = "DateTimeOUT" });
            list.ShowSearchDialog();
        }
    }
}
