/*
 * Shows a compact card for one weighing record, with the recall code, first date and first time
 * stacked at the top, centre and bottom. Setting DataContext fills the three labels, switching to
 * the UI thread when needed, and a mouse-down beeps before normal handling.
 */
using DoubleWeighingCatalogue.Weighing;
using Renvaren.UIElements;
using System.ComponentModel;


namespace DoubleWeighingCatalogue.ADR
{
	public class ADRListZoomOutTemplate : UIUserPanel
	{
		private System.ComponentModel.IContainer components;
		private AdvUIControls.AdvUILabel uiLabelCode;
		private AdvUIControls.AdvUILabel uiLabelDate;
		private AdvUIControls.AdvUILabel uiLabelTime;

		public ADRListZoomOutTemplate() {
			InitializeComponent();
		}

		protected override void OnMouseDown(UIMouseEventArgs e) {
			AdvUIControls.Media.Beeper.Instance.Play();
			base.OnMouseDown(e);
		}

		public override object DataContext {
			get {
				return base.DataContext;
			}
			set {
				base.DataContext = value;
				// The value must be a non-null Weighing; the labels are filled straight from it.
				setData(this, (Weighing.Weighing)value);
			}
		}

		private delegate void setDataDelegate(object sender, DoubleWeighingCatalogue.Weighing.Weighing item);
		private void setData(object sender, DoubleWeighingCatalogue.Weighing.Weighing item) {
			if (this.InvokeRequired) {
				this.Invoke(new setDataDelegate(setData), new object[] {
					sender,
					item
				});
			} else {
				this.uiLabelCode.Text = item.RecallCode;
				this.uiLabelDate.Text = item.FirstDate;
				this.uiLabelTime.Text = item.FirstTime;
			}
		}

		protected override void Dispose(bool disposing) {
			if (disposing && components != null) {
				components.Dispose();
			}
			base.Dispose(disposing);
		}


		private void InitializeComponent() {
			this.uiLabelCode = new AdvUIControls.AdvUILabel();
			this.uiLabelDate = new AdvUIControls.AdvUILabel();
			this.uiLabelTime = new AdvUIControls.AdvUILabel();
			this.SuspendLayout();
			// 
			// uiLabelCode
			// 
			this.uiLabelCode.Font = new System.Drawing.Font("Roboto Medium", 16F, System.Drawing.FontStyle.Regular);
			this.uiLabelCode.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Stretch, Renvaren.UIElements.VAlignment.Top, 0, 0, 0, 0, 169, 30);
			this.uiLabelCode.Name = "uiLabelCode";
			this.uiLabelCode.Padding = new Renvaren.UIElements.Thickness(3, 3, 3, 3);
			// 
			// uiLabelDate
			// 
			this.uiLabelDate.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Stretch, Renvaren.UIElements.VAlignment.Center, 0, 0, 0, 0, 169, 30);
			this.uiLabelDate.Name = "uiLabelDate";
			this.uiLabelDate.Padding = new Renvaren.UIElements.Thickness(3, 3, 3, 3);
			this.uiLabelDate.TabIndex = 1;
			// 
			// uiLabelTime
			// 
			this.uiLabelTime.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Stretch, Renvaren.UIElements.VAlignment.Bottom, 0, 0, 0, 0, 169, 32);
			this.uiLabelTime.Name = "uiLabelTime";
			this.uiLabelTime.Padding = new Renvaren.UIElements.Thickness(3, 3, 3, 3);
			this.uiLabelTime.TabIndex = 2;
			// 
			// ADRListZoomOutTemplate
			// 
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
			this.Children.Add(this.uiLabelCode);
			this.Children.Add(this.uiLabelDate);
			this.Children.Add(this.uiLabelTime);
			this.EnableScroll = false;
			this.Padding = new Renvaren.UIElements.Thickness(3, 3, 3, 3);
			this.RoundedCornerRadius = 3;
			this.Size = new System.Drawing.Size(175, 110);
			this.ResumeLayout();
		}
	}

}
