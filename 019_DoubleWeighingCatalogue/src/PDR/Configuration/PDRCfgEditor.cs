/*
 * Builds and opens the configuration window for the PDR settings. It loads the current record from
 * the PDRCfgDbManager singleton and adds one input item per PDRCfg property. Each item finds its
 * property through a BindingDataMember string, and the manager supplies the captions registered
 * under the same names. Init must already have run on the manager; otherwise Configuration is null
 * and the window gets no data source.
 */
using AdvUIControls;
using AdvUIDataManager;

namespace DoubleWeighingCatalogue.PDR.Configuration
{
    public class PDRCfgEditor
    {        
        public static void Show()
        {
            // Taller screens get longer list pages. A 768-pixel-high screen shows 8 layout names
            // per page, while a 480-pixel-high screen shows 5; the limit is exactly 600.
            int pageItemsNumber = System.Windows.Forms.Screen.PrimaryScreen.Bounds.Height >= 600 ?
              8 : 5;

            AdvUIDataManager.Editor.EditorManager<PDRCfg> manager = new AdvUIDataManager.Editor.EditorManager<PDRCfg>();
            // Each call to Show reads the record again, which also creates the default record on
            // an empty table.
            manager.DataSource = PDRCfgDbManager.PDRCfgDbMgr.Configuration;
            manager.EditorCaption = PDRCfgDbManager.PDRCfgDbMgr.TextHeader;
            manager.DataManager = PDRCfgDbManager.PDRCfgDbMgr;
            manager.HelpVisible = true;
            // Sets the grid to four rows per page of items.
            manager.RowsNumber = 4;

            SwitchButtonItem enabled = new SwitchButtonItem();
            enabled.BindingDataMember = "Enabled";
            manager.AddItem(enabled);

            CheckBoxItem blockNegativeWeighings = new CheckBoxItem();
            blockNegativeWeighings.BindingDataMember = "BlockNegativeWeighings";
            manager.AddItem(blockNegativeWeighings);

            TextBoxItem ticketCopiesNumber = new TextBoxItem();
            ticketCopiesNumber.BindingDataMember = "TicketCopiesNumber";
            // Two characters at most, with an integer keyboard, so at most 99 copies can be typed.
            ticketCopiesNumber.MaxLength = 2;
            ticketCopiesNumber.VirtualKeyboardType = AdvUITextBox.DataTypeEnum.Integer;
            manager.AddItem(ticketCopiesNumber);

            CheckBoxItem printDateTime = new CheckBoxItem();
            printDateTime.BindingDataMember = "PrintDateTime";
            manager.AddItem(printDateTime);

            CheckBoxItem printLogo = new CheckBoxItem();
            printLogo.BindingDataMember = "PrintLogo";
            manager.AddItem(printLogo);

            CheckBoxItem printBuilderRow = new CheckBoxItem();
            printBuilderRow.BindingDataMember = "PrintBuilderRow";
            manager.AddItem(printBuilderRow);

            CheckBoxItem printBarcode = new CheckBoxItem();
            printBarcode.BindingDataMember = "PrintBarcode";
            manager.AddItem(printBarcode);

            CheckBoxItem alphanumericCode = new CheckBoxItem();
            alphanumericCode.BindingDataMember = "AlphanumericCode";
            manager.AddItem(alphanumericCode);

            CheckBoxItem plateCode = new CheckBoxItem();
            plateCode.BindingDataMember = "PlateCode";
            manager.AddItem(plateCode);

            // Lists the printer layouts whose names match "PDR*". One array feeds both printer
            // lists, so the main and secondary printers offer the same choices.
            string[] mainPrintersLayoutPath = ManagedFramework.Device.Printer.PrinterManager.GetLayoutsList("PDR*").ToArray();
            ListItem mainPrinterItem = new ListItem();
            mainPrinterItem.BindingDataMember = "MainPrinterWeighingTicketLayout";
            mainPrinterItem.PageItemsNumber = pageItemsNumber;
            mainPrinterItem.StringData = mainPrintersLayoutPath;
            manager.AddItem(mainPrinterItem);
            ListItem secondaryPrinterItem = new ListItem();
            secondaryPrinterItem.BindingDataMember = "SecondaryPrinterWeighingTicketLayout";
            secondaryPrinterItem.PageItemsNumber = pageItemsNumber;
            secondaryPrinterItem.StringData = mainPrintersLayoutPath;
            manager.AddItem(secondaryPrinterItem);

            // The window opens only after every item has been added, so the items appear in the
            // order they were added.
            manager.ShowWindow();
        }
    }
}
