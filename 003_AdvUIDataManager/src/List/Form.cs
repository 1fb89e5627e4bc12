/*
 * Base for list screens that show items in a wrapping data view under a caption, with a command
 * button table below and a progress panel that can take the data area's place. Each permission
 * property stores its flag and pushes the same value into the matching command button, while
 * CloseFormOnSelectedItem switches the form into pick-one mode, in which an item click ends the
 * dialog with OK. Derived classes must supply the command, load, close and template handlers; the
 * constructor builds the layout first, and Dispose detaches the handlers that layout attached.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Renvaren.UIElements;
using AdvUIControls;
using AdvUIControls.Drawing;
using AccessLvl;
using System.Drawing.Printing;
using Renvaren.Controls.HtmlView;
using System.Resources;
using Renvaren.Controls.OutlookControls;

namespace AdvUIDataManager.List
{
    /// <summary>
    /// Abstract Class Base for AdvUIDataManager.
    /// </summary>
    public abstract partial class Form : AdvUIForm
    {
        #region Parameters

        /// <summary>
        /// Kept alongside the view's own template, so the getter returns the last value assigned
        /// here rather than reading it back from wrapDataView.
        /// </summary>
        UIPanel pDataTemplate;
        UIPanel pSelectedDataTemplate;
        protected ScrollDataManager ScrollDataManager;
        /// <summary>
        /// False by default, so item clicks do nothing in this class unless a caller opts into
        /// pick-one mode.
        /// </summary>
        private bool pCloseFormOnSelectedItem = false;

        #endregion
        #region Properties

        public string Caption
        {
            set
            {
                // The window Text is always set, but the getter reads only the label, so it
                // returns null when uiCaption is missing even after a value was assigned.
                this.Text = value;
                if (uiCaption != null)
                    uiCaption.Text = value;
            }
            get
            {
                return (uiCaption == null) ? null : uiCaption.Text;
            }
        }
        public string CaptionPage
        {
            set
            {
                if (uiCaptionPage != null)
                    uiCaptionPage.Text = value;
            }
            get
            {
                return (uiCaptionPage == null) ? null : uiCaptionPage.Text;
            }
        }
        protected WrapDataView WrapDataView
        {
            get { return wrapDataView; }
        }
        protected TableCmd TableCmd
        {
            get { return tableCmd; }
        }
        public void AddCmdButton(AdvUIControls.AdvUIButton item)
        {
            if (tableCmd != null)
                tableCmd.AddButton(item);
        }

        protected string ProgressBar
        {
            // Unlike Caption, there is no null check here, so this needs InitializeComponent to
            // have run.
            get { return uiProgressBar.Text; }
            set { uiProgressBar.Text = value; }
        }

        protected bool ProgressPanelVisible
        {
            set
            {
                // The progress bar and the data panel sit in the same grid row, so they are
                // swapped in one layout pass, and the command table is disabled while progress
                // shows.
                SuspendLayout();
                uiProgressBar.Visible = value;
                uiGridPanelData.Visible = !value;
                tableCmd.Enabled = !value;
                ResumeLayout();
            }
        }

        bool pEditEnabled = true;
        public bool EditEnabled
        {
            get { return pEditEnabled; }
            // The chained assignment runs right to left, so the Add button, the Modify button and
            // the field all get the same value; setting this after CloseFormOnSelectedItem is true
            // turns those buttons back on.
            set { pEditEnabled = TableCmd.ButtonModifyEnabled = TableCmd.ButtonAddEnabled = value; }
        }

        bool pDeleteEnabled = true;
        public bool DeleteEnabled
        {
            get { return pDeleteEnabled; }
            set { pDeleteEnabled = TableCmd.ButtonDeleteEnabled = value; }
        }

        bool pExportEnabled = true;
        public bool ExportEnabled
        {
            get { return pExportEnabled; }
            set { pExportEnabled = TableCmd.ButtonExportCSVCmdEnabled = value; }
        }

        bool pSortEnabled = true;
        public bool SortEnabled
        {
            get { return pSortEnabled; }
            set { pSortEnabled = TableCmd.ButtonSortEnabled = value; }
        }

        bool pPrintEnabled = true;
        public bool PrintEnabled
        {
            get { return pPrintEnabled; }
            set { pPrintEnabled = TableCmd.ButtonPrintEnabled = value; }
        }

        bool pSearchEnabled = true;
        public bool SearchEnabled
        {
            get { return pSearchEnabled; }
            set { pSearchEnabled = TableCmd.ButtonSearchEnabled = value; }
        }


        public UIPanel DataTemplate
        {
            get
            {
                return pDataTemplate;
            }
            set
            {
                pDataTemplate = wrapDataView.DataTemplate = value;
            }
        }
        public UIPanel SelectedDataTemplate
        {
            get
            {
                return pSelectedDataTemplate;
            }
            set
            {
                pSelectedDataTemplate = wrapDataView.SelectedDataTemplate = value;
            }
        }
        /// <summary>
        /// Picks 12 items when the primary screen is at least 600 pixels high, else 6; for example,
        /// a 480-pixel-high screen gives 6.
        /// </summary>
        private int pPageItemsNumber = Screen.PrimaryScreen.Bounds.Height >= 600 ? 12 : 6;

        public int PageItemsNumber
        {
            get { return pPageItemsNumber; }

            set
            {
                // Zero or negative values are ignored, and the previous count is kept.
                if (value <= 0) return;
                pPageItemsNumber = value;
            }
        }
        public bool CloseFormOnSelectedItem
        {
            get { return pCloseFormOnSelectedItem; }
            set
            {
                pCloseFormOnSelectedItem = value;
                if (TableCmd != null)
                {
                    setTableCmdProp();
                }
            }
        }
        private void setTableCmdProp()
        {

            // In pick-one mode, Add, Delete, Modify and Print are forced off, while Export, Sort
            // and Search keep their current states.
            if (CloseFormOnSelectedItem)
            {
                TableCmd.ButtonAddEnabled = TableCmd.ButtonDeleteEnabled = TableCmd.ButtonModifyEnabled = TableCmd.ButtonPrintEnabled = false;
            }
            else
            {
                TableCmd.ButtonAddEnabled = EditEnabled;
                TableCmd.ButtonDeleteEnabled = DeleteEnabled;
                TableCmd.ButtonModifyEnabled = EditEnabled;
                // Print is only switched back on here; when PrintEnabled is false, its own setter
                // has already turned the button off.
                if (PrintEnabled)
                    TableCmd.ButtonPrintEnabled = true;
            }
        }
        #endregion
        protected Form()
        {
            InitializeComponent();
            // Hidden and sent behind the data panel, which shares its grid row, so the list shows
            // first.
            uiProgressBar.Visible = false;
            uiProgressBar.SendToBack();
            // The page label's color is derived from the caption background so that it stays
            // readable on that background.
            uiCaptionPage.ForeColor = ColorSet.IdealTextColor(uiCaption.BackColor);
        }
        protected virtual void wrapDataView_ItemClicked(object sender, EventArgs e)
        {
            if (CloseFormOnSelectedItem)
            {
                // Setting DialogResult before Close lets a caller that used ShowDialog see OK as
                // the result of the selection.
                this.DialogResult = DialogResult.OK;
                this.Close();
            }
        }
        protected abstract void tableCmd_Click(TableCmd.Button buttonClick);
        protected abstract void form_Closed(object sender, EventArgs e);
        protected abstract void form_Load(object sender, EventArgs e);
        protected abstract void uiButtonPrevTemplate_Click(object sender, UIMouseEventArgs e);
        protected abstract void uiButtonNextTemplate_Click(object sender, UIMouseEventArgs e);
        protected abstract void uiSegmentedButton_ItemCheckChanged(object sender, UIBaseButtonBar.UIBarItemEventArgs e);

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            // Removing a new delegate instance works because delegates compare equal when both
            // target and method match.
            wrapDataView.ItemClicked -= new EventHandler(wrapDataView_ItemClicked);
            tableCmd.Click -= new TableCmd.ClickDelegate(tableCmd_Click);
            this.Closed -= new EventHandler(form_Closed);
            this.Load -= new EventHandler(form_Load);
            base.Dispose(disposing);
        }
    }
}
