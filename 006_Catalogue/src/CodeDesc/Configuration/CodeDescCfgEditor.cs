/*
 * Opens an editor window on the record returned by the manager's Configuration property. The
 * editor has five rows, a switch bound to Enabled, and a text box bound to CustomTextHeader that
 * uses the string virtual keyboard.
 */
using AdvUIControls;
using AdvUIDataManager;
using AdvUIDataManager.Editor;
using Catalogue.Localization;
using Renvaren.UIElements;
using System.Windows.Forms;
using Catalogue.CodeDesc.Configuration;
using AdvUIDataManager.List;

namespace Catalogue.CodeDesc.Configuration
{
    public class CodeDescCfgEditor
    {
        public static void Show<T>(CodeDescCfgDbManager<T> dbManager)
            where T : CodeDescCfg
        {
            EditorManager<T> eMan = new EditorManager<T>();

            // Reading Configuration loads the stored record, inserting a default one first when
            // the table has none.
            eMan.DataSource = dbManager.Configuration;
            eMan.DataManager = dbManager;
            eMan.EditorCaption = dbManager.TextHeader;
            eMan.RowsNumber = 5;

            SwitchButtonItem item = new SwitchButtonItem();
            item.BindingDataMember = "Enabled";
            eMan.AddItem(item);

            TextBoxItem textItem = new TextBoxItem();
            textItem.BindingDataMember = "CustomTextHeader";
            textItem.VirtualKeyboardType = AdvUITextBox.DataTypeEnum.STRING;
            eMan.AddItem(textItem);

            eMan.ShowWindow();
        }
    }
}
