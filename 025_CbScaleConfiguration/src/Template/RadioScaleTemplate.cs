/*
 * Item template: a bordered, rounded 600x80 panel holding one radio button whose Text is bound
 * with an empty member name. Unlike RadioSelectedScaleTemplate, it never sets Checked.
 */
using DorteTor.AdvUIControls;
using Renvaren.Drawing;
using Renvaren.UIElements;
using System.ComponentModel;
using System.Windows.Forms;
using System.Drawing;

namespace CbScaleConfiguration.Template
{
    internal class RadioScaleTemplate : UIUserPanel
    {
        private IContainer components;
        private AdvUIRadioButton uiRadioButton1;

        public RadioScaleTemplate()
        {
            this.InitializeComponent();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && this.components != null)
                this.components.Dispose();
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.uiRadioButton1 = new AdvUIRadioButton();
            this.SuspendLayout();
            this.uiRadioButton1.DataBindings.Add(new ElementBinding("Text", "", DataSourceUpdateMode.OnPropertyChanged));
            this.uiRadioButton1.Font = new Font("Roboto Medium", 16f, FontStyle.Regular);
            this.uiRadioButton1.Layout = new ElementLayout(HAlignment.Center, VAlignment.Center, 0, 0, 0, 0, 592, 72);
            this.uiRadioButton1.Name = "uiRadioButton1";
            this.uiRadioButton1.Padding = new Thickness(10, 2, 2, 2);
            this.uiRadioButton1.TextPadding = new Thickness(10, 0, 0, 0);
            this.AllowedScrollDirection = ScrollDirection.None;
            this.AutoScaleMode = AutoScaleMode.Inherit;
            this.BorderThickness = 1;
            this.Children.Add(this.uiRadioButton1);
            this.Padding = new Thickness(3);
            this.RoundedCornerRadius = 3;
            this.Size = new Size(600, 80);
            this.ResumeLayout();
        }
    }
}
