using System;
using Renvaren.UIElements;
using System.Drawing;
using Renvaren.Drawing;

namespace AdvUIControls
{
    /// <summary>
    /// Provides a control that can toggle between groups of controls on the same area. It provides navigation with tabs. Do not use this control to add software panel buttons. Use the <see cref="ToolsBar"/> class instead.
    /// </summary>
    public class AdvUITabPanel : UITabPanel, Drawing.IColorSet
    {
        private bool pAutoColors = true;

        /// <summary>
        /// Creates a new instance of <see cref="AdvUITabPanel"/>.
        /// </summary>
        public AdvUITabPanel()
        {
            init();
            initColors();
            // The panel listens to the static theme event until Dispose removes the handler.
            Drawing.ColorSet.CurrentColorSetChanged += currentColorSetChanged;
        }

        /// <summary>
        /// Finalizes the instance of <see cref="AdvUITabPanel"/>.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // Unhook from current color set changed event.
            Drawing.ColorSet.CurrentColorSetChanged -= currentColorSetChanged;

            base.Dispose(disposing);
        }

        /// <summary>
        /// Gets or sets a value indicating whether the control uses automatic coloring based on current color set.
        /// </summary>
        public bool AutoColors
        {
            get
            {
                return pAutoColors;
            }
            set
            {
                pAutoColors = value;
                initColors();
            }
        }

        /// <summary>
        /// Initializes default values for the control.
        /// </summary>
        private void init()
        {
            this.BackColor = Color.Transparent;
            this.TabPagesMode = UITabPanelMode.TabsTop;
            // Tab strip height is 40; swipe gestures are off, so tabs change only by tapping or by
            // code.
            this.TabPagesSize = 40;
            this.TabPagesGesturesEnabled = false;
            this.TabPagesAnimationDuration = 100;

            this.Toolbar.BorderThickness = 0;
            this.Toolbar.Font = new Font("Roboto Medium", 12, FontStyle.Regular);

            //Background Gradient.
            this.Toolbar.BackgroundGradient = new GradientColor(Color.Transparent, Color.Transparent, Color.Transparent, Color.Transparent, 50, 50, FillDirection.FocalInner);
            // This reads the panel's own BackgroundGradient, not the toolbar gradient set just
            // above.
            this.Toolbar.ItemTemplate.PressedBackground.Gradient = this.BackgroundGradient;

            this.Toolbar.ItemTemplate.Font = new Font ("Roboto Medium", 12, FontStyle.Regular);
            this.Toolbar.ItemTemplate.PressedText.Font = new Font("Roboto Medium", 12, FontStyle.Regular);
        }

        /// <summary>
        /// Initializes control colors.
        /// </summary>
        private void initColors()
        {
            if (pAutoColors)
            {
                // Pressed tabs use the darker primary colour so the selected tab stands out
                // against the primary toolbar.
                this.Toolbar.BackColor = Drawing.ColorSet.ThemePrimaryColor;
                this.Toolbar.ItemTemplate.PressedBackground.BackColor = Drawing.ColorSet.ThemePrimaryDarkColor;
            }
            else
            {
                this.Toolbar.BackColor = Drawing.DefaultColorSet.ThemePrimaryColor;
                this.Toolbar.ItemTemplate.PressedBackground.BackColor = Drawing.DefaultColorSet.ThemePrimaryDarkColor;
            }
           
            // Tab text colours are derived from the backgrounds set above in both modes, so this
            // must stay after them.
            this.Toolbar.ForeColor = Drawing.ColorSet.IdealTextColor(this.Toolbar.BackColor);
            this.Toolbar.ItemTemplate.PressedText.ForeColor = Drawing.ColorSet.IdealTextColor(this.Toolbar.ItemTemplate.PressedBackground.BackColor);

            // The panel border matches the toolbar so the two read as one block.
            this.BorderColor = this.Toolbar.BackColor;
        }

        /// <summary>
        /// Current color set has changed. Invoked on color set changed.
        /// </summary>
        private void currentColorSetChanged(object sender, EventArgs e)
        {
            if (!pAutoColors) return;
            if (this.InvokeRequired)
            {
                Invoke(new EventHandler(currentColorSetChanged), new object[] { sender, e });
                return;
            }
            initColors();
        }

        protected override void OnSelectedIndexChanging(SelectedIndexChangingEventArgs e)
        {
            base.OnSelectedIndexChanging(e);

            // An OldIndex of -1 means no tab was selected before, as on first selection, so no
            // click plays then.
            if (e.OldIndex != -1)
            {
                Media.Beeper.Instance.Play();
            }
        }
    }
}
