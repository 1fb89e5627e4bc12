/*
 * Shows a list of CSV files in a two-column check panel and deletes either the checked files or
 * all of them. Both delete buttons go through one confirmation-and-progress routine, which then
 * reloads the panel. Whenever the panel fails to load, both delete buttons are disabled. "Delete
 * sel" stays disabled until the panel reports that an item is checked.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using CSV.Resources;

namespace CSV
{
    class Delete : AdvUIControls.AdvUIForm
    {
        #region Desinger
        private System.ComponentModel.IContainer components;
        AdvUIControls.AdvUIElementPanelControl uiElementPanelControl;
        private Renvaren.UIElements.UIGridPanel uiGridPanel1;
        private AdvUIControls.AdvUICaption uiCaption;
        AccessLvl.AdvUIButton uiButtonClose;
        private Renvaren.UIElements.UIUniformGrid uiUniformGridCmd;
        private AdvUIControls.AdvUIProgressBar uiProgressBar;
        AccessLvl.AdvUIButton uiButtonDelete;
        AccessLvl.AdvUIButton uiButtonDeleteAll;
        private CheckFilesPanel checkFilesPanel;
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Delete));
            this.uiElementPanelControl = new AdvUIControls.AdvUIElementPanelControl();
            this.uiGridPanel1 = new Renvaren.UIElements.UIGridPanel();
            this.uiCaption = new AdvUIControls.AdvUICaption();
            this.checkFilesPanel = new CSV.CheckFilesPanel();
            this.uiProgressBar = new AdvUIControls.AdvUIProgressBar();
            this.uiUniformGridCmd = new Renvaren.UIElements.UIUniformGrid();
            this.uiButtonClose = new AccessLvl.AdvUIButton();
            this.uiButtonDelete = new AccessLvl.AdvUIButton();
            this.uiButtonDeleteAll = new AccessLvl.AdvUIButton();
            this.uiElementPanelControl.SuspendElementLayout();
            this.checkFilesPanel.SuspendLayout();
            this.SuspendLayout();
            this.uiElementPanelControl.BackgroundImageLayout = Renvaren.UIElements.ImageLayout.Stretch;
            this.uiElementPanelControl.Children.Add(this.uiGridPanel1);
            this.uiElementPanelControl.Dock = DockStyle.Fill;
            this.uiElementPanelControl.Name = "uiElementPanelControl";
            this.uiElementPanelControl.Size = new System.Drawing.Size(640, 480);
            this.uiGridPanel1.Children.Add(this.uiCaption, 0, 0);
            this.uiGridPanel1.Children.Add(this.checkFilesPanel, 0, 1);
            this.uiGridPanel1.Children.Add(this.uiProgressBar, 0, 2);
            this.uiGridPanel1.Children.Add(this.uiUniformGridCmd, 0, 3);
            this.uiGridPanel1.Columns.Add(new Renvaren.UIElements.GridLinePosition(100D, Renvaren.UIElements.GridLineValueType.Star, true));
            this.uiGridPanel1.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Stretch, Renvaren.UIElements.VAlignment.Stretch, 0, 0, 0, 0, 640, 480);
            this.uiGridPanel1.Name = "uiGridPanel1";
            this.uiGridPanel1.Rows.Add(new Renvaren.UIElements.GridLinePosition(40D, Renvaren.UIElements.GridLineValueType.Absolute, true));
            this.uiGridPanel1.Rows.Add(new Renvaren.UIElements.GridLinePosition(100D, Renvaren.UIElements.GridLineValueType.Star, true));
            this.uiGridPanel1.Rows.Add(new Renvaren.UIElements.GridLinePosition(35D, Renvaren.UIElements.GridLineValueType.Absolute, true));
            this.uiGridPanel1.Rows.Add(new Renvaren.UIElements.GridLinePosition(60D, Renvaren.UIElements.GridLineValueType.Absolute, true));
            this.uiCaption.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Stretch, Renvaren.UIElements.VAlignment.Stretch, 0, 0, 0, 0, 640, 40);
            this.uiCaption.Name = "uiCaption";
            this.uiCaption.TabIndex = 8;
            this.uiCaption.Text = "DELETE CSV";
            this.checkFilesPanel.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Stretch, Renvaren.UIElements.VAlignment.Stretch, 5, 5, 5, 5, 630, 335);
            this.checkFilesPanel.Name = "checkFilesPanel";
            this.checkFilesPanel.TabIndex = 10;
            this.checkFilesPanel.ItemCheckedChanged += new EventHandler(this.checkFilesPanel_ItemCheckedChanged);
            this.uiProgressBar.ForeColor = System.Drawing.Color.White;
            this.uiProgressBar.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Stretch, Renvaren.UIElements.VAlignment.Stretch, 5, 5, 5, 5, 630, 25);
            this.uiProgressBar.Name = "uiProgressBar";
            this.uiProgressBar.ShowText = true;
            this.uiProgressBar.TabIndex = 11;
            this.uiProgressBar.Visible = false;
            this.uiUniformGridCmd.CellPadding = new Renvaren.UIElements.Thickness(5);
            this.uiUniformGridCmd.Children.Add(this.uiButtonClose);
            this.uiUniformGridCmd.Children.Add(this.uiButtonDelete);
            this.uiUniformGridCmd.Children.Add(this.uiButtonDeleteAll);
            this.uiUniformGridCmd.Columns = 3;
            this.uiUniformGridCmd.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Stretch, Renvaren.UIElements.VAlignment.Stretch, 0, 0, 0, 0, 640, 60);
            this.uiUniformGridCmd.Name = "uiUniformGridCmd";
            this.uiUniformGridCmd.Rows = 1;
            this.uiUniformGridCmd.TabIndex = 9;
            this.uiButtonClose.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Stretch, Renvaren.UIElements.VAlignment.Stretch, 0, 0, 0, 0, 203, 50);
            this.uiButtonClose.Name = "uiButtonClose";
            this.uiButtonClose.SmartImage = ((System.Drawing.Image)(resources.GetObject("uiButtonClose.SmartImage")));
            this.uiButtonClose.TabIndex = 4;
            this.uiButtonClose.Text = "Close";
            this.uiButtonClose.Click += new Renvaren.UIElements.UIMouseEventHandler(this.uiButtonClose_Click);
            this.uiButtonDelete.Enabled = false;
            this.uiButtonDelete.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Stretch, Renvaren.UIElements.VAlignment.Stretch, 0, 0, 0, 0, 203, 50);
            this.uiButtonDelete.Name = "uiButtonDelete";
            this.uiButtonDelete.Padding = new Renvaren.UIElements.Thickness(0);
            this.uiButtonDelete.SmartImage = ((System.Drawing.Image)(resources.GetObject("uiButtonDelete.SmartImage")));
            this.uiButtonDelete.TabIndex = 4;
            this.uiButtonDelete.Text = "Delete sel";
            this.uiButtonDelete.Click += new Renvaren.UIElements.UIMouseEventHandler(this.uiButtonDelete_Click);
            this.uiButtonDeleteAll.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Stretch, Renvaren.UIElements.VAlignment.Stretch, 0, 0, 0, 0, 203, 50);
            this.uiButtonDeleteAll.Name = "uiButtonDeleteAll";
            this.uiButtonDeleteAll.Padding = new Renvaren.UIElements.Thickness(0);
            this.uiButtonDeleteAll.SmartImage = ((System.Drawing.Image)(resources.GetObject("uiButtonDeleteAll.SmartImage")));
            this.uiButtonDeleteAll.TabIndex = 4;
            this.uiButtonDeleteAll.Text = "Delete all";
            this.uiButtonDeleteAll.Click += new Renvaren.UIElements.UIMouseEventHandler(this.uiButtonDeleteAll_Click);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.ClientSize = new System.Drawing.Size(640, 480);
            this.ControlBox = false;
            this.Controls.Add(this.uiElementPanelControl);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "Delete";
            this.Text = "Delete CSV";
            this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
            this.uiElementPanelControl.ResumeElementLayout(false);
            this.checkFilesPanel.ResumeLayout();
            this.ResumeLayout(false);

        }
        #endregion Desinger
        public Delete()
        {
            InitializeComponent();
            initResources();
            checkFilesPanel.Columns = 2;
            // A false result from Load disables both delete buttons. Otherwise "Delete all" stays
            // enabled, and "Delete sel" keeps its designer default of disabled.
            if (!checkFilesPanel.Load())
            {
                uiButtonDeleteAll.Enabled = false;
                uiButtonDelete.Enabled = false;
            }
        }
        private void initResources()
        {
            this.uiButtonClose.Text = Resource.uiButtonClose;
            this.uiButtonDelete.Text = Resource.uiButtonDelete;
            this.uiButtonDeleteAll.Text = Resource.uiButtonDeleteAll;
            this.uiCaption.Text = Resource.uiCaptionDelete;
        }
        private void uiButtonClose_Click(object sender, Renvaren.UIElements.UIMouseEventArgs e)
        {
            Close();
        }

        private void uiButtonDelete_Click(object sender, Renvaren.UIElements.UIMouseEventArgs e)
        {
            delete(checkFilesPanel.SelectedItems);
        }
        private void uiButtonDeleteAll_Click(object sender, Renvaren.UIElements.UIMouseEventArgs e)
        {
            delete(checkFilesPanel.Items);
        }
        /// <summary>
        /// A null list or a "No" answer ends the method with nothing changed. The progress bar
        /// advances once per path, whether or not that path was deleted, because the bool from the
        /// per-file overload is ignored. For example, 3 paths give Maximum 3 and Value steps
        /// 0→1→2→3. Update repaints the bar while the loop holds the UI thread.
        /// </summary>
        private void delete(List<string> items)
        {
            if (items == null) return;           
            if (AdvUIControls.Messagebox.YesNoMessage.ShowDialog(Resource.txt_Delete) != DialogResult.Yes) return;
            uiProgressBar.Value = 0;
            uiProgressBar.Maximum = items.Count;
            uiProgressBar.Visible = true;
            foreach (var item in items)
            {
                delete(item);
                uiProgressBar.Value += 1;
                uiProgressBar.Update();
            }
            uiProgressBar.Visible = false;
            if (!checkFilesPanel.Load())
            {
                uiButtonDeleteAll.Enabled = false;
                uiButtonDelete.Enabled = false;
                return;
            }
            // After a successful reload, "Delete sel" is disabled again until a new
            // ItemCheckedChanged event enables it.
            uiButtonDelete.Enabled = false;
        }

        private void checkFilesPanel_ItemCheckedChanged(object sender, EventArgs e)
        {
            // The button's enabled state simply follows the panel's ItemChecked flag on every
            // change.
            uiButtonDelete.Enabled = checkFilesPanel.ItemChecked;
        }
        /// <summary>
        /// Returns false for a path that no longer exists, and for a delete that throws; the
        /// exception is logged and not rethrown. Returns true only after File.Delete completes.
        /// </summary>
        private bool delete(string Path)
        {
            if (!File.Exists(Path)) return false;
            try
            {
                File.Delete(Path);                
            }
            catch (Exception e)
            {
                Log.LogFile.StoreError(e);
                return false;
            }
            return true;
        }

    }
}
