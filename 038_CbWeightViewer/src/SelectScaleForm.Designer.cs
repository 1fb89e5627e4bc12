namespace CbWeightViewer {
    partial class SelectScaleForm {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent() {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SelectScaleForm));
            this.uiElementPanelControl1 = new DorteTor.AdvUIControls.AdvUIElementPanelControl();
            this.uiGridPanel1 = new Renvaren.UIElements.UIGridPanel();
            this.pLblTitle = new DorteTor.AdvUIControls.AdvUICaption();
            this.pLstComponent = new DorteTor.AdvUIControls.AdvUIListView();
            this.radioScaleTemplate1 = new CbWeightViewer.Template.RadioScaleTemplate();
            this.radioSelectedScaleTemplate1 = new CbWeightViewer.Template.RadioSelectedScaleTemplate();
            this.pBtnClose = new DorteTor.AdvUIControls.AdvUIButton();
            this.uiElementPanelControl1.SuspendElementLayout();
            this.radioScaleTemplate1.SuspendLayout();
            this.radioSelectedScaleTemplate1.SuspendLayout();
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
            this.uiGridPanel1.Children.Add(this.pLblTitle, 0, 0);
            this.uiGridPanel1.Children.Add(this.pLstComponent, 0, 1);
            this.uiGridPanel1.Columns.Add(new Renvaren.UIElements.GridLinePosition(100D, Renvaren.UIElements.GridLineValueType.Pixel, true));
            this.uiGridPanel1.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Center, Renvaren.UIElements.VAlignment.Center, 0, 0, 0, 60, 640, 420);
            this.uiGridPanel1.Name = "uiGridPanel1";
            this.uiGridPanel1.Rows.Add(new Renvaren.UIElements.GridLinePosition(40D, Renvaren.UIElements.GridLineValueType.Percent, true));
            this.uiGridPanel1.Rows.Add(new Renvaren.UIElements.GridLinePosition(100D, Renvaren.UIElements.GridLineValueType.Pixel, true));
            this.uiGridPanel1.TabIndex = 2;
            // 
            // pLblTitle
            // 
            this.pLblTitle.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Center, Renvaren.UIElements.VAlignment.Center, 0, 0, 0, 0, 640, 40);
            this.pLblTitle.Name = "pLblTitle";
            this.pLblTitle.TabIndex = 3;
            resources.ApplyResources(this.pLblTitle, "pLblTitle");
            // 
            // pLstComponent
            // 
            this.pLstComponent.AllowedScrollDirection = Renvaren.UIElements.ScrollDirection.VerticalOnly;
            this.pLstComponent.DataTemplate = this.radioScaleTemplate1;
            this.pLstComponent.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Center, Renvaren.UIElements.VAlignment.Center, 5, 5, 5, 5, 630, 370);
            this.pLstComponent.Name = "pLstComponent";
            this.pLstComponent.SelectedBackColor = System.Drawing.Color.DimGray;
            this.pLstComponent.SelectedDataTemplate = this.radioSelectedScaleTemplate1;
            this.pLstComponent.TabIndex = 4;
            // 
            // radioScaleTemplate1
            // 
            this.radioScaleTemplate1.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Center, Renvaren.UIElements.VAlignment.Top, 0, 0, 0, 0, 628, 65);
            this.radioScaleTemplate1.Name = "radioScaleTemplate1";
            this.radioScaleTemplate1.TabIndex = 5;
            // 
            // radioSelectedScaleTemplate1
            // 
            this.radioSelectedScaleTemplate1.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Center, Renvaren.UIElements.VAlignment.Top, 0, 0, 0, 0, 628, 65);
            this.radioSelectedScaleTemplate1.Name = "radioSelectedScaleTemplate1";
            // 
            // pBtnClose
            // 
            this.pBtnClose.BackColor = System.Drawing.Color.Transparent;
            this.pBtnClose.Flat = true;
            this.pBtnClose.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Right, Renvaren.UIElements.VAlignment.Bottom, 5, 5, 5, 5, 200, 50);
            this.pBtnClose.Name = "pBtnClose";
            this.pBtnClose.TabIndex = 3;
            this.pBtnClose.Click += new Renvaren.UIElements.UIMouseEventHandler(this.pBtnClose_Click);
            resources.ApplyResources(this.pBtnClose, "pBtnClose");
            // 
            // SelectScaleForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            resources.ApplyResources(this, "$this");
            this.ControlBox = false;
            this.Controls.Add(this.uiElementPanelControl1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "SelectScaleForm";
            this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
            this.uiElementPanelControl1.ResumeElementLayout(false);
            this.radioScaleTemplate1.ResumeLayout();
            this.radioSelectedScaleTemplate1.ResumeLayout();
            this.ResumeLayout(false);
        }

        #endregion

        private DorteTor.AdvUIControls.AdvUIElementPanelControl uiElementPanelControl1;
        private Renvaren.UIElements.UIGridPanel uiGridPanel1;
        private DorteTor.AdvUIControls.AdvUICaption pLblTitle;
        private DorteTor.AdvUIControls.AdvUIListView pLstComponent;
        private CbWeightViewer.Template.RadioScaleTemplate radioScaleTemplate1;
        private CbWeightViewer.Template.RadioSelectedScaleTemplate radioSelectedScaleTemplate1;
        private DorteTor.AdvUIControls.AdvUIButton pBtnClose;


    }
}
