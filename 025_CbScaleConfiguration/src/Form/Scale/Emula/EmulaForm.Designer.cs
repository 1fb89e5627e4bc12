namespace CbScaleConfiguration.Form.Scale.Emula
{
	partial class EmulaForm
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
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(EmulaForm));
			this.uiElementPanelControl1 = new DorteTor.AdvUIControls.AdvUIElementPanelControl();
			this.pGridSpecific = new Renvaren.UIElements.UIGridPanel();
			this.pLblPort = new DorteTor.AdvUIControls.AdvUILabel();
			this.pLblProtocol = new DorteTor.AdvUIControls.AdvUILabel();
			this.pComboProtocol = new DorteTor.AdvUIControls.AdvUIComboBox();
			this.pComboPort = new CbHardwareConfiguration.AdvUICOMComboBox();
			this.pBtnConfirm = new DorteTor.AdvUIControls.AdvUIButton();
			this.pBtnCancel = new DorteTor.AdvUIControls.AdvUIButton();
			this.uiLabel1 = new DorteTor.AdvUIControls.AdvUICaption();
			this.uiTextBoxButton1 = new Renvaren.UIElements.UITextBoxButton();
			this.uiElementPanelControl1.SuspendElementLayout();
			this.SuspendLayout();
			// 
			// uiElementPanelControl1
			// 
			this.uiElementPanelControl1.Children.Add(this.pGridSpecific);
			this.uiElementPanelControl1.Children.Add(this.uiLabel1);
			resources.ApplyResources(this.uiElementPanelControl1, "uiElementPanelControl1");
			this.uiElementPanelControl1.Name = "uiElementPanelControl1";
			// 
			// pGridSpecific
			// 
			this.pGridSpecific.CellPadding = new Renvaren.UIElements.Thickness(5);
			this.pGridSpecific.Children.Add(this.pLblPort, 0, 1);
			this.pGridSpecific.Children.Add(this.pLblProtocol, 0, 0);
			this.pGridSpecific.Children.Add(this.pComboProtocol, 1, 0);
			this.pGridSpecific.Children.Add(this.pComboPort, 1, 1);
			this.pGridSpecific.Children.Add(this.pBtnConfirm, 1, 5);
			this.pGridSpecific.Children.Add(this.pBtnCancel, 0, 5);
			this.pGridSpecific.Columns.Add(new Renvaren.UIElements.GridLinePosition(100D, Renvaren.UIElements.GridLineValueType.Proportional, true));
			this.pGridSpecific.Columns.Add(new Renvaren.UIElements.GridLinePosition(100D, Renvaren.UIElements.GridLineValueType.Proportional, true));
			this.pGridSpecific.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Center, Renvaren.UIElements.VAlignment.Center, 0, 40, 0, 0, 640, 440);
			this.pGridSpecific.Name = "pGridSpecific";
			this.pGridSpecific.Rows.Add(new Renvaren.UIElements.GridLinePosition(100D, Renvaren.UIElements.GridLineValueType.Proportional, true));
			this.pGridSpecific.Rows.Add(new Renvaren.UIElements.GridLinePosition(100D, Renvaren.UIElements.GridLineValueType.Proportional, true));
			this.pGridSpecific.Rows.Add(new Renvaren.UIElements.GridLinePosition(100D, Renvaren.UIElements.GridLineValueType.Proportional, true));
			this.pGridSpecific.Rows.Add(new Renvaren.UIElements.GridLinePosition(100D, Renvaren.UIElements.GridLineValueType.Proportional, true));
			this.pGridSpecific.Rows.Add(new Renvaren.UIElements.GridLinePosition(100D, Renvaren.UIElements.GridLineValueType.Proportional, true));
			this.pGridSpecific.Rows.Add(new Renvaren.UIElements.GridLinePosition(60D, Renvaren.UIElements.GridLineValueType.Pixel, true));
			// 
			// pLblPort
			// 
			this.pLblPort.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Center, Renvaren.UIElements.VAlignment.Center, 0, 0, 0, 0, 310, 66);
			this.pLblPort.Name = "pLblPort";
			this.pLblPort.TabIndex = 4;
			resources.ApplyResources(this.pLblPort, "pLblPort");
			this.pLblPort.TextAlignment = Renvaren.Drawing.Alignment.MiddleLeft;
			// 
			// pLblProtocol
			// 
			this.pLblProtocol.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Center, Renvaren.UIElements.VAlignment.Center, 0, 0, 0, 0, 310, 66);
			this.pLblProtocol.Name = "pLblProtocol";
			this.pLblProtocol.TabIndex = 4;
			resources.ApplyResources(this.pLblProtocol, "pLblProtocol");
			this.pLblProtocol.TextAlignment = Renvaren.Drawing.Alignment.MiddleLeft;
			// 
			// pComboProtocol
			// 
			this.pComboProtocol.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Center, Renvaren.UIElements.VAlignment.Center, 0, 0, 0, 0, 310, 66);
			this.pComboProtocol.Name = "pComboProtocol";
			this.pComboProtocol.TabIndex = 5;
			// 
			// pComboPort
			// 
			this.pComboPort.AutoColors = false;
			this.pComboPort.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Center, Renvaren.UIElements.VAlignment.Center, 0, 0, 0, 0, 310, 66);
			this.pComboPort.Name = "pComboPort";
			this.pComboPort.TabIndex = 6;
			// 
			// pBtnConfirm
			// 
			this.pBtnConfirm.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Center, Renvaren.UIElements.VAlignment.Center, 0, 0, 0, 0, 310, 50);
			this.pBtnConfirm.Name = "pBtnConfirm";
			this.pBtnConfirm.SmartImage = ((System.Drawing.Image)(resources.GetObject("pBtnConfirm.SmartImage")));
			this.pBtnConfirm.TabIndex = 1;
			resources.ApplyResources(this.pBtnConfirm, "pBtnConfirm");
			this.pBtnConfirm.Click += new Renvaren.UIElements.UIMouseEventHandler(this.pBtnConfirm_Click);
			// 
			// pBtnCancel
			// 
			this.pBtnCancel.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Center, Renvaren.UIElements.VAlignment.Center, 0, 0, 0, 0, 310, 50);
			this.pBtnCancel.Name = "pBtnCancel";
			this.pBtnCancel.SmartImage = ((System.Drawing.Image)(resources.GetObject("pBtnCancel.SmartImage")));
			this.pBtnCancel.TabIndex = 7;
			resources.ApplyResources(this.pBtnCancel, "pBtnCancel");
			this.pBtnCancel.Click += new Renvaren.UIElements.UIMouseEventHandler(this.pBtnCancel_Click);
			//
			// uiLabel1
			//
			this.uiLabel1.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Center, Renvaren.UIElements.VAlignment.Stretch, 0, 0, 0, 0, 640, 40);
			this.uiLabel1.Name = "uiLabel1";
			this.uiLabel1.TabIndex = 1;
			resources.ApplyResources(this.uiLabel1, "uiLabel1");
			//
			// uiTextBoxButton1
			//
			this.uiTextBoxButton1.Action = Renvaren.UIElements.TextBoxAction.ShowDropDownControl;
			this.uiTextBoxButton1.BackColor = System.Drawing.Color.Transparent;
			this.uiTextBoxButton1.BorderThickness = 0;
			this.uiTextBoxButton1.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Right, Renvaren.UIElements.VAlignment.Top, 0, 0, 0, 0, 18, 18);
			this.uiTextBoxButton1.Name = "uiTextBoxButton1";
			this.uiTextBoxButton1.PressedBackground.BackColor = System.Drawing.Color.Transparent;
			this.uiTextBoxButton1.StateIcon = Renvaren.UIElements.StateIcon.Arrow3;
			this.uiTextBoxButton1.VisibleMode = Renvaren.UIElements.UITextBoxButtonVisibleMode.Always;
			// 
			// EmulaForm
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
			resources.ApplyResources(this, "$this");
			this.ControlBox = false;
			this.Controls.Add(this.uiElementPanelControl1);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
			this.Name = "EmulaForm";
			this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
			this.uiElementPanelControl1.ResumeElementLayout(false);
			this.ResumeLayout(false);
		}

		#endregion
		private DorteTor.AdvUIControls.AdvUIElementPanelControl uiElementPanelControl1;
		private Renvaren.UIElements.UITextBoxButton uiTextBoxButton1;
		private Renvaren.UIElements.UIGridPanel pGridSpecific;
		private DorteTor.AdvUIControls.AdvUILabel pLblPort;
		private DorteTor.AdvUIControls.AdvUILabel pLblProtocol;
		private DorteTor.AdvUIControls.AdvUIComboBox pComboProtocol;
		private CbHardwareConfiguration.AdvUICOMComboBox pComboPort;
		private DorteTor.AdvUIControls.AdvUIButton pBtnConfirm;
		private DorteTor.AdvUIControls.AdvUIButton pBtnCancel;
		private DorteTor.AdvUIControls.AdvUICaption uiLabel1;
	}
}
