/*
 * Opens the configuration editor for the card encoding settings. Show binds a new EditorManager to
 * the shared manager's current Configuration record, caption and data manager. It then adds one
 * input per editable property, naming each input by the property it edits, and displays the
 * window.
 */
using Catalogue.Localization;

using AdvUIControls;

using AdvUIDataManager;

using AdvUIDataManager.Editor;







namespace Catalogue.CardEncoding.Configuration

{
    public class CardEncodingCfgEditor

    {

        public static void Show()

        {

            EditorManager<CardEncodingCfg> mEditorMgr = new EditorManager<CardEncodingCfg>();

            // Reading Configuration here may insert the default record on first use, and it
            // returns null before Init has run.
            mEditorMgr.DataSource = CardEncodingCfgDbManager.CardEncodingCfgDbMgr.Configuration;

            mEditorMgr.EditorCaption = CardEncodingCfgDbManager.CardEncodingCfgDbMgr.TextHeader;

            mEditorMgr.DataManager = CardEncodingCfgDbManager.CardEncodingCfgDbMgr;

            mEditorMgr.HelpVisible = true;

            mEditorMgr.RowsNumber = 4;



            //RadioButtonBoxItem
            mEditorMgr.AddItem(new RadioButtonBoxItem() { BindingDataMember = "CodeType" });

            // CodeType and LinkType use radio boxes whose choices come from the AddDataSourceItem
            // calls in the manager's constructor; the four numeric fields below open a numeric
            // virtual keyboard.
            mEditorMgr.AddItem(new RadioButtonBoxItem() { BindingDataMember = "LinkType" });

            mEditorMgr.AddItem(new CheckBoxItem() { BindingDataMember = "AutoWeighing" });

            mEditorMgr.AddItem(new CheckBoxItem() { BindingDataMember = "CreateIfMissing" });

            mEditorMgr.AddItem(new CheckBoxItem() { BindingDataMember = "NeutralRange" });

            mEditorMgr.AddItem(new TextBoxItem() { BindingDataMember = "NeutralLength", VirtualKeyboardType = AdvUITextBox.DataTypeEnum.NUMERIC });

            mEditorMgr.AddItem(new TextBoxItem() { BindingDataMember = "NeutralFrom", VirtualKeyboardType = AdvUITextBox.DataTypeEnum.NUMERIC });

            mEditorMgr.AddItem(new TextBoxItem() { BindingDataMember = "InitialCheckCode", VirtualKeyboardType = AdvUITextBox.DataTypeEnum.NUMERIC });

            mEditorMgr.AddItem(new TextBoxItem() { BindingDataMember = "Timeout", VirtualKeyboardType = AdvUITextBox.DataTypeEnum.NUMERIC });
            mEditorMgr.ShowWindow();



        }

    }
}
