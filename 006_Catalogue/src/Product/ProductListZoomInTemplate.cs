/*
 * Detail panel for one product in the list. Assigning DataContext fills the code, description and
 * image, and, when the product links a coefficient, looks that coefficient up and shows its code,
 * value, rounding and operation. Labels take localized text at construction, and presses on the
 * inner grid panels are forwarded to the panel's own mouse handling.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using AdvUIControls;
using AdvUIControls.Media;
using Renvaren.UIElements;
using Catalogue.Coefficient.Configuration;
using Catalogue.Coefficient;
using ManagedFramework.Utility;
using Catalogue.Localization;
using Catalogue.Configuration;

namespace Catalogue.Product
{
    public partial class ProductListZoomInTemplate : UIUserPanel
    {
        public ProductListZoomInTemplate()
        {
            InitializeComponent();
            // Runs after InitializeComponent because it writes into the labels that method
            // creates.
            initResource();

            uiLabelCoeffCode.Enabled = uiLabelCoeffCodeValue.Enabled = CoefficientCfgDbManager.CoefficientCfgDbMgr.Configuration.Enabled ?? false;
        }

        private void initResource()
        {
            this.uiLabelCodeText.Text = Resource.txt_Code;
            this.uiLabelDescriptionText.Text = Resource.txt_Desc;

            this.uiLabelCoeff.Text = Resource.txt_Coeff;
            this.uiLabelCoeffCode.Text = Resource.txt_CoeffCode;
            this.uiLabelCoeffValue.Text = Resource.txt_CoeffValue;
            this.uiLabelCoeffRound.Text = Resource.txt_CoeffRound;
            this.uiLabelCoeffOperation.Text = Resource.txt_CoeffOperation;
        }

        protected override void OnMouseDown(UIMouseEventArgs e)
        {
            Beeper.Instance.Play();
            base.OnMouseDown(e);
        }

        private void uiImage_TextChanged(object sender, EventArgs e)
        {
            // Fires when setData assigns item.Image, so the picture follows each new product.
            uiImage.SetAlphaImage(Localizator.GetCustomImagePath(uiImage.Text));
        }

        private void uiGridPanelBack_MouseDown(object sender, UIMouseEventArgs e)
        {
            // Calls the base handler directly, so the beep in this class's OnMouseDown override is
            // not played for presses forwarded from the grid panels.
            base.OnMouseDown(e);
        }

        private void uiGridPanelBack_MouseUp(object sender, UIMouseEventArgs e)
        {
            this.OnMouseUp(e);
        }

        #region override

        public override object DataContext
        {
            get
            {
                return base.DataContext;
            }
            set
            {
                base.DataContext = value;
                // Precondition: value is a non-null Product, since it is cast and its members are
                // read directly.
                this.setData(this, (Product)value);
            }
        }

        private delegate void setDataDelegate(object sender, Product item);
        private void setData(object sender, Product item)
        {
            // When called from another thread, the update is marshalled to the UI thread and this
            // call returns, so the label writes run once, on the UI thread.
            if (InvokeRequired)
            {
                Invoke(new setDataDelegate(setData), new object[] { sender, item });
                return;
            }

            this.uiLabelCode.Text = item.Code;
            this.uiLabelDescription.Text = item.Description;
            this.uiImage.Text = item.Image;

            // Coefficient details are enabled only when a code is linked and the global
            // coefficient configuration is enabled; a null Enabled counts as off.
            this.uiGridPanelCoeff.Enabled = item.CoeffCode.HasValue && (Manager.Instance.CoefficientCfg.Enabled ?? false);

            if (item.CoeffCode != null) {
                // Example: CoeffCode 5 gives the filter "WHERE Code = 5".
                Coefficient.Coefficient coeff = CoefficientDbManager.CoefficientDbMgr.SelectSingle(
                    string.Format("WHERE Code = {0}", item.CoeffCode.Value)
                );

                // If no coefficient matches, or the operation is neither Division nor
                // Multiplication, the affected labels keep their earlier text.
                if (coeff != null)
                {
                    this.uiLabelCoeffCodeValue.Text = coeff.Code.ToString();
                    this.uiLabelCoeffValueValue.Text = coeff.Value.ToString();
                    this.uiLabelCoeffRoundValue.Text = coeff.Round.ToString();

                    switch (coeff.Operation)
                    {
                        case "Division":
                            this.uiLabelCoeffOperationValue.Text = Resource.txt_CoeffOpDiv;
                            break;

                        case "Multiplication":
                            this.uiLabelCoeffOperationValue.Text = Resource.txt_CoeffOpMulti;
                            break;
                    }
                }
            }
        }
        #endregion
    }
}
