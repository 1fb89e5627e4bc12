using System.ComponentModel;
using DorteTor.AdvUIControls;
using Renvaren.UIElements;
using System.Drawing;
using System.Windows.Forms;

namespace CbWeightViewer.Graphic {

	internal class ScaleFirmwareTemplate : UIUserPanel {
		#region Component Designer generated code
		private IContainer components;

		public ScaleFirmwareTemplate() {
			InitializeComponent();
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing ) {
			if ( disposing ) {
				if ( ( components != null ) ) {
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent() {
			ComponentResourceManager resources = new ComponentResourceManager(typeof(ScaleFirmwareTemplate));
			this.pLblScale = new AdvUILabel();
			this.pLblRelease = new AdvUILabel();
			this.pLblChecksum = new AdvUILabel();
			this.pLblReleaseTxt = new AdvUILabel();
			this.pLblCheksumTxt = new AdvUILabel();
			this.SuspendLayout();
			// 
			// pLblScale
			// 
			this.pLblScale.DataBindings.Add(new ElementBinding("Text", "InstanceName", DataSourceUpdateMode.OnPropertyChanged, false));
			resources.ApplyResources(this.pLblScale, "pLblScale");
			this.pLblScale.Layout = new ElementLayout(HAlignment.Left, VAlignment.Center, 0, 0, 0, 0, 80, 80);
			this.pLblScale.Name = "pLblScale";
			this.pLblScale.TextAlignment = Renvaren.Drawing.Alignment.MiddleLeft;
			// 
			// pLblRelease
			// 
			this.pLblRelease.DataBindings.Add(new ElementBinding("Text", "FirmwareRelease", DataSourceUpdateMode.OnPropertyChanged, false));
			this.pLblRelease.Layout = new ElementLayout(HAlignment.Right, VAlignment.Bottom, 0, 0, 333, 0, 200, 40);
			this.pLblRelease.Name = "pLblRelease";
			this.pLblRelease.TabIndex = 7;
			// 
			// pLblChecksum
			// 
			this.pLblChecksum.DataBindings.Add(new ElementBinding("Text", "MetroChecksum", DataSourceUpdateMode.OnPropertyChanged, false));
			this.pLblChecksum.Layout = new ElementLayout(HAlignment.Right, VAlignment.Bottom, 0, 0, 22, 0, 292, 40);
			this.pLblChecksum.Name = "pLblChecksum";
			this.pLblChecksum.TabIndex = 7;
			// 
			// pLblReleaseTxt
			// 
			resources.ApplyResources(this.pLblReleaseTxt, "pLblReleaseTxt");
			this.pLblReleaseTxt.Layout = new ElementLayout(HAlignment.Right, VAlignment.Bottom, 0, 0, 333, 34, 200, 40);
			this.pLblReleaseTxt.Name = "pLblReleaseTxt";
			this.pLblReleaseTxt.TabIndex = 7;
			// 
			// pLblCheksumTxt
			// 
			resources.ApplyResources(this.pLblCheksumTxt, "pLblCheksumTxt");
			this.pLblCheksumTxt.Layout = new ElementLayout(HAlignment.Right, VAlignment.Bottom, 0, 0, 22, 34, 292, 40);
			this.pLblCheksumTxt.Name = "pLblCheksumTxt";
			this.pLblCheksumTxt.TabIndex = 7;
			// 
			// ScaleFirmwareTemplate
			// 
			this.AutoScaleMode = AutoScaleMode.Inherit;
			this.BorderColor = Color.FromArgb(( (int) ( ( (byte) ( 199 ) ) ) ), ( (int) ( ( (byte) ( 199 ) ) ) ), ( (int) ( ( (byte) ( 199 ) ) ) ));
			this.BorderThickness = 1;
			this.Children.Add(this.pLblScale);
			this.Children.Add(this.pLblRelease);
			this.Children.Add(this.pLblChecksum);
			this.Children.Add(this.pLblReleaseTxt);
			this.Children.Add(this.pLblCheksumTxt);
			this.Padding = new Thickness(2);
			this.RoundedCornerRadius = 3;
			this.Size = new Size(640, 93);
			this.ResumeLayout();
		}

		#endregion

		private AdvUILabel pLblScale;
		private AdvUILabel pLblRelease;
		private AdvUILabel pLblChecksum;
		private AdvUILabel pLblReleaseTxt;
		private AdvUILabel pLblCheksumTxt;
	}
}
