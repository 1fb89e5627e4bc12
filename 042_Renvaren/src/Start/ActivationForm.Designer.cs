namespace Start
{
    partial class ActivationForm
    {
        /// <summary>
        ///  Variabile di progettazione necessaria.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Pulire le risorse in uso.
        /// </summary>
        /// <param name="disposing">ha valore true se le risorse gestite devono essere eliminate, false in caso contrario.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Codice generato da Progettazione Windows Form

        /// <summary>
        /// Metodo necessario per il supporto della finestra di progettazione. Non modificare
        /// il contenuto del metodo con l'editor di codice.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ActivationForm));
            uiElementPanelControl1 = new Renvaren.UIElements.Controls.UIElementPanelControl();
            uiGridPanel1 = new Renvaren.UIElements.UIGridPanel();
            lblCaption = new Renvaren.UIElements.UILabel();
            uiGridPanel2 = new Renvaren.UIElements.UIGridPanel();
            pBtnBack = new Renvaren.UIElements.UIButton();
            uiGridPanel3 = new Renvaren.UIElements.UIGridPanel();
            lblProgram = new Renvaren.UIElements.UILabel();
            lblVersion = new Renvaren.UIElements.UILabel();
            lblProgramCode = new Renvaren.UIElements.UILabel();
            lblProgramVersion = new Renvaren.UIElements.UILabel();
            uiGridPanel4 = new Renvaren.UIElements.UIGridPanel();
            btnQRcode = new Renvaren.UIElements.UIButton();
            lblQrCode = new Renvaren.UIElements.UILabel();
            uiGridPanel5 = new Renvaren.UIElements.UIGridPanel();
            btnPublicCode = new Renvaren.UIElements.UIButton();
            lblPublicCode = new Renvaren.UIElements.UILabel();
            lblActivationType = new Renvaren.UIElements.UILabel();
            uiElementPanelControl1.SuspendElementLayout();
            SuspendLayout();
            // 
            // uiElementPanelControl1
            // 
            uiElementPanelControl1.BackColor = System.Drawing.Color.FromArgb(33, 60, 89);
            uiElementPanelControl1.Children.Add(uiGridPanel1);
            uiElementPanelControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            uiElementPanelControl1.Name = "uiElementPanelControl1";
            uiElementPanelControl1.Size = new System.Drawing.Size(640, 480);
            // 
            // uiGridPanel1
            // 
            uiGridPanel1.Children.Add(lblCaption, 0, 1);
            uiGridPanel1.Children.Add(uiGridPanel2, 0, 9);
            uiGridPanel1.Children.Add(uiGridPanel3, 0, 3);
            uiGridPanel1.Children.Add(uiGridPanel4, 0, 6);
            uiGridPanel1.Children.Add(uiGridPanel5, 0, 7);
            uiGridPanel1.Children.Add(lblActivationType, 0, 5);
            uiGridPanel1.Columns.Add(new Renvaren.UIElements.GridLinePosition(100D, Renvaren.UIElements.GridLineValueType.Percentage, true));
            uiGridPanel1.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Stretch, Renvaren.UIElements.VAlignment.Stretch, 0, 0, 0, 0, 640, 480);
            uiGridPanel1.Name = "uiGridPanel1";
            uiGridPanel1.Rows.Add(new Renvaren.UIElements.GridLinePosition(10D, Renvaren.UIElements.GridLineValueType.Absolute, true));
            uiGridPanel1.Rows.Add(new Renvaren.UIElements.GridLinePosition(30D, Renvaren.UIElements.GridLineValueType.Absolute, true));
            uiGridPanel1.Rows.Add(new Renvaren.UIElements.GridLinePosition(20D, Renvaren.UIElements.GridLineValueType.Absolute, true));
            uiGridPanel1.Rows.Add(new Renvaren.UIElements.GridLinePosition(80D, Renvaren.UIElements.GridLineValueType.Absolute, true));
            uiGridPanel1.Rows.Add(new Renvaren.UIElements.GridLinePosition(10D, Renvaren.UIElements.GridLineValueType.Absolute, true));
            uiGridPanel1.Rows.Add(new Renvaren.UIElements.GridLinePosition(40D, Renvaren.UIElements.GridLineValueType.Absolute, true));
            uiGridPanel1.Rows.Add(new Renvaren.UIElements.GridLinePosition(100D, Renvaren.UIElements.GridLineValueType.Absolute, true));
            uiGridPanel1.Rows.Add(new Renvaren.UIElements.GridLinePosition(100D, Renvaren.UIElements.GridLineValueType.Absolute, true));
            uiGridPanel1.Rows.Add(new Renvaren.UIElements.GridLinePosition(100D, Renvaren.UIElements.GridLineValueType.Percentage, true));
            uiGridPanel1.Rows.Add(new Renvaren.UIElements.GridLinePosition(60D, Renvaren.UIElements.GridLineValueType.Absolute, true));
            uiGridPanel1.Click += new Renvaren.UIElements.UIMouseEventHandler(pBtnBack_Click);
            // 
            // lblCaption
            // 
            lblCaption.AutoSize = false;
            lblCaption.BackColor = System.Drawing.Color.FromArgb(33, 70, 109);
            lblCaption.Font = new System.Drawing.Font("Roboto", 14F);
            lblCaption.ForeColor = System.Drawing.Color.LightSteelBlue;
            lblCaption.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Stretch, Renvaren.UIElements.VAlignment.Stretch, 10, 0, 10, 0, 620, 30);
            lblCaption.Name = "lblCaption";
            lblCaption.RoundedCornerRadius = 5;
            lblCaption.Text = "lblCaption";
            lblCaption.TextAlignment = Renvaren.Drawing.Alignment.MiddleCenter;
            // 
            // uiGridPanel2
            // 
            uiGridPanel2.Children.Add(pBtnBack, 0, 0);
            uiGridPanel2.Columns.Add(new Renvaren.UIElements.GridLinePosition(200D, Renvaren.UIElements.GridLineValueType.Absolute, true));
            uiGridPanel2.Columns.Add(new Renvaren.UIElements.GridLinePosition(100D, Renvaren.UIElements.GridLineValueType.Percentage, true));
            uiGridPanel2.Columns.Add(new Renvaren.UIElements.GridLinePosition(200D, Renvaren.UIElements.GridLineValueType.Absolute, true));
            uiGridPanel2.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Stretch, Renvaren.UIElements.VAlignment.Stretch, 0, 0, 0, 0, 640, 60);
            uiGridPanel2.Name = "uiGridPanel2";
            uiGridPanel2.Rows.Add(new Renvaren.UIElements.GridLinePosition(100D, Renvaren.UIElements.GridLineValueType.Percentage, true));
            uiGridPanel2.TabIndex = 3;
            // 
            // pBtnBack
            // 
            pBtnBack.BackColor = System.Drawing.Color.Transparent;
            pBtnBack.BorderColor = System.Drawing.Color.Transparent;
            pBtnBack.BorderThickness = 0;
            pBtnBack.FocusedBackground.BorderColor = System.Drawing.Color.Transparent;
            pBtnBack.FocusedBackground.BorderThickness = 0;
            pBtnBack.Font = new System.Drawing.Font("Roboto", 12F, System.Drawing.FontStyle.Bold);
            pBtnBack.ForeColor = System.Drawing.Color.LightSteelBlue;
            pBtnBack.Image = (System.Drawing.Image)resources.GetObject("pBtnBack.Image");
            pBtnBack.ImageTransparentColor = System.Drawing.Color.Magenta;
            pBtnBack.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Stretch, Renvaren.UIElements.VAlignment.Stretch, 0, 0, 0, 0, 200, 60);
            pBtnBack.Name = "pBtnBack";
            pBtnBack.PressedBackground.BackColor = System.Drawing.Color.Transparent;
            pBtnBack.Text = "Indietro";
            pBtnBack.TextAlignment = Renvaren.Drawing.Alignment.MiddleLeft;
            pBtnBack.TextImageSpacing = 5;
            pBtnBack.Click += new Renvaren.UIElements.UIMouseEventHandler(pBtnBack_Click);
            // 
            // uiGridPanel3
            // 
            uiGridPanel3.Children.Add(lblProgram, 0, 1);
            uiGridPanel3.Children.Add(lblVersion, 1, 1);
            uiGridPanel3.Children.Add(lblProgramCode, 0, 0);
            uiGridPanel3.Children.Add(lblProgramVersion, 1, 0);
            uiGridPanel3.Columns.Add(new Renvaren.UIElements.GridLinePosition(100D, Renvaren.UIElements.GridLineValueType.Percentage, true));
            uiGridPanel3.Columns.Add(new Renvaren.UIElements.GridLinePosition(100D, Renvaren.UIElements.GridLineValueType.Percentage, true));
            uiGridPanel3.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Stretch, Renvaren.UIElements.VAlignment.Stretch, 10, 0, 10, 0, 620, 80);
            uiGridPanel3.Name = "uiGridPanel3";
            uiGridPanel3.Rows.Add(new Renvaren.UIElements.GridLinePosition(60D, Renvaren.UIElements.GridLineValueType.Percentage, true));
            uiGridPanel3.Rows.Add(new Renvaren.UIElements.GridLinePosition(100D, Renvaren.UIElements.GridLineValueType.Percentage, true));
            uiGridPanel3.TabIndex = 4;
            // 
            // lblProgram
            // 
            lblProgram.AutoSize = false;
            lblProgram.BackColor = System.Drawing.Color.FromArgb(33, 70, 109);
            lblProgram.Font = new System.Drawing.Font("Roboto", 18F, System.Drawing.FontStyle.Bold);
            lblProgram.ForeColor = System.Drawing.Color.White;
            lblProgram.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Stretch, Renvaren.UIElements.VAlignment.Stretch, 0, 0, 5, 0, 305, 50);
            lblProgram.Name = "lblProgram";
            lblProgram.RoundedCornerRadius = 5;
            lblProgram.Text = "lblProgram";
            lblProgram.TextAlignment = Renvaren.Drawing.Alignment.MiddleCenter;
            // 
            // lblVersion
            // 
            lblVersion.AutoSize = false;
            lblVersion.BackColor = System.Drawing.Color.FromArgb(33, 70, 109);
            lblVersion.Font = new System.Drawing.Font("Roboto", 18F, System.Drawing.FontStyle.Bold);
            lblVersion.ForeColor = System.Drawing.Color.White;
            lblVersion.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Stretch, Renvaren.UIElements.VAlignment.Stretch, 5, 0, 0, 0, 305, 50);
            lblVersion.Name = "lblVersion";
            lblVersion.RoundedCornerRadius = 5;
            lblVersion.TabIndex = 1;
            lblVersion.Text = "lblVersion";
            lblVersion.TextAlignment = Renvaren.Drawing.Alignment.MiddleCenter;
            // 
            // lblProgramCode
            // 
            lblProgramCode.AutoSize = false;
            lblProgramCode.Font = new System.Drawing.Font("Roboto", 12F);
            lblProgramCode.ForeColor = System.Drawing.Color.LightSteelBlue;
            lblProgramCode.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Stretch, Renvaren.UIElements.VAlignment.Stretch, 0, 0, 0, 0, 310, 30);
            lblProgramCode.Name = "lblProgramCode";
            lblProgramCode.TabIndex = 3;
            lblProgramCode.Text = "lblProgramCode";
            lblProgramCode.TextAlignment = Renvaren.Drawing.Alignment.BottomCenter;
            lblProgramCode.TextPadding = new Renvaren.UIElements.Thickness(5);
            // 
            // lblProgramVersion
            // 
            lblProgramVersion.AutoSize = false;
            lblProgramVersion.Font = new System.Drawing.Font("Roboto", 12F);
            lblProgramVersion.ForeColor = System.Drawing.Color.LightSteelBlue;
            lblProgramVersion.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Stretch, Renvaren.UIElements.VAlignment.Stretch, 0, 0, 0, 0, 310, 30);
            lblProgramVersion.Name = "lblProgramVersion";
            lblProgramVersion.TabIndex = 3;
            lblProgramVersion.Text = "lblProgramVersion";
            lblProgramVersion.TextAlignment = Renvaren.Drawing.Alignment.BottomCenter;
            lblProgramVersion.TextPadding = new Renvaren.UIElements.Thickness(5);
            // 
            // uiGridPanel4
            // 
            uiGridPanel4.Children.Add(btnQRcode, 0, 0);
            uiGridPanel4.Children.Add(lblQrCode, 1, 0);
            uiGridPanel4.Columns.Add(new Renvaren.UIElements.GridLinePosition(100D, Renvaren.UIElements.GridLineValueType.Percentage, true));
            uiGridPanel4.Columns.Add(new Renvaren.UIElements.GridLinePosition(100D, Renvaren.UIElements.GridLineValueType.Percentage, true));
            uiGridPanel4.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Stretch, Renvaren.UIElements.VAlignment.Stretch, 10, 10, 10, 5, 620, 85);
            uiGridPanel4.Name = "uiGridPanel4";
            uiGridPanel4.Rows.Add(new Renvaren.UIElements.GridLinePosition(100D, Renvaren.UIElements.GridLineValueType.Percentage, true));
            uiGridPanel4.TabIndex = 5;
            // 
            // btnQRcode
            // 
            btnQRcode.BackColor = System.Drawing.Color.White;
            btnQRcode.BackgroundGradient = new Renvaren.Drawing.GradientColor(System.Drawing.Color.FromArgb(65, 125, 182), System.Drawing.Color.FromArgb(48, 105, 161), System.Drawing.Color.FromArgb(48, 105, 161), System.Drawing.Color.FromArgb(65, 125, 182), 50, 50, Renvaren.Drawing.FillDirection.Vertical);
            btnQRcode.BorderColor = System.Drawing.Color.FromArgb(48, 105, 161);
            btnQRcode.BorderThickness = 2;
            btnQRcode.FocusedBackground.BorderColor = System.Drawing.Color.Transparent;
            btnQRcode.FocusedBackground.BorderThickness = 0;
            btnQRcode.Font = new System.Drawing.Font("Roboto", 14F, System.Drawing.FontStyle.Bold);
            btnQRcode.ForeColor = System.Drawing.Color.White;
            btnQRcode.Image = (System.Drawing.Image)resources.GetObject("btnQRcode.Image");
            btnQRcode.ImageTransparentColor = System.Drawing.Color.Magenta;
            btnQRcode.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Stretch, Renvaren.UIElements.VAlignment.Stretch, 0, 0, 0, 0, 310, 85);
            btnQRcode.Name = "btnQRcode";
            btnQRcode.Padding = new Renvaren.UIElements.Thickness(10, 0, 0, 0);
            btnQRcode.PressedBackground.BackColor = System.Drawing.Color.FromArgb(116, 173, 228);
            btnQRcode.RoundedCornerRadius = 5;
            btnQRcode.RoundedCornerStyles = Renvaren.Drawing.RoundedCornerStyles.TopLeft | Renvaren.Drawing.RoundedCornerStyles.BottomLeft;
            btnQRcode.TabIndex = 12;
            btnQRcode.Text = "btnQRcode";
            btnQRcode.TextAlignment = Renvaren.Drawing.Alignment.MiddleLeft;
            btnQRcode.TextImageSpacing = 10;
            btnQRcode.Click += new Renvaren.UIElements.UIMouseEventHandler(btnQRcode_Click);
            // 
            // lblQrCode
            // 
            lblQrCode.AutoSize = false;
            lblQrCode.BackColor = System.Drawing.Color.FromArgb(33, 70, 109);
            lblQrCode.BorderColor = System.Drawing.Color.FromArgb(48, 105, 161);
            lblQrCode.BorderThickness = 2;
            lblQrCode.Font = new System.Drawing.Font("Roboto", 12F);
            lblQrCode.ForeColor = System.Drawing.Color.LightSteelBlue;
            lblQrCode.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Stretch, Renvaren.UIElements.VAlignment.Stretch, 0, 0, 0, 0, 310, 85);
            lblQrCode.Name = "lblQrCode";
            lblQrCode.RoundedCornerRadius = 5;
            lblQrCode.RoundedCornerStyles = Renvaren.Drawing.RoundedCornerStyles.TopRight | Renvaren.Drawing.RoundedCornerStyles.BottomRight;
            lblQrCode.TabIndex = 3;
            lblQrCode.Text = "lblQrCode";
            lblQrCode.TextAlignment = Renvaren.Drawing.Alignment.MiddleCenter;
            lblQrCode.TextPadding = new Renvaren.UIElements.Thickness(10);
            // 
            // uiGridPanel5
            // 
            uiGridPanel5.Children.Add(btnPublicCode, 0, 0);
            uiGridPanel5.Children.Add(lblPublicCode, 1, 0);
            uiGridPanel5.Columns.Add(new Renvaren.UIElements.GridLinePosition(100D, Renvaren.UIElements.GridLineValueType.Percentage, true));
            uiGridPanel5.Columns.Add(new Renvaren.UIElements.GridLinePosition(100D, Renvaren.UIElements.GridLineValueType.Percentage, true));
            uiGridPanel5.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Stretch, Renvaren.UIElements.VAlignment.Stretch, 10, 5, 10, 10, 620, 85);
            uiGridPanel5.Name = "uiGridPanel5";
            uiGridPanel5.Rows.Add(new Renvaren.UIElements.GridLinePosition(100D, Renvaren.UIElements.GridLineValueType.Percentage, true));
            uiGridPanel5.TabIndex = 6;
            // 
            // btnPublicCode
            // 
            btnPublicCode.BackColor = System.Drawing.Color.White;
            btnPublicCode.BackgroundGradient = new Renvaren.Drawing.GradientColor(System.Drawing.Color.FromArgb(65, 125, 182), System.Drawing.Color.FromArgb(48, 105, 161), System.Drawing.Color.FromArgb(48, 105, 161), System.Drawing.Color.FromArgb(65, 125, 182), 50, 50, Renvaren.Drawing.FillDirection.Vertical);
            btnPublicCode.BorderColor = System.Drawing.Color.FromArgb(48, 105, 161);
            btnPublicCode.BorderThickness = 2;
            btnPublicCode.FocusedBackground.BorderColor = System.Drawing.Color.Transparent;
            btnPublicCode.FocusedBackground.BorderThickness = 0;
            btnPublicCode.Font = new System.Drawing.Font("Roboto", 14F, System.Drawing.FontStyle.Bold);
            btnPublicCode.ForeColor = System.Drawing.Color.White;
            btnPublicCode.Image = (System.Drawing.Image)resources.GetObject("btnPublicCode.Image");
            btnPublicCode.ImageTransparentColor = System.Drawing.Color.Magenta;
            btnPublicCode.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Stretch, Renvaren.UIElements.VAlignment.Stretch, 0, 0, 0, 0, 310, 85);
            btnPublicCode.Name = "btnPublicCode";
            btnPublicCode.Padding = new Renvaren.UIElements.Thickness(10, 0, 0, 0);
            btnPublicCode.PressedBackground.BackColor = System.Drawing.Color.FromArgb(116, 173, 228);
            btnPublicCode.RoundedCornerRadius = 5;
            btnPublicCode.RoundedCornerStyles = Renvaren.Drawing.RoundedCornerStyles.TopLeft | Renvaren.Drawing.RoundedCornerStyles.BottomLeft;
            btnPublicCode.TabIndex = 12;
            btnPublicCode.Text = "btnPublicCode";
            btnPublicCode.TextAlignment = Renvaren.Drawing.Alignment.MiddleLeft;
            btnPublicCode.TextImageSpacing = 10;
            btnPublicCode.Click += new Renvaren.UIElements.UIMouseEventHandler(btnPublicCode_Click);
            // 
            // lblPublicCode
            // 
            lblPublicCode.AutoSize = false;
            lblPublicCode.BackColor = System.Drawing.Color.FromArgb(33, 70, 109);
            lblPublicCode.BorderColor = System.Drawing.Color.FromArgb(48, 105, 161);
            lblPublicCode.BorderThickness = 2;
            lblPublicCode.Font = new System.Drawing.Font("Roboto", 12F);
            lblPublicCode.ForeColor = System.Drawing.Color.LightSteelBlue;
            lblPublicCode.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Stretch, Renvaren.UIElements.VAlignment.Stretch, 0, 0, 0, 0, 310, 85);
            lblPublicCode.Name = "lblPublicCode";
            lblPublicCode.RoundedCornerRadius = 5;
            lblPublicCode.RoundedCornerStyles = Renvaren.Drawing.RoundedCornerStyles.TopRight | Renvaren.Drawing.RoundedCornerStyles.BottomRight;
            lblPublicCode.TabIndex = 3;
            lblPublicCode.Text = "lblPublicCode";
            lblPublicCode.TextAlignment = Renvaren.Drawing.Alignment.MiddleCenter;
            lblPublicCode.TextPadding = new Renvaren.UIElements.Thickness(10);
            // 
            // lblActivationType
            // 
            lblActivationType.AutoSize = false;
            lblActivationType.Font = new System.Drawing.Font("Roboto", 12F);
            lblActivationType.ForeColor = System.Drawing.Color.LightSteelBlue;
            lblActivationType.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Stretch, Renvaren.UIElements.VAlignment.Stretch, 0, 0, 0, 0, 640, 40);
            lblActivationType.Name = "lblActivationType";
            lblActivationType.TabIndex = 3;
            lblActivationType.Text = "lblActivationType";
            lblActivationType.TextAlignment = Renvaren.Drawing.Alignment.BottomCenter;
            // 
            // ActivationForm
            // 
            AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            AutoScroll = true;
            ClientSize = new System.Drawing.Size(640, 480);
            ControlBox = false;
            Controls.Add(uiElementPanelControl1);
            FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            MaximizeBox = false;
            MinimizeBox = false;
            Name = "ActivationForm";
            Text = "KeyForm";
            uiElementPanelControl1.ResumeElementLayout(false);
            ResumeLayout(false);
        }

        #endregion

        private Renvaren.UIElements.Controls.UIElementPanelControl uiElementPanelControl1;
        private Renvaren.UIElements.UIGridPanel uiGridPanel1;
        private Renvaren.UIElements.UILabel lblCaption;
        private Renvaren.UIElements.UIGridPanel uiGridPanel2;
        private Renvaren.UIElements.UIButton pBtnBack;
        private Renvaren.UIElements.UIGridPanel uiGridPanel3;
        private Renvaren.UIElements.UIGridPanel uiGridPanel4;
        private Renvaren.UIElements.UIGridPanel uiGridPanel5;
        private Renvaren.UIElements.UIButton btnQRcode;
        private Renvaren.UIElements.UIButton btnPublicCode;
        private Renvaren.UIElements.UILabel lblQrCode;
        private Renvaren.UIElements.UILabel lblPublicCode;
        private Renvaren.UIElements.UILabel lblProgram;
        private Renvaren.UIElements.UILabel lblVersion;
        private Renvaren.UIElements.UILabel lblProgramCode;
        private Renvaren.UIElements.UILabel lblProgramVersion;
        private Renvaren.UIElements.UILabel lblActivationType;
    }
}
