namespace CbWeightViewer.Graphic
{
    partial class ScaleDiagnosticForm
    {
        private System.ComponentModel.IContainer components;
        private DorteTor.AdvUIControls.AdvUIElementPanelControl uiElementPanelControlEstimatedCalibration;
        private Renvaren.UIElements.UIGridPanel uiGridPanel1;
        private DorteTor.AdvUIControls.AdvUICaption uiLabelEstimatedCalibrationForm;
        private Renvaren.UIElements.UIGridPanel pPnlParameters;
        private DorteTor.AdvUIControls.AdvUILabel pLblEnable;
        private DorteTor.AdvUIControls.AdvUISwitchButton pBtnEnable;
        private Renvaren.UIElements.UIGridPanel uiGridPanel2;
        private DorteTor.AdvUIControls.AdvUIButton uiButtonCancel;
        private DorteTor.AdvUIControls.AdvUIButton uiButtonConfirm;
        private DorteTor.AdvUIControls.AdvUILabel pLblPath;
        private DorteTor.AdvUIControls.AdvUIComboBox pComboDir;
        private System.Windows.Forms.TabControl tabControl1;
        private System.Windows.Forms.TabPage tabPage1;
        private System.Windows.Forms.TabPage tabPage2;
        private DorteTor.AdvUIControls.AdvUISwitchButton pSwitchEnableStat;
        private DorteTor.AdvUIControls.AdvUILabel uiLabel1;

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



        #region Composant Designer generated code

        /// <summary> 
        /// Méthode requise pour la prise en charge du concepteur - ne modifiez pas 
        /// le contenu de cette méthode avec l'éditeur de code.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ScaleDiagnosticForm));
            this.uiElementPanelControlEstimatedCalibration = new DorteTor.AdvUIControls.AdvUIElementPanelControl();
            this.uiGridPanel1 = new Renvaren.UIElements.UIGridPanel();
            this.uiLabelEstimatedCalibrationForm = new DorteTor.AdvUIControls.AdvUICaption();
            this.pPnlParameters = new Renvaren.UIElements.UIGridPanel();
            this.pLblEnable = new DorteTor.AdvUIControls.AdvUILabel();
            this.pBtnEnable = new DorteTor.AdvUIControls.AdvUISwitchButton();
            this.pLblPath = new DorteTor.AdvUIControls.AdvUILabel();
            this.pComboDir = new DorteTor.AdvUIControls.AdvUIComboBox();
            this.pSwitchEnableStat = new DorteTor.AdvUIControls.AdvUISwitchButton();
            this.uiLabel1 = new DorteTor.AdvUIControls.AdvUILabel();
            this.uiGridPanel2 = new Renvaren.UIElements.UIGridPanel();
            this.uiButtonCancel = new DorteTor.AdvUIControls.AdvUIButton();
            this.uiButtonConfirm = new DorteTor.AdvUIControls.AdvUIButton();
            this.tabControl1 = new System.Windows.Forms.TabControl();
            this.tabPage1 = new System.Windows.Forms.TabPage();
            this.tabPage2 = new System.Windows.Forms.TabPage();
            this.uiElementPanelControlEstimatedCalibration.SuspendElementLayout();
            this.tabControl1.SuspendLayout();
            this.SuspendLayout();

            this.uiElementPanelControlEstimatedCalibration.Children.Add(this.uiGridPanel1);
            this.uiElementPanelControlEstimatedCalibration.Children.Add(this.uiGridPanel2);
            resources.ApplyResources(this.uiElementPanelControlEstimatedCalibration, "uiElementPanelControlEstimatedCalibration");
            this.uiElementPanelControlEstimatedCalibration.Name = "uiElementPanelControlEstimatedCalibration";
            this.uiGridPanel1.Children.Add(this.uiLabelEstimatedCalibrationForm, 0, 0);
            this.uiGridPanel1.Children.Add(this.pPnlParameters, 0, 1);
            this.uiGridPanel1.Columns.Add(new Renvaren.UIElements.GridLinePosition(100D, ((Renvaren.UIElements.GridLineValueType)(0)), true));
            this.uiGridPanel1.Layout = new Renvaren.UIElements.ElementLayout(((Renvaren.UIElements.HAlignment)(Renvaren.UIElements.HAlignment.Center)), ((Renvaren.UIElements.VAlignment)(Renvaren.UIElements.VAlignment.Center)), 0, 0, 0, 60, 640, 420);
            this.uiGridPanel1.Name = "uiGridPanel1";
            this.uiGridPanel1.Rows.Add(new Renvaren.UIElements.GridLinePosition(40D, ((Renvaren.UIElements.GridLineValueType)(1)), true));
            this.uiGridPanel1.Rows.Add(new Renvaren.UIElements.GridLinePosition(100D, ((Renvaren.UIElements.GridLineValueType)(0)), true));
            this.uiLabelEstimatedCalibrationForm.Layout = new Renvaren.UIElements.ElementLayout(((Renvaren.UIElements.HAlignment)(Renvaren.UIElements.HAlignment.Center)), ((Renvaren.UIElements.VAlignment)(Renvaren.UIElements.VAlignment.Center)), 0, 0, 0, 0, 640, 40);
            this.uiLabelEstimatedCalibrationForm.Name = "uiLabelEstimatedCalibrationForm";
            resources.ApplyResources(this.uiLabelEstimatedCalibrationForm, "uiLabelEstimatedCalibrationForm");
            this.pPnlParameters.CellPadding = new Renvaren.UIElements.Thickness(5);
            this.pPnlParameters.Children.Add(this.pLblEnable, 0, 1);
            this.pPnlParameters.Children.Add(this.pBtnEnable, 1, 1);
            this.pPnlParameters.Children.Add(this.pLblPath, 0, 2);
            this.pPnlParameters.Children.Add(this.pComboDir, 1, 2);
            this.pPnlParameters.Children.Add(this.pSwitchEnableStat, 1, 0);
            this.pPnlParameters.Children.Add(this.uiLabel1, 0, 0);
            this.pPnlParameters.Columns.Add(new Renvaren.UIElements.GridLinePosition(100D, ((Renvaren.UIElements.GridLineValueType)(0)), true));
            this.pPnlParameters.Columns.Add(new Renvaren.UIElements.GridLinePosition(100D, ((Renvaren.UIElements.GridLineValueType)(0)), true));
            this.pPnlParameters.Layout = new Renvaren.UIElements.ElementLayout(((Renvaren.UIElements.HAlignment)(Renvaren.UIElements.HAlignment.Center)), ((Renvaren.UIElements.VAlignment)(Renvaren.UIElements.VAlignment.Center)), 0, 0, 0, 0, 640, 380);
            this.pPnlParameters.Name = "pPnlParameters";
            this.pPnlParameters.Rows.Add(new Renvaren.UIElements.GridLinePosition(100D, ((Renvaren.UIElements.GridLineValueType)(0)), true));
            this.pPnlParameters.Rows.Add(new Renvaren.UIElements.GridLinePosition(100D, ((Renvaren.UIElements.GridLineValueType)(0)), true));
            this.pPnlParameters.Rows.Add(new Renvaren.UIElements.GridLinePosition(100D, ((Renvaren.UIElements.GridLineValueType)(0)), true));
            this.pPnlParameters.Rows.Add(new Renvaren.UIElements.GridLinePosition(100D, ((Renvaren.UIElements.GridLineValueType)(0)), true));
            this.pPnlParameters.Rows.Add(new Renvaren.UIElements.GridLinePosition(100D, ((Renvaren.UIElements.GridLineValueType)(0)), true));
            this.pPnlParameters.Rows.Add(new Renvaren.UIElements.GridLinePosition(100D, ((Renvaren.UIElements.GridLineValueType)(0)), true));
            this.pPnlParameters.TabIndex = 1;
            this.pLblEnable.Layout = new Renvaren.UIElements.ElementLayout(((Renvaren.UIElements.HAlignment)(Renvaren.UIElements.HAlignment.Center)), ((Renvaren.UIElements.VAlignment)(Renvaren.UIElements.VAlignment.Center)), 0, 0, 0, 0, 310, 53);
            this.pLblEnable.Name = "pLblEnable";
            this.pLblEnable.TabIndex = 12;
            resources.ApplyResources(this.pLblEnable, "pLblEnable");
            this.pBtnEnable.Layout = new Renvaren.UIElements.ElementLayout(((Renvaren.UIElements.HAlignment)(Renvaren.UIElements.HAlignment.Center)), ((Renvaren.UIElements.VAlignment)(Renvaren.UIElements.VAlignment.Center)), 0, 0, 0, 0, 310, 53);
            this.pBtnEnable.Name = "pBtnEnable";
            this.pBtnEnable.TabIndex = 13;
            this.pLblPath.Layout = new Renvaren.UIElements.ElementLayout(((Renvaren.UIElements.HAlignment)(Renvaren.UIElements.HAlignment.Center)), ((Renvaren.UIElements.VAlignment)(Renvaren.UIElements.VAlignment.Center)), 0, 0, 0, 0, 310, 53);
            this.pLblPath.Name = "pLblPath";
            this.pLblPath.TabIndex = 12;
            resources.ApplyResources(this.pLblPath, "pLblPath");
            this.pComboDir.DataBindings.Add(new Renvaren.UIElements.ElementBinding("SelectedItem", "PARAM_Z_FORZ", System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged, false));
            this.pComboDir.IsFocusable = false;
            this.pComboDir.Layout = new Renvaren.UIElements.ElementLayout(((Renvaren.UIElements.HAlignment)(Renvaren.UIElements.HAlignment.Center)), ((Renvaren.UIElements.VAlignment)(Renvaren.UIElements.VAlignment.Center)), 0, 0, 0, 0, 310, 53);
            this.pComboDir.Name = "pComboDir";
            this.pComboDir.TabIndex = 1;
            this.pSwitchEnableStat.Layout = new Renvaren.UIElements.ElementLayout(((Renvaren.UIElements.HAlignment)(Renvaren.UIElements.HAlignment.Center)), ((Renvaren.UIElements.VAlignment)(Renvaren.UIElements.VAlignment.Center)), 0, 0, 0, 0, 310, 53);
            this.pSwitchEnableStat.Name = "pSwitchEnableStat";
            this.pSwitchEnableStat.TabIndex = 6;
            this.uiLabel1.Layout = new Renvaren.UIElements.ElementLayout(((Renvaren.UIElements.HAlignment)(Renvaren.UIElements.HAlignment.Center)), ((Renvaren.UIElements.VAlignment)(Renvaren.UIElements.VAlignment.Center)), 0, 0, 0, 0, 310, 53);
            this.uiLabel1.Name = "uiLabel1";
            this.uiLabel1.TabIndex = 12;
            resources.ApplyResources(this.uiLabel1, "uiLabel1");
            this.uiGridPanel2.Children.Add(this.uiButtonCancel, 0, 0);
            this.uiGridPanel2.Children.Add(this.uiButtonConfirm, 1, 0);
            this.uiGridPanel2.Columns.Add(new Renvaren.UIElements.GridLinePosition(100D, ((Renvaren.UIElements.GridLineValueType)(0)), true));
            this.uiGridPanel2.Columns.Add(new Renvaren.UIElements.GridLinePosition(100D, ((Renvaren.UIElements.GridLineValueType)(0)), true));
            this.uiGridPanel2.Layout = new Renvaren.UIElements.ElementLayout(((Renvaren.UIElements.HAlignment)(Renvaren.UIElements.HAlignment.Left)), ((Renvaren.UIElements.VAlignment)(Renvaren.UIElements.VAlignment.Bottom)), 0, 0, 0, 0, 640, 60);
            this.uiGridPanel2.Name = "uiGridPanel2";
            this.uiGridPanel2.Rows.Add(new Renvaren.UIElements.GridLinePosition(100D, ((Renvaren.UIElements.GridLineValueType)(0)), true));
            this.uiGridPanel2.TabIndex = 1;
            this.uiButtonCancel.Layout = new Renvaren.UIElements.ElementLayout(((Renvaren.UIElements.HAlignment)(Renvaren.UIElements.HAlignment.Center)), ((Renvaren.UIElements.VAlignment)(Renvaren.UIElements.VAlignment.Center)), 5, 5, 5, 5, 310, 50);
            this.uiButtonCancel.Name = "uiButtonCancel";
            this.uiButtonCancel.SmartImage = ((System.Drawing.Image)(resources.GetObject("uiButtonCancel.SmartImage")));
            this.uiButtonCancel.TabIndex = 9;
            resources.ApplyResources(this.uiButtonCancel, "uiButtonCancel");
            this.uiButtonCancel.Click += new Renvaren.UIElements.UIMouseEventHandler(this.uiButtonCancel_Click);
            this.uiButtonConfirm.Layout = new Renvaren.UIElements.ElementLayout(((Renvaren.UIElements.HAlignment)(Renvaren.UIElements.HAlignment.Center)), ((Renvaren.UIElements.VAlignment)(Renvaren.UIElements.VAlignment.Center)), 5, 5, 5, 5, 310, 50);
            this.uiButtonConfirm.Name = "uiButtonConfirm";
            this.uiButtonConfirm.SmartImage = ((System.Drawing.Image)(resources.GetObject("uiButtonConfirm.SmartImage")));
            this.uiButtonConfirm.TabIndex = 8;
            resources.ApplyResources(this.uiButtonConfirm, "uiButtonConfirm");
            this.uiButtonConfirm.Click += new Renvaren.UIElements.UIMouseEventHandler(this.uiButtonConfirm_Click);
            this.tabControl1.Controls.Add(this.tabPage1);
            this.tabControl1.Controls.Add(this.tabPage2);
            resources.ApplyResources(this.tabControl1, "tabControl1");
            this.tabControl1.Name = "tabControl1";
            this.tabControl1.SelectedIndex = 0;
            resources.ApplyResources(this.tabPage1, "tabPage1");
            this.tabPage1.Name = "tabPage1";
            resources.ApplyResources(this.tabPage2, "tabPage2");
            this.tabPage2.Name = "tabPage2";
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            resources.ApplyResources(this, "$this");
            this.ControlBox = false;
            this.Controls.Add(this.uiElementPanelControlEstimatedCalibration);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "ScaleDiagnosticForm";
            this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
            this.uiElementPanelControlEstimatedCalibration.ResumeElementLayout(false);
            this.tabControl1.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        #endregion
    }
}
