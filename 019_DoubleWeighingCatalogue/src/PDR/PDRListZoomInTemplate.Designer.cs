using System;
using System.Drawing;
using System.Windows.Forms;
using Catalogue.Coefficient;
using Catalogue.Coefficient.Configuration;
using Catalogue.CodeDescImg.Configuration;
using Catalogue.Configuration;
using Catalogue.Customer.Configuration;
using Catalogue.Plate.Configuration;
using Catalogue.Product.Configuration;
using DBLib;
using Utility = DBLib.Utility;
using DBLib.DataManager;
using DoubleWeighingCatalogue.Localization;
using Renvaren.UIElements;
using AdvUIControls;
using AdvUIControls.Drawing;
using AdvUIControls.Media;

namespace DoubleWeighingCatalogue.PDR
{
    public class PDRListZoomInTemplate : UIUserPanel
    {
        private System.ComponentModel.IContainer components;
        private UIGridPanel uiGridPanel;
        private AdvUILabel uiLabelCodeText;
        private AdvUILabel uiLabelWeightCode;
        private AdvUILabel uiLabelWeightIn;
        private AdvUILabel uiLabelPredetText;
        private AdvUILabel uiLabelProductCode;
        private AdvUILabel uiLabelCustomerCodeText;
        private AdvUILabel uiLabelCustomerCode;
        private AdvUILabel uiLabelPlateCodeText;
        private AdvUILabel uiLabelPlateCode;
        private AdvUILabel uiLabelProductCodeText;
        private AdvUILabel uiLabelCoeffCodeText;
        private AdvUILabel uiLabelCoeffCode;

        private int pRow = 2;

        public PDRListZoomInTemplate()
        {
            InitializeComponent();
            BackColor = ColorSet.ThemeCardColor;

            // init resource
            initResource();

            // checkPlate 
            checkPlate();

            // checkProduct            
            checkProduct();

            // checkCustomer
            checkCustomer();

            // checkCoeff
            checkCoeff();
        }

        private void checkCoeff()
        {
            CoefficientCfg coeffCfg = Catalogue.Configuration.Manager.Instance.CoefficientCfg;
            if (coeffCfg == null)
            {
                return;
            }

            uiGridPanel.Children.Add(uiLabelCoeffCodeText, 0, pRow);
            uiGridPanel.Children.Add(uiLabelCoeffCode, 1, pRow++);
            uiLabelCoeffCodeText.Enabled = uiLabelCoeffCode.Enabled = Utility.GetItemEnabled(coeffCfg.Enabled);
        }

        private void checkPlate()
        {
            PlateCfg plateCfg = Catalogue.Configuration.Manager.Instance.PlateCfg;
            if (plateCfg == null)
            {
                return;
            }

            uiGridPanel.Children.Add(uiLabelPlateCodeText, 0, pRow);
            uiGridPanel.Children.Add(uiLabelPlateCode, 1, pRow++);
            uiLabelPlateCodeText.Enabled = uiLabelPlateCode.Enabled = Utility.GetItemEnabled(plateCfg.Enabled);
        }

        private void checkProduct()
        {
            ProductCfg prodCfg = Catalogue.Configuration.Manager.Instance.ProductCfg;
            if (prodCfg == null)
            {
                return;
            }

            uiGridPanel.Children.Add(uiLabelProductCodeText, 0, pRow);
            uiGridPanel.Children.Add(uiLabelProductCode, 1, pRow++);
            uiLabelProductCodeText.Enabled = uiLabelProductCode.Enabled = Utility.GetItemEnabled(prodCfg.Enabled);
        }

        private void checkCustomer()
        {
            CustomerCfg custCfg = Catalogue.Configuration.Manager.Instance.CustomerCfg;
            if (custCfg == null)
            {
                return;
            }

            uiGridPanel.Children.Add(uiLabelCustomerCodeText, 0, pRow);
            uiGridPanel.Children.Add(uiLabelCustomerCode, 1, pRow++);
            uiLabelCustomerCodeText.Enabled = uiLabelCustomerCode.Enabled = Utility.GetItemEnabled(custCfg.Enabled);
        }

        private void initResource()
        {
            uiLabelCodeText.Text = Resource.txt_PDRCode;
            uiLabelCustomerCodeText.Text = Catalogue.Customer.CustomerDbManager.CustomerDbMgr.TextHeader;
            uiLabelProductCodeText.Text = Catalogue.Product.ProductDbManager.ProductDbMgr.TextHeader;
            uiLabelPlateCodeText.Text = Catalogue.Plate.PlateDbManager.PlateDbMgr.TextHeader;
            uiLabelPredetText.Text = Resource.txt_PredetWeight;
            uiLabelCoeffCodeText.Text = Catalogue.Coefficient.CoefficientDbManager.CoefficientDbMgr.TextHeader;
        }

        private delegate void setDataDelegate(object sender, PDR item);

        public override object DataContext
        {
            get
            {
                return base.DataContext;
            }

            set
            {
                base.DataContext = value;
                setData(this, (PDR)value);
            }
        }

        private void setData(object sender, PDR item)
        {
            if (InvokeRequired)
            {
                Invoke(new setDataDelegate(setData), new object[] { sender, item });
                return;
            }

            uiLabelWeightCode.Text = item.Code;
            uiLabelProductCode.Text = item.Product;
            uiLabelCustomerCode.Text = item.Customer;
            uiLabelPlateCode.Text = item.Plate;

            if (item.CoeffCode != null)
            {
                uiLabelCoeffCode.Text = item.CoeffCode.Value.ToString();
            }
            else uiLabelCoeffCode.Text = string.Empty;

            if (!string.IsNullOrEmpty(item.PresetWeight))
            {
                uiLabelWeightIn.Text = item.PresetWeight.TrimStart(null);
            }
            else uiLabelWeightIn.Text = string.Empty;
        }

        private void uiGridPanel_MouseUp(object sender, UIMouseEventArgs e)
        {
            OnMouseUp(e);
        }

        private void uiGridPanel_MouseDown(object sender, UIMouseEventArgs e)
        {
            Beeper.Instance.Play();
        }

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
            this.uiGridPanel = new UIGridPanel();
            this.uiLabelCodeText = new AdvUILabel();
            this.uiLabelWeightCode = new AdvUILabel();
            this.uiLabelWeightIn = new AdvUILabel();
            this.uiLabelPredetText = new AdvUILabel();
            this.uiLabelProductCode = new AdvUILabel();
            this.uiLabelCustomerCodeText = new AdvUILabel();
            this.uiLabelCustomerCode = new AdvUILabel();
            this.uiLabelPlateCodeText = new AdvUILabel();
            this.uiLabelPlateCode = new AdvUILabel();
            this.uiLabelProductCodeText = new AdvUILabel();
            this.uiLabelCoeffCodeText = new AdvUILabel();
            this.uiLabelCoeffCode = new AdvUILabel();
            this.SuspendLayout();
            // 
            // uiGridPanel
            // 
            this.uiGridPanel.Children.Add(this.uiLabelCodeText, 0, 0);
            this.uiGridPanel.Children.Add(this.uiLabelWeightCode, 1, 0);
            this.uiGridPanel.Children.Add(this.uiLabelWeightIn, 1, 1);
            this.uiGridPanel.Children.Add(this.uiLabelPredetText, 0, 1);
            this.uiGridPanel.Columns.Add(new GridLinePosition(70d, GridLineValueType.Percent, true));
            this.uiGridPanel.Columns.Add(new GridLinePosition(100d, GridLineValueType.Percent, true));
            this.uiGridPanel.Layout = new ElementLayout(HAlignment.Stretch, VAlignment.Stretch, 0, 0, 0, 0, 529, 339);
            this.uiGridPanel.Name = "uiGridPanel";
            this.uiGridPanel.Padding = new Thickness(3);
            this.uiGridPanel.RoundedCornerRadius = 3;
            this.uiGridPanel.Rows.Add(new GridLinePosition(100d, GridLineValueType.Percent, true));
            this.uiGridPanel.Rows.Add(new GridLinePosition(100d, GridLineValueType.Percent, true));
            this.uiGridPanel.Rows.Add(new GridLinePosition(100d, GridLineValueType.Percent, true));
            this.uiGridPanel.Rows.Add(new GridLinePosition(100d, GridLineValueType.Percent, true));
            this.uiGridPanel.Rows.Add(new GridLinePosition(100d, GridLineValueType.Percent, true));
            this.uiGridPanel.Rows.Add(new GridLinePosition(100d, GridLineValueType.Percent, true));
            this.uiGridPanel.MouseDown += new UIMouseEventHandler(this.uiGridPanel_MouseDown);
            this.uiGridPanel.MouseUp += new UIMouseEventHandler(this.uiGridPanel_MouseUp);
            // 
            // uiLabelCodeText
            // 
            this.uiLabelCodeText.Layout = new ElementLayout(HAlignment.Stretch, VAlignment.Stretch, 0, 0, 0, 0, 215, 55);
            this.uiLabelCodeText.Name = "uiLabelCodeText";
            this.uiLabelCodeText.TabIndex = 1;
            this.uiLabelCodeText.Text = "Code";
            // 
            // uiLabelWeightCode
            // 
            this.uiLabelWeightCode.Font = new Font("Roboto Medium", 16F, FontStyle.Regular);
            this.uiLabelWeightCode.Layout = new ElementLayout(HAlignment.Stretch, VAlignment.Stretch, 0, 0, 0, 0, 307, 55);
            this.uiLabelWeightCode.Name = "uiLabelWeightCode";
            this.uiLabelWeightCode.TabIndex = 5;
            // 
            // uiLabelWeightIn
            // 
            this.uiLabelWeightIn.Font = new Font("Roboto Medium", 16F, FontStyle.Regular);
            this.uiLabelWeightIn.Layout = new ElementLayout(HAlignment.Stretch, VAlignment.Stretch, 0, 0, 0, 0, 307, 55);
            this.uiLabelWeightIn.Name = "uiLabelWeightIn";
            this.uiLabelWeightIn.TabIndex = 5;
            // 
            // uiLabelPredetText
            // 
            this.uiLabelPredetText.Layout = new ElementLayout(HAlignment.Stretch, VAlignment.Stretch, 0, 0, 0, 0, 215, 55);
            this.uiLabelPredetText.Name = "uiLabelPredetText";
            this.uiLabelPredetText.TabIndex = 1;
            this.uiLabelPredetText.Text = "Predet weight";
            // 
            // uiLabelProductCode
            // 
            this.uiLabelProductCode.Font = new Font("Roboto Medium", 16F, FontStyle.Regular);
            this.uiLabelProductCode.Layout = new ElementLayout(HAlignment.Stretch, VAlignment.Stretch, 0, 0, 0, 0, 0, 0);
            this.uiLabelProductCode.Name = "uiLabelProductCode";
            this.uiLabelProductCode.TabIndex = 5;
            // 
            // uiLabelCustomerCodeText
            // 
            this.uiLabelCustomerCodeText.Layout = new ElementLayout(HAlignment.Stretch, VAlignment.Stretch, 0, 0, 0, 0, 0, 0);
            this.uiLabelCustomerCodeText.Name = "uiLabelCustomerCodeText";
            this.uiLabelCustomerCodeText.TabIndex = 1;
            this.uiLabelCustomerCodeText.Text = "Customer";
            // 
            // uiLabelCustomerCode
            // 
            this.uiLabelCustomerCode.Font = new Font("Roboto Medium", 16F, FontStyle.Regular);
            this.uiLabelCustomerCode.Layout = new ElementLayout(HAlignment.Stretch, VAlignment.Stretch, 0, 0, 0, 0, 0, 0);
            this.uiLabelCustomerCode.Name = "uiLabelCustomerCode";
            this.uiLabelCustomerCode.TabIndex = 5;
            // 
            // uiLabelPlateCodeText
            // 
            this.uiLabelPlateCodeText.Layout = new ElementLayout(HAlignment.Stretch, VAlignment.Stretch, 0, 0, 0, 0, 0, 0);
            this.uiLabelPlateCodeText.Name = "uiLabelPlateCodeText";
            this.uiLabelPlateCodeText.TabIndex = 1;
            this.uiLabelPlateCodeText.Text = "Plate";
            // 
            // uiLabelPlateCode
            // 
            this.uiLabelPlateCode.Font = new Font("Roboto Medium", 16F, FontStyle.Regular);
            this.uiLabelPlateCode.Layout = new ElementLayout(HAlignment.Stretch, VAlignment.Stretch, 0, 0, 0, 0, 0, 0);
            this.uiLabelPlateCode.Name = "uiLabelPlateCode";
            this.uiLabelPlateCode.TabIndex = 5;
            // 
            // uiLabelProductCodeText
            // 
            this.uiLabelProductCodeText.Layout = new ElementLayout(HAlignment.Stretch, VAlignment.Stretch, 0, 0, 0, 0, 0, 0);
            this.uiLabelProductCodeText.Name = "uiLabelProductCodeText";
            this.uiLabelProductCodeText.TabIndex = 1;
            this.uiLabelProductCodeText.Text = "Product";
            // 
            // uiLabelCoeffCodeText
            // 
            this.uiLabelCoeffCodeText.Layout = new ElementLayout(HAlignment.Stretch, VAlignment.Stretch, 0, 0, 0, 0, 0, 0);
            this.uiLabelCoeffCodeText.Name = "uiLabelCoeffCodeText";
            this.uiLabelCoeffCodeText.TabIndex = 1;
            this.uiLabelCoeffCodeText.Text = "Plate";
            // 
            // uiLabelCoeffCode
            // 
            this.uiLabelCoeffCode.Font = new Font("Roboto Medium", 16F, FontStyle.Regular);
            this.uiLabelCoeffCode.Layout = new ElementLayout(HAlignment.Stretch, VAlignment.Stretch, 0, 0, 0, 0, 0, 0);
            this.uiLabelCoeffCode.Name = "uiLabelCoeffCode";
            this.uiLabelCoeffCode.TabIndex = 5;
            // 
            // PDRListZoomInTemplate
            // 
            this.AutoScaleMode = AutoScaleMode.Inherit;
            this.Children.Add(this.uiGridPanel);
            this.EnableScroll = false;
            this.Padding = new Thickness(3);
            this.RoundedCornerRadius = 3;
            this.Size = new Size(535, 345);
            this.ResumeLayout();
        }
    }
}
