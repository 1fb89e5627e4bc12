using System.ComponentModel;
using System.Drawing;
using Renvaren.UIElements;
using System.Windows.Forms;

namespace TransmissionManager.Configuration
{
	partial class TerminalNumberForm
	{
		/// <summary> 
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components = null;
		private AdvUIControls.AdvUIElementPanelControl uiElementPanelControl1;
		private Renvaren.UIElements.UIUniformGrid uiUniformGrid1;
		private AccessLvl.AdvUIButton pBtnCancel;
		private AccessLvl.AdvUIButton pBtnSave;
		private AdvUIControls.AdvUICaption pLblTitle;
		private Renvaren.UIElements.UIGridPanel uiGridPanel1;
		private AdvUIControls.AdvUITextBox pTxtTerminal;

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
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(global::TransmissionManager.Configuration.TerminalNumberForm));
			this.uiElementPanelControl1 = new AdvUIControls.AdvUIElementPanelControl();
			this.uiUniformGrid1 = new Renvaren.UIElements.UIUniformGrid();
			this.pBtnCancel = new AccessLvl.AdvUIButton();
			this.pBtnSave = new AccessLvl.AdvUIButton();
			this.pLblTitle = new AdvUIControls.AdvUICaption();
			this.uiGridPanel1 = new Renvaren.UIElements.UIGridPanel();
			this.pTxtTerminal = new AdvUIControls.AdvUITextBox();
			this.pLblNr = new AdvUIControls.AdvUILabel();
			this.pLblProgressiveBrametro = new AdvUIControls.AdvUILabel();
			this.pTxtProgressiveBrametro = new AdvUIControls.AdvUITextBox();
			((Renvaren.UIElements.Controls.UIElementControl)(this.uiElementPanelControl1)).SuspendElementLayout();
			this.SuspendLayout();
			// 
			// uiElementPanelControl1
			// 
			((Renvaren.UIElements.Controls.UIElementControl)(this.uiElementPanelControl1)).BackgroundImageLayout = Renvaren.UIElements.ImageLayout.Stretch;
			((Renvaren.UIElements.Controls.UIElementPanelControl)(this.uiElementPanelControl1)).Children.Add(this.uiUniformGrid1);
			((Renvaren.UIElements.Controls.UIElementPanelControl)(this.uiElementPanelControl1)).Children.Add(this.pLblTitle);
			((Renvaren.UIElements.Controls.UIElementPanelControl)(this.uiElementPanelControl1)).Children.Add(this.uiGridPanel1);
			this.uiElementPanelControl1.Dock = System.Windows.Forms.DockStyle.Fill;
			this.uiElementPanelControl1.Name = "uiElementPanelControl1";
			this.uiElementPanelControl1.Size = new System.Drawing.Size(640, 480);
			// 
			// uiUniformGrid1
			// 
			this.uiUniformGrid1.CellPadding = new Renvaren.UIElements.Thickness(5);
			((Renvaren.UIElements.UIPanel)(this.uiUniformGrid1)).Children.Add(this.pBtnCancel);
			((Renvaren.UIElements.UIPanel)(this.uiUniformGrid1)).Children.Add(this.pBtnSave);
			this.uiUniformGrid1.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Center, Renvaren.UIElements.VAlignment.Bottom, 0, 0, 0, 0, 640, 60);
			this.uiUniformGrid1.Name = "uiUniformGrid1";
			this.uiUniformGrid1.Rows = 1;
			this.uiUniformGrid1.TabIndex = 1;
			// 
			// pBtnCancel
			// 
			this.pBtnCancel.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Center, Renvaren.UIElements.VAlignment.Middle, 0, 0, 0, 0, 310, 50);
			this.pBtnCancel.Name = "pBtnCancel";
			this.pBtnCancel.SmartImage = ((System.Drawing.Image)(resources.GetObject("pBtnCancel.SmartImage")));
			this.pBtnCancel.Text = "Close";
			this.pBtnCancel.TextImageSpacing = 5;
			this.pBtnCancel.Click += new Renvaren.UIElements.UIMouseEventHandler(this.uiButton1_Click);
			// 
			// pBtnSave
			// 
			this.pBtnSave.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Center, Renvaren.UIElements.VAlignment.Middle, 0, 0, 0, 0, 310, 50);
			this.pBtnSave.Name = "pBtnSave";
			this.pBtnSave.SmartImage = ((System.Drawing.Image)(resources.GetObject("pBtnSave.SmartImage")));
			this.pBtnSave.TabIndex = 1;
			this.pBtnSave.Text = "Save";
			this.pBtnSave.TextImageSpacing = 5;
			this.pBtnSave.Click += new Renvaren.UIElements.UIMouseEventHandler(this.pBtnSave_Click);
			// 
			// pLblTitle
			// 
			this.pLblTitle.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Center, Renvaren.UIElements.VAlignment.Top, 0, 0, 0, 0, 640, 40);
			this.pLblTitle.Name = "pLblTitle";
			this.pLblTitle.TabIndex = 3;
			this.pLblTitle.Text = "TRANSMISSION > TERMINAL PARAMETERS";
			// 
			// uiGridPanel1
			// 
			this.uiGridPanel1.CellPadding = new Renvaren.UIElements.Thickness(3);
			this.uiGridPanel1.Children.Add(this.pTxtTerminal, 1, 0);
			this.uiGridPanel1.Children.Add(this.pLblNr, 0, 0);
			this.uiGridPanel1.Children.Add(this.pLblProgressiveBrametro, 0, 1);
			this.uiGridPanel1.Children.Add(this.pTxtProgressiveBrametro, 1, 1);
			this.uiGridPanel1.Columns.Add(new Renvaren.UIElements.GridLinePosition(100D, Renvaren.UIElements.GridLineValueType.Relative, true));
			this.uiGridPanel1.Columns.Add(new Renvaren.UIElements.GridLinePosition(100D, Renvaren.UIElements.GridLineValueType.Relative, true));
			this.uiGridPanel1.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Center, Renvaren.UIElements.VAlignment.Middle, 10, 50, 10, 70, 620, 360);
			this.uiGridPanel1.Name = "uiGridPanel1";
			this.uiGridPanel1.Rows.Add(new Renvaren.UIElements.GridLinePosition(100D, Renvaren.UIElements.GridLineValueType.Relative, true));
			this.uiGridPanel1.Rows.Add(new Renvaren.UIElements.GridLinePosition(100D, Renvaren.UIElements.GridLineValueType.Relative, true));
			this.uiGridPanel1.Rows.Add(new Renvaren.UIElements.GridLinePosition(100D, Renvaren.UIElements.GridLineValueType.Relative, true));
			this.uiGridPanel1.Rows.Add(new Renvaren.UIElements.GridLinePosition(100D, Renvaren.UIElements.GridLineValueType.Relative, true));
			this.uiGridPanel1.Rows.Add(new Renvaren.UIElements.GridLinePosition(100D, Renvaren.UIElements.GridLineValueType.Relative, true));
			this.uiGridPanel1.Rows.Add(new Renvaren.UIElements.GridLinePosition(100D, Renvaren.UIElements.GridLineValueType.Relative, true));
			this.uiGridPanel1.TabIndex = 2;
			// 
			// pTxtTerminal
			// 
			((Renvaren.UIElements.UIControl)(this.pTxtTerminal)).DataBindings.Add(new Renvaren.UIElements.ElementBinding("Text", "param_TerminalNumber", System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged, false));
			this.pTxtTerminal.DataType = AdvUIControls.AdvUITextBox.DataTypeEnum.NUMERIC;
			this.pTxtTerminal.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Center, Renvaren.UIElements.VAlignment.Middle, 0, 0, 0, 0, 304, 54);
			this.pTxtTerminal.MaxValue = 99;
			this.pTxtTerminal.MinValue = 0;
			this.pTxtTerminal.Name = "pTxtTerminal";
			this.pTxtTerminal.TabIndex = 5;
			// 
			// pLblNr
			// 
			this.pLblNr.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Center, Renvaren.UIElements.VAlignment.Middle, 0, 0, 0, 0, 304, 54);
			this.pLblNr.Name = "pLblNr";
			this.pLblNr.TabIndex = 12;
			this.pLblNr.Text = "Terminal Number";
			// 
			// pLblProgressiveBrametro
			// 
			this.pLblProgressiveBrametro.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Center, Renvaren.UIElements.VAlignment.Middle, 0, 0, 0, 0, 304, 54);
			this.pLblProgressiveBrametro.Name = "pLblProgressiveBrametro";
			this.pLblProgressiveBrametro.TabIndex = 12;
			this.pLblProgressiveBrametro.Text = "Progressive Brametro";
			// 
			// pTxtProgressiveBrametro
			// 
			((Renvaren.UIElements.UIControl)(this.pTxtProgressiveBrametro)).DataBindings.Add(new Renvaren.UIElements.ElementBinding("Text", "param_ProgressivoBrametro", System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged, false));
			this.pTxtProgressiveBrametro.DataType = AdvUIControls.AdvUITextBox.DataTypeEnum.NUMERIC;
			this.pTxtProgressiveBrametro.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Center, Renvaren.UIElements.VAlignment.Middle, 0, 0, 0, 0, 304, 54);
			this.pTxtProgressiveBrametro.MinValue = 0;
			this.pTxtProgressiveBrametro.Name = "pTxtProgressiveBrametro";
			this.pTxtProgressiveBrametro.TabIndex = 5;
			// 
			// TerminalNumberForm
			// 
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
			this.ClientSize = new System.Drawing.Size(640, 480);
			this.ControlBox = false;
			this.Controls.Add(this.uiElementPanelControl1);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
			this.Name = "TerminalNumberForm";
			this.Text = "Transmission > Terminal Parameters";
			this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
			((Renvaren.UIElements.Controls.UIElementControl)(this.uiElementPanelControl1)).ResumeElementLayout(false);
			this.ResumeLayout(false);

		}

		#endregion
		private AdvUIControls.AdvUILabel pLblNr;
		private AdvUIControls.AdvUILabel pLblProgressiveBrametro;
		private AdvUIControls.AdvUITextBox pTxtProgressiveBrametro;

	}
}
