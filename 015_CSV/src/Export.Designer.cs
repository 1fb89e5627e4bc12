namespace CSV
{
	partial class Export
	{
		private System.ComponentModel.IContainer components = null;

		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		#region Windows Form Designer generated code

		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Export));
			this.uiElementPanelControl = new AdvUIControls.AdvUIElementPanelControl();
			this.uiGridPanel1 = new Renvaren.UIElements.UIGridPanel();
			this.uiCaption = new AdvUIControls.AdvUICaption();
			this.memoryDevices = new MemoryDevices.MemoryDevicesPanel();
			this.checkArchivesPanel = new CheckArchivesPanel();
			this.uiGridPanel2 = new Renvaren.UIElements.UIGridPanel();
			this.uiButtonClose = new AccessLvl.AdvUIButton();
			this.uiButtonExport = new AccessLvl.AdvUIButton();
			this.uiButtonExportAll = new AccessLvl.AdvUIButton();
			this.uiButtonCancel = new AccessLvl.AdvUIButton();
			this.uiProgressBar = new AdvUIControls.AdvUIProgressBar();
			this.uiElementPanelControl.SuspendElementLayout();
			this.memoryDevices.SuspendLayout();
			this.checkArchivesPanel.SuspendLayout();
			this.SuspendLayout();
			// 
			// uiElementPanelControl
			// 
			this.uiElementPanelControl.BackgroundImageLayout = Renvaren.UIElements.ImageLayout.Center;
			this.uiElementPanelControl.Children.Add(this.uiGridPanel1);
			this.uiElementPanelControl.Dock = System.Windows.Forms.DockStyle.Fill;
			this.uiElementPanelControl.Name = "uiElementPanelControl";
			this.uiElementPanelControl.Size = new System.Drawing.Size(640, 480);
			// 
			// uiGridPanel1
			// 
			this.uiGridPanel1.Children.Add(this.uiCaption, 0, 0);
			this.uiGridPanel1.Children.Add(this.memoryDevices, 0, 1);
			this.uiGridPanel1.Children.Add(this.checkArchivesPanel, 0, 2);
			this.uiGridPanel1.Children.Add(this.uiGridPanel2, 0, 4);
			this.uiGridPanel1.Children.Add(this.uiProgressBar, 0, 3);
			this.uiGridPanel1.Columns.Add(new Renvaren.UIElements.GridLinePosition(100D, Renvaren.UIElements.GridLineValueType.Percent, true));
			this.uiGridPanel1.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Stretch, Renvaren.UIElements.VAlignment.Stretch, 0, 0, 0, 0, 640, 480);
			this.uiGridPanel1.Name = "uiGridPanel1";
			this.uiGridPanel1.Rows.Add(new Renvaren.UIElements.GridLinePosition(40D, Renvaren.UIElements.GridLineValueType.Pixel, true));
			this.uiGridPanel1.Rows.Add(new Renvaren.UIElements.GridLinePosition(60D, Renvaren.UIElements.GridLineValueType.Pixel, true));
			this.uiGridPanel1.Rows.Add(new Renvaren.UIElements.GridLinePosition(100D, Renvaren.UIElements.GridLineValueType.Percent, true));
			this.uiGridPanel1.Rows.Add(new Renvaren.UIElements.GridLinePosition(35D, Renvaren.UIElements.GridLineValueType.Pixel, true));
			this.uiGridPanel1.Rows.Add(new Renvaren.UIElements.GridLinePosition(60D, Renvaren.UIElements.GridLineValueType.Pixel, true));
			// 
			// uiCaption
			// 
			this.uiCaption.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Stretch, Renvaren.UIElements.VAlignment.Stretch, 0, 0, 0, 0, 640, 40);
			this.uiCaption.Name = "uiCaption";
			this.uiCaption.TabIndex = 8;
			this.uiCaption.Text = "EXPORT CSV";
			// 
			// memoryDevices
			// 
			this.memoryDevices.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Stretch, Renvaren.UIElements.VAlignment.Stretch, 0, 0, 0, 0, 640, 60);
			this.memoryDevices.Name = "memoryDevices";
			this.memoryDevices.TabIndex = 12;
			this.memoryDevices.SelectedItemChanged += new MemoryDevices.MemoryDevicesPanel.SelectedItemChangedDelegate(this.memoryDevices_Clicked);
			// 
			// checkArchivesPanel
			// 
			this.checkArchivesPanel.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Stretch, Renvaren.UIElements.VAlignment.Stretch, 3, 3, 3, 3, 634, 279);
			this.checkArchivesPanel.Name = "checkArchivesPanel";
			this.checkArchivesPanel.TabIndex = 10;
			this.checkArchivesPanel.ItemCheckedChanged += new System.EventHandler(this.checkArchivesPanel_ItemCheckedChanged);
			// 
			// uiGridPanel2
			// 
			this.uiGridPanel2.CellPadding = new Renvaren.UIElements.Thickness(5);
			this.uiGridPanel2.Children.Add(this.uiButtonClose, 3, 0);
			this.uiGridPanel2.Children.Add(this.uiButtonExport, 1, 0);
			this.uiGridPanel2.Children.Add(this.uiButtonExportAll, 2, 0);
			this.uiGridPanel2.Children.Add(this.uiButtonCancel, 0, 0);
			this.uiGridPanel2.Columns.Add(new Renvaren.UIElements.GridLinePosition(130D, Renvaren.UIElements.GridLineValueType.Pixel, true));
			this.uiGridPanel2.Columns.Add(new Renvaren.UIElements.GridLinePosition(150D, Renvaren.UIElements.GridLineValueType.Pixel, true));
			this.uiGridPanel2.Columns.Add(new Renvaren.UIElements.GridLinePosition(100D, Renvaren.UIElements.GridLineValueType.Percent, true));
			this.uiGridPanel2.Columns.Add(new Renvaren.UIElements.GridLinePosition(140D, Renvaren.UIElements.GridLineValueType.Pixel, true));
			this.uiGridPanel2.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Stretch, Renvaren.UIElements.VAlignment.Stretch, 0, 0, 0, 0, 640, 60);
			this.uiGridPanel2.Name = "uiGridPanel2";
			this.uiGridPanel2.Rows.Add(new Renvaren.UIElements.GridLinePosition(100D, Renvaren.UIElements.GridLineValueType.Percent, true));
			this.uiGridPanel2.TabIndex = 14;
			// 
			// uiButtonClose
			// 
			this.uiButtonClose.BackColor = System.Drawing.Color.Transparent;
			this.uiButtonClose.Flat = true;
			this.uiButtonClose.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Stretch, Renvaren.UIElements.VAlignment.Stretch, 0, 0, 0, 0, 130, 50);
			this.uiButtonClose.Name = "uiButtonClose";
			this.uiButtonClose.Padding = new Renvaren.UIElements.Thickness(0);
			this.uiButtonClose.TabIndex = 4;
			this.uiButtonClose.Text = "CLOSE";
			this.uiButtonClose.TextImageSpacing = 0;
			this.uiButtonClose.Click += new Renvaren.UIElements.UIMouseEventHandler(this.uiButtonClose_Click);
			// 
			// uiButtonExport
			// 
			this.uiButtonExport.Enabled = false;
			this.uiButtonExport.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Stretch, Renvaren.UIElements.VAlignment.Stretch, 0, 0, 0, 0, 140, 50);
			this.uiButtonExport.Name = "uiButtonExport";
			this.uiButtonExport.Padding = new Renvaren.UIElements.Thickness(0);
			this.uiButtonExport.SmartImage = ((System.Drawing.Image)(resources.GetObject("uiButtonExport.SmartImage")));
			this.uiButtonExport.TabIndex = 4;
			this.uiButtonExport.Text = "Export";
			this.uiButtonExport.TextImageSpacing = 5;
			this.uiButtonExport.Click += new Renvaren.UIElements.UIMouseEventHandler(this.uiButtonExport_Click);
			// 
			// uiButtonExportAll
			// 
			this.uiButtonExportAll.Enabled = false;
			this.uiButtonExportAll.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Stretch, Renvaren.UIElements.VAlignment.Stretch, 0, 0, 0, 0, 210, 50);
			this.uiButtonExportAll.Name = "uiButtonExportAll";
			this.uiButtonExportAll.Padding = new Renvaren.UIElements.Thickness(0);
			this.uiButtonExportAll.SmartImage = ((System.Drawing.Image)(resources.GetObject("uiButtonExportAll.SmartImage")));
			this.uiButtonExportAll.TabIndex = 4;
			this.uiButtonExportAll.Text = "Export all";
			this.uiButtonExportAll.TextImageSpacing = 5;
			this.uiButtonExportAll.Visible = false;
			this.uiButtonExportAll.Click += new Renvaren.UIElements.UIMouseEventHandler(this.uiButtonExportAll_Click);
			// 
			// uiButtonCancel
			// 
			this.uiButtonCancel.Enabled = false;
			this.uiButtonCancel.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Stretch, Renvaren.UIElements.VAlignment.Stretch, 0, 0, 0, 0, 120, 50);
			this.uiButtonCancel.Name = "uiButtonCancel";
			this.uiButtonCancel.Padding = new Renvaren.UIElements.Thickness(0);
			this.uiButtonCancel.TabIndex = 4;
			this.uiButtonCancel.Text = "Cancel";
			this.uiButtonCancel.TextImageSpacing = 0;
			this.uiButtonCancel.Click += new Renvaren.UIElements.UIMouseEventHandler(this.uiButtonCancel_Click);
			// 
			// uiProgressBar
			// 
			this.uiProgressBar.ForeColor = System.Drawing.Color.White;
			this.uiProgressBar.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Stretch, Renvaren.UIElements.VAlignment.Stretch, 3, 3, 3, 3, 634, 29);
			this.uiProgressBar.Name = "uiProgressBar";
			this.uiProgressBar.ShowText = true;
			this.uiProgressBar.TabIndex = 11;
			this.uiProgressBar.Visible = false;
			// 
			// Export
			// 
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
			this.ClientSize = new System.Drawing.Size(640, 480);
			this.ControlBox = false;
			this.Controls.Add(this.uiElementPanelControl);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
			this.Name = "Export";
			this.Text = "Export CSV";
			this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
			this.uiElementPanelControl.ResumeElementLayout(false);
			this.memoryDevices.ResumeLayout();
			this.checkArchivesPanel.ResumeLayout();
			this.ResumeLayout(false);
		}

		#endregion

		private AdvUIControls.AdvUIElementPanelControl uiElementPanelControl;
		private Renvaren.UIElements.UIGridPanel uiGridPanel1;
		private AdvUIControls.AdvUICaption uiCaption;
		private MemoryDevices.MemoryDevicesPanel memoryDevices;
		private CheckArchivesPanel checkArchivesPanel;
		private Renvaren.UIElements.UIGridPanel uiGridPanel2;
		private AccessLvl.AdvUIButton uiButtonClose;
		private AccessLvl.AdvUIButton uiButtonExport;
		private AccessLvl.AdvUIButton uiButtonExportAll;
		private AccessLvl.AdvUIButton uiButtonCancel;
		private AdvUIControls.AdvUIProgressBar uiProgressBar;
	}
}
