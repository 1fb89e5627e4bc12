/*
 * Builds and opens the editor window for the ADR settings, bound to the configuration row and data
 * manager of ADRCfgDbManager.ADRCfgDbMgr. Each added item is tied through BindingDataMember to the
 * ADRCfg property of the same name. The window is shown only after every item has been added.
 */
using AdvUIControls;
using AdvUIDataManager;

namespace DoubleWeighingCatalogue.ADR.Configuration
{
    public class ADRCfgEditor
    {
        /// <summary>
        /// Opens the editor on the settings row; the layouts offered are those named "ADR*".
        /// </summary>
        public static void Show()
        {
            // Eight list entries per page on screens at least 600 pixels tall, five otherwise; a
            // 768-pixel screen gets 8, a 480-pixel one gets 5.
            int pageItemsNumber = System.Windows.Forms.Screen.PrimaryScreen.Bounds.Height >= 600 ? 8 : 5;
            // Read once and shared by all four layout lists, so each offers the same names; only
            // layouts matching the ADR* pattern appear.
            string[] layouts = ManagedFramework.Device.Printer.PrinterManager.GetLayoutsList("ADR*").ToArray();

            AdvUIDataManager.Editor.EditorManager<ADRCfg> manager = new AdvUIDataManager.Editor.EditorManager<ADRCfg>();
            manager.DataSource = ADRCfgDbManager.ADRCfgDbMgr.Configuration;
            manager.EditorCaption = ADRCfgDbManager.ADRCfgDbMgr.TextHeader;
            manager.DataManager = ADRCfgDbManager.ADRCfgDbMgr;
            manager.HelpVisible = true;
            manager.RowsNumber = 4;
            manager.AddItem(new SwitchButtonItem { BindingDataMember = "Enabled" });
            manager.AddItem(new RadioButtonBoxItem { BindingDataMember = "PrintEnabled", GridRowSize = 150 });
            manager.AddItem(new ListItem { BindingDataMember = "MainPrinterTicketLayoutIN", PageItemsNumber = pageItemsNumber, StringData = layouts });
            manager.AddItem(new ListItem { BindingDataMember = "MainPrinterTicketLayoutOUT", PageItemsNumber = pageItemsNumber, StringData = layouts });
            manager.AddItem(new ListItem { BindingDataMember = "SecondaryPrinterTicketLayoutIN", PageItemsNumber = pageItemsNumber, StringData = layouts });
            manager.AddItem(new ListItem { BindingDataMember = "SecondaryPrinterTicketLayoutOUT", PageItemsNumber = pageItemsNumber, StringData = layouts });
            // MaxLength 2 caps entry at two characters, so at most 99 copies can be typed.
            manager.AddItem(new TextBoxItem { BindingDataMember = "TicketCopiesNumberIN", MaxLength = 2, VirtualKeyboardType = AdvUITextBox.DataTypeEnum.Integer });
            manager.AddItem(new TextBoxItem { BindingDataMember = "TicketCopiesNumberOUT", MaxLength = 2, VirtualKeyboardType = AdvUITextBox.DataTypeEnum.Integer });
            manager.AddItem(new CheckBoxItem { BindingDataMember = "AlphanumericCode" });
            manager.AddItem(new CheckBoxItem { BindingDataMember = "PlateCode" });
            manager.ShowWindow();
        }
    }
}
