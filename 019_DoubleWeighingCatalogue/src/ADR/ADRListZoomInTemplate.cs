/*
 * Shows one weighing record as a detailed card: recall code, first weight, date, time and
 * progressive, plus customer, product and plate codes when each is configured. The constructor
 * builds five fixed rows and sets their captions from the weighing database manager. It then
 * appends one optional row per non-null configuration, in the order customer, product, plate.
 * Setting DataContext to a non-null Weighing fills every value label, switching to the UI thread
 * when needed. Mouse-down on the grid beeps, and mouse-up is raised again as this panel's own
 * mouse-up.
 */
using Catalogue;
using Catalogue.Customer.Configuration;
using Catalogue.Plate.Configuration;
using Catalogue.Product.Configuration;
using DBLib.DataManager;
using DoubleWeighingCatalogue.Weighing;
using Renvaren.UIElements;
using System;
using System.ComponentModel;
using System.Windows.Forms;


namespace DoubleWeighingCatalogue.ADR
{
	public class ADRListZoomInTemplate : UIUserPanel
	{
		private System.ComponentModel.IContainer components;
		private UIGridPanel uiGridPanel;
		private AdvUIControls.AdvUILabel uiLabelCodeText;
		private AdvUIControls.AdvUILabel uiLabelWeightCode;
		private AdvUIControls.AdvUILabel uiLabelWeightIn;
		private AdvUIControls.AdvUILabel uiLabelWeightInText;
		private AdvUIControls.AdvUILabel uiLabelDateText;
		private AdvUIControls.AdvUILabel uiLabelDate;
		private AdvUIControls.AdvUILabel uiLabelTimeText;
		private AdvUIControls.AdvUILabel uiLabelTime;
		private AdvUIControls.AdvUILabel uiLabelProgressiveText;
		private AdvUIControls.AdvUILabel uiLabelProgressive;
		private AdvUIControls.AdvUILabel uiLabelProductCodeText;
		private AdvUIControls.AdvUILabel uiLabelProductCode;
		private AdvUIControls.AdvUILabel uiLabelCustomerCodeText;
		private AdvUIControls.AdvUILabel uiLabelCustomerCode;
		private AdvUIControls.AdvUILabel uiLabelPlateCodeText;
		private AdvUIControls.AdvUILabel uiLabelPlateCode;
		/// <summary>
		/// Next free grid row for optional rows; rows 0 to 4 hold the fixed fields, and the grid
		/// defines eight rows, so at most three optional rows fit (5, 6, 7).
		/// </summary>
		private Int32 pRow = 5;

		/// <summary>
		/// ADRListZoomInTemplate constructor
		/// </summary>
		public ADRListZoomInTemplate() {
			InitializeComponent();

			this.BackColor = AdvUIControls.Drawing.ColorSet.ThemeCardColor;
			// Replaces the designer's placeholder texts such as "Code" or "Plate" with captions
			// from the weighing database manager.
			initResource();

			// The call order fixes the row order: with all three configured, customer takes row 5,
			// product 6 and plate 7; if customer is null, product moves up to row 5 and plate to
			// 6.
			checkCustomer();
			checkPlate();
			checkProduct();
		}

		/// <summary>
		/// Treats a null flag as false, so only an explicit true enables a row.
		/// </summary>
		private Boolean getEnabled(Boolean? item) {
			if (item != null && (Boolean)item) {
				return true;
			}
			return false;
		}

		/// <summary>
		/// When configured, the plate row is always added; a disabled plate setting only disables
		/// both labels rather than hiding them.
		/// </summary>
		private void checkPlate() {
			PlateCfg plateCfg = Catalogue.Configuration.Manager.Instance.PlateCfg;

			if (plateCfg != null) {
				this.uiGridPanel.Children.Add(this.uiLabelPlateCodeText, 0, pRow);
				// Post-increment places the value label in the same row as its caption, then
				// advances pRow for the next optional row.
				this.uiGridPanel.Children.Add(this.uiLabelPlateCode, 1, pRow++);

				this.uiLabelPlateCode.Enabled = this.uiLabelPlateCodeText.Enabled = getEnabled(plateCfg.Enabled);
			}
		}

		private void checkProduct() {
			Catalogue.Product.Configuration.ProductCfg productCfg = Catalogue.Configuration.Manager.Instance.ProductCfg;

			if (productCfg != null) {
				this.uiGridPanel.Children.Add(this.uiLabelProductCodeText, 0, pRow);
				this.uiGridPanel.Children.Add(this.uiLabelProductCode, 1, pRow++);

				this.uiLabelProductCode.Enabled = this.uiLabelProductCodeText.Enabled = getEnabled(productCfg.Enabled);
			}
		}

		private void checkCustomer() {
			CustomerCfg cfg = Catalogue.Configuration.Manager.Instance.CustomerCfg;

			if (cfg != null) {
				this.uiGridPanel.Children.Add(this.uiLabelCustomerCodeText, 0, pRow);
				this.uiGridPanel.Children.Add(this.uiLabelCustomerCode, 1, pRow++);

				this.uiLabelCustomerCode.Enabled = this.uiLabelCustomerCodeText.Enabled = getEnabled(cfg.Enabled);
			}
		}

		private void initResource() {
			this.uiLabelCodeText.Text = Weighing.WeighingDbManager.WeighingDbMgr.GetCaption("RecallCode");
			this.uiLabelDateText.Text = Weighing.WeighingDbManager.WeighingDbMgr.GetCaption("FirstData");
			this.uiLabelProgressiveText.Text = Weighing.WeighingDbManager.WeighingDbMgr.GetCaption("FirstProgressive");
			this.uiLabelTimeText.Text = Weighing.WeighingDbManager.WeighingDbMgr.GetCaption("FirstTime");
			this.uiLabelWeightInText.Text = Weighing.WeighingDbManager.WeighingDbMgr.GetCaption("FirstWeight");

			this.uiLabelCustomerCodeText.Text = Weighing.WeighingDbManager.WeighingDbMgr.GetCaption("CustomerCode");
			this.uiLabelProductCodeText.Text = Weighing.WeighingDbManager.WeighingDbMgr.GetCaption("ProductCode");
			this.uiLabelPlateCodeText.Text = Weighing.WeighingDbManager.WeighingDbMgr.GetCaption("PlateCode");
		}

		private void uiGridPanel_MouseUp(object sender, UIMouseEventArgs e) {
			OnMouseUp(e);
		}

		private void uiGridPanel_MouseDown(object sender, UIMouseEventArgs e) {
			AdvUIControls.Media.Beeper.Instance.Play();
		}

		public override object DataContext {
			get {
				return base.DataContext;
			}
			set {
				base.DataContext = value;

				setData(this, (Weighing.Weighing)value);
			}
		}

		private delegate void setDataDelegate(object sender, DoubleWeighingCatalogue.Weighing.Weighing item);
		/// <summary>
		/// When called off the UI thread, Invoke runs this same method synchronously on the UI
		/// thread with the same arguments, so label writes only happen on the control's own thread.
		/// </summary>
		private void setData(object sender, DoubleWeighingCatalogue.Weighing.Weighing item) {
			if (this.InvokeRequired) {
				this.Invoke(new setDataDelegate(setData), new object[] {
					sender,
					item
				});
			} else {
				this.uiLabelWeightCode.Text = item.RecallCode;
				this.uiLabelDate.Text = item.FirstDate;
				this.uiLabelTime.Text = item.FirstTime;
				// FirstProgressive is a number, so it is converted to text for the label.
				this.uiLabelProgressive.Text = Convert.ToString(item.FirstProgressive);
				this.uiLabelProductCode.Text = item.ProductCode;
				this.uiLabelCustomerCode.Text = item.CustomerCode;
				this.uiLabelPlateCode.Text = item.PlateCode;

				// An empty or null first weight clears the label, so a reused card never keeps
				// an old value. TrimStart(null) strips leading white space, so
				// "  1250" becomes "1250".
				if (!String.IsNullOrEmpty(item.FirstWeight)) {
					this.uiLabelWeightIn.Text = item.FirstWeight.TrimStart(null);
				} else {
					this.uiLabelWeightIn.Text = String.Empty;
				}
			}
		}

		protected override void Dispose(bool disposing) {
			if (disposing && components != null) {
				components.Dispose();
			}
			base.Dispose(disposing);
		}


		/// <summary>
		/// Only the five fixed rows are placed here; the customer, product and plate labels get
		/// zero-size layouts and are placed in the grid later by the check methods.
		/// </summary>
		private void InitializeComponent() {
			this.uiGridPanel = new Renvaren.UIElements.UIGridPanel();
			this.uiLabelCodeText = new AdvUIControls.AdvUILabel();
			this.uiLabelWeightCode = new AdvUIControls.AdvUILabel();
			this.uiLabelWeightIn = new AdvUIControls.AdvUILabel();
			this.uiLabelWeightInText = new AdvUIControls.AdvUILabel();
			this.uiLabelDateText = new AdvUIControls.AdvUILabel();
			this.uiLabelDate = new AdvUIControls.AdvUILabel();
			this.uiLabelTimeText = new AdvUIControls.AdvUILabel();
			this.uiLabelTime = new AdvUIControls.AdvUILabel();
			this.uiLabelProgressiveText = new AdvUIControls.AdvUILabel();
			this.uiLabelProgressive = new AdvUIControls.AdvUILabel();
			this.uiLabelProductCodeText = new AdvUIControls.AdvUILabel();
			this.uiLabelProductCode = new AdvUIControls.AdvUILabel();
			this.uiLabelCustomerCodeText = new AdvUIControls.AdvUILabel();
			this.uiLabelCustomerCode = new AdvUIControls.AdvUILabel();
			this.uiLabelPlateCodeText = new AdvUIControls.AdvUILabel();
			this.uiLabelPlateCode = new AdvUIControls.AdvUILabel();
			this.SuspendLayout();
			// 
			// uiGridPanel
			// 
			this.uiGridPanel.Children.Add(this.uiLabelCodeText, 0, 0);
			this.uiGridPanel.Children.Add(this.uiLabelWeightCode, 1, 0);
			this.uiGridPanel.Children.Add(this.uiLabelWeightIn, 1, 1);
			this.uiGridPanel.Children.Add(this.uiLabelWeightInText, 0, 1);
			this.uiGridPanel.Children.Add(this.uiLabelDateText, 0, 2);
			this.uiGridPanel.Children.Add(this.uiLabelDate, 1, 2);
			this.uiGridPanel.Children.Add(this.uiLabelTimeText, 0, 3);
			this.uiGridPanel.Children.Add(this.uiLabelTime, 1, 3);
			this.uiGridPanel.Children.Add(this.uiLabelProgressiveText, 0, 4);
			this.uiGridPanel.Children.Add(this.uiLabelProgressive, 1, 4);
			this.uiGridPanel.Columns.Add(new Renvaren.UIElements.GridLinePosition(70D, Renvaren.UIElements.GridLineValueType.Absolute, true));
			this.uiGridPanel.Columns.Add(new Renvaren.UIElements.GridLinePosition(100D, Renvaren.UIElements.GridLineValueType.Absolute, true));
			this.uiGridPanel.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Stretch, Renvaren.UIElements.VAlignment.Stretch, 0, 0, 0, 0, 529, 339);
			this.uiGridPanel.Name = "uiGridPanel";
			this.uiGridPanel.Rows.Add(new Renvaren.UIElements.GridLinePosition(100D, Renvaren.UIElements.GridLineValueType.Absolute, true));
			this.uiGridPanel.Rows.Add(new Renvaren.UIElements.GridLinePosition(100D, Renvaren.UIElements.GridLineValueType.Absolute, true));
			this.uiGridPanel.Rows.Add(new Renvaren.UIElements.GridLinePosition(100D, Renvaren.UIElements.GridLineValueType.Absolute, true));
			this.uiGridPanel.Rows.Add(new Renvaren.UIElements.GridLinePosition(100D, Renvaren.UIElements.GridLineValueType.Absolute, true));
			this.uiGridPanel.Rows.Add(new Renvaren.UIElements.GridLinePosition(100D, Renvaren.UIElements.GridLineValueType.Absolute, true));
			this.uiGridPanel.Rows.Add(new Renvaren.UIElements.GridLinePosition(100D, Renvaren.UIElements.GridLineValueType.Absolute, true));
			this.uiGridPanel.Rows.Add(new Renvaren.UIElements.GridLinePosition(100D, Renvaren.UIElements.GridLineValueType.Absolute, true));
			this.uiGridPanel.Rows.Add(new Renvaren.UIElements.GridLinePosition(100D, Renvaren.UIElements.GridLineValueType.Absolute, true));
			this.uiGridPanel.MouseDown += new Renvaren.UIElements.UIMouseEventHandler(this.uiGridPanel_MouseDown);
			this.uiGridPanel.MouseUp += new Renvaren.UIElements.UIMouseEventHandler(this.uiGridPanel_MouseUp);
			// 
			// uiLabelCodeText
			// 
			this.uiLabelCodeText.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Stretch, Renvaren.UIElements.VAlignment.Stretch, 0, 0, 0, 0, 217, 42);
			this.uiLabelCodeText.Name = "uiLabelCodeText";
			this.uiLabelCodeText.TabIndex = 1;
			this.uiLabelCodeText.Text = "Code";
			// 
			// uiLabelWeightCode
			// 
			this.uiLabelWeightCode.Font = new System.Drawing.Font("Roboto Medium", 16F, System.Drawing.FontStyle.Regular);
			this.uiLabelWeightCode.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Stretch, Renvaren.UIElements.VAlignment.Stretch, 0, 0, 0, 0, 311, 42);
			this.uiLabelWeightCode.Name = "uiLabelWeightCode";
			this.uiLabelWeightCode.TabIndex = 5;
			// 
			// uiLabelWeightIn
			// 
			this.uiLabelWeightIn.Font = new System.Drawing.Font("Roboto Medium", 16F, System.Drawing.FontStyle.Regular);
			this.uiLabelWeightIn.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Stretch, Renvaren.UIElements.VAlignment.Stretch, 0, 0, 0, 0, 311, 42);
			this.uiLabelWeightIn.Name = "uiLabelWeightIn";
			this.uiLabelWeightIn.TabIndex = 5;
			// 
			// uiLabelWeightInText
			// 
			this.uiLabelWeightInText.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Stretch, Renvaren.UIElements.VAlignment.Stretch, 0, 0, 0, 0, 217, 42);
			this.uiLabelWeightInText.Name = "uiLabelWeightInText";
			this.uiLabelWeightInText.TabIndex = 1;
			this.uiLabelWeightInText.Text = "Input weight";
			// 
			// uiLabelDateText
			// 
			this.uiLabelDateText.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Stretch, Renvaren.UIElements.VAlignment.Stretch, 0, 0, 0, 0, 217, 42);
			this.uiLabelDateText.Name = "uiLabelDateText";
			this.uiLabelDateText.TabIndex = 1;
			this.uiLabelDateText.Text = "FirstData";
			// 
			// uiLabelDate
			// 
			this.uiLabelDate.Font = new System.Drawing.Font("Roboto Medium", 16F, System.Drawing.FontStyle.Regular);
			this.uiLabelDate.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Stretch, Renvaren.UIElements.VAlignment.Stretch, 0, 0, 0, 0, 311, 42);
			this.uiLabelDate.Name = "uiLabelDate";
			this.uiLabelDate.TabIndex = 1;
			// 
			// uiLabelTimeText
			// 
			this.uiLabelTimeText.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Stretch, Renvaren.UIElements.VAlignment.Stretch, 0, 0, 0, 0, 217, 42);
			this.uiLabelTimeText.Name = "uiLabelTimeText";
			this.uiLabelTimeText.TabIndex = 1;
			this.uiLabelTimeText.Text = "FirstTime";
			// 
			// uiLabelTime
			// 
			this.uiLabelTime.Font = new System.Drawing.Font("Roboto Medium", 16F, System.Drawing.FontStyle.Regular);
			this.uiLabelTime.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Stretch, Renvaren.UIElements.VAlignment.Stretch, 0, 0, 0, 0, 311, 42);
			this.uiLabelTime.Name = "uiLabelTime";
			this.uiLabelTime.TabIndex = 2;
			// 
			// uiLabelProgressiveText
			// 
			this.uiLabelProgressiveText.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Stretch, Renvaren.UIElements.VAlignment.Stretch, 0, 0, 0, 0, 217, 42);
			this.uiLabelProgressiveText.Name = "uiLabelProgressiveText";
			this.uiLabelProgressiveText.TabIndex = 1;
			this.uiLabelProgressiveText.Text = "Progressive";
			// 
			// uiLabelProgressive
			// 
			this.uiLabelProgressive.Font = new System.Drawing.Font("Roboto Medium", 16F, System.Drawing.FontStyle.Regular);
			this.uiLabelProgressive.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Stretch, Renvaren.UIElements.VAlignment.Stretch, 0, 0, 0, 0, 311, 42);
			this.uiLabelProgressive.Name = "uiLabelProgressive";
			this.uiLabelProgressive.TabIndex = 6;
			// 
			// uiLabelProductCodeText
			// 
			this.uiLabelProductCodeText.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Stretch, Renvaren.UIElements.VAlignment.Stretch, 0, 0, 0, 0, 0, 0);
			this.uiLabelProductCodeText.Name = "uiLabelProductCodeText";
			this.uiLabelProductCodeText.TabIndex = 1;
			this.uiLabelProductCodeText.Text = "Product";
			// 
			// uiLabelProductCode
			// 
			this.uiLabelProductCode.Font = new System.Drawing.Font("Roboto Medium", 16F, System.Drawing.FontStyle.Regular);
			this.uiLabelProductCode.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Stretch, Renvaren.UIElements.VAlignment.Stretch, 0, 0, 0, 0, 0, 0);
			this.uiLabelProductCode.Name = "uiLabelProductCode";
			this.uiLabelProductCode.TabIndex = 5;
			// 
			// uiLabelCustomerCodeText
			// 
			this.uiLabelCustomerCodeText.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Stretch, Renvaren.UIElements.VAlignment.Stretch, 0, 0, 0, 0, 0, 0);
			this.uiLabelCustomerCodeText.Name = "uiLabelCustomerCodeText";
			this.uiLabelCustomerCodeText.TabIndex = 1;
			this.uiLabelCustomerCodeText.Text = "Customer";
			// 
			// uiLabelCustomerCode
			// 
			this.uiLabelCustomerCode.Font = new System.Drawing.Font("Roboto Medium", 16F, System.Drawing.FontStyle.Regular);
			this.uiLabelCustomerCode.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Stretch, Renvaren.UIElements.VAlignment.Stretch, 0, 0, 0, 0, 0, 0);
			this.uiLabelCustomerCode.Name = "uiLabelCustomerCode";
			this.uiLabelCustomerCode.TabIndex = 5;
			// 
			// uiLabelPlateCodeText
			// 
			this.uiLabelPlateCodeText.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Stretch, Renvaren.UIElements.VAlignment.Stretch, 0, 0, 0, 0, 0, 0);
			this.uiLabelPlateCodeText.Name = "uiLabelPlateCodeText";
			this.uiLabelPlateCodeText.TabIndex = 1;
			this.uiLabelPlateCodeText.Text = "Plate";
			// 
			// uiLabelPlateCode
			// 
			this.uiLabelPlateCode.Font = new System.Drawing.Font("Roboto Medium", 16F, System.Drawing.FontStyle.Regular);
			this.uiLabelPlateCode.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Stretch, Renvaren.UIElements.VAlignment.Stretch, 0, 0, 0, 0, 0, 0);
			this.uiLabelPlateCode.Name = "uiLabelPlateCode";
			this.uiLabelPlateCode.TabIndex = 5;
			// 
			// ADRListZoomInTemplate
			// 
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
			this.Children.Add(this.uiGridPanel);
			this.EnableScroll = false;
			this.Padding = new Renvaren.UIElements.Thickness(3, 3, 3, 3);
			this.RoundedCornerRadius = 3;
			this.Size = new System.Drawing.Size(535, 345);
			this.ResumeLayout();

		}
	}

}
