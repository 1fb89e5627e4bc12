namespace CbScaleConfiguration
{
    partial class PasswordForm
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(PasswordForm));
            this.uiElementPanelControlEstimatedCalibration = new DorteTor.AdvUIControls.AdvUIElementPanelControl();
            this.uiGridPanel1 = new Renvaren.UIElements.UIGridPanel();
            this.uiLabelEstimatedCalibrationForm = new DorteTor.AdvUIControls.AdvUICaption();
            this.pPnlParameters = new Renvaren.UIElements.UIGridPanel();
            this.pLblHR = new DorteTor.AdvUIControls.AdvUILabel();
            this.pBtnEnabled = new DorteTor.AdvUIControls.AdvUISwitchButton();
            this.uiGridPanel2 = new Renvaren.UIElements.UIGridPanel();
            this.uiButtonCancel = new DorteTor.AdvUIControls.AdvUIButton();
            this.uiButtonConfirm = new DorteTor.AdvUIControls.AdvUIButton();
            this.uiElementPanelControlEstimatedCalibration.SuspendElementLayout();
            this.SuspendLayout();
            // 
            // uiElementPanelControlEstimatedCalibration
            // 
            this.uiElementPanelControlEstimatedCalibration.Children.Add(this.uiGridPanel1);
            this.uiElementPanelControlEstimatedCalibration.Children.Add(this.uiGridPanel2);
            resources.ApplyResources(this.uiElementPanelControlEstimatedCalibration, "uiElementPanelControlEstimatedCalibration");
            this.uiElementPanelControlEstimatedCalibration.Name = "uiElementPanelControlEstimatedCalibration";
            // 
            // uiGridPanel1
            // 
            this.uiGridPanel1.Children.Add(this.uiLabelEstimatedCalibrationForm, 0, 0);
            this.uiGridPanel1.Children.Add(this.pPnlParameters, 0, 1);
            this.uiGridPanel1.Columns.Add(new Renvaren.UIElements.GridLinePosition(100D, Renvaren.UIElements.GridLineValueType.Percent, true));
            this.uiGridPanel1.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Stretch, Renvaren.UIElements.VAlignment.Stretch, 0, 0, 0, 60, 640, 420);
            this.uiGridPanel1.Name = "uiGridPanel1";
            this.uiGridPanel1.Rows.Add(new Renvaren.UIElements.GridLinePosition(40D, Renvaren.UIElements.GridLineValueType.Absolute, true));
            this.uiGridPanel1.Rows.Add(new Renvaren.UIElements.GridLinePosition(100D, Renvaren.UIElements.GridLineValueType.Percent, true));
            // 
            // uiLabelEstimatedCalibrationForm
            // 
            this.uiLabelEstimatedCalibrationForm.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Stretch, Renvaren.UIElements.VAlignment.Top, 0, 0, 0, 0, 640, 40);
            this.uiLabelEstimatedCalibrationForm.Name = "uiLabelEstimatedCalibrationForm";
            resources.ApplyResources(this.uiLabelEstimatedCalibrationForm, "uiLabelEstimatedCalibrationForm");
            // 
            // pPnlParameters
            // 
            this.pPnlParameters.Children.Add(this.pLblHR, 0, 0);
            this.pPnlParameters.Children.Add(this.pBtnEnabled, 1, 0);
            this.pPnlParameters.Columns.Add(new Renvaren.UIElements.GridLinePosition(100D, Renvaren.UIElements.GridLineValueType.Percent, true));
            this.pPnlParameters.Columns.Add(new Renvaren.UIElements.GridLinePosition(100D, Renvaren.UIElements.GridLineValueType.Percent, true));
            this.pPnlParameters.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Stretch, Renvaren.UIElements.VAlignment.Stretch, 5, 5, 5, 5, 630, 370);
            this.pPnlParameters.Name = "pPnlParameters";
            this.pPnlParameters.Rows.Add(new Renvaren.UIElements.GridLinePosition(100D, Renvaren.UIElements.GridLineValueType.Percent, true));
            this.pPnlParameters.Rows.Add(new Renvaren.UIElements.GridLinePosition(100D, Renvaren.UIElements.GridLineValueType.Percent, true));
            this.pPnlParameters.Rows.Add(new Renvaren.UIElements.GridLinePosition(100D, Renvaren.UIElements.GridLineValueType.Percent, true));
            this.pPnlParameters.Rows.Add(new Renvaren.UIElements.GridLinePosition(100D, Renvaren.UIElements.GridLineValueType.Percent, true));
            this.pPnlParameters.Rows.Add(new Renvaren.UIElements.GridLinePosition(100D, Renvaren.UIElements.GridLineValueType.Percent, true));
            this.pPnlParameters.TabIndex = 1;
            // 
            // pLblHR
            // 
            this.pLblHR.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Stretch, Renvaren.UIElements.VAlignment.Stretch, 0, 0, 0, 0, 315, 74);
            this.pLblHR.Name = "pLblHR";
            this.pLblHR.TabIndex = 12;
            resources.ApplyResources(this.pLblHR, "pLblHR");
            this.pLblHR.TextAlignment = Renvaren.Drawing.Alignment.TopCenter;
            // 
            // pBtnEnabled
            // 
            this.pBtnEnabled.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Stretch, Renvaren.UIElements.VAlignment.Stretch, 0, 0, 0, 0, 75, 24);
            this.pBtnEnabled.Name = "pBtnEnabled";
            this.pBtnEnabled.TabIndex = 13;
            // 
            // uiGridPanel2
            // 
            this.uiGridPanel2.CellPadding = new Renvaren.UIElements.Thickness(5);
            this.uiGridPanel2.Children.Add(this.uiButtonCancel, 0, 0);
            this.uiGridPanel2.Children.Add(this.uiButtonConfirm, 1, 0);
            this.uiGridPanel2.Columns.Add(new Renvaren.UIElements.GridLinePosition(100D, Renvaren.UIElements.GridLineValueType.Percent, true));
            this.uiGridPanel2.Columns.Add(new Renvaren.UIElements.GridLinePosition(100D, Renvaren.UIElements.GridLineValueType.Percent, true));
            this.uiGridPanel2.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Center, Renvaren.UIElements.VAlignment.Bottom, 0, 0, 0, 0, 640, 60);
            this.uiGridPanel2.Name = "uiGridPanel2";
            this.uiGridPanel2.Rows.Add(new Renvaren.UIElements.GridLinePosition(100D, Renvaren.UIElements.GridLineValueType.Percent, true));
            this.uiGridPanel2.TabIndex = 1;
            // 
            // uiButtonCancel
            // 
            this.uiButtonCancel.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Stretch, Renvaren.UIElements.VAlignment.Stretch, 0, 0, 0, 0, 310, 50);
            this.uiButtonCancel.Name = "uiButtonCancel";
            this.uiButtonCancel.SmartImage = ((System.Drawing.Image)(resources.GetObject("uiButtonCancel.SmartImage")));
            this.uiButtonCancel.TabIndex = 9;
            resources.ApplyResources(this.uiButtonCancel, "uiButtonCancel");
            this.uiButtonCancel.Click += new Renvaren.UIElements.UIMouseEventHandler(this.uiButtonCancel_Click);
            // 
            // uiButtonConfirm
            // 
            this.uiButtonConfirm.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Stretch, Renvaren.UIElements.VAlignment.Stretch, 0, 0, 0, 0, 310, 50);
            this.uiButtonConfirm.Name = "uiButtonConfirm";
            this.uiButtonConfirm.SmartImage = ((System.Drawing.Image)(resources.GetObject("uiButtonConfirm.SmartImage")));
            this.uiButtonConfirm.TabIndex = 8;
            resources.ApplyResources(this.uiButtonConfirm, "uiButtonConfirm");
            this.uiButtonConfirm.Click += new Renvaren.UIElements.UIMouseEventHandler(this.uiButtonConfirm_Click);
            // 
            // PasswordForm
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            resources.ApplyResources(this, "$this");
            this.ControlBox = false;
            this.Controls.Add(this.uiElementPanelControlEstimatedCalibration);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "PasswordForm";
            this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
            this.uiElementPanelControlEstimatedCalibration.ResumeElementLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private DorteTor.AdvUIControls.AdvUIElementPanelControl uiElementPanelControlEstimatedCalibration;
        private Renvaren.UIElements.UIGridPanel uiGridPanel1;
        private DorteTor.AdvUIControls.AdvUICaption uiLabelEstimatedCalibrationForm;
        private Renvaren.UIElements.UIGridPanel pPnlParameters;
        private DorteTor.AdvUIControls.AdvUILabel pLblHR;
        private DorteTor.AdvUIControls.AdvUISwitchButton pBtnEnabled;
        private Renvaren.UIElements.UIGridPanel uiGridPanel2;
        private DorteTor.AdvUIControls.AdvUIButton uiButtonCancel;
        private DorteTor.AdvUIControls.AdvUIButton uiButtonConfirm;
    }
}
