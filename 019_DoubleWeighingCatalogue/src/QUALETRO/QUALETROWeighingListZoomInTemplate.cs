/*
 * Shows one double-weighing record as a two-column card of captions and bound values, painted in
 * the theme's card colour. The constructor builds the labels and fills their captions from
 * localized resources and the catalogue managers' headers. It then hooks a formatter that strips
 * leading blanks from the input weight. Last, it enables or disables the plate, product, customer
 * and coefficient rows from each catalogue's configuration. A press on the grid plays a beep, and
 * a release is passed on as the panel's own mouse-up.
 */
using System;

using AdvUIControls;
using AdvUIControls.Media;
using AdvUIControls.Drawing;
using System.Windows.Forms;
using Catalogue.Customer;
using DoubleWeighingCatalogue.Localization;
using DoubleWeighingCatalogue.Weighing;
using Log;

namespace DoubleWeighingCatalogue.QUALETRO
{
    /// <summary>
    /// Smart DEVICE template.
    /// </summary>
    public partial class QUALETROWeighingListZoomInTemplate : Renvaren.UIElements.UIUserPanel
    {
        public QUALETROWeighingListZoomInTemplate()
        {
            // Must run first: it creates the labels and their Text bindings, which every later
            // step in the constructor changes.
            InitializeComponent();

            base.BackColor = ColorSet.ThemeCardColor;

            initResource();

            // The binding looked up here is the one InitializeComponent added to the input-weight
            // label, so the trimming applies to that value alone.
            uiLabelWeightIn.DataBindings["Text"].Format += weightIn_Format;

            // Each check reads one catalogue's configuration from the shared manager; a null
            // configuration leaves that row's labels as InitializeComponent created them.
            checkPlate();
            checkProduct();
            checkCustomer();
            checkCoeff();
        }

        private void checkCoeff()
        {
            Catalogue.Coefficient.Configuration.CoefficientCfg customerCfg = Catalogue.Configuration.Manager.Instance.CoefficientCfg;
            if (customerCfg != null)
            {
                // The chained assignment gives the caption and the value label the same flag, so a
                // row is enabled or disabled as a whole.
                uiLabelCoeffCode.Enabled = 
                    uiLabelCoeffCodeText.Enabled = DBLib.Utility.GetItemEnabled(customerCfg.Enabled);
            }
        }

        private void checkPlate()
        {
            Catalogue.Plate.Configuration.PlateCfg customerCfg = Catalogue.Configuration.Manager.Instance.PlateCfg;
            if (customerCfg != null)
            {
                uiLabelPlateCode.Enabled =
                    uiLabelPlateCodeText.Enabled = DBLib.Utility.GetItemEnabled(customerCfg.Enabled);
            }
        }

        private void checkProduct()
        {
            Catalogue.Product.Configuration.ProductCfg customerCfg = Catalogue.Configuration.Manager.Instance.ProductCfg;
            if (customerCfg != null)
            {
                uiLabelProductCode.Enabled =
                    uiLabelProductCodeText.Enabled = DBLib.Utility.GetItemEnabled(customerCfg.Enabled);
            }
        }

        private void checkCustomer()
        {
            Catalogue.Customer.Configuration.CustomerCfg customerCfg = Catalogue.Configuration.Manager.Instance.CustomerCfg;
            if (customerCfg != null)
            {
                uiLabelCustomerCode.Enabled =
                    uiLabelCustomerCodeText.Enabled = DBLib.Utility.GetItemEnabled(customerCfg.Enabled);
            }
        }

        private void initResource()
        {
            uiLabelDateText.Text = Localization.Resource.txt_Date;
            uiLabelProgressiveText.Text = Localization.Resource.txt_Progressive;
            uiLabelTimeText.Text = Localization.Resource.txt_Time;
            uiLabelWeightInText.Text = Localization.Resource.txt_WeighingOperationIn;
            uiLabelDescriptionText.Text = Localization.Resource.txt_QUALETRODescription;
            uiLabelCodeText.Text = Localization.Resource.txt_QUALETROCode;
            // These four captions come from each catalogue database manager's TextHeader rather
            // than the resource file, so they match the text those managers expose.
            uiLabelCustomerCodeText.Text = CustomerDbManager.CustomerDbMgr.TextHeader;
            uiLabelProductCodeText.Text = Catalogue.Product.ProductDbManager.ProductDbMgr.TextHeader;
            uiLabelPlateCodeText.Text = Catalogue.Plate.PlateDbManager.PlateDbMgr.TextHeader;
            uiLabelCoeffCodeText.Text = Catalogue.Coefficient.CoefficientDbManager.CoefficientDbMgr.TextHeader;
        }

        void weightIn_Format(object sender, ConvertEventArgs e)
        {
            try
            {
                // Off the owning thread the handler calls itself again through Invoke with the
                // same sender and args, so the trimmed value is written into that same e object.
                if (InvokeRequired)
                {
                    object[] parms = new object[] { sender, e };
                    Invoke(new ConvertEventHandler(weightIn_Format), parms);
                }
                else
                {
                    // A null value is left untouched.
                    if (e.Value == null)
                        return;

                    // Example: a value of "   12.5" becomes "12.5"; trailing blanks are kept.
                    e.Value = e.Value.ToString().TrimStart();
                }
            }
            catch (Exception ex)
            {
                // Any error is logged through LogFile.ShowError and goes no further.
                LogFile.ShowError(ex);
            }
        }

        private void uiGridPanel_MouseUp(object sender, Renvaren.UIElements.UIMouseEventArgs e)
        {
            // Raises this panel's own MouseUp, so subscribers to the template see releases made
            // over the grid.
            this.OnMouseUp(e);
        }

        private void uiGridPanel_MouseDown(object sender, Renvaren.UIElements.UIMouseEventArgs e)
        {
            // Only plays a beep; the press itself is not passed on to the panel.
            Beeper.Instance.Play();
        }
    }
}
