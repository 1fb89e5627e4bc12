/*
 * Base panel for a tile with a header label plus a code label and a detail label. Subclasses
 * supply CurrentText and call currentChanged when their current order changes, possibly from
 * another thread. Tapping the tile plays a beep before the normal mouse-down handling.
 */
using System;
using Renvaren.UIElements;

namespace DoubleWeighingCatalogue
{
    /// <summary>
    /// Main-screen tile of a kind of weighing order: its name, and the current order's code and
    /// detail, kept up to date when the order changes. Enabled follows the kind's configuration.
    /// </summary>
    public abstract class WorkerZoomOutTemplate : UIUserPanel
    {
        private AdvUIControls.AdvUILabel uiLabelHeader;
        private AdvUIControls.AdvUILabel uiLabelCode;
        private AdvUIControls.AdvUILabel uiLabelDetail;

        protected WorkerZoomOutTemplate(string header, bool? enabled)
        {
            InitializeComponent();
            uiLabelHeader.Text = header;
            Enabled = DBLib.Utility.GetItemEnabled(enabled);
        }

        /// <summary>
        /// The code and detail of the current order; nulls when there is none.
        /// </summary>
        protected abstract string[] CurrentText();

        protected override void OnMouseDown(UIMouseEventArgs e)
        {
            AdvUIControls.Media.Beeper.Instance.Play();
            base.OnMouseDown(e);
        }

        protected void currentChanged(System.Data.IDbCommand command)
        {
            // A call from another thread is run again on the UI thread through Invoke, so the
            // labels are only set there.
            if (InvokeRequired)
            {
                Invoke(new Action<System.Data.IDbCommand>(currentChanged), command);
                return;
            }
            // CurrentText must return at least two entries: index 0 goes to the code label and
            // index 1 to the detail label.
            string[] text = CurrentText();
            uiLabelCode.Text = text[0];
            uiLabelDetail.Text = text[1];
        }

        private void InitializeComponent()
        {
            this.uiLabelHeader = new AdvUIControls.AdvUILabel();
            this.uiLabelCode = new AdvUIControls.AdvUILabel();
            this.uiLabelDetail = new AdvUIControls.AdvUILabel();
            this.SuspendLayout();
            this.uiLabelHeader.Layout = new ElementLayout(HAlignment.Stretch, VAlignment.Top, 0, 0, 0, 0, 169, 30);
            this.uiLabelHeader.Name = "uiLabelHeader";
            this.uiLabelHeader.Padding = new Thickness(3, 3, 3, 3);
            this.uiLabelCode.Font = new System.Drawing.Font("Roboto Medium", 16F, System.Drawing.FontStyle.Regular);
            this.uiLabelCode.Layout = new ElementLayout(HAlignment.Stretch, VAlignment.Center, 0, 0, 0, 0, 169, 30);
            this.uiLabelCode.Name = "uiLabelCode";
            this.uiLabelCode.Padding = new Thickness(3, 3, 3, 3);
            this.uiLabelCode.TabIndex = 1;
            this.uiLabelDetail.Layout = new ElementLayout(HAlignment.Stretch, VAlignment.Bottom, 0, 0, 0, 0, 169, 32);
            this.uiLabelDetail.Name = "uiLabelDetail";
            this.uiLabelDetail.Padding = new Thickness(3, 3, 3, 3);
            this.uiLabelDetail.TabIndex = 2;
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
            this.Children.Add(this.uiLabelHeader);
            this.Children.Add(this.uiLabelCode);
            this.Children.Add(this.uiLabelDetail);
            this.EnableScroll = false;
            this.Padding = new Thickness(3, 3, 3, 3);
            this.RoundedCornerRadius = 3;
            this.Size = new System.Drawing.Size(175, 110);
            this.ResumeLayout();
        }
    }
}
