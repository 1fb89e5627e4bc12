namespace CbScaleConfiguration.Panel.SumScale
{
    #region Using

    using System;
    using Renvaren.UIElements;
    using DorteTor.AdvUIControls;

    #endregion

    internal partial class SpecificCfgPanel : UIUserPanel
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SpecificCfgPanel));
            this.uiGridPanel1 = new Renvaren.UIElements.UIGridPanel();
            this.pLblTitle = new AdvUICaption();
            this.pGridSpecific = new Renvaren.UIElements.UIGridPanel();
            this.pLblNSomme = new AdvUILabel();
            this.pTxtTLet = new AdvUITextBox();
            this.uiTextBoxButton12 = new Renvaren.UIElements.UITextBoxButton();
            this.pLblSovSom = new AdvUILabel();
            this.pSwitchSovSom = new AdvUISwitchButton();
            this.pLblAzzBilSom = new AdvUILabel();
            this.pSwitchAzz = new AdvUISwitchButton();
            this.SuspendLayout();
            // 
            // uiGridPanel1
            // 
            this.uiGridPanel1.Children.Add(this.pLblTitle, 0, 0);
            this.uiGridPanel1.Children.Add(this.pGridSpecific, 0, 1);
            this.uiGridPanel1.Columns.Add(new Renvaren.UIElements.GridLinePosition(100D, Renvaren.UIElements.GridLineValueType.Star, true));
            this.uiGridPanel1.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Stretch, Renvaren.UIElements.VAlignment.Stretch, 0, 0, 0, 0, 640, 480);
            this.uiGridPanel1.Name = "uiGridPanel1";
            this.uiGridPanel1.Rows.Add(new Renvaren.UIElements.GridLinePosition(40D, Renvaren.UIElements.GridLineValueType.Pixel, true));
            this.uiGridPanel1.Rows.Add(new Renvaren.UIElements.GridLinePosition(100D, Renvaren.UIElements.GridLineValueType.Star, true));
            // 
            // pLblTitle
            // 
            this.pLblTitle.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Stretch, Renvaren.UIElements.VAlignment.Stretch, 0, 0, 0, 0, 640, 40);
            this.pLblTitle.Name = "pLblTitle";
            resources.ApplyResources(this.pLblTitle, "pLblTitle");
            // 
            // pGridSpecific
            // 
            this.pGridSpecific.CellPadding = new Renvaren.UIElements.Thickness(5, 5, 5, 5);
            this.pGridSpecific.Children.Add(this.pLblNSomme, 0, 0);
            this.pGridSpecific.Children.Add(this.pTxtTLet, 1, 0);
            this.pGridSpecific.Children.Add(this.pLblSovSom, 0, 1);
            this.pGridSpecific.Children.Add(this.pSwitchSovSom, 1, 1);
            this.pGridSpecific.Children.Add(this.pLblAzzBilSom, 0, 2);
            this.pGridSpecific.Children.Add(this.pSwitchAzz, 1, 2);
            this.pGridSpecific.Columns.Add(new Renvaren.UIElements.GridLinePosition(110D, Renvaren.UIElements.GridLineValueType.Star, true));
            this.pGridSpecific.Columns.Add(new Renvaren.UIElements.GridLinePosition(100D, Renvaren.UIElements.GridLineValueType.Star, true));
            this.pGridSpecific.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Stretch, Renvaren.UIElements.VAlignment.Stretch, 5, 5, 5, 5, 630, 430);
            this.pGridSpecific.Name = "pGridSpecific";
            this.pGridSpecific.Rows.Add(new Renvaren.UIElements.GridLinePosition(100D, Renvaren.UIElements.GridLineValueType.Star, true));
            this.pGridSpecific.Rows.Add(new Renvaren.UIElements.GridLinePosition(100D, Renvaren.UIElements.GridLineValueType.Star, true));
            this.pGridSpecific.Rows.Add(new Renvaren.UIElements.GridLinePosition(100D, Renvaren.UIElements.GridLineValueType.Star, true));
            this.pGridSpecific.Rows.Add(new Renvaren.UIElements.GridLinePosition(100D, Renvaren.UIElements.GridLineValueType.Star, true));
            this.pGridSpecific.Rows.Add(new Renvaren.UIElements.GridLinePosition(100D, Renvaren.UIElements.GridLineValueType.Star, true));
            this.pGridSpecific.TabIndex = 1;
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
            // pLblSovSom
            // 
            this.pLblSovSom.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Stretch, Renvaren.UIElements.VAlignment.Stretch, 0, 0, 0, 0, 320, 76);
            this.pLblSovSom.Name = "pLblSovSom";
            this.pLblSovSom.TabIndex = 4;
            resources.ApplyResources(this.pLblSovSom, "pLblSovSom");
            this.pLblSovSom.TextAlignment = Renvaren.Drawing.Alignment.MiddleLeft;
            // 
            // pSwitchSovSom
            // 
            this.pSwitchSovSom.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Stretch, Renvaren.UIElements.VAlignment.Stretch, 0, 0, 0, 0, 75, 24);
            this.pSwitchSovSom.Name = "pSwitchSovSom";
            this.pSwitchSovSom.TabIndex = 6;
            // 
            // pLblAzzBilSom
            // 
            this.pLblAzzBilSom.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Stretch, Renvaren.UIElements.VAlignment.Stretch, 0, 0, 0, 0, 320, 76);
            this.pLblAzzBilSom.Name = "pLblAzzBilSom";
            this.pLblAzzBilSom.TabIndex = 4;
            resources.ApplyResources(this.pLblAzzBilSom, "pLblAzzBilSom");
            this.pLblAzzBilSom.TextAlignment = Renvaren.Drawing.Alignment.MiddleLeft;
            // 
            // pSwitchAzz
            // 
            this.pSwitchAzz.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Stretch, Renvaren.UIElements.VAlignment.Stretch, 0, 0, 0, 0, 75, 24);
            this.pSwitchAzz.Name = "pSwitchAzz";
            this.pSwitchAzz.TabIndex = 7;
            // 
            // SpecificCfgPanel
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
            this.Children.Add(this.uiGridPanel1);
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
        private AdvUILabel pLblSovSom;
        private AdvUISwitchButton pSwitchSovSom;
        private AdvUILabel pLblAzzBilSom;
        private AdvUISwitchButton pSwitchAzz;
        #endregion
        public AdvUICaption pLblTitle;
        private UITextBoxButton uiTextBoxButton12;
        private Renvaren.UIElements.UIGridPanel uiGridPanel1;
    }
}
