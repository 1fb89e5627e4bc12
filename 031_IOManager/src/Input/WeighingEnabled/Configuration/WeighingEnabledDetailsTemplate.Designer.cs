namespace IO_Manager.Input.WeighingEnabled.Configuration
{
    using AdvUIControls;
    using Renvaren.UIElements;
    
    public partial class WeighingEnabledDetailsTemplate
    {
        private System.ComponentModel.IContainer components = null;
        private UIGridPanel uiGridPanelBack;
        private AdvUIControls.AdvUILabel uiLabelInstanceTxt;
        private AdvUIControls.AdvUILabel uiLabelInstance;
        private AdvUIControls.AdvUILabel uiLabelInputTxt;
        private AdvUIControls.AdvUILabel uiLabelInput;
        private AdvUIControls.AdvUILabel uiLabelScaleTxt;
        private AdvUIControls.AdvUILabel uiLabelScale;
        private AdvUIControls.AdvUILabel uiLabelRemoteEnable;
        private AdvUIControls.AdvUILabel advUILabel3;
        private AdvUIControls.AdvUILabel advUILabel1;
        private AdvUIControls.AdvUILabel advUILabel2;
        private AdvUIControls.AdvUICheckBox uiCheckBoxRemoteEnable;
        private AdvUIControls.AdvUILabel uiLabelRemoteIp;
        private AdvUIControls.AdvUILabel uiTxtRemoteIp;
        private AdvUIControls.AdvUILabel uiLabelRemotePort;
        private AdvUIControls.AdvUILabel uiTxtRemotePort;
        private AdvUIControls.AdvUILabel uiLabelRemoteInput;
        private AdvUIControls.AdvUILabel uiTxtRemoteInput;
    
        public WeighingEnabledDetailsTemplate()
        {
            this.InitializeComponent();
            this.uiLabelInstanceTxt.Text = InputEnableWeighingCfgDbManager.InputEnableWeighingCfgDbMgr.GetCaption("Instance");
            this.uiLabelScaleTxt.Text = InputEnableWeighingCfgDbManager.InputEnableWeighingCfgDbMgr.GetCaption("ScaleAlias");
            this.uiLabelInputTxt.Text = InputEnableWeighingCfgDbManager.InputEnableWeighingCfgDbMgr.GetCaption("InputNumber");
            this.uiLabelRemoteEnable.Text = Localization.Resource.txt_RemotePhotocellEnable;
            this.uiLabelRemoteIp.Text = Localization.Resource.txt_RemoteTerminalIp;
            this.uiLabelRemotePort.Text = Localization.Resource.txt_RemoteTerminalPort;
        }
        
        protected override void OnMouseDown(UIMouseEventArgs e)
        {
            AdvUIControls.Media.Beeper.Instance.Play();
            base.OnMouseDown(e);
        }
        
        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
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
        private void InitializeComponent()
        {
            this.uiGridPanelBack = new Renvaren.UIElements.UIGridPanel();
            this.uiLabelInstanceTxt = new AdvUIControls.AdvUILabel();
            this.uiLabelInstance = new AdvUIControls.AdvUILabel();
            this.uiLabelInputTxt = new AdvUIControls.AdvUILabel();
            this.uiLabelInput = new AdvUIControls.AdvUILabel();
            this.uiLabelScaleTxt = new AdvUIControls.AdvUILabel();
            this.uiLabelScale = new AdvUIControls.AdvUILabel();
            this.uiLabelRemoteEnable = new AdvUIControls.AdvUILabel();
            this.advUILabel1 = new AdvUIControls.AdvUILabel();
            this.advUILabel2 = new AdvUIControls.AdvUILabel();
            this.advUILabel3 = new AdvUIControls.AdvUILabel();
            this.uiCheckBoxRemoteEnable = new AdvUIControls.AdvUICheckBox();
            this.uiLabelRemoteIp = new AdvUIControls.AdvUILabel();
            this.uiTxtRemoteIp = new AdvUIControls.AdvUILabel();
            this.uiLabelRemotePort = new AdvUIControls.AdvUILabel();
            this.uiTxtRemotePort = new AdvUIControls.AdvUILabel();
            this.uiLabelRemoteInput = new AdvUIControls.AdvUILabel();
            this.uiTxtRemoteInput = new AdvUIControls.AdvUILabel();
            this.SuspendLayout();
            // 
            // uiGridPanelBack
            // 
            this.uiGridPanelBack.CellPadding = new Renvaren.UIElements.Thickness(5);
            this.uiGridPanelBack.Children.Add(this.uiLabelInstanceTxt, 0, 0);
            this.uiGridPanelBack.Children.Add(this.uiLabelInstance, 1, 0);
            this.uiGridPanelBack.Children.Add(this.uiLabelInputTxt, 0, 1);
            this.uiGridPanelBack.Children.Add(this.uiLabelInput, 1, 1);
            this.uiGridPanelBack.Children.Add(this.uiLabelScaleTxt, 0, 2);
            this.uiGridPanelBack.Children.Add(this.uiLabelScale, 1, 2);
            this.uiGridPanelBack.Children.Add(this.uiLabelRemoteEnable, 0, 3);
            this.uiGridPanelBack.Children.Add(this.uiCheckBoxRemoteEnable, 1, 3);
            this.uiGridPanelBack.Children.Add(this.uiLabelRemoteIp, 0, 4);
            this.uiGridPanelBack.Children.Add(this.uiTxtRemoteIp, 1, 4);
            this.uiGridPanelBack.Children.Add(this.uiLabelRemotePort, 0, 5);
            this.uiGridPanelBack.Children.Add(this.uiTxtRemotePort, 1, 5);
            this.uiGridPanelBack.Children.Add(this.uiLabelRemoteInput, 0, 6);
            this.uiGridPanelBack.Children.Add(this.uiTxtRemoteInput, 1, 6);
            this.uiGridPanelBack.Columns.Add(new Renvaren.UIElements.GridLinePosition(100, GridLineValueType.Fraction, true));
            this.uiGridPanelBack.Columns.Add(new Renvaren.UIElements.GridLinePosition(100, GridLineValueType.Fraction, true));
            this.uiGridPanelBack.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Stretch, Renvaren.UIElements.VAlignment.Stretch, 0, 0, 0, 0, 524, 344);
            this.uiGridPanelBack.Name = "uiGridPanelBack";
            this.uiGridPanelBack.Rows.Add(new Renvaren.UIElements.GridLinePosition(100, GridLineValueType.Fraction, true));
            this.uiGridPanelBack.Rows.Add(new Renvaren.UIElements.GridLinePosition(100, GridLineValueType.Fraction, true));
            this.uiGridPanelBack.Rows.Add(new Renvaren.UIElements.GridLinePosition(100, GridLineValueType.Fraction, true));
            this.uiGridPanelBack.Rows.Add(new Renvaren.UIElements.GridLinePosition(100, GridLineValueType.Fraction, true));
            this.uiGridPanelBack.Rows.Add(new Renvaren.UIElements.GridLinePosition(100, GridLineValueType.Fraction, true));
            this.uiGridPanelBack.Rows.Add(new Renvaren.UIElements.GridLinePosition(100, GridLineValueType.Fraction, true));
            this.uiGridPanelBack.Rows.Add(new Renvaren.UIElements.GridLinePosition(100, GridLineValueType.Fraction, true));
            // 
            // uiLabelInstanceTxt
            // 
            this.uiLabelInstanceTxt.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Stretch, Renvaren.UIElements.VAlignment.Stretch, 0, 0, 0, 0, 252, 39);
            this.uiLabelInstanceTxt.Name = "uiLabelInstanceTxt";
            this.uiLabelInstanceTxt.Text = "Id";
            // 
            // uiLabelInstance
            // 
            this.uiLabelInstance.DataBindings.Add(new Renvaren.UIElements.ElementBinding("Text", "Instance", System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged, false));
            this.uiLabelInstance.Font = new System.Drawing.Font("Roboto Medium", 16F, System.Drawing.FontStyle.Regular);
            this.uiLabelInstance.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Stretch, Renvaren.UIElements.VAlignment.Stretch, 0, 0, 0, 0, 252, 39);
            this.uiLabelInstance.Name = "uiLabelInstance";
            this.uiLabelInstance.TabIndex = 1;
            // 
            // uiLabelInputTxt
            // 
            this.uiLabelInputTxt.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Stretch, Renvaren.UIElements.VAlignment.Stretch, 0, 0, 0, 0, 252, 39);
            this.uiLabelInputTxt.Name = "uiLabelInputTxt";
            this.uiLabelInputTxt.TabIndex = 2;
            this.uiLabelInputTxt.Text = "Input number";
            // 
            // uiLabelInput
            // 
            this.uiLabelInput.DataBindings.Add(new Renvaren.UIElements.ElementBinding("Text", "InputNumber", System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged, false));
            this.uiLabelInput.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Stretch, Renvaren.UIElements.VAlignment.Stretch, 0, 0, 0, 0, 252, 39);
            this.uiLabelInput.Name = "uiLabelInput";
            this.uiLabelInput.TabIndex = 3;
            // 
            // uiLabelScaleTxt
            // 
            this.uiLabelScaleTxt.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Stretch, Renvaren.UIElements.VAlignment.Stretch, 0, 0, 0, 0, 252, 39);
            this.uiLabelScaleTxt.Name = "uiLabelScaleTxt";
            this.uiLabelScaleTxt.TabIndex = 4;
            this.uiLabelScaleTxt.Text = "Scale alias";
            // 
            // uiLabelScale
            // 
            this.uiLabelScale.DataBindings.Add(new Renvaren.UIElements.ElementBinding("Text", "ScaleAlias", System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged, false));
            this.uiLabelScale.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Stretch, Renvaren.UIElements.VAlignment.Stretch, 0, 0, 0, 0, 252, 39);
            this.uiLabelScale.Name = "uiLabelScale";
            this.uiLabelScale.TabIndex = 5;
            // 
            // uiLabelRemoteEnable
            // 
            this.uiLabelRemoteEnable.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Stretch, Renvaren.UIElements.VAlignment.Stretch, 0, 0, 0, 0, 252, 39);
            this.uiLabelRemoteEnable.Name = "uiLabelRemoteEnable";
            this.uiLabelRemoteEnable.TabIndex = 2;
            this.uiLabelRemoteEnable.Text = "RemotePhotocellEnable";
            // 
            // advUILabel1
            // 
            this.advUILabel1.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Stretch, Renvaren.UIElements.VAlignment.Stretch, 0, 0, 0, 0, 252, 39);
            this.advUILabel1.Name = "advUILabel1";
            this.advUILabel1.TabIndex = 2;
            this.advUILabel1.Text = "RemotePhotocellEnable";
            // 
            // advUILabel2
            // 
            this.advUILabel2.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Stretch, Renvaren.UIElements.VAlignment.Stretch, 0, 0, 0, 0, 252, 39);
            this.advUILabel2.Name = "advUILabel2";
            this.advUILabel2.TabIndex = 2;
            this.advUILabel2.Text = "RemotePhotocellEnable";
            // 
            // advUILabel3
            // 
            this.advUILabel3.DataBindings.Add(new Renvaren.UIElements.ElementBinding("Text", "InputNumber", System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged, false));
            this.advUILabel3.Font = new System.Drawing.Font("Roboto Medium", 16F, System.Drawing.FontStyle.Regular);
            this.advUILabel3.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Stretch, Renvaren.UIElements.VAlignment.Stretch, 0, 0, 0, 0, 252, 39);
            this.advUILabel3.Name = "advUILabel3";
            this.advUILabel3.TabIndex = 3;
            // 
            // uiCheckBoxRemoteEnable
            // 
            this.uiCheckBoxRemoteEnable.DataBindings.Add(new Renvaren.UIElements.ElementBinding("Checked", "RemotePhotocellEnable", System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged, false));
            this.uiCheckBoxRemoteEnable.IsHitTestVisible = false;
            this.uiCheckBoxRemoteEnable.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Stretch, Renvaren.UIElements.VAlignment.Stretch, 0, 0, 0, 0, 252, 39);
            this.uiCheckBoxRemoteEnable.Name = "uiCheckBoxRemoteEnable";
            this.uiCheckBoxRemoteEnable.TabIndex = 6;

            // 
            // uiLabelRemoteIp
            // 
            this.uiLabelRemoteIp.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Stretch, Renvaren.UIElements.VAlignment.Stretch, 0, 0, 0, 0, 252, 39);
            this.uiLabelRemoteIp.Name = "uiLabelRemoteIp";
            this.uiLabelRemoteIp.TabIndex = 2;
            this.uiLabelRemoteIp.Text = "RemoteTerminalIp";
            // 
            // uiTxtRemoteIp
            // 
            this.uiTxtRemoteIp.DataBindings.Add(new Renvaren.UIElements.ElementBinding("Text", "RemoteTerminalIp", System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged, false));
            this.uiTxtRemoteIp.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Stretch, Renvaren.UIElements.VAlignment.Stretch, 0, 0, 0, 0, 252, 39);
            this.uiTxtRemoteIp.Name = "uiTxtRemoteIp";
            this.uiTxtRemoteIp.TabIndex = 3;
            // 
            // uiLabelRemotePort
            // 
            this.uiLabelRemotePort.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Stretch, Renvaren.UIElements.VAlignment.Stretch, 0, 0, 0, 0, 252, 39);
            this.uiLabelRemotePort.Name = "uiLabelRemotePort";
            this.uiLabelRemotePort.TabIndex = 2;
            this.uiLabelRemotePort.Text = "RemoteTerminalPort";
            // 
            // uiTxtRemotePort
            // 
            this.uiTxtRemotePort.DataBindings.Add(new Renvaren.UIElements.ElementBinding("Text", "RemoteTerminalPort", System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged, false));
            this.uiTxtRemotePort.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Stretch, Renvaren.UIElements.VAlignment.Stretch, 0, 0, 0, 0, 252, 39);
            this.uiTxtRemotePort.Name = "uiTxtRemotePort";
            this.uiTxtRemotePort.TabIndex = 5;
            // 
            // uiLabelRemoteInput
            // 
            this.uiLabelRemoteInput.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Stretch, Renvaren.UIElements.VAlignment.Stretch, 0, 0, 0, 0, 252, 39);
            this.uiLabelRemoteInput.Name = "uiLabelRemoteInput";
            this.uiLabelRemoteInput.TabIndex = 2;
            this.uiLabelRemoteInput.Text = "Input number";
            // 
            // uiTxtRemoteInput
            // 
            this.uiTxtRemoteInput.DataBindings.Add(new Renvaren.UIElements.ElementBinding("Text", "InputNumber", System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged, false));
            this.uiTxtRemoteInput.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Stretch, Renvaren.UIElements.VAlignment.Stretch, 0, 0, 0, 0, 252, 39);
            this.uiTxtRemoteInput.Name = "uiTxtRemoteInput";
            this.uiTxtRemoteInput.TabIndex = 3;
            // 
            // WeighingEnabledDetailsTemplate
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
            this.Children.Add(this.uiGridPanelBack);
            this.EnableScroll = false;
            this.Padding = new Renvaren.UIElements.Thickness(3);
            this.RoundedCornerRadius = 3;
            this.Size = new System.Drawing.Size(530, 350);
            this.ResumeLayout();
        }
        #endregion
    }
}
