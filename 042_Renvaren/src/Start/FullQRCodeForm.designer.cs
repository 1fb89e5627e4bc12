namespace Start
{
    partial class FullQRCodeForm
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
        private Renvaren.UIElements.UIButton btnClose;
        private Renvaren.UIElements.UILabel pLblTitle;
        private Renvaren.UIElements.UIImage imgQRCode;

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FullQRCodeForm));
            this.uiElementPanelControl1 = new Renvaren.UIElements.Controls.UIElementPanelControl();
            this.uiGridPanel1 = new Renvaren.UIElements.UIGridPanel();
            this.btnClose = new Renvaren.UIElements.UIButton();
            this.pLblTitle = new Renvaren.UIElements.UILabel();
            this.imgQRCode = new Renvaren.UIElements.UIImage();
            this.uiElementPanelControl1.SuspendElementLayout();
            this.SuspendLayout();
            // 
            // uiElementPanelControl1
            // 
            this.uiElementPanelControl1.BackColor = System.Drawing.Color.White;
            this.uiElementPanelControl1.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(33)))), ((int)(((byte)(60)))), ((int)(((byte)(89)))));
            this.uiElementPanelControl1.BorderThickness = 5;
            this.uiElementPanelControl1.Children.Add(this.uiGridPanel1);
            this.uiElementPanelControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.uiElementPanelControl1.ForeColor = System.Drawing.Color.LightSteelBlue;
            this.uiElementPanelControl1.Name = "uiElementPanelControl1";
            this.uiElementPanelControl1.Size = new System.Drawing.Size(640, 480);
            // 
            // uiGridPanel1
            // 
            this.uiGridPanel1.Children.Add(this.btnClose, 0, 2);
            this.uiGridPanel1.Children.Add(this.pLblTitle, 0, 0);
            this.uiGridPanel1.Children.Add(this.imgQRCode, 0, 1);
            this.uiGridPanel1.Columns.Add(new Renvaren.UIElements.GridLinePosition(100, Renvaren.UIElements.GridLineValueType.Percentage));
            this.uiGridPanel1.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Stretch, Renvaren.UIElements.VAlignment.Stretch, 0, 0, 0, 0, 630, 470);
            this.uiGridPanel1.Name = "uiGridPanel1";
            this.uiGridPanel1.Rows.Add(new Renvaren.UIElements.GridLinePosition(40, Renvaren.UIElements.GridLineValueType.Absolute));
            this.uiGridPanel1.Rows.Add(new Renvaren.UIElements.GridLinePosition(100, Renvaren.UIElements.GridLineValueType.Percentage));
            this.uiGridPanel1.Rows.Add(new Renvaren.UIElements.GridLinePosition(45, Renvaren.UIElements.GridLineValueType.Absolute));
            // 
            // btnClose
            // 
            this.btnClose.BackColor = System.Drawing.Color.Transparent;
            this.btnClose.BorderThickness = 0;
            this.btnClose.FocusedBackground.BorderColor = System.Drawing.Color.Transparent;
            this.btnClose.FocusedBackground.BorderThickness = 0;
            this.btnClose.Font = new System.Drawing.Font("Roboto", 14F, System.Drawing.FontStyle.Bold);
            this.btnClose.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(33)))), ((int)(((byte)(60)))), ((int)(((byte)(89)))));
            this.btnClose.Image = ((System.Drawing.Image)(resources.GetObject("btnClose.Image")));
            this.btnClose.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnClose.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Stretch, Renvaren.UIElements.VAlignment.Stretch, 0, 0, 0, 0, 630, 45);
            this.btnClose.Name = "btnClose";
            this.btnClose.PressedBackground.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(116)))), ((int)(((byte)(173)))), ((int)(((byte)(228)))));
            this.btnClose.TabIndex = 12;
            this.btnClose.Text = "btnClose";
            this.btnClose.TextImageSpacing = 5;
            this.btnClose.Click += new Renvaren.UIElements.UIMouseEventHandler(this.btnClose_Click);
            // 
            // pLblTitle
            // 
            this.pLblTitle.AutoSize = false;
            this.pLblTitle.Font = new System.Drawing.Font("Roboto", 14F, System.Drawing.FontStyle.Bold);
            this.pLblTitle.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(33)))), ((int)(((byte)(60)))), ((int)(((byte)(89)))));
            this.pLblTitle.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Stretch, Renvaren.UIElements.VAlignment.Stretch, 0, 0, 0, 0, 630, 40);
            this.pLblTitle.Name = "pLblTitle";
            this.pLblTitle.TabIndex = 13;
            this.pLblTitle.Text = "pLblTitle";
            this.pLblTitle.TextAlignment = Renvaren.Drawing.Alignment.MiddleCenter;
            
            // 
            // imgQRCode
            // 

            this.imgQRCode.ImageSizeMode = Renvaren.UIElements.ImageSizeMode.StretchImage;
            this.imgQRCode.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Center, Renvaren.UIElements.VAlignment.Center, 0, 0, 0, 0, 380, 380);
            this.imgQRCode.Name = "imgQRCode";
            this.imgQRCode.TabIndex = 14;
            // 
            // FullQRCodeForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.AutoScroll = true;
            this.BackColor = System.Drawing.SystemColors.Window;
            this.ClientSize = new System.Drawing.Size(640, 480);
            this.ControlBox = false;
            this.Controls.Add(this.uiElementPanelControl1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "FullQRCodeForm";
            this.uiElementPanelControl1.ResumeElementLayout(false);
            this.ResumeLayout(false);

        }

		#endregion
    }
}
