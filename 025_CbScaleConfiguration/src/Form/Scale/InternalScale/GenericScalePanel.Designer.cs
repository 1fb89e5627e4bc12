namespace CbScaleConfiguration.Form.Scale.InternalScale
{
	partial class GenericScalePanel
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

		#region Windows Form Designer generated code

		/// <summary> 
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(GenericScalePanel));
            this.uiGridPanelComplete = new Renvaren.UIElements.UIGridPanel();
            this.uiLabelParamName = new DorteTor.AdvUIControls.AdvUILabel();
            this.uiButtonCalibrate = new DorteTor.AdvUIControls.AdvUIButton();
            this.uiLabelWeight = new DorteTor.AdvUIControls.AdvUILabel();
            this.uiTextBoxWeight = new DorteTor.AdvUIControls.AdvUITextBox();
            this.uiTextBoxPoints = new DorteTor.AdvUIControls.AdvUITextBox();
            this.uiLabelPoints = new DorteTor.AdvUIControls.AdvUILabel();
            this.SuspendLayout();
            // 
            // uiGridPanelComplete
            // 
            this.uiGridPanelComplete.CellPadding = new Renvaren.UIElements.Thickness(2, 2, 2, 2);
            this.uiGridPanelComplete.Children.Add(this.uiLabelParamName, 0, 0, 1, 2);
            this.uiGridPanelComplete.Children.Add(this.uiButtonCalibrate, 4, 0, 1, 3);
            this.uiGridPanelComplete.Children.Add(this.uiLabelWeight, 1, 0);
            this.uiGridPanelComplete.Children.Add(this.uiTextBoxWeight, 1, 1);
            this.uiGridPanelComplete.Children.Add(this.uiTextBoxPoints, 2, 1);
            this.uiGridPanelComplete.Children.Add(this.uiLabelPoints, 2, 0);
            this.uiGridPanelComplete.Columns.Add(new Renvaren.UIElements.GridLinePosition(100D, Renvaren.UIElements.GridLineValueType.Proportional, true));
            this.uiGridPanelComplete.Columns.Add(new Renvaren.UIElements.GridLinePosition(100D, Renvaren.UIElements.GridLineValueType.Proportional, true));
            this.uiGridPanelComplete.Columns.Add(new Renvaren.UIElements.GridLinePosition(100D, Renvaren.UIElements.GridLineValueType.Proportional, true));
            this.uiGridPanelComplete.Columns.Add(new Renvaren.UIElements.GridLinePosition(20D, Renvaren.UIElements.GridLineValueType.ProportionalAdaptive, true));
            this.uiGridPanelComplete.Columns.Add(new Renvaren.UIElements.GridLinePosition(130D, Renvaren.UIElements.GridLineValueType.ProportionalAdaptive, true));
            this.uiGridPanelComplete.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Stretch, Renvaren.UIElements.VAlignment.Stretch, new Renvaren.UIElements.Thickness(1, 1, 1, 1), new Renvaren.UIElements.FloatSize(634F, 54F));
            this.uiGridPanelComplete.Name = "uiGridPanelComplete";
            this.uiGridPanelComplete.Rows.Add(new Renvaren.UIElements.GridLinePosition(60D, Renvaren.UIElements.GridLineValueType.Proportional, true));
            this.uiGridPanelComplete.Rows.Add(new Renvaren.UIElements.GridLinePosition(100D, Renvaren.UIElements.GridLineValueType.Proportional, true));
            // 
            // uiLabelParamName
            // 
            resources.ApplyResources(this.uiLabelParamName, "uiLabelParamName");
            this.uiLabelParamName.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Stretch, Renvaren.UIElements.VAlignment.Stretch, new Renvaren.UIElements.Thickness(0, 0, 0, 0), new Renvaren.UIElements.FloatSize(157F, 49F));
            this.uiLabelParamName.Name = "uiLabelParamName";
            // 
            // uiButtonCalibrate
            // 
            resources.ApplyResources(this.uiButtonCalibrate, "uiButtonCalibrate");
            this.uiButtonCalibrate.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Stretch, Renvaren.UIElements.VAlignment.Stretch, new Renvaren.UIElements.Thickness(0, 0, 0, 0), new Renvaren.UIElements.FloatSize(126F, 50F));
            this.uiButtonCalibrate.Name = "uiButtonCalibrate";
            this.uiButtonCalibrate.TabIndex = 1;
            this.uiButtonCalibrate.TextImageSpacing = 5;
            this.uiButtonCalibrate.Click += new Renvaren.UIElements.UIMouseEventHandler(this.uiButtonCalibrate_Click);
            // 
            // uiLabelWeight
            // 
            resources.ApplyResources(this.uiLabelWeight, "uiLabelWeight");
            this.uiLabelWeight.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Stretch, Renvaren.UIElements.VAlignment.Stretch, new Renvaren.UIElements.Thickness(0, 0, 0, 0), new Renvaren.UIElements.FloatSize(157F, 16F));
            this.uiLabelWeight.Name = "uiLabelWeight";
            this.uiLabelWeight.TabIndex = 2;
            this.uiLabelWeight.TextAlignment = Renvaren.Drawing.Alignment.CenterLeft;
            // 
            // uiTextBoxWeight
            // 
            this.uiTextBoxWeight.DataType = DorteTor.AdvUIControls.AdvUITextBox.DataTypeEnum.NUMERIC;
            resources.ApplyResources(this.uiTextBoxWeight, "uiTextBoxWeight");
            this.uiTextBoxWeight.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Stretch, Renvaren.UIElements.VAlignment.Stretch, new Renvaren.UIElements.Thickness(0, 0, 0, 0), new Renvaren.UIElements.FloatSize(157F, 29F));
            this.uiTextBoxWeight.MaxLength = 16;
            this.uiTextBoxWeight.MinValue = 0;
            this.uiTextBoxWeight.Name = "uiTextBoxWeight";
            this.uiTextBoxWeight.TabIndex = 2;
            this.uiTextBoxWeight.TextAlignment = Renvaren.Drawing.Alignment.CenterLeft;
            this.uiTextBoxWeight.TextSelectionMode = Renvaren.UIElements.UITextBoxSelectionMode.OnFocused;
            // 
            // uiTextBoxPoints
            // 
            this.uiTextBoxPoints.Enabled = false;
            this.uiTextBoxPoints.EnableScroll = false;
            resources.ApplyResources(this.uiTextBoxPoints, "uiTextBoxPoints");
            this.uiTextBoxPoints.IsFocusable = false;
            this.uiTextBoxPoints.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Stretch, Renvaren.UIElements.VAlignment.Stretch, new Renvaren.UIElements.Thickness(0, 0, 0, 0), new Renvaren.UIElements.FloatSize(157F, 29F));
            this.uiTextBoxPoints.MaxLength = 16;
            this.uiTextBoxPoints.Name = "uiTextBoxPoints";
            this.uiTextBoxPoints.Padding = new Renvaren.UIElements.Thickness(1, 1, 1, 1);
            this.uiTextBoxPoints.TabIndex = 3;
            this.uiTextBoxPoints.TextAlignment = Renvaren.Drawing.Alignment.CenterLeft;
            this.uiTextBoxPoints.TextSelectionMode = Renvaren.UIElements.UITextBoxSelectionMode.OnFocused;
            // 
            // uiLabelPoints
            // 
            resources.ApplyResources(this.uiLabelPoints, "uiLabelPoints");
            this.uiLabelPoints.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Stretch, Renvaren.UIElements.VAlignment.Stretch, new Renvaren.UIElements.Thickness(0, 0, 0, 0), new Renvaren.UIElements.FloatSize(157F, 16F));
            this.uiLabelPoints.Name = "uiLabelPoints";
            this.uiLabelPoints.TabIndex = 1;
            this.uiLabelPoints.TextAlignment = Renvaren.Drawing.Alignment.CenterLeft;
            // 
            // GenericScalePanel
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(199)))), ((int)(((byte)(199)))), ((int)(((byte)(199)))));
            this.BorderThickness = 1;
            this.Children.Add(this.uiGridPanelComplete);
            this.DisabledBackground.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(199)))), ((int)(((byte)(199)))), ((int)(((byte)(199)))));
            this.FocusedBackground.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(199)))), ((int)(((byte)(199)))), ((int)(((byte)(199)))));
            this.Padding = new Renvaren.UIElements.Thickness(1, 1, 1, 1);
            this.RoundedCornerRadius = 3;
            this.Size = new System.Drawing.Size(640, 60);
            this.ResumeLayout();

		}

        #endregion

        private Renvaren.UIElements.UIGridPanel uiGridPanelComplete;
        private DorteTor.AdvUIControls.AdvUILabel uiLabelParamName;
        private DorteTor.AdvUIControls.AdvUIButton uiButtonCalibrate;
        private DorteTor.AdvUIControls.AdvUILabel uiLabelWeight;
        private DorteTor.AdvUIControls.AdvUITextBox uiTextBoxWeight;
        private DorteTor.AdvUIControls.AdvUITextBox uiTextBoxPoints;
        private DorteTor.AdvUIControls.AdvUILabel uiLabelPoints;
    }
}
