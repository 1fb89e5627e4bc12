namespace Catalogue.CodeDescImg
{
	partial class CodeDescImgZoomOutTemplate<T>
	{
		// Metody
		protected override void Dispose(bool disposing) {
			AdvUIControls.Drawing.ColorSet.CurrentColorSetChanged -= new System.EventHandler(this.currentColorSetChanged);
			if(disposing && components != null) {
				components.Dispose();
			}

			if(pDbmanager != null) {
				pDbmanager.CurrentChanged -= new DBLib.CurrentItemManager<T>.CurrentChangedHandler(this.currentChanged);
			}
			base.Dispose(disposing);
		}
		private void InitializeComponent()
		{
			this.uiLabel = new AdvUIControls.AdvUILabel();
			this.uiLabelCode = new AdvUIControls.AdvUILabel();
			this.uiLabelDescription = new AdvUIControls.AdvUILabel();
			this.SuspendLayout();
			// 
			// uiLabel
			// 
			this.uiLabel.Font = new System.Drawing.Font("Roboto", 12F, System.Drawing.FontStyle.Bold);
			this.uiLabel.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Stretch, Renvaren.UIElements.VAlignment.Top, 0, 0, 0, 0, 294, 20);
			this.uiLabel.Name = "uiLabel";
			this.uiLabel.Text = "Label";
			this.uiLabel.TextAlignment = ((Renvaren.Drawing.Alignment)((Renvaren.Drawing.Alignment.VCenter | Renvaren.Drawing.Alignment.Right)));
			// 
			// uiLabelCode
			// 
			this.uiLabelCode.AutoEllipsis = true;
			this.uiLabelCode.Font = new System.Drawing.Font("Roboto Medium", 16F, System.Drawing.FontStyle.Regular);
			this.uiLabelCode.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Stretch, Renvaren.UIElements.VAlignment.Top, 0, 20, 0, 0, 294, 24);
			this.uiLabelCode.Name = "uiLabelCode";
			this.uiLabelCode.TabIndex = 1;
			this.uiLabelCode.TextAlignment = ((Renvaren.Drawing.Alignment)((Renvaren.Drawing.Alignment.Top | Renvaren.Drawing.Alignment.Left)));
			// 
			// uiLabelDescription
			// 
			this.uiLabelDescription.AutoEllipsis = true;
			this.uiLabelDescription.Font = new System.Drawing.Font("Roboto Medium", 16F, System.Drawing.FontStyle.Regular);
			this.uiLabelDescription.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Stretch, Renvaren.UIElements.VAlignment.Stretch, 0, 48, 0, 0, 294, 40);
			this.uiLabelDescription.Name = "uiLabelDescription";
			this.uiLabelDescription.TabIndex = 1;
			this.uiLabelDescription.TextAlignment = ((Renvaren.Drawing.Alignment)((Renvaren.Drawing.Alignment.Top | Renvaren.Drawing.Alignment.Left)));
			// 
			// CodeDescImgZoomOutTemplate
			// 
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
			this.Children.Add(this.uiLabel);
			this.Children.Add(this.uiLabelCode);
			this.Children.Add(this.uiLabelDescription);
			this.EnableScroll = false;
			this.Padding = new Renvaren.UIElements.Thickness(3, 3, 3, 3);
			this.RoundedCornerRadius = 3;
			this.Size = new System.Drawing.Size(300, 94);
			this.ResumeLayout();
		}

		#region Atributy
		private System.ComponentModel.IContainer components = null;
		private AdvUIControls.AdvUILabel uiLabel;
		private AdvUIControls.AdvUILabel uiLabelCode;
		private AdvUIControls.AdvUILabel uiLabelDescription;
		#endregion Atributy
	}
}
