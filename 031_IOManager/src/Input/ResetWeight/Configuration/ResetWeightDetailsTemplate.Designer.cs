using Renvaren.UIElements;


namespace IO_Manager.Input.ResetWeight.Configuration
{
	public partial class ResetWeightDetailsTemplate
	{
		private System.ComponentModel.IContainer components;
		private Renvaren.UIElements.UIGridPanel uiGridPanelBack;
		private AdvUIControls.AdvUILabel uiLabelInstanceTxt;
		private AdvUIControls.AdvUILabel uiLabelInstance;
		private AdvUIControls.AdvUILabel uiLabelInputTxt;
		private AdvUIControls.AdvUILabel uiLabelInput;
		private AdvUIControls.AdvUILabel uiLabelScaleTxt;
		private AdvUIControls.AdvUILabel uiLabelScale;

		/// <param name="disposing"></param>
		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		#region Component Designer generated code
		private void InitializeComponent()
		{
			uiGridPanelBack = new Renvaren.UIElements.UIGridPanel();
			uiLabelInstanceTxt = new AdvUIControls.AdvUILabel();
			uiLabelInstance = new AdvUIControls.AdvUILabel();
			uiLabelInputTxt = new AdvUIControls.AdvUILabel();
			uiLabelInput = new AdvUIControls.AdvUILabel();
			uiLabelScaleTxt = new AdvUIControls.AdvUILabel();
			uiLabelScale = new AdvUIControls.AdvUILabel();
			this.SuspendLayout();
			uiGridPanelBack.CellPadding = new Renvaren.UIElements.Thickness(5);
			uiGridPanelBack.Children.Add(uiLabelInstanceTxt, 0, 0);
			uiGridPanelBack.Children.Add(uiLabelInstance, 1, 0);
			uiGridPanelBack.Children.Add(uiLabelInputTxt, 0, 1);
			uiGridPanelBack.Children.Add(uiLabelInput, 1, 1);
			uiGridPanelBack.Children.Add(uiLabelScaleTxt, 0, 2);
			uiGridPanelBack.Children.Add(uiLabelScale, 1, 2);
			uiGridPanelBack.Columns.Add(new Renvaren.UIElements.GridLinePosition(100, Renvaren.UIElements.GridLineValueType.Stretch, true));
			uiGridPanelBack.Columns.Add(new Renvaren.UIElements.GridLinePosition(100, Renvaren.UIElements.GridLineValueType.Stretch, true));
			uiGridPanelBack.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Stretch, Renvaren.UIElements.VAlignment.Stretch, 0, 0, 0, 0, 524, 344);
			uiGridPanelBack.Name = "uiGridPanelBack";
			uiGridPanelBack.Rows.Add(new Renvaren.UIElements.GridLinePosition(100, Renvaren.UIElements.GridLineValueType.Stretch, true));
			uiGridPanelBack.Rows.Add(new Renvaren.UIElements.GridLinePosition(100, Renvaren.UIElements.GridLineValueType.Stretch, true));
			uiGridPanelBack.Rows.Add(new Renvaren.UIElements.GridLinePosition(100, Renvaren.UIElements.GridLineValueType.Stretch, true));
			uiLabelInstanceTxt.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Stretch, Renvaren.UIElements.VAlignment.Stretch, 0, 0, 0, 0, 252, 104);
			uiLabelInstanceTxt.Name = "uiLabelInstanceTxt";
			uiLabelInstanceTxt.Text = "Id";
			uiLabelInstance.DataBindings.Add(new Renvaren.UIElements.ElementBinding("Text", "Instance", System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged, false));
			uiLabelInstance.Font = new System.Drawing.Font("Roboto Medium", 16F, System.Drawing.FontStyle.Regular);
			uiLabelInstance.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Stretch, Renvaren.UIElements.VAlignment.Stretch, 0, 0, 0, 0, 252, 104);
			uiLabelInstance.Name = "uiLabelInstance";
			uiLabelInstance.TabIndex = 1;
			uiLabelInputTxt.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Stretch, Renvaren.UIElements.VAlignment.Stretch, 0, 0, 0, 0, 252, 104);
			uiLabelInputTxt.Name = "uiLabelInputTxt";
			uiLabelInputTxt.TabIndex = 2;
			uiLabelInputTxt.Text = "Input number";
			uiLabelInput.DataBindings.Add(new Renvaren.UIElements.ElementBinding("Text", "InputNumber", System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged, false));
			uiLabelInput.Font = new System.Drawing.Font("Roboto Medium", 16F, System.Drawing.FontStyle.Regular);
			uiLabelInput.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Stretch, Renvaren.UIElements.VAlignment.Stretch, 0, 0, 0, 0, 252, 104);
			uiLabelInput.Name = "uiLabelInput";
			uiLabelInput.TabIndex = 3;
			uiLabelScaleTxt.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Stretch, Renvaren.UIElements.VAlignment.Stretch, 0, 0, 0, 0, 252, 104);
			uiLabelScaleTxt.Name = "uiLabelScaleTxt";
			uiLabelScaleTxt.TabIndex = 4;
			uiLabelScaleTxt.Text = "Scale alias";
			uiLabelScale.DataBindings.Add(new Renvaren.UIElements.ElementBinding("Text", "ScaleAlias", System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged, false));
			uiLabelScale.Font = new System.Drawing.Font("Roboto Medium", 16F, System.Drawing.FontStyle.Regular);
			uiLabelScale.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Stretch, Renvaren.UIElements.VAlignment.Stretch, 0, 0, 0, 0, 252, 104);
			uiLabelScale.Name = "uiLabelScale";
			uiLabelScale.TabIndex = 5;
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
			this.Children.Add(uiGridPanelBack);
			this.EnableScroll = false;
			this.Padding = new Renvaren.UIElements.Thickness(3);
			this.RoundedCornerRadius = 3;
			this.Size = new System.Drawing.Size(530, 350);
			this.ResumeLayout();
		}

		#endregion
	}
}
