namespace CbScaleConfiguration.Form.Scale.InternalScale
{
	partial class FormLinearized2PT
	{
		private DorteTor.AdvUIControls.AdvUIElementPanelControl uiElementPanelControlLinearized2PT;
		private System.Windows.Forms.Timer pTimer;
		private global::Renvaren.UIElements.UIGridPanel uiGridPanel1;
		private DorteTor.AdvUIControls.AdvUICaption uiLabelLinearized2PT;
		private GenericScalePanel genericScalePanelZero;
		private GenericScalePanel genericScalePanel1StLoading;
		private GenericScalePanel genericScalePanel2NdLoading;
		private GenericScalePanel genericScalePanelFullScale;
		private DataCurrentGenericScalePanel dataCurrentGenericScalePanel1;
		private System.ComponentModel.IContainer components;
		
		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		/// <param name="disposing">true if managed resources should be
		/// disposed; otherwise, false.</param>
		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormLinearized2PT));
			this.uiElementPanelControlLinearized2PT = new DorteTor.AdvUIControls.AdvUIElementPanelControl();
			this.uiGridPanel1 = new global::Renvaren.UIElements.UIGridPanel();
			this.uiLabelLinearized2PT = new DorteTor.AdvUIControls.AdvUICaption();
			this.genericScalePanelZero = new GenericScalePanel();
			this.genericScalePanel1StLoading = new GenericScalePanel();
			this.genericScalePanel2NdLoading = new GenericScalePanel();
			this.genericScalePanelFullScale = new GenericScalePanel();
			this.dataCurrentGenericScalePanel1 = new DataCurrentGenericScalePanel();
			this.pTimer = new System.Windows.Forms.Timer();
			this.uiElementPanelControlLinearized2PT.SuspendElementLayout();
			this.genericScalePanelZero.SuspendLayout();
			this.genericScalePanel1StLoading.SuspendLayout();
			this.genericScalePanel2NdLoading.SuspendLayout();
			this.genericScalePanelFullScale.SuspendLayout();
			this.dataCurrentGenericScalePanel1.SuspendLayout();
			this.SuspendLayout();
			// 
			// uiElementPanelControlLinearized2PT
			// 
			this.uiElementPanelControlLinearized2PT.Children.Add(this.uiGridPanel1);
			resources.ApplyResources(this.uiElementPanelControlLinearized2PT, "uiElementPanelControlLinearized2PT");
			this.uiElementPanelControlLinearized2PT.Name = "uiElementPanelControlLinearized2PT";
			// 
			// uiGridPanel1
			// 
			this.uiGridPanel1.Children.Add(this.uiLabelLinearized2PT, 0, 0);
			this.uiGridPanel1.Children.Add(this.genericScalePanelZero, 0, 1);
			this.uiGridPanel1.Children.Add(this.genericScalePanel1StLoading, 0, 2);
			this.uiGridPanel1.Children.Add(this.genericScalePanel2NdLoading, 0, 3);
			this.uiGridPanel1.Children.Add(this.genericScalePanelFullScale, 0, 4);
			this.uiGridPanel1.Children.Add(this.dataCurrentGenericScalePanel1, 0, 5);
			this.uiGridPanel1.Columns.Add(new global::Renvaren.UIElements.GridLinePosition(100, global::Renvaren.UIElements.GridLineValueType.Percent, true));
			this.uiGridPanel1.Layout = new global::Renvaren.UIElements.ElementLayout(global::Renvaren.UIElements.HAlignment.Stretch, global::Renvaren.UIElements.VAlignment.Stretch, 0, 0, 0, 0, 640, 480);
			this.uiGridPanel1.Name = "uiGridPanel1";
			this.uiGridPanel1.Rows.Add(new global::Renvaren.UIElements.GridLinePosition(40, global::Renvaren.UIElements.GridLineValueType.Pixel, true));
			this.uiGridPanel1.Rows.Add(new global::Renvaren.UIElements.GridLinePosition(100, global::Renvaren.UIElements.GridLineValueType.Percent, true));
			this.uiGridPanel1.Rows.Add(new global::Renvaren.UIElements.GridLinePosition(100, global::Renvaren.UIElements.GridLineValueType.Percent, true));
			this.uiGridPanel1.Rows.Add(new global::Renvaren.UIElements.GridLinePosition(100, global::Renvaren.UIElements.GridLineValueType.Percent, true));
			this.uiGridPanel1.Rows.Add(new global::Renvaren.UIElements.GridLinePosition(100, global::Renvaren.UIElements.GridLineValueType.Percent, true));
			this.uiGridPanel1.Rows.Add(new global::Renvaren.UIElements.GridLinePosition(100, global::Renvaren.UIElements.GridLineValueType.Percent, true));
			// 
			// uiLabelLinearized2PT
			// 
			this.uiLabelLinearized2PT.Layout = new global::Renvaren.UIElements.ElementLayout(global::Renvaren.UIElements.HAlignment.Stretch, global::Renvaren.UIElements.VAlignment.Stretch, 0, 0, 0, 0, 640, 40);
			this.uiLabelLinearized2PT.Name = "uiLabelLinearized2PT";
			resources.ApplyResources(this.uiLabelLinearized2PT, "uiLabelLinearized2PT");
			// 
			// genericScalePanelZero
			// 
			this.genericScalePanelZero.Layout = new global::Renvaren.UIElements.ElementLayout(global::Renvaren.UIElements.HAlignment.Stretch, global::Renvaren.UIElements.VAlignment.Stretch, 3, 3, 3, 3, 634, 82);
			this.genericScalePanelZero.Name = "genericScalePanelZero";
			this.genericScalePanelZero.TabIndex = 1;
			this.genericScalePanelZero.WeightEnabled = false;
			this.genericScalePanelZero.WeightKeyboardPosition = DorteTor.AdvUIControls.AdvUITextBox.KeyboardPositionEnum.AUTO;
			this.genericScalePanelZero.ButtonCalibrate_Click += new System.EventHandler(this.genericScalePanelZero_ButtonCalibrate_Click);
			// 
			// genericScalePanel1StLoading
			// 
			this.genericScalePanel1StLoading.EnableButton = false;
			this.genericScalePanel1StLoading.Layout = new global::Renvaren.UIElements.ElementLayout(global::Renvaren.UIElements.HAlignment.Stretch, global::Renvaren.UIElements.VAlignment.Stretch, 3, 3, 3, 3, 634, 82);
			this.genericScalePanel1StLoading.Name = "genericScalePanel1StLoading";
			this.genericScalePanel1StLoading.TabIndex = 3;
			this.genericScalePanel1StLoading.WeightKeyboardPosition = DorteTor.AdvUIControls.AdvUITextBox.KeyboardPositionEnum.AUTO;
			this.genericScalePanel1StLoading.ButtonCalibrate_Click += new System.EventHandler(this.genericScalePanel1StLoading_ButtonCalibrate_Click);
			// 
			// genericScalePanel2NdLoading
			// 
			this.genericScalePanel2NdLoading.EnableButton = false;
			this.genericScalePanel2NdLoading.Layout = new global::Renvaren.UIElements.ElementLayout(global::Renvaren.UIElements.HAlignment.Stretch, global::Renvaren.UIElements.VAlignment.Stretch, 3, 3, 3, 3, 634, 82);
			this.genericScalePanel2NdLoading.Name = "genericScalePanel2NdLoading";
			this.genericScalePanel2NdLoading.TabIndex = 3;
			this.genericScalePanel2NdLoading.WeightKeyboardPosition = DorteTor.AdvUIControls.AdvUITextBox.KeyboardPositionEnum.AUTO;
			this.genericScalePanel2NdLoading.ButtonCalibrate_Click += new System.EventHandler(this.genericScalePanel2NdLoading_ButtonCalibrate_Click);
			// 
			// genericScalePanelFullScale
			// 
			this.genericScalePanelFullScale.EnableButton = false;
			this.genericScalePanelFullScale.Layout = new global::Renvaren.UIElements.ElementLayout(global::Renvaren.UIElements.HAlignment.Stretch, global::Renvaren.UIElements.VAlignment.Stretch, 3, 3, 3, 3, 634, 82);
			this.genericScalePanelFullScale.Name = "genericScalePanelFullScale";
			this.genericScalePanelFullScale.TabIndex = 3;
			this.genericScalePanelFullScale.WeightKeyboardPosition = DorteTor.AdvUIControls.AdvUITextBox.KeyboardPositionEnum.AUTO;
			this.genericScalePanelFullScale.ButtonCalibrate_Click += new System.EventHandler(this.genericScalePanelFullScale_ButtonCalibrate_Click);
			// 
			// dataCurrentGenericScalePanel1
			// 
			this.dataCurrentGenericScalePanel1.EnableButtonConfirm = false;
			this.dataCurrentGenericScalePanel1.Layout = new global::Renvaren.UIElements.ElementLayout(global::Renvaren.UIElements.HAlignment.Stretch, global::Renvaren.UIElements.VAlignment.Stretch, 3, 3, 3, 3, 634, 82);
			this.dataCurrentGenericScalePanel1.Name = "dataCurrentGenericScalePanel1";
			this.dataCurrentGenericScalePanel1.TabIndex = 2;
			this.dataCurrentGenericScalePanel1.ButtonCancel_Click += new System.EventHandler(this.dataCurrentGenericScalePanel1_ButtonCancel_Click);
			this.dataCurrentGenericScalePanel1.ButtonConfirm_Click += new System.EventHandler(this.dataCurrentGenericScalePanel1_ButtonConfirm_ClickdataCurrentGenericScalePanel1_ButtonConfirm_Click);
			// 
			// pTimer
			// 
			this.pTimer.Interval = 1000;
			this.pTimer.Tick += new System.EventHandler(this.pTimer_Tick);
			// 
			// FormLinearized2PT
			// 
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
			resources.ApplyResources(this, "$this");
			this.ControlBox = false;
			this.Controls.Add(this.uiElementPanelControlLinearized2PT);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
			this.Name = "FormLinearized2PT";
			this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
			this.uiElementPanelControlLinearized2PT.ResumeElementLayout(false);
			this.genericScalePanelZero.ResumeLayout();
			this.genericScalePanel1StLoading.ResumeLayout();
			this.genericScalePanel2NdLoading.ResumeLayout();
			this.genericScalePanelFullScale.ResumeLayout();
			this.dataCurrentGenericScalePanel1.ResumeLayout();
			this.ResumeLayout(false);
		}
	}
}
