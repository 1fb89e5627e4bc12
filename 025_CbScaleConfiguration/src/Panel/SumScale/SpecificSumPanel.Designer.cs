namespace CbScaleConfiguration.Panel.SumScale
{
    #region Using

    using System;
    using Renvaren.UIElements;
    using DorteTor.AdvUIControls;

    #endregion

    internal partial class SpecificSumPanel : UIUserPanel
    {
        #region Fields

        private System.ComponentModel.IContainer components = null;

        #endregion

        #region Constructor & Destructor

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null) {
                components.Dispose();
            }

            base.Dispose(disposing);
        }

        #endregion

        #region Functions

        #region InitializeComponent

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SpecificSumPanel));
            this.pGridSpecific = new Renvaren.UIElements.UIGridPanel();
            this.pLblNSomme = new AdvUILabel();
            this.pTxtTLet = new AdvUITextBox();
            this.uiTextBoxButton12 = new Renvaren.UIElements.UITextBoxButton();
            this.pLblGESTPS = new AdvUILabel();
            this.pLblGESTTARA = new AdvUILabel();
            this.pSwitchTBLOC = new AdvUISwitchButton();
            this.pComboGESTPS = new AdvUIComboBox();
            this.pComboGESTTARA = new AdvUIComboBox();
            this.pLblTBLOC = new AdvUILabel();
            this.pLblTitle = new AdvUICaption();
            this.SuspendLayout();
            // 
            // pGridSpecific
            // 
            this.pGridSpecific.CellPadding = new Renvaren.UIElements.Thickness(5, 5, 5, 5);
            this.pGridSpecific.Children.Add(this.pLblNSomme, 0, 0);
            this.pGridSpecific.Children.Add(this.pTxtTLet, 1, 0);
            this.pGridSpecific.Children.Add(this.pLblGESTPS, 0, 1);
            this.pGridSpecific.Children.Add(this.pLblGESTTARA, 0, 3);
            this.pGridSpecific.Children.Add(this.pSwitchTBLOC, 1, 2);
            this.pGridSpecific.Children.Add(this.pComboGESTPS, 1, 1);
            this.pGridSpecific.Children.Add(this.pComboGESTTARA, 1, 3);
            this.pGridSpecific.Children.Add(this.pLblTBLOC, 0, 2);
            this.pGridSpecific.Columns.Add(new Renvaren.UIElements.GridLinePosition(110D, Renvaren.UIElements.GridLineValueType.Star, true));
            this.pGridSpecific.Columns.Add(new Renvaren.UIElements.GridLinePosition(100D, Renvaren.UIElements.GridLineValueType.Star, true));
            this.pGridSpecific.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Stretch, Renvaren.UIElements.VAlignment.Stretch, 5, 45, 5, 5, 630, 430);
            this.pGridSpecific.Name = "pGridSpecific";
            this.pGridSpecific.Rows.Add(new Renvaren.UIElements.GridLinePosition(100D, Renvaren.UIElements.GridLineValueType.Star, true));
            this.pGridSpecific.Rows.Add(new Renvaren.UIElements.GridLinePosition(100D, Renvaren.UIElements.GridLineValueType.Star, true));
            this.pGridSpecific.Rows.Add(new Renvaren.UIElements.GridLinePosition(100D, Renvaren.UIElements.GridLineValueType.Star, true));
            this.pGridSpecific.Rows.Add(new Renvaren.UIElements.GridLinePosition(100D, Renvaren.UIElements.GridLineValueType.Star, true));
            this.pGridSpecific.Rows.Add(new Renvaren.UIElements.GridLinePosition(100D, Renvaren.UIElements.GridLineValueType.Star, true));
            // 
            // pLblNSomme
            // 
            this.pLblNSomme.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Stretch, Renvaren.UIElements.VAlignment.Stretch, 0, 0, 0, 0, 320, 76);
            this.pLblNSomme.Name = "pLblNSomme";
            this.pLblNSomme.TabIndex = 4;
            resources.ApplyResources(this.pLblNSomme, "pLblNSomme");
            this.pLblNSomme.TextAlignment = Renvaren.Drawing.Alignment.MiddleLeft;
            // 
            // pTxtTLet
            // 
            this.pTxtTLet.Buttons.Add(this.uiTextBoxButton12);
            this.pTxtTLet.DataBindings.Add(new Renvaren.UIElements.ElementBinding("Text", "PARAM_NSOMME", System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged, false));
            this.pTxtTLet.DataType = DorteTor.AdvUIControls.AdvUITextBox.DataTypeEnum.NUMERIC;
            this.pTxtTLet.DefaultText = "10";
            this.pTxtTLet.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Stretch, Renvaren.UIElements.VAlignment.Stretch, 0, 0, 0, 0, 290, 76);
            this.pTxtTLet.MaxLength = 3;
            this.pTxtTLet.MaxValue = 255;
            this.pTxtTLet.MinValue = 0;
            this.pTxtTLet.Name = "pTxtTLet";
            this.pTxtTLet.TabIndex = 5;
            // 
            // uiTextBoxButton12
            // 
            this.uiTextBoxButton12.Action = Renvaren.UIElements.TextBoxAction.Clear;
            this.uiTextBoxButton12.BackColor = System.Drawing.Color.Transparent;
            this.uiTextBoxButton12.BorderThickness = 0;
            this.uiTextBoxButton12.HorizontalAlignment = Renvaren.UIElements.HAlignment.Right;
            this.uiTextBoxButton12.Name = "uiTextBoxButton12";
            this.uiTextBoxButton12.PressedBackground.BackColor = System.Drawing.Color.Transparent;
            this.uiTextBoxButton12.Size = new System.Drawing.Size(18, 18);
            this.uiTextBoxButton12.StateIcon = Renvaren.UIElements.StateIcon.Clear;
            this.uiTextBoxButton12.VisibleMode = Renvaren.UIElements.UITextBoxButtonVisibleMode.WhileFocused;
            // 
            // pLblGESTPS
            // 
            this.pLblGESTPS.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Stretch, Renvaren.UIElements.VAlignment.Stretch, 0, 0, 0, 0, 320, 76);
            this.pLblGESTPS.Name = "pLblGESTPS";
            this.pLblGESTPS.TabIndex = 4;
            resources.ApplyResources(this.pLblGESTPS, "pLblGESTPS");
            this.pLblGESTPS.TextAlignment = Renvaren.Drawing.Alignment.MiddleLeft;
            // 
            // pLblGESTTARA
            // 
            this.pLblGESTTARA.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Stretch, Renvaren.UIElements.VAlignment.Stretch, 0, 0, 0, 0, 320, 76);
            this.pLblGESTTARA.Name = "pLblGESTTARA";
            this.pLblGESTTARA.TabIndex = 4;
            resources.ApplyResources(this.pLblGESTTARA, "pLblGESTTARA");
            this.pLblGESTTARA.TextAlignment = Renvaren.Drawing.Alignment.MiddleLeft;
            // 
            // pSwitchTBLOC
            // 
            this.pSwitchTBLOC.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Stretch, Renvaren.UIElements.VAlignment.Stretch, 0, 0, 0, 0, 75, 24);
            this.pSwitchTBLOC.Name = "pSwitchTBLOC";
            this.pSwitchTBLOC.TabIndex = 7;            
            // 
            // pComboGESTPS
            // 
            this.pComboGESTPS.DataBindings.Add(new Renvaren.UIElements.ElementBinding("SelectedValue", "PARAM_GESTPS", System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged, false));
            this.pComboGESTPS.DisplayMember = "Translated";
            this.pComboGESTPS.IsFocusable = false;
            this.pComboGESTPS.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Stretch, Renvaren.UIElements.VAlignment.Stretch, 0, 0, 0, 0, 290, 76);
            this.pComboGESTPS.Name = "pComboGESTPS";
            this.pComboGESTPS.TabIndex = 1;
            this.pComboGESTPS.ValueMember = "Value";
            // 
            // pComboGESTTARA
            // 
            this.pComboGESTTARA.DataBindings.Add(new Renvaren.UIElements.ElementBinding("SelectedValue", "PARAM_GESTTARA", System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged, false));
            this.pComboGESTTARA.DisplayMember = "Translated";
            this.pComboGESTTARA.IsFocusable = false;
            this.pComboGESTTARA.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Stretch, Renvaren.UIElements.VAlignment.Stretch, 0, 0, 0, 0, 290, 76);
            this.pComboGESTTARA.Name = "pComboGESTTARA";
            this.pComboGESTTARA.TabIndex = 1;
            this.pComboGESTTARA.ValueMember = "Value";
            // 
            // pLblTBLOC
            // 
            this.pLblTBLOC.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Stretch, Renvaren.UIElements.VAlignment.Stretch, 0, 0, 0, 0, 320, 76);
            this.pLblTBLOC.Name = "pLblTBLOC";
            this.pLblTBLOC.TabIndex = 4;
            resources.ApplyResources(this.pLblTBLOC, "pLblTBLOC");
            this.pLblTBLOC.TextAlignment = Renvaren.Drawing.Alignment.MiddleLeft;
            // 
            // pLblTitle
            // 
            this.pLblTitle.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Center, Renvaren.UIElements.VAlignment.Top, 0, 0, 0, 0, 640, 40);
            this.pLblTitle.Name = "pLblTitle";
            this.pLblTitle.TabIndex = 1;
            resources.ApplyResources(this.pLblTitle, "pLblTitle");
            // 
            // SpecificSumPanel
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
            this.Children.Add(this.pGridSpecific);
            this.Children.Add(this.pLblTitle);
            this.Size = new System.Drawing.Size(640, 480);
            this.ResumeLayout();
        }

        #endregion

        public void InitKeyboard(AdvKeyboard pKey)
        {
            pTxtTLet.SetVirtualKeyboard(pKey);
        }

        #endregion

        #region Properties
        #endregion

        #region Events
        #endregion

        #region Attributes
        private Renvaren.UIElements.UIGridPanel pGridSpecific;
        private AdvUILabel pLblNSomme;
        private AdvUITextBox pTxtTLet;        
        private AdvUILabel pLblGESTPS;
        private AdvUILabel pLblGESTTARA;
        private AdvUISwitchButton pSwitchTBLOC;
        private AdvUIComboBox pComboGESTPS;
        private AdvUIComboBox pComboGESTTARA;
        private AdvUILabel pLblTBLOC;
        #endregion
        public AdvUICaption pLblTitle;
        private UITextBoxButton uiTextBoxButton12;
    }
}
