namespace ManagedFramework.Configuration
{
    using Renvaren.Drawing;
    using Renvaren.UIElements;
    public partial class DataTemplate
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
            this.pLbl = new AdvUIControls.AdvUILabel();
            this.SuspendLayout();
            ElementBinding elementBinding1 = new ElementBinding("Text", "", System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged, false);
            // 
            // pLbl
            // 
            this.pLbl.DataBindings.Add(elementBinding1);
            this.pLbl.Layout = new ElementLayout(Renvaren.UIElements.HAlignment.Stretch, Renvaren.UIElements.VAlignment.Stretch, 0, 0, 0, 0, 601, 51);
            this.pLbl.Name = "pLbl";
            // 
            // DataTemplate
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
            this.BorderColor = System.Drawing.Color.Black;
            this.BorderThickness = 1;
            this.Children.Add(this.pLbl);
            this.Padding = new Renvaren.UIElements.Thickness(10, 3, 3, 3);
            this.RoundedCornerRadius = 3;
            this.Size = new System.Drawing.Size(616, 59);
            this.ResumeLayout();

        }


        private AdvUIControls.AdvUILabel pLbl;

        #endregion



    }
}
