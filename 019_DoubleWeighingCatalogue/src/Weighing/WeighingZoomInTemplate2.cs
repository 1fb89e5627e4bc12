/*
 * Shows the product, customer and plate codes and descriptions of one weighing on a card panel.
 * The constructor lays out only the sections whose configuration exists, stacking them into the
 * grid through the shared row counter pRow. Setting DataContext copies the weighing's fields into
 * the value labels, moving to the UI thread first if needed. Labels of a section whose
 * configuration is absent still receive text but are never added to the grid, so they stay hidden.
 */
using Renvaren.UIElements;
using AdvUIControls.Drawing;
using Catalogue.Configuration;
using Catalogue.Product;
using DBLib.DataManager;
using Catalogue.Customer;
using Catalogue.Plate;

namespace DoubleWeighingCatalogue.Weighing
{
    public partial class WeighingZoomInTemplate2 : UIUserPanel
    {
        /// <summary>
        /// Next free grid row. It starts at 0 and each added section takes two rows: the header and
        /// code share one row, and the description sits below the code.
        /// </summary>
        int pRow;

        public WeighingZoomInTemplate2()
        {
            InitializeComponent();
            this.BackColor = ColorSet.ThemeCardColor;

            initResource();

            // The call order fixes which section comes first. Example: with no product
            // configuration, customer takes rows 0–1, plate takes rows 2–3, and rows 4–5 of the
            // six designer rows stay empty.
            checkProduct();
            checkCustomer();
            checkPlate();
        }

        private void checkPlate()
        {
            var plate = Manager.Instance.PlateCfg;
            if (plate != null)
            {
                uiGridPanel.Children.Add(uiLabelPlateCodeText, 0, pRow); uiGridPanel.Children.Add(uiLabelPlateCodeValue, 1, pRow++); uiGridPanel.Children.Add(uiLabelPlateDescriptionValue, 1, pRow++);
                // A null Enabled value greys out the section, the same as false.
                uiLabelPlateDescriptionValue.Enabled = uiLabelPlateCodeText.Enabled = uiLabelPlateCodeValue.Enabled = this.getEnabled(plate.Enabled);
            }
        }
        private void checkProduct()
        {
            var product = Manager.Instance.ProductCfg;
            if (product != null)
            {
                uiGridPanel.Children.Add(uiLabelProductCodeText, 0, pRow); uiGridPanel.Children.Add(uiLabelProductCodeValue, 1, pRow++); uiGridPanel.Children.Add(uiLabelProductDescriptionValue, 1, pRow++);
                uiLabelProductDescriptionValue.Enabled = uiLabelProductCodeValue.Enabled = uiLabelProductCodeText.Enabled = this.getEnabled(product.Enabled);
            }
        }
        private void checkCustomer()
        {
            var customer = Manager.Instance.CustomerCfg;
            if (customer != null)
            {
                uiGridPanel.Children.Add(uiLabelCustomerCodeText, 0, pRow); uiGridPanel.Children.Add(uiLabelCustomerCodeValue, 1, pRow++); uiGridPanel.Children.Add(uiLabelCustomerDescriptionValue, 1, pRow++);
                uiLabelCustomerDescriptionValue.Enabled = uiLabelCustomerCodeValue.Enabled = uiLabelCustomerCodeText.Enabled = this.getEnabled(customer.Enabled);
            }
        }
        private void initResource()
        {
            uiLabelProductCodeText.Text = ProductDbManager.ProductDbMgr.TextHeader;
            uiLabelCustomerCodeText.Text = CustomerDbManager.CustomerDbMgr.TextHeader;
            uiLabelPlateCodeText.Text = PlateDbManager.PlateDbMgr.TextHeader;
        }
        public override object DataContext
        {
            get
            {
                return base.DataContext;
            }
            set
            {
                base.DataContext = value;
                // The value must be a Weighing, or the cast throws before any label changes.
                this.setData(this, (Weighing)value);
            }
        }

        private delegate void setDataDelegate(object sender, Weighing item);
        private void setData(object sender, Weighing item)
        {
            // Label text must be set on the control's thread, so calls from other threads re-enter
            // through Invoke and return.
            if (InvokeRequired)
            {
                this.Invoke(new setDataDelegate(this.setData), new object[] { sender, item });
                return;
            }

            uiLabelProductCodeValue.Text = item.ProductCode;
            uiLabelProductDescriptionValue.Text = item.ProductDescription;
            uiLabelCustomerCodeValue.Text = item.CustomerCode;
            uiLabelCustomerDescriptionValue.Text = item.CustomerDescription;

            uiLabelPlateCodeValue.Text = item.PlateCode;
            uiLabelPlateDescriptionValue.Text = item.PlateDescription;
        }

        /// <summary>
        /// Only true gives true; null and false both give false.
        /// </summary>
        private bool getEnabled(bool? item)
        {
            if (item is true)
                return true;

            return false;
        }
    }
}
