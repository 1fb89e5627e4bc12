/*
 * Shows one set-scale entry as a single label whose Text is bound to the item's Instance. The
 * label is 254 by 94, which is the 260 by 100 panel less 3 of padding on each side. A mouse press
 * plays the beeper before base handling.
 */
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using Renvaren.UIData;
using Renvaren.UIElements;

using AdvUIControls;

namespace IO_Manager.Input.SetScale.Configuration
{
	public class SetScaleTemplate : UIUserPanel
	{
		public SetScaleTemplate()
		{
			InitializeComponent();
		}
		
		protected override void OnMouseDown(UIMouseEventArgs e)
		{
			AdvUIControls.Media.Beeper.Instance.Play();
			base.OnMouseDown(e);
		}
	
		private System.ComponentModel.IContainer components;
	
		protected override void Dispose(bool disposing) 
		{
            if (disposing && components != null)
			{
                components.Dispose();
            }
			base.Dispose(disposing);
		}
	
		private AdvUIControls.AdvUILabel uiLabelCode;
		private void InitializeComponent()
		{
			this.uiLabelCode = new AdvUIControls.AdvUILabel();
			this.SuspendLayout();
			// 
			// uiLabelCode
			// 
			this.uiLabelCode.DataBindings.Add(new Renvaren.UIElements.ElementBinding("Text", "Instance", System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged, false));
			this.uiLabelCode.Font = new System.Drawing.Font("Roboto Medium", 16f, System.Drawing.FontStyle.Regular);
			this.uiLabelCode.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Stretch, Renvaren.UIElements.VAlignment.Stretch, 0, 0, 0, 0, 254, 94);
			this.uiLabelCode.Name = "uiLabelCode";
			this.uiLabelCode.Padding = new Renvaren.UIElements.Thickness(3);
			// 
			// SetScaleTemplate
			// 
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
			this.Children.Add(this.uiLabelCode);
			this.EnableScroll = false;
			this.Padding = new Renvaren.UIElements.Thickness(3);
			this.RoundedCornerRadius = 3;
			this.Size = new System.Drawing.Size(260, 100);
			this.ResumeLayout();

		}
	}
}
