namespace CbScaleConfiguration.Form.Scale.InternalScale
{
    partial class FormReverseExecution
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormReverseExecution));
            this.uiElementPanelControlReverseExecution = new DorteTor.AdvUIControls.AdvUIElementPanelControl();
            this.uiGridPanel1 = new Renvaren.UIElements.UIGridPanel();
            this.uiLabelReverseExecution = new DorteTor.AdvUIControls.AdvUICaption();
            this.genericScalePanelInitialWeght = new GenericScalePanel();
            this.genericScalePanelFinalWeight = new GenericScalePanel();
            this.dataCurrentGenericScalePanel1 = new DataCurrentGenericScalePanel();
            this.pTimer = new System.Windows.Forms.Timer();
            this.uiElementPanelControlReverseExecution.SuspendElementLayout();
            this.genericScalePanelInitialWeght.SuspendLayout();
            this.genericScalePanelFinalWeight.SuspendLayout();
            this.dataCurrentGenericScalePanel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // uiElementPanelControlReverseExecution
            // 
            this.uiElementPanelControlReverseExecution.Children.Add(this.uiGridPanel1);
            resources.ApplyResources(this.uiElementPanelControlReverseExecution, "uiElementPanelControlReverseExecution");
            this.uiElementPanelControlReverseExecution.Name = "uiElementPanelControlReverseExecution";
            // 
            // uiGridPanel1
            // 
            this.uiGridPanel1.Children.Add(this.uiLabelReverseExecution, 0, 0);
            this.uiGridPanel1.Children.Add(this.genericScalePanelInitialWeght, 0, 1);
            this.uiGridPanel1.Children.Add(this.genericScalePanelFinalWeight, 0, 2);
            this.uiGridPanel1.Children.Add(this.dataCurrentGenericScalePanel1, 0, 3);
            this.uiGridPanel1.Columns.Add(new Renvaren.UIElements.GridLinePosition(100D, Renvaren.UIElements.GridLineValueType.Percent, true));
            this.uiGridPanel1.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Fill, Renvaren.UIElements.VAlignment.Fill, 0, 0, 0, 0, 640, 480);
            this.uiGridPanel1.Name = "uiGridPanel1";
            this.uiGridPanel1.Rows.Add(new Renvaren.UIElements.GridLinePosition(40D, Renvaren.UIElements.GridLineValueType.Star, true));
            this.uiGridPanel1.Rows.Add(new Renvaren.UIElements.GridLinePosition(100D, Renvaren.UIElements.GridLineValueType.Percent, true));
            this.uiGridPanel1.Rows.Add(new Renvaren.UIElements.GridLinePosition(100D, Renvaren.UIElements.GridLineValueType.Percent, true));
            this.uiGridPanel1.Rows.Add(new Renvaren.UIElements.GridLinePosition(80D, Renvaren.UIElements.GridLineValueType.Percent, true)); 
            // 
            // uiLabelReverseExecution
            // 
            this.uiLabelReverseExecution.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Fill, Renvaren.UIElements.VAlignment.Fill, 0, 0, 0, 0, 640, 40);
            this.uiLabelReverseExecution.Name = "uiLabelReverseExecution";
            resources.ApplyResources(this.uiLabelReverseExecution, "uiLabelReverseExecution");
            // 
            // genericScalePanelInitialWeght
            // 
            this.genericScalePanelInitialWeght.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Fill, Renvaren.UIElements.VAlignment.Fill, 3, 3, 3, 3, 634, 151);
            this.genericScalePanelInitialWeght.Name = "genericScalePanelInitialWeght";
            this.genericScalePanelInitialWeght.TabIndex = 1;
            this.genericScalePanelInitialWeght.WeightKeyboardPosition = DorteTor.AdvUIControls.AdvUITextBox.KeyboardPositionEnum.BOTTOM;
            this.genericScalePanelInitialWeght.ButtonCalibrate_Click += new System.EventHandler(this.genericScalePanelInitialWeight_ButtonCalibrate_Click);
            // 
            // genericScalePanelFinalWeight
            // 
            this.genericScalePanelFinalWeight.EnableButton = false;
            this.genericScalePanelFinalWeight.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Fill, Renvaren.UIElements.VAlignment.Fill, 3, 3, 3, 3, 634, 151);
            this.genericScalePanelFinalWeight.Name = "genericScalePanelFinalWeight";
            this.genericScalePanelFinalWeight.TabIndex = 3;
            this.genericScalePanelFinalWeight.WeightKeyboardPosition = DorteTor.AdvUIControls.AdvUITextBox.KeyboardPositionEnum.TOP;
            this.genericScalePanelFinalWeight.ButtonCalibrate_Click += new System.EventHandler(this.genericScalePanelFinalWeight_ButtonCalibrate_Click);
            // 
            // dataCurrentGenericScalePanel1
            // 
            this.dataCurrentGenericScalePanel1.EnableButtonConfirm = false;
            this.dataCurrentGenericScalePanel1.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Fill, Renvaren.UIElements.VAlignment.Fill, 3, 3, 3, 3, 634, 119);
            this.dataCurrentGenericScalePanel1.Name = "dataCurrentGenericScalePanel1";
            this.dataCurrentGenericScalePanel1.TabIndex = 2;
            this.dataCurrentGenericScalePanel1.ButtonCancel_Click += new System.EventHandler(this.dataCurrentGenericScalePanel1_ButtonCancel_Click);
            this.dataCurrentGenericScalePanel1.ButtonConfirm_Click += new System.EventHandler(this.dataCurrentGenericScalePanel1_ButtonConfirm_Click);
            // 
            // pTimer
            // 
            this.pTimer.Tick += new System.EventHandler(this.pTimer_Tick);
            // 
            // FormReverseExecution
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            resources.ApplyResources(this, "$this");
            this.ControlBox = false;
            this.Controls.Add(this.uiElementPanelControlReverseExecution);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "FormReverseExecution";
            this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
            this.uiElementPanelControlReverseExecution.ResumeElementLayout(false);
            this.genericScalePanelInitialWeght.ResumeLayout();
            this.genericScalePanelFinalWeight.ResumeLayout();
            this.dataCurrentGenericScalePanel1.ResumeLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private DorteTor.AdvUIControls.AdvUIElementPanelControl uiElementPanelControlReverseExecution;
        /// <summary>
        /// Started at the end of Init and stopped first in Confirm and Cancel, so the live weight
        /// stops refreshing before the scale is re-locked.
        /// </summary>
        private System.Windows.Forms.Timer pTimer;
        private Renvaren.UIElements.UIGridPanel uiGridPanel1;
        private DorteTor.AdvUIControls.AdvUICaption uiLabelReverseExecution;
        private GenericScalePanel genericScalePanelInitialWeght;
        /// <summary>
        /// Starts disabled; only a recorded initial weight enables it, and only a recorded final
        /// weight enables Confirm.
        /// </summary>
        private GenericScalePanel genericScalePanelFinalWeight;
        private DataCurrentGenericScalePanel dataCurrentGenericScalePanel1;
    }
}
