/*
 * Full-screen form that lets the user delete files listed by checkFilesPanel, either the checked
 * ones or all of them. Both buttons go through delete(List<string>), which asks for confirmation
 * and then deletes file by file while advancing a progress bar. Afterwards it reloads the panel
 * and resets the buttons. Load returning false disables both delete buttons, and
 * ItemCheckedChanged enables the delete-selected button while an item is checked.
 */
namespace SyneRia
{
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Drawing;
    using System.Windows.Forms;

    using Renvaren.UIElements;
    using AccessLvl;
    using AdvUIControls;
    using AdvUIControls.Messagebox;

    internal class DeletePDFForm : AdvUIForm
    {
        #region Members
        private IContainer components;
        private UIUniformGrid uiUniformGridCmd;
        private AccessLvl.AdvUIButton uiButtonClose;
        private AccessLvl.AdvUIButton uiButtonDelete;
        private AccessLvl.AdvUIButton uiButtonDeleteAll;
        private CheckFilesPanel checkFilesPanel;
        private AdvUIElementPanelControl uiElementPanelControl;
        private Renvaren.UIElements.UIGridPanel uiGridPanel1;
        private AdvUICaption uiCaption;
        private AdvUIProgressBar uiProgressBar;
        #endregion

        #region Constructor & destructor
        public DeletePDFForm()
        {
            InitializeComponent();
            initResources();

            // Runs after InitializeComponent, since the panel and buttons must exist; Delete sel
            // already starts disabled from the designer.
            if (!checkFilesPanel.Load())
            {
                this.uiButtonDeleteAll.Enabled = false; ;
                this.uiButtonDelete.Enabled = false;
            }
        }

        /// <summary>
        /// Sets strings in GUI.
        /// </summary>
        private void initResources()
        {
            this.uiButtonClose.Text = Resource.Resource.pBtnCancel;
            this.uiButtonDelete.Text = Resource.Resource.uiButtonDelete;
            this.uiButtonDeleteAll.Text = Resource.Resource.uiButtonDeleteAll;
            this.uiCaption.Text = Resource.Resource.uiCaptionDeletePDF;
        }
        #endregion

        #region Form event
        void uiButtonClose_Click(object sender, UIMouseEventArgs e)
        {
            Close();
        }

        void uiButtonDelete_Click(object sender, UIMouseEventArgs e)
        {
            delete(checkFilesPanel.SelectedItems);
        }

        void uiButtonDeleteAll_Click(object sender, UIMouseEventArgs e)
        {
            delete(checkFilesPanel.Items);
        }

        private void delete(List<string> items)
        {
            // A null list, or any answer other than Yes, leaves the files and buttons unchanged.
            if (items == null)
            {
                return;
            }

            if (YesNoMessage.ShowDialog(Resource.Resource.txt_Delete) != System.Windows.Forms.DialogResult.Yes)
            {
                return;
            }

            this.uiProgressBar.Value = 0;
            // Maximum is the file count, so with 4 files the bar is full after the fourth step.
            this.uiProgressBar.Maximum = items.Count;
            this.uiProgressBar.Visible = true;

            foreach (string file in items)
            {
                // A file that is missing or cannot be deleted still advances the bar;
                // delete(string) logs the failure and nothing else happens.
                delete(file);
                this.uiProgressBar.Value++;
                // Update repaints the bar inside the loop, before control returns to the message
                // loop.
                this.uiProgressBar.Update();
            }

            this.uiProgressBar.Visible = false;

            if (!checkFilesPanel.Load())
            {
                this.uiButtonDeleteAll.Enabled = false;
                this.uiButtonDelete.Enabled = false;
            }
            else
            {
                // After a reload no item is checked, so Delete sel stays off until the next
                // ItemCheckedChanged.
                this.uiButtonDelete.Enabled = false;
            }            
        }

        private void checkFilesPanel_ItemCheckedChanged(object sender, EventArgs e)
        {
            this.uiButtonDelete.Enabled = checkFilesPanel.ItemChecked;
        }
        #endregion

        #region Function
        /// <summary>
        /// Returns false when the file does not exist or when File.Delete throws, in which case the
        /// exception is logged.
        /// </summary>
        private bool delete(string Path)
        {
            if (!System.IO.File.Exists(Path))
            {
                return false;
            }

            try
            {
                System.IO.File.Delete(Path);
            }
            catch (Exception ex)
            {
                Log.LogFile.StoreError(ex);
                return false;
            }
            return true;
        }
        #endregion

        #region Windows Form Designer generated code
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Lays out a four-row grid: a 40-pixel caption, the file list in the auto-sized row, a
        /// 35-pixel progress bar, and a 60-pixel row holding the three buttons.
        /// </summary>
        private void InitializeComponent()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(DeletePDFForm));
            this.uiElementPanelControl = new AdvUIControls.AdvUIElementPanelControl();
            this.uiGridPanel1 = new Renvaren.UIElements.UIGridPanel();
            this.uiCaption = new AdvUIControls.AdvUICaption();
            this.checkFilesPanel = new CheckFilesPanel();
            this.uiProgressBar = new AdvUIControls.AdvUIProgressBar();
            this.uiUniformGridCmd = new Renvaren.UIElements.UIUniformGrid();
            this.uiButtonDelete = new AccessLvl.AdvUIButton();
            this.uiButtonDeleteAll = new AccessLvl.AdvUIButton();
            this.uiButtonClose = new AccessLvl.AdvUIButton();
            this.uiElementPanelControl.SuspendElementLayout();
            this.checkFilesPanel.SuspendLayout();
            this.SuspendLayout();
            // 
            // uiElementPanelControl
            // 
            this.uiElementPanelControl.BackgroundImageLayout = Renvaren.UIElements.ImageLayout.Stretch;
            // 
            this.uiElementPanelControl.Children.Add(this.uiGridPanel1);
            this.uiElementPanelControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.uiElementPanelControl.Name = "uiElementPanelControl";
            this.uiElementPanelControl.Size = new System.Drawing.Size(640, 480);
            // 
            // uiGridPanel1
            // 
            this.uiGridPanel1.Children.Add(this.uiCaption, 0, 0);
            this.uiGridPanel1.Children.Add(this.checkFilesPanel, 0, 1);
            this.uiGridPanel1.Children.Add(this.uiProgressBar, 0, 2);
            this.uiGridPanel1.Children.Add(this.uiUniformGridCmd, 0, 3);
            // 
            this.uiGridPanel1.Columns.Add(new Renvaren.UIElements.GridLinePosition(100D, Renvaren.UIElements.GridLineValueType.Auto, true));
            this.uiGridPanel1.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Stretch, Renvaren.UIElements.VAlignment.Stretch, 0, 0, 0, 0, 640, 480);
            this.uiGridPanel1.Name = "uiGridPanel1";
            this.uiGridPanel1.Rows.Add(new Renvaren.UIElements.GridLinePosition(40D, Renvaren.UIElements.GridLineValueType.Pixels, true));
            this.uiGridPanel1.Rows.Add(new Renvaren.UIElements.GridLinePosition(100D, Renvaren.UIElements.GridLineValueType.Auto, true));
            this.uiGridPanel1.Rows.Add(new Renvaren.UIElements.GridLinePosition(35D, Renvaren.UIElements.GridLineValueType.Pixels, true));
            this.uiGridPanel1.Rows.Add(new Renvaren.UIElements.GridLinePosition(60D, Renvaren.UIElements.GridLineValueType.Pixels, true));
            // 
            // uiCaption
            // 
            this.uiCaption.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Stretch, Renvaren.UIElements.VAlignment.Stretch, 0, 0, 0, 0, 640, 40);
            this.uiCaption.Name = "uiCaption";
            this.uiCaption.TabIndex = 8;
            this.uiCaption.Text = "DELETE PDF";
            // 
            // checkFilesPanel
            // 
            this.checkFilesPanel.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Stretch, Renvaren.UIElements.VAlignment.Stretch, 0, 0, 0, 0, 640, 345);
            this.checkFilesPanel.Name = "checkFilesPanel";
            this.checkFilesPanel.TabIndex = 10;
            this.checkFilesPanel.ItemCheckedChanged += new System.EventHandler(this.checkFilesPanel_ItemCheckedChanged);
            // 
            // uiProgressBar
            // 
            this.uiProgressBar.ForeColor = System.Drawing.Color.White;
            this.uiProgressBar.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Stretch, Renvaren.UIElements.VAlignment.Stretch, 5, 5, 5, 5, 630, 25);
            this.uiProgressBar.Name = "uiProgressBar";
            this.uiProgressBar.ShowText = true;
            this.uiProgressBar.TabIndex = 11;
            this.uiProgressBar.TextFormat = "{0:P0}";
            this.uiProgressBar.Visible = false;
            // 
            // uiUniformGridCmd
            // 
            this.uiUniformGridCmd.CellPadding = new Renvaren.UIElements.Thickness(5);
            this.uiUniformGridCmd.Children.Add(this.uiButtonDelete);
            this.uiUniformGridCmd.Children.Add(this.uiButtonDeleteAll);
            this.uiUniformGridCmd.Children.Add(this.uiButtonClose);
            this.uiUniformGridCmd.Columns = 3;
            this.uiUniformGridCmd.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Stretch, Renvaren.UIElements.VAlignment.Stretch, 0, 0, 0, 0, 640, 60);
            this.uiUniformGridCmd.Name = "uiUniformGridCmd";
            this.uiUniformGridCmd.Rows = 1;
            this.uiUniformGridCmd.TabIndex = 9;
            // 
            // uiButtonDelete
            // 
            this.uiButtonDelete.Enabled = false;
            this.uiButtonDelete.IsFocusable = false;
            this.uiButtonDelete.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Stretch, Renvaren.UIElements.VAlignment.Stretch, 0, 0, 0, 0, 203, 50);
            this.uiButtonDelete.Name = "uiButtonDelete";
            this.uiButtonDelete.SmartImage = ((System.Drawing.Image)(resources.GetObject("uiButtonDelete.SmartImage")));
            this.uiButtonDelete.TabIndex = 4;
            this.uiButtonDelete.Text = "Delete sel";
            this.uiButtonDelete.Click += new Renvaren.UIElements.UIMouseEventHandler(this.uiButtonDelete_Click);
            // 
            // uiButtonDeleteAll
            // 
            this.uiButtonDeleteAll.IsFocusable = false;
            this.uiButtonDeleteAll.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Stretch, Renvaren.UIElements.VAlignment.Stretch, 0, 0, 0, 0, 203, 50);
            this.uiButtonDeleteAll.Name = "uiButtonDeleteAll";
            this.uiButtonDeleteAll.SmartImage = ((System.Drawing.Image)(resources.GetObject("uiButtonDeleteAll.SmartImage")));
            this.uiButtonDeleteAll.TabIndex = 4;
            this.uiButtonDeleteAll.Text = "Delete all";
            this.uiButtonDeleteAll.Click += new Renvaren.UIElements.UIMouseEventHandler(this.uiButtonDeleteAll_Click);
            // 
            // uiButtonClose
            // 
            this.uiButtonClose.IsFocusable = false;
            this.uiButtonClose.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Stretch, Renvaren.UIElements.VAlignment.Stretch, 0, 0, 0, 0, 203, 50);
            this.uiButtonClose.Name = "uiButtonClose";
            this.uiButtonClose.SmartImage = ((System.Drawing.Image)(resources.GetObject("uiButtonClose.SmartImage")));
            this.uiButtonClose.TabIndex = 4;
            this.uiButtonClose.Text = "Close";
            this.uiButtonClose.Click += new Renvaren.UIElements.UIMouseEventHandler(this.uiButtonClose_Click);
            // 
            // DeletePDFForm
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.ClientSize = new System.Drawing.Size(640, 480);
            this.ControlBox = false;
            this.Controls.Add(this.uiElementPanelControl);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "DeletePDFForm";
            this.Text = "Delete PDF";
            this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
            this.uiElementPanelControl.ResumeElementLayout(false);
            this.checkFilesPanel.ResumeLayout();
            this.ResumeLayout(false);

        }
        #endregion
    }
}
