/*
 * Opens an editor window over the stored tare configuration, with two switch controls bound to
 * EnablePacks and EnablePacks1. The data source comes from TareCfgDbManager.Configuration, so Init
 * must already have run; otherwise that getter yields null and the editor gets a null DataSource.
 */
using AdvUIDataManager;
using AdvUIDataManager.Editor;

namespace TareComponent.Configuration
{
    public static class TareCfgEditor
    {
        public static void Show()
        {
            EditorManager<TareCfg> tareCfgEditor = new EditorManager<TareCfg>();
            tareCfgEditor.DataSource = TareCfgDbManager.TareCfgDbMgr.Configuration;
            tareCfgEditor.DataManager = TareCfgDbManager.TareCfgDbMgr;
            tareCfgEditor.EditorCaption = TareCfgDbManager.TareCfgDbMgr.TextHeader;
            tareCfgEditor.RowsNumber = 5;

            SwitchButtonItem enablePacks = new SwitchButtonItem();
            enablePacks.BindingDataMember = "EnablePacks";
            tareCfgEditor.AddItem(enablePacks);

            SwitchButtonItem enablePacks1 = new SwitchButtonItem();
            enablePacks1.BindingDataMember = "EnablePacks1";
            tareCfgEditor.AddItem(enablePacks1);

            tareCfgEditor.ShowWindow();
        }
    }
}
