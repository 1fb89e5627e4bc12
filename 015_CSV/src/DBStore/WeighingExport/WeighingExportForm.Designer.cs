namespace CSV.DBStore.WeighingExport
{
    partial class WeighingExportForm
    {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        #region Windows Form Designer generated code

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

        /// <summary>
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(WeighingExportForm));
            this.uiElementPanelControl = new AdvUIControls.AdvUIElementPanelControl();
            this.uiLabelCaption = new AdvUIControls.AdvUICaption();
            this.uiUniformGridCmd = new Renvaren.UIElements.UIUniformGrid();
            this.uiButtonExit = new AccessLvl.AdvUIButton();
            this.uiButtonSave = new AccessLvl.AdvUIButton();
            this.uiPagePanel1 = new Renvaren.UIElements.UIPagePanel();
            this.uiPagePanel2 = new Renvaren.UIElements.UIPagePanel();
            this.uiGridPanel1 = new Renvaren.UIElements.UIGridPanel();
            this.pBtnNext = new AdvUIControls.AdvUIButton();
            this.uiGridPanelParameters1 = new Renvaren.UIElements.UIGridPanel();
            this.uiGridPanelDevice = new Renvaren.UIElements.UIGridPanel();
            this.advUILabel3 = new AdvUIControls.AdvUILabel();
            this.pComboDevice = new AdvUIControls.AdvUIComboBox();
            this.pSwitchEnableExport = new AdvUIControls.AdvUICheckBox();
            this.chkDeleteAfterExport = new AdvUIControls.AdvUICheckBox();
            this.pRadioNrWeighing = new AdvUIControls.AdvUIRadioButton();
            this.pTxtWeighing = new AdvUIControls.AdvUITextBox();
            this.uiTextBoxButton8 = new Renvaren.UIElements.UITextBoxButton();
            this.pRadioHour = new AdvUIControls.AdvUIRadioButton();
            this.pTxtHour = new AdvUIControls.AdvUITextBox();
            this.uiTextBoxButton9 = new Renvaren.UIElements.UITextBoxButton();
            this.pRadioTime = new AdvUIControls.AdvUIRadioButton();
            this.pTxtTime = new AdvUIControls.AdvUITextBox();
            this.uiTextBoxButton3 = new Renvaren.UIElements.UITextBoxButton();
            this.uiLabelExportsNumber = new AdvUIControls.AdvUILabel();
            this.pTxtExportsNumber = new AdvUIControls.AdvUITextBox();
            this.uiTextBoxButton11 = new Renvaren.UIElements.UITextBoxButton();
            this.uiLabelDeleteOldWeighings = new AdvUIControls.AdvUILabel();
            this.uiTextDeleteOldWeighings = new AdvUIControls.AdvUITextBox();
            this.uiTextBoxButton12 = new Renvaren.UIElements.UITextBoxButton();
            this.uiGridPanel2 = new Renvaren.UIElements.UIGridPanel();
            this.uiGridPanelParameters2 = new Renvaren.UIElements.UIGridPanel();
            this.pEnableEmail = new AdvUIControls.AdvUILabel();
            this.pSwitchEnableMail = new AdvUIControls.AdvUICheckBox();
            this.pLblTo = new AdvUIControls.AdvUILabel();
            this.pTxtMailTo = new AdvUIControls.AdvUITextBox();
            this.uiTextBoxButton5 = new Renvaren.UIElements.UITextBoxButton();
            this.pLblCc = new AdvUIControls.AdvUILabel();
            this.pTxtCc = new AdvUIControls.AdvUITextBox();
            this.uiTextBoxButton6 = new Renvaren.UIElements.UITextBoxButton();
            this.pLblBcc = new AdvUIControls.AdvUILabel();
            this.pTxtBcc = new AdvUIControls.AdvUITextBox();
            this.uiTextBoxButton7 = new Renvaren.UIElements.UITextBoxButton();
            this.pLblSubject = new AdvUIControls.AdvUILabel();
            this.pTxtSubject = new AdvUIControls.AdvUITextBox();
            this.uiTextBoxButton1 = new Renvaren.UIElements.UITextBoxButton();
            this.advUILabel2 = new AdvUIControls.AdvUILabel();
            this.pTxtText = new AdvUIControls.AdvUITextBox();
            this.uiTextBoxButton2 = new Renvaren.UIElements.UITextBoxButton();
            this.pBtnPrev = new AdvUIControls.AdvUIButton();
            this.btnNext2 = new AdvUIControls.AdvUIButton();
            this.uiGridPanel3 = new Renvaren.UIElements.UIGridPanel();
            this.btnPrev2 = new AdvUIControls.AdvUIButton();
            this.uiGridPanelParameters3 = new Renvaren.UIElements.UIGridPanel();
            this.uiLabelFtpHostFolder = new AdvUIControls.AdvUILabel();
            this.uiTextBoxFtpHostFolder = new AdvUIControls.AdvUITextBox();
            this.uiTextBoxButton4 = new Renvaren.UIElements.UITextBoxButton();
            this.uiLabelDelTxPdfAfterDays = new AdvUIControls.AdvUILabel();
            this.uiTextBoxDelTxPdfAfterDays = new AdvUIControls.AdvUITextBox();
            this.uiTextBoxButton10 = new Renvaren.UIElements.UITextBoxButton();
            this.uiButtonFtpConfig = new AdvUIControls.AdvUIButton();
            this.uiLabelEnableFtp = new AdvUIControls.AdvUILabel();
            this.pSwitchEnableFtp = new AdvUIControls.AdvUICheckBox();
            this.uiElementPanelControl.SuspendElementLayout();
            this.SuspendLayout();
            // 
            // uiElementPanelControl
            // 
            this.uiElementPanelControl.BackgroundImageLayout = Renvaren.UIElements.ImageLayout.Stretch;
            this.uiElementPanelControl.Children.Add(this.uiLabelCaption);
            this.uiElementPanelControl.Children.Add(this.uiUniformGridCmd);
            this.uiElementPanelControl.Children.Add(this.uiPagePanel1);
            this.uiElementPanelControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.uiElementPanelControl.Name = "uiElementPanelControl";
            this.uiElementPanelControl.Size = new System.Drawing.Size(640, 480);
            // 
            // uiLabelCaption
            // 
            this.uiLabelCaption.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Center, Renvaren.UIElements.VAlignment.Top, 0, 0, 0, 0, 640, 40);
            this.uiLabelCaption.Name = "uiLabelCaption";
            this.uiLabelCaption.TabIndex = 3;
            this.uiLabelCaption.Text = "AUTOMATIC WEIGHING ARCHIVE CSV EXPORT";
            // 
            // uiUniformGridCmd
            // 
            this.uiUniformGridCmd.CellPadding = new Renvaren.UIElements.Thickness(5, 5, 5, 5);
            this.uiUniformGridCmd.Children.Add(this.uiButtonExit);
            this.uiUniformGridCmd.Children.Add(this.uiButtonSave);
            this.uiUniformGridCmd.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Center, Renvaren.UIElements.VAlignment.Bottom, 0, 0, 0, 0, 640, 60);
            this.uiUniformGridCmd.Name = "uiUniformGridCmd";
            this.uiUniformGridCmd.Rows = 1;
            this.uiUniformGridCmd.TabIndex = 1;
            // 
            // uiButtonExit
            // 
            this.uiButtonExit.DisabledText.ForeColor = System.Drawing.Color.DarkGray;
            this.uiButtonExit.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Center, Renvaren.UIElements.VAlignment.Center, 0, 0, 0, 0, 310, 50);
            this.uiButtonExit.Name = "uiButtonExit";
            this.uiButtonExit.SmartImage = ((System.Drawing.Image)(resources.GetObject("uiButtonExit.SmartImage")));
            this.uiButtonExit.Text = "Exit";
            this.uiButtonExit.Click += new Renvaren.UIElements.UIMouseEventHandler(this.uiButtonExit_Click);
            // 
            // uiButtonSave
            // 
            this.uiButtonSave.DisabledText.ForeColor = System.Drawing.Color.DarkGray;
            this.uiButtonSave.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Center, Renvaren.UIElements.VAlignment.Center, 0, 0, 0, 0, 310, 50);
            this.uiButtonSave.Name = "uiButtonSave";
            this.uiButtonSave.SmartImage = ((System.Drawing.Image)(resources.GetObject("uiButtonSave.SmartImage")));
            this.uiButtonSave.TabIndex = 1;
            this.uiButtonSave.Text = "Save and exit";
            this.uiButtonSave.Click += new Renvaren.UIElements.UIMouseEventHandler(this.uiButtonSave_Click);
            // 
            // uiPagePanel1
            // 
            this.uiPagePanel1.Children.Add(this.uiPagePanel2);
            this.uiPagePanel1.Children.Add(this.uiGridPanel3);
            this.uiPagePanel1.EnableScroll = false;
            this.uiPagePanel1.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Center, Renvaren.UIElements.VAlignment.Center, 5, 45, 5, 65, 630, 370);
            this.uiPagePanel1.Name = "uiPagePanel1";
            this.uiPagePanel1.Padding = new Renvaren.UIElements.Thickness(0, 0, 0, 0);
            this.uiPagePanel1.ScrollBarsVisibility = System.Windows.Forms.ScrollBars.None;
            this.uiPagePanel1.TabIndex = 4;
            // 
            // uiPagePanel2
            // 
            this.uiPagePanel2.Children.Add(this.uiGridPanel1);
            this.uiPagePanel2.Children.Add(this.uiGridPanel2);
            this.uiPagePanel2.EnableScroll = false;
            this.uiPagePanel2.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Center, Renvaren.UIElements.VAlignment.Center, 0, 0, 0, 0, 630, 370);
            this.uiPagePanel2.Name = "uiPagePanel2";
            this.uiPagePanel2.Padding = new Renvaren.UIElements.Thickness(0, 0, 0, 0);
            this.uiPagePanel2.ScrollBarsVisibility = System.Windows.Forms.ScrollBars.None;
            // 
            // uiGridPanel1
            // 
            this.uiGridPanel1.Children.Add(this.pBtnNext, 1, 0);
            this.uiGridPanel1.Children.Add(this.uiGridPanelParameters1, 0, 0);
            this.uiGridPanel1.Columns.Add(new Renvaren.UIElements.GridLinePosition(100D, Renvaren.UIElements.GridLineValueType.Star, true));
            this.uiGridPanel1.Columns.Add(new Renvaren.UIElements.GridLinePosition(65D, Renvaren.UIElements.GridLineValueType.Absolute, true));
            this.uiGridPanel1.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Center, Renvaren.UIElements.VAlignment.Center, 0, 0, 0, 0, 630, 370);
            this.uiGridPanel1.Name = "uiGridPanel1";
            this.uiGridPanel1.Rows.Add(new Renvaren.UIElements.GridLinePosition(100D, Renvaren.UIElements.GridLineValueType.Star, true));
            // 
            // pBtnNext
            // 
            this.pBtnNext.BackColor = System.Drawing.Color.Transparent;
            this.pBtnNext.DisabledText.ForeColor = System.Drawing.Color.DarkGray;
            this.pBtnNext.Flat = true;
            this.pBtnNext.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Center, Renvaren.UIElements.VAlignment.Center, 0, 0, 0, 0, 65, 370);
            this.pBtnNext.Name = "pBtnNext";
            this.pBtnNext.SmartImage = ((System.Drawing.Image)(resources.GetObject("pBtnNext.SmartImage")));
            this.pBtnNext.TabIndex = 3;
            this.pBtnNext.Click += new Renvaren.UIElements.UIMouseEventHandler(this.pBtnNext_Click);
            // 
            // uiGridPanelParameters1
            // 
            this.uiGridPanelParameters1.Children.Add(this.uiGridPanelDevice, 0, 4);
            this.uiGridPanelParameters1.Children.Add(this.pSwitchEnableExport, 0, 0);
            this.uiGridPanelParameters1.Children.Add(this.chkDeleteAfterExport, 0, 5);
            this.uiGridPanelParameters1.Children.Add(this.pRadioNrWeighing, 0, 1);
            this.uiGridPanelParameters1.Children.Add(this.pTxtWeighing, 0, 1);
            this.uiGridPanelParameters1.Children.Add(this.pRadioHour, 0, 2);
            this.uiGridPanelParameters1.Children.Add(this.pTxtHour, 0, 2);
            this.uiGridPanelParameters1.Children.Add(this.pRadioTime, 0, 3);
            this.uiGridPanelParameters1.Children.Add(this.pTxtTime, 0, 3);
            this.uiGridPanelParameters1.Children.Add(this.uiLabelExportsNumber, 0, 6);
            this.uiGridPanelParameters1.Children.Add(this.pTxtExportsNumber, 0, 6);
            this.uiGridPanelParameters1.Children.Add(this.uiLabelDeleteOldWeighings, 0, 7);
            this.uiGridPanelParameters1.Children.Add(this.uiTextDeleteOldWeighings, 0, 7);
            this.uiGridPanelParameters1.Columns.Add(new Renvaren.UIElements.GridLinePosition(100D, Renvaren.UIElements.GridLineValueType.Star, true));
            this.uiGridPanelParameters1.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Center, Renvaren.UIElements.VAlignment.Center, 0, 0, 0, 0, 565, 370);
            this.uiGridPanelParameters1.Name = "uiGridPanelParameters1";
            this.uiGridPanelParameters1.Rows.Add(new Renvaren.UIElements.GridLinePosition(100D, Renvaren.UIElements.GridLineValueType.Star, true));
            this.uiGridPanelParameters1.Rows.Add(new Renvaren.UIElements.GridLinePosition(80D, Renvaren.UIElements.GridLineValueType.Star, true));
            this.uiGridPanelParameters1.Rows.Add(new Renvaren.UIElements.GridLinePosition(80D, Renvaren.UIElements.GridLineValueType.Star, true));
            this.uiGridPanelParameters1.Rows.Add(new Renvaren.UIElements.GridLinePosition(80D, Renvaren.UIElements.GridLineValueType.Star, true));
            this.uiGridPanelParameters1.Rows.Add(new Renvaren.UIElements.GridLinePosition(100D, Renvaren.UIElements.GridLineValueType.Star, true));
            this.uiGridPanelParameters1.Rows.Add(new Renvaren.UIElements.GridLinePosition(100D, Renvaren.UIElements.GridLineValueType.Star, true));
            this.uiGridPanelParameters1.Rows.Add(new Renvaren.UIElements.GridLinePosition(100D, Renvaren.UIElements.GridLineValueType.Star, true));
            this.uiGridPanelParameters1.Rows.Add(new Renvaren.UIElements.GridLinePosition(100D, Renvaren.UIElements.GridLineValueType.Star, true));
            this.uiGridPanelParameters1.TabIndex = 4;
            // 
            // uiGridPanelDevice
            // 
            this.uiGridPanelDevice.CellPadding = new Renvaren.UIElements.Thickness(3, 3, 3, 3);
            this.uiGridPanelDevice.Children.Add(this.advUILabel3, 0, 0);
            this.uiGridPanelDevice.Children.Add(this.pComboDevice, 1, 0);
            this.uiGridPanelDevice.Columns.Add(new Renvaren.UIElements.GridLinePosition(100D, Renvaren.UIElements.GridLineValueType.Star, true));
            this.uiGridPanelDevice.Columns.Add(new Renvaren.UIElements.GridLinePosition(100D, Renvaren.UIElements.GridLineValueType.Star, true));
            this.uiGridPanelDevice.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Center, Renvaren.UIElements.VAlignment.Center, 0, 0, 0, 0, 565, 50);
            this.uiGridPanelDevice.Name = "uiGridPanelDevice";
            this.uiGridPanelDevice.Rows.Add(new Renvaren.UIElements.GridLinePosition(100D, Renvaren.UIElements.GridLineValueType.Star, true));
            this.uiGridPanelDevice.TabIndex = 4;
            // 
            // advUILabel3
            // 
            this.advUILabel3.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Center, Renvaren.UIElements.VAlignment.Center, 0, 0, 0, 0, 276, 44);
            this.advUILabel3.Name = "advUILabel3";
            this.advUILabel3.TabIndex = 12;
            this.advUILabel3.Text = "Device";
            // 
            // pComboDevice
            // 
            this.pComboDevice.DataBindings.Add(new Renvaren.UIElements.ElementBinding("SelectedItem", "Path", System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged, false));
            this.pComboDevice.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Center, Renvaren.UIElements.VAlignment.Center, 0, 0, 0, 0, 276, 44);
            this.pComboDevice.Name = "pComboDevice";
            this.pComboDevice.TabIndex = 13;
            // 
            // pSwitchEnableExport
            // 
            this.pSwitchEnableExport.DataBindings.Add(new Renvaren.UIElements.ElementBinding("Checked", "Enabled", System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged, false));
            this.pSwitchEnableExport.Font = new System.Drawing.Font("Roboto Medium", 14F, System.Drawing.FontStyle.Regular);
            this.pSwitchEnableExport.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Center, Renvaren.UIElements.VAlignment.Center, 2, 2, 2, 2, 561, 46);
            this.pSwitchEnableExport.Name = "pSwitchEnableExport";
            this.pSwitchEnableExport.TabIndex = 6;
            this.pSwitchEnableExport.Text = "Enable automatic export";
            this.pSwitchEnableExport.CheckedChanged += new System.EventHandler(this.pSwitchEnableExport_CheckedChanged);
            // 
            // chkDeleteAfterExport
            // 
            this.chkDeleteAfterExport.DataBindings.Add(new Renvaren.UIElements.ElementBinding("Checked", "DeleteAfterExport", System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged, false));
            this.chkDeleteAfterExport.Font = new System.Drawing.Font("Roboto Medium", 14F, System.Drawing.FontStyle.Regular);
            this.chkDeleteAfterExport.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Center, Renvaren.UIElements.VAlignment.Center, 0, 0, 0, 0, 565, 50);
            this.chkDeleteAfterExport.Name = "chkDeleteAfterExport";
            this.chkDeleteAfterExport.TabIndex = 6;
            this.chkDeleteAfterExport.Text = "Delete exported weighings";
            // 
            // pRadioNrWeighing
            // 
            this.pRadioNrWeighing.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Center, Renvaren.UIElements.VAlignment.Center, 30, 2, 210, 2, 325, 36);
            this.pRadioNrWeighing.Name = "pRadioNrWeighing";
            this.pRadioNrWeighing.TabIndex = 7;
            this.pRadioNrWeighing.Text = "Export every (nr weighing)";
            this.pRadioNrWeighing.CheckedChanged += new System.EventHandler(this.pRadioNrWeighing_CheckedChanged);
            // 
            // pTxtWeighing
            // 
            this.pTxtWeighing.Buttons.Add(this.uiTextBoxButton8);
            this.pTxtWeighing.DataBindings.Add(new Renvaren.UIElements.ElementBinding("Text", "Weighing", System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged, false));
            this.pTxtWeighing.DataType = AdvUIControls.AdvUITextBox.DataTypeEnum.NUMERIC;
            this.pTxtWeighing.DefaultText = "1";
            this.pTxtWeighing.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Right, Renvaren.UIElements.VAlignment.Center, 2, 2, 2, 2, 200, 36);
            this.pTxtWeighing.MaxValue = 10000;
            this.pTxtWeighing.MinValue = 0;
            this.pTxtWeighing.Name = "pTxtWeighing";
            this.pTxtWeighing.TabIndex = 3;
            // 
            // uiTextBoxButton8
            // 
            this.uiTextBoxButton8.Action = Renvaren.UIElements.TextBoxAction.Clear;
            this.uiTextBoxButton8.BackColor = System.Drawing.Color.Transparent;
            this.uiTextBoxButton8.BorderThickness = 0;
            this.uiTextBoxButton8.HorizontalAlignment = Renvaren.UIElements.HAlignment.Right;
            this.uiTextBoxButton8.Name = "uiTextBoxButton8";
            this.uiTextBoxButton8.PressedBackground.BackColor = System.Drawing.Color.Transparent;
            this.uiTextBoxButton8.Size = new System.Drawing.Size(35, 35);
            this.uiTextBoxButton8.StateIcon = Renvaren.UIElements.StateIcon.Cross;
            this.uiTextBoxButton8.VisibleMode = Renvaren.UIElements.UITextBoxButtonVisibleMode.WhenNotEmpty;
            // 
            // pRadioHour
            // 
            this.pRadioHour.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Center, Renvaren.UIElements.VAlignment.Center, 30, 2, 210, 2, 325, 36);
            this.pRadioHour.Name = "pRadioHour";
            this.pRadioHour.TabIndex = 1;
            this.pRadioHour.Text = "Export each (hours)";
            this.pRadioHour.CheckedChanged += new System.EventHandler(this.pRadioHour_CheckedChanged);
            // 
            // pTxtHour
            // 
            this.pTxtHour.Buttons.Add(this.uiTextBoxButton9);
            this.pTxtHour.DataBindings.Add(new Renvaren.UIElements.ElementBinding("Text", "Hour", System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged, false));
            this.pTxtHour.DataType = AdvUIControls.AdvUITextBox.DataTypeEnum.NUMERIC;
            this.pTxtHour.DefaultText = "1";
            this.pTxtHour.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Right, Renvaren.UIElements.VAlignment.Center, 2, 2, 2, 2, 200, 36);
            this.pTxtHour.MaxValue = 10000;
            this.pTxtHour.MinValue = 0;
            this.pTxtHour.Name = "pTxtHour";
            this.pTxtHour.TabIndex = 4;
            // 
            // uiTextBoxButton9
            // 
            this.uiTextBoxButton9.Action = Renvaren.UIElements.TextBoxAction.Clear;
            this.uiTextBoxButton9.BackColor = System.Drawing.Color.Transparent;
            this.uiTextBoxButton9.BorderThickness = 0;
            this.uiTextBoxButton9.HorizontalAlignment = Renvaren.UIElements.HAlignment.Right;
            this.uiTextBoxButton9.Name = "uiTextBoxButton9";
            this.uiTextBoxButton9.PressedBackground.BackColor = System.Drawing.Color.Transparent;
            this.uiTextBoxButton9.Size = new System.Drawing.Size(35, 35);
            this.uiTextBoxButton9.StateIcon = Renvaren.UIElements.StateIcon.Cross;
            this.uiTextBoxButton9.VisibleMode = Renvaren.UIElements.UITextBoxButtonVisibleMode.WhenNotEmpty;
            // 
            // pRadioTime
            // 
            this.pRadioTime.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Center, Renvaren.UIElements.VAlignment.Center, 30, 2, 210, 2, 325, 36);
            this.pRadioTime.Name = "pRadioTime";
            this.pRadioTime.TabIndex = 2;
            this.pRadioTime.Text = "Export at (hours, min)";
            this.pRadioTime.CheckedChanged += new System.EventHandler(this.pRadioTime_CheckedChanged);
            // 
            // pTxtTime
            // 
            this.pTxtTime.Buttons.Add(this.uiTextBoxButton3);
            this.pTxtTime.DataBindings.Add(new Renvaren.UIElements.ElementBinding("Text", "Time", System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged, false));
            this.pTxtTime.IsFocusable = false;
            this.pTxtTime.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Right, Renvaren.UIElements.VAlignment.Center, 2, 2, 2, 2, 200, 36);
            this.pTxtTime.MaxValue = 10000;
            this.pTxtTime.MinValue = 0;
            this.pTxtTime.Name = "pTxtTime";
            this.pTxtTime.ReadOnly = true;
            this.pTxtTime.TabIndex = 4;
            this.pTxtTime.Click += new Renvaren.UIElements.UIMouseEventHandler(this.pTxtTime_Click);
            // 
            // uiTextBoxButton3
            // 
            this.uiTextBoxButton3.Action = Renvaren.UIElements.TextBoxAction.Clear;
            this.uiTextBoxButton3.BackColor = System.Drawing.Color.Transparent;
            this.uiTextBoxButton3.BorderThickness = 0;
            this.uiTextBoxButton3.HorizontalAlignment = Renvaren.UIElements.HAlignment.Right;
            this.uiTextBoxButton3.Name = "uiTextBoxButton3";
            this.uiTextBoxButton3.PressedBackground.BackColor = System.Drawing.Color.Transparent;
            this.uiTextBoxButton3.Size = new System.Drawing.Size(35, 35);
            this.uiTextBoxButton3.StateIcon = Renvaren.UIElements.StateIcon.Cross;
            this.uiTextBoxButton3.VisibleMode = Renvaren.UIElements.UITextBoxButtonVisibleMode.WhenNotEmpty;
            // 
            // uiLabelExportsNumber
            // 
            this.uiLabelExportsNumber.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Center, Renvaren.UIElements.VAlignment.Center, 0, 0, 210, 0, 355, 50);
            this.uiLabelExportsNumber.Name = "uiLabelExportsNumber";
            this.uiLabelExportsNumber.TabIndex = 12;
            this.uiLabelExportsNumber.Text = "Split file every (nr exports)";
            // 
            // pTxtExportsNumber
            // 
            this.pTxtExportsNumber.Buttons.Add(this.uiTextBoxButton11);
            this.pTxtExportsNumber.DataBindings.Add(new Renvaren.UIElements.ElementBinding("Text", "ExportNumbersToSplit", System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged, false));
            this.pTxtExportsNumber.DataType = AdvUIControls.AdvUITextBox.DataTypeEnum.NUMERIC;
            this.pTxtExportsNumber.DefaultText = "1";
            this.pTxtExportsNumber.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Right, Renvaren.UIElements.VAlignment.Center, 363, 0, 0, 0, 202, 50);
            this.pTxtExportsNumber.MaxLength = 4;
            this.pTxtExportsNumber.MaxValue = 9999;
            this.pTxtExportsNumber.MinValue = 0;
            this.pTxtExportsNumber.Name = "pTxtExportsNumber";
            this.pTxtExportsNumber.TabIndex = 3;
            // 
            // uiTextBoxButton11
            // 
            this.uiTextBoxButton11.Action = Renvaren.UIElements.TextBoxAction.Clear;
            this.uiTextBoxButton11.BackColor = System.Drawing.Color.Transparent;
            this.uiTextBoxButton11.BorderThickness = 0;
            this.uiTextBoxButton11.HorizontalAlignment = Renvaren.UIElements.HAlignment.Right;
            this.uiTextBoxButton11.Name = "uiTextBoxButton11";
            this.uiTextBoxButton11.PressedBackground.BackColor = System.Drawing.Color.Transparent;
            this.uiTextBoxButton11.Size = new System.Drawing.Size(35, 35);
            this.uiTextBoxButton11.StateIcon = Renvaren.UIElements.StateIcon.Cross;
            this.uiTextBoxButton11.VisibleMode = Renvaren.UIElements.UITextBoxButtonVisibleMode.WhenNotEmpty;
            // 
            // uiLabelDeleteOldWeighings
            // 
            this.uiLabelDeleteOldWeighings.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Center, Renvaren.UIElements.VAlignment.Center, 0, 0, 210, 0, 355, 50);
            this.uiLabelDeleteOldWeighings.Name = "uiLabelDeleteOldWeighings";
            this.uiLabelDeleteOldWeighings.TabIndex = 12;
            this.uiLabelDeleteOldWeighings.Text = "Delete weighings older than (days)";
            // 
            // uiTextDeleteOldWeighings
            // 
            this.uiTextDeleteOldWeighings.Buttons.Add(this.uiTextBoxButton12);
            this.uiTextDeleteOldWeighings.DataBindings.Add(new Renvaren.UIElements.ElementBinding("Text", "DelWeighingOlderThan", System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged, false));
            this.uiTextDeleteOldWeighings.DataType = AdvUIControls.AdvUITextBox.DataTypeEnum.NUMERIC;
            this.uiTextDeleteOldWeighings.DefaultText = "0";
            this.uiTextDeleteOldWeighings.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Center, Renvaren.UIElements.VAlignment.Center, 363, 0, 0, 0, 202, 50);
            this.uiTextDeleteOldWeighings.MaxLength = 4;
            this.uiTextDeleteOldWeighings.MaxValue = 9999;
            this.uiTextDeleteOldWeighings.MinValue = 0;
            this.uiTextDeleteOldWeighings.Name = "uiTextDeleteOldWeighings";
            this.uiTextDeleteOldWeighings.TabIndex = 3;
            // 
            // uiTextBoxButton12
            // 
            this.uiTextBoxButton12.Action = Renvaren.UIElements.TextBoxAction.Clear;
            this.uiTextBoxButton12.BackColor = System.Drawing.Color.Transparent;
            this.uiTextBoxButton12.BorderThickness = 0;
            this.uiTextBoxButton12.HorizontalAlignment = Renvaren.UIElements.HAlignment.Right;
            this.uiTextBoxButton12.Name = "uiTextBoxButton12";
            this.uiTextBoxButton12.PressedBackground.BackColor = System.Drawing.Color.Transparent;
            this.uiTextBoxButton12.Size = new System.Drawing.Size(35, 35);
            this.uiTextBoxButton12.StateIcon = Renvaren.UIElements.StateIcon.Cross;
            this.uiTextBoxButton12.VisibleMode = Renvaren.UIElements.UITextBoxButtonVisibleMode.WhenNotEmpty;
            // 
            // uiGridPanel2
            // 
            this.uiGridPanel2.Children.Add(this.uiGridPanelParameters2, 1, 0);
            this.uiGridPanel2.Children.Add(this.pBtnPrev, 0, 0);
            this.uiGridPanel2.Children.Add(this.btnNext2, 2, 0);
            this.uiGridPanel2.Columns.Add(new Renvaren.UIElements.GridLinePosition(65D, Renvaren.UIElements.GridLineValueType.Absolute, true));
            this.uiGridPanel2.Columns.Add(new Renvaren.UIElements.GridLinePosition(100D, Renvaren.UIElements.GridLineValueType.Star, true));
            this.uiGridPanel2.Columns.Add(new Renvaren.UIElements.GridLinePosition(65D, Renvaren.UIElements.GridLineValueType.Absolute, true));
            this.uiGridPanel2.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Center, Renvaren.UIElements.VAlignment.Center, 0, 0, 0, 0, 630, 370);
            this.uiGridPanel2.Name = "uiGridPanel2";
            this.uiGridPanel2.Rows.Add(new Renvaren.UIElements.GridLinePosition(100D, Renvaren.UIElements.GridLineValueType.Star, true));
            this.uiGridPanel2.TabIndex = 1;
            // 
            // uiGridPanelParameters2
            // 
            this.uiGridPanelParameters2.CellPadding = new Renvaren.UIElements.Thickness(2, 2, 2, 2);
            this.uiGridPanelParameters2.Children.Add(this.pEnableEmail, 0, 0);
            this.uiGridPanelParameters2.Children.Add(this.pSwitchEnableMail, 1, 0);
            this.uiGridPanelParameters2.Children.Add(this.pLblTo, 0, 1);
            this.uiGridPanelParameters2.Children.Add(this.pTxtMailTo, 1, 1);
            this.uiGridPanelParameters2.Children.Add(this.pLblCc, 0, 2);
            this.uiGridPanelParameters2.Children.Add(this.pTxtCc, 1, 2);
            this.uiGridPanelParameters2.Children.Add(this.pLblBcc, 0, 3);
            this.uiGridPanelParameters2.Children.Add(this.pTxtBcc, 1, 3);
            this.uiGridPanelParameters2.Children.Add(this.pLblSubject, 0, 4);
            this.uiGridPanelParameters2.Children.Add(this.pTxtSubject, 1, 4);
            this.uiGridPanelParameters2.Children.Add(this.advUILabel2, 0, 5);
            this.uiGridPanelParameters2.Children.Add(this.pTxtText, 1, 5);
            this.uiGridPanelParameters2.Columns.Add(new Renvaren.UIElements.GridLinePosition(80D, Renvaren.UIElements.GridLineValueType.Star, true));
            this.uiGridPanelParameters2.Columns.Add(new Renvaren.UIElements.GridLinePosition(100D, Renvaren.UIElements.GridLineValueType.Star, true));
            this.uiGridPanelParameters2.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Center, Renvaren.UIElements.VAlignment.Center, 0, 0, 0, 0, 500, 370);
            this.uiGridPanelParameters2.Name = "uiGridPanelParameters2";
            this.uiGridPanelParameters2.Rows.Add(new Renvaren.UIElements.GridLinePosition(100D, Renvaren.UIElements.GridLineValueType.Star, true));
            this.uiGridPanelParameters2.Rows.Add(new Renvaren.UIElements.GridLinePosition(100D, Renvaren.UIElements.GridLineValueType.Star, true));
            this.uiGridPanelParameters2.Rows.Add(new Renvaren.UIElements.GridLinePosition(100D, Renvaren.UIElements.GridLineValueType.Star, true));
            this.uiGridPanelParameters2.Rows.Add(new Renvaren.UIElements.GridLinePosition(100D, Renvaren.UIElements.GridLineValueType.Star, true));
            this.uiGridPanelParameters2.Rows.Add(new Renvaren.UIElements.GridLinePosition(100D, Renvaren.UIElements.GridLineValueType.Star, true));
            this.uiGridPanelParameters2.Rows.Add(new Renvaren.UIElements.GridLinePosition(100D, Renvaren.UIElements.GridLineValueType.Star, true));
            this.uiGridPanelParameters2.TabIndex = 2;
            // 
            // pEnableEmail
            // 
            this.pEnableEmail.DisabledText.ForeColor = System.Drawing.Color.DarkGray;
            this.pEnableEmail.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Center, Renvaren.UIElements.VAlignment.Center, 0, 0, 0, 0, 218, 57);
            this.pEnableEmail.Name = "pEnableEmail";
            this.pEnableEmail.TabIndex = 8;
            this.pEnableEmail.Text = "Email notification";
            // 
            // pSwitchEnableMail
            // 
            this.pSwitchEnableMail.CheckAlign = Renvaren.Drawing.Alignment.MiddleLeft;
            this.pSwitchEnableMail.DataBindings.Add(new Renvaren.UIElements.ElementBinding("Checked", "EnableMail", System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged, false));
            this.pSwitchEnableMail.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Center, Renvaren.UIElements.VAlignment.Center, 0, 0, 0, 0, 273, 57);
            this.pSwitchEnableMail.Name = "pSwitchEnableMail";
            this.pSwitchEnableMail.TabIndex = 9;
            this.pSwitchEnableMail.CheckedChanged += new System.EventHandler(this.pSwitchEnableMail_CheckedChanged);
            // 
            // pLblTo
            // 
            this.pLblTo.DisabledText.ForeColor = System.Drawing.Color.DarkGray;
            this.pLblTo.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Center, Renvaren.UIElements.VAlignment.Center, 0, 0, 0, 0, 218, 57);
            this.pLblTo.Name = "pLblTo";
            this.pLblTo.TabIndex = 10;
            this.pLblTo.Text = "Mail To";
            // 
            // pTxtMailTo
            // 
            this.pTxtMailTo.Buttons.Add(this.uiTextBoxButton5);
            this.pTxtMailTo.DataBindings.Add(new Renvaren.UIElements.ElementBinding("Text", "MailTo", System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged, false));
            this.pTxtMailTo.DisabledText.ForeColor = System.Drawing.Color.DarkGray;
            this.pTxtMailTo.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Center, Renvaren.UIElements.VAlignment.Center, 0, 0, 0, 0, 273, 57);
            this.pTxtMailTo.MaxLength = 400;
            this.pTxtMailTo.MaxValue = 10000;
            this.pTxtMailTo.MinValue = 0;
            this.pTxtMailTo.Name = "pTxtMailTo";
            this.pTxtMailTo.TabIndex = 4;
            // 
            // uiTextBoxButton5
            // 
            this.uiTextBoxButton5.Action = Renvaren.UIElements.TextBoxAction.Clear;
            this.uiTextBoxButton5.BackColor = System.Drawing.Color.Transparent;
            this.uiTextBoxButton5.BorderThickness = 0;
            this.uiTextBoxButton5.HorizontalAlignment = Renvaren.UIElements.HAlignment.Right;
            this.uiTextBoxButton5.Name = "uiTextBoxButton5";
            this.uiTextBoxButton5.PressedBackground.BackColor = System.Drawing.Color.Transparent;
            this.uiTextBoxButton5.Size = new System.Drawing.Size(35, 35);
            this.uiTextBoxButton5.StateIcon = Renvaren.UIElements.StateIcon.Cross;
            this.uiTextBoxButton5.VisibleMode = Renvaren.UIElements.UITextBoxButtonVisibleMode.WhenNotEmpty;
            // 
            // pLblCc
            // 
            this.pLblCc.DisabledText.ForeColor = System.Drawing.Color.DarkGray;
            this.pLblCc.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Center, Renvaren.UIElements.VAlignment.Center, 0, 0, 0, 0, 218, 57);
            this.pLblCc.Name = "pLblCc";
            this.pLblCc.TabIndex = 11;
            this.pLblCc.Text = "Mail Cc";
            // 
            // pTxtCc
            // 
            this.pTxtCc.Buttons.Add(this.uiTextBoxButton6);
            this.pTxtCc.DataBindings.Add(new Renvaren.UIElements.ElementBinding("Text", "MailCc", System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged, false));
            this.pTxtCc.DisabledText.ForeColor = System.Drawing.Color.DarkGray;
            this.pTxtCc.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Center, Renvaren.UIElements.VAlignment.Center, 0, 0, 0, 0, 273, 57);
            this.pTxtCc.MaxLength = 400;
            this.pTxtCc.MaxValue = 10000;
            this.pTxtCc.MinValue = 0;
            this.pTxtCc.Name = "pTxtCc";
            this.pTxtCc.TabIndex = 4;
            // 
            // uiTextBoxButton6
            // 
            this.uiTextBoxButton6.Action = Renvaren.UIElements.TextBoxAction.Clear;
            this.uiTextBoxButton6.BackColor = System.Drawing.Color.Transparent;
            this.uiTextBoxButton6.BorderThickness = 0;
            this.uiTextBoxButton6.HorizontalAlignment = Renvaren.UIElements.HAlignment.Right;
            this.uiTextBoxButton6.Name = "uiTextBoxButton6";
            this.uiTextBoxButton6.PressedBackground.BackColor = System.Drawing.Color.Transparent;
            this.uiTextBoxButton6.Size = new System.Drawing.Size(35, 35);
            this.uiTextBoxButton6.StateIcon = Renvaren.UIElements.StateIcon.Cross;
            this.uiTextBoxButton6.VisibleMode = Renvaren.UIElements.UITextBoxButtonVisibleMode.WhenNotEmpty;
            // 
            // pLblBcc
            // 
            this.pLblBcc.DisabledText.ForeColor = System.Drawing.Color.DarkGray;
            this.pLblBcc.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Center, Renvaren.UIElements.VAlignment.Center, 0, 0, 0, 0, 218, 57);
            this.pLblBcc.Name = "pLblBcc";
            this.pLblBcc.TabIndex = 12;
            this.pLblBcc.Text = "Mail Bcc";
            // 
            // pTxtBcc
            // 
            this.pTxtBcc.Buttons.Add(this.uiTextBoxButton7);
            this.pTxtBcc.DataBindings.Add(new Renvaren.UIElements.ElementBinding("Text", "MailBcc", System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged, false));
            this.pTxtBcc.DisabledText.ForeColor = System.Drawing.Color.DarkGray;
            this.pTxtBcc.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Center, Renvaren.UIElements.VAlignment.Center, 0, 0, 0, 0, 273, 57);
            this.pTxtBcc.MaxLength = 400;
            this.pTxtBcc.MaxValue = 10000;
            this.pTxtBcc.MinValue = 0;
            this.pTxtBcc.Name = "pTxtBcc";
            this.pTxtBcc.TabIndex = 4;
            // 
            // uiTextBoxButton7
            // 
            this.uiTextBoxButton7.Action = Renvaren.UIElements.TextBoxAction.Clear;
            this.uiTextBoxButton7.BackColor = System.Drawing.Color.Transparent;
            this.uiTextBoxButton7.BorderThickness = 0;
            this.uiTextBoxButton7.HorizontalAlignment = Renvaren.UIElements.HAlignment.Right;
            this.uiTextBoxButton7.Name = "uiTextBoxButton7";
            this.uiTextBoxButton7.PressedBackground.BackColor = System.Drawing.Color.Transparent;
            this.uiTextBoxButton7.Size = new System.Drawing.Size(35, 35);
            this.uiTextBoxButton7.StateIcon = Renvaren.UIElements.StateIcon.Cross;
            this.uiTextBoxButton7.VisibleMode = Renvaren.UIElements.UITextBoxButtonVisibleMode.WhenNotEmpty;
            // 
            // pLblSubject
            // 
            this.pLblSubject.DisabledText.ForeColor = System.Drawing.Color.DarkGray;
            this.pLblSubject.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Center, Renvaren.UIElements.VAlignment.Center, 0, 0, 0, 0, 218, 57);
            this.pLblSubject.Name = "pLblSubject";
            this.pLblSubject.TabIndex = 12;
            this.pLblSubject.Text = "Subject";
            // 
            // pTxtSubject
            // 
            this.pTxtSubject.Buttons.Add(this.uiTextBoxButton1);
            this.pTxtSubject.DataBindings.Add(new Renvaren.UIElements.ElementBinding("Text", "Subject", System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged, false));
            this.pTxtSubject.DisabledText.ForeColor = System.Drawing.Color.DarkGray;
            this.pTxtSubject.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Center, Renvaren.UIElements.VAlignment.Center, 0, 0, 0, 0, 273, 57);
            this.pTxtSubject.MaxLength = 100;
            this.pTxtSubject.MaxValue = 10000;
            this.pTxtSubject.MinValue = 0;
            this.pTxtSubject.Name = "pTxtSubject";
            this.pTxtSubject.TabIndex = 4;
            // 
            // uiTextBoxButton1
            // 
            this.uiTextBoxButton1.Action = Renvaren.UIElements.TextBoxAction.Clear;
            this.uiTextBoxButton1.BackColor = System.Drawing.Color.Transparent;
            this.uiTextBoxButton1.BorderThickness = 0;
            this.uiTextBoxButton1.HorizontalAlignment = Renvaren.UIElements.HAlignment.Right;
            this.uiTextBoxButton1.Name = "uiTextBoxButton1";
            this.uiTextBoxButton1.PressedBackground.BackColor = System.Drawing.Color.Transparent;
            this.uiTextBoxButton1.Size = new System.Drawing.Size(35, 35);
            this.uiTextBoxButton1.StateIcon = Renvaren.UIElements.StateIcon.Cross;
            this.uiTextBoxButton1.VisibleMode = Renvaren.UIElements.UITextBoxButtonVisibleMode.WhenNotEmpty;
            // 
            // advUILabel2
            // 
            this.advUILabel2.DisabledText.ForeColor = System.Drawing.Color.DarkGray;
            this.advUILabel2.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Center, Renvaren.UIElements.VAlignment.Center, 0, 0, 0, 0, 218, 57);
            this.advUILabel2.Name = "advUILabel2";
            this.advUILabel2.TabIndex = 12;
            this.advUILabel2.Text = "Text";
            // 
            // pTxtText
            // 
            this.pTxtText.Buttons.Add(this.uiTextBoxButton2);
            this.pTxtText.DataBindings.Add(new Renvaren.UIElements.ElementBinding("Text", "Text", System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged, false));
            this.pTxtText.DisabledText.ForeColor = System.Drawing.Color.DarkGray;
            this.pTxtText.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Center, Renvaren.UIElements.VAlignment.Center, 0, 0, 0, 0, 273, 57);
            this.pTxtText.MaxLength = 400;
            this.pTxtText.MaxValue = 10000;
            this.pTxtText.MinValue = 0;
            this.pTxtText.Name = "pTxtText";
            this.pTxtText.TabIndex = 4;
            // 
            // uiTextBoxButton2
            // 
            this.uiTextBoxButton2.Action = Renvaren.UIElements.TextBoxAction.Clear;
            this.uiTextBoxButton2.BackColor = System.Drawing.Color.Transparent;
            this.uiTextBoxButton2.BorderThickness = 0;
            this.uiTextBoxButton2.HorizontalAlignment = Renvaren.UIElements.HAlignment.Right;
            this.uiTextBoxButton2.Name = "uiTextBoxButton2";
            this.uiTextBoxButton2.PressedBackground.BackColor = System.Drawing.Color.Transparent;
            this.uiTextBoxButton2.Size = new System.Drawing.Size(35, 35);
            this.uiTextBoxButton2.StateIcon = Renvaren.UIElements.StateIcon.Cross;
            this.uiTextBoxButton2.VisibleMode = Renvaren.UIElements.UITextBoxButtonVisibleMode.WhenNotEmpty;
            // 
            // pBtnPrev
            // 
            this.pBtnPrev.BackColor = System.Drawing.Color.Transparent;
            this.pBtnPrev.Flat = true;
            this.pBtnPrev.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Center, Renvaren.UIElements.VAlignment.Center, 0, 0, 0, 0, 65, 370);
            this.pBtnPrev.Name = "pBtnPrev";
            this.pBtnPrev.SmartImage = ((System.Drawing.Image)(resources.GetObject("pBtnPrev.SmartImage")));
            this.pBtnPrev.TabIndex = 3;
            this.pBtnPrev.Click += new Renvaren.UIElements.UIMouseEventHandler(this.pBtnPrev_Click);
            // 
            // btnNext2
            // 
            this.btnNext2.BackColor = System.Drawing.Color.Transparent;
            this.btnNext2.Flat = true;
            this.btnNext2.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Center, Renvaren.UIElements.VAlignment.Center, 0, 0, 0, 0, 65, 370);
            this.btnNext2.Name = "btnNext2";
            this.btnNext2.SmartImage = ((System.Drawing.Image)(resources.GetObject("btnNext2.SmartImage")));
            this.btnNext2.TabIndex = 3;
            this.btnNext2.Click += new Renvaren.UIElements.UIMouseEventHandler(this.btnNext2_Click);
            // 
            // uiGridPanel3
            // 
            this.uiGridPanel3.Children.Add(this.btnPrev2, 0, 0);
            this.uiGridPanel3.Children.Add(this.uiGridPanelParameters3, 1, 0);
            this.uiGridPanel3.Columns.Add(new Renvaren.UIElements.GridLinePosition(65D, Renvaren.UIElements.GridLineValueType.Absolute, true));
            this.uiGridPanel3.Columns.Add(new Renvaren.UIElements.GridLinePosition(100D, Renvaren.UIElements.GridLineValueType.Star, true));
            this.uiGridPanel3.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Center, Renvaren.UIElements.VAlignment.Center, 0, 0, 0, 0, 630, 370);
            this.uiGridPanel3.Name = "uiGridPanel3";
            this.uiGridPanel3.Rows.Add(new Renvaren.UIElements.GridLinePosition(100D, Renvaren.UIElements.GridLineValueType.Star, true));
            this.uiGridPanel3.TabIndex = 2;
            // 
            // btnPrev2
            // 
            this.btnPrev2.BackColor = System.Drawing.Color.Transparent;
            this.btnPrev2.Flat = true;
            this.btnPrev2.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Center, Renvaren.UIElements.VAlignment.Center, 0, 0, 0, 0, 65, 370);
            this.btnPrev2.Name = "btnPrev2";
            this.btnPrev2.SmartImage = ((System.Drawing.Image)(resources.GetObject("btnPrev2.SmartImage")));
            this.btnPrev2.TabIndex = 3;
            this.btnPrev2.Click += new Renvaren.UIElements.UIMouseEventHandler(this.btnPrev2_Click);
            // 
            // uiGridPanelParameters3
            // 
            this.uiGridPanelParameters3.CellPadding = new Renvaren.UIElements.Thickness(3, 3, 3, 3);
            this.uiGridPanelParameters3.Children.Add(this.uiLabelFtpHostFolder, 0, 1);
            this.uiGridPanelParameters3.Children.Add(this.uiTextBoxFtpHostFolder, 1, 1);
            this.uiGridPanelParameters3.Children.Add(this.uiLabelDelTxPdfAfterDays, 0, 2);
            this.uiGridPanelParameters3.Children.Add(this.uiTextBoxDelTxPdfAfterDays, 1, 2);
            this.uiGridPanelParameters3.Children.Add(this.uiButtonFtpConfig, 1, 4);
            this.uiGridPanelParameters3.Children.Add(this.uiLabelEnableFtp, 0, 0);
            this.uiGridPanelParameters3.Children.Add(this.pSwitchEnableFtp, 1, 0);
            this.uiGridPanelParameters3.Columns.Add(new Renvaren.UIElements.GridLinePosition(50D, Renvaren.UIElements.GridLineValueType.Star, true));
            this.uiGridPanelParameters3.Columns.Add(new Renvaren.UIElements.GridLinePosition(65D, Renvaren.UIElements.GridLineValueType.Star, true));
            this.uiGridPanelParameters3.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Center, Renvaren.UIElements.VAlignment.Center, 0, 0, 0, 0, 565, 370);
            this.uiGridPanelParameters3.Name = "uiGridPanelParameters3";
            this.uiGridPanelParameters3.Rows.Add(new Renvaren.UIElements.GridLinePosition(100D, Renvaren.UIElements.GridLineValueType.Star, true));
            this.uiGridPanelParameters3.Rows.Add(new Renvaren.UIElements.GridLinePosition(100D, Renvaren.UIElements.GridLineValueType.Star, true));
            this.uiGridPanelParameters3.Rows.Add(new Renvaren.UIElements.GridLinePosition(100D, Renvaren.UIElements.GridLineValueType.Star, true));
            this.uiGridPanelParameters3.Rows.Add(new Renvaren.UIElements.GridLinePosition(100D, Renvaren.UIElements.GridLineValueType.Star, true));
            this.uiGridPanelParameters3.Rows.Add(new Renvaren.UIElements.GridLinePosition(100D, Renvaren.UIElements.GridLineValueType.Star, true));
            this.uiGridPanelParameters3.TabIndex = 2;
            // 
            // uiLabelFtpHostFolder
            // 
            this.uiLabelFtpHostFolder.DisabledText.ForeColor = System.Drawing.Color.DarkGray;
            this.uiLabelFtpHostFolder.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Center, Renvaren.UIElements.VAlignment.Center, 0, 0, 0, 0, 239, 68);
            this.uiLabelFtpHostFolder.Name = "uiLabelFtpHostFolder";
            this.uiLabelFtpHostFolder.Text = "Host folder";
            // 
            // uiTextBoxFtpHostFolder
            // 
            this.uiTextBoxFtpHostFolder.Buttons.Add(this.uiTextBoxButton4);
            this.uiTextBoxFtpHostFolder.DataBindings.Add(new Renvaren.UIElements.ElementBinding("Text", "FtpHostFolder", System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged, false));
            this.uiTextBoxFtpHostFolder.DisabledText.ForeColor = System.Drawing.Color.DarkGray;
            this.uiTextBoxFtpHostFolder.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Center, Renvaren.UIElements.VAlignment.Center, 0, 0, 0, 0, 313, 68);
            this.uiTextBoxFtpHostFolder.Name = "uiTextBoxFtpHostFolder";
            this.uiTextBoxFtpHostFolder.TabIndex = 1;
            // 
            // uiTextBoxButton4
            // 
            this.uiTextBoxButton4.Action = Renvaren.UIElements.TextBoxAction.Clear;
            this.uiTextBoxButton4.BackColor = System.Drawing.Color.Transparent;
            this.uiTextBoxButton4.BorderThickness = 0;
            this.uiTextBoxButton4.HorizontalAlignment = Renvaren.UIElements.HAlignment.Right;
            this.uiTextBoxButton4.Name = "uiTextBoxButton4";
            this.uiTextBoxButton4.PressedBackground.BackColor = System.Drawing.Color.Transparent;
            this.uiTextBoxButton4.Size = new System.Drawing.Size(35, 35);
            this.uiTextBoxButton4.StateIcon = Renvaren.UIElements.StateIcon.Cross;
            this.uiTextBoxButton4.VisibleMode = Renvaren.UIElements.UITextBoxButtonVisibleMode.WhenNotEmpty;
            // 
            // uiLabelDelTxPdfAfterDays
            // 
            this.uiLabelDelTxPdfAfterDays.DisabledText.ForeColor = System.Drawing.Color.DarkGray;
            this.uiLabelDelTxPdfAfterDays.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Center, Renvaren.UIElements.VAlignment.Center, 0, 0, 0, 0, 239, 68);
            this.uiLabelDelTxPdfAfterDays.Name = "uiLabelDelTxPdfAfterDays";
            this.uiLabelDelTxPdfAfterDays.TabIndex = 3;
            this.uiLabelDelTxPdfAfterDays.Text = "Delete transmitted csv after days number";
            // 
            // uiTextBoxDelTxPdfAfterDays
            // 
            this.uiTextBoxDelTxPdfAfterDays.Buttons.Add(this.uiTextBoxButton10);
            this.uiTextBoxDelTxPdfAfterDays.DataBindings.Add(new Renvaren.UIElements.ElementBinding("Text", "DelSentFileAfterDays", System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged, false));
            this.uiTextBoxDelTxPdfAfterDays.DataType = AdvUIControls.AdvUITextBox.DataTypeEnum.NUMERIC;
            this.uiTextBoxDelTxPdfAfterDays.DisabledText.ForeColor = System.Drawing.Color.DarkGray;
            this.uiTextBoxDelTxPdfAfterDays.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Center, Renvaren.UIElements.VAlignment.Center, 0, 0, 0, 0, 313, 68);
            this.uiTextBoxDelTxPdfAfterDays.Name = "uiTextBoxDelTxPdfAfterDays";
            this.uiTextBoxDelTxPdfAfterDays.TabIndex = 1;
            // 
            // uiTextBoxButton10
            // 
            this.uiTextBoxButton10.Action = Renvaren.UIElements.TextBoxAction.Clear;
            this.uiTextBoxButton10.BackColor = System.Drawing.Color.Transparent;
            this.uiTextBoxButton10.BorderThickness = 0;
            this.uiTextBoxButton10.HorizontalAlignment = Renvaren.UIElements.HAlignment.Right;
            this.uiTextBoxButton10.Name = "uiTextBoxButton10";
            this.uiTextBoxButton10.PressedBackground.BackColor = System.Drawing.Color.Transparent;
            this.uiTextBoxButton10.Size = new System.Drawing.Size(35, 35);
            this.uiTextBoxButton10.StateIcon = Renvaren.UIElements.StateIcon.Cross;
            this.uiTextBoxButton10.VisibleMode = Renvaren.UIElements.UITextBoxButtonVisibleMode.WhenNotEmpty;
            // 
            // uiButtonFtpConfig
            // 
            this.uiButtonFtpConfig.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Center, Renvaren.UIElements.VAlignment.Center, 0, 0, 0, 0, 313, 68);
            this.uiButtonFtpConfig.Name = "uiButtonFtpConfig";
            this.uiButtonFtpConfig.SmartImage = ((System.Drawing.Image)(resources.GetObject("uiButtonFtpConfig.SmartImage")));
            this.uiButtonFtpConfig.TabIndex = 16;
            this.uiButtonFtpConfig.Text = "FTP configuration";
            this.uiButtonFtpConfig.Click += new Renvaren.UIElements.UIMouseEventHandler(this.uiButtonFtpConfig_Click);
            // 
            // uiLabelEnableFtp
            // 
            this.uiLabelEnableFtp.DisabledText.ForeColor = System.Drawing.Color.DarkGray;
            this.uiLabelEnableFtp.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Center, Renvaren.UIElements.VAlignment.Center, 0, 0, 0, 0, 239, 68);
            this.uiLabelEnableFtp.Name = "uiLabelEnableFtp";
            this.uiLabelEnableFtp.TabIndex = 17;
            this.uiLabelEnableFtp.Text = "Send to server FTP";
            // 
            // pSwitchEnableFtp
            // 
            this.pSwitchEnableFtp.CheckAlign = Renvaren.Drawing.Alignment.MiddleLeft;
            this.pSwitchEnableFtp.DataBindings.Add(new Renvaren.UIElements.ElementBinding("Checked", "Enabled", System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged, false));
            this.pSwitchEnableFtp.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Center, Renvaren.UIElements.VAlignment.Center, 0, 0, 0, 0, 313, 68);
            this.pSwitchEnableFtp.Name = "pSwitchEnableFtp";
            this.pSwitchEnableFtp.TabIndex = 9;
            this.pSwitchEnableFtp.CheckedChanged += new System.EventHandler(this.pSwitchEnableFtp_CheckedChanged);
            // 
            // WeighingExportForm
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.ClientSize = new System.Drawing.Size(640, 480);
            this.ControlBox = false;
            this.Controls.Add(this.uiElementPanelControl);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "WeighingExportForm";
            this.Text = "Automatic weighing archive CSV export";
            this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
            this.Load += new System.EventHandler(this.formLoad);
            this.uiElementPanelControl.ResumeElementLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private AdvUIControls.AdvUIElementPanelControl uiElementPanelControl;
        private AdvUIControls.AdvUICaption uiLabelCaption;
        private Renvaren.UIElements.UIUniformGrid uiUniformGridCmd;
        private AccessLvl.AdvUIButton uiButtonExit;
        private AccessLvl.AdvUIButton uiButtonSave;
        private Renvaren.UIElements.UIPagePanel uiPagePanel1;
        private Renvaren.UIElements.UIPagePanel uiPagePanel2;
        private Renvaren.UIElements.UIGridPanel uiGridPanel1;
        private AdvUIControls.AdvUIButton pBtnNext;
        private Renvaren.UIElements.UIGridPanel uiGridPanel2;
        private Renvaren.UIElements.UIGridPanel uiGridPanelParameters2;
        private AdvUIControls.AdvUILabel pEnableEmail;
        private AdvUIControls.AdvUICheckBox pSwitchEnableMail;
        private AdvUIControls.AdvUILabel pLblTo;
        private AdvUIControls.AdvUITextBox pTxtMailTo;
        private Renvaren.UIElements.UITextBoxButton uiTextBoxButton5;
        private AdvUIControls.AdvUILabel pLblCc;
        private AdvUIControls.AdvUITextBox pTxtCc;
        private Renvaren.UIElements.UITextBoxButton uiTextBoxButton6;
        private AdvUIControls.AdvUILabel pLblBcc;
        private AdvUIControls.AdvUITextBox pTxtBcc;
        private Renvaren.UIElements.UITextBoxButton uiTextBoxButton7;
        private AdvUIControls.AdvUILabel pLblSubject;
        private AdvUIControls.AdvUITextBox pTxtSubject;
        private Renvaren.UIElements.UITextBoxButton uiTextBoxButton1;
        private AdvUIControls.AdvUILabel advUILabel2;
        private AdvUIControls.AdvUITextBox pTxtText;
        private Renvaren.UIElements.UITextBoxButton uiTextBoxButton2;
        private AdvUIControls.AdvUIButton pBtnPrev;
        private Renvaren.UIElements.UIGridPanel uiGridPanelParameters1;
        private AdvUIControls.AdvUIButton btnNext2;
        private Renvaren.UIElements.UIGridPanel uiGridPanel3;
        private AdvUIControls.AdvUIButton btnPrev2;
        private Renvaren.UIElements.UIGridPanel uiGridPanelParameters3;
        private AdvUIControls.AdvUILabel uiLabelFtpHostFolder;
        private AdvUIControls.AdvUITextBox uiTextBoxFtpHostFolder;
        private Renvaren.UIElements.UITextBoxButton uiTextBoxButton4;
        private AdvUIControls.AdvUILabel uiLabelDelTxPdfAfterDays;
        private AdvUIControls.AdvUITextBox uiTextBoxDelTxPdfAfterDays;
        private Renvaren.UIElements.UITextBoxButton uiTextBoxButton10;
        private AdvUIControls.AdvUIButton uiButtonFtpConfig;
        private AdvUIControls.AdvUILabel uiLabelEnableFtp;
        private AdvUIControls.AdvUICheckBox pSwitchEnableFtp;
        private Renvaren.UIElements.UIGridPanel uiGridPanelDevice;
        private AdvUIControls.AdvUILabel advUILabel3;
        private AdvUIControls.AdvUIComboBox pComboDevice;
        private AdvUIControls.AdvUICheckBox pSwitchEnableExport;
        private AdvUIControls.AdvUICheckBox chkDeleteAfterExport;
        private AdvUIControls.AdvUIRadioButton pRadioNrWeighing;
        private AdvUIControls.AdvUITextBox pTxtWeighing;
        private Renvaren.UIElements.UITextBoxButton uiTextBoxButton8;
        private AdvUIControls.AdvUIRadioButton pRadioHour;
        private AdvUIControls.AdvUITextBox pTxtHour;
        private Renvaren.UIElements.UITextBoxButton uiTextBoxButton9;
        private AdvUIControls.AdvUIRadioButton pRadioTime;
        private AdvUIControls.AdvUITextBox pTxtTime;
        private Renvaren.UIElements.UITextBoxButton uiTextBoxButton3;
        private AdvUIControls.AdvUILabel uiLabelExportsNumber;
        private AdvUIControls.AdvUITextBox pTxtExportsNumber;
        private Renvaren.UIElements.UITextBoxButton uiTextBoxButton11;
        private AdvUIControls.AdvUILabel uiLabelDeleteOldWeighings;
        private AdvUIControls.AdvUITextBox uiTextDeleteOldWeighings;
        private Renvaren.UIElements.UITextBoxButton uiTextBoxButton12;
    }
}
