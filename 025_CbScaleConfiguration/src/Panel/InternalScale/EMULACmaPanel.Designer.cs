namespace CbScaleConfiguration.Panel.InternalScale
{
    partial class EMULACmaPanel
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

        #region Component Designer generated code
        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent() {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(EMULACmaPanel));
            this.uiGridPanel1 = new Renvaren.UIElements.UIGridPanel();
            this.pLblTitle = new DorteTor.AdvUIControls.AdvUICaption();
            this.pGridSpecific = new Renvaren.UIElements.UIGridPanel();
            this.pLblSorg = new DorteTor.AdvUIControls.AdvUILabel();
            this.pTxtDest = new DorteTor.AdvUIControls.AdvUITextBox();
            this.uiTextBoxButton1 = new Renvaren.UIElements.UITextBoxButton();
            this.pLblTempolet = new DorteTor.AdvUIControls.AdvUILabel();
            this.pTxtTempolet = new DorteTor.AdvUIControls.AdvUITextBox();
            this.uiTextBoxButton3 = new Renvaren.UIElements.UITextBoxButton();
            this.pLblPort = new DorteTor.AdvUIControls.AdvUILabel();
            this.pComboPort = new CbHardwareConfiguration.AdvUICOMComboBox();
            this.SuspendLayout();
            // 
            // uiGridPanel1
            // 
            this.uiGridPanel1.Children.Add(this.pLblTitle, 0, 0);
            this.uiGridPanel1.Children.Add(this.pGridSpecific, 0, 1);
            this.uiGridPanel1.Columns.Add(new Renvaren.UIElements.GridLinePosition(100D, Renvaren.UIElements.GridLineValueType.Percent));
            this.uiGridPanel1.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Stretch, Renvaren.UIElements.VAlignment.Stretch, 0, 0, 0, 0, 640, 480);
            this.uiGridPanel1.Name = "uiGridPanel1";
            this.uiGridPanel1.Rows.Add(new Renvaren.UIElements.GridLinePosition(10D, Renvaren.UIElements.GridLineValueType.Percent));
            this.uiGridPanel1.Rows.Add(new Renvaren.UIElements.GridLinePosition(100D, Renvaren.UIElements.GridLineValueType.Percent));
            // 
            // pLblTitle
            // 
            this.pLblTitle.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Stretch, Renvaren.UIElements.VAlignment.Stretch, 0, 0, 0, 0, 640, 43);
            this.pLblTitle.Name = "pLblTitle";
            resources.ApplyResources(this.pLblTitle, "pLblTitle");
            // 
            // pGridSpecific
            // 
            this.pGridSpecific.CellPadding = new Renvaren.UIElements.Thickness(5);
            this.pGridSpecific.Children.Add(this.pLblSorg, 0, 0);
            this.pGridSpecific.Children.Add(this.pTxtDest, 1, 0);
            this.pGridSpecific.Children.Add(this.pLblTempolet, 0, 1);
            this.pGridSpecific.Children.Add(this.pTxtTempolet, 1, 1);
            this.pGridSpecific.Children.Add(this.pLblPort, 0, 2);
            this.pGridSpecific.Children.Add(this.pComboPort, 1, 2);
            this.pGridSpecific.Columns.Add(new Renvaren.UIElements.GridLinePosition(110D, Renvaren.UIElements.GridLineValueType.Percent));
            this.pGridSpecific.Columns.Add(new Renvaren.UIElements.GridLinePosition(100D, Renvaren.UIElements.GridLineValueType.Percent));
            this.pGridSpecific.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Stretch, Renvaren.UIElements.VAlignment.Stretch, 0, 0, 0, 0, 640, 436);
            this.pGridSpecific.Name = "pGridSpecific";
            this.pGridSpecific.Rows.Add(new Renvaren.UIElements.GridLinePosition(100D, Renvaren.UIElements.GridLineValueType.Percent));
            this.pGridSpecific.Rows.Add(new Renvaren.UIElements.GridLinePosition(100D, Renvaren.UIElements.GridLineValueType.Percent));
            this.pGridSpecific.Rows.Add(new Renvaren.UIElements.GridLinePosition(100D, Renvaren.UIElements.GridLineValueType.Percent));
            this.pGridSpecific.Rows.Add(new Renvaren.UIElements.GridLinePosition(100D, Renvaren.UIElements.GridLineValueType.Percent));
            this.pGridSpecific.Rows.Add(new Renvaren.UIElements.GridLinePosition(100D, Renvaren.UIElements.GridLineValueType.Percent));
            this.pGridSpecific.Rows.Add(new Renvaren.UIElements.GridLinePosition(100D, Renvaren.UIElements.GridLineValueType.Percent));
            this.pGridSpecific.TabIndex = 1;
            // 
            // pLblSorg
            // 
            this.pLblSorg.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Stretch, Renvaren.UIElements.VAlignment.Stretch, 0, 0, 0, 0, 325, 62);
            this.pLblSorg.Name = "pLblSorg";
            this.pLblSorg.TabIndex = 4;
            resources.ApplyResources(this.pLblSorg, "pLblSorg");
            this.pLblSorg.TextAlignment = Renvaren.Drawing.Alignment.CenterLeft;
            // 
            // pTxtDest
            // 
            this.pTxtDest.Buttons.Add(this.uiTextBoxButton1);
            this.pTxtDest.DataBindings.Add(new Renvaren.UIElements.ElementBinding("Text", "PARAM_DEST", System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged, false));
            this.pTxtDest.DataType = DorteTor.AdvUIControls.AdvUITextBox.DataTypeEnum.NUMERIC;
            this.pTxtDest.DefaultText = "0";
            this.pTxtDest.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Stretch, Renvaren.UIElements.VAlignment.Stretch, 0, 0, 0, 0, 294, 62);
            this.pTxtDest.MaxLength = 3;
            this.pTxtDest.MaxValue = 255;
            this.pTxtDest.MinValue = 0;
            this.pTxtDest.Name = "pTxtDest";
            this.pTxtDest.TabIndex = 5;
            // 
            // uiTextBoxButton1
            // 
            this.uiTextBoxButton1.Action = Renvaren.UIElements.TextBoxAction.ClearText;
            this.uiTextBoxButton1.BackColor = System.Drawing.Color.Transparent;
            this.uiTextBoxButton1.BorderThickness = 0;
            this.uiTextBoxButton1.HorizontalAlignment = Renvaren.UIElements.HAlignment.Right;
            this.uiTextBoxButton1.Name = "uiTextBoxButton1";
            this.uiTextBoxButton1.PressedBackground.BackColor = System.Drawing.Color.Transparent;
            this.uiTextBoxButton1.Size = new System.Drawing.Size(18, 18);
            this.uiTextBoxButton1.StateIcon = Renvaren.UIElements.StateIcon.Default;
            this.uiTextBoxButton1.VisibleMode = Renvaren.UIElements.UITextBoxButtonVisibleMode.KeepSpace;
            // 
            // pLblTempolet
            // 
            this.pLblTempolet.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Stretch, Renvaren.UIElements.VAlignment.Stretch, 0, 0, 0, 0, 325, 62);
            this.pLblTempolet.Name = "pLblTempolet";
            this.pLblTempolet.TabIndex = 4;
            resources.ApplyResources(this.pLblTempolet, "pLblTempolet");
            this.pLblTempolet.TextAlignment = Renvaren.Drawing.Alignment.CenterLeft;
            // 
            // pTxtTempolet
            // 
            this.pTxtTempolet.Buttons.Add(this.uiTextBoxButton3);
            this.pTxtTempolet.DataBindings.Add(new Renvaren.UIElements.ElementBinding("Text", "PARAM_TEMPOLET", System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged, false));
            this.pTxtTempolet.DataType = DorteTor.AdvUIControls.AdvUITextBox.DataTypeEnum.NUMERIC;
            this.pTxtTempolet.DefaultText = "20";
            this.pTxtTempolet.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Stretch, Renvaren.UIElements.VAlignment.Stretch, 0, 0, 0, 0, 294, 62);
            this.pTxtTempolet.MaxLength = 3;
            this.pTxtTempolet.MaxValue = 255;
            this.pTxtTempolet.MinValue = 0;
            this.pTxtTempolet.Name = "pTxtTempolet";
            this.pTxtTempolet.TabIndex = 5;
            // 
            // uiTextBoxButton3
            // 
            this.uiTextBoxButton3.Action = Renvaren.UIElements.TextBoxAction.ClearText;
            this.uiTextBoxButton3.BackColor = System.Drawing.Color.Transparent;
            this.uiTextBoxButton3.BorderThickness = 0;
            this.uiTextBoxButton3.HorizontalAlignment = Renvaren.UIElements.HAlignment.Right;
            this.uiTextBoxButton3.Name = "uiTextBoxButton3";
            this.uiTextBoxButton3.PressedBackground.BackColor = System.Drawing.Color.Transparent;
            this.uiTextBoxButton3.Size = new System.Drawing.Size(18, 18);
            this.uiTextBoxButton3.StateIcon = Renvaren.UIElements.StateIcon.Default;
            this.uiTextBoxButton3.VisibleMode = Renvaren.UIElements.UITextBoxButtonVisibleMode.KeepSpace;
            // 
            // pLblPort
            // 
            this.pLblPort.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Stretch, Renvaren.UIElements.VAlignment.Stretch, 0, 0, 0, 0, 325, 62);
            this.pLblPort.Name = "pLblPort";
            this.pLblPort.TabIndex = 4;
            resources.ApplyResources(this.pLblPort, "pLblPort");
            this.pLblPort.TextAlignment = Renvaren.Drawing.Alignment.CenterLeft;
            // 
            // pComboPort
            // 
            this.pComboPort.AutoColors = false;
            this.pComboPort.DataBindings.Add(new Renvaren.UIElements.ElementBinding("SelectedItem", "PARAM_PORT", System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged, false));
            this.pComboPort.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Stretch, Renvaren.UIElements.VAlignment.Stretch, 0, 0, 0, 0, 294, 62);
            this.pComboPort.Name = "pComboPort";
            this.pComboPort.TabIndex = 6;
            // 
            // EMULACmaPanel
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
            this.Children.Add(this.uiGridPanel1);
            this.Size = new System.Drawing.Size(640, 480);
            this.ResumeLayout();
        }
        #endregion

        private Renvaren.UIElements.UIGridPanel uiGridPanel1;
        public DorteTor.AdvUIControls.AdvUICaption pLblTitle;
        private Renvaren.UIElements.UIGridPanel pGridSpecific;
        private DorteTor.AdvUIControls.AdvUILabel pLblSorg;
        private DorteTor.AdvUIControls.AdvUITextBox pTxtDest;
        private Renvaren.UIElements.UITextBoxButton uiTextBoxButton1;
        private DorteTor.AdvUIControls.AdvUILabel pLblTempolet;
        private DorteTor.AdvUIControls.AdvUITextBox pTxtTempolet;
        private Renvaren.UIElements.UITextBoxButton uiTextBoxButton3;
        private DorteTor.AdvUIControls.AdvUILabel pLblPort;
        private CbHardwareConfiguration.AdvUICOMComboBox pComboPort;
    }
}
