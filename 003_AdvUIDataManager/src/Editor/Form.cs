/*
 * Abstract base form that lays data-entry items out on the pages of a paged panel, RowsNumber rows
 * per page, with each item's header in column 0 and its control in column 1. Subclasses set
 * RowsNumber in Init and implement the four command-button handlers, and items are added through
 * AddItem, which creates pages as needed and gives plain text-box items the shared virtual
 * keyboard. The Prev/Next buttons and the "[n/m]" page label follow the selected page index. Font
 * changes are pushed to items already added and applied to later ones by AddItem, and Dispose
 * unhooks header clicks and disposes every item.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using Renvaren.UIElements;
using AdvUIControls;
using Renvaren.UIElements.Controls;

namespace AdvUIDataManager.Editor
{
    public abstract partial class Form : AdvUIForm
    {
        private readonly AdvUIControls.AdvKeyboard pVirtualKeyboard;

        private Font pItemFont = null;
        private Font pHeaderFont = null;
        protected List<AdvUIDataManager.Item> pItems;
        protected AdvUIDataManager.Item pItemKey;
        internal Renvaren.UIElements.UIControl pFirstUIControl;
        private AdvUITextBox.DataTypeEnum? pKeyboardTypeOverride = null;
        /// <summary>
        /// Init runs after the keyboard is created, so a subclass that adds items in Init already
        /// has pVirtualKeyboard available to hand to its text boxes; layout is suspended again
        /// around Init so the added items are laid out once at the end.
        /// </summary>
        protected Form()
        {
            InitializeComponent();
            this.initResources();

            this.pVirtualKeyboard = new AdvKeyboard(this);

            this.uiElementPanelControl.SuspendElementLayout();
            this.imageListEx.BeginInit();
            this.SuspendLayout();

            Init();

            // The page label shares cell (0,0) with the caption and sits over its right end, so
            // its text colour is chosen from the caption's background colour.
            this.uiCaptionPage.ForeColor = AdvUIControls.Drawing.ColorSet.IdealTextColor(this.uiCaption.BackColor);

            this.uiElementPanelControl.ResumeElementLayout(false);
            this.imageListEx.EndInit();
            this.ResumeLayout(false);
        }
        /// <summary>
        /// Replaces the designer's literal button texts with resource strings, so it must run after
        /// InitializeComponent.
        /// </summary>
        private void initResources()
        {
            this.uiButtonClose.Text = AdvUIDataManager.Resources.Resource.uiButtonClose;
            this.uiButtonSaveClose.Text = AdvUIDataManager.Resources.Resource.uiButtonSaveClose;
            this.uiButtonSaveNewItem.Text = AdvUIDataManager.Resources.Resource.uiButtonSaveNewItem;
            this.uiButtonEmptyItem.Text = AdvUIDataManager.Resources.Resource.uiButtonEmptyItem;
        }
        /// <summary>
        /// Stored on the root grid panel that holds every other element of the form.
        /// </summary>
        protected object DataContext
        {
            set
            {
                this.uiGridPanelBack.DataContext = value;
            }
            get
            {
                return this.uiGridPanelBack.DataContext;
            }
        }
        /// <summary>
        /// Default page size; AddItem divides by RowsNumber, so an override must leave it positive
        /// before any item is added or a DivideByZeroException follows.
        /// </summary>
        protected virtual void Init()
        {
            RowsNumber = 5;
        }

        /// <summary>
        /// Always reports page 1 as current; with no items added the label reads "[1/0]".
        /// </summary>
        protected virtual void form_Load(object sender, EventArgs e)
        {
            this.uiCaptionPage.Text = string.Format("[1/{0}]", this.uiPagePanelData.PageCount);
        }

        #region Property
        public int RowsNumber { get; set; }
        public Font ItemFont
        {
            set 
            {
                pItemFont = value;
                if( pItems != null )
                {
                    foreach (AdvUIDataManager.Item item in pItems)
                    {
                        item.Font = value;
                    }
                }
            }
            get
            {
                return pItemFont;
            }
        }
        public Font HeaderFont
        {
            set
            {
                pHeaderFont = value;
                if (pItems != null)
                {
                    foreach (AdvUIDataManager.Item item in pItems)
                    {
                        item.HeaderFont = value;
                    }
                }
            }
            get
            {
                return pHeaderFont;
            }
        }
        public Font HelpFont
        {
            set
            {
                this.uiLabelHelp.Font = value;
            }
            get
            {
                return this.uiLabelHelp.Font;
            }
        }
        /// <summary>
        /// Row 2 of the back grid is the 80-pixel row holding the help label.
        /// </summary>
        public bool HelpVisible
        {
            set 
            {
                this.uiGridPanelBack.Rows[2].Visible = value;
            }
            get 
            {
                return this.uiGridPanelBack.Rows[2].Visible;
            }
        }

        /// <summary>
        /// Column 2 of the command grid holds uiButtonSaveNewItem; the layout update re-flows the
        /// remaining buttons.
        /// </summary>
        public bool SaveNewItemVisible
        {
            set
            {
                this.uiGridPanelCmd.Columns[2].Visible = value;
                this.uiGridPanelCmd.UpdateLayout();
            }
            get
            {
                return this.uiGridPanelCmd.Columns[2].Visible;
            }
        }
        /// <summary>
        /// Column 1 of the command grid holds uiButtonEmptyItem.
        /// </summary>
        public bool EmptyItemVisible
        {
            set
            {
                this.uiGridPanelCmd.Columns[1].Visible = value;
                this.uiGridPanelCmd.UpdateLayout();
            }
            get
            {
                return this.uiGridPanelCmd.Columns[1].Visible;
            }
        }
        public string Caption
        {
            set { this.uiCaption.Text = value; }
            get { return this.uiCaption.Text; }
        }
        public bool SetFocusOnItem { set; get; }

        #region Methods

        /// <summary>
        /// Fonts are copied from the form at add time, so they are null unless ItemFont or
        /// HeaderFont was set before this call.
        /// </summary>
        public void AddItem(AdvUIDataManager.Item item)
        {
            item.Font = ItemFont;
            item.HeaderFont = HeaderFont;

            if (pItems == null)
            {
                pItems = new List<AdvUIDataManager.Item>();
            }
            pItems.Add(item);
            
            // If several items are keys, the last one added is kept.
            if (item.Key) pItemKey = item;
            
            // Zero-based page and row of the new item; with RowsNumber 5 the sixth item gives
            // Count 6, pagenumber 5/5 = 1 and rownumber 5 - 5 = 0, the first row of the second
            // page.
            int pagenumber = (pItems.Count - 1) / RowsNumber;
            int rownumber = (pItems.Count - 1) - (pagenumber * RowsNumber);
            Panel panel;
            // A page is created only when the item falls past the last existing one; once a second
            // page exists the Next button is shown.
            if (this.uiPagePanelData.PageCount <= pagenumber)
            {
                if (this.uiPagePanelData.PageCount > 0) this.uiButtonNext.Visible = true;
                panel = new Panel();
                panel.Layout = new ElementLayout(1);
                panel.RowsNumber = RowsNumber;
                this.uiPagePanelData.Children.Add(panel);
                // PageCount is read after the Add, so the first page is named SetDataPanel1.
                panel.Name = string.Format("SetDataPanel{0}", this.uiPagePanelData.PageCount);
            } 
            else panel = (Panel)this.uiPagePanelData.Children[pagenumber];

            if (item.UIHeaderControl != null)
            {
                panel.AddItem(item.UIHeaderControl, 0, rownumber);
                item.UIHeaderControl.Click += header_Click;
            }
            if (item.UIControl != null)
            {
                if (item.UIPanel != null)
                    panel.AddItem(item.UIPanel, 1, rownumber);
                else
                    panel.AddItem(item.UIControl, 1, rownumber);
            }

            // Optional per-row height override for the item's row on its page.
            if (item.GridRowSize != null)
                panel.SetGridRowSize(rownumber, (double)item.GridRowSize, item.GridRowValueType);

            // Only plain text-box items get the keyboard and can become the first control; list,
            // date and date-time items stop here, after they have already been placed on the page.
            if (item is TextBoxItem && !(item is ListItem) && !(item is DateItem))
            {
                if (item is DateTimeItem) return;

                ((TextBoxItem)item).ForcedVirtualKeyboardType = pKeyboardTypeOverride;
                ((TextBoxItem)item).VirtualKeyboard = this.pVirtualKeyboard;

                // Keeps the first qualifying control added.
                if (this.pFirstUIControl == null) this.pFirstUIControl = item.UIControl;
                if (SetFocusOnItem && ((TextBoxItem)item).ForceSetFocus && item.UIControl != null) item.UIControl.Focus();
            }
        }
        #endregion

        /// <summary>
        /// Shows the clicked header label's Tag as help text, or clears the help when there is
        /// none; failures are logged rather than thrown.
        /// </summary>
        private void header_Click(object sender, UIMouseEventArgs e)
        {
            try
            {
                this.uiLabelHelp.Text = ((AdvUILabel)sender).Tag != null ? ((AdvUILabel)sender).Tag.ToString() : string.Empty;
            }
            catch (Exception exc)
            {
                Log.LogFile.ShowError(exc);
            }
        }
        private void uiButtonPrev_Click(object sender, UIMouseEventArgs e)
        {
            try
            {
                this.uiPagePanelData.ShowPreviousPage(200);
            }
            catch (Exception exc)
            {
                Log.LogFile.ShowError(exc);
            }
        }

        private void uiButtonNext_Click(object sender, UIMouseEventArgs e)
        {
            try
            {
                this.uiPagePanelData.ShowNextPage(200);
            }
            catch (Exception exc)
            {
                Log.LogFile.ShowError(exc);
            }
        }

        /// <summary>
        /// First page hides Prev, last page hides Next, any other shows both; with 3 pages and
        /// NewIndex 1 the label reads "[2/3]" and both buttons show.
        /// </summary>
        private void uiPagePanelData_SelectedPageIndexChanged(object sender, Renvaren.UIElements.SelectedIndexChangedEventArgs e)
        {
            try
            {
                this.uiCaptionPage.Text = string.Format("[{0}/{1}]", e.NewIndex + 1, this.uiPagePanelData.PageCount);
                if (e.NewIndex == 0)
                {
                    this.uiButtonPrev.Visible = false;
                    this.uiButtonNext.Visible = true;
                }
                else if (e.NewIndex == this.uiPagePanelData.PageCount - 1)
                {
                    this.uiButtonPrev.Visible = true;
                    this.uiButtonNext.Visible = false;
                }
                else
                {
                    this.uiButtonPrev.Visible = true;
                    this.uiButtonNext.Visible = true;
                }
            }
            catch (Exception exc)
            {
                Log.LogFile.ShowError(exc);
            }
        }

        /// <summary>
        /// The setter's index picks one of the five images in imageListEx, so it must be 0 to 4.
        /// </summary>
        internal int SaveBtnImgIndex
        {
            set { this.uiButtonSaveClose.SmartImage = this.imageListEx.Images[value]; }
            get { return this.uiButtonSaveClose.ImageIndex; }
        }
        internal string SaveBtnText
        {
            set { this.uiButtonSaveClose.Text = value; }
            get { return this.uiButtonSaveClose.Text; }
        }

        /// <summary>
        /// Copied into each text-box item only when AddItem runs, so set it before adding items.
        /// </summary>
        public AdvUITextBox.DataTypeEnum? KeyboardTypeOverride
        {
            get { return pKeyboardTypeOverride; }
            set { pKeyboardTypeOverride = value; }
        }
        #endregion

        /// <summary>
        /// Header click handlers are removed before each item is disposed, and the item list is
        /// cleared whether or not disposing is true.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null)) components.Dispose();

            if (pItems != null)
            {
                foreach (AdvUIDataManager.Item i in pItems)
                {
                    if (i.UIHeaderControl != null) i.UIHeaderControl.Click -= this.header_Click;
                    i.Dispose();
                }
                pItems.Clear();
            }
            base.Dispose(disposing);
        }
    }
}
