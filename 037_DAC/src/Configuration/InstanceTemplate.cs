/*
 * One row of the instances list. It shows a fixed "SLOT" caption, a label whose Text is bound to
 * the item's Slot property, and a right-aligned image button that is public so the owning list can
 * handle its clicks.
 */
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using Renvaren.UIElements;

namespace DAC.Configuration
{
	/// <summary>
	/// Item displayed in Instances List
	/// </summary>
	public class InstanceTemplate : UIUserPanel
	{
		
		private System.ComponentModel.IContainer components;

        private AdvUIControls.AdvUILabel pLbl;
        public AdvUIControls.AdvUIButton pBtn;
        private AdvUIControls.AdvUILabel pLblSlot;

		public InstanceTemplate()
		{
			InitializeComponent();
            pLbl.ForeColor = AdvUIControls.Drawing.ColorSet.ThemePrimaryColor;
		}

		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}
		
		private void InitializeComponent()
		{
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(InstanceTemplate));
            this.pLbl = new AdvUIControls.AdvUILabel();
            this.pBtn = new AdvUIControls.AdvUIButton();
            this.pLblSlot = new AdvUIControls.AdvUILabel();
            this.SuspendLayout();
            // 
            // pLbl
            // 
            this.pLbl.DataBindings.Add(new Renvaren.UIElements.ElementBinding("Text", "Slot", System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged, false));
            this.pLbl.Font = new Font("Roboto Medium", 16F, FontStyle.Regular);
            this.pLbl.Layout = new ElementLayout(Renvaren.UIElements.HAlignment.Stretch, Renvaren.UIElements.VAlignment.Stretch, 100, 0, 76, 0, 432, 51);
            this.pLbl.Name = "pLbl";
            this.pLbl.Padding = new Renvaren.UIElements.Thickness(10, 0, 0, 0);
            // 
            // pBtn
            // 
            this.pBtn.BackColor = System.Drawing.Color.Transparent;
            this.pBtn.Flat = true;
            this.pBtn.Layout = new ElementLayout(Renvaren.UIElements.HAlignment.Right, Renvaren.UIElements.VAlignment.Stretch, 0, 0, 0, 0, 80, 51);
            this.pBtn.Name = "pBtn";
            this.pBtn.Padding = new Renvaren.UIElements.Thickness(10);
            this.pBtn.PressedContentOffset = 0;
            this.pBtn.SmartImage = ((System.Drawing.Image)(resources.GetObject("pBtn.SmartImage")));
            this.pBtn.TabIndex = 6;
            // 
            // pLblSlot
            // 
            this.pLblSlot.Font = new Font("Roboto Medium", 16F, FontStyle.Regular);
            this.pLblSlot.Layout = new ElementLayout(Renvaren.UIElements.HAlignment.Left, Renvaren.UIElements.VAlignment.Stretch, 0, 0, 0, 0, 100, 51);
            this.pLblSlot.Name = "pLblSlot";
            this.pLblSlot.Padding = new Renvaren.UIElements.Thickness(10, 0, 0, 0);
            this.pLblSlot.Text = "SLOT";
            this.pLblSlot.TextAlignment = Renvaren.Drawing.Alignment.Left;
            // 
            // InstanceTemplate
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BorderThickness = 1;
            this.Children.Add(this.pLbl);
            this.Children.Add(this.pBtn);
            this.Children.Add(this.pLblSlot);
            this.EnableScroll = false;
            this.Padding = new Renvaren.UIElements.Thickness(3);
            this.RoundedCornerRadius = 3;
            this.Size = new Size(616, 59);
            this.ResumeLayout();

		}
	}
}
