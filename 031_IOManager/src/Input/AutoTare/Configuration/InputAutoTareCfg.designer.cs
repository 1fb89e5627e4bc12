using AdvUIControls;

namespace IO_Manager.Input.AutoTare.Configuration
{
  public partial class AutoTareDetailsTemplate 
  {
    private System.ComponentModel.IContainer components = null;

    private Renvaren.UIElements.UIGridPanel uiGridPanelBack;
    private AdvUILabel uiLabelInstanceTxt;
    private AdvUILabel uiLabelInstance;
    private AdvUILabel uiLabelInputTxt;
    private AdvUILabel uiLabelInput;
    private AdvUILabel uiLabelScaleTxt;
    private AdvUILabel uiLabelScale;

    protected override void Dispose(bool disposing)
    {
      if (disposing && (components != null))
      {
        components.Dispose();
      }
      base.Dispose(disposing);
    }

    private void InitializeComponent()
		{
			this.uiGridPanelBack = new Renvaren.UIElements.UIGridPanel();
			this.uiLabelInstanceTxt = new AdvUIControls.AdvUILabel();
			this.uiLabelInstance = new AdvUIControls.AdvUILabel();
			this.uiLabelInputTxt = new AdvUIControls.AdvUILabel();
			this.uiLabelInput = new AdvUIControls.AdvUILabel();
			this.uiLabelScaleTxt = new AdvUIControls.AdvUILabel();
			this.uiLabelScale = new AdvUIControls.AdvUILabel();
			this.SuspendLayout();
			//
			//uiGridPanelBack
			//
			this.uiGridPanelBack.CellPadding = new Renvaren.UIElements.Thickness(5,5,5,5);
			this.uiGridPanelBack.Children.Add(this.uiLabelInstanceTxt, 0, 0);
			this.uiGridPanelBack.Children.Add(this.uiLabelInstance, 1, 0);
			this.uiGridPanelBack.Children.Add(this.uiLabelInputTxt, 0, 1);
			this.uiGridPanelBack.Children.Add(this.uiLabelInput, 1, 1);
			this.uiGridPanelBack.Children.Add(this.uiLabelScaleTxt, 0, 2);
			this.uiGridPanelBack.Children.Add(this.uiLabelScale, 1, 2);
			this.uiGridPanelBack.Columns.Add(new Renvaren.UIElements.GridLinePosition(100d, Renvaren.UIElements.GridLineValueType.Ratio, true));
			this.uiGridPanelBack.Columns.Add(new Renvaren.UIElements.GridLinePosition(100d, Renvaren.UIElements.GridLineValueType.Ratio, true));
			this.uiGridPanelBack.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Stretch, Renvaren.UIElements.VAlignment.Stretch, 0, 0, 0, 0, 524, 344);
			this.uiGridPanelBack.Name = "uiGridPanelBack";
			this.uiGridPanelBack.Rows.Add(new Renvaren.UIElements.GridLinePosition(100d, Renvaren.UIElements.GridLineValueType.Ratio, true));
			this.uiGridPanelBack.Rows.Add(new Renvaren.UIElements.GridLinePosition(100d, Renvaren.UIElements.GridLineValueType.Ratio, true));
			this.uiGridPanelBack.Rows.Add(new Renvaren.UIElements.GridLinePosition(100d, Renvaren.UIElements.GridLineValueType.Ratio, true));
			//
			//uiLabelInstanceTxt
			//
			this.uiLabelInstanceTxt.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Stretch, Renvaren.UIElements.VAlignment.Stretch, 0, 0, 0, 0, 252, 104);
			this.uiLabelInstanceTxt.Name = "uiLabelInstanceTxt";
			this.uiLabelInstanceTxt.Text = "Id";
			//
			//uiLabelInstance
			//
			this.uiLabelInstance.DataBindings.Add(new Renvaren.UIElements.ElementBinding("Text", "Instance", System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged, false));
			this.uiLabelInstance.Font = new System.Drawing.Font("Roboto Medium", 16F, System.Drawing.FontStyle.Regular);
			this.uiLabelInstance.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Stretch, Renvaren.UIElements.VAlignment.Stretch, 0, 0, 0, 0, 252, 104);
			this.uiLabelInstance.Name = "uiLabelInstance";
			this.uiLabelInstance.TabIndex = 1;
			//
			//uiLabelInputTxt
			//
			this.uiLabelInputTxt.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Stretch, Renvaren.UIElements.VAlignment.Stretch, 0, 0, 0, 0, 252, 104);
			this.uiLabelInputTxt.Name = "uiLabelInputTxt";
			this.uiLabelInputTxt.TabIndex = 2;
			this.uiLabelInputTxt.Text = "Input number";
			//
			//uiLabelInput
			//
			this.uiLabelInput.DataBindings.Add(new Renvaren.UIElements.ElementBinding("Text", "InputNumber", System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged, false));
			this.uiLabelInput.Font = new System.Drawing.Font("Roboto Medium", 16F, System.Drawing.FontStyle.Regular);
			this.uiLabelInput.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Stretch, Renvaren.UIElements.VAlignment.Stretch, 0, 0, 0, 0, 252, 104);
			this.uiLabelInput.Name = "uiLabelInput";
			this.uiLabelInput.TabIndex = 3;
			//
			//uiLabelScaleTxt
			//
			this.uiLabelScaleTxt.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Stretch, Renvaren.UIElements.VAlignment.Stretch, 0, 0, 0, 0, 252, 104);
			this.uiLabelScaleTxt.Name = "uiLabelScaleTxt";
			this.uiLabelScaleTxt.TabIndex = 4;
			this.uiLabelScaleTxt.Text = "Scale alias";
			//
			//uiLabelScale
			//
			this.uiLabelScale.DataBindings.Add(new Renvaren.UIElements.ElementBinding("Text", "ScaleAlias", System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged, false));
			this.uiLabelScale.Font = new System.Drawing.Font("Roboto Medium", 16F, System.Drawing.FontStyle.Regular);
			this.uiLabelScale.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Stretch, Renvaren.UIElements.VAlignment.Stretch, 0, 0, 0, 0, 252, 104);
			this.uiLabelScale.Name = "uiLabelScale";
			this.uiLabelScale.TabIndex = 5;
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
			this.Children.Add(this.uiGridPanelBack);
			this.EnableScroll = false;
			this.Padding = new Renvaren.UIElements.Thickness(3,3,3,3);
			this.RoundedCornerRadius = 3;
			this.Size = new System.Drawing.Size(530, 350);
			this.ResumeLayout();
		}
  }
  
  partial class AutoTareTemplate 
  {
    private System.ComponentModel.IContainer components = null;

    private AdvUILabel uiLabelCode;

    protected override void Dispose(bool disposing)
    {
      if (disposing && (components != null))
      {
        components.Dispose();
      }
      base.Dispose(disposing);
    }

    private void InitializeComponent()
    {
     this.uiLabelCode = new AdvUIControls.AdvUILabel();
			this.SuspendLayout();
			//
			//uiLabelCode
			//
			this.uiLabelCode.DataBindings.Add(new Renvaren.UIElements.ElementBinding("Text", "Instance", System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged, false));
			this.uiLabelCode.Font = new System.Drawing.Font("Roboto Medium", 16F, System.Drawing.FontStyle.Regular);
			this.uiLabelCode.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Stretch, Renvaren.UIElements.VAlignment.Stretch, 0, 0, 0, 0, 254, 94);
			this.uiLabelCode.Name = "uiLabelCode";
			this.uiLabelCode.Padding = new Renvaren.UIElements.Thickness(3, 3, 3, 3);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
			this.Children.Add(this.uiLabelCode);
			this.EnableScroll = false;
			this.Padding = new Renvaren.UIElements.Thickness(3,3,3,3);
			this.RoundedCornerRadius = 3;
			this.Size = new System.Drawing.Size(260, 100);
			this.ResumeLayout();
    }
  }
}
