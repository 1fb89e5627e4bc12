namespace TransmissionManager.Configuration
{
    partial class SerialForm
    {
        private System.ComponentModel.IContainer components = null;

        private AdvUIControls.AdvUIElementPanelControl uiElementPanelControl1;
        private Renvaren.UIElements.UIUniformGrid uiUniformGrid1;
        private AccessLvl.AdvUIButton pBtnCancel;
        private AccessLvl.AdvUIButton pBtnSave;
        private AccessLvl.AdvUIButton pBtnCom;
        private Renvaren.UIElements.UIPagePanel uiPagePanel1;
        private Renvaren.UIElements.UIGridPanel uiGridPanel2;
        private AccessLvl.AdvUIButton uiButtonNextPage;
        private Renvaren.UIElements.UIGridPanel uiGridPanel1;
        private AdvUIControls.AdvUILabel pLblPort;
        private AdvUIControls.AdvUILabel pLblScale;
        private AdvUIControls.AdvUIComboBox pComboScale;
        private AdvUIControls.AdvUILabel pLblSleep;
        private AdvUIControls.AdvUITextBox pTxtSleep;
        private AdvUIControls.AdvUILabel pLblStringName;
        private AdvUIControls.AdvUILabel pLblProtocol;
        private AdvUIControls.AdvUIComboBox pComboProtocol;
        private AdvUIControls.AdvUILabel pLblSeparator;
        private AdvUIControls.AdvUIComboBox pComboSeparator;
        private AdvUIControls.AdvUIComboBox pComboString;
        private CbHardwareConfiguration.AdvUICOMComboBox pComboPort;
        private Renvaren.UIElements.UIGridPanel uiGridPanel3;
        private Renvaren.UIElements.UIGridPanel uiGridPanel4;
        private AdvUIControls.AdvUILabel uiLabelAttesaPS;
        private AdvUIControls.AdvUILabel uiLabelTempoAttesa;
        private AdvUIControls.AdvUICheckBox uiCheckStableWeight;
        private AdvUIControls.AdvUITextBox uiTextBoxTimeout;
        private AdvUIControls.AdvUILabel uiLabelInputNorsk;
        private AdvUIControls.AdvUIComboBox pComboInput;
        private AccessLvl.AdvUIButton uiButtonPrevPage;
        private AdvUIControls.AdvUICaption pLblTitle;
        private AdvUIControls.AdvUILabel uiLabelXI10resp;
        private AdvUIControls.AdvUIComboBox pComboXI10;
        private AdvUIControls.AdvUILabel uiLabelSuspendTxByIO;
        private AdvUIControls.AdvUICheckBox uiCheckSuspendTx;
        private AdvUIControls.AdvUILabel pLblChecksum;
        private AdvUIControls.AdvUISwitchButton pSwitchChecksum;
        private AccessLvl.AdvUIButton uiButtonNextPage2;
        private Renvaren.UIElements.UIGridPanel uiGridPanel5;
        private Renvaren.UIElements.UIGridPanel uiGridPanel6;
        private AdvUIControls.AdvUILabel pLblModbusSlaveId;
        private AdvUIControls.AdvUILabel pLblModbusFloatSwitch;
        private AdvUIControls.AdvUILabel pLblModbusLittleEndian;
        private AdvUIControls.AdvUITextBox pTxtModbusSlave;
        private AdvUIControls.AdvUICheckBox pCheckModbusLittleEndian;
        private AdvUIControls.AdvUICheckBox pCheckModbusFloatSwitch;
        private AccessLvl.AdvUIButton uiButtonPrevPage2;
        private AdvUIControls.AdvUILabel pLblWeighVar;
        private AdvUIControls.AdvUITextBox pTxtWeighVar;
        private AdvUIControls.AdvUILabel pLblPfisterBrightness;
        private AdvUIControls.AdvUIComboBox pComboPfisterBrightness;
        private AdvUIControls.AdvUILabel pLblPfisterTimeout;
        private AdvUIControls.AdvUITextBox pTxtPfisterTimeout;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
                components.Dispose();
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager Res = new System.ComponentModel.ComponentResourceManager(typeof(SerialForm));
            this.uiElementPanelControl1 = new AdvUIControls.AdvUIElementPanelControl();
            this.uiUniformGrid1 = new Renvaren.UIElements.UIUniformGrid();
            this.pBtnCancel = new AccessLvl.AdvUIButton();
            this.pBtnSave = new AccessLvl.AdvUIButton();
            this.pBtnCom = new AccessLvl.AdvUIButton();
            this.uiPagePanel1 = new Renvaren.UIElements.UIPagePanel();
            this.uiGridPanel2 = new Renvaren.UIElements.UIGridPanel();
            this.uiButtonNextPage = new AccessLvl.AdvUIButton();
            this.uiGridPanel1 = new Renvaren.UIElements.UIGridPanel();
            this.pLblPort = new AdvUIControls.AdvUILabel();
            this.pLblScale = new AdvUIControls.AdvUILabel();
            this.pComboScale = new AdvUIControls.AdvUIComboBox();
            this.pLblSleep = new AdvUIControls.AdvUILabel();
            this.pTxtSleep = new AdvUIControls.AdvUITextBox();
            this.pLblStringName = new AdvUIControls.AdvUILabel();
            this.pLblProtocol = new AdvUIControls.AdvUILabel();
            this.pComboProtocol = new AdvUIControls.AdvUIComboBox();
            this.pLblSeparator = new AdvUIControls.AdvUILabel();
            this.pComboSeparator = new AdvUIControls.AdvUIComboBox();
            this.pComboString = new AdvUIControls.AdvUIComboBox();
            this.pComboPort = new CbHardwareConfiguration.AdvUICOMComboBox();
            this.uiGridPanel3 = new Renvaren.UIElements.UIGridPanel();
            this.uiGridPanel4 = new Renvaren.UIElements.UIGridPanel();
            this.uiLabelAttesaPS = new AdvUIControls.AdvUILabel();
            this.uiLabelTempoAttesa = new AdvUIControls.AdvUILabel();
            this.uiCheckStableWeight = new AdvUIControls.AdvUICheckBox();
            this.uiTextBoxTimeout = new AdvUIControls.AdvUITextBox();
            this.uiLabelInputNorsk = new AdvUIControls.AdvUILabel();
            this.pComboInput = new AdvUIControls.AdvUIComboBox();
            this.uiLabelXI10resp = new AdvUIControls.AdvUILabel();
            this.pComboXI10 = new AdvUIControls.AdvUIComboBox();
            this.uiLabelSuspendTxByIO = new AdvUIControls.AdvUILabel();
            this.uiCheckSuspendTx = new AdvUIControls.AdvUICheckBox();
            this.pLblChecksum = new AdvUIControls.AdvUILabel();
            this.pSwitchChecksum = new AdvUIControls.AdvUISwitchButton();
            this.uiButtonPrevPage = new AccessLvl.AdvUIButton();
            this.uiButtonNextPage2 = new AccessLvl.AdvUIButton();
            this.uiGridPanel5 = new Renvaren.UIElements.UIGridPanel();
            this.uiGridPanel6 = new Renvaren.UIElements.UIGridPanel();
            this.pLblModbusSlaveId = new AdvUIControls.AdvUILabel();
            this.pLblModbusFloatSwitch = new AdvUIControls.AdvUILabel();
            this.pLblModbusLittleEndian = new AdvUIControls.AdvUILabel();
            this.pTxtModbusSlave = new AdvUIControls.AdvUITextBox();
            this.pCheckModbusLittleEndian = new AdvUIControls.AdvUICheckBox();
            this.pCheckModbusFloatSwitch = new AdvUIControls.AdvUICheckBox();
            this.pLblWeighVar = new AdvUIControls.AdvUILabel();
            this.pTxtWeighVar = new AdvUIControls.AdvUITextBox();
            this.pLblPfisterBrightness = new AdvUIControls.AdvUILabel();
            this.pComboPfisterBrightness = new AdvUIControls.AdvUIComboBox();
            this.pLblPfisterTimeout = new AdvUIControls.AdvUILabel();
            this.pTxtPfisterTimeout = new AdvUIControls.AdvUITextBox();
            this.uiButtonPrevPage2 = new AccessLvl.AdvUIButton();
            this.pLblTitle = new AdvUIControls.AdvUICaption();
            this.uiElementPanelControl1.SuspendElementLayout();
            this.SuspendLayout();
            // 
            // uiElementPanelControl1
            // 
            this.uiElementPanelControl1.BackgroundImageLayout = Renvaren.UIElements.ImageLayout.Stretch;
            this.uiElementPanelControl1.Children.Add(this.uiUniformGrid1);
            this.uiElementPanelControl1.Children.Add(this.uiPagePanel1);
            this.uiElementPanelControl1.Children.Add(this.pLblTitle);
            this.uiElementPanelControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.uiElementPanelControl1.Name = "uiElementPanelControl1";
            this.uiElementPanelControl1.Size = new System.Drawing.Size(640, 480);
            // 
            // uiUniformGrid1
            // 
            this.uiUniformGrid1.CellPadding = new Renvaren.UIElements.Thickness(5);
            this.uiUniformGrid1.Children.Add(this.pBtnCancel);
            this.uiUniformGrid1.Children.Add(this.pBtnSave);
            this.uiUniformGrid1.Children.Add(this.pBtnCom);
            this.uiUniformGrid1.Columns = 3;
            this.uiUniformGrid1.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Center, Renvaren.UIElements.VAlignment.Bottom, 0, 0, 0, 0, 640, 60);
            this.uiUniformGrid1.Name = "uiUniformGrid1";
            this.uiUniformGrid1.Rows = 1;
            this.uiUniformGrid1.TabIndex = 1;
            // 
            // pBtnCancel
            // 
            this.pBtnCancel.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Stretch, Renvaren.UIElements.VAlignment.Stretch, 0, 0, 0, 0, 203, 50);
            this.pBtnCancel.Name = "pBtnCancel";
            this.pBtnCancel.SmartImage = ((System.Drawing.Image)(Res.GetObject("pBtnCancel.SmartImage")));
            this.pBtnCancel.Text = "Close";
            this.pBtnCancel.Click += new Renvaren.UIElements.UIMouseEventHandler(this.pBtnCancel_Click);
            // 
            // pBtnSave
            // 
            this.pBtnSave.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Stretch, Renvaren.UIElements.VAlignment.Stretch, 0, 0, 0, 0, 203, 50);
            this.pBtnSave.Name = "pBtnSave";
            this.pBtnSave.SmartImage = ((System.Drawing.Image)(Res.GetObject("pBtnSave.SmartImage")));
            this.pBtnSave.TabIndex = 1;
            this.pBtnSave.Text = "Save";
            this.pBtnSave.Click += new Renvaren.UIElements.UIMouseEventHandler(this.pBtnSave_Click);
            // 
            // pBtnCom
            // 
            this.pBtnCom.Font = new System.Drawing.Font("Roboto", 12F, System.Drawing.FontStyle.Bold);
            this.pBtnCom.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Stretch, Renvaren.UIElements.VAlignment.Stretch, 0, 0, 0, 0, 203, 50);
            this.pBtnCom.Name = "pBtnCom";
            this.pBtnCom.Padding = new Renvaren.UIElements.Thickness(3);
            this.pBtnCom.SmartImage = ((System.Drawing.Image)(Res.GetObject("pBtnCom.SmartImage")));
            this.pBtnCom.TabIndex = 1;
            this.pBtnCom.Text = "Configuration";
            this.pBtnCom.TextImageSpacing = 5;
            this.pBtnCom.Click += new Renvaren.UIElements.UIMouseEventHandler(this.pBtnCom_Click);
            // 
            // uiPagePanel1
            // 
            this.uiPagePanel1.Children.Add(this.uiGridPanel2);
            this.uiPagePanel1.Children.Add(this.uiGridPanel3);
            this.uiPagePanel1.Children.Add(this.uiGridPanel5);
            this.uiPagePanel1.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Stretch, Renvaren.UIElements.VAlignment.Stretch, 5, 45, 5, 65, 630, 370);
            this.uiPagePanel1.Name = "uiPagePanel1";
            this.uiPagePanel1.Padding = new Renvaren.UIElements.Thickness(0);
            this.uiPagePanel1.ScrollBarsVisibility = System.Windows.Forms.ScrollBars.None;
            this.uiPagePanel1.TabIndex = 4;
            // 
            // uiGridPanel2
            // 
            this.uiGridPanel2.Children.Add(this.uiButtonNextPage, 1, 0);
            this.uiGridPanel2.Children.Add(this.uiGridPanel1, 0, 0);
            this.uiGridPanel2.Columns.Add(new Renvaren.UIElements.GridLinePosition(100D, Renvaren.UIElements.GridLineValueType.Weight, true));
            this.uiGridPanel2.Columns.Add(new Renvaren.UIElements.GridLinePosition(60D, Renvaren.UIElements.GridLineValueType.Length, true));
            this.uiGridPanel2.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Stretch, Renvaren.UIElements.VAlignment.Stretch, 0, 0, 0, 0, 630, 370);
            this.uiGridPanel2.Name = "uiGridPanel2";
            this.uiGridPanel2.Rows.Add(new Renvaren.UIElements.GridLinePosition(100D, Renvaren.UIElements.GridLineValueType.Weight, true));
            this.uiGridPanel2.TabIndex = 15;
            // 
            // uiButtonNextPage
            // 
            this.uiButtonNextPage.BackColor = System.Drawing.Color.Transparent;
            this.uiButtonNextPage.Flat = true;
            this.uiButtonNextPage.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Stretch, Renvaren.UIElements.VAlignment.Stretch, 0, 0, 0, 0, 60, 370);
            this.uiButtonNextPage.Name = "uiButtonNextPage";
            this.uiButtonNextPage.SmartImage = ((System.Drawing.Image)(Res.GetObject("uiButtonNextPage.SmartImage")));
            this.uiButtonNextPage.TabIndex = 1;
            this.uiButtonNextPage.Click += new Renvaren.UIElements.UIMouseEventHandler(this.uiButtonNextPage_Click);
            // 
            // uiGridPanel1
            // 
            this.uiGridPanel1.CellPadding = new Renvaren.UIElements.Thickness(5);
            this.uiGridPanel1.Children.Add(this.pLblPort, 0, 1);
            this.uiGridPanel1.Children.Add(this.pLblScale, 0, 0);
            this.uiGridPanel1.Children.Add(this.pComboScale, 1, 0);
            this.uiGridPanel1.Children.Add(this.pLblSleep, 0, 2);
            this.uiGridPanel1.Children.Add(this.pTxtSleep, 1, 2);
            this.uiGridPanel1.Children.Add(this.pLblStringName, 0, 3);
            this.uiGridPanel1.Children.Add(this.pLblProtocol, 0, 4);
            this.uiGridPanel1.Children.Add(this.pComboProtocol, 1, 4);
            this.uiGridPanel1.Children.Add(this.pLblSeparator, 0, 5);
            this.uiGridPanel1.Children.Add(this.pComboSeparator, 1, 5);
            this.uiGridPanel1.Children.Add(this.pComboString, 1, 3);
            this.uiGridPanel1.Children.Add(this.pComboPort, 1, 1);
            this.uiGridPanel1.Columns.Add(new Renvaren.UIElements.GridLinePosition(100D, Renvaren.UIElements.GridLineValueType.Weight, true));
            this.uiGridPanel1.Columns.Add(new Renvaren.UIElements.GridLinePosition(80D, Renvaren.UIElements.GridLineValueType.Weight, true));
            this.uiGridPanel1.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Stretch, Renvaren.UIElements.VAlignment.Stretch, 0, 0, 0, 0, 570, 370);
            this.uiGridPanel1.Name = "uiGridPanel1";
            this.uiGridPanel1.Rows.Add(new Renvaren.UIElements.GridLinePosition(100D, Renvaren.UIElements.GridLineValueType.Weight, true));
            this.uiGridPanel1.Rows.Add(new Renvaren.UIElements.GridLinePosition(100D, Renvaren.UIElements.GridLineValueType.Weight, true));
            this.uiGridPanel1.Rows.Add(new Renvaren.UIElements.GridLinePosition(100D, Renvaren.UIElements.GridLineValueType.Weight, true));
            this.uiGridPanel1.Rows.Add(new Renvaren.UIElements.GridLinePosition(100D, Renvaren.UIElements.GridLineValueType.Weight, true));
            this.uiGridPanel1.Rows.Add(new Renvaren.UIElements.GridLinePosition(100D, Renvaren.UIElements.GridLineValueType.Weight, true));
            this.uiGridPanel1.Rows.Add(new Renvaren.UIElements.GridLinePosition(100D, Renvaren.UIElements.GridLineValueType.Weight, true));
            this.uiGridPanel1.TabIndex = 2;
            // 
            // pLblPort
            // 
            this.pLblPort.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Stretch, Renvaren.UIElements.VAlignment.Stretch, 0, 0, 0, 0, 306, 51);
            this.pLblPort.Name = "pLblPort";
            this.pLblPort.TabIndex = 1;
            this.pLblPort.Text = "Port";
            // 
            // pLblScale
            // 
            this.pLblScale.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Stretch, Renvaren.UIElements.VAlignment.Stretch, 0, 0, 0, 0, 306, 51);
            this.pLblScale.Name = "pLblScale";
            this.pLblScale.TabIndex = 12;
            this.pLblScale.Text = "Scale";
            // 
            // pComboScale
            // 
            this.pComboScale.DataBindings.Add(new Renvaren.UIElements.ElementBinding("SelectedValue", "param_Scale", System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged, false));
            this.pComboScale.DisplayMember = "Translated";
            this.pComboScale.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Stretch, Renvaren.UIElements.VAlignment.Stretch, 0, 0, 0, 0, 243, 51);
            this.pComboScale.Name = "pComboScale";
            this.pComboScale.TabIndex = 13;
            this.pComboScale.ValueMember = "Value";
            // 
            // pLblSleep
            // 
            this.pLblSleep.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Stretch, Renvaren.UIElements.VAlignment.Stretch, 0, 0, 0, 0, 306, 51);
            this.pLblSleep.Name = "pLblSleep";
            this.pLblSleep.TabIndex = 1;
            this.pLblSleep.Text = "Transmission Interval (ms)";
            // 
            // pTxtSleep
            // 
            this.pTxtSleep.DataBindings.Add(new Renvaren.UIElements.ElementBinding("Text", "param_Sleep", System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged, false));
            this.pTxtSleep.DataType = AdvUIControls.AdvUITextBox.DataTypeEnum.NUMERIC;
            this.pTxtSleep.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Stretch, Renvaren.UIElements.VAlignment.Stretch, 0, 0, 0, 0, 243, 51);
            this.pTxtSleep.MaxValue = 3600;
            this.pTxtSleep.MinValue = 0;
            this.pTxtSleep.Name = "pTxtSleep";
            this.pTxtSleep.TabIndex = 5;
            // 
            // pLblStringName
            // 
            this.pLblStringName.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Stretch, Renvaren.UIElements.VAlignment.Stretch, 0, 0, 0, 0, 306, 51);
            this.pLblStringName.Name = "pLblStringName";
            this.pLblStringName.TabIndex = 1;
            this.pLblStringName.Text = "String";
            // 
            // pLblProtocol
            // 
            this.pLblProtocol.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Stretch, Renvaren.UIElements.VAlignment.Stretch, 0, 0, 0, 0, 306, 51);
            this.pLblProtocol.Name = "pLblProtocol";
            this.pLblProtocol.TabIndex = 1;
            this.pLblProtocol.Text = "Protocol";
            // 
            // pComboProtocol
            // 
            this.pComboProtocol.DataBindings.Add(new Renvaren.UIElements.ElementBinding("SelectedValue", "param_Protocol", System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged, false));
            this.pComboProtocol.DisplayMember = "Translated";
            this.pComboProtocol.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Stretch, Renvaren.UIElements.VAlignment.Stretch, 0, 0, 0, 0, 243, 51);
            this.pComboProtocol.Name = "pComboProtocol";
            this.pComboProtocol.TabIndex = 13;
            this.pComboProtocol.ValueMember = "Value";
            // 
            // pLblSeparator
            // 
            this.pLblSeparator.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Stretch, Renvaren.UIElements.VAlignment.Stretch, 0, 0, 0, 0, 306, 51);
            this.pLblSeparator.Name = "pLblSeparator";
            this.pLblSeparator.TabIndex = 1;
            this.pLblSeparator.Text = "Decimal Separator";
            // 
            // pComboSeparator
            // 
            this.pComboSeparator.DataBindings.Add(new Renvaren.UIElements.ElementBinding("SelectedValue", "param_DecimalSeparator", System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged, false));
            this.pComboSeparator.DisplayMember = "Translated";
            this.pComboSeparator.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Stretch, Renvaren.UIElements.VAlignment.Stretch, 0, 0, 0, 0, 243, 51);
            this.pComboSeparator.Name = "pComboSeparator";
            this.pComboSeparator.TabIndex = 13;
            this.pComboSeparator.ValueMember = "Value";
            // 
            // pComboString
            // 
            this.pComboString.DataBindings.Add(new Renvaren.UIElements.ElementBinding("SelectedItem", "param_StringName", System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged, false));
            this.pComboString.DropDownHeight = 300;
            this.pComboString.DropDownPosition = Renvaren.UIElements.DropDownPosition.Right;
            this.pComboString.DropDownWidth = 330;
            this.pComboString.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Stretch, Renvaren.UIElements.VAlignment.Stretch, 0, 0, 0, 0, 243, 51);
            this.pComboString.Name = "pComboString";
            this.pComboString.TabIndex = 13;
            // 
            // pComboPort
            // 
            this.pComboPort.AutoColors = true;
            this.pComboPort.DataBindings.Add(new Renvaren.UIElements.ElementBinding("SelectedCOM", "param_Port", System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged, false));
            this.pComboPort.DisplayMember = "Name";
            this.pComboPort.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Stretch, Renvaren.UIElements.VAlignment.Stretch, 0, 0, 0, 0, 243, 51);
            this.pComboPort.Name = "pComboPort";
            this.pComboPort.TabIndex = 13;
            // 
            // uiGridPanel3
            // 
            this.uiGridPanel3.Children.Add(this.uiGridPanel4, 1, 0);
            this.uiGridPanel3.Children.Add(this.uiButtonPrevPage, 0, 0);
            this.uiGridPanel3.Children.Add(this.uiButtonNextPage2, 2, 0);
            this.uiGridPanel3.Columns.Add(new Renvaren.UIElements.GridLinePosition(60D, Renvaren.UIElements.GridLineValueType.Length, true));
            this.uiGridPanel3.Columns.Add(new Renvaren.UIElements.GridLinePosition(100D, Renvaren.UIElements.GridLineValueType.Weight, true));
            this.uiGridPanel3.Columns.Add(new Renvaren.UIElements.GridLinePosition(60D, Renvaren.UIElements.GridLineValueType.Length, true));
            this.uiGridPanel3.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Stretch, Renvaren.UIElements.VAlignment.Stretch, 0, 0, 0, 0, 630, 370);
            this.uiGridPanel3.Name = "uiGridPanel3";
            this.uiGridPanel3.Rows.Add(new Renvaren.UIElements.GridLinePosition(100D, Renvaren.UIElements.GridLineValueType.Weight, true));
            this.uiGridPanel3.TabIndex = 100;
            // 
            // uiGridPanel4
            // 
            this.uiGridPanel4.CellPadding = new Renvaren.UIElements.Thickness(5);
            this.uiGridPanel4.Children.Add(this.uiLabelAttesaPS, 0, 0);
            this.uiGridPanel4.Children.Add(this.uiLabelTempoAttesa, 0, 1);
            this.uiGridPanel4.Children.Add(this.uiCheckStableWeight, 1, 0);
            this.uiGridPanel4.Children.Add(this.uiTextBoxTimeout, 1, 1);
            this.uiGridPanel4.Children.Add(this.uiLabelInputNorsk, 0, 5);
            this.uiGridPanel4.Children.Add(this.pComboInput, 1, 5);
            this.uiGridPanel4.Children.Add(this.uiLabelXI10resp, 0, 3);
            this.uiGridPanel4.Children.Add(this.pComboXI10, 1, 3);
            this.uiGridPanel4.Children.Add(this.uiLabelSuspendTxByIO, 0, 4);
            this.uiGridPanel4.Children.Add(this.uiCheckSuspendTx, 1, 4);
            this.uiGridPanel4.Children.Add(this.pLblChecksum, 0, 2);
            this.uiGridPanel4.Children.Add(this.pSwitchChecksum, 1, 2);
            this.uiGridPanel4.Columns.Add(new Renvaren.UIElements.GridLinePosition(100D, Renvaren.UIElements.GridLineValueType.Weight, true));
            this.uiGridPanel4.Columns.Add(new Renvaren.UIElements.GridLinePosition(80D, Renvaren.UIElements.GridLineValueType.Weight, true));
            this.uiGridPanel4.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Stretch, Renvaren.UIElements.VAlignment.Stretch, 0, 0, 0, 0, 510, 370);
            this.uiGridPanel4.Name = "uiGridPanel4";
            this.uiGridPanel4.Rows.Add(new Renvaren.UIElements.GridLinePosition(100D, Renvaren.UIElements.GridLineValueType.Weight, true));
            this.uiGridPanel4.Rows.Add(new Renvaren.UIElements.GridLinePosition(100D, Renvaren.UIElements.GridLineValueType.Weight, true));
            this.uiGridPanel4.Rows.Add(new Renvaren.UIElements.GridLinePosition(100D, Renvaren.UIElements.GridLineValueType.Weight, true));
            this.uiGridPanel4.Rows.Add(new Renvaren.UIElements.GridLinePosition(100D, Renvaren.UIElements.GridLineValueType.Weight, true));
            this.uiGridPanel4.Rows.Add(new Renvaren.UIElements.GridLinePosition(100D, Renvaren.UIElements.GridLineValueType.Weight, true));
            this.uiGridPanel4.Rows.Add(new Renvaren.UIElements.GridLinePosition(100D, Renvaren.UIElements.GridLineValueType.Weight, true));
            this.uiGridPanel4.TabIndex = 2;
            // 
            // uiLabelAttesaPS
            // 
            this.uiLabelAttesaPS.Enabled = false;
            this.uiLabelAttesaPS.IsHitTestVisible = true;
            this.uiLabelAttesaPS.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Stretch, Renvaren.UIElements.VAlignment.Stretch, 0, 0, 0, 0, 273, 51);
            this.uiLabelAttesaPS.Name = "uiLabelAttesaPS";
            this.uiLabelAttesaPS.Text = "Wait Stable Weight";
            // 
            // uiLabelTempoAttesa
            // 
            this.uiLabelTempoAttesa.Enabled = false;
            this.uiLabelTempoAttesa.IsHitTestVisible = true;
            this.uiLabelTempoAttesa.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Stretch, Renvaren.UIElements.VAlignment.Stretch, 0, 0, 0, 0, 273, 51);
            this.uiLabelTempoAttesa.Name = "uiLabelTempoAttesa";
            this.uiLabelTempoAttesa.TabIndex = 1;
            this.uiLabelTempoAttesa.Text = "Timeout stable weight (ms)";
            // 
            // uiCheckStableWeight
            // 
            this.uiCheckStableWeight.CheckAlign = Renvaren.Drawing.Alignment.Left;
            this.uiCheckStableWeight.CheckState = Renvaren.UIElements.CheckState.Checked;
            this.uiCheckStableWeight.DataBindings.Add(new Renvaren.UIElements.ElementBinding("Checked", "param_CheckStableWeight", System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged, false));
            this.uiCheckStableWeight.Enabled = false;
            this.uiCheckStableWeight.IsFocusable = false;
            this.uiCheckStableWeight.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Stretch, Renvaren.UIElements.VAlignment.Stretch, 0, 0, 0, 0, 216, 51);
            this.uiCheckStableWeight.Name = "uiCheckStableWeight";
            this.uiCheckStableWeight.Padding = new Renvaren.UIElements.Thickness(2, 0, 0, 0);
            this.uiCheckStableWeight.TabIndex = 2;
            this.uiCheckStableWeight.TextAlignment = Renvaren.Drawing.Alignment.Left;
            this.uiCheckStableWeight.CheckedChanged += new System.EventHandler(this.uiCheckStableWeight_CheckedChanged);
            // 
            // uiTextBoxTimeout
            // 
            this.uiTextBoxTimeout.DataBindings.Add(new Renvaren.UIElements.ElementBinding("Text", "param_TimeoutBrametro", System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged, false));
            this.uiTextBoxTimeout.DataType = AdvUIControls.AdvUITextBox.DataTypeEnum.NUMERIC;
            this.uiTextBoxTimeout.Enabled = false;
            this.uiTextBoxTimeout.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Stretch, Renvaren.UIElements.VAlignment.Stretch, 0, 0, 0, 0, 216, 51);
            this.uiTextBoxTimeout.MaxLength = 6;
            this.uiTextBoxTimeout.MinValue = 0;
            this.uiTextBoxTimeout.Name = "uiTextBoxTimeout";
            this.uiTextBoxTimeout.TabIndex = 144;
            // 
            // uiLabelInputNorsk
            // 
            this.uiLabelInputNorsk.Enabled = false;
            this.uiLabelInputNorsk.IsHitTestVisible = true;
            this.uiLabelInputNorsk.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Stretch, Renvaren.UIElements.VAlignment.Stretch, 0, 0, 0, 0, 273, 51);
            this.uiLabelInputNorsk.Name = "uiLabelInputNorsk";
            this.uiLabelInputNorsk.TabIndex = 145;
            this.uiLabelInputNorsk.Text = "IN Enable Green for Norsk";
            // 
            // pComboInput
            // 
            this.pComboInput.DataBindings.Add(new Renvaren.UIElements.ElementBinding("SelectedItem", "param_InputTelecontr", System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged, false));
            this.pComboInput.Enabled = false;
            this.pComboInput.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Stretch, Renvaren.UIElements.VAlignment.Stretch, 0, 0, 0, 0, 216, 51);
            this.pComboInput.Name = "pComboInput";
            this.pComboInput.TabIndex = 13;
            this.pComboInput.ValueMember = "Value";
            // 
            // uiLabelXI10resp
            // 
            this.uiLabelXI10resp.IsHitTestVisible = true;
            this.uiLabelXI10resp.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Stretch, Renvaren.UIElements.VAlignment.Stretch, 0, 0, 0, 0, 273, 51);
            this.uiLabelXI10resp.Name = "uiLabelXI10resp";
            this.uiLabelXI10resp.TabIndex = 146;
            this.uiLabelXI10resp.Text = "Sum scale response XI10 ";
            // 
            // pComboXI10
            // 
            this.pComboXI10.DataBindings.Add(new Renvaren.UIElements.ElementBinding("SelectedValue", "param_XI10_response", System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged, false));
            this.pComboXI10.DisplayMember = "Translated";
            this.pComboXI10.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Stretch, Renvaren.UIElements.VAlignment.Stretch, 0, 0, 0, 0, 216, 51);
            this.pComboXI10.Name = "pComboXI10";
            this.pComboXI10.TabIndex = 13;
            this.pComboXI10.ValueMember = "Value";
            // 
            // uiLabelSuspendTxByIO
            // 
            this.uiLabelSuspendTxByIO.IsHitTestVisible = true;
            this.uiLabelSuspendTxByIO.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Stretch, Renvaren.UIElements.VAlignment.Stretch, 0, 0, 0, 0, 273, 51);
            this.uiLabelSuspendTxByIO.Name = "uiLabelSuspendTxByIO";
            this.uiLabelSuspendTxByIO.TabIndex = 147;
            this.uiLabelSuspendTxByIO.Text = "Suspend Tx from Input";
            // 
            // uiCheckSuspendTx
            // 
            this.uiCheckSuspendTx.CheckAlign = Renvaren.Drawing.Alignment.Left;
            this.uiCheckSuspendTx.DataBindings.Add(new Renvaren.UIElements.ElementBinding("Checked", "param_SuspendTxFromInput", System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged, false));
            this.uiCheckSuspendTx.IsFocusable = false;
            this.uiCheckSuspendTx.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Stretch, Renvaren.UIElements.VAlignment.Stretch, 0, 0, 0, 0, 216, 51);
            this.uiCheckSuspendTx.Name = "uiCheckSuspendTx";
            this.uiCheckSuspendTx.TabIndex = 2;
            this.uiCheckSuspendTx.TextAlignment = Renvaren.Drawing.Alignment.Left;
            // 
            // pLblChecksum
            // 
            this.pLblChecksum.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Stretch, Renvaren.UIElements.VAlignment.Stretch, 0, 0, 0, 0, 273, 51);
            this.pLblChecksum.Name = "pLblChecksum";
            this.pLblChecksum.TabIndex = 1;
            this.pLblChecksum.Text = "Checksum Mode";
            // 
            // pSwitchChecksum
            // 
            this.pSwitchChecksum.CheckAlign = Renvaren.Drawing.Alignment.Left;
            this.pSwitchChecksum.DataBindings.Add(new Renvaren.UIElements.ElementBinding("Checked", "param_CheckSum", System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged, false));
            this.pSwitchChecksum.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Stretch, Renvaren.UIElements.VAlignment.Stretch, 0, 0, 0, 0, 216, 51);
            this.pSwitchChecksum.Name = "pSwitchChecksum";
            this.pSwitchChecksum.TabIndex = 14;
            // 
            // uiButtonPrevPage
            // 
            this.uiButtonPrevPage.BackColor = System.Drawing.Color.Transparent;
            this.uiButtonPrevPage.Flat = true;
            this.uiButtonPrevPage.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Stretch, Renvaren.UIElements.VAlignment.Stretch, 0, 0, 0, 0, 60, 370);
            this.uiButtonPrevPage.Name = "uiButtonPrevPage";
            this.uiButtonPrevPage.SmartImage = ((System.Drawing.Image)(Res.GetObject("uiButtonPrevPage.SmartImage")));
            this.uiButtonPrevPage.TabIndex = 1;
            this.uiButtonPrevPage.Click += new Renvaren.UIElements.UIMouseEventHandler(this.uiButtonPrevPage_Click);
            // 
            // uiButtonNextPage2
            // 
            this.uiButtonNextPage2.BackColor = System.Drawing.Color.Transparent;
            this.uiButtonNextPage2.Flat = true;
            this.uiButtonNextPage2.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Stretch, Renvaren.UIElements.VAlignment.Stretch, 0, 0, 0, 0, 60, 370);
            this.uiButtonNextPage2.Name = "uiButtonNextPage2";
            this.uiButtonNextPage2.SmartImage = ((System.Drawing.Image)(Res.GetObject("uiButtonNextPage2.SmartImage")));
            this.uiButtonNextPage2.TabIndex = 1;
            this.uiButtonNextPage2.Click += new Renvaren.UIElements.UIMouseEventHandler(this.uiButtonNextPage_Click);
            // 
            // uiGridPanel5
            // 
            this.uiGridPanel5.Children.Add(this.uiGridPanel6, 1, 0);
            this.uiGridPanel5.Children.Add(this.uiButtonPrevPage2, 0, 0);
            this.uiGridPanel5.Columns.Add(new Renvaren.UIElements.GridLinePosition(60D, Renvaren.UIElements.GridLineValueType.Length, true));
            this.uiGridPanel5.Columns.Add(new Renvaren.UIElements.GridLinePosition(100D, Renvaren.UIElements.GridLineValueType.Weight, true));
            this.uiGridPanel5.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Stretch, Renvaren.UIElements.VAlignment.Stretch, 0, 0, 0, 0, 630, 370);
            this.uiGridPanel5.Name = "uiGridPanel5";
            this.uiGridPanel5.Rows.Add(new Renvaren.UIElements.GridLinePosition(100D, Renvaren.UIElements.GridLineValueType.Weight, true));
            this.uiGridPanel5.TabIndex = 101;
            // 
            // uiGridPanel6
            // 
            this.uiGridPanel6.CellPadding = new Renvaren.UIElements.Thickness(5);
            this.uiGridPanel6.Children.Add(this.pLblModbusSlaveId, 0, 0);
            this.uiGridPanel6.Children.Add(this.pLblModbusFloatSwitch, 0, 2);
            this.uiGridPanel6.Children.Add(this.pLblModbusLittleEndian, 0, 1);
            this.uiGridPanel6.Children.Add(this.pTxtModbusSlave, 1, 0);
            this.uiGridPanel6.Children.Add(this.pCheckModbusLittleEndian, 1, 1);
            this.uiGridPanel6.Children.Add(this.pCheckModbusFloatSwitch, 1, 2);
            this.uiGridPanel6.Children.Add(this.pLblWeighVar, 0, 3);
            this.uiGridPanel6.Children.Add(this.pTxtWeighVar, 1, 3);
            this.uiGridPanel6.Children.Add(this.pLblPfisterBrightness, 0, 4);
            this.uiGridPanel6.Children.Add(this.pComboPfisterBrightness, 1, 4);
            this.uiGridPanel6.Children.Add(this.pLblPfisterTimeout, 0, 5);
            this.uiGridPanel6.Children.Add(this.pTxtPfisterTimeout, 1, 5);
            this.uiGridPanel6.Columns.Add(new Renvaren.UIElements.GridLinePosition(100D, Renvaren.UIElements.GridLineValueType.Weight, true));
            this.uiGridPanel6.Columns.Add(new Renvaren.UIElements.GridLinePosition(80D, Renvaren.UIElements.GridLineValueType.Weight, true));
            this.uiGridPanel6.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Stretch, Renvaren.UIElements.VAlignment.Stretch, 0, 0, 0, 0, 570, 370);
            this.uiGridPanel6.Name = "uiGridPanel6";
            this.uiGridPanel6.Rows.Add(new Renvaren.UIElements.GridLinePosition(100D, Renvaren.UIElements.GridLineValueType.Weight, true));
            this.uiGridPanel6.Rows.Add(new Renvaren.UIElements.GridLinePosition(100D, Renvaren.UIElements.GridLineValueType.Weight, true));
            this.uiGridPanel6.Rows.Add(new Renvaren.UIElements.GridLinePosition(100D, Renvaren.UIElements.GridLineValueType.Weight, true));
            this.uiGridPanel6.Rows.Add(new Renvaren.UIElements.GridLinePosition(100D, Renvaren.UIElements.GridLineValueType.Weight, true));
            this.uiGridPanel6.Rows.Add(new Renvaren.UIElements.GridLinePosition(100D, Renvaren.UIElements.GridLineValueType.Weight, true));
            this.uiGridPanel6.Rows.Add(new Renvaren.UIElements.GridLinePosition(100D, Renvaren.UIElements.GridLineValueType.Weight, true));
            // 
            // pLblModbusSlaveId
            // 
            this.pLblModbusSlaveId.IsHitTestVisible = true;
            this.pLblModbusSlaveId.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Stretch, Renvaren.UIElements.VAlignment.Stretch, 0, 0, 0, 0, 306, 51);
            this.pLblModbusSlaveId.Name = "pLblModbusSlaveId";
            this.pLblModbusSlaveId.TabIndex = 111;
            this.pLblModbusSlaveId.Text = "[modbusSlave]";
            // 
            // pLblModbusFloatSwitch
            // 
            this.pLblModbusFloatSwitch.IsHitTestVisible = true;
            this.pLblModbusFloatSwitch.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Stretch, Renvaren.UIElements.VAlignment.Stretch, 0, 0, 0, 0, 306, 51);
            this.pLblModbusFloatSwitch.Name = "pLblModbusFloatSwitch";
            this.pLblModbusFloatSwitch.TabIndex = 111;
            this.pLblModbusFloatSwitch.Text = "[modbusFloatSwitch]";
            // 
            // pLblModbusLittleEndian
            // 
            this.pLblModbusLittleEndian.IsHitTestVisible = true;
            this.pLblModbusLittleEndian.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Stretch, Renvaren.UIElements.VAlignment.Stretch, 0, 0, 0, 0, 306, 51);
            this.pLblModbusLittleEndian.Name = "pLblModbusLittleEndian";
            this.pLblModbusLittleEndian.TabIndex = 111;
            this.pLblModbusLittleEndian.Text = "[modbusLittleEndian]";
            // 
            // pTxtModbusSlave
            // 
            this.pTxtModbusSlave.DataBindings.Add(new Renvaren.UIElements.ElementBinding("Text", "param_idModbusSlave", System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged, false));
            this.pTxtModbusSlave.DataType = AdvUIControls.AdvUITextBox.DataTypeEnum.NUMERIC;
            this.pTxtModbusSlave.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Stretch, Renvaren.UIElements.VAlignment.Stretch, 0, 0, 0, 0, 243, 51);
            this.pTxtModbusSlave.Name = "pTxtModbusSlave";
            this.pTxtModbusSlave.TabIndex = 5;
            // 
            // pCheckModbusLittleEndian
            // 
            this.pCheckModbusLittleEndian.CheckAlign = Renvaren.Drawing.Alignment.Left;
            this.pCheckModbusLittleEndian.DataBindings.Add(new Renvaren.UIElements.ElementBinding("Checked", "param_modbusLittleEndian", System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged, false));
            this.pCheckModbusLittleEndian.IsFocusable = false;
            this.pCheckModbusLittleEndian.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Stretch, Renvaren.UIElements.VAlignment.Stretch, 0, 0, 0, 0, 243, 51);
            this.pCheckModbusLittleEndian.Name = "pCheckModbusLittleEndian";
            this.pCheckModbusLittleEndian.TabIndex = 2;
            // 
            // pCheckModbusFloatSwitch
            // 
            this.pCheckModbusFloatSwitch.CheckAlign = Renvaren.Drawing.Alignment.Left;
            this.pCheckModbusFloatSwitch.DataBindings.Add(new Renvaren.UIElements.ElementBinding("Checked", "param_modbusSwitchFloat", System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged, false));
            this.pCheckModbusFloatSwitch.IsFocusable = false;
            this.pCheckModbusFloatSwitch.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Stretch, Renvaren.UIElements.VAlignment.Stretch, 0, 0, 0, 0, 243, 51);
            this.pCheckModbusFloatSwitch.Name = "pCheckModbusFloatSwitch";
            this.pCheckModbusFloatSwitch.TabIndex = 2;
            // 
            // pLblWeighVar
            // 
            this.pLblWeighVar.IsHitTestVisible = true;
            this.pLblWeighVar.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Stretch, Renvaren.UIElements.VAlignment.Stretch, 0, 0, 0, 0, 306, 51);
            this.pLblWeighVar.Name = "pLblWeighVar";
            this.pLblWeighVar.TabIndex = 111;
            this.pLblWeighVar.Text = "[weightVar]";
            // 
            // pTxtWeighVar
            // 
            this.pTxtWeighVar.DataBindings.Add(new Renvaren.UIElements.ElementBinding("Text", "param_WeighVar", System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged, false));
            this.pTxtWeighVar.DataType = AdvUIControls.AdvUITextBox.DataTypeEnum.NUMERIC;
            this.pTxtWeighVar.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Stretch, Renvaren.UIElements.VAlignment.Stretch, 0, 0, 0, 0, 243, 51);
            this.pTxtWeighVar.Name = "pTxtWeighVar";
            this.pTxtWeighVar.TabIndex = 5;
            // 
            // pLblPfisterBrightness
            // 
            this.pLblPfisterBrightness.IsHitTestVisible = true;
            this.pLblPfisterBrightness.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Stretch, Renvaren.UIElements.VAlignment.Stretch, 0, 0, 0, 0, 306, 51);
            this.pLblPfisterBrightness.Name = "pLblPfisterBrightness";
            this.pLblPfisterBrightness.TabIndex = 111;
            this.pLblPfisterBrightness.Text = "[pLblPfisterBrightness]";
            // 
            // pComboPfisterBrightness
            // 
            this.pComboPfisterBrightness.DataBindings.Add(new Renvaren.UIElements.ElementBinding("SelectedValue", "param_PfisterBrightness", System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged, false));
            this.pComboPfisterBrightness.DisplayMember = "Translated";
            this.pComboPfisterBrightness.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Stretch, Renvaren.UIElements.VAlignment.Stretch, 0, 0, 0, 0, 243, 51);
            this.pComboPfisterBrightness.Name = "pComboPfisterBrightness";
            this.pComboPfisterBrightness.TabIndex = 13;
            this.pComboPfisterBrightness.ValueMember = "Value";
            // 
            // pLblPfisterTimeout
            // 
            this.pLblPfisterTimeout.IsHitTestVisible = true;
            this.pLblPfisterTimeout.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Stretch, Renvaren.UIElements.VAlignment.Stretch, 0, 0, 0, 0, 306, 51);
            this.pLblPfisterTimeout.Name = "pLblPfisterTimeout";
            this.pLblPfisterTimeout.TabIndex = 111;
            this.pLblPfisterTimeout.Text = "[pLblPfisterTimeout]";
            // 
            // pTxtPfisterTimeout
            // 
            this.pTxtPfisterTimeout.DataBindings.Add(new Renvaren.UIElements.ElementBinding("Text", "param_PfisterTimeout", System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged, false));
            this.pTxtPfisterTimeout.DataType = AdvUIControls.AdvUITextBox.DataTypeEnum.NUMERIC;
            this.pTxtPfisterTimeout.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Stretch, Renvaren.UIElements.VAlignment.Stretch, 0, 0, 0, 0, 243, 51);
            this.pTxtPfisterTimeout.MaxValue = 99;
            this.pTxtPfisterTimeout.MinValue = 0;
            this.pTxtPfisterTimeout.Name = "pTxtPfisterTimeout";
            this.pTxtPfisterTimeout.TabIndex = 5;
            // 
            // uiButtonPrevPage2
            // 
            this.uiButtonPrevPage2.BackColor = System.Drawing.Color.Transparent;
            this.uiButtonPrevPage2.Flat = true;
            this.uiButtonPrevPage2.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Stretch, Renvaren.UIElements.VAlignment.Stretch, 0, 0, 0, 0, 60, 370);
            this.uiButtonPrevPage2.Name = "uiButtonPrevPage2";
            this.uiButtonPrevPage2.SmartImage = ((System.Drawing.Image)(Res.GetObject("uiButtonPrevPage2.SmartImage")));
            this.uiButtonPrevPage2.TabIndex = 1;
            this.uiButtonPrevPage2.Click += new Renvaren.UIElements.UIMouseEventHandler(this.uiButtonPrevPage_Click);
            // 
            // pLblTitle
            // 
            this.pLblTitle.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Stretch, Renvaren.UIElements.VAlignment.Top, 0, 0, 0, 0, 640, 40);
            this.pLblTitle.Name = "pLblTitle";
            this.pLblTitle.TabIndex = 3;
            this.pLblTitle.Text = "TRANSMISSION > SERIAL > ";
            // 
            // SerialForm
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.ClientSize = new System.Drawing.Size(640, 480);
            this.ControlBox = false;
            this.Controls.Add(this.uiElementPanelControl1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "SerialForm";
            this.Text = "Transmission > Serial >";
            this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
            this.uiElementPanelControl1.ResumeElementLayout(false);
            this.ResumeLayout(false);

        }
    }
}
