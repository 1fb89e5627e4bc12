namespace ManagedFramework.Device.Setpoint {
	partial class SetpointListTemplate {
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components = null;

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		/// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
		protected override void Dispose(bool disposing) {
			if (disposing && (components != null)) {
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		#region Component Designer generated code

		/// <summary> 
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent() {
            this.uiGridPanel = new Renvaren.UIElements.UIGridPanel();
            this.uiLabelValue = new AdvUIControls.AdvUILabel();
            this.uiLabelInstance = new AdvUIControls.AdvUILabel();
            this.uiLabelThreshold = new AdvUIControls.AdvUILabel();
            this.SuspendLayout();
            // 
            // uiGridPanel
            // 
            this.uiGridPanel.Children.Add(this.uiLabelValue, 1, 1);
            this.uiGridPanel.Children.Add(this.uiLabelInstance, 0, 0, 2, 1);
            this.uiGridPanel.Children.Add(this.uiLabelThreshold, 0, 1);
            this.uiGridPanel.Columns.Add(new Renvaren.UIElements.GridLinePosition(100D, Renvaren.UIElements.GridLineValueType.Relative, true));
            this.uiGridPanel.Columns.Add(new Renvaren.UIElements.GridLinePosition(80D, Renvaren.UIElements.GridLineValueType.Relative, true));
            this.uiGridPanel.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Stretch, Renvaren.UIElements.VAlignment.Stretch, 0, 0, 0, 0, 299, 94);
            this.uiGridPanel.Name = "uiGridPanel";
            this.uiGridPanel.Rows.Add(new Renvaren.UIElements.GridLinePosition(100D, Renvaren.UIElements.GridLineValueType.Relative, true));
            this.uiGridPanel.Rows.Add(new Renvaren.UIElements.GridLinePosition(100D, Renvaren.UIElements.GridLineValueType.Relative, true));
            this.uiGridPanel.MouseUp += new Renvaren.UIElements.UIMouseEventHandler(this.uiGridPanel_MouseUp);
            // 
            // uiLabelValue
            // 
            this.uiLabelValue.DataBindings.Add(new Renvaren.UIElements.ElementBinding("Text", "Threshold", System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged, false));
            this.uiLabelValue.Font = new System.Drawing.Font("Roboto Medium", 16F, System.Drawing.FontStyle.Regular);
            this.uiLabelValue.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Stretch, Renvaren.UIElements.VAlignment.Stretch, 0, 0, 0, 0, 132, 47);
            this.uiLabelValue.Name = "uiLabelValue";
            this.uiLabelValue.TabIndex = 1;
            // 
            // uiLabelInstance
            // 
            this.uiLabelInstance.DataBindings.Add(new Renvaren.UIElements.ElementBinding("Text", "Description", System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged, false));
            this.uiLabelInstance.Font = new System.Drawing.Font("Roboto", 14F, System.Drawing.FontStyle.Bold);
            this.uiLabelInstance.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Stretch, Renvaren.UIElements.VAlignment.Stretch, 0, 0, 0, 0, 298, 47);
            this.uiLabelInstance.Name = "uiLabelInstance";
            this.uiLabelInstance.TabIndex = 3;
            // 
            // uiLabelThreshold
            // 
            this.uiLabelThreshold.Font = new System.Drawing.Font("Roboto", 14F, System.Drawing.FontStyle.Regular);
            this.uiLabelThreshold.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Stretch, Renvaren.UIElements.VAlignment.Stretch, 0, 0, 0, 0, 166, 47);
            this.uiLabelThreshold.Name = "uiLabelThreshold";
            this.uiLabelThreshold.TabIndex = 3;
            this.uiLabelThreshold.Text = "uiLabelThreshold";
            // 
            // SetpointListTemplate
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
            this.Children.Add(this.uiGridPanel);
            this.EnableScroll = false;
            this.Padding = new Renvaren.UIElements.Thickness(3);
            this.RoundedCornerRadius = 3;
            this.Size = new System.Drawing.Size(305, 100);
            this.ResumeLayout();

		}

		#endregion
        private Renvaren.UIElements.UIGridPanel uiGridPanel;
        private AdvUIControls.AdvUILabel uiLabelValue;
        private AdvUIControls.AdvUILabel uiLabelInstance;
        private AdvUIControls.AdvUILabel uiLabelThreshold;
	}
}
