namespace CSV
{
    partial class Import
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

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

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CSV.Import));
            this.uiElementPanelControl = new AdvUIControls.AdvUIElementPanelControl();
            this.uiGridPanel1 = new Renvaren.UIElements.UIGridPanel();
            this.uiCaption = new AdvUIControls.AdvUICaption();
            this.memoryDevices = new global::MemoryDevices.MemoryDevicesPanel();
            this.uiUniformGrid = new Renvaren.UIElements.UIUniformGrid();
            this.checkFilesPanel = new CheckFilesPanel();
            this.checkArchivesPanel = new CheckArchivesPanel();
            this.uiUniformGridCmd = new Renvaren.UIElements.UIUniformGrid();
            this.uiButtonImport = new AccessLvl.AdvUIButton();
            this.uiButtonCancel = new AccessLvl.AdvUIButton();
            this.uiButtonClose = new AccessLvl.AdvUIButton();
            this.uiGridPanel2 = new Renvaren.UIElements.UIGridPanel();
            this.advUILabel1 = new AdvUIControls.AdvUILabel();
            this.uiProgressBar = new AdvUIControls.AdvUIProgressBar();
            this.uiElementPanelControl.SuspendElementLayout();
            this.memoryDevices.SuspendLayout();
            this.checkFilesPanel.SuspendLayout();
            this.checkArchivesPanel.SuspendLayout();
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
            this.uiGridPanel1.Children.Add(this.uiUniformGrid, 0, 3);
            this.uiGridPanel1.Children.Add(this.uiUniformGridCmd, 0, 5);
            this.uiGridPanel1.Children.Add(this.uiGridPanel2, 0, 2);
            this.uiGridPanel1.Children.Add(this.uiProgressBar, 0, 4);
            this.uiGridPanel1.Columns.Add(new Renvaren.UIElements.GridLinePosition(100D, Renvaren.UIElements.GridLineValueType.Relative, true));
            this.uiGridPanel1.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Stretch, Renvaren.UIElements.VAlignment.Stretch, 0, 0, 0, 0, 640, 480);
            this.uiGridPanel1.Name = "uiGridPanel1";
            this.uiGridPanel1.Rows.Add(new Renvaren.UIElements.GridLinePosition(40D, Renvaren.UIElements.GridLineValueType.Absolute, true));
            this.uiGridPanel1.Rows.Add(new Renvaren.UIElements.GridLinePosition(60D, Renvaren.UIElements.GridLineValueType.Absolute, true));
            this.uiGridPanel1.Rows.Add(new Renvaren.UIElements.GridLinePosition(25D, Renvaren.UIElements.GridLineValueType.Absolute, true));
            this.uiGridPanel1.Rows.Add(new Renvaren.UIElements.GridLinePosition(100D, Renvaren.UIElements.GridLineValueType.Relative, true));
            this.uiGridPanel1.Rows.Add(new Renvaren.UIElements.GridLinePosition(30D, Renvaren.UIElements.GridLineValueType.Absolute, true));
            this.uiGridPanel1.Rows.Add(new Renvaren.UIElements.GridLinePosition(60D, Renvaren.UIElements.GridLineValueType.Absolute, true));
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
            this.memoryDevices.SelectedItemChanged += new MemoryDevices.MemoryDevicesPanel.SelectedItemChangedDelegate(this.memoryDevices_SelectedItemChanged);
            // 
            // uiUniformGrid
            // 
            this.uiUniformGrid.Children.Add(this.checkFilesPanel);
            this.uiUniformGrid.Children.Add(this.checkArchivesPanel);
            this.uiUniformGrid.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Stretch, Renvaren.UIElements.VAlignment.Stretch, 0, 0, 0, 0, 640, 265);
            this.uiUniformGrid.Name = "uiUniformGrid";
            this.uiUniformGrid.Rows = 1;
            this.uiUniformGrid.TabIndex = 12;
            // 
            // checkFilesPanel
            // 
            this.checkFilesPanel.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Stretch, Renvaren.UIElements.VAlignment.Stretch, 0, 0, 0, 0, 320, 265);
            this.checkFilesPanel.Name = "checkFilesPanel";
            this.checkFilesPanel.TabIndex = 10;
            this.checkFilesPanel.ItemCheckedChanged += new System.EventHandler(this.checkFilesPanel_ItemCheckedChanged);
            // 
            // checkArchivesPanel
            // 
            this.checkArchivesPanel.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Stretch, Renvaren.UIElements.VAlignment.Stretch, 0, 0, 0, 0, 320, 265);
            this.checkArchivesPanel.Name = "checkArchivesPanel";
            this.checkArchivesPanel.OperationType = CheckArchivesPanel.OperationEnum.IMPORT;
            this.checkArchivesPanel.TabIndex = 10;
            this.checkArchivesPanel.ItemCheckedChanged += new System.EventHandler(this.checkArchivesPanel_ItemCheckedChanged);
            // 
            // uiUniformGridCmd
            // 
            this.uiUniformGridCmd.CellPadding = new Renvaren.UIElements.Thickness(5, 5, 5, 5);
            this.uiUniformGridCmd.Children.Add(this.uiButtonImport);
            this.uiUniformGridCmd.Children.Add(this.uiButtonCancel);
            this.uiUniformGridCmd.Children.Add(this.uiButtonClose);
            this.uiUniformGridCmd.Columns = 3;
            this.uiUniformGridCmd.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Stretch, Renvaren.UIElements.VAlignment.Stretch, 0, 0, 0, 0, 640, 60);
            this.uiUniformGridCmd.Name = "uiUniformGridCmd";
            this.uiUniformGridCmd.Rows = 1;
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
            // uiButtonCancel
            // 
            this.uiButtonCancel.Enabled = false;
            this.uiButtonCancel.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Stretch, Renvaren.UIElements.VAlignment.Stretch, 0, 0, 0, 0, 203, 50);
            this.uiButtonCancel.Name = "uiButtonCancel";
            this.uiButtonCancel.SmartImage = ((System.Drawing.Image)(resources.GetObject("uiButtonCancel.SmartImage")));
            this.uiButtonCancel.TabIndex = 4;
            this.uiButtonCancel.Text = "Cancel";
            this.uiButtonCancel.Click += new Renvaren.UIElements.UIMouseEventHandler(this.uiButtonCancel_Click);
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
            this.uiGridPanel2.Columns.Add(new Renvaren.UIElements.GridLinePosition(100D, Renvaren.UIElements.GridLineValueType.Relative, true));
            this.uiGridPanel2.Columns.Add(new Renvaren.UIElements.GridLinePosition(100D, Renvaren.UIElements.GridLineValueType.Relative, true));
            this.uiGridPanel2.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Stretch, Renvaren.UIElements.VAlignment.Stretch, 5, 0, 5, 0, 630, 25);
            this.uiGridPanel2.Name = "uiGridPanel2";
            this.uiGridPanel2.Rows.Add(new Renvaren.UIElements.GridLinePosition(100D, Renvaren.UIElements.GridLineValueType.Relative, true));
            this.uiGridPanel2.TabIndex = 14;
            // 
            // advUILabel1
            // 
            this.advUILabel1.Font = new System.Drawing.Font("Roboto Medium", 12F);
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
            // Import
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.ClientSize = new System.Drawing.Size(640, 480);
            this.ControlBox = false;
            this.Controls.Add(this.uiElementPanelControl);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "Import";
            this.Text = "Import CSV";
            this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
            this.uiElementPanelControl.ResumeElementLayout(false);
            this.memoryDevices.ResumeLayout();
            this.checkFilesPanel.ResumeLayout();
            this.checkArchivesPanel.ResumeLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private AdvUIControls.AdvUIElementPanelControl uiElementPanelControl;
        private Renvaren.UIElements.UIGridPanel uiGridPanel1;
        private AdvUIControls.AdvUICaption uiCaption;
        private MemoryDevices.MemoryDevicesPanel memoryDevices;
        private Renvaren.UIElements.UIUniformGrid uiUniformGrid;
        private CheckFilesPanel checkFilesPanel;
        private CheckArchivesPanel checkArchivesPanel;
        private Renvaren.UIElements.UIUniformGrid uiUniformGridCmd;
        private AccessLvl.AdvUIButton uiButtonClose;
        private AccessLvl.AdvUIButton uiButtonImport;
        private AccessLvl.AdvUIButton uiButtonCancel;
        private Renvaren.UIElements.UIGridPanel uiGridPanel2;
        private AdvUIControls.AdvUILabel advUILabel1;
        private AdvUIControls.AdvUIProgressBar uiProgressBar;
    }
}
