/*
 * Shows a captioned grid of seven buttons, each opening a totals list for one category through a
 * static Show call. The constructor builds the controls and then, on Windows CE only, replaces the
 * designer texts and images with ones from the database managers and localized resources. The
 * owner calls CheckItem to enable the five configurable category buttons from the current
 * settings. CheckItem leaves the General and Partial buttons unchanged.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Renvaren.UIElements;
using AdvUIControls;
using AccessLvl;
using AdvUIButton = AccessLvl.AdvUIButton;
using Renvaren.Drawing;
using Catalogue.Plate;
using DoubleWeighingCatalogue.Configuration;
using Catalogue.Configuration;
using Catalogue.Product;
using Catalogue.Customer;
using DoubleWeighingCatalogue.QUALETRO;
using DoubleWeighingCatalogue.PDR;
using DoubleWeighingCatalogue.Total.Product;
using DoubleWeighingCatalogue.Total.Customer;
using DoubleWeighingCatalogue.Total.Plate;
using DoubleWeighingCatalogue.Total.QUALETRO;
using DoubleWeighingCatalogue.Total.PDR;
using DoubleWeighingCatalogue.Total.General;
using DoubleWeighingCatalogue.Total.Partial;

namespace DoubleWeighing.UI
{
    class TotalsPanel : UIUserPanel
    {
        private IContainer components;
        private UIUniformGrid uiUniformGrid;
        private AdvUIButton uiButtonProduct;
        private AdvUIButton uiButtonCustomer;
        private AdvUIButton uiButtonPlate;
        private AdvUIButton uiButtonQUALETRO;
        private AdvUIButton uiButtonPDR;
        private AdvUICaption uiCaptionData;
        private AdvUIButton uiButtonGeneral;
        private AdvUIButton uiButtonPartial;

        public TotalsPanel()
        {
            InitializeComponent();

            // This must run after InitializeComponent, because it writes to buttons that
            // InitializeComponent creates.
            this.initResource();
        }

        /// <summary>
        /// A setting whose Enabled value is null counts as disabled through the ?? false. The
        /// settings are read only when this is called, so call it again after the configuration
        /// changes to refresh the buttons.
        /// </summary>
        public void CheckItem()
        {
            this.uiButtonPlate.Enabled = Catalogue.Configuration.Manager.Instance.PlateCfg.Enabled ?? false;
            this.uiButtonProduct.Enabled = Catalogue.Configuration.Manager.Instance.ProductCfg.Enabled ?? false;
            this.uiButtonCustomer.Enabled = Catalogue.Configuration.Manager.Instance.CustomerCfg.Enabled ?? false;
            // The QUALETRO and PDR settings come from the DoubleWeighingCatalogue manager, while
            // the first three come from the Catalogue manager.
            this.uiButtonQUALETRO.Enabled = DoubleWeighingCatalogue.Configuration.Manager.Instance.QUALETROCfg.Enabled ?? false;
            this.uiButtonPDR.Enabled = DoubleWeighingCatalogue.Configuration.Manager.Instance.PDRCfg.Enabled ?? false;
        }

        private void initResource()
        {
            // On any other platform, the English designer texts such as "Product" and "TOTALS"
            // stay in place.
            if (Environment.OSVersion.Platform != PlatformID.WinCE)
                return;

            this.uiButtonCustomer.Text = CustomerDbManager.CustomerDbMgr.TextHeader;
            this.uiButtonCustomer.SmartImage = CustomerDbManager.CustomerDbMgr.EnabledImage;

            this.uiButtonPDR.Text = PDRDbManager.PDRDbMgr.TextHeader;
            this.uiButtonPDR.SmartImage = PDRDbManager.PDRDbMgr.EnabledImage;

            this.uiButtonPlate.Text = PlateDbManager.PlateDbMgr.TextHeader;
            this.uiButtonPlate.SmartImage = PlateDbManager.PlateDbMgr.EnabledImage;

            this.uiButtonProduct.Text = ProductDbManager.ProductDbMgr.TextHeader;
            this.uiButtonProduct.SmartImage = ProductDbManager.ProductDbMgr.EnabledImage;

            this.uiButtonQUALETRO.Text = QUALETRODbManager.QUALETRODbMgr.TextHeader;
            this.uiButtonQUALETRO.SmartImage = QUALETRODbManager.QUALETRODbMgr.EnabledImage;

            // General and Partial keep their designer images; only their texts are localized here.
            this.uiButtonGeneral.Text = Localization.Resource.txt_GeneralTot;
            this.uiButtonPartial.Text = Localization.Resource.txt_PartialTot;

            this.uiCaptionData.Text = Localization.Resource.txt_Totals;
        }

        #region Eventos
        /// <summary>
        /// Each handler ignores its sender and event arguments and only opens the matching totals
        /// list.
        /// </summary>
        private void uiButtonProduct_Click(object sender, UIMouseEventArgs e)
        {
            ProductTotalList.Show();
        }

        private void uiButtonCustomer_Click(object sender, UIMouseEventArgs e)
        {
            CustomerTotalList.Show();
        }

        private void uiButtonPlate_Click(object sender, UIMouseEventArgs e)
        {
            PlateTotalList.Show();
        }

        private void uiButtonQUALETRO_Click(object sender, UIMouseEventArgs e)
        {
            QUALETROTotalList.Show();
        }

        private void uiButtonPDR_Click(object sender, UIMouseEventArgs e)
        {
            PDRTotalList.Show();
        }

        private void uiButtonGeneral_Click(object sender, UIMouseEventArgs e)
        {
            GeneralTotalList.Show();
        }

        private void uiButtonPartial_Click(object sender, UIMouseEventArgs e)
        {
            PartialTotalList.Show();
        }

        #endregion

        /// <summary>
        /// The components container is disposed only on an explicit dispose, before the base class
        /// releases its own resources.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Buttons fill the four-row grid in the order they are added to Children. The grid's
        /// layout values appear to fill the 640x380 panel below the 40-high caption: 5+630+5=640
        /// wide and 45+330+5=380 high.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(TotalsPanel));
            this.uiUniformGrid = new Renvaren.UIElements.UIUniformGrid();
            this.uiButtonProduct = new AccessLvl.AdvUIButton();
            this.uiButtonCustomer = new AccessLvl.AdvUIButton();
            this.uiButtonPlate = new AccessLvl.AdvUIButton();
            this.uiButtonQUALETRO = new AccessLvl.AdvUIButton();
            this.uiButtonPDR = new AccessLvl.AdvUIButton();
            this.uiButtonGeneral = new AccessLvl.AdvUIButton();
            this.uiButtonPartial = new AccessLvl.AdvUIButton();
            this.uiCaptionData = new AdvUIControls.AdvUICaption();
            this.SuspendLayout();
            // 
            // uiUniformGrid
            // 
            this.uiUniformGrid.CellPadding = new Renvaren.UIElements.Thickness(5);
            ((Renvaren.UIElements.UIPanel)(this.uiUniformGrid)).Children.Add(this.uiButtonProduct);
            ((UIPanel)(this.uiUniformGrid)).Children.Add(this.uiButtonCustomer);
            ((UIPanel)(this.uiUniformGrid)).Children.Add(this.uiButtonPlate);
            ((UIPanel)(this.uiUniformGrid)).Children.Add(this.uiButtonQUALETRO);
            ((UIPanel)(this.uiUniformGrid)).Children.Add(this.uiButtonPDR);
            ((UIPanel)(this.uiUniformGrid)).Children.Add(this.uiButtonGeneral);
            ((UIPanel)(this.uiUniformGrid)).Children.Add(this.uiButtonPartial);
            this.uiUniformGrid.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Stretch, Renvaren.UIElements.VAlignment.Stretch, 5, 45, 5, 5, 630, 330);
            this.uiUniformGrid.Name = "uiUniformGrid";
            this.uiUniformGrid.Rows = 4;
            // 
            // uiButtonProduct
            // 
            this.uiButtonProduct.ClickAction = null;
            this.uiButtonProduct.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Stretch, Renvaren.UIElements.VAlignment.Stretch, 0, 0, 0, 0, 305, 72);
            this.uiButtonProduct.Name = "uiButtonProduct";
            this.uiButtonProduct.TabIndex = 1;
            this.uiButtonProduct.Text = "Product";
            this.uiButtonProduct.TextAlignment = Renvaren.Drawing.Alignment.MiddleLeft;
            this.uiButtonProduct.Click += new UIMouseEventHandler(this.uiButtonProduct_Click);
            // 
            // uiButtonCustomer
            // 
            this.uiButtonCustomer.ClickAction = null;
            this.uiButtonCustomer.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Stretch, Renvaren.UIElements.VAlignment.Stretch, 0, 0, 0, 0, 305, 72);
            this.uiButtonCustomer.Name = "uiButtonCustomer";
            this.uiButtonCustomer.TabIndex = 1;
            this.uiButtonCustomer.Text = "Customer";
            this.uiButtonCustomer.TextAlignment = Renvaren.Drawing.Alignment.MiddleLeft;
            this.uiButtonCustomer.Click += new Renvaren.UIElements.UIMouseEventHandler(this.uiButtonCustomer_Click);
            // 
            // uiButtonPlate
            // 
            this.uiButtonPlate.ClickAction = null;
            this.uiButtonPlate.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Stretch, Renvaren.UIElements.VAlignment.Stretch, 0, 0, 0, 0, 305, 72);
            this.uiButtonPlate.Name = "uiButtonPlate";
            this.uiButtonPlate.TabIndex = 1;
            this.uiButtonPlate.Text = "Plate";
            this.uiButtonPlate.TextAlignment = Renvaren.Drawing.Alignment.MiddleLeft;
            this.uiButtonPlate.Click += new Renvaren.UIElements.UIMouseEventHandler(this.uiButtonPlate_Click);
            // 
            // uiButtonQUALETRO
            // 
            this.uiButtonQUALETRO.ClickAction = null;
            this.uiButtonQUALETRO.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Stretch, Renvaren.UIElements.VAlignment.Stretch, 0, 0, 0, 0, 305, 72);
            this.uiButtonQUALETRO.Name = "uiButtonQUALETRO";
            this.uiButtonQUALETRO.TabIndex = 1;
            this.uiButtonQUALETRO.Text = "Registry data recall";
            this.uiButtonQUALETRO.TextAlignment = Renvaren.Drawing.Alignment.MiddleLeft;
            this.uiButtonQUALETRO.Click += new Renvaren.UIElements.UIMouseEventHandler(this.uiButtonQUALETRO_Click);
            // 
            // uiButtonPDR
            // 
            this.uiButtonPDR.ClickAction = null;
            this.uiButtonPDR.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Stretch, Renvaren.UIElements.VAlignment.Stretch, 0, 0, 0, 0, 305, 72);
            this.uiButtonPDR.Name = "uiButtonPDR";
            this.uiButtonPDR.TabIndex = 1;
            this.uiButtonPDR.Text = "Pre set weight data recall";
            this.uiButtonPDR.TextAlignment = Renvaren.Drawing.Alignment.MiddleLeft;
            this.uiButtonPDR.Click += new Renvaren.UIElements.UIMouseEventHandler(this.uiButtonPDR_Click);
            // 
            // uiButtonGeneral
            // 
            this.uiButtonGeneral.ClickAction = null;
            this.uiButtonGeneral.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Stretch, Renvaren.UIElements.VAlignment.Stretch, 0, 0, 0, 0, 305, 72);
            this.uiButtonGeneral.Name = "uiButtonGeneral";
            this.uiButtonGeneral.SmartImage = ((System.Drawing.Image)(resources.GetObject("uiButtonGeneral.SmartImage")));
            this.uiButtonGeneral.TabIndex = 1;
            this.uiButtonGeneral.Text = "General";
            this.uiButtonGeneral.TextAlignment = Renvaren.Drawing.Alignment.MiddleLeft;
            this.uiButtonGeneral.Click += new Renvaren.UIElements.UIMouseEventHandler(this.uiButtonGeneral_Click);
            // 
            // uiButtonPartial
            // 
            this.uiButtonPartial.ClickAction = null;
            this.uiButtonPartial.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Stretch, Renvaren.UIElements.VAlignment.Stretch, 0, 0, 0, 0, 305, 72);
            this.uiButtonPartial.Name = "uiButtonPartial";
            this.uiButtonPartial.SmartImage = ((System.Drawing.Image)(resources.GetObject("uiButtonPartial.SmartImage")));
            this.uiButtonPartial.TabIndex = 1;
            this.uiButtonPartial.Text = "Partial";
            this.uiButtonPartial.TextAlignment = Renvaren.Drawing.Alignment.MiddleLeft;
            this.uiButtonPartial.Click += new Renvaren.UIElements.UIMouseEventHandler(this.uiButtonPartial_Click);
            // 
            // uiCaptionData
            // 
            this.uiCaptionData.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Stretch, Renvaren.UIElements.VAlignment.Top, 0, 0, 0, 0, 640, 40);
            this.uiCaptionData.Name = "uiCaptionData";
            this.uiCaptionData.TabIndex = 8;
            this.uiCaptionData.Text = "TOTALS";
            // 
            // TotalsPanel
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Children.Add(this.uiUniformGrid);
            this.Children.Add(this.uiCaptionData);
            this.EnableScroll = false;
            this.Size = new System.Drawing.Size(640, 380);
            this.ResumeLayout();

        }
    }
}
