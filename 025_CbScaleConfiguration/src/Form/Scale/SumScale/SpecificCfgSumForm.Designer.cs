namespace CbScaleConfiguration.Form.Scale.SumScale
{
    partial class SpecificCfgSumForm
    {
        private DorteTor.AdvUIControls.AdvUIElementPanelControl uiElementPanelControl1;
        private Renvaren.UIElements.UITextBoxButton uiTextBoxButton1;
        private CbScaleConfiguration.Panel.SumScale.SpecificCfgPanel specificPanel1;
        private DorteTor.AdvUIControls.AdvUIButton pBtnClose;

        /// <summary>
        /// Nécessaire pour la gestion du concepteur
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        #region InitializeComponent
        /// <summary>
        /// Méthode pour la prise en charge du concepteur - ne modifiez pas
        /// le contenu de cette méthode avec l'éditeur de code.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SpecificCfgSumForm));
            this.uiElementPanelControl1 = new DorteTor.AdvUIControls.AdvUIElementPanelControl();
            this.specificPanel1 = new CbScaleConfiguration.Panel.SumScale.SpecificCfgPanel();
            this.pBtnClose = new DorteTor.AdvUIControls.AdvUIButton();
            this.uiTextBoxButton1 = new Renvaren.UIElements.UITextBoxButton();
            this.uiElementPanelControl1.SuspendElementLayout();
            this.specificPanel1.SuspendLayout();
            this.SuspendLayout(); 
            // 
            // uiElementPanelControl1
            // 
            this.uiElementPanelControl1.Children.Add(this.specificPanel1);
            this.uiElementPanelControl1.Children.Add(this.pBtnClose);
            resources.ApplyResources(this.uiElementPanelControl1, "uiElementPanelControl1");
            this.uiElementPanelControl1.Name = "uiElementPanelControl1";
            // 
            // specificPanel1
            // 
            this.specificPanel1.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Center, Renvaren.UIElements.VAlignment.Center, 0, 0, 0, 60, 640, 420);
            this.specificPanel1.Name = "specificPanel1";
            this.specificPanel1.TabIndex = 2;
            // 
            // pBtnClose
            // 
            this.pBtnClose.BackColor = System.Drawing.Color.Transparent;
            this.pBtnClose.Flat = true;
            this.pBtnClose.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(26)))), ((int)(((byte)(35)))), ((int)(((byte)(126)))));
            this.pBtnClose.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Right, Renvaren.UIElements.VAlignment.Bottom, 5, 5, 5, 5, 200, 50);
            this.pBtnClose.MaterialBackColor = System.Drawing.Color.Transparent;
            this.pBtnClose.Name = "pBtnClose";
            this.pBtnClose.PressedBackground.BackColor = System.Drawing.Color.Transparent;
            this.pBtnClose.TabIndex = 3;
            resources.ApplyResources(this.pBtnClose, "pBtnClose");
            this.pBtnClose.Click += new Renvaren.UIElements.UIMouseEventHandler(this.pBtnClose_Click);
            // 
            // uiTextBoxButton1
            // 
            this.uiTextBoxButton1.Action = Renvaren.UIElements.TextBoxAction.Password;
            this.uiTextBoxButton1.BackColor = System.Drawing.Color.Transparent;
            this.uiTextBoxButton1.BorderThickness = 0;
            this.uiTextBoxButton1.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Right, Renvaren.UIElements.VAlignment.Top, 0, 0, 0, 0, 18, 18);
            this.uiTextBoxButton1.Name = "uiTextBoxButton1";
            this.uiTextBoxButton1.PressedBackground.BackColor = System.Drawing.Color.Transparent;
            this.uiTextBoxButton1.StateIcon = Renvaren.UIElements.StateIcon.Down;
            this.uiTextBoxButton1.VisibleMode = Renvaren.UIElements.UITextBoxButtonVisibleMode.Forced;
            // 
            // SpecificCfgSumForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96f, 96f);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            resources.ApplyResources(this, "$this");
            this.ControlBox = false;
            this.Controls.Add(this.uiElementPanelControl1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "SpecificCfgSumForm";
            this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
            this.uiElementPanelControl1.ResumeElementLayout(false);
            this.specificPanel1.ResumeLayout();
            this.ResumeLayout(false);
        }
        #endregion

    }
}
