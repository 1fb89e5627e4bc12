namespace TrafficLight.Configuration
{
    using Renvaren.UIElements;

    public class TrafficLightTemplate : UIUserPanel
    {
        private AdvUIControls.AdvUILabel uiLabelCode;
        private System.ComponentModel.IContainer components = null;

        public TrafficLightTemplate()
        {
            this.InitializeComponent();
        }

        protected override void OnMouseDown(UIMouseEventArgs e)
        {
            AdvUIControls.Media.Beeper.Instance.Play();
            base.OnMouseDown(e);
        }
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        private void InitializeComponent()
        {
            this.uiLabelCode = new AdvUIControls.AdvUILabel();
            base.SuspendLayout();
            this.uiLabelCode.DataBindings.Add(new Renvaren.UIElements.ElementBinding("Text", "Instance", System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged, false));
            this.uiLabelCode.Font = new System.Drawing.Font("Roboto Medium", 16f, System.Drawing.FontStyle.Regular);
            this.uiLabelCode.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Stretch, Renvaren.UIElements.VAlignment.Fill, 0, 0, 0, 0, 0x18a, 0x2c);
            this.uiLabelCode.Name = "uiLabelCode";
            base.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
            base.Children.Add(this.uiLabelCode);
            base.EnableScroll = false;
            base.Padding = new Renvaren.UIElements.Thickness(3);
            base.RoundedCornerRadius = 3;
            base.Size = new System.Drawing.Size(400, 50);
            base.ResumeLayout();
        }
    }
}
