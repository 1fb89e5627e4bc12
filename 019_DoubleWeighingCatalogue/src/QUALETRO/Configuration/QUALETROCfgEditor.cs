/*
 * Opens the editing window for the QUALETRO settings row. The data source comes from
 * QUALETROCfgDbMgr.Configuration and each control binds a QUALETROCfg property by name. The layout
 * lists offer the printer layouts matching "QUALETRO*".
 */
using AdvUIControls;
using AdvUIDataManager;

namespace DoubleWeighingCatalogue.QUALETRO.Configuration
{
    public class QUALETROCfgEditor
    {
        /// <summary>
        /// Opens the editor on the settings row; the layouts offered are those named "QUALETRO*".
        /// </summary>
        public static void Show()
        {
            // 8 entries per list page on screens 600 pixels high or more, 5 below; a
            // 768-pixel-high screen gets 8.
            int pageItemsNumber = System.Windows.Forms.Screen.PrimaryScreen.Bounds.Height >= 600 ? 8 : 5;
            // Shared by all four layout lists; names longer than Layout_Max_Length make the
            // repository throw when the row is saved.
            string[] layouts = ManagedFramework.Device.Printer.PrinterManager.GetLayoutsList("QUALETRO*").ToArray();

            AdvUIDataManager.Editor.EditorManager<QUALETROCfg> manager = new AdvUIDataManager.Editor.EditorManager<QUALETROCfg>();
            // Null if Init has not run or reading the row failed.
            manager.DataSource = QUALETROCfgDbManager.QUALETROCfgDbMgr.Configuration;
            manager.EditorCaption = QUALETROCfgDbManager.QUALETROCfgDbMgr.TextHeader;
            // Supplies the captions and PrintEnabled choices registered under the names used as
            // BindingDataMember here.
            manager.DataManager = QUALETROCfgDbManager.QUALETROCfgDbMgr;
            manager.HelpVisible = true;
            manager.RowsNumber = 4;
            manager.AddItem(new SwitchButtonItem { BindingDataMember = "Enabled" });
            manager.AddItem(new RadioButtonBoxItem { BindingDataMember = "PrintEnabled", GridRowSize = 150 });
            manager.AddItem(new ListItem { BindingDataMember = "MainPrinterTicketLayoutIN", PageItemsNumber = pageItemsNumber, StringData = layouts });
            manager.AddItem(new ListItem { BindingDataMember = "MainPrinterTicketLayoutOUT", PageItemsNumber = pageItemsNumber, StringData = layouts });
            manager.AddItem(new ListItem { BindingDataMember = "SecondaryPrinterTicketLayoutIN", PageItemsNumber = pageItemsNumber, StringData = layouts });
            manager.AddItem(new ListItem { BindingDataMember = "SecondaryPrinterTicketLayoutOUT", PageItemsNumber = pageItemsNumber, StringData = layouts });
            // Two characters at most with the integer keyboard, so at most 99 copies.
            manager.AddItem(new TextBoxItem { BindingDataMember = "TicketCopiesNumberIN", MaxLength = 2, VirtualKeyboardType = AdvUITextBox.DataTypeEnum.Integer });
            manager.AddItem(new TextBoxItem { BindingDataMember = "TicketCopiesNumberOUT", MaxLength = 2, VirtualKeyboardType = AdvUITextBox.DataTypeEnum.Integer });
            // This control takes the place of BlockNegativeWeighings in the preset weight editor.
            manager.AddItem(new CheckBoxItem { BindingDataMember = "AlphanumericCode" });
            manager.ShowWindow();
        }
    }
}
