/*
 * A list row panel that shows a Field's Text and Value side by side in a one-row grid. Setting
 * DataContext stores the item and copies those two strings into the labels, moving to the UI
 * thread when needed. Clicks and mouse-ups on the grid are raised as the panel's own events, and
 * each mouse-down plays a beep.
 */
using System.ComponentModel;
using System.Drawing;
using AdvUIControls;
using Renvaren.UIElements;
using AdvUIControls.Drawing;

namespace Catalogue.Field
{
    public class FieldListTemplate : UIUserPanel
    {
        private System.ComponentModel.IContainer components = null;
        private UIUniformGrid uiUniformGrid;
        private AdvUILabel uiLabelText;
        private AdvUILabel uiLabelValue;

        public FieldListTemplate()
        {
            InitializeComponent();
            this.BackColor = ColorSet.ThemeCardColor;
            this.ForeColor = ColorSet.ThemeTextColor;
        }

        protected override void OnMouseDown(UIMouseEventArgs e)
        {
            AdvUIControls.Media.Beeper.Instance.Play();
            base.OnMouseDown(e);
        }

        public override object DataContext
        {
            get
            {
                return base.DataContext;
            }
            set
            {
                base.DataContext = value;
                // Casts the new context to Field; a context of another type throws
                // InvalidCastException.
                setData(this, (Field)value);
            }
        }

        private delegate void setDataDelegate(object sender, Field item);

        private void setData(object sender, Field item)
        {
            // Calls itself again through Invoke on the control's thread, then returns, so the
            // labels are set only once.
            if (this.InvokeRequired)
            {
                this.Invoke(new setDataDelegate(setData), new object[] { sender, item });
                return;
            }

            uiLabelText.Text = item.Text;
            uiLabelValue.Text = item.Value;
        }

        /// <summary>
        /// Forwards the inner grid's events so that handlers attached to the template see clicks on
        /// any part of the row.
        /// </summary>
        private void uiUniformGrid_Click(object sender, UIMouseEventArgs e)
        {
            OnClick(e);
        }

        private void uiUniformGrid_MouseUp(object sender, UIMouseEventArgs e)
        {
            OnMouseUp(e);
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
            this.uiUniformGrid = new UIUniformGrid();
            this.uiLabelText = new AdvUILabel();
            this.uiLabelValue = new AdvUILabel();
            this.SuspendLayout();
            // 
            // uiUniformGrid
            // 
            this.uiUniformGrid.Children.Add(this.uiLabelText);
            this.uiUniformGrid.Children.Add(this.uiLabelValue);
            this.uiUniformGrid.Layout = new ElementLayout(HAlignment.Stretch, VAlignment.Stretch, 0, 0, 0, 0, 354, 44);
            this.uiUniformGrid.Name = "uiUniformGrid";
            this.uiUniformGrid.Rows = 1;
            this.uiUniformGrid.Click += new UIMouseEventHandler(this.uiUniformGrid_Click);
            this.uiUniformGrid.MouseUp += new UIMouseEventHandler(this.uiUniformGrid_MouseUp);
            // 
            // uiLabelText
            // 
            this.uiLabelText.Layout = new ElementLayout(HAlignment.Stretch, VAlignment.Stretch, 0, 0, 0, 0, 177, 44);
            this.uiLabelText.Name = "uiLabelText";
            this.uiLabelText.Padding = new Thickness(3);
            this.uiLabelText.TabIndex = 1;
            // 
            // uiLabelValue
            // 
            this.uiLabelValue.Layout = new ElementLayout(HAlignment.Stretch, VAlignment.Stretch, 0, 0, 0, 0, 177, 44);
            this.uiLabelValue.Name = "uiLabelValue";
            this.uiLabelValue.Padding = new Thickness(3);
            this.uiLabelValue.TabIndex = 1;
            // 
            // FieldListTemplate
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
            this.Children.Add(this.uiUniformGrid);
            this.EnableScroll = false;
            this.Padding = new Thickness(3);
            this.RoundedCornerRadius = 3;
            this.Size = new Size(360, 50);
            this.ResumeLayout();
        }
    }
}
