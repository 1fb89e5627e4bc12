namespace Start.GUI
{
    partial class UploadLogoForm
    {
        private System.ComponentModel.IContainer components = null;

		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
				components.Dispose();
			base.Dispose(disposing);
		}

		#region Windows Form Designer generated code

		private Renvaren.UIElements.Controls.UIElementPanelControl uiElementPanelControl1;
		private Renvaren.UIElements.UIGridPanel uiGridPanel1;
		private Renvaren.UIElements.UIGridPanel uiGridPanel2;
		private Renvaren.UIElements.UIButton pBtnBack;
		private Renvaren.UIElements.UIButton pBtnNext;
        private Start.GUI.Panel.UIMessagePanel pPnlMsg;
        private Start.GUI.UIUploadImagePanel pPnlUploadImg;

		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(UploadLogoForm));
			this.uiElementPanelControl1 = new Renvaren.UIElements.Controls.UIElementPanelControl();
			this.uiGridPanel1 = new Renvaren.UIElements.UIGridPanel();
			this.uiGridPanel2 = new Renvaren.UIElements.UIGridPanel();
			this.pBtnBack = new Renvaren.UIElements.UIButton();
			this.pBtnNext = new Renvaren.UIElements.UIButton();
            this.pPnlMsg = new Start.GUI.Panel.UIMessagePanel();
            this.pPnlUploadImg = new Start.GUI.UIUploadImagePanel();
			this.uiElementPanelControl1.SuspendElementLayout();
            this.pPnlMsg.SuspendLayout();
            this.pPnlUploadImg.SuspendLayout();
			this.SuspendLayout();
			// 
			// uiElementPanelControl1
			// 
			this.uiElementPanelControl1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(33)))), ((int)(((byte)(60)))), ((int)(((byte)(89)))));
			this.uiElementPanelControl1.Children.Add(this.uiGridPanel1);
			this.uiElementPanelControl1.Dock = System.Windows.Forms.DockStyle.Fill;
			this.uiElementPanelControl1.Name = "uiElementPanelControl1";
			this.uiElementPanelControl1.Size = new System.Drawing.Size(640, 480);
			// 
			// uiGridPanel1
			// 
            this.uiGridPanel1.Children.Add(this.uiGridPanel2, 0, 1);
            this.uiGridPanel1.Children.Add(this.pPnlMsg, 0, 0);
            this.uiGridPanel1.Children.Add(this.pPnlUploadImg, 0, 0);
			this.uiGridPanel1.Columns.Add(new Renvaren.UIElements.GridLinePosition(100, Renvaren.UIElements.GridLineValueType.Percentage));
			this.uiGridPanel1.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Stretch, Renvaren.UIElements.VAlignment.Stretch, 0, 0, 0, 0, 640, 480);
			this.uiGridPanel1.Name = "uiGridPanel1";
			this.uiGridPanel1.Rows.Add(new Renvaren.UIElements.GridLinePosition(100, Renvaren.UIElements.GridLineValueType.Percentage));
			this.uiGridPanel1.Rows.Add(new Renvaren.UIElements.GridLinePosition(60, Renvaren.UIElements.GridLineValueType.Absolute));
			// 
			// uiGridPanel2
			// 
			this.uiGridPanel2.Children.Add(this.pBtnBack, 0, 0);
			this.uiGridPanel2.Children.Add(this.pBtnNext, 2, 0);
			this.uiGridPanel2.Columns.Add(new Renvaren.UIElements.GridLinePosition(200, Renvaren.UIElements.GridLineValueType.Absolute));
			this.uiGridPanel2.Columns.Add(new Renvaren.UIElements.GridLinePosition(100, Renvaren.UIElements.GridLineValueType.Percentage));
			this.uiGridPanel2.Columns.Add(new Renvaren.UIElements.GridLinePosition(200, Renvaren.UIElements.GridLineValueType.Absolute));
			this.uiGridPanel2.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Stretch, Renvaren.UIElements.VAlignment.Stretch, 0, 0, 0, 0, 640, 60);
			this.uiGridPanel2.Name = "uiGridPanel2";
			this.uiGridPanel2.Rows.Add(new Renvaren.UIElements.GridLinePosition(100, Renvaren.UIElements.GridLineValueType.Percentage));
			this.uiGridPanel2.TabIndex = 3;
			// 
			// pBtnBack
			// 
			this.pBtnBack.BackColor = System.Drawing.Color.Transparent;
			this.pBtnBack.BorderColor = System.Drawing.Color.Transparent;
			this.pBtnBack.BorderThickness = 0;
			this.pBtnBack.FocusedBackground.BorderColor = System.Drawing.Color.Transparent;
			this.pBtnBack.FocusedBackground.BorderThickness = 0;
			this.pBtnBack.Font = new System.Drawing.Font("Roboto", 12F, System.Drawing.FontStyle.Bold);
			this.pBtnBack.ForeColor = System.Drawing.Color.LightSteelBlue;
			this.pBtnBack.Image = ((System.Drawing.Image)(resources.GetObject("pBtnBack.Image")));
			this.pBtnBack.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.pBtnBack.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Stretch, Renvaren.UIElements.VAlignment.Stretch, 0, 0, 0, 0, 200, 60);
			this.pBtnBack.Name = "pBtnBack";
			this.pBtnBack.PressedBackground.BackColor = System.Drawing.Color.Transparent;
			this.pBtnBack.TabIndex = 2;
			this.pBtnBack.Text = "Indietro";
			this.pBtnBack.TextAlignment = Renvaren.Drawing.Alignment.MiddleLeft;
			this.pBtnBack.TextImageSpacing = 5;
			this.pBtnBack.Click += new Renvaren.UIElements.UIMouseEventHandler(this.pBtnBack_Click);
			// 
			// pBtnNext
			// 
			this.pBtnNext.BackColor = System.Drawing.Color.Transparent;
			this.pBtnNext.BorderColor = System.Drawing.Color.Transparent;
			this.pBtnNext.BorderThickness = 0;
			this.pBtnNext.FocusedBackground.BorderColor = System.Drawing.Color.Transparent;
			this.pBtnNext.FocusedBackground.BorderThickness = 0;
			this.pBtnNext.Font = new System.Drawing.Font("Roboto", 12F, System.Drawing.FontStyle.Bold);
			this.pBtnNext.ForeColor = System.Drawing.Color.LightSteelBlue;
			this.pBtnNext.Image = ((System.Drawing.Image)(resources.GetObject("pBtnNext.Image")));
			this.pBtnNext.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.pBtnNext.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Stretch, Renvaren.UIElements.VAlignment.Stretch, 0, 0, 0, 0, 200, 60);
			this.pBtnNext.Name = "pBtnNext";
			this.pBtnNext.PressedBackground.BackColor = System.Drawing.Color.Transparent;
			this.pBtnNext.TabIndex = 1;
			this.pBtnNext.Text = "Avanti";
			this.pBtnNext.TextAlignment = Renvaren.Drawing.Alignment.MiddleRight;
			this.pBtnNext.TextImageRelation = Renvaren.UIElements.TextImageRelation.TextBeforeImage;
			this.pBtnNext.TextImageSpacing = 5;
			this.pBtnNext.Click += new Renvaren.UIElements.UIMouseEventHandler(this.pBtnNext_Click);
			// 
			// pPnlMsg
			// 
			this.pPnlMsg.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Stretch, Renvaren.UIElements.VAlignment.Stretch, 0, 0, 0, 0, 640, 420);
			this.pPnlMsg.Message = "pLblMessage";
			this.pPnlMsg.Name = "pPnlMsg";
			this.pPnlMsg.TabIndex = 9;
			this.pPnlMsg.Title = "Message";
			// 
			// pPnlUploadImg
			// 
			this.pPnlUploadImg.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Stretch, Renvaren.UIElements.VAlignment.Stretch, 0, 0, 0, 0, 640, 420);
			this.pPnlUploadImg.Name = "pPnlUploadImg";
			this.pPnlUploadImg.TabIndex = 10;
			this.pPnlUploadImg.Title = "Caricamento logo personalizzato";
            // 
            // UploadLogoForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.AutoScroll = true;
            this.BackColor = System.Drawing.SystemColors.Window;
            this.ClientSize = new System.Drawing.Size(640, 480);
            this.ControlBox = false;
            this.Controls.Add(this.uiElementPanelControl1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.MinimizeBox = false;
            this.Name = "UploadLogoForm";
            this.Text = "UpdateForm";
            this.uiElementPanelControl1.ResumeElementLayout(false);
            this.pPnlMsg.ResumeLayout();
            this.pPnlUploadImg.ResumeLayout();
            this.ResumeLayout(false);

		}

		#endregion
    }
}
