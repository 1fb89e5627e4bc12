namespace CbWeightViewer
{
    partial class ConfigurationForm
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        private DorteTor.AdvUIControls.AdvUIElementPanelControl uiElementPanelControlEstimatedCalibration;
        private Renvaren.UIElements.UIGridPanel uiGridPanel1;
        private DorteTor.AdvUIControls.AdvUICaption uiLabelEstimatedCalibrationForm;
        private Renvaren.UIElements.UIGridPanel pPnlParameters;
        private DorteTor.AdvUIControls.AdvUILabel uiLabelGross;
        private Renvaren.UIElements.UIGridPanel uiGridPanel2;
        private DorteTor.AdvUIControls.AdvUIButton uiButtonCancel;
        private DorteTor.AdvUIControls.AdvUIButton uiButtonConfirm;
        private DorteTor.AdvUIControls.AdvUIComboBox pComboGross;
        private DorteTor.AdvUIControls.AdvUILabel uiLabelHRMode;
        private DorteTor.AdvUIControls.AdvUICheckBox uiSwitchHRMode;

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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ConfigurationForm));
            this.uiElementPanelControlEstimatedCalibration = new DorteTor.AdvUIControls.AdvUIElementPanelControl();
            this.uiGridPanel1 = new Renvaren.UIElements.UIGridPanel();
            this.uiLabelEstimatedCalibrationForm = new DorteTor.AdvUIControls.AdvUICaption();
            this.pPnlParameters = new Renvaren.UIElements.UIGridPanel();
            this.uiLabelGross = new DorteTor.AdvUIControls.AdvUILabel();
            this.pComboGross = new DorteTor.AdvUIControls.AdvUIComboBox();
            this.uiLabelHRMode = new DorteTor.AdvUIControls.AdvUILabel();
            this.uiSwitchHRMode = new DorteTor.AdvUIControls.AdvUICheckBox();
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
            this.uiGridPanel1.Rows.Add(new Renvaren.UIElements.GridLinePosition(40D, Renvaren.UIElements.GridLineValueType.Pixel, true));
            this.uiGridPanel1.Rows.Add(new Renvaren.UIElements.GridLinePosition(100D, Renvaren.UIElements.GridLineValueType.Percent, true));
            // 
            // uiLabelEstimatedCalibrationForm
            // 
            this.uiLabelEstimatedCalibrationForm.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Stretch, Renvaren.UIElements.VAlignment.Stretch, 0, 0, 0, 0, 640, 40);
            this.uiLabelEstimatedCalibrationForm.Name = "uiLabelEstimatedCalibrationForm";
            resources.ApplyResources(this.uiLabelEstimatedCalibrationForm, "uiLabelEstimatedCalibrationForm");
            // 
            // pPnlParameters
            // 
            this.pPnlParameters.CellPadding = new Renvaren.UIElements.Thickness(5);
            this.pPnlParameters.Children.Add(this.uiLabelGross, 0, 0);
            this.pPnlParameters.Children.Add(this.pComboGross, 1, 0);
            this.pPnlParameters.Children.Add(this.uiLabelHRMode, 0, 1);
            this.pPnlParameters.Children.Add(this.uiSwitchHRMode, 1, 1);
            this.pPnlParameters.Columns.Add(new Renvaren.UIElements.GridLinePosition(100D, Renvaren.UIElements.GridLineValueType.Percent, true));
            this.pPnlParameters.Columns.Add(new Renvaren.UIElements.GridLinePosition(100D, Renvaren.UIElements.GridLineValueType.Percent, true));
            this.pPnlParameters.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Stretch, Renvaren.UIElements.VAlignment.Stretch, 0, 0, 0, 0, 640, 380);
            this.pPnlParameters.Name = "pPnlParameters";
            this.pPnlParameters.Rows.Add(new Renvaren.UIElements.GridLinePosition(100D, Renvaren.UIElements.GridLineValueType.Percent, true));
            this.pPnlParameters.Rows.Add(new Renvaren.UIElements.GridLinePosition(100D, Renvaren.UIElements.GridLineValueType.Percent, true));
            this.pPnlParameters.Rows.Add(new Renvaren.UIElements.GridLinePosition(100D, Renvaren.UIElements.GridLineValueType.Percent, true));
            this.pPnlParameters.Rows.Add(new Renvaren.UIElements.GridLinePosition(100D, Renvaren.UIElements.GridLineValueType.Percent, true));
            this.pPnlParameters.Rows.Add(new Renvaren.UIElements.GridLinePosition(100D, Renvaren.UIElements.GridLineValueType.Percent, true));
            this.pPnlParameters.Rows.Add(new Renvaren.UIElements.GridLinePosition(100D, Renvaren.UIElements.GridLineValueType.Percent, true));
            this.pPnlParameters.TabIndex = 1;
            // 
            // uiLabelGross
            // 
            this.uiLabelGross.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Stretch, Renvaren.UIElements.VAlignment.Stretch, 0, 0, 0, 0, 310, 53);
            this.uiLabelGross.Name = "uiLabelGross";
            resources.ApplyResources(this.uiLabelGross, "uiLabelGross");
            this.uiLabelGross.TextAlignment = Renvaren.Drawing.Alignment.MiddleLeft;
            // 
            // pComboGross
            // 
            this.pComboGross.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Stretch, Renvaren.UIElements.VAlignment.Stretch, 0, 0, 0, 0, 310, 53);
            this.pComboGross.Name = "pComboGross";
            this.pComboGross.TabIndex = 14;
            // 
            // uiLabelHRMode
            // 
            this.uiLabelHRMode.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Stretch, Renvaren.UIElements.VAlignment.Stretch, 0, 0, 0, 0, 310, 53);
            this.uiLabelHRMode.Name = "uiLabelHRMode";
            this.uiLabelHRMode.TabIndex = 15;
            resources.ApplyResources(this.uiLabelHRMode, "uiLabelHRMode");
            this.uiLabelHRMode.TextAlignment = Renvaren.Drawing.Alignment.MiddleLeft;
            // 
            // uiSwitchHRMode
            // 
            this.uiSwitchHRMode.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Stretch, Renvaren.UIElements.VAlignment.Stretch, 0, 0, 0, 0, 310, 53);
            this.uiSwitchHRMode.Name = "uiSwitchHRMode";
            this.uiSwitchHRMode.TabIndex = 16;
            // 
            // uiGridPanel2
            // 
            this.uiGridPanel2.CellPadding = new Renvaren.UIElements.Thickness(5);
            this.uiGridPanel2.Children.Add(this.uiButtonCancel, 0, 0);
            this.uiGridPanel2.Children.Add(this.uiButtonConfirm, 1, 0);
            this.uiGridPanel2.Columns.Add(new Renvaren.UIElements.GridLinePosition(100D, Renvaren.UIElements.GridLineValueType.Percent, true));
            this.uiGridPanel2.Columns.Add(new Renvaren.UIElements.GridLinePosition(100D, Renvaren.UIElements.GridLineValueType.Percent, true));
            this.uiGridPanel2.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Stretch, Renvaren.UIElements.VAlignment.Bottom, 0, 0, 0, 0, 640, 60);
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
            // ConfigurationForm
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            resources.ApplyResources(this, "$this");
            this.ControlBox = false;
            this.Controls.Add(this.uiElementPanelControlEstimatedCalibration);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "ConfigurationForm";
            this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
            this.uiElementPanelControlEstimatedCalibration.ResumeElementLayout(false);
            this.ResumeLayout(false);

        }

        #endregion
    }
}
