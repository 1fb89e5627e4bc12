namespace CbScaleConfiguration.Form.Scale
{
    partial class NewScaleForm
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

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(NewScaleForm));
            this.uiElementPanelControl1 = new DorteTor.AdvUIControls.AdvUIElementPanelControl();
            this.pRadioGrid = new Renvaren.UIElements.UIGridPanel();
            this.pScaleLabel = new DorteTor.AdvUIControls.AdvUICaption();
            this.pBtnInternal = new DorteTor.AdvUIControls.AdvUIRadioButton();
            this.pBtnSerial = new DorteTor.AdvUIControls.AdvUIRadioButton();
            this.pBtnNetwork = new DorteTor.AdvUIControls.AdvUIRadioButton();
            this.pBtnSum = new DorteTor.AdvUIControls.AdvUIRadioButton();
            this.pBtnSumCfg = new DorteTor.AdvUIControls.AdvUIRadioButton();
            this.uiUniformGrid1 = new Renvaren.UIElements.UIUniformGrid();
            this.pBtnCancel = new DorteTor.AdvUIControls.AdvUIButton();
            this.pBtnConfirm = new DorteTor.AdvUIControls.AdvUIButton();
            this.pBtnEmulaAD = new DorteTor.AdvUIControls.AdvUIRadioButton();
            this.uiTextBoxButton1 = new Renvaren.UIElements.UITextBoxButton();
            this.uiElementPanelControl1.SuspendElementLayout();
            this.SuspendLayout();
            // 
            // uiElementPanelControl1
            // 
            this.uiElementPanelControl1.Children.Add(this.pRadioGrid);
            resources.ApplyResources(this.uiElementPanelControl1, "uiElementPanelControl1");
            this.uiElementPanelControl1.Name = "uiElementPanelControl1";
            // 
            // pRadioGrid
            // 
            this.pRadioGrid.Children.Add(this.pScaleLabel, 0, 0);
            this.pRadioGrid.Children.Add(this.pBtnInternal, 0, 1);
            this.pRadioGrid.Children.Add(this.pBtnSerial, 0, 2);
            this.pRadioGrid.Children.Add(this.pBtnNetwork, 0, 3);
            this.pRadioGrid.Children.Add(this.pBtnSum, 0, 5);
            this.pRadioGrid.Children.Add(this.pBtnSumCfg, 0, 6);
            this.pRadioGrid.Children.Add(this.uiUniformGrid1, 0, 8);
            this.pRadioGrid.Children.Add(this.pBtnEmulaAD, 0, 4);
            this.pRadioGrid.Columns.Add(new Renvaren.UIElements.GridLinePosition(100D, Renvaren.UIElements.GridLineValueType.Percent, true));
            this.pRadioGrid.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Stretch, Renvaren.UIElements.VAlignment.Stretch, 0, 0, 0, 0, 640, 480);
            this.pRadioGrid.Name = "pRadioGrid";
            this.pRadioGrid.Rows.Add(new Renvaren.UIElements.GridLinePosition(40D, Renvaren.UIElements.GridLineValueType.Absolute, true));
            this.pRadioGrid.Rows.Add(new Renvaren.UIElements.GridLinePosition(50D, Renvaren.UIElements.GridLineValueType.Absolute, true));
            this.pRadioGrid.Rows.Add(new Renvaren.UIElements.GridLinePosition(50D, Renvaren.UIElements.GridLineValueType.Absolute, true));
            this.pRadioGrid.Rows.Add(new Renvaren.UIElements.GridLinePosition(50D, Renvaren.UIElements.GridLineValueType.Absolute, true));
            this.pRadioGrid.Rows.Add(new Renvaren.UIElements.GridLinePosition(50D, Renvaren.UIElements.GridLineValueType.Absolute, true));
            this.pRadioGrid.Rows.Add(new Renvaren.UIElements.GridLinePosition(50D, Renvaren.UIElements.GridLineValueType.Absolute, true));
            this.pRadioGrid.Rows.Add(new Renvaren.UIElements.GridLinePosition(50D, Renvaren.UIElements.GridLineValueType.Absolute, true));
            this.pRadioGrid.Rows.Add(new Renvaren.UIElements.GridLinePosition(100D, Renvaren.UIElements.GridLineValueType.Percent, true));
            this.pRadioGrid.Rows.Add(new Renvaren.UIElements.GridLinePosition(60D, Renvaren.UIElements.GridLineValueType.Absolute, true));
            // 
            // pScaleLabel
            // 
            this.pScaleLabel.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Stretch, Renvaren.UIElements.VAlignment.Stretch, 0, 0, 0, 0, 640, 40);
            this.pScaleLabel.Name = "pScaleLabel";
            resources.ApplyResources(this.pScaleLabel, "pScaleLabel");
            // 
            // pBtnInternal
            // 
            this.pBtnInternal.Checked = true;
            resources.ApplyResources(this.pBtnInternal, "pBtnInternal");
            this.pBtnInternal.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Stretch, Renvaren.UIElements.VAlignment.Stretch, 0, 0, 0, 0, 640, 50);
            this.pBtnInternal.Name = "pBtnInternal";
            this.pBtnInternal.Padding = new Renvaren.UIElements.Thickness(20, 0, 20, 0);
            this.pBtnInternal.TabIndex = 1;
            // 
            // pBtnSerial
            // 
            resources.ApplyResources(this.pBtnSerial, "pBtnSerial");
            this.pBtnSerial.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Stretch, Renvaren.UIElements.VAlignment.Stretch, 0, 0, 0, 0, 640, 50);
            this.pBtnSerial.Name = "pBtnSerial";
            this.pBtnSerial.Padding = new Renvaren.UIElements.Thickness(20, 0, 20, 0);
            this.pBtnSerial.TabIndex = 2;
            // 
            // pBtnNetwork
            // 
            resources.ApplyResources(this.pBtnNetwork, "pBtnNetwork");
            this.pBtnNetwork.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Stretch, Renvaren.UIElements.VAlignment.Stretch, 0, 0, 0, 0, 640, 50);
            this.pBtnNetwork.Name = "pBtnNetwork";
            this.pBtnNetwork.Padding = new Renvaren.UIElements.Thickness(20, 0, 20, 0);
            this.pBtnNetwork.TabIndex = 4;
            // 
            // pBtnSum
            // 
            this.pBtnSum.Enabled = false;
            resources.ApplyResources(this.pBtnSum, "pBtnSum");
            this.pBtnSum.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Stretch, Renvaren.UIElements.VAlignment.Stretch, 0, 0, 0, 0, 640, 50);
            this.pBtnSum.Name = "pBtnSum";
            this.pBtnSum.Padding = new Renvaren.UIElements.Thickness(20, 0, 20, 0);
            this.pBtnSum.TabIndex = 3;
            // 
            // pBtnSumCfg
            // 
            this.pBtnSumCfg.Enabled = false;
            resources.ApplyResources(this.pBtnSumCfg, "pBtnSumCfg");
            this.pBtnSumCfg.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Stretch, Renvaren.UIElements.VAlignment.Stretch, 0, 0, 0, 0, 640, 50);
            this.pBtnSumCfg.Name = "pBtnSumCfg";
            this.pBtnSumCfg.Padding = new Renvaren.UIElements.Thickness(20, 0, 20, 0);
            this.pBtnSumCfg.TabIndex = 3;
            // 
            // uiUniformGrid1
            // 
            this.uiUniformGrid1.CellPadding = new Renvaren.UIElements.Thickness(5);
            this.uiUniformGrid1.Children.Add(this.pBtnCancel);
            this.uiUniformGrid1.Children.Add(this.pBtnConfirm);
            this.uiUniformGrid1.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Stretch, Renvaren.UIElements.VAlignment.Stretch, 0, 0, 0, 0, 640, 60);
            this.uiUniformGrid1.Name = "uiUniformGrid1";
            this.uiUniformGrid1.Rows = 1;
            this.uiUniformGrid1.TabIndex = 1;
            // 
            // pBtnCancel
            // 
            this.pBtnCancel.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Stretch, Renvaren.UIElements.VAlignment.Stretch, 0, 0, 0, 0, 310, 50);
            this.pBtnCancel.Name = "pBtnCancel";
            this.pBtnCancel.SmartImage = ((System.Drawing.Image)(resources.GetObject("pBtnCancel.SmartImage")));
            resources.ApplyResources(this.pBtnCancel, "pBtnCancel");
            this.pBtnCancel.Click += new Renvaren.UIElements.UIMouseEventHandler(this.pBtnCancel_Click);
            // 
            // pBtnConfirm
            // 
            this.pBtnConfirm.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Stretch, Renvaren.UIElements.VAlignment.Stretch, 0, 0, 0, 0, 310, 50);
            this.pBtnConfirm.Name = "pBtnConfirm";
            this.pBtnConfirm.SmartImage = ((System.Drawing.Image)(resources.GetObject("pBtnConfirm.SmartImage")));
            this.pBtnConfirm.TabIndex = 1;
            resources.ApplyResources(this.pBtnConfirm, "pBtnConfirm");
            this.pBtnConfirm.Click += new Renvaren.UIElements.UIMouseEventHandler(this.pBtnConfirm_Click);
            // 
            // pBtnEmulaAD
            // 
            resources.ApplyResources(this.pBtnEmulaAD, "pBtnEmulaAD");
            this.pBtnEmulaAD.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Stretch, Renvaren.UIElements.VAlignment.Stretch, 0, 0, 0, 0, 640, 50);
            this.pBtnEmulaAD.Name = "pBtnEmulaAD";
            this.pBtnEmulaAD.Padding = new Renvaren.UIElements.Thickness(20, 0, 20, 0);
            this.pBtnEmulaAD.TabIndex = 4;
            // 
            // uiTextBoxButton1
            // 
            this.uiTextBoxButton1.Action = Renvaren.UIElements.TextBoxAction.Clear;
            this.uiTextBoxButton1.BackColor = System.Drawing.Color.Transparent;
            this.uiTextBoxButton1.BorderThickness = 0;
            this.uiTextBoxButton1.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Right, Renvaren.UIElements.VAlignment.Center, 0, 0, 0, 0, 18, 18);
            this.uiTextBoxButton1.Name = "uiTextBoxButton1";
            this.uiTextBoxButton1.PressedBackground.BackColor = System.Drawing.Color.Transparent;
            this.uiTextBoxButton1.StateIcon = Renvaren.UIElements.StateIcon.Clear;
            this.uiTextBoxButton1.VisibleMode = Renvaren.UIElements.UITextBoxButtonVisibleMode.WhileEditing;
            // 
            // NewScaleForm
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            resources.ApplyResources(this, "$this");
            this.ControlBox = false;
            this.Controls.Add(this.uiElementPanelControl1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "NewScaleForm";
            this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
            this.uiElementPanelControl1.ResumeElementLayout(false);
            this.ResumeLayout(false);
        }

        private DorteTor.AdvUIControls.AdvUIElementPanelControl uiElementPanelControl1;
        private Renvaren.UIElements.UITextBoxButton uiTextBoxButton1;
        private Renvaren.UIElements.UIGridPanel pRadioGrid;
        private DorteTor.AdvUIControls.AdvUICaption pScaleLabel;
        private DorteTor.AdvUIControls.AdvUIRadioButton pBtnInternal;
        private DorteTor.AdvUIControls.AdvUIRadioButton pBtnSerial;
        private DorteTor.AdvUIControls.AdvUIRadioButton pBtnNetwork;
        private DorteTor.AdvUIControls.AdvUIRadioButton pBtnSum;
        private DorteTor.AdvUIControls.AdvUIRadioButton pBtnSumCfg;
        private DorteTor.AdvUIControls.AdvUIRadioButton pBtnEmulaAD;
        private Renvaren.UIElements.UIUniformGrid uiUniformGrid1;
        private DorteTor.AdvUIControls.AdvUIButton pBtnCancel;
        private DorteTor.AdvUIControls.AdvUIButton pBtnConfirm;
    }
}
