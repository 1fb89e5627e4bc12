using CbWeightViewer.LanguageResources;
namespace CbWeightViewer.Graphic
{
    partial class LawForm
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(LawForm));
            this.uiElementPanelControl1 = new DorteTor.AdvUIControls.AdvUIElementPanelControl();
            this.uiUniformGrid1 = new Renvaren.UIElements.UIUniformGrid();
            this.pBtnSoftware = new DorteTor.AdvUIControls.AdvUIButton();
            this.pBtnCancel = new DorteTor.AdvUIControls.AdvUIButton();
            this.pBtnConfirm = new DorteTor.AdvUIControls.AdvUIButton();
            this.pUiSeal = new CbWeightViewer.Graphic.UISeal();
            this.pOptionView = new DorteTor.AdvUIControls.AdvUIOptionView();
            this.pOptSectionLaw = new Renvaren.UIElements.OptionSection();
            this.pRadioNotApproved = new Renvaren.UIElements.OptionRadioBox();
            this.pRadioEurope = new Renvaren.UIElements.OptionRadioBox();
            this.pRadioInational = new Renvaren.UIElements.OptionRadioBox();
            this.pRadioUSA = new Renvaren.UIElements.OptionRadioBox();
            this.pOptSectionSeal = new Renvaren.UIElements.OptionSection();
            this.pRadioHW = new Renvaren.UIElements.OptionRadioBox();
            this.pRadioSW = new Renvaren.UIElements.OptionRadioBox();
            this.pLblTitle = new DorteTor.AdvUIControls.AdvUICaption();
            this.uiTextBoxButton1 = new Renvaren.UIElements.UITextBoxButton();
            this.uiElementPanelControl1.SuspendElementLayout();
            this.pUiSeal.SuspendLayout();
            this.SuspendLayout();
            // 
            // uiElementPanelControl1
            // 
            this.uiElementPanelControl1.Children.Add(this.uiUniformGrid1);
            this.uiElementPanelControl1.Children.Add(this.pOptionView);
            this.uiElementPanelControl1.Children.Add(this.pLblTitle);
            resources.ApplyResources(this.uiElementPanelControl1, "uiElementPanelControl1");
            this.uiElementPanelControl1.Name = "uiElementPanelControl1";
            // 
            // uiUniformGrid1
            // 
            this.uiUniformGrid1.CellPadding = new Renvaren.UIElements.Thickness(5);
            this.uiUniformGrid1.Children.Add(this.pBtnSoftware);
            this.uiUniformGrid1.Children.Add(this.pBtnCancel);
            this.uiUniformGrid1.Children.Add(this.pBtnConfirm);
            this.uiUniformGrid1.Children.Add(this.pUiSeal);
            this.uiUniformGrid1.Columns = 4;
            this.uiUniformGrid1.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Center, Renvaren.UIElements.VAlignment.Bottom, 0, 0, 0, 0, 640, 90);
            this.uiUniformGrid1.Name = "uiUniformGrid1";
            this.uiUniformGrid1.Rows = 1;
            this.uiUniformGrid1.TabIndex = 1;
            // 
            // pBtnSoftware
            // 
            this.pBtnSoftware.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Stretch, Renvaren.UIElements.VAlignment.Stretch, 0, 0, 0, 0, 150, 80);
            this.pBtnSoftware.Name = "pBtnSoftware";
            this.pBtnSoftware.TabIndex = 1;
            resources.ApplyResources(this.pBtnSoftware, "pBtnSoftware");
            this.pBtnSoftware.Click += new Renvaren.UIElements.UIMouseEventHandler(this.pBtnSoftware_Click);
            // 
            // pBtnCancel
            // 
            this.pBtnCancel.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Stretch, Renvaren.UIElements.VAlignment.Stretch, 0, 0, 0, 0, 150, 80);
            this.pBtnCancel.Name = "pBtnCancel";
            this.pBtnCancel.SmartImage = ((System.Drawing.Image)(resources.GetObject("pBtnCancel.SmartImage")));
            this.pBtnCancel.TabIndex = 2;
            resources.ApplyResources(this.pBtnCancel, "pBtnCancel");
            this.pBtnCancel.TextImageRelation = Renvaren.UIElements.TextImageRelation.TextBeforeImage;
            this.pBtnCancel.TextImageSpacing = 0;
            this.pBtnCancel.Click += new Renvaren.UIElements.UIMouseEventHandler(this.pBtnCancel_Click);
            // 
            // pBtnConfirm
            // 
            this.pBtnConfirm.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Stretch, Renvaren.UIElements.VAlignment.Stretch, 0, 0, 0, 0, 150, 80);
            this.pBtnConfirm.Name = "pBtnConfirm";
            this.pBtnConfirm.SmartImage = ((System.Drawing.Image)(resources.GetObject("pBtnConfirm.SmartImage")));
            this.pBtnConfirm.TabIndex = 1;
            resources.ApplyResources(this.pBtnConfirm, "pBtnConfirm");
            this.pBtnConfirm.TextImageRelation = Renvaren.UIElements.TextImageRelation.TextBeforeImage;
            this.pBtnConfirm.TextImageSpacing = 0;
            this.pBtnConfirm.Click += new Renvaren.UIElements.UIMouseEventHandler(this.pBtnConfirm_Click);
            // 
            // pUiSeal
            // 
            this.pUiSeal.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Stretch, Renvaren.UIElements.VAlignment.Stretch, 0, 0, 0, 0, 150, 80);
            this.pUiSeal.Name = "pUiSeal";
            this.pUiSeal.TabIndex = 3;
            // 
            // pOptionView
            // 
            this.pOptionView.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Stretch, Renvaren.UIElements.VAlignment.Stretch, 0, 40, 0, 90, 640, 350);
            this.pOptionView.Name = "pOptionView";
            this.pOptionView.Padding = new Renvaren.UIElements.Thickness(10, 5, 10, 0);
            this.pOptionView.Sections.Add(this.pOptSectionLaw);
            this.pOptionView.Sections.Add(this.pOptSectionSeal);
            this.pOptionView.TabIndex = 2;
            this.pOptionView.ItemChanged += new Renvaren.UIElements.UIOptionActionEventArgsHandler(this.pOptionView_ItemChanged);
            // 
            // pOptSectionLaw
            // 
            this.pOptSectionLaw.Items.Add(this.pRadioNotApproved);
            this.pOptSectionLaw.Items.Add(this.pRadioEurope);
            this.pOptSectionLaw.Items.Add(this.pRadioInational);
            this.pOptSectionLaw.Items.Add(this.pRadioUSA);
            this.pOptSectionLaw.Name = "pOptSectionLaw";
            this.pOptSectionLaw.Spacing = 5;
            this.pOptSectionLaw.Text = "Law";
            this.pOptSectionLaw.TextAlignment = Renvaren.Drawing.Alignment.MiddleLeft;
            // 
            // pRadioNotApproved
            // 
            this.pRadioNotApproved.Name = "pRadioNotApproved";
            this.pRadioNotApproved.Text = "Not Approved";
            // 
            // pRadioEurope
            // 
            this.pRadioEurope.Name = "pRadioEurope";
            this.pRadioEurope.Text = "Europe";
            // 
            // pRadioInational
            // 
            this.pRadioInational.Name = "pRadioInational";
            this.pRadioInational.Text = "International";
            // 
            // pRadioUSA
            // 
            this.pRadioUSA.Name = "pRadioUSA";
            this.pRadioUSA.Text = "USA";
            // 
            // pOptSectionSeal
            // 
            this.pOptSectionSeal.Items.Add(this.pRadioHW);
            this.pOptSectionSeal.Items.Add(this.pRadioSW);
            this.pOptSectionSeal.Name = "pOptSectionSeal";
            this.pOptSectionSeal.Spacing = 5;
            this.pOptSectionSeal.Text = "Seal Type";
            this.pOptSectionSeal.TextAlignment = Renvaren.Drawing.Alignment.MiddleLeft;
            // 
            // pRadioHW
            // 
            this.pRadioHW.Name = "pRadioHW";
            this.pRadioHW.Text = "Hardware";
            // 
            // pRadioSW
            // 
            this.pRadioSW.Name = "pRadioSW";
            this.pRadioSW.Text = "Software";
            // 
            // pLblTitle
            // 
            this.pLblTitle.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Stretch, Renvaren.UIElements.VAlignment.Top, 0, 0, 0, 0, 640, 40);
            this.pLblTitle.Name = "pLblTitle";
            this.pLblTitle.TabIndex = 3;
            resources.ApplyResources(this.pLblTitle, "pLblTitle");
            // 
            // uiTextBoxButton1
            // 
            this.uiTextBoxButton1.Action = Renvaren.UIElements.TextBoxAction.ShowPicturesBrowser;
            this.uiTextBoxButton1.BackColor = System.Drawing.Color.Transparent;
            this.uiTextBoxButton1.BorderThickness = 0;
            this.uiTextBoxButton1.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Right, Renvaren.UIElements.VAlignment.Middle, 0, 0, 0, 0, 18, 18);
            this.uiTextBoxButton1.Name = "uiTextBoxButton1";
            this.uiTextBoxButton1.PressedBackground.BackColor = System.Drawing.Color.Transparent;
            this.uiTextBoxButton1.StateIcon = Renvaren.UIElements.StateIcon.Button;
            this.uiTextBoxButton1.VisibleMode = Renvaren.UIElements.UITextBoxButtonVisibleMode.WhenActive;
            // 
            // LawForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            resources.ApplyResources(this, "$this");
            this.BackColor = System.Drawing.Color.WhiteSmoke;
            this.ControlBox = false;
            this.Controls.Add(this.uiElementPanelControl1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "LawForm";
            this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
            this.Load += new System.EventHandler(this.LawForm_Load);
            this.Closed += new System.EventHandler(this.LawForm_Closed);
            this.uiElementPanelControl1.ResumeElementLayout(false);
            this.pUiSeal.ResumeLayout();
            this.ResumeLayout(false);
        }

        private DorteTor.AdvUIControls.AdvUIElementPanelControl uiElementPanelControl1;
        private Renvaren.UIElements.UITextBoxButton uiTextBoxButton1;
        private Renvaren.UIElements.UIUniformGrid uiUniformGrid1;
        private DorteTor.AdvUIControls.AdvUIButton pBtnCancel;
        private DorteTor.AdvUIControls.AdvUIButton pBtnConfirm;
        private DorteTor.AdvUIControls.AdvUIOptionView pOptionView;
        private Renvaren.UIElements.OptionSection pOptSectionLaw;
        private Renvaren.UIElements.OptionRadioBox pRadioNotApproved;
        private Renvaren.UIElements.OptionRadioBox pRadioEurope;
        private Renvaren.UIElements.OptionRadioBox pRadioInational;
        private Renvaren.UIElements.OptionRadioBox pRadioUSA;
        private Renvaren.UIElements.OptionSection pOptSectionSeal;
        private Renvaren.UIElements.OptionRadioBox pRadioHW;
        private Renvaren.UIElements.OptionRadioBox pRadioSW;
        private DorteTor.AdvUIControls.AdvUIButton pBtnSoftware;
        private UISeal pUiSeal;
        private DorteTor.AdvUIControls.AdvUICaption pLblTitle;
    }
}
