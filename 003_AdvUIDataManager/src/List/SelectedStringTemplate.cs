/*
 * Rounded panel with one stretched label that displays whatever string is assigned as DataContext.
 * The label's foreground is the theme primary colour. Its background is the theme back colour with
 * brightness shifted by -0.1 in a light theme and by 0.05 otherwise.
 */
using Renvaren.UIElements;
using AdvUIControls;
using AdvUIControls.Drawing;

namespace AdvUIDataManager.List
{
    internal class SelectedStringTemplate : UIUserPanel {

        public SelectedStringTemplate() {
            InitializeComponent();
            this.uiLabel.BackColor = Utility.ChangeColorBrightness(ColorSet.ThemeBackColor, ColorSet.Theme == ColorSet.ThemeShade.Light ? -0.1f : 0.05f);
            this.uiLabel.ForeColor = ColorSet.ThemePrimaryColor;
        }

        public override object DataContext {
            get { return uiLabel.Text; }
            set {
                // A null DataContext keeps the previous text; any other value is shown through
                // ToString().
                if (value != null) {
                    uiLabel.Text = value.ToString();
                }
            }
        }

        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private System.ComponentModel.IContainer components;

        private AdvUILabel uiLabel;

        private void InitializeComponent() {
            this.uiLabel = new AdvUIControls.AdvUILabel();
            this.SuspendLayout();
            // 
            // uiLabel
            // 
            this.uiLabel.AutoColors = false;
            this.uiLabel.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Stretch, Renvaren.UIElements.VAlignment.Stretch, 0, 0, 0, 0, 394, 34);
            this.uiLabel.Name = "uiLabel";
            this.uiLabel.Padding = new Renvaren.UIElements.Thickness(3);
            // 
            // SelectedStringTemplate
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
            this.Children.Add(this.uiLabel);
            this.EnableScroll = false;
            this.Padding = new Renvaren.UIElements.Thickness(3);
            this.RoundedCornerRadius = 3;
            this.Size = new System.Drawing.Size(400, 42);
            this.ResumeLayout();
        }
    }
}
