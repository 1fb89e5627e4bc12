namespace IO_Manager.Output.DeviceReady.Configuration
{
    partial class DeviceReadyDetailsTemplate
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
            Renvaren.UIElements.GridLinePosition gridLinePosition1 = new Renvaren.UIElements.GridLinePosition();
            Renvaren.UIElements.GridLinePosition gridLinePosition2 = new Renvaren.UIElements.GridLinePosition();
            Renvaren.UIElements.GridLinePosition gridLinePosition3 = new Renvaren.UIElements.GridLinePosition();
            Renvaren.UIElements.GridLinePosition gridLinePosition4 = new Renvaren.UIElements.GridLinePosition();
            this.uiGridPanelBack = new Renvaren.UIElements.UIGridPanel();
            this.uiLabelInstanceTxt = new AdvUIControls.AdvUILabel();
            this.uiLabelInstance = new AdvUIControls.AdvUILabel();
            this.uiLabelOutputTxt = new AdvUIControls.AdvUILabel();
            this.uiLabelOutput = new AdvUIControls.AdvUILabel();
            this.SuspendLayout();
            // 
            // uiGridPanelBack
            // 
            this.uiGridPanelBack.CellPadding = new Renvaren.UIElements.Thickness(5, 5, 5, 5);
            this.uiGridPanelBack.Children.Add(this.uiLabelInstanceTxt, 0, 0);
            this.uiGridPanelBack.Children.Add(this.uiLabelInstance, 1, 0);
            this.uiGridPanelBack.Children.Add(this.uiLabelOutputTxt, 0, 1);
            this.uiGridPanelBack.Children.Add(this.uiLabelOutput, 1, 1);
            gridLinePosition1.AutoSize = true;
            gridLinePosition1.NumericValue = 100;
            gridLinePosition2.AutoSize = true;
            gridLinePosition2.NumericValue = 100;
            this.uiGridPanelBack.Columns.Add(gridLinePosition1);
            this.uiGridPanelBack.Columns.Add(gridLinePosition2);
            this.uiGridPanelBack.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Stretch, Renvaren.UIElements.VAlignment.Stretch, 0, 0, 0, 0, 524, 344);
            this.uiGridPanelBack.Name = "uiGridPanelBack";
            gridLinePosition3.AutoSize = true;
            gridLinePosition3.NumericValue = 100;
            gridLinePosition4.AutoSize = true;
            gridLinePosition4.NumericValue = 100;
            this.uiGridPanelBack.Rows.Add(gridLinePosition3);
            this.uiGridPanelBack.Rows.Add(gridLinePosition4);
            // 
            // uiLabelInstanceTxt
            // 
            this.uiLabelInstanceTxt.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Stretch, Renvaren.UIElements.VAlignment.Stretch, 0, 0, 0, 0, 252, 162);
            this.uiLabelInstanceTxt.Name = "uiLabelInstanceTxt";
            this.uiLabelInstanceTxt.Text = "Id";
            // 
            // uiLabelInstance
            // 
            this.uiLabelInstance.DataBindings.Add(new Renvaren.UIElements.ElementBinding("Text", "Instance", System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged, false));
            this.uiLabelInstance.Font = new System.Drawing.Font("Roboto Medium", 16F);
            this.uiLabelInstance.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Stretch, Renvaren.UIElements.VAlignment.Stretch, 0, 0, 0, 0, 252, 162);
            this.uiLabelInstance.Name = "uiLabelInstance";
            this.uiLabelInstance.TabIndex = 1;
            // 
            // uiLabelOutputTxt
            // 
            this.uiLabelOutputTxt.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Stretch, Renvaren.UIElements.VAlignment.Stretch, 0, 0, 0, 0, 252, 162);
            this.uiLabelOutputTxt.Name = "uiLabelOutputTxt";
            this.uiLabelOutputTxt.TabIndex = 2;
            this.uiLabelOutputTxt.Text = "Output number";
            // 
            // uiLabelOutput
            // 
            this.uiLabelOutput.DataBindings.Add(new Renvaren.UIElements.ElementBinding("Text", "OutputNumber", System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged, false));
            this.uiLabelOutput.Font = new System.Drawing.Font("Roboto Medium", 16F);
            this.uiLabelOutput.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Stretch, Renvaren.UIElements.VAlignment.Stretch, 0, 0, 0, 0, 252, 162);
            this.uiLabelOutput.Name = "uiLabelOutput";
            this.uiLabelOutput.TabIndex = 3;
            // 
            // DeviceReadyDetailsTemplate
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
            this.Children.Add(this.uiGridPanelBack);
            this.EnableScroll = false;
            this.Padding = new Renvaren.UIElements.Thickness(3, 3, 3, 3);
            this.RoundedCornerRadius = 3;
            this.Size = new System.Drawing.Size(530, 350);
            this.ResumeLayout();

        }

        #endregion

        private Renvaren.UIElements.UIGridPanel uiGridPanelBack;
        private AdvUIControls.AdvUILabel uiLabelInstanceTxt;
        private AdvUIControls.AdvUILabel uiLabelInstance;
        private AdvUIControls.AdvUILabel uiLabelOutputTxt;
        private AdvUIControls.AdvUILabel uiLabelOutput;
    }
}
