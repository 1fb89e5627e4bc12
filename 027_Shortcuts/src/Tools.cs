/*
 * A full-screen form for editing the shortcut list shown in the uiShortcuts grid. Most button
 * handlers first check that an item is selected, then pass the grid to Manager.Instance to delete,
 * add, rename, move or reset text, and set pChanged when the manager returns true. The bottom page
 * panel switches between two command pages and a rename page, where hiding the virtual keyboard
 * commits the new name. Save writes uiShortcuts.ShortcutsList through the manager, and closing
 * with pChanged set first asks whether to save.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using Renvaren.UIElements;
using Renvaren.UIElements.Controls;

using Shortcuts.Localization;
using AdvUIControls;

namespace Shortcuts
{
    public class Tools : AdvUIForm
    {
        /// <summary>
        /// Set after a successful edit and as soon as the rename page opens, and never cleared;
        /// only the close handler reads it, to decide whether to ask about saving.
        /// </summary>
        private bool pChanged;
        /// <summary>
        /// Created in initKeyboard and bound to the rename text box; its hide event commits the
        /// rename.
        /// </summary>
        private AdvKeyboard pRenameItemKeyboard;

        /// <summary>
        /// InitializeComponent must run first because every later step touches its controls; the
        /// grid is initialised before the selection handler is attached, and checkItemCount sets
        /// the Add button for the count loaded at start.
        /// </summary>
        public Tools()
        {
            InitializeComponent();
            initResources();
            initKeyboard();
            uiShortcuts.Init();
            uiShortcuts.SelectedItemChanged += uiShortcuts_SelectedItemChanged;
            checkItemCount();
        }

        private void initResources()
        {
            uiButtonAdd.Text = Resource.uiButtonAdd;
            uiButtonClose.Text = Resource.uiButtonClose;
            uiButtonDefaultText.Text = Resource.uiButtonDefaultText;
            uiButtonDelete.Text = Resource.uiButtonDelete;
            uiButtonNext.Text = Resource.uiButtonNext;
            uiButtonPanelRenameExit.Text = Resource.uiButtonPanelRenameExit;
            uiButtonPrev.Text = Resource.uiButtonPrev;
            uiButtonRename.Text = Resource.uiButtonRename;
            uiButtonSaveAndExit.Text = Resource.uiButtonSaveAndExit;
            uiCaption.Text = Resource.uiCaptionTools;
        }

        /// <summary>
        /// Keeps the label under the grid in step with the current selection.
        /// </summary>
        private void uiShortcuts_SelectedItemChanged(object sender, EventArgs e)
        {
            uiLabelShortcutDescription.Text = uiShortcuts.SelectedItem.Description;
        }

        #region Initialize

        /// <summary>
        /// Answering Yes runs the save handler, which saves and calls Close itself; Close here runs
        /// in every case, so answering No closes without saving.
        /// </summary>
        private void uiButtonClose_Click(object sender, UIMouseEventArgs e)
        {
            //are there unsaved changes in the settings?
            if (pChanged == true)
            {
                DialogResult dr = AdvUIControls.Messagebox.YesNoMessage.ShowDialog(Resource.txt_SaveCurrentChanges);
                if (dr == DialogResult.Yes)
                {
                    uiButtonSaveAndExit_Click(sender, e);
                }
            }
            Close();
        }

        /// <summary>
        /// Detaches the selection handler before the base closing logic, so the grid stops calling
        /// into this form.
        /// </summary>
        protected override void OnClosing(System.ComponentModel.CancelEventArgs e)
        {
            uiShortcuts.SelectedItemChanged -= uiShortcuts_SelectedItemChanged;
            base.OnClosing(e);
        }

        /// <summary>
        /// Saves the whole current list whether or not pChanged is set.
        /// </summary>
        private void uiButtonSaveAndExit_Click(object sender, UIMouseEventArgs e)
        {
            Manager.Instance.SaveShortcutList(uiShortcuts.ShortcutsList);
            Close();
        }

        /// <summary>
        /// Add is checked again after a removal, because removing an item can take the grid out of
        /// its Full state.
        /// </summary>
        private void uiButtonDelete_Click(object sender, UIMouseEventArgs e)
        {
            if (uiShortcuts.SelectedItem == null)
            {
                AdvUIControls.Messagebox.OkMessage.ShowDialog(Resource.txt_NoElementSelected);
                return;
            }
            
            DialogResult dr = AdvUIControls.Messagebox.YesNoMessage.ShowDialog(Resource.txt_DeleteSelectedItem);
            if(dr == DialogResult.No)
                return;
            
            if (Manager.Instance.RemoveItem(uiShortcuts))
            {
                pChanged = true;
                checkItemCount();
            }
        }

        #endregion
        #region Items

        /// <summary>
        /// The picker runs modally, and its SelectedItem is read after Dispose; AddItem's return
        /// value alone decides whether a change is recorded and whether Add is checked again.
        /// </summary>
        private void uiButtonAdd_Click(object sender, UIMouseEventArgs e)
        {
            List list = new List();
            list.ShowDialog();
            list.Dispose();
            if (Manager.Instance.AddItem(list.SelectedItem, uiShortcuts))
            {
                pChanged = true;
                checkItemCount();
            }
        }

        /// <summary>
        /// Add stays disabled while the grid reports Full, for example right after an add fills the
        /// last slot.
        /// </summary>
        private void checkItemCount()
        {
            uiButtonAdd.Enabled = !uiShortcuts.Full;
        }

        #endregion
        #region Rename

        /// <summary>
        /// The keyboard is created for this form and attached to the rename text box only.
        /// </summary>
        private void initKeyboard()
        {
            pRenameItemKeyboard = new AdvKeyboard(this);
            uiTextBoxItemName.SetVirtualKeyboard(pRenameItemKeyboard);

            pRenameItemKeyboard.VisibilityChanged += renameKeyboard_VisibilityChanged;
        }

        /// <summary>
        /// Hiding the keyboard in any way commits the rename; null sender and arguments are passed
        /// because the exit handler does not read them.
        /// </summary>
        private void renameKeyboard_VisibilityChanged(object sender, EventArgs e)
        {
            if (pRenameItemKeyboard.Visible == false)
                uiButtonPanelRenameExit_Click(null, null);
        }

        /// <summary>
        /// Page 2 is the third child of uiPagePanel (uiGridCmd is 0, uiGridCmd2 is 1,
        /// uiGridPanelRename is 2), so the rename box replaces the command buttons; pChanged is set
        /// here even if the name is left unchanged.
        /// </summary>
        private void uiButtonRename_Click(object sender, UIMouseEventArgs e)
        {
            if (uiShortcuts.SelectedItem == null)
            {
                AdvUIControls.Messagebox.OkMessage.ShowDialog(Resource.txt_NoElementSelected);
                return;
            }
            uiPagePanel.ShowPage(2, 200);
            uiTextBoxItemName.Text = uiShortcuts.SelectedItem.Text;
            uiTextBoxItemName.Focus();
            pChanged = true;
        }

        /// <summary>
        /// The text box allows at most 20 characters; its text goes to RenameItem without checking
        /// the result, and the description is read again because the rename can change it before
        /// page 0 returns.
        /// </summary>
        private void uiButtonPanelRenameExit_Click(object sender, UIMouseEventArgs e)
        {
            pRenameItemKeyboard.Visible = false;
            Manager.Instance.RenameItem(uiShortcuts, uiTextBoxItemName.Text);
            uiLabelShortcutDescription.Text = uiShortcuts.SelectedItem.Description;

            uiPagePanel.ShowPage(0, 200);
        }

        #endregion
        #region Move

        /// <summary>
        /// From page 0, the next page is uiGridCmd2 with the move and default-text buttons.
        /// </summary>
        private void uiButtonNextPage_Click(object sender, UIMouseEventArgs e)
        {
            uiPagePanel.ShowNextPage(200);
        }

        /// <summary>
        /// Goes back from uiGridCmd2 to the first command page.
        /// </summary>
        private void uiButtonPreviousPage_Click(object sender, UIMouseEventArgs e)
        {
            uiPagePanel.ShowPreviousPage(200);
        }

        /// <summary>
        /// As with the other edits, pChanged is only set when MovePrev reports that it moved the
        /// item.
        /// </summary>
        private void uiButtonPrev_Click(object sender, UIMouseEventArgs e)
        {
            if (uiShortcuts.SelectedItem == null)
            {
                AdvUIControls.Messagebox.OkMessage.ShowDialog(Resource.txt_NoElementSelected);
                return;
            }
            if (Manager.Instance.MovePrev(uiShortcuts))
                pChanged = true;
        }

        /// <summary>
        /// Mirrors the previous-move handler, with MoveNext deciding whether a change is recorded.
        /// </summary>
        private void uiButtonNext_Click(object sender, UIMouseEventArgs e)
        {
            if (uiShortcuts.SelectedItem == null)
            {
                AdvUIControls.Messagebox.OkMessage.ShowDialog(Resource.txt_NoElementSelected);
                return;
            }
            if (Manager.Instance.MoveNext(uiShortcuts))
                pChanged = true;
        }


        /// <summary>
        /// Restores the item's default text; pChanged depends on ResetCustomText returning true.
        /// </summary>
        private void uiButtonDefaultText_Click(object sender, UIMouseEventArgs e)
        {
            if (uiShortcuts.SelectedItem == null)
            {
                AdvUIControls.Messagebox.OkMessage.ShowDialog(Resource.txt_NoElementSelected);
                return;
            }
            if (Manager.Instance.ResetCustomText(uiShortcuts))
                pChanged = true;
        }

        #endregion

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Tools));
            this.uiElementPanelControl = new AdvUIControls.AdvUIElementPanelControl();
            this.uiCaption = new AdvUIControls.AdvUICaption();
            this.uiShortcuts = new Shortcuts.UIShortcuts();
            this.uiLabelShortcutDescription = new AdvUIControls.AdvUILabel();
            this.uiGridPanel = new Renvaren.UIElements.UIGridPanel();
            this.uiPagePanel = new Renvaren.UIElements.UIPagePanel();
            this.uiGridCmd = new Renvaren.UIElements.UIGridPanel();
            this.uiButtonDelete = new AdvUIControls.AdvUIButton();
            this.uiButtonRename = new AdvUIControls.AdvUIButton();
            this.uiButtonAdd = new AdvUIControls.AdvUIButton();
            this.uiButtonNextPage = new AdvUIControls.AdvUIButton();
            this.uiButtonSaveAndExit = new AdvUIControls.AdvUIButton();
            this.uiGridCmd2 = new Renvaren.UIElements.UIGridPanel();
            this.uiButtonPreviousPage = new AdvUIControls.AdvUIButton();
            this.uiButtonPrev = new AdvUIControls.AdvUIButton();
            this.uiButtonNext = new AdvUIControls.AdvUIButton();
            this.uiButtonDefaultText = new AdvUIControls.AdvUIButton();
            this.uiGridPanelRename = new Renvaren.UIElements.UIGridPanel();
            this.uiTextBoxItemName = new AdvUIControls.AdvUITextBox();
            this.uiTextBoxButton1 = new Renvaren.UIElements.UITextBoxButton();
            this.uiButtonPanelRenameExit = new AdvUIControls.AdvUIButton();
            this.uiButtonClose = new AdvUIControls.AdvUIButton();
            this.uiElementPanelControl.SuspendElementLayout();
            this.uiShortcuts.SuspendLayout();
            this.SuspendLayout();
            //
            // uiElementPanelControl
            //
            this.uiElementPanelControl.BackgroundImageLayout = Renvaren.UIElements.ImageLayout.Zoom;
            this.uiElementPanelControl.Children.Add(this.uiCaption);
            this.uiElementPanelControl.Children.Add(this.uiShortcuts);
            this.uiElementPanelControl.Children.Add(this.uiLabelShortcutDescription);
            this.uiElementPanelControl.Children.Add(this.uiGridPanel);
            this.uiElementPanelControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.uiElementPanelControl.Name = "uiElementPanelControl";
            this.uiElementPanelControl.Size = new System.Drawing.Size(640, 480);
            //
            // uiCaption
            //
            this.uiCaption.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Stretch, Renvaren.UIElements.VAlignment.Top, 0, 0, 0, 0, 640, 40);
            this.uiCaption.Name = "uiCaption";
            this.uiCaption.TabIndex = 8;
            this.uiCaption.Text = "SHORTCUT TOOLS";
            //
            // uiShortcuts
            //
            this.uiShortcuts.Columns = 4;
            this.uiShortcuts.DesignTime = true;
            this.uiShortcuts.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Stretch, Renvaren.UIElements.VAlignment.Top, 10, 50, 10, 0, 620, 280);
            this.uiShortcuts.Name = "uiShortcuts";
            this.uiShortcuts.TabIndex = 9;
            //
            // uiLabelShortcutDescription
            //
            this.uiLabelShortcutDescription.BorderThickness = 1;
            this.uiLabelShortcutDescription.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Stretch, Renvaren.UIElements.VAlignment.Bottom, 10, 0, 10, 85, 620, 60);
            this.uiLabelShortcutDescription.Name = "uiLabelShortcutDescription";
            this.uiLabelShortcutDescription.Padding = new Renvaren.UIElements.Thickness(3);
            this.uiLabelShortcutDescription.TabIndex = 8;
            this.uiLabelShortcutDescription.TextAlignment = Renvaren.Drawing.Alignment.MiddleLeft;
            //
            // uiGridPanel
            //
            this.uiGridPanel.Children.Add(this.uiPagePanel, 1, 0);
            this.uiGridPanel.Children.Add(this.uiButtonClose, 0, 0);
            this.uiGridPanel.Columns.Add(new Renvaren.UIElements.GridLinePosition(90D, Renvaren.UIElements.GridLineValueType.RelativeMin, true));
            this.uiGridPanel.Columns.Add(new Renvaren.UIElements.GridLinePosition(100D, Renvaren.UIElements.GridLineValueType.Fixed, true));
            this.uiGridPanel.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Stretch, Renvaren.UIElements.VAlignment.Bottom, 0, 0, 0, 0, 640, 80);
            this.uiGridPanel.Name = "uiGridPanel";
            this.uiGridPanel.Rows.Add(new Renvaren.UIElements.GridLinePosition(100D, Renvaren.UIElements.GridLineValueType.Fixed, true));
            this.uiGridPanel.TabIndex = 10;
            //
            // uiPagePanel
            //
            this.uiPagePanel.Children.Add(this.uiGridCmd);
            this.uiPagePanel.Children.Add(this.uiGridCmd2);
            this.uiPagePanel.Children.Add(this.uiGridPanelRename);
            this.uiPagePanel.EnableScroll = false;
            this.uiPagePanel.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Stretch, Renvaren.UIElements.VAlignment.Stretch, 5, 0, 0, 0, 545, 80);
            this.uiPagePanel.Name = "uiPagePanel";
            this.uiPagePanel.Padding = new Renvaren.UIElements.Thickness(0);
            this.uiPagePanel.ScrollBarsVisibility = System.Windows.Forms.ScrollBars.None;
            //
            // uiGridCmd
            //
            this.uiGridCmd.Children.Add(this.uiButtonDelete, 1, 0);
            this.uiGridCmd.Children.Add(this.uiButtonRename, 2, 0);
            this.uiGridCmd.Children.Add(this.uiButtonAdd, 3, 0);
            this.uiGridCmd.Children.Add(this.uiButtonNextPage, 4, 0);
            this.uiGridCmd.Children.Add(this.uiButtonSaveAndExit, 0, 0);
            this.uiGridCmd.Columns.Add(new Renvaren.UIElements.GridLinePosition(100D, Renvaren.UIElements.GridLineValueType.Fixed, true));
            this.uiGridCmd.Columns.Add(new Renvaren.UIElements.GridLinePosition(100D, Renvaren.UIElements.GridLineValueType.Fixed, true));
            this.uiGridCmd.Columns.Add(new Renvaren.UIElements.GridLinePosition(125D, Renvaren.UIElements.GridLineValueType.RelativeMin, true));
            this.uiGridCmd.Columns.Add(new Renvaren.UIElements.GridLinePosition(100D, Renvaren.UIElements.GridLineValueType.Fixed, true));
            this.uiGridCmd.Columns.Add(new Renvaren.UIElements.GridLinePosition(50D, Renvaren.UIElements.GridLineValueType.RelativeMin, true));
            this.uiGridCmd.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Stretch, Renvaren.UIElements.VAlignment.Stretch, 0, 0, 0, 0, 545, 80);
            this.uiGridCmd.Name = "uiGridCmd";
            this.uiGridCmd.Rows.Add(new Renvaren.UIElements.GridLinePosition(100D, Renvaren.UIElements.GridLineValueType.Fixed, true));
            this.uiGridCmd.TabIndex = 3;
            //
            // uiButtonDelete
            //
            this.uiButtonDelete.Font = new System.Drawing.Font("Roboto", 12F, System.Drawing.FontStyle.Bold);
            this.uiButtonDelete.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Stretch, Renvaren.UIElements.VAlignment.Stretch, 0, 0, 0, 0, 123, 80);
            this.uiButtonDelete.Name = "uiButtonDelete";
            this.uiButtonDelete.Padding = new Renvaren.UIElements.Thickness(3);
            this.uiButtonDelete.RoundedCornerRadius = 0;
            this.uiButtonDelete.SmartImage = ((System.Drawing.Image)(resources.GetObject("uiButtonDelete.SmartImage")));
            this.uiButtonDelete.TabIndex = 1;
            this.uiButtonDelete.Text = "Delete";
            this.uiButtonDelete.TextImageRelation = Renvaren.UIElements.TextImageRelation.Overlay;
            this.uiButtonDelete.TextImageSpacing = 3;
            this.uiButtonDelete.Click += new UIMouseEventHandler(this.uiButtonDelete_Click);
            //
            // uiButtonRename
            //
            this.uiButtonRename.Font = new System.Drawing.Font("Roboto", 12F, System.Drawing.FontStyle.Bold);
            this.uiButtonRename.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Stretch, Renvaren.UIElements.VAlignment.Stretch, 0, 0, 0, 0, 125, 80);
            this.uiButtonRename.Name = "uiButtonRename";
            this.uiButtonRename.Padding = new Renvaren.UIElements.Thickness(3);
            this.uiButtonRename.RoundedCornerRadius = 0;
            this.uiButtonRename.SmartImage = ((System.Drawing.Image)(resources.GetObject("uiButtonRename.SmartImage")));
            this.uiButtonRename.TabIndex = 1;
            this.uiButtonRename.Text = "Rename";
            this.uiButtonRename.TextImageRelation = Renvaren.UIElements.TextImageRelation.Overlay;
            this.uiButtonRename.TextImageSpacing = 3;
            this.uiButtonRename.Click += new UIMouseEventHandler(this.uiButtonRename_Click);
            //
            // uiButtonAdd
            //
            this.uiButtonAdd.Font = new System.Drawing.Font("Roboto", 12F, System.Drawing.FontStyle.Bold);
            this.uiButtonAdd.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Stretch, Renvaren.UIElements.VAlignment.Stretch, 0, 0, 0, 0, 123, 80);
            this.uiButtonAdd.Name = "uiButtonAdd";
            this.uiButtonAdd.Padding = new Renvaren.UIElements.Thickness(3);
            this.uiButtonAdd.RoundedCornerRadius = 0;
            this.uiButtonAdd.SmartImage = ((System.Drawing.Image)(resources.GetObject("uiButtonAdd.SmartImage")));
            this.uiButtonAdd.TabIndex = 1;
            this.uiButtonAdd.Text = "Add";
            this.uiButtonAdd.TextImageRelation = Renvaren.UIElements.TextImageRelation.Overlay;
            this.uiButtonAdd.TextImageSpacing = 3;
            this.uiButtonAdd.Click += new UIMouseEventHandler(this.uiButtonAdd_Click);
            //
            // uiButtonNextPage
            //
            this.uiButtonNextPage.BackColor = System.Drawing.Color.Transparent;
            this.uiButtonNextPage.Flat = true;
            this.uiButtonNextPage.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Stretch, Renvaren.UIElements.VAlignment.Stretch, 0, 0, 0, 0, 50, 80);
            this.uiButtonNextPage.Name = "uiButtonNextPage";
            this.uiButtonNextPage.RoundedCornerRadius = 0;
            this.uiButtonNextPage.SmartImage = ((System.Drawing.Image)(resources.GetObject("uiButtonNextPage.SmartImage")));
            this.uiButtonNextPage.TabIndex = 1;
            this.uiButtonNextPage.Click += new UIMouseEventHandler(this.uiButtonNextPage_Click);
            //
            // uiButtonSaveAndExit
            //
            this.uiButtonSaveAndExit.Font = new System.Drawing.Font("Roboto", 12F, System.Drawing.FontStyle.Bold);
            this.uiButtonSaveAndExit.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Stretch, Renvaren.UIElements.VAlignment.Stretch, 0, 0, 0, 0, 123, 80);
            this.uiButtonSaveAndExit.Name = "uiButtonSaveAndExit";
            this.uiButtonSaveAndExit.Padding = new Renvaren.UIElements.Thickness(3);
            this.uiButtonSaveAndExit.RoundedCornerRadius = 0;
            this.uiButtonSaveAndExit.SmartImage = ((System.Drawing.Image)(resources.GetObject("uiButtonSaveAndExit.SmartImage")));
            this.uiButtonSaveAndExit.TabIndex = 1;
            this.uiButtonSaveAndExit.Text = "Save and exit";
            this.uiButtonSaveAndExit.TextImageRelation = Renvaren.UIElements.TextImageRelation.Overlay;
            this.uiButtonSaveAndExit.TextImageSpacing = 3;
            this.uiButtonSaveAndExit.Click += new UIMouseEventHandler(this.uiButtonSaveAndExit_Click);
            //
            // uiGridCmd2
            //
            this.uiGridCmd2.Children.Add(this.uiButtonPreviousPage, 0, 0);
            this.uiGridCmd2.Children.Add(this.uiButtonPrev, 1, 0);
            this.uiGridCmd2.Children.Add(this.uiButtonNext, 2, 0);
            this.uiGridCmd2.Children.Add(this.uiButtonDefaultText, 3, 0);
            this.uiGridCmd2.Columns.Add(new Renvaren.UIElements.GridLinePosition(50D, Renvaren.UIElements.GridLineValueType.RelativeMin, true));
            this.uiGridCmd2.Columns.Add(new Renvaren.UIElements.GridLinePosition(100D, Renvaren.UIElements.GridLineValueType.Fixed, true));
            this.uiGridCmd2.Columns.Add(new Renvaren.UIElements.GridLinePosition(100D, Renvaren.UIElements.GridLineValueType.Fixed, true));
            this.uiGridCmd2.Columns.Add(new Renvaren.UIElements.GridLinePosition(100D, Renvaren.UIElements.GridLineValueType.Fixed, true));
            this.uiGridCmd2.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Stretch, Renvaren.UIElements.VAlignment.Stretch, 0, 0, 0, 0, 545, 80);
            this.uiGridCmd2.Name = "uiGridCmd2";
            this.uiGridCmd2.Rows.Add(new Renvaren.UIElements.GridLinePosition(100D, Renvaren.UIElements.GridLineValueType.Fixed, true));
            this.uiGridCmd2.TabIndex = 4;
            //
            // uiButtonPreviousPage
            //
            this.uiButtonPreviousPage.BackColor = System.Drawing.Color.Transparent;
            this.uiButtonPreviousPage.Flat = true;
            this.uiButtonPreviousPage.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Stretch, Renvaren.UIElements.VAlignment.Stretch, 0, 0, 0, 0, 50, 80);
            this.uiButtonPreviousPage.Name = "uiButtonPreviousPage";
            this.uiButtonPreviousPage.RoundedCornerRadius = 0;
            this.uiButtonPreviousPage.SmartImage = ((System.Drawing.Image)(resources.GetObject("uiButtonPreviousPage.SmartImage")));
            this.uiButtonPreviousPage.TabIndex = 2;
            this.uiButtonPreviousPage.TextImageRelation = Renvaren.UIElements.TextImageRelation.Overlay;
            this.uiButtonPreviousPage.Click += new UIMouseEventHandler(this.uiButtonPreviousPage_Click);
            //
            // uiButtonPrev
            //
            this.uiButtonPrev.Font = new System.Drawing.Font("Roboto", 12F, System.Drawing.FontStyle.Bold);
            this.uiButtonPrev.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Stretch, Renvaren.UIElements.VAlignment.Stretch, 0, 0, 0, 0, 165, 80);
            this.uiButtonPrev.Name = "uiButtonPrev";
            this.uiButtonPrev.RoundedCornerRadius = 0;
            this.uiButtonPrev.SmartImage = ((System.Drawing.Image)(resources.GetObject("uiButtonPrev.SmartImage")));
            this.uiButtonPrev.TabIndex = 1;
            this.uiButtonPrev.Text = "Move prev";
            this.uiButtonPrev.TextImageRelation = Renvaren.UIElements.TextImageRelation.Overlay;
            this.uiButtonPrev.TextImageSpacing = 3;
            this.uiButtonPrev.Click += new UIMouseEventHandler(this.uiButtonPrev_Click);
            //
            // uiButtonNext
            //
            this.uiButtonNext.Font = new System.Drawing.Font("Roboto", 12F, System.Drawing.FontStyle.Bold);
            this.uiButtonNext.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Stretch, Renvaren.UIElements.VAlignment.Stretch, 0, 0, 0, 0, 165, 80);
            this.uiButtonNext.Name = "uiButtonNext";
            this.uiButtonNext.RoundedCornerRadius = 0;
            this.uiButtonNext.SmartImage = ((System.Drawing.Image)(resources.GetObject("uiButtonNext.SmartImage")));
            this.uiButtonNext.TabIndex = 1;
            this.uiButtonNext.Text = "Move next";
            this.uiButtonNext.TextImageRelation = Renvaren.UIElements.TextImageRelation.Overlay;
            this.uiButtonNext.TextImageSpacing = 3;
            this.uiButtonNext.Click += new UIMouseEventHandler(this.uiButtonNext_Click);
            //
            // uiButtonDefaultText
            //
            this.uiButtonDefaultText.Font = new System.Drawing.Font("Roboto", 12F, System.Drawing.FontStyle.Bold);
            this.uiButtonDefaultText.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Stretch, Renvaren.UIElements.VAlignment.Stretch, 0, 0, 0, 0, 165, 80);
            this.uiButtonDefaultText.Name = "uiButtonDefaultText";
            this.uiButtonDefaultText.Padding = new Renvaren.UIElements.Thickness(3);
            this.uiButtonDefaultText.RoundedCornerRadius = 0;
            this.uiButtonDefaultText.SmartImage = ((System.Drawing.Image)(resources.GetObject("uiButtonDefaultText.SmartImage")));
            this.uiButtonDefaultText.TabIndex = 1;
            this.uiButtonDefaultText.Text = "Default text";
            this.uiButtonDefaultText.TextImageRelation = Renvaren.UIElements.TextImageRelation.Overlay;
            this.uiButtonDefaultText.TextImageSpacing = 3;
            this.uiButtonDefaultText.Click += new UIMouseEventHandler(this.uiButtonDefaultText_Click);
            //
            // uiGridPanelRename
            //
            this.uiGridPanelRename.Children.Add(this.uiTextBoxItemName, 0, 0);
            this.uiGridPanelRename.Children.Add(this.uiButtonPanelRenameExit, 1, 0);
            this.uiGridPanelRename.Columns.Add(new Renvaren.UIElements.GridLinePosition(100D, Renvaren.UIElements.GridLineValueType.Fixed, true));
            this.uiGridPanelRename.Columns.Add(new Renvaren.UIElements.GridLinePosition(100D, Renvaren.UIElements.GridLineValueType.RelativeMin, true));
            this.uiGridPanelRename.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Stretch, Renvaren.UIElements.VAlignment.Stretch, 0, 0, 0, 0, 545, 80);
            this.uiGridPanelRename.Name = "uiGridPanelRename";
            this.uiGridPanelRename.Rows.Add(new Renvaren.UIElements.GridLinePosition(100D, Renvaren.UIElements.GridLineValueType.Fixed, true));
            this.uiGridPanelRename.TabIndex = 5;
            //
            // uiTextBoxItemName
            //
            this.uiTextBoxItemName.Buttons.Add(this.uiTextBoxButton1);
            this.uiTextBoxItemName.Font = new System.Drawing.Font("Roboto Medium", 20F);
            this.uiTextBoxItemName.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Stretch, Renvaren.UIElements.VAlignment.Stretch, 10, 10, 10, 10, 425, 60);
            this.uiTextBoxItemName.MaxLength = 20;
            this.uiTextBoxItemName.Name = "uiTextBoxItemName";
            this.uiTextBoxItemName.TabIndex = 1;
            this.uiTextBoxItemName.TextAlignment = Renvaren.Drawing.Alignment.MiddleLeft;
            //
            // uiTextBoxButton1
            //
            this.uiTextBoxButton1.Action = Renvaren.UIElements.TextBoxAction.FocusNextControl;
            this.uiTextBoxButton1.BackColor = System.Drawing.Color.Transparent;
            this.uiTextBoxButton1.BorderThickness = 0;
            this.uiTextBoxButton1.HorizontalAlignment = Renvaren.UIElements.HAlignment.Right;
            this.uiTextBoxButton1.Name = "uiTextBoxButton1";
            this.uiTextBoxButton1.PressedBackground.BackColor = System.Drawing.Color.Transparent;
            this.uiTextBoxButton1.Size = new System.Drawing.Size(40, 40);
            this.uiTextBoxButton1.StateIcon = Renvaren.UIElements.StateIcon.EnterKey;
            this.uiTextBoxButton1.VisibleMode = Renvaren.UIElements.UITextBoxButtonVisibleMode.HasFocus;
            //
            // uiButtonPanelRenameExit
            //
            this.uiButtonPanelRenameExit.Font = new System.Drawing.Font("Roboto", 12F, System.Drawing.FontStyle.Bold);
            this.uiButtonPanelRenameExit.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Stretch, Renvaren.UIElements.VAlignment.Stretch, 0, 0, 0, 0, 100, 80);
            this.uiButtonPanelRenameExit.Name = "uiButtonPanelRenameExit";
            this.uiButtonPanelRenameExit.RoundedCornerRadius = 0;
            this.uiButtonPanelRenameExit.SmartImage = ((System.Drawing.Image)(resources.GetObject("uiButtonPanelRenameExit.SmartImage")));
            this.uiButtonPanelRenameExit.TabIndex = 9;
            this.uiButtonPanelRenameExit.Text = "Save";
            this.uiButtonPanelRenameExit.TextImageRelation = Renvaren.UIElements.TextImageRelation.Overlay;
            this.uiButtonPanelRenameExit.TextImageSpacing = 3;
            this.uiButtonPanelRenameExit.Click += new UIMouseEventHandler(this.uiButtonPanelRenameExit_Click);
            //
            // uiButtonClose
            //
            this.uiButtonClose.Font = new System.Drawing.Font("Roboto", 12F, System.Drawing.FontStyle.Bold);
            this.uiButtonClose.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Stretch, Renvaren.UIElements.VAlignment.Stretch, 0, 0, 0, 0, 90, 80);
            this.uiButtonClose.Name = "uiButtonClose";
            this.uiButtonClose.Padding = new Renvaren.UIElements.Thickness(3);
            this.uiButtonClose.RoundedCornerRadius = 0;
            this.uiButtonClose.SmartImage = ((System.Drawing.Image)(resources.GetObject("uiButtonClose.SmartImage")));
            this.uiButtonClose.TabIndex = 1;
            this.uiButtonClose.Text = "Close";
            this.uiButtonClose.TextImageRelation = Renvaren.UIElements.TextImageRelation.Overlay;
            this.uiButtonClose.TextImageSpacing = 3;
            this.uiButtonClose.Click += new UIMouseEventHandler(this.uiButtonClose_Click);
            //
            // Tools
            //
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.ClientSize = new System.Drawing.Size(640, 480);
            this.ControlBox = false;
            this.Controls.Add(this.uiElementPanelControl);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "Tools";
            this.Text = "Shortcut tools";
            this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
            this.uiElementPanelControl.ResumeElementLayout(false);
            this.uiShortcuts.ResumeLayout();
            this.ResumeLayout(false);

        }
        #endregion

        /// <summary>
        /// Not assigned in InitializeComponent, so Dispose skips it while it is null.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private AdvUIControls.AdvUIElementPanelControl uiElementPanelControl;
        private AdvUIControls.AdvUICaption uiCaption;
        private UIShortcuts uiShortcuts;
        private AdvUIControls.AdvUILabel uiLabelShortcutDescription;
        private Renvaren.UIElements.UIGridPanel uiGridPanel;
        private Renvaren.UIElements.UIPagePanel uiPagePanel;
        private Renvaren.UIElements.UIGridPanel uiGridCmd;
        private AdvUIControls.AdvUIButton uiButtonDelete;
        private AdvUIControls.AdvUIButton uiButtonRename;
        private AdvUIControls.AdvUIButton uiButtonAdd;
        private Renvaren.UIElements.UIGridPanel uiGridCmd2;
        private Renvaren.UIElements.UIGridPanel uiGridPanelRename;
        private AdvUIControls.AdvUIButton uiButtonClose;
        private AdvUIControls.AdvUIButton uiButtonNextPage;
        private AdvUIControls.AdvUIButton uiButtonPreviousPage;
        private AdvUIControls.AdvUIButton uiButtonPrev;
        private AdvUIControls.AdvUIButton uiButtonNext;
        private AdvUIControls.AdvUIButton uiButtonDefaultText;
        private AdvUIControls.AdvUITextBox uiTextBoxItemName;
        private Renvaren.UIElements.UITextBoxButton uiTextBoxButton1;
        private AdvUIControls.AdvUIButton uiButtonPanelRenameExit;
        private AdvUIControls.AdvUIButton uiButtonSaveAndExit;
    }
}
