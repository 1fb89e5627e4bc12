/*
 * Opens an editor window over the loaded scale configuration, with a radio group for
 * visualization, a combo box for the power-on scale and a switch for scale selection.
 */
using DBLib;
using AdvUIDataManager.Editor;
using AdvUIDataManager;
using CbScale;
using ScaleManager.Localization;
using AdvUIControls;

namespace ScaleManager.Configuration
{
    public static class ScaleCfgEditor
    {
        public static void Show()
        {
            var editorMgr = new EditorManager<ScaleCfg>();
            editorMgr.DataSource = ScaleCfgDbManager.ScaleCfgDbMgr.Configuration;
            editorMgr.DataManager = ScaleCfgDbManager.ScaleCfgDbMgr;
            editorMgr.EditorCaption= ScaleCfgDbManager.ScaleCfgDbMgr.TextHeader;
            editorMgr.RowsNumber = 5;
            // Binding names must match the ScaleCfg property names and the captions registered in
            // ScaleCfgDbManager's constructor.
            editorMgr.AddItem(new RadioButtonBoxItem() { BindingDataMember="Visualization" });
            editorMgr.AddItem(new ComboBoxItem() { BindingDataMember = "PowerOnScale" });
            editorMgr.AddItem(new SwitchButtonItem() { BindingDataMember = "SelectionScale" });
            editorMgr.ShowWindow();                          
        }
    }
}
