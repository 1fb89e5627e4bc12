namespace AccessLvl.Configuration
{
    partial class AccessLevelPasswordForm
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(AccessLevelPasswordForm));
            this.pPnlAccessLevel = new AccessLevelPasswordPanel();
            this.uiElementPanelControl1 = new AdvUIControls.AdvUIElementPanelControl();
            this.uiUniformGrid1 = new Renvaren.UIElements.UIUniformGrid();
            this.pBtnCancel = new AdvUIControls.AdvUIButton();
            this.pBtnSave = new AdvUIControls.AdvUIButton();
            this.pPnlAccessLevel.SuspendLayout();
            this.uiElementPanelControl1.SuspendElementLayout();
            this.SuspendLayout();
            // 
            // pPnlAccessLevel
            // 
            this.pPnlAccessLevel.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Center, Renvaren.UIElements.VAlignment.Bottom, 0, 0, 0, 60, 640, 420);
            this.pPnlAccessLevel.Name = "pPnlAccessLevel";
            // 
            // uiElementPanelControl1
            // 
            this.uiElementPanelControl1.Children.Add(this.pPnlAccessLevel);
            this.uiElementPanelControl1.Children.Add(this.uiUniformGrid1);
            this.uiElementPanelControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.uiElementPanelControl1.Name = "uiElementPanelControl1";
            this.uiElementPanelControl1.Size = new System.Drawing.Size(640, 480);
            // 
            // uiUniformGrid1
            // 
            this.uiUniformGrid1.CellPadding = new Renvaren.UIElements.Thickness(5);
            this.uiUniformGrid1.Children.Add(this.pBtnCancel);
            this.uiUniformGrid1.Children.Add(this.pBtnSave);
            this.uiUniformGrid1.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Center, Renvaren.UIElements.VAlignment.Top, 0, 0, 0, 0, 640, 60);
            this.uiUniformGrid1.Name = "uiUniformGrid1";
            this.uiUniformGrid1.Rows = 1;
            this.uiUniformGrid1.TabIndex = 1;
            // 
            // pBtnCancel
            // 
            this.pBtnCancel.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Center, Renvaren.UIElements.VAlignment.Bottom, 0, 0, 0, 0, 310, 50);
            this.pBtnCancel.Name = "pBtnCancel";
            this.pBtnCancel.SmartImage = ((System.Drawing.Image)(resources.GetObject("pBtnCancel.SmartImage")));
            this.pBtnCancel.Text = "Close";
            this.pBtnCancel.Click += new Renvaren.UIElements.UIMouseEventHandler(this.uiButton1_Click);
            // 
            // pBtnSave
            // 
            this.pBtnSave.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Center, Renvaren.UIElements.VAlignment.Bottom, 0, 0, 0, 0, 310, 50);
            this.pBtnSave.Name = "pBtnSave";
            this.pBtnSave.SmartImage = ((System.Drawing.Image)(resources.GetObject("pBtnSave.SmartImage")));
            this.pBtnSave.TabIndex = 1;
            this.pBtnSave.Text = "Save";
            this.pBtnSave.Click += new Renvaren.UIElements.UIMouseEventHandler(this.pBtnSave_Click);
            // 
            // AccessLevelPasswordForm
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.ClientSize = new System.Drawing.Size(640, 480);
            this.ControlBox = false;
            this.Controls.Add(this.uiElementPanelControl1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "AccessLevelPasswordForm";
            this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
            this.pPnlAccessLevel.ResumeLayout();
            this.uiElementPanelControl1.ResumeElementLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private AccessLevelPasswordPanel pPnlAccessLevel;
        private AdvUIControls.AdvUIElementPanelControl uiElementPanelControl1;
        private Renvaren.UIElements.UIUniformGrid uiUniformGrid1;
        private AdvUIControls.AdvUIButton pBtnCancel;
        private AdvUIControls.AdvUIButton pBtnSave;
    }
}
