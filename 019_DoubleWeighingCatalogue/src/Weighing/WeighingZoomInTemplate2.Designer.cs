namespace DoubleWeighingCatalogue.Weighing
{
    partial class WeighingZoomInTemplate2
    {
        private System.ComponentModel.IContainer components;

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
            this.uiGridPanel = new Renvaren.UIElements.UIGridPanel();
            this.uiLabelProductCodeText = new AdvUIControls.AdvUILabel();
            this.uiLabelProductCodeValue = new AdvUIControls.AdvUILabel();
            this.uiLabelProductDescriptionValue = new AdvUIControls.AdvUILabel();
            this.uiLabelCustomerCodeText = new AdvUIControls.AdvUILabel();
            this.uiLabelCustomerCodeValue = new AdvUIControls.AdvUILabel();
            this.uiLabelCustomerDescriptionValue = new AdvUIControls.AdvUILabel();
            this.uiLabelPlateCodeText = new AdvUIControls.AdvUILabel();
            this.uiLabelPlateCodeValue = new AdvUIControls.AdvUILabel();
            this.uiLabelPlateDescriptionValue = new AdvUIControls.AdvUILabel();
            this.SuspendLayout();
            // 
            // uiGridPanel
            // 
            this.uiGridPanel.Columns.Add(new Renvaren.UIElements.GridLinePosition(100d, Renvaren.UIElements.GridLineValueType.Star, true));
            this.uiGridPanel.Columns.Add(new Renvaren.UIElements.GridLinePosition(100d, Renvaren.UIElements.GridLineValueType.Star, true));
            this.uiGridPanel.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Stretch, Renvaren.UIElements.VAlignment.Stretch, 0, 0, 0, 0, 530, 340);
            this.uiGridPanel.Name = "uiGridPanel";
            this.uiGridPanel.Rows.Add(new Renvaren.UIElements.GridLinePosition(60d, Renvaren.UIElements.GridLineValueType.Star, true));
            this.uiGridPanel.Rows.Add(new Renvaren.UIElements.GridLinePosition(100d, Renvaren.UIElements.GridLineValueType.Star, true));
            this.uiGridPanel.Rows.Add(new Renvaren.UIElements.GridLinePosition(60d, Renvaren.UIElements.GridLineValueType.Star, true));
            this.uiGridPanel.Rows.Add(new Renvaren.UIElements.GridLinePosition(100d, Renvaren.UIElements.GridLineValueType.Star, true));
            this.uiGridPanel.Rows.Add(new Renvaren.UIElements.GridLinePosition(60d, Renvaren.UIElements.GridLineValueType.Star, true));
            this.uiGridPanel.Rows.Add(new Renvaren.UIElements.GridLinePosition(100d, Renvaren.UIElements.GridLineValueType.Star, true));
            // 
            // uiLabelProductCodeText
            // 
            this.uiLabelProductCodeText.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Stretch, Renvaren.UIElements.VAlignment.Stretch, 0, 0, 0, 0, 0, 0);
            this.uiLabelProductCodeText.Name = "uiLabelProductCodeText";
            this.uiLabelProductCodeText.Padding = new Renvaren.UIElements.Thickness(3);
            this.uiLabelProductCodeText.TabIndex = 6;
            this.uiLabelProductCodeText.Text = "Product code";
            // 
            // uiLabelProductCodeValue
            // 
            this.uiLabelProductCodeValue.Font = new System.Drawing.Font("Roboto Medium", 16F, System.Drawing.FontStyle.Regular);
            this.uiLabelProductCodeValue.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Stretch, Renvaren.UIElements.VAlignment.Stretch, 0, 0, 0, 0, 0, 0);
            this.uiLabelProductCodeValue.Name = "uiLabelProductCodeValue";
            this.uiLabelProductCodeValue.Padding = new Renvaren.UIElements.Thickness(3);
            this.uiLabelProductCodeValue.TabIndex = 7;
            // 
            // uiLabelProductDescriptionValue
            // 
            this.uiLabelProductDescriptionValue.Font = new System.Drawing.Font("Roboto Medium", 16F, System.Drawing.FontStyle.Regular);
            this.uiLabelProductDescriptionValue.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Stretch, Renvaren.UIElements.VAlignment.Stretch, 0, 0, 0, 0, 0, 0);
            this.uiLabelProductDescriptionValue.Name = "uiLabelProductDescriptionValue";
            this.uiLabelProductDescriptionValue.Padding = new Renvaren.UIElements.Thickness(3);
            this.uiLabelProductDescriptionValue.TabIndex = 9;
            // 
            // uiLabelCustomerCodeText
            // 
            this.uiLabelCustomerCodeText.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Stretch, Renvaren.UIElements.VAlignment.Stretch, 0, 0, 0, 0, 0, 0);
            this.uiLabelCustomerCodeText.Name = "uiLabelCustomerCodeText";
            this.uiLabelCustomerCodeText.Padding = new Renvaren.UIElements.Thickness(3);
            this.uiLabelCustomerCodeText.TabIndex = 10;
            this.uiLabelCustomerCodeText.Text = "Customer code";
            // 
            // uiLabelCustomerCodeValue
            // 
            this.uiLabelCustomerCodeValue.Font = new System.Drawing.Font("Roboto Medium", 16F, System.Drawing.FontStyle.Regular);
            this.uiLabelCustomerCodeValue.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Stretch, Renvaren.UIElements.VAlignment.Stretch, 0, 0, 0, 0, 0, 0);
            this.uiLabelCustomerCodeValue.Name = "uiLabelCustomerCodeValue";
            this.uiLabelCustomerCodeValue.Padding = new Renvaren.UIElements.Thickness(3);
            this.uiLabelCustomerCodeValue.TabIndex = 11;
            // 
            // uiLabelCustomerDescriptionValue
            // 
            this.uiLabelCustomerDescriptionValue.Font = new System.Drawing.Font("Roboto Medium", 16F, System.Drawing.FontStyle.Regular);
            this.uiLabelCustomerDescriptionValue.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Stretch, Renvaren.UIElements.VAlignment.Stretch, 0, 0, 0, 0, 0, 0);
            this.uiLabelCustomerDescriptionValue.Name = "uiLabelCustomerDescriptionValue";
            this.uiLabelCustomerDescriptionValue.Padding = new Renvaren.UIElements.Thickness(3);
            this.uiLabelCustomerDescriptionValue.TabIndex = 15;
            // 
            // uiLabelPlateCodeText
            // 
            this.uiLabelPlateCodeText.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Stretch, Renvaren.UIElements.VAlignment.Stretch, 0, 0, 0, 0, 0, 0);
            this.uiLabelPlateCodeText.Name = "uiLabelPlateCodeText";
            this.uiLabelPlateCodeText.Padding = new Renvaren.UIElements.Thickness(3);
            this.uiLabelPlateCodeText.TabIndex = 18;
            this.uiLabelPlateCodeText.Text = "Plate code";
            // 
            // uiLabelPlateCodeValue
            // 
            this.uiLabelPlateCodeValue.Font = new System.Drawing.Font("Roboto Medium", 16F, System.Drawing.FontStyle.Regular);
            this.uiLabelPlateCodeValue.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Stretch, Renvaren.UIElements.VAlignment.Stretch, 0, 0, 0, 0, 0, 0);
            this.uiLabelPlateCodeValue.Name = "uiLabelPlateCodeValue";
            this.uiLabelPlateCodeValue.Padding = new Renvaren.UIElements.Thickness(3);
            this.uiLabelPlateCodeValue.TabIndex = 19;
            // 
            // uiLabelPlateDescriptionValue
            // 
            this.uiLabelPlateDescriptionValue.Font = new System.Drawing.Font("Roboto Medium", 16F, System.Drawing.FontStyle.Regular);
            this.uiLabelPlateDescriptionValue.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Stretch, Renvaren.UIElements.VAlignment.Stretch, 0, 0, 0, 0, 0, 0);
            this.uiLabelPlateDescriptionValue.Name = "uiLabelPlateDescriptionValue";
            this.uiLabelPlateDescriptionValue.Padding = new Renvaren.UIElements.Thickness(3);
            this.uiLabelPlateDescriptionValue.TabIndex = 23;
            // 
            // WeighingZoomInTemplate2
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Children.Add(this.uiGridPanel);
            this.EnableScroll = false;
            this.RoundedCornerRadius = 3;
            this.Size = new System.Drawing.Size(530, 340);
            this.ResumeLayout();
        }

        private Renvaren.UIElements.UIGridPanel uiGridPanel;
        private AdvUIControls.AdvUILabel uiLabelProductCodeText;
        private AdvUIControls.AdvUILabel uiLabelProductCodeValue;
        private AdvUIControls.AdvUILabel uiLabelProductDescriptionValue;
        private AdvUIControls.AdvUILabel uiLabelCustomerCodeText;
        private AdvUIControls.AdvUILabel uiLabelCustomerCodeValue;
        private AdvUIControls.AdvUILabel uiLabelCustomerDescriptionValue;
        private AdvUIControls.AdvUILabel uiLabelPlateCodeText;
        private AdvUIControls.AdvUILabel uiLabelPlateCodeValue;
        private AdvUIControls.AdvUILabel uiLabelPlateDescriptionValue;
    }
}
