namespace IO_Manager.Output.DeviceReady.Configuration
{
    partial class DeviceReadyTemplate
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
            Renvaren.UIElements.Thickness thickness1 = new Renvaren.UIElements.Thickness();
            this.uiLabelCode = new AdvUIControls.AdvUILabel();
            this.SuspendLayout();
            // 
            // uiLabelCode
            // 
            this.uiLabelCode.DataBindings.Add(new Renvaren.UIElements.ElementBinding("Text", "Instance", System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged, false));
            this.uiLabelCode.Font = new System.Drawing.Font("Roboto Medium", 16F);
            this.uiLabelCode.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Stretch, Renvaren.UIElements.VAlignment.Stretch, 0, 0, 0, 0, 254, 94);
            this.uiLabelCode.Name = "uiLabelCode";
            thickness1.Bottom = 3;
            thickness1.Left = 3;
            thickness1.Right = 3;
            thickness1.Top = 3;
            this.uiLabelCode.Padding = thickness1;
            // 
            // DeviceReadyTemplate
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
            this.Children.Add(this.uiLabelCode);
            this.EnableScroll = false;
            this.Padding = new Renvaren.UIElements.Thickness(3, 3, 3, 3);
            this.RoundedCornerRadius = 3;
            this.Size = new System.Drawing.Size(260, 100);
            this.ResumeLayout();

        }

        #endregion

        private AdvUIControls.AdvUILabel uiLabelCode;

    }
}
