/*
 * Builds a card that shows one QUALETRO record as header/value label pairs in a grid, and refills
 * the values whenever DataContext is set. The constructor lays out the two fixed rows through
 * InitializeComponent and sets the header texts. It then runs the plate, product, customer and
 * coefficient checks in that order, and all four share the pRow counter. When a configuration is
 * missing, the next present pair moves up a row. setData re-invokes itself on the UI thread before
 * touching any label.
 */
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Renvaren.UIElements;

using DBLib;
using Utility = DBLib.Utility;
using AdvUIControls;
using Catalogue;
using Catalogue.Configuration;
using Catalogue.Product;
using Catalogue.Customer;
using Catalogue.Plate;
using Catalogue.Coefficient;
using AdvUIControls.Drawing;

namespace DoubleWeighingCatalogue.QUALETRO
{
	/// <summary>
	/// Large list card for one QUALETRO record. Rows 0 and 1 always hold code and description; the
	/// plate, product, customer and coefficient rows are added only when their configuration
	/// exists.
	/// </summary>
	public class QUALETROListZoomInTemplate : UIUserPanel
	{
        private IContainer components;
        private UIGridPanel uiGridPanel;
        private AdvUILabel uiLabelCodeText;
        private AdvUILabel uiLabelWeightCode;
        private AdvUILabel uiLabelProductCodeText;
        private AdvUILabel uiLabelProductCode;
        private AdvUILabel uiLabelCustomerCodeText;
        private AdvUILabel uiLabelCustomerCode;
        private AdvUILabel uiLabelPlateCodeText;
        private AdvUILabel uiLabelPlateCode;
        private AdvUILabel uiLabelDescriptionText;
        private AdvUILabel uiLabelDescription;

        /// <summary>
        /// Next free grid row for an optional pair; each check method that finds its configuration
        /// places its pair here and then increments it. With no plate configuration but the other
        /// three present, product lands in row 2, customer in 3, coefficient in 4, and row 5 stays
        /// empty.
        /// </summary>
        int pRow = 2;
        private AdvUILabel uiLabelCoeffCodeText;
        private AdvUILabel uiLabelCoeffCode;

        public QUALETROListZoomInTemplate()
		{
			InitializeComponent();
            BackColor = ColorSet.ThemeCardColor; 
			// initResource must follow InitializeComponent, because the labels it writes are
			// created there; it replaces the designer's placeholder header texts.
			initResource();
            // The call order here fixes the row order of the optional pairs, since all four checks
            // read and advance pRow.
            checkPlate();
            checkProduct();
            checkCustomer();
            checkCoeff();
        }

        /// <summary>
        /// Puts the coefficient header in column 0 and its value in column 1 of the current row,
        /// then moves pRow on; with no coefficient configuration nothing is added and pRow is
        /// unchanged.
        /// </summary>
        void checkCoeff()
        {
            var config = Manager.Instance.CoefficientCfg;
            if (config != null)
            {
                uiGridPanel.Children.Add(uiLabelCoeffCodeText, 0, pRow);
                uiGridPanel.Children.Add(uiLabelCoeffCode, 1, pRow++);

                // Header and value always get the same Enabled value, taken from the
                // configuration.
                uiLabelCoeffCode.Enabled = uiLabelCoeffCodeText.Enabled = Utility.GetItemEnabled(config.Enabled);
            }
	    }

        void checkPlate()
        {
            var config = Manager.Instance.PlateCfg;
            if (config != null)
            {
                uiGridPanel.Children.Add(uiLabelPlateCodeText, 0, pRow);
                uiGridPanel.Children.Add(uiLabelPlateCode, 1, pRow++);

                uiLabelPlateCode.Enabled = uiLabelPlateCodeText.Enabled = Utility.GetItemEnabled(config.Enabled);
            }
	    }

        void checkProduct()
        {
            var config = Manager.Instance.ProductCfg;
            if (config != null)
            {
                uiGridPanel.Children.Add(uiLabelProductCodeText, 0, pRow);
                uiGridPanel.Children.Add(uiLabelProductCode, 1, pRow++);

                uiLabelProductCode.Enabled = uiLabelProductCodeText.Enabled = Utility.GetItemEnabled(config.Enabled);
            }
	    }

        void checkCustomer()
        {
            var config = Manager.Instance.CustomerCfg;
            if (config != null)
            {
                uiGridPanel.Children.Add(uiLabelCustomerCodeText, 0, pRow);
                uiGridPanel.Children.Add(uiLabelCustomerCode, 1, pRow++);

                uiLabelCustomerCode.Enabled = uiLabelCustomerCodeText.Enabled = Utility.GetItemEnabled(config.Enabled);
            }
	    }

		private void initResource()
		{
			this.uiLabelDescriptionText.Text = Localization.Resource.txt_QUALETRODescription;
			this.uiLabelCodeText.Text = Localization.Resource.txt_QUALETROCode;
            // The optional headers come from each manager's TextHeader, even for rows the
            // constructor later leaves out of the grid.
            this.uiLabelCustomerCodeText.Text = CustomerDbManager.CustomerDbMgr.TextHeader;
            this.uiLabelProductCodeText.Text = ProductDbManager.ProductDbMgr.TextHeader;
            this.uiLabelPlateCodeText.Text = PlateDbManager.PlateDbMgr.TextHeader;
            uiLabelCoeffCodeText.Text = CoefficientDbManager.CoefficientDbMgr.TextHeader;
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
				// The cast throws if the value is not an QUALETRO, and a null value reaches setData
				// unchecked.
				this.setData(this, (QUALETRO)value);
			}
		}

		private void setData(object sender, QUALETRO item)
		{
			if (base.InvokeRequired)
			{
                // Off the UI thread the call is marshalled through Invoke with the same sender and
                // item, so the else branch runs on the UI thread.
                var d = new setDataDelegate(setData);
				base.Invoke(d, new object[]
				{
					sender,
					item
				});
			}
			else
			{
				// Every label is written, including those of optional rows that were never placed
				// in the grid.
				this.uiLabelWeightCode.Text = item.Code;
                this.uiLabelProductCode.Text = item.Product;
                this.uiLabelCustomerCode.Text = item.Customer;
                this.uiLabelPlateCode.Text = item.Plate;
                this.uiLabelDescription.Text = item.Description;
                // A null coefficient clears the label.
                if(item.CoeffCode != null)
                    this.uiLabelCoeffCode.Text = item.CoeffCode.Value.ToString();
                else
                    this.uiLabelCoeffCode.Text = string.Empty;
			}
		}

		private void uiGridPanel_MouseUp(object sender, UIMouseEventArgs e)
		{
			// Releases on the grid are handed to the base class's OnMouseUp, while presses on the
			// grid only play the beep.
			base.OnMouseUp(e);
		}
		private void uiGridPanel_MouseDown(object sender, UIMouseEventArgs e)
		{
			AdvUIControls.Media.Beeper.Instance.Play();
		}

        protected override void Dispose(bool disposing)
        {
            if (disposing && this.components != null)
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.uiGridPanel = new Renvaren.UIElements.UIGridPanel();
            this.uiLabelCodeText = new AdvUIControls.AdvUILabel();
            this.uiLabelWeightCode = new AdvUIControls.AdvUILabel();
            this.uiLabelDescriptionText = new AdvUIControls.AdvUILabel();
            this.uiLabelDescription = new AdvUIControls.AdvUILabel();
            this.uiLabelProductCodeText = new AdvUIControls.AdvUILabel();
            this.uiLabelProductCode = new AdvUIControls.AdvUILabel();
            this.uiLabelCustomerCodeText = new AdvUIControls.AdvUILabel();
            this.uiLabelCustomerCode = new AdvUIControls.AdvUILabel();
            this.uiLabelPlateCodeText = new AdvUIControls.AdvUILabel();
            this.uiLabelPlateCode = new AdvUIControls.AdvUILabel();
            this.uiLabelCoeffCodeText = new AdvUIControls.AdvUILabel();
            this.uiLabelCoeffCode = new AdvUIControls.AdvUILabel();
            this.SuspendLayout();
            // 
            // uiGridPanel
            // 
            this.uiGridPanel.Children.Add(this.uiLabelCodeText, 0, 0);
            this.uiGridPanel.Children.Add(this.uiLabelWeightCode, 1, 0);
            this.uiGridPanel.Children.Add(this.uiLabelDescriptionText, 0, 1);
            this.uiGridPanel.Children.Add(this.uiLabelDescription, 1, 1);
            this.uiGridPanel.Columns.Add(new Renvaren.UIElements.GridLinePosition(50D, Renvaren.UIElements.GridLineValueType.Percentage, true));
            this.uiGridPanel.Columns.Add(new Renvaren.UIElements.GridLinePosition(100D, Renvaren.UIElements.GridLineValueType.Percentage, true));
            this.uiGridPanel.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Fill,Renvaren.UIElements.VAlignment.Fill,0,0,0,0,529,339);
            this.uiGridPanel.Name = "uiGridPanel";
            this.uiGridPanel.Rows.Add(new Renvaren.UIElements.GridLinePosition(100D, Renvaren.UIElements.GridLineValueType.Percentage, true));
            this.uiGridPanel.Rows.Add(new Renvaren.UIElements.GridLinePosition(100D, Renvaren.UIElements.GridLineValueType.Percentage, true));
            this.uiGridPanel.Rows.Add(new Renvaren.UIElements.GridLinePosition(100D, Renvaren.UIElements.GridLineValueType.Percentage, true));
            this.uiGridPanel.Rows.Add(new Renvaren.UIElements.GridLinePosition(100D, Renvaren.UIElements.GridLineValueType.Percentage, true));
            this.uiGridPanel.Rows.Add(new Renvaren.UIElements.GridLinePosition(100D, Renvaren.UIElements.GridLineValueType.Percentage, true));
            this.uiGridPanel.Rows.Add(new Renvaren.UIElements.GridLinePosition(100D, Renvaren.UIElements.GridLineValueType.Percentage, true));
            this.uiGridPanel.MouseDown += new Renvaren.UIElements.UIMouseEventHandler(this.uiGridPanel_MouseDown);
            this.uiGridPanel.MouseUp += new Renvaren.UIElements.UIMouseEventHandler(this.uiGridPanel_MouseUp);
            // 
            // uiLabelCodeText
            // 
            this.uiLabelCodeText.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Fill, Renvaren.UIElements.VAlignment.Fill, 0, 0, 0, 0, 176, 56);
            this.uiLabelCodeText.Name = "uiLabelCodeText";
            this.uiLabelCodeText.TabIndex = 1;
            this.uiLabelCodeText.Text = "Code";
            // 
            // uiLabelWeightCode
            // 
            this.uiLabelWeightCode.Font = new System.Drawing.Font("Roboto Medium", 16F);
            this.uiLabelWeightCode.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Fill, Renvaren.UIElements.VAlignment.Fill, 0, 0, 0, 0, 352, 56);
            this.uiLabelWeightCode.Name = "uiLabelWeightCode";
            this.uiLabelWeightCode.TabIndex = 5;
            // 
            // uiLabelDescriptionText
            // 
            this.uiLabelDescriptionText.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Fill, Renvaren.UIElements.VAlignment.Fill, 0, 0, 0, 0, 176, 56);
            this.uiLabelDescriptionText.Name = "uiLabelDescriptionText";
            this.uiLabelDescriptionText.TabIndex = 1;
            this.uiLabelDescriptionText.Text = "Description";
            // 
            // uiLabelDescription
            // 
            this.uiLabelDescription.Font = new System.Drawing.Font("Roboto Medium", 16F);
            this.uiLabelDescription.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Fill, Renvaren.UIElements.VAlignment.Fill, 0, 0, 0, 0, 352, 56);
            this.uiLabelDescription.Name = "uiLabelDescription";
            this.uiLabelDescription.TabIndex = 1;
            // 
            // uiLabelProductCodeText
            // 
            this.uiLabelProductCodeText.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Fill, Renvaren.UIElements.VAlignment.Fill, 0, 0, 0, 0, 0, 0);
            this.uiLabelProductCodeText.Name = "uiLabelProductCodeText";
            this.uiLabelProductCodeText.TabIndex = 1;
            this.uiLabelProductCodeText.Text = "Product";
            // 
            // uiLabelProductCode
            // 
            this.uiLabelProductCode.Font = new System.Drawing.Font("Roboto Medium", 16F);
            this.uiLabelProductCode.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Fill, Renvaren.UIElements.VAlignment.Fill, 0, 0, 0, 0, 0, 0);
            this.uiLabelProductCode.Name = "uiLabelProductCode";
            this.uiLabelProductCode.TabIndex = 5;
            // 
            // uiLabelCustomerCodeText
            // 
            this.uiLabelCustomerCodeText.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Fill, Renvaren.UIElements.VAlignment.Fill, 0, 0, 0, 0, 0, 0);
            this.uiLabelCustomerCodeText.Name = "uiLabelCustomerCodeText";
            this.uiLabelCustomerCodeText.TabIndex = 1;
            this.uiLabelCustomerCodeText.Text = "Customer";
            // 
            // uiLabelCustomerCode
            // 
            this.uiLabelCustomerCode.Font = new System.Drawing.Font("Roboto Medium", 16F);
            this.uiLabelCustomerCode.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Fill, Renvaren.UIElements.VAlignment.Fill, 0, 0, 0, 0, 0, 0);
            this.uiLabelCustomerCode.Name = "uiLabelCustomerCode";
            this.uiLabelCustomerCode.TabIndex = 5;
            // 
            // uiLabelPlateCodeText
            // 
            this.uiLabelPlateCodeText.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Fill, Renvaren.UIElements.VAlignment.Fill, 0, 0, 0, 0, 0, 0);
            this.uiLabelPlateCodeText.Name = "uiLabelPlateCodeText";
            this.uiLabelPlateCodeText.TabIndex = 1;
            this.uiLabelPlateCodeText.Text = "Plate";
            // 
            // uiLabelPlateCode
            // 
            this.uiLabelPlateCode.Font = new System.Drawing.Font("Roboto Medium", 16F);
            this.uiLabelPlateCode.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Fill, Renvaren.UIElements.VAlignment.Fill, 0, 0, 0, 0, 0, 0);
            this.uiLabelPlateCode.Name = "uiLabelPlateCode";
            this.uiLabelPlateCode.TabIndex = 5;
            // 
            // uiLabelCoeffCodeText
            // 
            this.uiLabelCoeffCodeText.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Fill, Renvaren.UIElements.VAlignment.Fill, 0, 0, 0, 0, 0, 0);
            this.uiLabelCoeffCodeText.Name = "uiLabelCoeffCodeText";
            this.uiLabelCoeffCodeText.TabIndex = 1;
            this.uiLabelCoeffCodeText.Text = "Coeff";
            // 
            // uiLabelCoeffCode
            // 
            this.uiLabelCoeffCode.Font = new System.Drawing.Font("Roboto Medium", 16F);
            this.uiLabelCoeffCode.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Fill, Renvaren.UIElements.VAlignment.Fill, 0, 0, 0, 0, 0, 0);
            this.uiLabelCoeffCode.Name = "uiLabelCoeffCode";
            this.uiLabelCoeffCode.TabIndex = 5;
            // 
            // QUALETROListZoomInTemplate
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.Children.Add(this.uiGridPanel);
            this.EnableScroll = false;
            this.Padding = new Renvaren.UIElements.Thickness(3);
            this.RoundedCornerRadius = 3;
            this.Size = new System.Drawing.Size(535, 345);
            this.ResumeLayout();
        }

		private delegate void setDataDelegate(object sender, QUALETRO item);
	}
}
