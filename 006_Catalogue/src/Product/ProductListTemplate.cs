/*
 * Row template for a product in a list. Setting DataContext to a Product fills the code,
 * description and coefficient labels, switching to the UI thread when needed. Mouse presses on the
 * inner grid are forwarded to the panel itself, and each press plays a beep.
 */
using AdvUIControls.Media;
using AdvUIDataManager;
using DBLib;
using Renvaren.UIElements;

namespace Catalogue.Product
{
    public class ProductListTemplate : UIUserPanel
    {
        private System.ComponentModel.IContainer components;
        private UIGridPanel uiGridPanelBack;
        private AdvUIControls.AdvUILabel uiLabelCode;
        private AdvUIControls.AdvUILabel uiLabelDescription;
        private AdvUIControls.AdvUILabel uiLabelCoeffCode;

        public ProductListTemplate()
            : base()
        {
            InitializeComponent();
        }

        protected override void OnMouseDown(UIMouseEventArgs e)
        {
            Beeper.Instance.Play();
            base.OnMouseDown(e);
        }

        private void uiGridPanelBack_MouseUp(object sender, UIMouseEventArgs e)
        {
            this.OnMouseUp(e);
        }

        /// <summary>
        /// Forwarding the grid's events makes presses on the grid act as presses on this panel,
        /// including the beep in OnMouseDown.
        /// </summary>
        private void uiGridPanelBack_MouseDown(object sender, UIMouseEventArgs e)
        {
            this.OnMouseDown(e);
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
                // The value is cast to Product, so it must be a Product for the labels to be
                // filled.
                setData(this, (Product)value);
            }
        }

        private delegate void setDataDelegate(object sender, Product item);

        private void setData(object sender, Product item)
        {
            if (this.InvokeRequired)
            {
                this.Invoke(new setDataDelegate(setData), new object[] { sender, item });
            }
            else
            {
                uiLabelCode.Text = item.Code;
                uiLabelDescription.Text = item.Description;
                // The coefficient label is enabled only when the product has a coefficient code
                // and coefficients are enabled in the configuration.
                uiLabelCoeffCode.Enabled = item.CoeffCode != null && (Catalogue.Configuration.Manager.Instance.CoefficientCfg.Enabled == true);
                // Text is written only for a non-null code; with a null code, the label keeps its
                // previous text and is disabled.
                if (item.CoeffCode != null)
                {
                    uiLabelCoeffCode.Text = string.Format("{0}: {1}", Localization.Resource.txt_Coeff, item.CoeffCode);
                }
            }
        }

        #region Designer
        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Code and coefficient labels are 274 wide each, while the description is 548 wide and
        /// added with a two-cell span so it covers both columns of the grid.
        /// </summary>
        private void InitializeComponent()
        {
            this.uiGridPanelBack = new Renvaren.UIElements.UIGridPanel();
            this.uiLabelCode = new AdvUIControls.AdvUILabel();
            this.uiLabelDescription = new AdvUIControls.AdvUILabel();
            this.uiLabelCoeffCode = new AdvUIControls.AdvUILabel();
            this.SuspendLayout();
            // 
            // uiGridPanelBack
            // 
            this.uiGridPanelBack.Children.Add(this.uiLabelCode, 0, 0);
            this.uiGridPanelBack.Children.Add(this.uiLabelDescription, 0, 1, 2, 1);
            this.uiGridPanelBack.Children.Add(this.uiLabelCoeffCode, 1, 0);
            this.uiGridPanelBack.Columns.Add(new Renvaren.UIElements.GridLinePosition(100D, Renvaren.UIElements.GridLineValueType.Percentage, true));
            this.uiGridPanelBack.Columns.Add(new Renvaren.UIElements.GridLinePosition(100D, Renvaren.UIElements.GridLineValueType.Percentage, true));
            this.uiGridPanelBack.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Center, Renvaren.UIElements.VAlignment.Center, 0, 0, 0, 0, 549, 49);
            this.uiGridPanelBack.Name = "uiGridPanelBack";
            this.uiGridPanelBack.Rows.Add(new Renvaren.UIElements.GridLinePosition(100D, Renvaren.UIElements.GridLineValueType.Percentage, true));
            this.uiGridPanelBack.Rows.Add(new Renvaren.UIElements.GridLinePosition(100D, Renvaren.UIElements.GridLineValueType.Percentage, true));
            this.uiGridPanelBack.MouseDown += new Renvaren.UIElements.UIMouseEventHandler(this.uiGridPanelBack_MouseDown);
            this.uiGridPanelBack.MouseUp += new Renvaren.UIElements.UIMouseEventHandler(this.uiGridPanelBack_MouseUp);
            // 
            // uiLabelCode
            // 
            this.uiLabelCode.Font = new System.Drawing.Font("Roboto", 14F, System.Drawing.FontStyle.Regular);
            this.uiLabelCode.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Center, Renvaren.UIElements.VAlignment.Center, 0, 0, 0, 0, 274, 24);
            this.uiLabelCode.Name = "uiLabelCode";
            this.uiLabelCode.Padding = new Renvaren.UIElements.Thickness(3);
            // 
            // uiLabelDescription
            // 
            this.uiLabelDescription.Font = new System.Drawing.Font("Roboto Medium", 16F, System.Drawing.FontStyle.Regular);
            this.uiLabelDescription.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Center, Renvaren.UIElements.VAlignment.Center, 0, 0, 0, 0, 548, 24);
            this.uiLabelDescription.Name = "uiLabelDescription";
            this.uiLabelDescription.Padding = new Renvaren.UIElements.Thickness(3);
            this.uiLabelDescription.TabIndex = 1;
            // 
            // uiLabelCoeffCode
            // 
            this.uiLabelCoeffCode.Font = new System.Drawing.Font("Roboto", 12F, System.Drawing.FontStyle.Bold);
            this.uiLabelCoeffCode.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Center, Renvaren.UIElements.VAlignment.Center, 0, 0, 0, 0, 274, 24);
            this.uiLabelCoeffCode.Name = "uiLabelCoeffCode";
            this.uiLabelCoeffCode.Padding = new Renvaren.UIElements.Thickness(3);
            this.uiLabelCoeffCode.TabIndex = 2;
            this.uiLabelCoeffCode.TextAlignment = Renvaren.Drawing.Alignment.Left;
            // 
            // ProductListTemplate
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
            this.Children.Add(this.uiGridPanelBack);
            this.EnableScroll = false;
            this.Padding = new Renvaren.UIElements.Thickness(3);
            this.RoundedCornerRadius = 3;
            this.Size = new System.Drawing.Size(555, 55);
            this.ResumeLayout();

        }
        #endregion
    }
}
