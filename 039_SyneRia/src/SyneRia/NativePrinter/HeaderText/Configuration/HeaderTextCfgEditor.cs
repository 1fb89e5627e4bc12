/*
 * Builds and opens an editor window for the stored header-text configuration. It binds five text
 * boxes of at most 42 characters and one check box to the record from
 * HeaderTextCfgDbManager.Configuration, so opening it inserts a default row when the table is
 * empty.
 */
using AdvUIDataManager.Editor;
using AdvUIDataManager;

namespace SyneRia.NativePrinter.HeaderText.Configuration
{
    public class HeaderTextCfgEditor
    {
        public static void Show()
        {
            EditorManager<HeaderTextCfg> editorCfg = new EditorManager<HeaderTextCfg>();

            // Configuration is read once here, so the editor works on that single object.
            editorCfg.DataSource = HeaderTextCfgDbManager.HeaderTextCfgDbMgr.Configuration;
            editorCfg.EditorCaption = HeaderTextCfgDbManager.HeaderTextCfgDbMgr.TextHeader;
            editorCfg.DataManager = HeaderTextCfgDbManager.HeaderTextCfgDbMgr;
            editorCfg.HelpVisible = false;
            // Six rows fit the five text boxes plus the totals check box added below.
            editorCfg.RowsNumber = 6;

            
            // Text1
            TextBoxItem txtItemText1 = new TextBoxItem();
            txtItemText1.BindingDataMember = "Text1";
            // 42 matches the NVARCHAR(42) columns and the repository's length messages.
            txtItemText1.MaxLength = 42;
            editorCfg.AddItem(txtItemText1);

            // Text2
            TextBoxItem txtItemText2 = new TextBoxItem();
            txtItemText2.BindingDataMember = "Text2";
            txtItemText2.MaxLength = 42;
            editorCfg.AddItem(txtItemText2);

            // Text3
            TextBoxItem txtItemText3 = new TextBoxItem();
            txtItemText3.BindingDataMember = "Text3";
            txtItemText3.MaxLength = 42;
            editorCfg.AddItem(txtItemText3);

            // Text4
            TextBoxItem txtItemText4 = new TextBoxItem();
            txtItemText4.BindingDataMember = "Text4";
            txtItemText4.MaxLength = 42;
            editorCfg.AddItem(txtItemText4);

            // Text5
            TextBoxItem txtItemText5 = new TextBoxItem();
            txtItemText5.BindingDataMember = "Text5";
            txtItemText5.MaxLength = 42;
            editorCfg.AddItem(txtItemText5);

            CheckBoxItem checkBoxTotalTicketEnabled = new CheckBoxItem();
            checkBoxTotalTicketEnabled.BindingDataMember = "TotalTicketEnabled";
            editorCfg.AddItem(checkBoxTotalTicketEnabled);

            // Opened only after all items are added, so every field is present when the window
            // appears.
            editorCfg.ShowWindow();
        }
    }

}
