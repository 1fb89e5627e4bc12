/*
 * Builds and shows the editing window for the preset weight settings. It takes the row from
 * PresetWeightCfgDbMgr.Configuration and binds one control to each setting by property name. The
 * four layout lists are filled from the printer layouts whose names match "PW*".
 */
using AdvUIControls;
using AdvUIDataManager;

namespace DoubleWeighingCatalogue.PW.Configuration
{
    public class PresetWeightCfgEditor
    {
        /// <summary>
        /// Opens the editor on the settings row; the layouts offered are those named "PW*".
        /// </summary>
        public static void Show()
        {
            // Lists show 8 entries per page when the primary screen is at least 600 pixels high,
            // otherwise 5; for example, a 480-pixel-high screen gets 5.
            int pageItemsNumber = System.Windows.Forms.Screen.PrimaryScreen.Bounds.Height >= 600 ? 8 : 5;
            // One array serves all four layout lists; a chosen name longer than Layout_Max_Length
            // is rejected by the repository when the row is written.
            string[] layouts = ManagedFramework.Device.Printer.PrinterManager.GetLayoutsList("PW*").ToArray();

            AdvUIDataManager.Editor.EditorManager<PresetWeightCfg> manager = new AdvUIDataManager.Editor.EditorManager<PresetWeightCfg>();
            // Null when the manager has not been initialized or the read failed.
            manager.DataSource = PresetWeightCfgDbManager.PresetWeightCfgDbMgr.Configuration;
            manager.EditorCaption = PresetWeightCfgDbManager.PresetWeightCfgDbMgr.TextHeader;
            // The data manager holds the captions and PrintEnabled choices, registered under the
            // same names used as BindingDataMember below.
            manager.DataManager = PresetWeightCfgDbManager.PresetWeightCfgDbMgr;
            manager.HelpVisible = true;
            manager.RowsNumber = 4;
            manager.AddItem(new SwitchButtonItem { BindingDataMember = "Enabled" });
            manager.AddItem(new RadioButtonBoxItem { BindingDataMember = "PrintEnabled", GridRowSize = 150 });
            manager.AddItem(new ListItem { BindingDataMember = "MainPrinterTicketLayoutIN", PageItemsNumber = pageItemsNumber, StringData = layouts });
            manager.AddItem(new ListItem { BindingDataMember = "MainPrinterTicketLayoutOUT", PageItemsNumber = pageItemsNumber, StringData = layouts });
            manager.AddItem(new ListItem { BindingDataMember = "SecondaryPrinterTicketLayoutIN", PageItemsNumber = pageItemsNumber, StringData = layouts });
            manager.AddItem(new ListItem { BindingDataMember = "SecondaryPrinterTicketLayoutOUT", PageItemsNumber = pageItemsNumber, StringData = layouts });
            // At most two characters on the integer keyboard, so a copy count up to 99.
            manager.AddItem(new TextBoxItem { BindingDataMember = "TicketCopiesNumberIN", MaxLength = 2, VirtualKeyboardType = AdvUITextBox.DataTypeEnum.Integer });
            manager.AddItem(new TextBoxItem { BindingDataMember = "TicketCopiesNumberOUT", MaxLength = 2, VirtualKeyboardType = AdvUITextBox.DataTypeEnum.Integer });
            // The last control, which maps to the BlockNegativeWeighings column.
            manager.AddItem(new CheckBoxItem { BindingDataMember = "BlockNegativeWeighings" });
            manager.ShowWindow();
        }
    }
}
