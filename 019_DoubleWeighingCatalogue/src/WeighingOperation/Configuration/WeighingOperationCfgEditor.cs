/*
 * Opens a generic editor window on the stored weighing-operation configuration. It wires the
 * shared data manager in for captions and choices, then adds one control per editable field before
 * showing the window.
 */
using AdvUIControls;
using AdvUIDataManager;
using AdvUIDataManager.Editor;
using DBLib;

namespace DoubleWeighingCatalogue.WeighingOperation.Configuration
{
    public class  WeighingOperationCfgEditor
    {
        #region Public methods

        public static void Show()
        {
            EditorManager<WeighingOperationCfg> lEditor = new EditorManager<WeighingOperationCfg>();

            // Configuration may create or update the stored row and returns null on failure, and
            // that result becomes the editor's data source as it is.
            lEditor.DataSource = WeighingOperationCfgDbManager.WeighingOperationCfgDbMgr.Configuration;

            lEditor.EditorCaption   = WeighingOperationCfgDbManager.WeighingOperationCfgDbMgr.TextHeader;
            lEditor.DataManager     = WeighingOperationCfgDbManager.WeighingOperationCfgDbMgr;
            lEditor.HelpVisible     = false;
            lEditor.RowsNumber      = 4;

            lEditor.AddItem(new TextBoxItem             { BindingDataMember = "MinNet"                  , VirtualKeyboardType = AdvUITextBox.DataTypeEnum.Float });
            lEditor.AddItem(new SwitchButtonItem        { BindingDataMember = "WaitMinWeight"           });
            // The bound property names match those given captions and choices in the manager's
            // constructor.
            lEditor.AddItem(new RadioButtonBoxItem      { BindingDataMember = "IncreaseProgressiveNumber", GridRowSize = 150 });
            lEditor.AddItem(new RadioButtonBoxItem      { BindingDataMember = "PrintProgressiveNumber"   , GridRowSize = 150 });
            lEditor.AddItem(new CheckBoxItem            { BindingDataMember = "StopOnMaxWeightExceeded" });
            lEditor.AddItem(new SwitchButtonItem        { BindingDataMember = "ResetData"               });
            lEditor.AddItem(new RadioButtonBoxItem      { BindingDataMember = "PrintSerialNumber"       , GridRowSize = 150 });

            // OfflineMode can be changed only when the database configuration's param_Remote
            // equals 2; this is checked once, when the window is built.
            lEditor.AddItem(new CheckBoxItem            { BindingDataMember = "OfflineMode"             ,Enabled = (DBLib.DB.DBCfgDbManager.DBCfgDbMgr.Configuration.param_Remote == 2)});
            lEditor.ShowWindow();
        }

        #endregion Public methods
    }
}
