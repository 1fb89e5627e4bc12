namespace DoubleWeighingCatalogue.QUALETRO
{
    partial class QUALETROWeighingListZoomInTemplate
    {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        #region Component Designer generated code

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region UITemplate generated code

        /// <summary> 
        /// Required method for designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.uiGridPanel = new Renvaren.UIElements.UIGridPanel();
            this.uiLabelCodeText = new AdvUIControls.AdvUILabel();
            this.uiLabelWeightCode = new AdvUIControls.AdvUILabel();
            this.uiLabelDescriptionText = new AdvUIControls.AdvUILabel();
            this.uiLabelDescription = new AdvUIControls.AdvUILabel();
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
            this.uiLabelCoeffCodeText = new AdvUIControls.AdvUILabel();
            this.uiLabelCoeffCode = new AdvUIControls.AdvUILabel();
            this.SuspendLayout();
            // 
            // uiGridPanel
            // 
            this.uiGridPanel.Children.Add(this.uiLabelCodeText,0,0);
            this.uiGridPanel.Children.Add(this.uiLabelWeightCode,1,0);
            this.uiGridPanel.Children.Add(this.uiLabelDescriptionText,0,1);
            this.uiGridPanel.Children.Add(this.uiLabelDescription,1,1);
            this.uiGridPanel.Children.Add(this.uiLabelWeightIn,1,2);
            this.uiGridPanel.Children.Add(this.uiLabelWeightInText,0,2);
            this.uiGridPanel.Children.Add(this.uiLabelDateText,0,3);
            this.uiGridPanel.Children.Add(this.uiLabelDate,1,3);
            this.uiGridPanel.Children.Add(this.uiLabelTimeText,0,4);
            this.uiGridPanel.Children.Add(this.uiLabelTime,1,4);
            this.uiGridPanel.Children.Add(this.uiLabelProgressiveText,0,5);
            this.uiGridPanel.Children.Add(this.uiLabelProgressive,1,5);
            this.uiGridPanel.Children.Add(this.uiLabelProductCodeText,0,6);
            this.uiGridPanel.Children.Add(this.uiLabelProductCode,1,6);
            this.uiGridPanel.Children.Add(this.uiLabelCustomerCodeText,0,7);
            this.uiGridPanel.Children.Add(this.uiLabelCustomerCode,1,7);
            this.uiGridPanel.Children.Add(this.uiLabelPlateCodeText,0,8);
            this.uiGridPanel.Children.Add(this.uiLabelPlateCode,1,8);
            this.uiGridPanel.Children.Add(this.uiLabelCoeffCodeText,0,9);
            this.uiGridPanel.Children.Add(this.uiLabelCoeffCode,1,9);
            this.uiGridPanel.Columns.Add((Renvaren.UIElements.GridLinePosition)new Renvaren.UIElements.GridLinePosition(50D, Renvaren.UIElements.GridLineValueType.Fraction, true));
            this.uiGridPanel.Columns.Add((Renvaren.UIElements.GridLinePosition)new Renvaren.UIElements.GridLinePosition(100D, Renvaren.UIElements.GridLineValueType.Fraction, true));
            this.uiGridPanel.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Stretch, Renvaren.UIElements.VAlignment.Stretch, 0, 0, 0, 0, 519, 344);
            this.uiGridPanel.Name = "uiGridPanel";
            this.uiGridPanel.Rows.Add((Renvaren.UIElements.GridLinePosition)new Renvaren.UIElements.GridLinePosition(100D, Renvaren.UIElements.GridLineValueType.Fraction, true));
            this.uiGridPanel.Rows.Add((Renvaren.UIElements.GridLinePosition)new Renvaren.UIElements.GridLinePosition(100D, Renvaren.UIElements.GridLineValueType.Fraction, true));
            this.uiGridPanel.Rows.Add((Renvaren.UIElements.GridLinePosition)new Renvaren.UIElements.GridLinePosition(100D, Renvaren.UIElements.GridLineValueType.Fraction, true));
            this.uiGridPanel.Rows.Add((Renvaren.UIElements.GridLinePosition)new Renvaren.UIElements.GridLinePosition(100D, Renvaren.UIElements.GridLineValueType.Fraction, true));
            this.uiGridPanel.Rows.Add((Renvaren.UIElements.GridLinePosition)new Renvaren.UIElements.GridLinePosition(100D, Renvaren.UIElements.GridLineValueType.Fraction, true));
            this.uiGridPanel.Rows.Add((Renvaren.UIElements.GridLinePosition)new Renvaren.UIElements.GridLinePosition(100D, Renvaren.UIElements.GridLineValueType.Fraction, true));
            this.uiGridPanel.Rows.Add((Renvaren.UIElements.GridLinePosition)new Renvaren.UIElements.GridLinePosition(100D, Renvaren.UIElements.GridLineValueType.Fraction, true));
            this.uiGridPanel.Rows.Add((Renvaren.UIElements.GridLinePosition)new Renvaren.UIElements.GridLinePosition(100D, Renvaren.UIElements.GridLineValueType.Fraction, true));
            this.uiGridPanel.Rows.Add((Renvaren.UIElements.GridLinePosition)new Renvaren.UIElements.GridLinePosition(100D, Renvaren.UIElements.GridLineValueType.Fraction, true));
            this.uiGridPanel.Rows.Add((Renvaren.UIElements.GridLinePosition)new Renvaren.UIElements.GridLinePosition(100D, Renvaren.UIElements.GridLineValueType.Fraction, true));
            this.uiGridPanel.MouseDown += new Renvaren.UIElements.UIMouseEventHandler(uiGridPanel_MouseDown);
            this.uiGridPanel.MouseUp += new Renvaren.UIElements.UIMouseEventHandler(uiGridPanel_MouseUp);
            // 
            // uiLabelCodeText
            // 
            this.uiLabelCodeText.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Stretch, Renvaren.UIElements.VAlignment.Stretch, 0, 0, 0, 0, 173, 34);
            this.uiLabelCodeText.Name = "uiLabelCodeText";
            this.uiLabelCodeText.TabIndex = 1;
            this.uiLabelCodeText.Text = "Code";
            // 
            // uiLabelWeightCode
            // 
            this.uiLabelWeightCode.DataBindings.Add(new Renvaren.UIElements.ElementBinding("Text", "Code", System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.uiLabelWeightCode.Font = new System.Drawing.Font("Roboto Medium", 16F);
            this.uiLabelWeightCode.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Stretch, Renvaren.UIElements.VAlignment.Stretch, 0, 0, 0, 0, 346, 34);
            this.uiLabelWeightCode.Name = "uiLabelWeightCode";
            this.uiLabelWeightCode.TabIndex = 5;
            // 
            // uiLabelDescriptionText
            // 
            this.uiLabelDescriptionText.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Stretch, Renvaren.UIElements.VAlignment.Stretch, 0, 0, 0, 0, 173, 34);
            this.uiLabelDescriptionText.Name = "uiLabelDescriptionText";
            this.uiLabelDescriptionText.TabIndex = 1;
            this.uiLabelDescriptionText.Text = "Description";
            // 
            // uiLabelDescription
            // 
            this.uiLabelDescription.DataBindings.Add(new Renvaren.UIElements.ElementBinding("Text", "Description", System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.uiLabelDescription.Font = new System.Drawing.Font("Roboto Medium", 16F);
            this.uiLabelDescription.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Stretch, Renvaren.UIElements.VAlignment.Stretch, 0, 0, 0, 0, 346, 34);
            this.uiLabelDescription.Name = "uiLabelDescription";
            this.uiLabelDescription.TabIndex = 1;
            // 
            // uiLabelWeightIn
            // 
            this.uiLabelWeightIn.DataBindings.Add(new Renvaren.UIElements.ElementBinding("Text", "InputWeight", System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.uiLabelWeightIn.Font = new System.Drawing.Font("Roboto Medium", 16F);
            this.uiLabelWeightIn.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Stretch, Renvaren.UIElements.VAlignment.Stretch, 0, 0, 0, 0, 346, 34);
            this.uiLabelWeightIn.Name = "uiLabelWeightIn";
            this.uiLabelWeightIn.TabIndex = 5;
            // 
            // uiLabelWeightInText
            // 
            this.uiLabelWeightInText.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Stretch, Renvaren.UIElements.VAlignment.Stretch, 0, 0, 0, 0, 173, 34);
            this.uiLabelWeightInText.Name = "uiLabelWeightInText";
            this.uiLabelWeightInText.TabIndex = 1;
            this.uiLabelWeightInText.Text = "Input weight";
            // 
            // uiLabelDateText
            // 
            this.uiLabelDateText.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Stretch, Renvaren.UIElements.VAlignment.Stretch, 0, 0, 0, 0, 173, 34);
            this.uiLabelDateText.Name = "uiLabelDateText";
            this.uiLabelDateText.TabIndex = 1;
            this.uiLabelDateText.Text = "Date";
            // 
            // uiLabelDate
            // 
            this.uiLabelDate.DataBindings.Add(new Renvaren.UIElements.ElementBinding("Text", "Date", System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.uiLabelDate.Font = new System.Drawing.Font("Roboto Medium", 16F);
            this.uiLabelDate.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Stretch, Renvaren.UIElements.VAlignment.Stretch, 0, 0, 0, 0, 346, 34);
            this.uiLabelDate.Name = "uiLabelDate";
            this.uiLabelDate.TabIndex = 1;
            // 
            // uiLabelTimeText
            // 
            this.uiLabelTimeText.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Stretch, Renvaren.UIElements.VAlignment.Stretch, 0, 0, 0, 0, 173, 34);
            this.uiLabelTimeText.Name = "uiLabelTimeText";
            this.uiLabelTimeText.TabIndex = 1;
            this.uiLabelTimeText.Text = "Time";
            // 
            // uiLabelTime
            // 
            this.uiLabelTime.DataBindings.Add(new Renvaren.UIElements.ElementBinding("Text", "Time", System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.uiLabelTime.Font = new System.Drawing.Font("Roboto Medium", 16F);
            this.uiLabelTime.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Stretch, Renvaren.UIElements.VAlignment.Stretch, 0, 0, 0, 0, 346, 34);
            this.uiLabelTime.Name = "uiLabelTime";
            this.uiLabelTime.TabIndex = 2;
            // 
            // uiLabelProgressiveText
            // 
            this.uiLabelProgressiveText.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Stretch, Renvaren.UIElements.VAlignment.Stretch, 0, 0, 0, 0, 173, 34);
            this.uiLabelProgressiveText.Name = "uiLabelProgressiveText";
            this.uiLabelProgressiveText.TabIndex = 1;
            this.uiLabelProgressiveText.Text = "Progressive";
            // 
            // uiLabelProgressive
            // 
            this.uiLabelProgressive.DataBindings.Add(new Renvaren.UIElements.ElementBinding("Text", "Progressive", System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.uiLabelProgressive.Font = new System.Drawing.Font("Roboto Medium", 16F);
            this.uiLabelProgressive.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Stretch, Renvaren.UIElements.VAlignment.Stretch, 0, 0, 0, 0, 346, 34);
            this.uiLabelProgressive.Name = "uiLabelProgressive";
            this.uiLabelProgressive.TabIndex = 6;
            // 
            // uiLabelProductCodeText
            // 
            this.uiLabelProductCodeText.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Stretch, Renvaren.UIElements.VAlignment.Stretch, 0, 0, 0, 0, 173, 34);
            this.uiLabelProductCodeText.Name = "uiLabelProductCodeText";
            this.uiLabelProductCodeText.TabIndex = 1;
            this.uiLabelProductCodeText.Text = "Product";
            // 
            // uiLabelProductCode
            // 
            this.uiLabelProductCode.DataBindings.Add(new Renvaren.UIElements.ElementBinding("Text", "Product", System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.uiLabelProductCode.Font = new System.Drawing.Font("Roboto Medium", 16F);
            this.uiLabelProductCode.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Stretch, Renvaren.UIElements.VAlignment.Stretch, 0, 0, 0, 0, 346, 34);
            this.uiLabelProductCode.Name = "uiLabelProductCode";
            this.uiLabelProductCode.TabIndex = 5;
            // 
            // uiLabelCustomerCodeText
            // 
            this.uiLabelCustomerCodeText.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Stretch, Renvaren.UIElements.VAlignment.Stretch, 0, 0, 0, 0, 173, 34);
            this.uiLabelCustomerCodeText.Name = "uiLabelCustomerCodeText";
            this.uiLabelCustomerCodeText.TabIndex = 1;
            this.uiLabelCustomerCodeText.Text = "Customer";
            // 
            // uiLabelCustomerCode
            // 
            this.uiLabelCustomerCode.DataBindings.Add(new Renvaren.UIElements.ElementBinding("Text", "Customer", System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.uiLabelCustomerCode.Font = new System.Drawing.Font("Roboto Medium", 16F);
            this.uiLabelCustomerCode.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Stretch, Renvaren.UIElements.VAlignment.Stretch, 0, 0, 0, 0, 346, 34);
            this.uiLabelCustomerCode.Name = "uiLabelCustomerCode";
            this.uiLabelCustomerCode.TabIndex = 5;
            // 
            // uiLabelPlateCodeText
            // 
            this.uiLabelPlateCodeText.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Stretch, Renvaren.UIElements.VAlignment.Stretch, 0, 0, 0, 0, 173, 34);
            this.uiLabelPlateCodeText.Name = "uiLabelPlateCodeText";
            this.uiLabelPlateCodeText.TabIndex = 1;
            this.uiLabelPlateCodeText.Text = "Plate";
            // 
            // uiLabelPlateCode
            // 
            this.uiLabelPlateCode.DataBindings.Add(new Renvaren.UIElements.ElementBinding("Text", "Plate", System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.uiLabelPlateCode.Font = new System.Drawing.Font("Roboto Medium", 16F);
            this.uiLabelPlateCode.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Stretch, Renvaren.UIElements.VAlignment.Stretch, 0, 0, 0, 0, 346, 34);
            this.uiLabelPlateCode.Name = "uiLabelPlateCode";
            this.uiLabelPlateCode.TabIndex = 5;
            // 
            // uiLabelCoeffCodeText
            // 
            this.uiLabelCoeffCodeText.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Stretch, Renvaren.UIElements.VAlignment.Stretch, 0, 0, 0, 0, 173, 34);
            this.uiLabelCoeffCodeText.Name = "uiLabelCoeffCodeText";
            this.uiLabelCoeffCodeText.TabIndex = 1;
            this.uiLabelCoeffCodeText.Text = "Coeff";
            // 
            // uiLabelCoeffCode
            // 
            this.uiLabelCoeffCode.DataBindings.Add(new Renvaren.UIElements.ElementBinding("Text", "Coeff", System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.uiLabelCoeffCode.Font = new System.Drawing.Font("Roboto Medium", 16F);
            this.uiLabelCoeffCode.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Stretch, Renvaren.UIElements.VAlignment.Stretch, 0, 0, 0, 0, 346, 34);
            this.uiLabelCoeffCode.Name = "uiLabelCoeffCode";
            this.uiLabelCoeffCode.TabIndex = 5;
            // 
            // QUALETROWeighingListZoomInTemplate
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
            this.Children.Add(this.uiGridPanel);
            this.Padding = new Renvaren.UIElements.Thickness(3, 3, 3, 3);
            this.RoundedCornerRadius = 3;
            this.Size = new System.Drawing.Size(525, 350);
            this.EnableScroll = false;
            this.ResumeLayout();
        }

        #endregion

        #endregion

        private Renvaren.UIElements.UIGridPanel uiGridPanel;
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
        private AdvUIControls.AdvUILabel uiLabelDescriptionText;
        private AdvUIControls.AdvUILabel uiLabelDescription;
        private AdvUIControls.AdvUILabel uiLabelCoeffCodeText;
        private AdvUIControls.AdvUILabel uiLabelCoeffCode;
    }
}
