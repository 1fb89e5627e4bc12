namespace CbScaleConfiguration.Form.Scale.SerialScale {
    partial class PgeEhpForm {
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(PgeEhpForm));
            this.uiElementPanelControl1 = new DorteTor.AdvUIControls.AdvUIElementPanelControl();
            this.pGrid = new Renvaren.UIElements.UIUniformGrid();
            this.pBtnClose = new DorteTor.AdvUIControls.AdvUIButton();
            this.pSave = new DorteTor.AdvUIControls.AdvUIButton();
            this.pBtnCOM = new DorteTor.AdvUIControls.AdvUIButton();
            this.pgeehpPanel1 = new CbScaleConfiguration.Panel.SerialScale.PgeEhpPanel();
            this.uiTextBoxButton1 = new Renvaren.UIElements.UITextBoxButton();
            this.uiElementPanelControl1.SuspendElementLayout();
            this.pgeehpPanel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // uiElementPanelControl1
            // 
            this.uiElementPanelControl1.Children.Add(this.pGrid);
            this.uiElementPanelControl1.Children.Add(this.pgeehpPanel1);
            resources.ApplyResources(this.uiElementPanelControl1, "uiElementPanelControl1");
            this.uiElementPanelControl1.Name = "uiElementPanelControl1";
            // 
            // pGrid
            // 
            this.pGrid.CellPadding = new Renvaren.UIElements.Thickness(5, 5, 5, 5);
            this.pGrid.Children.Add(this.pBtnClose);
            this.pGrid.Children.Add(this.pSave);
            this.pGrid.Children.Add(this.pBtnCOM);
            this.pGrid.Columns = 3;
            this.pGrid.EnableScroll = false;
            this.pGrid.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Stretch, Renvaren.UIElements.VAlignment.Top, new Renvaren.UIElements.Thickness(0, 0, 0, 0), new Renvaren.UIElements.FloatSize(640F, 60F));
            this.pGrid.Name = "pGrid";
            this.pGrid.Rows = 1;
            this.pGrid.TabIndex = 1;
            // 
            // pBtnClose
            // 
            this.pBtnClose.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Stretch, Renvaren.UIElements.VAlignment.Stretch, new Renvaren.UIElements.Thickness(0, 0, 0, 0), new Renvaren.UIElements.FloatSize(203F, 50F));
            this.pBtnClose.Name = "pBtnClose";
            this.pBtnClose.SmartImage = ((System.Drawing.Image)(resources.GetObject("pBtnClose.SmartImage")));
            resources.ApplyResources(this.pBtnClose, "pBtnClose");
            this.pBtnClose.Click += new Renvaren.UIElements.UIMouseEventHandler(this.pBtnClose_Click);
            // 
            // pSave
            // 
            this.pSave.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Stretch, Renvaren.UIElements.VAlignment.Stretch, new Renvaren.UIElements.Thickness(0, 0, 0, 0), new Renvaren.UIElements.FloatSize(203F, 50F));
            this.pSave.Name = "pSave";
            this.pSave.SmartImage = ((System.Drawing.Image)(resources.GetObject("pSave.SmartImage")));
            this.pSave.TabIndex = 1;
            resources.ApplyResources(this.pSave, "pSave");
            this.pSave.Click += new Renvaren.UIElements.UIMouseEventHandler(this.pSave_Click);
            // 
            // pBtnCOM
            // 
            resources.ApplyResources(this.pBtnCOM, "pBtnCOM");
            this.pBtnCOM.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Stretch, Renvaren.UIElements.VAlignment.Stretch, new Renvaren.UIElements.Thickness(0, 0, 0, 0), new Renvaren.UIElements.FloatSize(203F, 50F));
            this.pBtnCOM.Name = "pBtnCOM";
            this.pBtnCOM.Padding = new Renvaren.UIElements.Thickness(0, 0, 0, 0);
            this.pBtnCOM.SmartImage = ((System.Drawing.Image)(resources.GetObject("pBtnCOM.SmartImage")));
            this.pBtnCOM.TabIndex = 2;
            this.pBtnCOM.TextImageSpacing = 3;
            this.pBtnCOM.Click += new Renvaren.UIElements.UIMouseEventHandler(this.pBtnCOM_Click);
            // 
            // pgeehpPanel1
            // 
            this.pgeehpPanel1.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Stretch, Renvaren.UIElements.VAlignment.Stretch, new Renvaren.UIElements.Thickness(0, 60, 0, 0), new Renvaren.UIElements.FloatSize(640F, 420F));
            this.pgeehpPanel1.Name = "pgeehpPanel1";
            this.pgeehpPanel1.TabIndex = 2;
            // 
            // uiTextBoxButton1
            // 
            this.uiTextBoxButton1.Action = Renvaren.UIElements.TextBoxAction.Search;
            this.uiTextBoxButton1.BackColor = System.Drawing.Color.Transparent;
            this.uiTextBoxButton1.BorderThickness = 0;
            this.uiTextBoxButton1.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Right, Renvaren.UIElements.VAlignment.Center, new Renvaren.UIElements.Thickness(0, 0, 0, 0), new Renvaren.UIElements.FloatSize(18F, 18F));
            this.uiTextBoxButton1.Name = "uiTextBoxButton1";
            this.uiTextBoxButton1.PressedBackground.BackColor = System.Drawing.Color.Transparent;
            this.uiTextBoxButton1.StateIcon = Renvaren.UIElements.StateIcon.Unchecked;
            this.uiTextBoxButton1.VisibleMode = Renvaren.UIElements.UITextBoxButtonVisibleMode.WhenFocused;
            // 
            // PgeEhpForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            resources.ApplyResources(this, "$this");
            this.BackColor = System.Drawing.Color.WhiteSmoke;
            this.ControlBox = false;
            this.Controls.Add(this.uiElementPanelControl1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "PgeEhpForm";
            this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
            this.uiElementPanelControl1.ResumeElementLayout(false);
            this.pgeehpPanel1.ResumeLayout();
            this.ResumeLayout(false);

        }

		#endregion

        private DorteTor.AdvUIControls.AdvUIElementPanelControl uiElementPanelControl1;
        private Renvaren.UIElements.UITextBoxButton uiTextBoxButton1;
        private Renvaren.UIElements.UIUniformGrid pGrid;
        private DorteTor.AdvUIControls.AdvUIButton pBtnClose;
        private Panel.SerialScale.PgeEhpPanel pgeehpPanel1;
        private DorteTor.AdvUIControls.AdvUIButton pSave;
        private DorteTor.AdvUIControls.AdvUIButton pBtnCOM;
	}
}
