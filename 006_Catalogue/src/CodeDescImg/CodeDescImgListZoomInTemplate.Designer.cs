namespace Catalogue.CodeDescImg
{
	partial class CodeDescImgListZoomInTemplate
	{
		// Metody
		protected override void Dispose(bool disposing) 
		{
			if(disposing && components != null) 
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}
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
			this.SuspendLayout();
			// 
			// uiGridPanelBack
			// 
			this.uiGridPanelBack.Children.Add(this.uiGridPanelCode, 0, 0);
			this.uiGridPanelBack.Children.Add(this.uiGridPanelDescr, 0, 1);
			this.uiGridPanelBack.Children.Add(this.uiImage, 0, 2);
			this.uiGridPanelBack.Columns.Add(new Renvaren.UIElements.GridLinePosition(100, Renvaren.UIElements.GridLineValueType.Percent, true));
			this.uiGridPanelBack.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Stretch, Renvaren.UIElements.VAlignment.Stretch, 0, 0, 0, 0, 514, 334);
			this.uiGridPanelBack.Name = "uiGridPanelBack";
			this.uiGridPanelBack.Rows.Add(new Renvaren.UIElements.GridLinePosition(80F, Renvaren.UIElements.GridLineValueType.Percent, true));
			this.uiGridPanelBack.Rows.Add(new Renvaren.UIElements.GridLinePosition(80F, Renvaren.UIElements.GridLineValueType.Percent, true));
			this.uiGridPanelBack.Rows.Add(new Renvaren.UIElements.GridLinePosition(100F, Renvaren.UIElements.GridLineValueType.Percent, true));
			this.uiGridPanelBack.MouseDown += new Renvaren.UIElements.UIMouseEventHandler(this.uiGridPanelBack_MouseDown);
			this.uiGridPanelBack.MouseUp += new Renvaren.UIElements.UIMouseEventHandler(this.uiGridPanelBack_MouseUp);
			// 
			// uiGridPanelCode
			// 
			this.uiGridPanelCode.Children.Add(this.uiLabelCodeText, 0, 0);
			this.uiGridPanelCode.Children.Add(this.uiLabelCode, 1, 0);
			this.uiGridPanelCode.Columns.Add(new Renvaren.UIElements.GridLinePosition(50F, Renvaren.UIElements.GridLineValueType.Percent, true));
			this.uiGridPanelCode.Columns.Add(new Renvaren.UIElements.GridLinePosition(100F, Renvaren.UIElements.GridLineValueType.Percent, true));
			this.uiGridPanelCode.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Stretch, Renvaren.UIElements.VAlignment.Stretch, 0, 0, 0, 0, 514, 102);
			this.uiGridPanelCode.Name = "uiGridPanelCode";
			this.uiGridPanelCode.Rows.Add(new Renvaren.UIElements.GridLinePosition(100F, Renvaren.UIElements.GridLineValueType.Percent, true));
			this.uiGridPanelCode.MouseDown += new Renvaren.UIElements.UIMouseEventHandler(this.uiGridPanelBack_MouseDown);
			this.uiGridPanelCode.MouseUp += new Renvaren.UIElements.UIMouseEventHandler(this.uiGridPanelBack_MouseUp);
			// 
			// uiLabelCodeText
			// 
			this.uiLabelCodeText.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Stretch, Renvaren.UIElements.VAlignment.Stretch, 0, 0, 0, 0, 171, 102);
			this.uiLabelCodeText.Name = "uiLabelCodeText";
			this.uiLabelCodeText.TabIndex = 1;
			this.uiLabelCodeText.Text = "Code";
			// 
			// uiLabelCode
			// 
			this.uiLabelCode.Font = new System.Drawing.Font("Roboto Medium", 16F, System.Drawing.FontStyle.Regular);
			this.uiLabelCode.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Stretch, Renvaren.UIElements.VAlignment.Stretch, 0, 0, 0, 0, 342, 102);
			this.uiLabelCode.Name = "uiLabelCode";
			this.uiLabelCode.TabIndex = 1;
			// 
			// uiGridPanelDescr
			// 
			this.uiGridPanelDescr.Children.Add(this.uiLabelDescriptionText, 0, 0);
			this.uiGridPanelDescr.Children.Add(this.uiLabelDescription, 1, 0);
			this.uiGridPanelDescr.Columns.Add(new Renvaren.UIElements.GridLinePosition(50F, Renvaren.UIElements.GridLineValueType.Percent, true));
			this.uiGridPanelDescr.Columns.Add(new Renvaren.UIElements.GridLinePosition(100F, Renvaren.UIElements.GridLineValueType.Percent, true));
			this.uiGridPanelDescr.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Stretch, Renvaren.UIElements.VAlignment.Stretch, 0, 0, 0, 0, 514, 102);
			this.uiGridPanelDescr.Name = "uiGridPanelDescr";
			this.uiGridPanelDescr.Rows.Add(new Renvaren.UIElements.GridLinePosition(100F, Renvaren.UIElements.GridLineValueType.Percent, true));
			this.uiGridPanelDescr.TabIndex = 1;
			this.uiGridPanelDescr.MouseDown += new Renvaren.UIElements.UIMouseEventHandler(this.uiGridPanelBack_MouseDown);
			this.uiGridPanelDescr.MouseUp += new Renvaren.UIElements.UIMouseEventHandler(this.uiGridPanelBack_MouseUp);
			// 
			// uiLabelDescriptionText
			// 
			this.uiLabelDescriptionText.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Stretch, Renvaren.UIElements.VAlignment.Stretch, 0, 0, 0, 0, 171, 102);
			this.uiLabelDescriptionText.Name = "uiLabelDescriptionText";
			this.uiLabelDescriptionText.TabIndex = 1;
			this.uiLabelDescriptionText.Text = "Description";
			// 
			// uiLabelDescription
			// 
			this.uiLabelDescription.Font = new System.Drawing.Font("Roboto Medium", 16F, System.Drawing.FontStyle.Regular);
			this.uiLabelDescription.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Stretch, Renvaren.UIElements.VAlignment.Stretch, 0, 0, 0, 0, 342, 102);
			this.uiLabelDescription.Name = "uiLabelDescription";
			this.uiLabelDescription.TabIndex = 2;
			// 
			// uiImage
			// 
			this.uiImage.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Stretch, Renvaren.UIElements.VAlignment.Stretch, 0, 0, 0, 0, 514, 128);
			this.uiImage.Name = "uiImage";
			this.uiImage.TabIndex = 3;
			this.uiImage.TextChanged += new System.EventHandler(this.uiImage_TextChanged);
			// 
			// CodeDescImgListZoomInTemplate
			// 
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
			this.Children.Add(this.uiGridPanelBack);
			this.EnableScroll = false;
			this.Padding = new Renvaren.UIElements.Thickness(3, 3, 3, 3);
			this.RoundedCornerRadius = 3;
			this.Size = new System.Drawing.Size(520, 340);
			this.ResumeLayout();
		}

		#region Atributy
		private System.ComponentModel.IContainer components = null;
		private Renvaren.UIElements.UIGridPanel uiGridPanelBack;
		private Renvaren.UIElements.UIGridPanel uiGridPanelCode;
		private AdvUIControls.AdvUILabel uiLabelCodeText;
		private AdvUIControls.AdvUILabel uiLabelCode;
		private Renvaren.UIElements.UIGridPanel uiGridPanelDescr;
		private AdvUIControls.AdvUILabel uiLabelDescriptionText;
		private AdvUIControls.AdvUILabel uiLabelDescription;
		private AdvUIControls.AdvUIImage uiImage;
		#endregion Atributy
	}
}
