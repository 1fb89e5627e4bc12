/*
 * Opens a read-only dialog that lists weighings still waiting for their second weighing, so the
 * user can pick one to recall. It uses the shared weighing data manager as its source and shows
 * each row with the zoom-out and zoom-in card templates. The manager's Filter is narrowed for the
 * dialog and set back to its earlier value afterwards.
 */
using DBLib.DataManager;

namespace DoubleWeighingCatalogue.QUALETRO
{
    public class QUALETROWeighingList
    {
        /// <summary>
        /// Mostra il catalogo
        /// </summary>
        public static void Show(bool closeFormOnSelectedItem)
        {
            AdvUIDataManager.List.EditableObjectListManager<Weighing.Weighing> var = new AdvUIDataManager.List.EditableObjectListManager<Weighing.Weighing>();
            
            var.CloseFormOnSelectedItem = closeFormOnSelectedItem;
            var.Caption = Localization.Resource.txt_RegistryDataRecall;
            var.EditEnabled = false;

            var.DataManager = Weighing.WeighingDbManager.WeighingDbMgr;

            var.DataTemplate = new QUALETROWeighingListZoomOutTemplate();

            var.DetailsDataTemplate = new QUALETROWeighingListZoomInTemplate();

            // The old filter is saved because the shared manager's filter is changed here and is
            // put back after the dialog. An empty filter gets a new WHERE clause; any other filter
            // has the condition added with AND.
            var originalFilter = Weighing.WeighingDbManager.WeighingDbMgr.Filter;
            if (string.IsNullOrEmpty(Weighing.WeighingDbManager.WeighingDbMgr.Filter))
            {
                Weighing.WeighingDbManager.WeighingDbMgr.Filter = string.Format("WHERE OperationType = {0} AND Status = '{1}'", 2, "FirstWeighing");
            }
            else
            {
                Weighing.WeighingDbManager.WeighingDbMgr.Filter += string.Format(" AND OperationType = {0} AND Status = '{1}'", 2, "FirstWeighing");
            }

            var.AddItem(new AdvUIDataManager.TextBoxItem() { BindingDataMember = "RecallCode" });
            var.AddItem(new AdvUIDataManager.DateItem() { BindingDataMember = "FirstData" });
            var.ShowListDialog();

            Weighing.WeighingDbManager.WeighingDbMgr.Filter = originalFilter;
        }
    }
}
