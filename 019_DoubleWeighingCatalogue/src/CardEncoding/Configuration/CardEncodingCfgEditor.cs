/*
 * Opens an editor window on the stored card-encoding row. It binds the row returned by
 * Configuration and uses the singleton manager for captions, help text and the choice lists
 * registered in its constructor, so every BindingDataMember here must match one of those column
 * names. Items are added in display order, and the window is shown last.
 */
using AdvUIDataManager.Editor;
using AdvUIDataManager;
using AdvUIControls;
using DoubleWeighingCatalogue.Configuration;
using DoubleWeighingCatalogue.ADR.Configuration;
using JalroLor.GlobalString;

namespace DoubleWeighingCatalogue.CardEncoding.Configuration
{
    public class CardEncodingCfgEditor
    {
        public static void Show()
        {
            EditorManager<CardEncodingCfg> editor = new EditorManager<CardEncodingCfg>();

            editor.DataSource = CardEncodingCfgDbManager.CardEncodingCfgDbMgr.Configuration;
            editor.EditorCaption = CardEncodingCfgDbManager.CardEncodingCfgDbMgr.TextHeader;
            editor.DataManager = CardEncodingCfgDbManager.CardEncodingCfgDbMgr;
            editor.HelpVisible = true;
            editor.RowsNumber = 4;

            editor.AddItem(new RadioButtonBoxItem() { BindingDataMember = "CodeType" });
            editor.AddItem(new RadioButtonBoxItem() { BindingDataMember = "LinkType" });

            editor.AddItem(new CheckBoxItem() { BindingDataMember = "AutoWeighing" });
            editor.AddItem(new TextBoxItem() { BindingDataMember = "Timeout", VirtualKeyboardType = AdvUITextBox.DataTypeEnum.Integer });

            editor.AddItem(new CheckBoxItem() { BindingDataMember = "NeutralRange" });
            editor.AddItem(new TextBoxItem() { BindingDataMember = "NeutralLength", VirtualKeyboardType = AdvUITextBox.DataTypeEnum.Integer });
            editor.AddItem(new TextBoxItem() { BindingDataMember = "NeutralFrom", VirtualKeyboardType = AdvUITextBox.DataTypeEnum.Integer });
            editor.AddItem(new TextBoxItem() { BindingDataMember = "InitialCheckCode", VirtualKeyboardType = AdvUITextBox.DataTypeEnum.Integer });

            // The input-weighing option can be changed only when the ADR settings enable
            // AlphanumericCode or PlateCode. A null flag counts as false.
            editor.AddItem(new CheckBoxItem() { 
                BindingDataMember = "CreateInputWeighing",
                Enabled = ((ADRCfgDbManager.ADRCfgDbMgr.Configuration.AlphanumericCode ?? false) || (ADRCfgDbManager.ADRCfgDbMgr.Configuration.PlateCode ?? false)) ? true : false});

            editor.ShowWindow();
        }
    }
}
