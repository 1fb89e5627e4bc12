/*
 * Shows a full-screen, borderless form with a TotalsPanel above a Close button. They sit in a
 * one-column grid whose first row takes the remaining height and whose second row is fixed at 60
 * px. Clicking the button closes the form.
 */
namespace DoubleWeighing
{
    using AdvUIControls;
    using DoubleWeighing.Localization;
    using Renvaren.UIElements;
    using System.ComponentModel;
    using System.Drawing;
    using System.Windows.Forms;
    using DoubleWeighing.UI;

    public class TotalsForm : AdvUIForm
    {
        private IContainer components;
        private AdvUIElementPanelControl advUIElementPanelControl;
        private UIGridPanel uiGridPanel;
        private AdvUIButton uiButtonClose;
        private TotalsPanel totalsPanel;

        public TotalsForm()
        {
            this.InitializeComponent();
        }

        private void uiButtonClose_Click(object sender, UIMouseEventArgs e)
        {
            base.Close();
        }

        /// <summary>
        /// Frees the designer container's components only on an explicit dispose, then lets the
        /// base form release its own resources.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Layout is suspended before children and sizes are set and resumed at the end, so the
        /// elements are arranged once with their final settings.
        /// </summary>
        private void InitializeComponent()
        {
	    ComponentResourceManager resources = new ComponentResourceManager(typeof(TotalsForm));
            this.advUIElementPanelControl = new AdvUIElementPanelControl();
            this.uiGridPanel = new UIGridPanel();
            this.uiButtonClose = new AdvUIButton();
            this.totalsPanel = new TotalsPanel();
            this.advUIElementPanelControl.SuspendElementLayout();
            this.totalsPanel.SuspendLayout();
            base.SuspendLayout();
            resources.ApplyResources(this.advUIElementPanelControl, "advUIElementPanelControl");
            this.advUIElementPanelControl.BackgroundImageLayout = Renvaren.UIElements.ImageLayout.Stretch;
            this.advUIElementPanelControl.Children.Add(this.uiGridPanel);
            this.advUIElementPanelControl.Name = "advUIElementPanelControl";
            this.uiGridPanel.Children.Add(this.uiButtonClose, 0, 1);
            this.uiGridPanel.Children.Add(this.totalsPanel, 0, 0);
            this.uiGridPanel.Columns.Add(new GridLinePosition(100.0, GridLineValueType.Star, true));
            this.uiGridPanel.Layout = new ElementLayout(HAlignment.Stretch, VAlignment.Stretch, 0, 0, 0, 0, 640, 480);
            this.uiGridPanel.Name = "uiGridPanel";
            this.uiGridPanel.Rows.Add(new GridLinePosition(100.0, GridLineValueType.Star, true));
            this.uiGridPanel.Rows.Add(new GridLinePosition(60.0, GridLineValueType.Pixel, true));
            this.uiButtonClose.BackColor = Color.Transparent;
            this.uiButtonClose.Flat = true;
            this.uiButtonClose.Layout = new ElementLayout(HAlignment.Center, VAlignment.Stretch, 5, 5, 5, 5, 200, 50);
            this.uiButtonClose.Name = "uiButtonClose";
            resources.ApplyResources(this.uiButtonClose, "uiButtonClose");
            this.uiButtonClose.Click += new UIMouseEventHandler(this.uiButtonClose_Click);
            this.totalsPanel.Layout = new ElementLayout(HAlignment.Stretch, VAlignment.Stretch, 0, 0, 0, 0, 640, 420);
            this.totalsPanel.Name = "totalsPanel";
            this.totalsPanel.TabIndex = 1;
            base.AutoScaleMode = AutoScaleMode.None;
            base.AutoScroll = true;
            resources.ApplyResources(this, "$this");
            base.ClientSize = new Size(640, 480);
            base.ControlBox = false;
            base.Controls.Add(this.advUIElementPanelControl);
            base.FormBorderStyle = FormBorderStyle.None;
            base.Name = "TotalsForm";
            this.Text = "TotalsForm";
            base.WindowState = FormWindowState.Maximized;
            this.advUIElementPanelControl.ResumeElementLayout(false);
            this.totalsPanel.ResumeLayout();
            base.ResumeLayout(false);
        }
    }
}
