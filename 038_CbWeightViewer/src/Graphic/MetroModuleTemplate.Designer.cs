namespace CbWeightViewer.Graphic
{
    partial class MetroModuleTemplate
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
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MetroModuleTemplate));
			this.pLblScale = new DorteTor.AdvUIControls.AdvUILabel();
			this.pLblRelease = new DorteTor.AdvUIControls.AdvUILabel();
			this.pLblChecksum = new DorteTor.AdvUIControls.AdvUILabel();
			this.pLblModuleText = new DorteTor.AdvUIControls.AdvUILabel();
			this.pLblReleaseTxt = new DorteTor.AdvUIControls.AdvUILabel();
			this.pLblCheksumTxt = new DorteTor.AdvUIControls.AdvUILabel();
			this.SuspendLayout();
			// 
			// pLblScale
			// 
			this.pLblScale.DataBindings.Add(new Renvaren.UIElements.ElementBinding("Text", "Name", System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged, false));
			this.pLblScale.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Left, Renvaren.UIElements.VAlignment.Top, 0, 20, 0, 0, 250, 25);
			this.pLblScale.Name = "pLblScale";
			// 
			// pLblRelease
			// 
			this.pLblRelease.DataBindings.Add(new Renvaren.UIElements.ElementBinding("Text", "Version", System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged, false));
			this.pLblRelease.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Right, Renvaren.UIElements.VAlignment.Top, 0, 20, 6, 0, 228, 25);
			this.pLblRelease.Name = "pLblRelease";
			this.pLblRelease.TabIndex = 7;
			// 
			// pLblChecksum
			// 
			this.pLblChecksum.DataBindings.Add(new Renvaren.UIElements.ElementBinding("Text", "VersionChecksum", System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged, false));
			this.pLblChecksum.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Left, Renvaren.UIElements.VAlignment.Top, 0, 67, 0, 0, 475, 25);
			this.pLblChecksum.Name = "pLblChecksum";
			this.pLblChecksum.TabIndex = 7;
			// 
			// pLblModuleText
			// 
			resources.ApplyResources(this.pLblModuleText, "pLblModuleText");
			this.pLblModuleText.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Left, Renvaren.UIElements.VAlignment.Top, 0, 0, 0, 0, 194, 20);
			this.pLblModuleText.Name = "pLblModuleText";
			this.pLblModuleText.TabIndex = 8;
			// 
			// pLblReleaseTxt
			// 
			resources.ApplyResources(this.pLblReleaseTxt, "pLblReleaseTxt");
			this.pLblReleaseTxt.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Right, Renvaren.UIElements.VAlignment.Top, 0, 0, 81, 0, 151, 20);
			this.pLblReleaseTxt.Name = "pLblReleaseTxt";
			this.pLblReleaseTxt.TabIndex = 7;
			// 
			// pLblCheksumTxt
			// 
			resources.ApplyResources(this.pLblCheksumTxt, "pLblCheksumTxt");
			this.pLblCheksumTxt.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Left, Renvaren.UIElements.VAlignment.Top, 0, 47, 0, 0, 134, 20);
			this.pLblCheksumTxt.Name = "pLblCheksumTxt";
			this.pLblCheksumTxt.TabIndex = 7;
			// 
			// MetroModuleTemplate
			// 
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
			this.BorderThickness = 1;
			this.Children.Add(this.pLblScale);
			this.Children.Add(this.pLblRelease);
			this.Children.Add(this.pLblChecksum);
			this.Children.Add(this.pLblModuleText);
			this.Children.Add(this.pLblReleaseTxt);
			this.Children.Add(this.pLblCheksumTxt);
			this.Padding = new Renvaren.UIElements.Thickness(3);
			this.RoundedCornerRadius = 3;
			this.Size = new System.Drawing.Size(486, 100);
			this.ResumeLayout();

		}

		#endregion

		private DorteTor.AdvUIControls.AdvUILabel pLblScale;
		private DorteTor.AdvUIControls.AdvUILabel pLblRelease;
		private DorteTor.AdvUIControls.AdvUILabel pLblChecksum;
		private DorteTor.AdvUIControls.AdvUILabel pLblModuleText;
		private DorteTor.AdvUIControls.AdvUILabel pLblReleaseTxt;
		private DorteTor.AdvUIControls.AdvUILabel pLblCheksumTxt;
	}
}
