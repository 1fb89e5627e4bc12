namespace CbWeightViewer.Template
{
    partial class RadioSelectedScaleTemplate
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
            this.uiRadioButton1 = new DorteTor.AdvUIControls.AdvUIRadioButton();
            this.SuspendLayout();
            // 
            // uiRadioButton1
            // 
            this.uiRadioButton1.Checked = true;
            this.uiRadioButton1.DataBindings.Add(new Renvaren.UIElements.ElementBinding("Text", "", System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged, false));
            this.uiRadioButton1.Font = new System.Drawing.Font("Roboto Medium", 16F, System.Drawing.FontStyle.Regular);
            this.uiRadioButton1.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Center, Renvaren.UIElements.VAlignment.Center, 0, 0, 0, 0, 598, 78);
            this.uiRadioButton1.Name = "uiRadioButton1";
            // 
            // RadioSelectedScaleTemplate
            // 
            this.AllowedScrollDirection = Renvaren.UIElements.ScrollDirection.None;
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
            this.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(199)))), ((int)(((byte)(199)))), ((int)(((byte)(199)))));
            this.BorderThickness = 1;
            this.Children.Add(this.uiRadioButton1);
            this.RoundedCornerRadius = 3;
            this.Size = new System.Drawing.Size(600, 80);
            this.ResumeLayout();

        }

        #endregion

        private DorteTor.AdvUIControls.AdvUIRadioButton uiRadioButton1;
    }
}
