/*
 * Opens an editor window for the layout settings, using a fresh LayoutsCfg from
 * LayoutsCfgDbMgr.Configuration as data source. Show asks PrinterManager for the layout names
 * matching each mode's prefix pattern and adds one list item per property, bound by property name
 * and fed with its group's names. The window is shown only after that. LayoutsCfgDbMgr must have
 * been initialised first, otherwise the data source is null.
 */
using AdvUIDataManager;
using AdvUIDataManager.Editor;
using Catalogue.Localization;
using Item = AdvUIDataManager.Item;
using ListItem = AdvUIDataManager.ListItem;
using ManagedFramework.Device.Printer;


namespace DoubleWeighingCatalogue.Configuration.Layouts
{
    public class LayoutsCfgEditor
    {
        public static void Show()
        {
            // DataSource is a new object each time Show runs, so an edit that is never saved
            // leaves Manager's cached configurations untouched.
            var editor = new EditorManager<LayoutsCfg>
            {
                DataSource = LayoutsCfgDbManager.LayoutsCfgDbMgr.Configuration,
                DataManager = LayoutsCfgDbManager.LayoutsCfgDbMgr,
                EditorCaption = LayoutsCfgDbManager.LayoutsCfgDbMgr.TextHeader,
                HelpVisible = false,
                RowsNumber = 4,
                ItemHeaderFont = new System.Drawing.Font("Roboto Medium", 13, System.Drawing.FontStyle.Regular)
            };

            // Each pattern is evaluated once, and the resulting array is shared by every item of
            // that group, so all four ADR items offer the same choices. A layout appears for a
            // mode only if GetLayoutsList returns it for that pattern.
            string[] layoutsADRList = PrinterManager.GetLayoutsList("ADR*").ToArray();
            string[] layoutsPDRList = PrinterManager.GetLayoutsList("PDR*").ToArray();
            string[] layoutsPWList = PrinterManager.GetLayoutsList("PW*").ToArray();
            string[] layoutsQUALETROList = PrinterManager.GetLayoutsList("QUALETRO*").ToArray();

            // Items appear in the order added: ADR, PW, QUALETRO and then PDR, which differs from the
            // order of the captions and properties.
            ListItem lItem = new ListItem() { BindingDataMember = "ADR_MainPrinterTicketLayoutIN", StringData = layoutsADRList }; editor.AddItem(lItem);
            lItem = new ListItem() { BindingDataMember = "ADR_MainPrinterTicketLayoutOUT", StringData = layoutsADRList }; editor.AddItem(lItem);
            lItem = new ListItem() { BindingDataMember = "ADR_SecondaryPrinterTicketLayoutIN", StringData = layoutsADRList }; editor.AddItem(lItem);
            lItem = new ListItem() { BindingDataMember = "ADR_SecondaryPrinterTicketLayoutOUT", StringData = layoutsADRList }; editor.AddItem(lItem);

            lItem = new ListItem() { BindingDataMember = "PW_MainPrinterTicketLayoutIN", StringData = layoutsPWList }; editor.AddItem(lItem);
            lItem = new ListItem() { BindingDataMember = "PW_MainPrinterTicketLayoutOUT", StringData = layoutsPWList }; editor.AddItem(lItem);
            lItem = new ListItem() { BindingDataMember = "PW_SecondaryPrinterTicketLayoutIN", StringData = layoutsPWList }; editor.AddItem(lItem);
            lItem = new ListItem() { BindingDataMember = "PW_SecondaryPrinterTicketLayoutOUT", StringData = layoutsPWList }; editor.AddItem(lItem);

            lItem = new ListItem() { BindingDataMember = "QUALETRO_MainPrinterTicketLayoutIN", StringData = layoutsQUALETROList }; editor.AddItem(lItem);
            lItem = new ListItem() { BindingDataMember = "QUALETRO_MainPrinterTicketLayoutOUT", StringData = layoutsQUALETROList }; editor.AddItem(lItem);
            lItem = new ListItem() { BindingDataMember = "QUALETRO_SecondaryPrinterTicketLayoutIN", StringData = layoutsQUALETROList }; editor.AddItem(lItem);
            lItem = new ListItem() { BindingDataMember = "QUALETRO_SecondaryPrinterTicketLayoutOUT", StringData = layoutsQUALETROList }; editor.AddItem(lItem);

            // PDR gets only two items, one per printer, matching its two properties.
            lItem = new ListItem() { BindingDataMember = "PDR_MainPrinterWeighingTicketLayout", StringData = layoutsPDRList }; editor.AddItem(lItem);
            lItem = new ListItem() { BindingDataMember = "PDR_SecondaryPrinterWeighingTicketLayout", StringData = layoutsPDRList }; editor.AddItem(lItem);

            // Called last, once all fourteen items have been added.
            editor.ShowWindow();
        }
    }
}
