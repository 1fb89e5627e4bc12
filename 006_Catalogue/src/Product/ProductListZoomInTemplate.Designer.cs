namespace Catalogue.Product
{
    partial class ProductListZoomInTemplate
    {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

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

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.uiGridPanelBack = new Renvaren.UIElements.UIGridPanel();
            this.uiGridPanelCode = new Renvaren.UIElements.UIGridPanel();
            this.uiLabelCodeText = new AdvUIControls.AdvUILabel();
            this.uiLabelCode = new AdvUIControls.AdvUILabel();
            this.uiGridPanelDescr = new Renvaren.UIElements.UIGridPanel();
            this.uiLabelDescriptionText = new AdvUIControls.AdvUILabel();
            this.uiLabelDescription = new AdvUIControls.AdvUILabel();
            this.uiImage = new AdvUIControls.AdvUIImage();
            this.uiGridPanelCoeff = new Renvaren.UIElements.UIGridPanel();
            this.uiLabelCoeffCode = new AdvUIControls.AdvUILabel();
            this.uiLabelCoeffCodeValue = new AdvUIControls.AdvUILabel();
            this.uiLabelCoeff = new AdvUIControls.AdvUILabel();
            this.uiLabelCoeffValue = new AdvUIControls.AdvUILabel();
            this.uiLabelCoeffValueValue = new AdvUIControls.AdvUILabel();
            this.uiLabelCoeffOperation = new AdvUIControls.AdvUILabel();
            this.uiLabelCoeffRound = new AdvUIControls.AdvUILabel();
            this.uiLabelCoeffRoundValue = new AdvUIControls.AdvUILabel();
            this.uiLabelCoeffOperationValue = new AdvUIControls.AdvUILabel();
            this.SuspendLayout();
            // 
            // uiGridPanelBack
            // 
            this.uiGridPanelBack.Children.Add(this.uiGridPanelCode, 0, 0);
            this.uiGridPanelBack.Children.Add(this.uiGridPanelDescr, 0, 1);
            this.uiGridPanelBack.Children.Add(this.uiImage, 0, 3);
            this.uiGridPanelBack.Children.Add(this.uiGridPanelCoeff, 0, 2);
            this.uiGridPanelBack.Columns.Add(new Renvaren.UIElements.GridLinePosition(100D, Renvaren.UIElements.GridLineValueType.Star, true));
            this.uiGridPanelBack.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Stretch, Renvaren.UIElements.VAlignment.Stretch, 0, 0, 0, 0, 514, 334);
            this.uiGridPanelBack.Name = "uiGridPanelBack";
            this.uiGridPanelBack.Rows.Add(new Renvaren.UIElements.GridLinePosition(60D, Renvaren.UIElements.GridLineValueType.Pixel, true));
            this.uiGridPanelBack.Rows.Add(new Renvaren.UIElements.GridLinePosition(60D, Renvaren.UIElements.GridLineValueType.Pixel, true));
            this.uiGridPanelBack.Rows.Add(new Renvaren.UIElements.GridLinePosition(120D, Renvaren.UIElements.GridLineValueType.Pixel, true));
            this.uiGridPanelBack.Rows.Add(new Renvaren.UIElements.GridLinePosition(100D, Renvaren.UIElements.GridLineValueType.Star, true));
            this.uiGridPanelBack.MouseDown += new Renvaren.UIElements.UIMouseEventHandler(this.uiGridPanelBack_MouseDown);
            this.uiGridPanelBack.MouseUp += new Renvaren.UIElements.UIMouseEventHandler(this.uiGridPanelBack_MouseUp);
            // 
            // uiGridPanelCode
            // 
            this.uiGridPanelCode.Children.Add(this.uiLabelCodeText, 0, 0);
            this.uiGridPanelCode.Children.Add(this.uiLabelCode, 1, 0);
            this.uiGridPanelCode.Columns.Add(new Renvaren.UIElements.GridLinePosition(50D, Renvaren.UIElements.GridLineValueType.Star, true));
            this.uiGridPanelCode.Columns.Add(new Renvaren.UIElements.GridLinePosition(100D, Renvaren.UIElements.GridLineValueType.Star, true));
            this.uiGridPanelCode.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Stretch, Renvaren.UIElements.VAlignment.Stretch, 0, 0, 0, 0, 514, 60);
            this.uiGridPanelCode.Name = "uiGridPanelCode";
            this.uiGridPanelCode.Rows.Add(new Renvaren.UIElements.GridLinePosition(100D, Renvaren.UIElements.GridLineValueType.Star, true));
            this.uiGridPanelCode.MouseDown += new Renvaren.UIElements.UIMouseEventHandler(this.uiGridPanelBack_MouseDown);
            this.uiGridPanelCode.MouseUp += new Renvaren.UIElements.UIMouseEventHandler(this.uiGridPanelBack_MouseUp);
            // 
            // uiLabelCodeText
            // 
            this.uiLabelCodeText.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Stretch, Renvaren.UIElements.VAlignment.Stretch, 0, 0, 0, 0, 171, 60);
            this.uiLabelCodeText.Name = "uiLabelCodeText";
            this.uiLabelCodeText.TabIndex = 1;
            this.uiLabelCodeText.Text = "Code";
            // 
            // uiLabelCode
            // 
            this.uiLabelCode.Font = new System.Drawing.Font("Roboto Medium", 16F, System.Drawing.FontStyle.Regular);
            this.uiLabelCode.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Stretch, Renvaren.UIElements.VAlignment.Stretch, 0, 0, 0, 0, 342, 60);
            this.uiLabelCode.Name = "uiLabelCode";
            this.uiLabelCode.TabIndex = 1;
            // 
            // uiGridPanelDescr
            // 
            this.uiGridPanelDescr.Children.Add(this.uiLabelDescriptionText, 0, 0);
            this.uiGridPanelDescr.Children.Add(this.uiLabelDescription, 1, 0);
            this.uiGridPanelDescr.Columns.Add(new Renvaren.UIElements.GridLinePosition(50D, Renvaren.UIElements.GridLineValueType.Star, true));
            this.uiGridPanelDescr.Columns.Add(new Renvaren.UIElements.GridLinePosition(100D, Renvaren.UIElements.GridLineValueType.Star, true));
            this.uiGridPanelDescr.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Stretch, Renvaren.UIElements.VAlignment.Stretch, 0, 0, 0, 0, 514, 60);
            this.uiGridPanelDescr.Name = "uiGridPanelDescr";
            this.uiGridPanelDescr.Rows.Add(new Renvaren.UIElements.GridLinePosition(100D, Renvaren.UIElements.GridLineValueType.Star, true));
            this.uiGridPanelDescr.TabIndex = 1;
            this.uiGridPanelDescr.MouseDown += new Renvaren.UIElements.UIMouseEventHandler(this.uiGridPanelBack_MouseDown);
            this.uiGridPanelDescr.MouseUp += new Renvaren.UIElements.UIMouseEventHandler(this.uiGridPanelBack_MouseUp);
            // 
            // uiLabelDescriptionText
            // 
            this.uiLabelDescriptionText.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Stretch, Renvaren.UIElements.VAlignment.Stretch, 0, 0, 0, 0, 171, 60);
            this.uiLabelDescriptionText.Name = "uiLabelDescriptionText";
            this.uiLabelDescriptionText.TabIndex = 1;
            this.uiLabelDescriptionText.Text = "Description";
            // 
            // uiLabelDescription
            // 
            this.uiLabelDescription.Font = new System.Drawing.Font("Roboto Medium", 16F, System.Drawing.FontStyle.Regular);
            this.uiLabelDescription.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Stretch, Renvaren.UIElements.VAlignment.Stretch, 0, 0, 0, 0, 342, 60);
            this.uiLabelDescription.Name = "uiLabelDescription";
            this.uiLabelDescription.TabIndex = 2;
            // 
            // uiImage
            // 
            this.uiImage.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Stretch, Renvaren.UIElements.VAlignment.Stretch, 0, 0, 0, 0, 514, 94);
            this.uiImage.Name = "uiImage";
            this.uiImage.TabIndex = 3;
            this.uiImage.TextChanged += new System.EventHandler(this.uiImage_TextChanged);
            // 
            // uiGridPanelCoeff
            // 
            this.uiGridPanelCoeff.Children.Add(this.uiLabelCoeffCode, 0, 1);
            this.uiGridPanelCoeff.Children.Add(this.uiLabelCoeffCodeValue, 1, 1);
            this.uiGridPanelCoeff.Children.Add(this.uiLabelCoeff, 0, 0);
            this.uiGridPanelCoeff.Children.Add(this.uiLabelCoeffValue, 0, 2);
            this.uiGridPanelCoeff.Children.Add(this.uiLabelCoeffValueValue, 1, 2);
            this.uiGridPanelCoeff.Children.Add(this.uiLabelCoeffOperation, 0, 4);
            this.uiGridPanelCoeff.Children.Add(this.uiLabelCoeffRound, 0, 3);
            this.uiGridPanelCoeff.Children.Add(this.uiLabelCoeffRoundValue, 1, 3);
            this.uiGridPanelCoeff.Children.Add(this.uiLabelCoeffOperationValue, 1, 4);
            this.uiGridPanelCoeff.Columns.Add(new Renvaren.UIElements.GridLinePosition(50D, Renvaren.UIElements.GridLineValueType.Star, true));
            this.uiGridPanelCoeff.Columns.Add(new Renvaren.UIElements.GridLinePosition(100D, Renvaren.UIElements.GridLineValueType.Star, true));
            this.uiGridPanelCoeff.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Stretch, Renvaren.UIElements.VAlignment.Stretch, 0, 0, 0, 0, 514, 120);
            this.uiGridPanelCoeff.Name = "uiGridPanelCoeff";
            this.uiGridPanelCoeff.Rows.Add(new Renvaren.UIElements.GridLinePosition(100D, Renvaren.UIElements.GridLineValueType.Star, true));
            this.uiGridPanelCoeff.Rows.Add(new Renvaren.UIElements.GridLinePosition(100D, Renvaren.UIElements.GridLineValueType.Star, true));
            this.uiGridPanelCoeff.Rows.Add(new Renvaren.UIElements.GridLinePosition(100D, Renvaren.UIElements.GridLineValueType.Star, true));
            this.uiGridPanelCoeff.Rows.Add(new Renvaren.UIElements.GridLinePosition(100D, Renvaren.UIElements.GridLineValueType.Star, true));
            this.uiGridPanelCoeff.Rows.Add(new Renvaren.UIElements.GridLinePosition(100D, Renvaren.UIElements.GridLineValueType.Star, true));
            this.uiGridPanelCoeff.TabIndex = 4;
            // 
            // uiLabelCoeffCode
            // 
            this.uiLabelCoeffCode.Font = new System.Drawing.Font("Roboto", 12F, System.Drawing.FontStyle.Bold);
            this.uiLabelCoeffCode.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Stretch, Renvaren.UIElements.VAlignment.Stretch, 0, 0, 0, 0, 171, 24);
            this.uiLabelCoeffCode.Name = "uiLabelCoeffCode";
            this.uiLabelCoeffCode.TabIndex = 1;
            this.uiLabelCoeffCode.Text = "uiLabelCoeffCode";
            this.uiLabelCoeffCode.TextAlignment = Renvaren.Drawing.Alignment.MiddleCenter;
            // 
            // uiLabelCoeffCodeValue
            // 
            this.uiLabelCoeffCodeValue.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Stretch, Renvaren.UIElements.VAlignment.Stretch, 0, 0, 0, 0, 342, 24);
            this.uiLabelCoeffCodeValue.Name = "uiLabelCoeffCodeValue";
            this.uiLabelCoeffCodeValue.TabIndex = 1;
            // 
            // uiLabelCoeff
            // 
            this.uiLabelCoeff.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Stretch, Renvaren.UIElements.VAlignment.Stretch, 0, 0, 0, 0, 171, 24);
            this.uiLabelCoeff.Name = "uiLabelCoeff";
            this.uiLabelCoeff.TabIndex = 1;
            this.uiLabelCoeff.Text = "Coefficient";
            // 
            // uiLabelCoeffValue
            // 
            this.uiLabelCoeffValue.Font = new System.Drawing.Font("Roboto", 12F, System.Drawing.FontStyle.Bold);
            this.uiLabelCoeffValue.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Stretch, Renvaren.UIElements.VAlignment.Stretch, 0, 0, 0, 0, 171, 24);
            this.uiLabelCoeffValue.Name = "uiLabelCoeffValue";
            this.uiLabelCoeffValue.TabIndex = 1;
            this.uiLabelCoeffValue.Text = "uiLabelCoeffValue";
            this.uiLabelCoeffValue.TextAlignment = Renvaren.Drawing.Alignment.MiddleCenter;
            // 
            // uiLabelCoeffValueValue
            // 
            this.uiLabelCoeffValueValue.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Stretch, Renvaren.UIElements.VAlignment.Stretch, 0, 0, 0, 0, 342, 24);
            this.uiLabelCoeffValueValue.Name = "uiLabelCoeffValueValue";
            this.uiLabelCoeffValueValue.TabIndex = 1;
            // 
            // uiLabelCoeffOperation
            // 
            this.uiLabelCoeffOperation.Font = new System.Drawing.Font("Roboto", 12F, System.Drawing.FontStyle.Bold);
            this.uiLabelCoeffOperation.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Stretch, Renvaren.UIElements.VAlignment.Stretch, 0, 0, 0, 0, 171, 24);
            this.uiLabelCoeffOperation.Name = "uiLabelCoeffOperation";
            this.uiLabelCoeffOperation.TabIndex = 1;
            this.uiLabelCoeffOperation.Text = "uiLabelCoeffOperation";
            this.uiLabelCoeffOperation.TextAlignment = Renvaren.Drawing.Alignment.MiddleCenter;
            // 
            // uiLabelCoeffRound
            // 
            this.uiLabelCoeffRound.Font = new System.Drawing.Font("Roboto", 12F, System.Drawing.FontStyle.Bold);
            this.uiLabelCoeffRound.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Stretch, Renvaren.UIElements.VAlignment.Stretch, 0, 0, 0, 0, 171, 24);
            this.uiLabelCoeffRound.Name = "uiLabelCoeffRound";
            this.uiLabelCoeffRound.TabIndex = 1;
            this.uiLabelCoeffRound.Text = "uiLabelCoeffRound";
            this.uiLabelCoeffRound.TextAlignment = Renvaren.Drawing.Alignment.MiddleCenter;
            // 
            // uiLabelCoeffRoundValue
            // 
            this.uiLabelCoeffRoundValue.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Stretch, Renvaren.UIElements.VAlignment.Stretch, 0, 0, 0, 0, 342, 24);
            this.uiLabelCoeffRoundValue.Name = "uiLabelCoeffRoundValue";
            this.uiLabelCoeffRoundValue.TabIndex = 1;
            // 
            // uiLabelCoeffOperationValue
            // 
            this.uiLabelCoeffOperationValue.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Stretch, Renvaren.UIElements.VAlignment.Stretch, 0, 0, 0, 0, 342, 24);
            this.uiLabelCoeffOperationValue.Name = "uiLabelCoeffOperationValue";
            this.uiLabelCoeffOperationValue.TabIndex = 1;
            // 
            // ProductListZoomInTemplate
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
            this.Children.Add(this.uiGridPanelBack);
            this.EnableScroll = false;
            this.Padding = new Renvaren.UIElements.Thickness(3);
            this.RoundedCornerRadius = 3;
            this.Size = new System.Drawing.Size(520, 340);
            this.ResumeLayout();

        }

        #endregion

        private Renvaren.UIElements.UIGridPanel uiGridPanelBack;
        private Renvaren.UIElements.UIGridPanel uiGridPanelCode;
        private AdvUIControls.AdvUILabel uiLabelCodeText;
        private AdvUIControls.AdvUILabel uiLabelCode;
        private Renvaren.UIElements.UIGridPanel uiGridPanelDescr;
        private AdvUIControls.AdvUILabel uiLabelDescriptionText;
        private AdvUIControls.AdvUILabel uiLabelDescription;
        private AdvUIControls.AdvUIImage uiImage;
        private Renvaren.UIElements.UIGridPanel uiGridPanelCoeff;
        private AdvUIControls.AdvUILabel uiLabelCoeffCode;
        private AdvUIControls.AdvUILabel uiLabelCoeffCodeValue;
        private AdvUIControls.AdvUILabel uiLabelCoeff;
        private AdvUIControls.AdvUILabel uiLabelCoeffValue;
        private AdvUIControls.AdvUILabel uiLabelCoeffValueValue;
        private AdvUIControls.AdvUILabel uiLabelCoeffOperation;
        private AdvUIControls.AdvUILabel uiLabelCoeffRound;
        private AdvUIControls.AdvUILabel uiLabelCoeffRoundValue;
        private AdvUIControls.AdvUILabel uiLabelCoeffOperationValue;
    }
}
