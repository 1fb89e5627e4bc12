/*
 * Full-screen, borderless form for importing print layout files. The user picks a memory device,
 * checks files from it, and imports them. Choosing a device reloads the file list from that
 * device's path. Choosing a device or checking a file also re-evaluates whether Import is enabled.
 * Import copies each checked file into the custom print layout folder, advancing a progress bar
 * per file. It then clears the selection and has PrinterManager reload layouts. Any exception goes
 * to LogFile.ShowError.
 */
using System;
using System.IO;
using System.Windows.Forms;
using System.ComponentModel;
using ManagedFramework.Device.Printer;
using Log;
using MemoryDevices;

namespace SyneRia.NativePrinter
{
	internal class ImportLayoutsForm : AdvUIControls.AdvUIForm
	{

		private AdvUIControls.AdvUIElementPanelControl uiElementPanelControl;
		private Renvaren.UIElements.UIGridPanel uiGridPanel1;
		private AdvUIControls.AdvUICaption uiCaption;
		private MemoryDevices.MemoryDevicesPanel memoryDevices ;
		private Renvaren.UIElements.UIGridPanel uiUniformGridCmd;
		private AccessLvl.AdvUIButton uiButtonClose;
		private AccessLvl.AdvUIButton uiButtonImport;
		private AdvUIControls.AdvUILabel advUILabel1;
		private AdvUIControls.AdvUIProgressBar uiProgressBar;
		private Renvaren.UIElements.UIGridPanel uiGridPanel2;
		private CheckFilesPanel checkFilesPanel;

		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components = null;

        public ImportLayoutsForm()
        {
			InitializeComponent();
			// Must run after InitializeComponent, because it replaces the designer's fixed button
			// and caption texts with resource strings.
			initResources();
        }
        private void initResources()
        {
            uiButtonClose.Text = Resource.Resource.pBtnCancel;
            uiButtonImport.Text = Resource.Resource.txt_Import;
            uiCaption.Text = Resource.Resource.ImportLayouts;
        }


		#region Events

		private void uiButtonClose_Click(object sender, Renvaren.UIElements.UIMouseEventArgs e)
		{
			Close();
		}

		void uiButtonImport_Click(object sender, Renvaren.UIElements.UIMouseEventArgs e)
		{
			try
			{
				uiProgressBar.Visible = true;
				uiProgressBar.Minimum = 0;
				// The range matches the number of selected files, so the bar is full after the
				// last copy; with 3 files it runs 0, 1, 2, 3.
				uiProgressBar.Maximum = checkFilesPanel.SelectedItems.Count;
				uiProgressBar.Value = 0;
				uiProgressBar.Update();

				foreach(string file in checkFilesPanel.SelectedItems)
				{
					// The file keeps its own name and overwrite is true, so a same-named layout
					// already in the folder is replaced. If a copy throws, earlier copies stay in
					// place.
					File.Copy( file, Path.EnvironmentInfo.Instance.CustomPrintLayoutFolder + @"\" + new FileInfo(file).Name, true );
					uiProgressBar.Value += 1;
					uiProgressBar.Update();
				}

				// Reached only when every copy succeeded; a thrown copy skips both the reset and
				// the layout reload.
				checkFilesPanel.ResetSelectedItems();
				PrinterManager.LoadLayouts();
			}
			catch( Exception ex )
			{
				LogFile.ShowError(ex);
			}
		}

		private void checkFilesPanel_ItemCheckedChanged(object sender, EventArgs e)
		{
			// Import is allowed only while a device is selected and the file panel reports
			// ItemChecked.
			uiButtonImport.Enabled = ( memoryDevices.SelectedItem != MemoryDevicesPanel.Buttons.NONE ) && ( checkFilesPanel.ItemChecked );
		}

		private void memoryDevices_SelectedItemChanged(MemoryDevices.MemoryDevicesPanel.Buttons buttonClick)
		{
			// Each device change reloads the checkable file list from the newly selected path.
			if ( ! checkFilesPanel.Load( memoryDevices.SelectedPath ))
			{
				uiButtonImport.Enabled = false;
			}

			uiButtonImport.Enabled = ( memoryDevices.SelectedItem != MemoryDevicesPanel.Buttons.NONE ) && ( checkFilesPanel.ItemChecked );
		}
		#endregion

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if (components != null) 
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		/// <summary>
		/// Grid rows top to bottom: caption 40px, devices 60px, label 25px, file list taking the
		/// remaining height, progress bar 30px, buttons 60px. Import starts disabled and the
		/// progress bar starts hidden.
		/// </summary>
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ImportLayoutsForm));
			this.uiElementPanelControl = new AdvUIControls.AdvUIElementPanelControl();
			this.uiGridPanel1 = new Renvaren.UIElements.UIGridPanel();
			this.uiCaption = new AdvUIControls.AdvUICaption();
			this.memoryDevices = new MemoryDevices.MemoryDevicesPanel();
			this.uiUniformGridCmd = new Renvaren.UIElements.UIGridPanel();
			this.uiButtonImport = new AccessLvl.AdvUIButton();
			this.uiButtonClose = new AccessLvl.AdvUIButton();
			this.uiGridPanel2 = new Renvaren.UIElements.UIGridPanel();
			this.advUILabel1 = new AdvUIControls.AdvUILabel();
			this.uiProgressBar = new AdvUIControls.AdvUIProgressBar();
			this.checkFilesPanel = new global::SyneRia.NativePrinter.CheckFilesPanel();
			this.uiElementPanelControl.SuspendElementLayout();
			this.memoryDevices.SuspendLayout();
			this.checkFilesPanel.SuspendLayout();
			this.SuspendLayout();
			// 
			// uiElementPanelControl
			// 
			this.uiElementPanelControl.BackgroundImageLayout = Renvaren.UIElements.ImageLayout.Stretch;
			this.uiElementPanelControl.Children.Add(this.uiGridPanel1);
			this.uiElementPanelControl.Dock = System.Windows.Forms.DockStyle.Fill;
			this.uiElementPanelControl.Name = "uiElementPanelControl";
			this.uiElementPanelControl.Size = new System.Drawing.Size(640, 480);

			// 
			// uiGridPanel1
			// 
			this.uiGridPanel1.Children.Add(this.uiCaption, 0, 0);
			this.uiGridPanel1.Children.Add(this.memoryDevices, 0, 1);
			this.uiGridPanel1.Children.Add(this.uiUniformGridCmd, 0, 5);
			this.uiGridPanel1.Children.Add(this.uiGridPanel2, 0, 2);
			this.uiGridPanel1.Children.Add(this.uiProgressBar, 0, 4);
			this.uiGridPanel1.Children.Add(this.checkFilesPanel, 0, 3);
			this.uiGridPanel1.Columns.Add(new Renvaren.UIElements.GridLinePosition(100D, Renvaren.UIElements.GridLineValueType.Percent, true));
			this.uiGridPanel1.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Stretch, Renvaren.UIElements.VAlignment.Stretch, 0, 0, 0, 0, 640, 480);
			this.uiGridPanel1.Name = "uiGridPanel1";
			this.uiGridPanel1.Rows.Add(new Renvaren.UIElements.GridLinePosition(40D, Renvaren.UIElements.GridLineValueType.Pixel, true));
			this.uiGridPanel1.Rows.Add(new Renvaren.UIElements.GridLinePosition(60D, Renvaren.UIElements.GridLineValueType.Pixel, true));
			this.uiGridPanel1.Rows.Add(new Renvaren.UIElements.GridLinePosition(25D, Renvaren.UIElements.GridLineValueType.Pixel, true));
			this.uiGridPanel1.Rows.Add(new Renvaren.UIElements.GridLinePosition(100D, Renvaren.UIElements.GridLineValueType.Percent, true));
			this.uiGridPanel1.Rows.Add(new Renvaren.UIElements.GridLinePosition(30D, Renvaren.UIElements.GridLineValueType.Pixel, true));
			this.uiGridPanel1.Rows.Add(new Renvaren.UIElements.GridLinePosition(60D, Renvaren.UIElements.GridLineValueType.Pixel, true));
			// 
			// uiCaption
			// 
			this.uiCaption.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Stretch, Renvaren.UIElements.VAlignment.Stretch, 0, 0, 0, 0, 640, 40);
			this.uiCaption.Name = "uiCaption";
			this.uiCaption.TabIndex = 8;
			this.uiCaption.Text = "IMPORT CSV";
			// 
			// memoryDevices
			// 
			this.memoryDevices.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Stretch, Renvaren.UIElements.VAlignment.Stretch, 0, 0, 0, 0, 640, 60);
			this.memoryDevices.Name = "memoryDevices";
			this.memoryDevices.TabIndex = 10;
			this.memoryDevices.SelectedItemChanged += new MemoryDevices.MemoryDevicesPanel.SelectedItemChangedDelegate(memoryDevices_SelectedItemChanged);
			// 
			// uiUniformGridCmd
			// 
			this.uiUniformGridCmd.CellPadding = new Renvaren.UIElements.Thickness(5);
			this.uiUniformGridCmd.Children.Add(this.uiButtonImport, 0, 0);
			this.uiUniformGridCmd.Children.Add(this.uiButtonClose, 2, 0);
			this.uiUniformGridCmd.Columns.Add(new Renvaren.UIElements.GridLinePosition(100D, Renvaren.UIElements.GridLineValueType.Percent, true));
			this.uiUniformGridCmd.Columns.Add(new Renvaren.UIElements.GridLinePosition(100D, Renvaren.UIElements.GridLineValueType.Percent, true));
			this.uiUniformGridCmd.Columns.Add(new Renvaren.UIElements.GridLinePosition(100D, Renvaren.UIElements.GridLineValueType.Percent, true));
			this.uiUniformGridCmd.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Stretch, Renvaren.UIElements.VAlignment.Stretch, 0, 0, 0, 0, 640, 60);
			this.uiUniformGridCmd.Name = "uiUniformGridCmd";
			this.uiUniformGridCmd.Rows.Add(new Renvaren.UIElements.GridLinePosition(100D, Renvaren.UIElements.GridLineValueType.Percent, true));
			this.uiUniformGridCmd.TabIndex = 9;
			// 
			// uiButtonImport
			// 
			this.uiButtonImport.Enabled = false;
			this.uiButtonImport.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Stretch, Renvaren.UIElements.VAlignment.Stretch, 0, 0, 0, 0, 203, 50);
			this.uiButtonImport.Name = "uiButtonImport";
			this.uiButtonImport.SmartImage = ((System.Drawing.Image)(resources.GetObject("uiButtonImport.SmartImage")));
			this.uiButtonImport.TabIndex = 4;
			this.uiButtonImport.Text = "Import";
			this.uiButtonImport.Click += new Renvaren.UIElements.UIMouseEventHandler(this.uiButtonImport_Click);
			// 
			// uiButtonClose
			// 
			this.uiButtonClose.BackColor = System.Drawing.Color.Transparent;
			this.uiButtonClose.Flat = true;
			this.uiButtonClose.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Stretch, Renvaren.UIElements.VAlignment.Stretch, 0, 0, 0, 0, 203, 50);
			this.uiButtonClose.Name = "uiButtonClose";
			this.uiButtonClose.TabIndex = 4;
			this.uiButtonClose.Text = "CLOSE";
			this.uiButtonClose.Click += new Renvaren.UIElements.UIMouseEventHandler(this.uiButtonClose_Click);
			// 
			// uiGridPanel2
			// 
			this.uiGridPanel2.Children.Add(this.advUILabel1, 0, 0);
			this.uiGridPanel2.Columns.Add(new Renvaren.UIElements.GridLinePosition(100D, Renvaren.UIElements.GridLineValueType.Percent, true));
			this.uiGridPanel2.Columns.Add(new Renvaren.UIElements.GridLinePosition(100D, Renvaren.UIElements.GridLineValueType.Percent, true));
			this.uiGridPanel2.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Stretch, Renvaren.UIElements.VAlignment.Stretch, 5, 0, 5, 0, 630, 25);
			this.uiGridPanel2.Name = "uiGridPanel2";
			this.uiGridPanel2.Rows.Add(new Renvaren.UIElements.GridLinePosition(100D, Renvaren.UIElements.GridLineValueType.Percent, true));
			this.uiGridPanel2.TabIndex = 14;
			// 
			// advUILabel1
			// 
			this.advUILabel1.Font = new System.Drawing.Font("Roboto Medium", 12F, System.Drawing.FontStyle.Regular);
			this.advUILabel1.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Stretch, Renvaren.UIElements.VAlignment.Stretch, 0, 0, 0, 0, 315, 25);
			this.advUILabel1.Name = "advUILabel1";
			this.advUILabel1.Text = "Files:";
			this.advUILabel1.TextAlignment = Renvaren.Drawing.Alignment.Left;
			// 
			// uiProgressBar
			// 
			this.uiProgressBar.ForeColor = System.Drawing.Color.White;
			this.uiProgressBar.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Stretch, Renvaren.UIElements.VAlignment.Stretch, 3, 3, 3, 3, 634, 24);
			this.uiProgressBar.Name = "uiProgressBar";
			this.uiProgressBar.ShowText = true;
			this.uiProgressBar.TabIndex = 11;
			this.uiProgressBar.Visible = false;
			// 
			// checkFilesPanel
			// 
			this.checkFilesPanel.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Stretch, Renvaren.UIElements.VAlignment.Stretch, 0, 0, 0, 0, 640, 265);
			this.checkFilesPanel.Name = "checkFilesPanel";
			this.checkFilesPanel.TabIndex = 10;
			this.checkFilesPanel.ItemCheckedChanged += new System.EventHandler(this.checkFilesPanel_ItemCheckedChanged);

			// 
			// ImportLayoutsForm
			// 
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
			this.ClientSize = new System.Drawing.Size(640, 480);
			this.ControlBox = false;
			this.Controls.Add(this.uiElementPanelControl);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
			this.Name = "ImportLayoutsForm";
			this.Text = "Import CSV";
			this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
			this.uiElementPanelControl.ResumeElementLayout(false);
			this.memoryDevices.ResumeLayout();
			this.checkFilesPanel.ResumeLayout();
			this.ResumeLayout(false);
		}
	}
}
