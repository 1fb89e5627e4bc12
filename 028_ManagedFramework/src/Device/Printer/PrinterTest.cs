/*
 * Builds and shows an editor dialog for testing a printer: the user picks a printer alias, a file
 * filter and a layout, then can check printer status, reload layouts or print a test page.
 * ShowPrinterTestDialog creates a fresh data object and the filter and layout items, and stores
 * them in static fields that the event handlers read while the dialog is open, so the handlers
 * rely on that method having run first. Exceptions from the status check and the test print are
 * logged and reported to the user as UNKNOWN.
 */
using System;
using System.Linq;
using ManagedFramework.Localization;
using AdvUIDataManager.Editor;
using AdvUIDataManager;

namespace ManagedFramework.Device.Printer
{
    /// <summary>
    /// Printer tester
    /// </summary>
    public class PrinterTest
    {
        #region Private types

        /// <summary>
        /// Data object the editor binds to; each property is matched by the string given to
        /// BindingDataMember, so renaming a property without updating that string breaks the
        /// binding.
        /// </summary>
        private class Print : DesignPatterns.EditableObject
        {
            public String Printer
            {
                get;
                set;
            }

            public String Layout
            {
                get;
                set;
            }

            public String Filter
            {
                get;
                set;
            }
        }

        #endregion

        #region Private fields

        /// <summary>
        /// Assigned anew on each ShowPrinterTestDialog call and read by the static handlers below,
        /// so the handlers see the state of the most recently opened dialog.
        /// </summary>
        private static Print pPrintDataSource;
        private static ComboBoxItem pFilterItem;
        private static ListItem pPrintLayoutItem;

        #endregion

        #region Printer test

        /// <summary>
        /// Show printer test dialog
        /// </summary>
        public static void ShowPrinterTestDialog()
        {
            // A new data object per call, so choices from an earlier dialog are not carried over.
            pPrintDataSource = new Print();

            EditorManager<Print> editor = new EditorManager<Print>();
            editor.EditorCaption = Translator.Instance.GetText("ManagedFramework.printer");
            editor.SaveBtnText = Translator.Instance.GetText("ManagedFramework.print");
            editor.SaveBtnIcon = SaveBtnIconEnum.SAVE;
            // The save button acts as the print button, and keeping the dialog open lets several
            // test prints run with different settings.
            editor.CloseAfterSave = false;
            editor.RowsNumber = 6;

            editor.DataSource = pPrintDataSource;
            editor.ItemsSaved += new EventHandler(editor_ItemsSaved);

            ComboBoxItem i_printer = new ComboBoxItem();
            i_printer.StringData = PrinterService.Instance.GetLocalAliasList().ToArray();
            i_printer.BindingDataMember = "Printer";            
            i_printer.CustomHeaderText = Translator.Instance.GetText("ManagedFramework.printer");
            editor.AddItem(i_printer);

            ButtonItem btnTest = new ButtonItem();
            btnTest.Text = ManagedFramework.Localization.Resources.Resource.txt_CheckPrinterStatus;
            btnTest.SmartImage = ManagedFramework.Localization.Resources.Resource.CheckPrinter;
            btnTest.Click += new Renvaren.UIElements.UIMouseEventHandler(testButtonItem_Click);
            editor.AddItem(btnTest);

            ButtonItem btnUpdateLayout = new ButtonItem();
            btnUpdateLayout.Text = ManagedFramework.Localization.Resources.Resource.uiButtonUpdateLayouts;
            btnUpdateLayout.SmartImage = ManagedFramework.Localization.Resources.Resource.Update;
            btnUpdateLayout.Click += new Renvaren.UIElements.UIMouseEventHandler(updateButtonItem_Click);
            editor.AddItem(btnUpdateLayout);

            pFilterItem = new ComboBoxItem();
            // Entry order puts an empty filter first, then the two patterns; the selected entry's
            // ValueMember is what pPrintLayoutItem_ListShowing passes on.
            pFilterItem.AddDataSourceItem(String.Empty);
            pFilterItem.AddDataSourceItem("*.bpl");
            pFilterItem.AddDataSourceItem("*.xml");
            pFilterItem.BindingDataMember = "Filter";
            pFilterItem.CustomHeaderText = Translator.Instance.GetText("ManagedFramework.Filter");
            editor.AddItem(pFilterItem);

            pPrintLayoutItem = new ListItem();
            pPrintLayoutItem.BindingDataMember = "Layout";
            // The layout list is rebuilt from the current filter each time it is about to show, so
            // a changed filter or reloaded layouts take effect the next time it opens.
            pPrintLayoutItem.ListShowing += new EventHandler(pPrintLayoutItem_ListShowing);
            pPrintLayoutItem.CustomHeaderText = Translator.Instance.GetText("ManagedFramework.Layout");
            pPrintLayoutItem.GridRowValueType = Renvaren.UIElements.GridLineValueType.Absolute;
            editor.AddItem(pPrintLayoutItem);
            
            editor.ShowDialogWindow();

            // Handlers are detached after the dialog returns; a freshly constructed delegate
            // removes the earlier one because delegates compare equal when they target the same
            // method.
            editor.ItemsSaved -= new EventHandler(editor_ItemsSaved);
            pPrintLayoutItem.ListShowing -= new EventHandler(pPrintLayoutItem_ListShowing);
            btnTest.Click -= new Renvaren.UIElements.UIMouseEventHandler(testButtonItem_Click);
            btnUpdateLayout.Click -= new Renvaren.UIElements.UIMouseEventHandler(updateButtonItem_Click);
        }

        #endregion

        #region Private methods

        /// <summary>
        /// Handle update layout button click event
        /// </summary>
        /// <param name="sender">Event sender</param>
        /// <param name="e">Event arguments</param>
        private static void updateButtonItem_Click(object sender, Renvaren.UIElements.UIMouseEventArgs e)
        {
            using (new AdvUIControls.LoadingObject())
            {
                // Reloads layouts while a loading indicator is held; the layout list picks up the
                // new set the next time it shows, through pPrintLayoutItem_ListShowing.
                PrinterManager.LoadLayouts();
            }
        }

        /// <summary>
        /// Update list of printer layouts
        /// </summary>
        /// <param name="sender">Event sender</param>
        /// <param name="e">Event arguments</param>
        private static void pPrintLayoutItem_ListShowing(object sender, EventArgs e)
        {
            string strFilter = String.Empty;
            if (pFilterItem.SelectedItem != null)
            {
                // The selected item is cast to DBLib.DataSourceItem; with no selection strFilter
                // stays String.Empty and that empty value is what GetLayoutsList receives.
                strFilter = ((DBLib.DataSourceItem)(pFilterItem.SelectedItem)).ValueMember;
            }
            pPrintLayoutItem.StringData = PrinterManager.GetLayoutsList(strFilter).ToArray();
        }

        /// <summary>
        /// Handle print test action
        /// </summary>
        /// <param name="sender">Event sender</param>
        /// <param name="e">Event arguments</param>
        private static void editor_ItemsSaved(object sender, EventArgs e)
        {
            // Without a printer alias the save does nothing and shows no message; Layout may still
            // be null or empty and is passed as is.
            if (String.IsNullOrEmpty(pPrintDataSource.Printer))
            {
                return;
            }

            PrinterCheckType response;

            try
            {
                // The loading indicator is disposed when PrintTest returns or throws, before any
                // result message appears.
                using (new AdvUIControls.LoadingObject())
                {
                    response = PrinterManager.PrintTest(pPrintDataSource.Printer, pPrintDataSource.Layout);
                }
            }
            catch (Exception ex)
            {
                // Any exception is logged and folded into UNKNOWN, so the user still gets a
                // message from Device.GetPrinterMessage.
                Log.LogFile.StoreError(ex);
                response = PrinterCheckType.UNKNOWN;
            }

            if (response == PrinterCheckType.OK)
            {
                AdvUIControls.Messagebox.OkMessage.ShowDialog(Translator.Instance.GetText("ManagedFramework.msg_test_print_ok"));
            }
            else
            {
                AdvUIControls.Messagebox.OkMessage.ShowDialog(Device.GetPrinterMessage(response));
            }
        }

        /// <summary>
        /// Handle check printer status action
        /// </summary>
        /// <param name="sender">Event sender</param>
        /// <param name="e">Event arguments</param>
        private static void testButtonItem_Click(object sender, EventArgs e)
        {
            // Same guard as editor_ItemsSaved: only a chosen printer is checked, and the layout
            // and filter are ignored.
            if (String.IsNullOrEmpty(pPrintDataSource.Printer))
            {
                return;
            }

            PrinterCheckType response;

            try
            {
                response = PrinterManager.CheckPrinter(pPrintDataSource.Printer);
            }
            catch (Exception ex)
            {
                Log.LogFile.StoreError(ex);
                response = PrinterCheckType.UNKNOWN;
            }

            // An OK status shows the same message text as a successful test print.
            if (response == PrinterCheckType.OK)
            {
                AdvUIControls.Messagebox.OkMessage.ShowDialog(Translator.Instance.GetText("ManagedFramework.msg_test_print_ok"));
            }
            else
            {
                AdvUIControls.Messagebox.OkMessage.ShowDialog(Device.GetPrinterMessage(response));
            }
        }

        #endregion
    }
}
