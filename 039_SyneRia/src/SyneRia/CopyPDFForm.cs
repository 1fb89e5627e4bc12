/*
 * Copies files listed in a CheckFilesPanel into the folder chosen in a MemoryDevicesPanel. Copy
 * takes the checked items and Copy all takes every item, each file going through the per-file copy
 * while a progress bar counts them. Both buttons start disabled. The two check methods rerun
 * whenever a check state or the device selection changes, and again after a copy. Copy needs a
 * device and at least one checked file, while Copy all needs only a device.
 */
using AdvUIControls;
using AdvUIControls.Messagebox;
using MemoryDevices;
using Renvaren.UIElements;
using System;
using System.Collections.Generic;
using System.IO;
using System.Windows.Forms;

namespace SyneRia
{
    internal class CopyPDFForm : AdvUIForm
    {
        private System.ComponentModel.IContainer components;
        private AdvUIElementPanelControl uiElementPanelControl;
        private UIGridPanel uiGridPanel1;
        private AdvUICaption uiCaption;
        private MemoryDevices.MemoryDevicesPanel memoryDevices;
        private CheckFilesPanel checkFilesPanel;
        private AdvUIProgressBar uiProgressBar;
        private UIUniformGrid uiUniformGridCmd;
        private AccessLvl.AdvUIButton uiButtonClose;
        private AccessLvl.AdvUIButton uiButtonCopy;
        private AccessLvl.AdvUIButton uiButtonCopyAll;

        public CopyPDFForm()
        {
            InitializeComponent();
            initResources();
            // Loads the file list once, when the form is built.
            checkFilesPanel.Load();
        }

        private void initResources()
        {
            uiButtonClose.Text = Resource.Resource.pBtnCancel;
            uiButtonCopy.Text = Resource.Resource.uiButtonCopy;
            uiButtonCopyAll.Text = Resource.Resource.uiButtonCopyAll;
            uiCaption.Text = Resource.Resource.uiCaptionCopyPdf;
        }

        private void uiButtonClose_Click(object sender, UIMouseEventArgs e)
        {
            this.Close();
        }

        private void uiButtonCopy_Click(object sender, UIMouseEventArgs e)
        {
            copy(checkFilesPanel.SelectedItems);
        }

        private void uiButtonCopyAll_Click(object sender, UIMouseEventArgs e)
        {
            copy(checkFilesPanel.Items);
        }

        private void copy(List<string> items)
        {
            this.uiProgressBar.Value = 0;
            // Value rises by one per item, so with 4 items it ends at 4, equal to Maximum.
            this.uiProgressBar.Maximum = items.Count;
            this.uiProgressBar.Visible = true;

            foreach (string item in items)
            {
                // A false result does not stop the loop, and the remaining files are still tried.
                copy(item, memoryDevices.SelectedPath);
                this.uiProgressBar.Value++;
                // Update repaints the bar during the loop, which runs on the UI thread.
                this.uiProgressBar.Update();
            }

            this.uiProgressBar.Visible = false;
            checkButtonCopy();
            checkButtonCopyAll();
        }

        private bool copy(string source, string dest)
        {
            if (!File.Exists(source))
                return false;

            FileInfo copyFile = new FileInfo(source);
            // The target is the folder, a backslash and the bare file name, so "E:" and "a.pdf"
            // give "E:\a.pdf".
            string sCopyToFile = dest + @"\" + copyFile.Name;
            if (File.Exists(sCopyToFile))
            {
                // Declining the overwrite returns true, and the file is left untouched.
                if (YesNoMessage.ShowDialog(Resource.Resource.txt_FileAlreadyExistsOverwrite) != DialogResult.Yes)
                    return true;
            }

            try
            {
                // The overwrite flag is set because either no file exists or the user agreed to
                // replace it.
                File.Copy(source, sCopyToFile, true);
            }
            catch (Exception err)
            {
                // Any copy error is logged and shown, and false is returned.
                Log.LogFile.StoreError(err);
                MessageBox.Show(err.Message);
                return false;
            }
            return true;
        }

        private void checkFilesPanel_ItemCheckedChanged(object sender, EventArgs e)
        {
            checkButtonCopy();
            checkButtonCopyAll();
        }

        private void memoryDevices_Clicked(MemoryDevicesPanel.Buttons buttonClick)
        {
            checkButtonCopy();
            checkButtonCopyAll();
        }

        private void checkButtonCopyAll()
        {
            if (memoryDevices.SelectedItem != MemoryDevicesPanel.Buttons.NONE)
            {
                uiButtonCopyAll.Enabled = true;
            }
            else
            {
                uiButtonCopyAll.Enabled = false;
            }
        }

        private void checkButtonCopy()
        {
            // Copy also needs a checked file, whereas Copy all below needs only a device.
            if ((memoryDevices.SelectedItem != MemoryDevicesPanel.Buttons.NONE) && checkFilesPanel.ItemChecked)
            {
                uiButtonCopy.Enabled = true;
            }
            else
            {
                uiButtonCopy.Enabled = false;
            }
        }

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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CopyPDFForm));
            this.uiElementPanelControl = new AdvUIControls.AdvUIElementPanelControl();
            this.uiGridPanel1 = new Renvaren.UIElements.UIGridPanel();
            this.uiCaption = new AdvUIControls.AdvUICaption();
            this.memoryDevices = new MemoryDevices.MemoryDevicesPanel();
            this.checkFilesPanel = new CheckFilesPanel();
            this.uiProgressBar = new AdvUIControls.AdvUIProgressBar();
            this.uiUniformGridCmd = new Renvaren.UIElements.UIUniformGrid();
            this.uiButtonCopy = new AccessLvl.AdvUIButton();
            this.uiButtonCopyAll = new AccessLvl.AdvUIButton();
            this.uiButtonClose = new AccessLvl.AdvUIButton();
            this.uiElementPanelControl.SuspendElementLayout();
            this.memoryDevices.SuspendLayout();
            this.checkFilesPanel.SuspendLayout();
            this.SuspendLayout();
            // 
            // uiElementPanelControl
            // 
            this.uiElementPanelControl.Children.Add(this.uiGridPanel1);
            this.uiElementPanelControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.uiElementPanelControl.Name = "uiElementPanelControl";
            this.uiElementPanelControl.Size = new System.Drawing.Size(640, 480);
            // 
            // uiGridPanel1
            // 
            this.uiGridPanel1.Children.Add(this.uiCaption, 0, 0);
            this.uiGridPanel1.Children.Add(this.memoryDevices, 0, 1);
            this.uiGridPanel1.Children.Add(this.checkFilesPanel, 0, 2);
            this.uiGridPanel1.Children.Add(this.uiProgressBar, 0, 3);
            this.uiGridPanel1.Children.Add(this.uiUniformGridCmd, 0, 4);
            this.uiGridPanel1.Columns.Add(new Renvaren.UIElements.GridLinePosition(100D, Renvaren.UIElements.GridLineValueType.Percent, true));
            this.uiGridPanel1.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Fill, Renvaren.UIElements.VAlignment.Fill, 0, 0, 0, 0, 640, 480);
            this.uiGridPanel1.Name = "uiGridPanel1";
            this.uiGridPanel1.Rows.Add(new Renvaren.UIElements.GridLinePosition(40D, Renvaren.UIElements.GridLineValueType.Absolute, true));
            this.uiGridPanel1.Rows.Add(new Renvaren.UIElements.GridLinePosition(70D, Renvaren.UIElements.GridLineValueType.Absolute, true));
            this.uiGridPanel1.Rows.Add(new Renvaren.UIElements.GridLinePosition(100D, Renvaren.UIElements.GridLineValueType.Percent, true));
            this.uiGridPanel1.Rows.Add(new Renvaren.UIElements.GridLinePosition(35D, Renvaren.UIElements.GridLineValueType.Absolute, true));
            this.uiGridPanel1.Rows.Add(new Renvaren.UIElements.GridLinePosition(60D, Renvaren.UIElements.GridLineValueType.Absolute, true));
            // 
            // uiCaption
            // 
            this.uiCaption.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Fill, Renvaren.UIElements.VAlignment.Fill, 0, 0, 0, 0, 640, 40);
            this.uiCaption.Name = "uiCaption";
            this.uiCaption.TabIndex = 8;
            this.uiCaption.Text = "COPY PDF";
            // 
            // memoryDevices
            // 
            this.memoryDevices.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Fill, Renvaren.UIElements.VAlignment.Fill, 0, 5, 0, 5, 640, 60);
            this.memoryDevices.Name = "memoryDevices";
            this.memoryDevices.TabIndex = 12;
            this.memoryDevices.SelectedItemChanged += new MemoryDevices.MemoryDevicesPanel.SelectedItemChangedDelegate(this.memoryDevices_Clicked);
            // 
            // checkFilesPanel
            // 
            this.checkFilesPanel.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Fill, Renvaren.UIElements.VAlignment.Fill, 0, 0, 0, 0, 640, 275);
            this.checkFilesPanel.Name = "checkFilesPanel";
            this.checkFilesPanel.TabIndex = 10;
            this.checkFilesPanel.ItemCheckedChanged += new System.EventHandler(this.checkFilesPanel_ItemCheckedChanged);
            // 
            // uiProgressBar
            // 
            this.uiProgressBar.ForeColor = System.Drawing.Color.White;
            this.uiProgressBar.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Fill, Renvaren.UIElements.VAlignment.Fill, 5, 5, 5, 5, 630, 25);
            this.uiProgressBar.Name = "uiProgressBar";
            this.uiProgressBar.ShowText = true;
            this.uiProgressBar.TabIndex = 11;
            this.uiProgressBar.TextFormat = "{0:P0}";
            this.uiProgressBar.Visible = false;
            // 
            // uiUniformGridCmd
            // 
            this.uiUniformGridCmd.CellPadding = new Renvaren.UIElements.Thickness(5);
            this.uiUniformGridCmd.Children.Add(this.uiButtonCopy);
			this.uiUniformGridCmd.Children.Add(this.uiButtonCopyAll);
            this.uiUniformGridCmd.Children.Add(this.uiButtonClose);
            this.uiUniformGridCmd.Columns = 3;
            this.uiUniformGridCmd.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Fill, Renvaren.UIElements.VAlignment.Fill, 0, 0, 0, 0, 640, 60);
            this.uiUniformGridCmd.Name = "uiUniformGridCmd";
            this.uiUniformGridCmd.Rows = 1;
            this.uiUniformGridCmd.TabIndex = 9;
            // 
            // uiButtonCopy
            // 
            this.uiButtonCopy.Enabled = false;
            this.uiButtonCopy.IsFocusable = false;
            this.uiButtonCopy.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Fill, Renvaren.UIElements.VAlignment.Fill, 0, 0, 0, 0, 203, 50);
            this.uiButtonCopy.Name = "uiButtonCopy";
            this.uiButtonCopy.SmartImage = ((System.Drawing.Image)(resources.GetObject("uiButtonCopy.SmartImage")));
            this.uiButtonCopy.TabIndex = 4;
            this.uiButtonCopy.Text = "Copy";
            this.uiButtonCopy.Click += new Renvaren.UIElements.UIMouseEventHandler(this.uiButtonCopy_Click);
            this.uiButtonCopyAll.Enabled = false;
            this.uiButtonCopyAll.IsFocusable = false;
            this.uiButtonCopyAll.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Fill, Renvaren.UIElements.VAlignment.Fill, 0, 0, 0, 0, 203, 50);
            this.uiButtonCopyAll.Name = "uiButtonCopyAll";
            this.uiButtonCopyAll.SmartImage = ((System.Drawing.Image)(resources.GetObject("uiButtonCopyAll.SmartImage")));
            this.uiButtonCopyAll.TabIndex = 4;
            this.uiButtonCopyAll.Text = "Copy all";
            this.uiButtonCopyAll.Click += new Renvaren.UIElements.UIMouseEventHandler(this.uiButtonCopyAll_Click);
            // 
            // uiButtonClose
            // 
            this.uiButtonClose.IsFocusable = false;
            this.uiButtonClose.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Fill, Renvaren.UIElements.VAlignment.Fill, 0, 0, 0, 0, 203, 50);
            this.uiButtonClose.Name = "uiButtonClose";
            this.uiButtonClose.SmartImage = ((System.Drawing.Image)(resources.GetObject("uiButtonClose.SmartImage")));
            this.uiButtonClose.TabIndex = 4;
            this.uiButtonClose.Text = "Close";
            this.uiButtonClose.Click += new Renvaren.UIElements.UIMouseEventHandler(this.uiButtonClose_Click);
            // 
            // CopyPDFForm
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.ClientSize = new System.Drawing.Size(640, 480);
            this.ControlBox = false;
            this.Controls.Add(this.uiElementPanelControl);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "CopyPDFForm";
            this.Text = "Copy PDF";
            this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
            this.uiElementPanelControl.ResumeElementLayout(false);
            this.memoryDevices.ResumeLayout();
            this.checkFilesPanel.ResumeLayout();
            this.ResumeLayout(false);
        }
    }
}
