/*
 * Opens a window that edits the stored double-weighing setting through one switch bound to
 * TxFirstWeighing, with the same manager supplying both the loaded object and the data access.
 */
using AdvUIDataManager;
using AdvUIDataManager.Editor;
using PrintedDataString.Configuration.Resource;

namespace PrintedDataString.Configuration.DoubleWeighing
{
  internal class DWeighingCfgEditor
  {
    public static void Show()
    {
      EditorManager<DWeighingCfg> edt = new EditorManager<DWeighingCfg>();
      // Reading Configuration inserts a default row first if the table is empty, and can yield
      // null on error.
      edt.DataSource = DWeighingCfgDbManager.DWeighingCfgDbMgr.Configuration;
      edt.DataManager = DWeighingCfgDbManager.DWeighingCfgDbMgr;
      edt.EditorCaption = Resource.Resource.CaptionCfgDW;
      edt.RowsNumber = 4;

      SwitchButtonItem si_TxFirstWeighing = new SwitchButtonItem();
      si_TxFirstWeighing.BindingDataMember = "TxFirstWeighing";
      edt.AddItem(si_TxFirstWeighing);

      edt.ShowWindow();
    }
  }
}
