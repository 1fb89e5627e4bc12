namespace Start.GUI {
    partial class OptManagerForm {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent() {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(OptManagerForm));
            this.uiElementPanelControl1 = new Renvaren.UIElements.Controls.UIElementPanelControl();
            this.uiGridPanel1 = new Renvaren.UIElements.UIGridPanel();
            this.uiGridPanel2 = new Renvaren.UIElements.UIGridPanel();
            this.pBtnBack = new Renvaren.UIElements.UIButton();
            this.pBtnSave = new Renvaren.UIElements.UIButton();
            this.pPnlMsg = new Start.GUI.Panel.UIMessagePanel();
            this.pPnlOpt = new Start.GUI.Panel.UIOptPanel();
            this.uiElementPanelControl1.SuspendElementLayout();
            this.pPnlMsg.SuspendLayout();
            this.pPnlOpt.SuspendLayout();
            this.SuspendLayout();
            // 
            // uiElementPanelControl1
            // 
            this.uiElementPanelControl1.BackColor = System.Drawing.Color.FromArgb(33, 60, 89);
            this.uiElementPanelControl1.Children.Add(this.uiGridPanel1);
            this.uiElementPanelControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.uiElementPanelControl1.Name = "uiElementPanelControl1";
            this.uiElementPanelControl1.Size = new System.Drawing.Size(640, 480);
            // 
            // uiGridPanel1
            // 
            this.uiGridPanel1.Children.Add(this.uiGridPanel2, 0, 1);
            this.uiGridPanel1.Children.Add(this.pPnlMsg, 0, 0);
            this.uiGridPanel1.Children.Add(this.pPnlOpt, 0, 0);
            this.uiGridPanel1.Columns.Add(new Renvaren.UIElements.GridLinePosition(100D, Renvaren.UIElements.GridLineValueType.Percentage, true));
            this.uiGridPanel1.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Stretch, Renvaren.UIElements.VAlignment.Stretch, 0, 0, 0, 0, 640, 480);
            this.uiGridPanel1.Name = "uiGridPanel1";
            this.uiGridPanel1.Rows.Add(new Renvaren.UIElements.GridLinePosition(100D, Renvaren.UIElements.GridLineValueType.Percentage, true));
            this.uiGridPanel1.Rows.Add(new Renvaren.UIElements.GridLinePosition(60D, Renvaren.UIElements.GridLineValueType.Absolute, true));
            // 
            // uiGridPanel2
            // 
            this.uiGridPanel2.Children.Add(this.pBtnBack, 0, 0);
            this.uiGridPanel2.Children.Add(this.pBtnSave, 2, 0);
            this.uiGridPanel2.Columns.Add(new Renvaren.UIElements.GridLinePosition(200D, Renvaren.UIElements.GridLineValueType.Absolute, true));
            this.uiGridPanel2.Columns.Add(new Renvaren.UIElements.GridLinePosition(100D, Renvaren.UIElements.GridLineValueType.Percentage, true));
            this.uiGridPanel2.Columns.Add(new Renvaren.UIElements.GridLinePosition(200D, Renvaren.UIElements.GridLineValueType.Absolute, true));
            this.uiGridPanel2.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Stretch, Renvaren.UIElements.VAlignment.Stretch, 0, 0, 0, 0, 640, 60);
            this.uiGridPanel2.Name = "uiGridPanel2";
            this.uiGridPanel2.Rows.Add(new Renvaren.UIElements.GridLinePosition(100D, Renvaren.UIElements.GridLineValueType.Percentage, true));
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
            this.pBtnBack.Text = "Indietro";
            this.pBtnBack.TextAlignment = Renvaren.Drawing.Alignment.MiddleLeft;
            this.pBtnBack.TextImageSpacing = 5;
            this.pBtnBack.Click += new Renvaren.UIElements.UIMouseEventHandler(this.pBtnBack_Click);
            // 
            // pBtnSave
            // 
            this.pBtnSave.BackColor = System.Drawing.Color.Transparent;
            this.pBtnSave.BorderColor = System.Drawing.Color.Transparent;
            this.pBtnSave.BorderThickness = 0;
            this.pBtnSave.FocusedBackground.BorderColor = System.Drawing.Color.Transparent;
            this.pBtnSave.FocusedBackground.BorderThickness = 0;
            this.pBtnSave.Font = new System.Drawing.Font("Roboto", 12F, System.Drawing.FontStyle.Bold);
            this.pBtnSave.ForeColor = System.Drawing.Color.LightSteelBlue;
            this.pBtnSave.Image = ((System.Drawing.Image)(resources.GetObject("pBtnSave.Image")));
            this.pBtnSave.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.pBtnSave.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Stretch, Renvaren.UIElements.VAlignment.Stretch, 0, 0, 0, 0, 200, 60);
            this.pBtnSave.Name = "pBtnSave";
            this.pBtnSave.Padding = new Renvaren.UIElements.Thickness(0, 0, 10, 5);
            this.pBtnSave.PressedBackground.BackColor = System.Drawing.Color.Transparent;
            this.pBtnSave.TabIndex = 1;
            this.pBtnSave.Text = "Applica";
            this.pBtnSave.TextAlignment = Renvaren.Drawing.Alignment.MiddleRight;
            this.pBtnSave.TextImageRelation = Renvaren.UIElements.TextImageRelation.TextBeforeImage;
            this.pBtnSave.TextImageSpacing = 5;
            this.pBtnSave.TextPadding = new Renvaren.UIElements.Thickness(0, 5, 0, 0);
            this.pBtnSave.Click += new Renvaren.UIElements.UIMouseEventHandler(this.pBtnNext_Click);
            // 
            // pPnlMsg
            // 
            this.pPnlMsg.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Stretch, Renvaren.UIElements.VAlignment.Stretch, 0, 0, 0, 0, 640, 420);
            this.pPnlMsg.Message = "pLblMessage";
            this.pPnlMsg.Name = "pPnlMsg";
            this.pPnlMsg.TabIndex = 9;
            this.pPnlMsg.Title = "Message";
            // 
            // pPnlOpt
            // 
            this.pPnlOpt.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Stretch, Renvaren.UIElements.VAlignment.Stretch, 0, 0, 0, 0, 640, 420);
            this.pPnlOpt.Name = "pPnlOpt";
            this.pPnlOpt.TabIndex = 10;
            this.pPnlOpt.Title = "pLblTitle";
            // 
            // OptManagerForm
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
            this.Name = "OptManagerForm";
            this.Text = "UpdateForm";
            this.uiElementPanelControl1.ResumeElementLayout(false);
            this.pPnlMsg.ResumeLayout();
            this.pPnlOpt.ResumeLayout();
            this.ResumeLayout(false);
        }

        private Renvaren.UIElements.Controls.UIElementPanelControl uiElementPanelControl1;
        private Renvaren.UIElements.UIGridPanel uiGridPanel1;
        private Renvaren.UIElements.UIGridPanel uiGridPanel2;
        private Renvaren.UIElements.UIButton pBtnBack;
        private Renvaren.UIElements.UIButton pBtnSave;
        private Start.GUI.Panel.UIMessagePanel pPnlMsg;
        private Start.GUI.Panel.UIOptPanel pPnlOpt;
    }
}
