/*
 * Shows one set-scale configuration entry as a read-only grid of three rows, each with a caption
 * label on the left and a value label on the right, for Instance, InputNumber and ScaleAlias. The
 * value labels bind their Text to those properties of the data item. The constructor replaces the
 * designer caption texts with captions looked up from InputSetScaleCfgDbMgr by the same property
 * names.
 */
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using Renvaren.UIData;
using Renvaren.UIElements;

using AdvUIControls;
using AdvUIDataManager;

namespace IO_Manager.Input.SetScale.Configuration
{
	public class SetScaleDetailsTemplate : UIUserPanel
	{
		public SetScaleDetailsTemplate()
		{
			InitializeComponent();
			uiLabelInstanceTxt.Text = InputSetScaleCfgDbManager.InputSetScaleCfgDbMgr.GetCaption("Instance");
			uiLabelScaleTxt.Text = InputSetScaleCfgDbManager.InputSetScaleCfgDbMgr.GetCaption("ScaleAlias");
            uiLabelInputTxt.Text = InputSetScaleCfgDbManager.InputSetScaleCfgDbMgr.GetCaption("InputNumber");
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
	
		private Renvaren.UIElements.UIGridPanel uiGridPanelBack;
		
		private AdvUIControls.AdvUILabel uiLabelInstanceTxt;
		private AdvUIControls.AdvUILabel uiLabelInstance;
        private AdvUIControls.AdvUILabel uiLabelInputTxt;
        private AdvUIControls.AdvUILabel uiLabelInput;
		private AdvUIControls.AdvUILabel uiLabelScaleTxt;
		private AdvUIControls.AdvUILabel uiLabelScale;
		/// <summary>
		/// The grid is 524 by 344, which is the 530 by 350 panel less 3 of padding on each side.
		/// Each label is 252 wide: half of 524 is 262, less 5 of cell padding on each side.
		/// </summary>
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
			// uiGridPanelBack
			// 
			this.uiGridPanelBack.CellPadding = new Renvaren.UIElements.Thickness(5);
			this.uiGridPanelBack.Children.Add(this.uiLabelInstanceTxt, 0, 0);
			this.uiGridPanelBack.Children.Add(this.uiLabelInstance, 1, 0);
            this.uiGridPanelBack.Children.Add(this.uiLabelInputTxt, 0, 1);
            this.uiGridPanelBack.Children.Add(this.uiLabelInput, 1, 1);
            this.uiGridPanelBack.Children.Add(this.uiLabelScaleTxt, 0, 2);
            this.uiGridPanelBack.Children.Add(this.uiLabelScale, 1, 2);
			this.uiGridPanelBack.Columns.Add(new Renvaren.UIElements.GridLinePosition(100d, Renvaren.UIElements.GridLineValueType.Star, true));
			this.uiGridPanelBack.Columns.Add(new Renvaren.UIElements.GridLinePosition(100d, Renvaren.UIElements.GridLineValueType.Star, true));
			this.uiGridPanelBack.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Stretch, Renvaren.UIElements.VAlignment.Stretch, 0, 0, 0, 0, 524, 344);
			this.uiGridPanelBack.Name = "uiGridPanelBack";
			this.uiGridPanelBack.Rows.Add(new Renvaren.UIElements.GridLinePosition(100d, Renvaren.UIElements.GridLineValueType.Star, true));
			this.uiGridPanelBack.Rows.Add(new Renvaren.UIElements.GridLinePosition(100d, Renvaren.UIElements.GridLineValueType.Star, true));
			this.uiGridPanelBack.Rows.Add(new Renvaren.UIElements.GridLinePosition(100d, Renvaren.UIElements.GridLineValueType.Star, true));
			// 
			// uiLabelInstanceTxt
			// 
			this.uiLabelInstanceTxt.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Stretch, Renvaren.UIElements.VAlignment.Stretch, 0, 0, 0, 0, 252, 104);
			this.uiLabelInstanceTxt.Name = "uiLabelInstanceTxt";
			this.uiLabelInstanceTxt.Text = "Id";
			// 
			// uiLabelInstance
			// 
			this.uiLabelInstance.DataBindings.Add(new Renvaren.UIElements.ElementBinding("Text", "Instance", System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged, false));
			this.uiLabelInstance.Font = new System.Drawing.Font("Roboto Medium", 16f, System.Drawing.FontStyle.Regular);
			this.uiLabelInstance.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Stretch, Renvaren.UIElements.VAlignment.Stretch, 0, 0, 0, 0, 252, 104);
			this.uiLabelInstance.Name = "uiLabelInstance";
			this.uiLabelInstance.TabIndex = 1;
			// 
			// uiLabelInputTxt
			// 
			this.uiLabelInputTxt.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Stretch, Renvaren.UIElements.VAlignment.Stretch, 0, 0, 0, 0, 252, 104);
			this.uiLabelInputTxt.Name = "uiLabelInputTxt";
			this.uiLabelInputTxt.TabIndex = 2;
			this.uiLabelInputTxt.Text = "Input number";
			// 
			// uiLabelInput
			// 
            this.uiLabelInput.DataBindings.Add(new Renvaren.UIElements.ElementBinding("Text", "InputNumber", System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged, false));
			this.uiLabelInput.Font = new System.Drawing.Font("Roboto Medium", 16f, System.Drawing.FontStyle.Regular);
			this.uiLabelInput.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Stretch, Renvaren.UIElements.VAlignment.Stretch, 0, 0, 0, 0, 252, 104);
			this.uiLabelInput.Name = "uiLabelInput";
			this.uiLabelInput.TabIndex = 3;
			// 
			// uiLabelScaleTxt
			// 
			this.uiLabelScaleTxt.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Stretch, Renvaren.UIElements.VAlignment.Stretch, 0, 0, 0, 0, 252, 104);
			this.uiLabelScaleTxt.Name = "uiLabelScaleTxt";
			this.uiLabelScaleTxt.TabIndex = 4;
			this.uiLabelScaleTxt.Text = "Scale alias";
			// 
			// uiLabelScale
			// 
            this.uiLabelScale.DataBindings.Add(new Renvaren.UIElements.ElementBinding("Text", "ScaleAlias", System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged, false));
            this.uiLabelScale.Font = new System.Drawing.Font("Roboto Medium", 16f, System.Drawing.FontStyle.Regular);
			this.uiLabelScale.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Stretch, Renvaren.UIElements.VAlignment.Stretch, 0, 0, 0, 0, 252, 104);
			this.uiLabelScale.Name = "uiLabelScale";
			this.uiLabelScale.TabIndex = 5;
			// 
			// SetScaleDetailsTemplate
			// 
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
			this.Children.Add(this.uiGridPanelBack);
			this.EnableScroll = false;
			this.Padding = new Renvaren.UIElements.Thickness(3);
			this.RoundedCornerRadius = 3;
			this.Size = new System.Drawing.Size(530, 350);
			this.ResumeLayout();

		}
	}
}
