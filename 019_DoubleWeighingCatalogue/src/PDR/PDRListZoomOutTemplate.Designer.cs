using System.Drawing;
using System.Windows.Forms;
using Renvaren.UIElements;
using AdvUIControls;
using AdvUIControls.Media;

namespace DoubleWeighingCatalogue.PDR
{
    public class PDRListZoomOutTemplate : UIUserPanel
    {
        private System.ComponentModel.IContainer components;
        private AdvUILabel uiLabelCode;
        private AdvUILabel uiLabelPredetWeight;

        public PDRListZoomOutTemplate()
        {
            InitializeComponent();
        }

        protected override void OnMouseDown(UIMouseEventArgs e)
        {
            Beeper.Instance.Play();
            base.OnMouseDown(e);
        }

        private delegate void setDataDelegate(object sender, PDR item);

        public override object DataContext
        {
            get
            {
                return base.DataContext;
            }

            set
            {
                base.DataContext = value;
                setData(this, (PDR)value);
            }
        }

        private void setData(object sender, PDR item)
        {
            if (InvokeRequired)
            {
                Invoke(new setDataDelegate(setData), new object[] { sender, item });
                return;
            }

            uiLabelCode.Text = item.Code;
            uiLabelPredetWeight.Text = item.PresetWeight;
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
            this.uiLabelCode = new AdvUILabel();
            this.uiLabelPredetWeight = new AdvUILabel();
            this.SuspendLayout();
            // 
            // uiLabelCode
            // 
            this.uiLabelCode.Font = new Font("Roboto Medium", 16F, FontStyle.Regular);
            this.uiLabelCode.Layout = new ElementLayout(HAlignment.Stretch, VAlignment.Top, 0, 0, 0, 0, 169, 30);
            this.uiLabelCode.Name = "uiLabelCode";
            this.uiLabelCode.Padding = new Thickness(3);
            // 
            // uiLabelPredetWeight
            // 
            this.uiLabelPredetWeight.Layout = new ElementLayout(HAlignment.Right, VAlignment.Bottom, 0, 0, 0, 0, 148, 30);
            this.uiLabelPredetWeight.Name = "uiLabelPredetWeight";
            this.uiLabelPredetWeight.Padding = new Thickness(3);
            this.uiLabelPredetWeight.TabIndex = 1;
            // 
            // PDRListZoomOutTemplate
            // 
            this.AutoScaleMode = AutoScaleMode.Inherit;
            this.Children.Add(this.uiLabelCode);
            this.Children.Add(this.uiLabelPredetWeight);
            this.EnableScroll = false;
            this.Padding = new Thickness(3);
            this.RoundedCornerRadius = 3;
            this.Size = new Size(175, 110);
            this.ResumeLayout();
        }
    }
}
