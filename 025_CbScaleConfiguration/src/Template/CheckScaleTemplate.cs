/*
 * Item template: a bordered, rounded 600x80 panel holding one check box. Its Text binds to the
 * item's Name, and its checked state binds to the item's Checked property, updating on each
 * change.
 */
using DorteTor.AdvUIControls;
using Renvaren.Drawing;
using Renvaren.UIElements;
using System.ComponentModel;
using System.Windows.Forms;
using System.Drawing;
using CbWeightViewer;

namespace CbScaleConfiguration.Template
{
    internal class CheckScaleTemplate : UIUserPanel
    {
        private IContainer components;
        private AdvUICheckBox uiCheckBox1;

        public CheckScaleTemplate()
        {
            this.InitializeComponent();
            this.uiCheckBox1.DataBindings.Add(new ElementBinding("Checked", "Checked", DataSourceUpdateMode.OnPropertyChanged));
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && this.components != null)
                this.components.Dispose();
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.uiCheckBox1 = new AdvUICheckBox();
            this.SuspendLayout();
            this.uiCheckBox1.DataBindings.Add(new ElementBinding("Text", "Name", DataSourceUpdateMode.OnPropertyChanged));
            this.uiCheckBox1.Font = new Font("Roboto Medium", 16f, FontStyle.Regular);
            this.uiCheckBox1.Layout = new ElementLayout(HAlignment.Center, VAlignment.Center, 0, 0, 0, 0, 592, 72);
            this.uiCheckBox1.Name = "uiCheckBox1";
            this.uiCheckBox1.Padding = new Thickness(10, 2, 2, 2);
            this.uiCheckBox1.TextPadding = new Thickness(10, 0, 0, 0);
            this.AllowedScrollDirection = ScrollDirection.None;
            this.AutoScaleMode = AutoScaleMode.Inherit;
            this.BorderThickness = 1;
            this.Children.Add(this.uiCheckBox1);
            this.Padding = new Thickness(3);
            this.RoundedCornerRadius = 3;
            this.Size = new Size(600, 80);
            this.ResumeLayout();
        }
    }
}
