namespace CbWeightViewer.Graphic
{
    partial class MetroMenuForm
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

        #region Vom Windows Form-Designer generierter Code

        /// <summary>
        /// Erforderliche Methode für die Designerunterstützung.
        /// Der Inhalt der Methode darf nicht mit dem Code-Editor geändert werden.
        /// </summary>
        private void InitializeComponent()
        {
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MetroMenuForm));
			this.uiElementPanelControl1 = new DorteTor.AdvUIControls.AdvUIElementPanelControl();
			this.uiGridPanel1 = new Renvaren.UIElements.UIGridPanel();
			this.uiUniformGrid1 = new Renvaren.UIElements.UIUniformGrid();
			this.pMetroInfo = new DorteTor.AdvUIControls.AdvUIButton();
			this.pBtnEventLogger = new DorteTor.AdvUIControls.AdvUIButton();
			this.uiButtonAlibiMemory = new DorteTor.AdvUIControls.AdvUIButton();
			this.uiButtonDeleteAlibiMem = new DorteTor.AdvUIControls.AdvUIButton();
			this.uiButtonDiagnostics = new DorteTor.AdvUIControls.AdvUIButton();
			this.uiButtonStatistics = new DorteTor.AdvUIControls.AdvUIButton();
			this.uiButtonLRPrintout = new DorteTor.AdvUIControls.AdvUIButton();
			this.uiLabel1 = new DorteTor.AdvUIControls.AdvUICaption();
			this.pBtnClose = new DorteTor.AdvUIControls.AdvUIButton();
			this.uiElementPanelControl1.SuspendElementLayout();
			this.SuspendLayout();
			// 
			// uiElementPanelControl1
			// 
			this.uiElementPanelControl1.Children.Add(this.uiGridPanel1);
			this.uiElementPanelControl1.Children.Add(this.pBtnClose);
			resources.ApplyResources(this.uiElementPanelControl1, "uiElementPanelControl1");
			this.uiElementPanelControl1.Name = "uiElementPanelControl1";
			// 
			// uiGridPanel1
			// 
			this.uiGridPanel1.Children.Add(this.uiUniformGrid1, 0, 1);
			this.uiGridPanel1.Children.Add(this.uiLabel1, 0, 0);
			this.uiGridPanel1.Columns.Add(new Renvaren.UIElements.GridLinePosition(100D, Renvaren.UIElements.GridLineValueType.Percentage, true));
			this.uiGridPanel1.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Stretch, Renvaren.UIElements.VAlignment.Stretch, 0, 0, 0, 60, 640, 420);
			this.uiGridPanel1.Name = "uiGridPanel1";
			this.uiGridPanel1.Rows.Add(new Renvaren.UIElements.GridLinePosition(40D, Renvaren.UIElements.GridLineValueType.Pixels, true));
			this.uiGridPanel1.Rows.Add(new Renvaren.UIElements.GridLinePosition(100D, Renvaren.UIElements.GridLineValueType.Percentage, true));
			// 
			// uiUniformGrid1
			// 
			this.uiUniformGrid1.CellPadding = new Renvaren.UIElements.Thickness(5);
			this.uiUniformGrid1.Children.Add(this.pMetroInfo);
			this.uiUniformGrid1.Children.Add(this.pBtnEventLogger);
			this.uiUniformGrid1.Children.Add(this.uiButtonAlibiMemory);
			this.uiUniformGrid1.Children.Add(this.uiButtonDeleteAlibiMem);
			this.uiUniformGrid1.Children.Add(this.uiButtonDiagnostics);
			this.uiUniformGrid1.Children.Add(this.uiButtonStatistics);
			this.uiUniformGrid1.Children.Add(this.uiButtonLRPrintout);
			this.uiUniformGrid1.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Stretch, Renvaren.UIElements.VAlignment.Stretch, 5, 5, 5, 5, 630, 370);
			this.uiUniformGrid1.Name = "uiUniformGrid1";
			this.uiUniformGrid1.Rows = 4;
			this.uiUniformGrid1.TabIndex = 2;
			// 
			// pMetroInfo
			// 
			resources.ApplyResources(this.pMetroInfo, "pMetroInfo");
			this.pMetroInfo.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Stretch, Renvaren.UIElements.VAlignment.Stretch, 0, 0, 0, 0, 305, 82);
			this.pMetroInfo.Name = "pMetroInfo";
			this.pMetroInfo.SmartImage = ((System.Drawing.Image)(resources.GetObject("pMetroInfo.SmartImage")));
			this.pMetroInfo.TextImageRelation = Renvaren.UIElements.TextImageRelation.ImageBeforeText;
			this.pMetroInfo.TextImageSpacing = 3;
			this.pMetroInfo.Click += new Renvaren.UIElements.UIMouseEventHandler(this.pMetroInfo_Click);
			// 
			// pBtnEventLogger
			// 
			resources.ApplyResources(this.pBtnEventLogger, "pBtnEventLogger");
			this.pBtnEventLogger.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Stretch, Renvaren.UIElements.VAlignment.Stretch, 0, 0, 0, 0, 305, 82);
			this.pBtnEventLogger.Name = "pBtnEventLogger";
			this.pBtnEventLogger.SmartImage = ((System.Drawing.Image)(resources.GetObject("pBtnEventLogger.SmartImage")));
			this.pBtnEventLogger.TabIndex = 1;
			this.pBtnEventLogger.TextImageRelation = Renvaren.UIElements.TextImageRelation.ImageBeforeText;
			this.pBtnEventLogger.TextImageSpacing = 3;
			this.pBtnEventLogger.Click += new Renvaren.UIElements.UIMouseEventHandler(this.pBtnEventLogger_Click);
			// 
			// uiButtonAlibiMemory
			// 
			resources.ApplyResources(this.uiButtonAlibiMemory, "uiButtonAlibiMemory");
			this.uiButtonAlibiMemory.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Stretch, Renvaren.UIElements.VAlignment.Stretch, 0, 0, 0, 0, 305, 82);
			this.uiButtonAlibiMemory.Name = "uiButtonAlibiMemory";
			this.uiButtonAlibiMemory.SmartImage = ((System.Drawing.Image)(resources.GetObject("uiButtonAlibiMemory.SmartImage")));
			this.uiButtonAlibiMemory.TabIndex = 2;
			this.uiButtonAlibiMemory.TextImageRelation = Renvaren.UIElements.TextImageRelation.ImageBeforeText;
			this.uiButtonAlibiMemory.TextImageSpacing = 3;
			this.uiButtonAlibiMemory.Click += new Renvaren.UIElements.UIMouseEventHandler(this.uiButtonAlibiMemory_Click);
			// 
			// uiButtonDeleteAlibiMem
			// 
			resources.ApplyResources(this.uiButtonDeleteAlibiMem, "uiButtonDeleteAlibiMem");
			this.uiButtonDeleteAlibiMem.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Stretch, Renvaren.UIElements.VAlignment.Stretch, 0, 0, 0, 0, 305, 82);
			this.uiButtonDeleteAlibiMem.Name = "uiButtonDeleteAlibiMem";
			this.uiButtonDeleteAlibiMem.SmartImage = ((System.Drawing.Image)(resources.GetObject("uiButtonDeleteAlibiMem.SmartImage")));
			this.uiButtonDeleteAlibiMem.TabIndex = 3;
			this.uiButtonDeleteAlibiMem.TextImageRelation = Renvaren.UIElements.TextImageRelation.ImageBeforeText;
			this.uiButtonDeleteAlibiMem.TextImageSpacing = 3;
			this.uiButtonDeleteAlibiMem.Click += new Renvaren.UIElements.UIMouseEventHandler(this.uiButtonDeleteAlibiMem_Click);
			// 
			// uiButtonDiagnostics
			// 
			resources.ApplyResources(this.uiButtonDiagnostics, "uiButtonDiagnostics");
			this.uiButtonDiagnostics.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Stretch, Renvaren.UIElements.VAlignment.Stretch, 0, 0, 0, 0, 305, 82);
			this.uiButtonDiagnostics.Name = "uiButtonDiagnostics";
			this.uiButtonDiagnostics.SmartImage = ((System.Drawing.Image)(resources.GetObject("uiButtonDiagnostics.SmartImage")));
			this.uiButtonDiagnostics.TabIndex = 4;
			this.uiButtonDiagnostics.TextImageRelation = Renvaren.UIElements.TextImageRelation.ImageBeforeText;
			this.uiButtonDiagnostics.TextImageSpacing = 3;
			this.uiButtonDiagnostics.Click += new Renvaren.UIElements.UIMouseEventHandler(this.uiButtonDiagnostics_Click);
			// 
			// uiButtonStatistics
			// 
			resources.ApplyResources(this.uiButtonStatistics, "uiButtonStatistics");
			this.uiButtonStatistics.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Stretch, Renvaren.UIElements.VAlignment.Stretch, 0, 0, 0, 0, 305, 82);
			this.uiButtonStatistics.Name = "uiButtonStatistics";
			this.uiButtonStatistics.SmartImage = ((System.Drawing.Image)(resources.GetObject("uiButtonStatistics.SmartImage")));
			this.uiButtonStatistics.TabIndex = 5;
			this.uiButtonStatistics.TextImageRelation = Renvaren.UIElements.TextImageRelation.ImageBeforeText;
			this.uiButtonStatistics.TextImageSpacing = 3;
			this.uiButtonStatistics.Click += new Renvaren.UIElements.UIMouseEventHandler(this.uiButtonStatistics_Click);
			// 
			// uiButtonLRPrintout
			// 
			resources.ApplyResources(this.uiButtonLRPrintout, "uiButtonLRPrintout");
			this.uiButtonLRPrintout.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Stretch, Renvaren.UIElements.VAlignment.Stretch, 0, 0, 0, 0, 305, 82);
			this.uiButtonLRPrintout.Name = "uiButtonLRPrintout";
			this.uiButtonLRPrintout.SmartImage = ((System.Drawing.Image)(resources.GetObject("uiButtonLRPrintout.SmartImage")));
			this.uiButtonLRPrintout.TabIndex = 5;
			this.uiButtonLRPrintout.TextImageRelation = Renvaren.UIElements.TextImageRelation.ImageBeforeText;
			this.uiButtonLRPrintout.TextImageSpacing = 3;
			this.uiButtonLRPrintout.Visible = false;
			this.uiButtonLRPrintout.Click += new Renvaren.UIElements.UIMouseEventHandler(this.uiButtonLRPrintout_Click);
			// 
			// uiLabel1
			// 
			this.uiLabel1.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Stretch, Renvaren.UIElements.VAlignment.Stretch, 0, 0, 0, 0, 640, 40);
			this.uiLabel1.Name = "uiLabel1";
			this.uiLabel1.TabIndex = 3;
			resources.ApplyResources(this.uiLabel1, "uiLabel1");
			// 
			// pBtnClose
			// 
			this.pBtnClose.BackColor = System.Drawing.Color.Transparent;
			this.pBtnClose.Flat = true;
			this.pBtnClose.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(33)))), ((int)(((byte)(113)))));
			this.pBtnClose.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Right, Renvaren.UIElements.VAlignment.Bottom, 5, 5, 5, 5, 200, 50);
			this.pBtnClose.MaterialBackColor = System.Drawing.Color.Transparent;
			this.pBtnClose.Name = "pBtnClose";
			this.pBtnClose.PressedBackground.BackColor = System.Drawing.Color.Transparent;
			this.pBtnClose.TabIndex = 1;
			resources.ApplyResources(this.pBtnClose, "pBtnClose");
			this.pBtnClose.Click += new Renvaren.UIElements.UIMouseEventHandler(this.pBtnClose_Click);
			// 
			// MetroMenuForm
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
			resources.ApplyResources(this, "$this");
			this.ControlBox = false;
			this.Controls.Add(this.uiElementPanelControl1);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
			this.Name = "MetroMenuForm";
			this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
			this.uiElementPanelControl1.ResumeElementLayout(false);
			this.ResumeLayout(false);

        }

		#endregion

		private DorteTor.AdvUIControls.AdvUIElementPanelControl uiElementPanelControl1;
		private Renvaren.UIElements.UIGridPanel uiGridPanel1;
		private Renvaren.UIElements.UIUniformGrid uiUniformGrid1;
		private DorteTor.AdvUIControls.AdvUIButton pMetroInfo;
		private DorteTor.AdvUIControls.AdvUICaption uiLabel1;
		private DorteTor.AdvUIControls.AdvUIButton pBtnEventLogger;
		private DorteTor.AdvUIControls.AdvUIButton pBtnClose;
		private DorteTor.AdvUIControls.AdvUIButton uiButtonAlibiMemory;
		private DorteTor.AdvUIControls.AdvUIButton uiButtonDeleteAlibiMem;
        private DorteTor.AdvUIControls.AdvUIButton uiButtonDiagnostics;
		private DorteTor.AdvUIControls.AdvUIButton uiButtonStatistics;
		private DorteTor.AdvUIControls.AdvUIButton uiButtonLRPrintout;
	}
}
