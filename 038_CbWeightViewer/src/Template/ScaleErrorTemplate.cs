/*
 * Defines a 600 by 60 list item panel. It shows its data source's Code property in a red rounded
 * label on the left and its Error property in a wider label on the right, and both labels refresh
 * when those properties change.
 */
using DorteTor.AdvUIControls;
using Renvaren.UIElements;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace CbWeightViewer.Template
{
    internal class ScaleErrorTemplate : UIUserPanel
    {
        public ScaleErrorTemplate()
        {
            InitializeComponent();
        }

        private IContainer components;
        private AdvUILabel pLblName;
		private AdvUILabel pLblType;
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null) components.Dispose();
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.pLblName = new AdvUILabel();
            this.pLblType = new AdvUILabel();
            this.SuspendLayout();
            // 
            // pLblName
            // 
            this.pLblName.BackColor = Color.Firebrick;
            this.pLblName.BorderThickness = 1;
            this.pLblName.DataBindings.Add(new ElementBinding("Text", "Code", DataSourceUpdateMode.OnPropertyChanged, false));
            this.pLblName.Font = new Font("Roboto Medium", 16F, FontStyle.Regular);
            this.pLblName.ForeColor = Color.White;
            this.pLblName.Layout = new ElementLayout(HAlignment.Left, VAlignment.Fill, 3, 3, 3, 3, 120, 50);
            this.pLblName.Name = "pLblName";
            this.pLblName.RoundedCornerRadius = 5;
            this.pLblName.TextAlignment = Renvaren.Drawing.Alignment.MiddleCenter;
            // 
            // pLblType
            // 
            this.pLblType.DataBindings.Add(new ElementBinding("Text", "Error", DataSourceUpdateMode.OnPropertyChanged, false));
            this.pLblType.Layout = new ElementLayout(HAlignment.Right, VAlignment.Fill, 125, 0, 0, 0, 467, 56);
            this.pLblType.Name = "pLblType";
            this.pLblType.TabIndex = 7;
            this.pLblType.TextAlignment = Renvaren.Drawing.Alignment.MiddleCenter;
            // 
            // ScaleErrorTemplate
            // 
            this.AllowedScrollDirection = ScrollDirection.Horizontal;
            this.AutoScaleMode = AutoScaleMode.Inherit;
            this.BorderColor = Color.FromArgb(199, 199, 199);
            this.BorderThickness = 1;
            this.Children.Add(this.pLblName);
            this.Children.Add(this.pLblType);
            this.Padding = new Renvaren.UIElements.Thickness(1);
            this.RoundedCornerRadius = 3;
            this.Size = new Size(600, 60);
            this.ResumeLayout();
        }
    }
}
