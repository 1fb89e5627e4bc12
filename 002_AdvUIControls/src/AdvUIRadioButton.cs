using System;
using Renvaren.UIElements;
using System.Drawing;

namespace AdvUIControls
{
    /// <summary>
    /// Displays a push button control that can be switched on or off.
    /// </summary>
    public class AdvUIRadioButton : UIRadioButton
    {
        private bool pAutoColors = true;

        /// <summary>
        /// Creates a new instance of <see cref="AdvUIRadioButton"/>.
        /// </summary>
        public AdvUIRadioButton()
        {
            init();
            initColors();
            // Subscribing to a static event roots this control until Dispose unhooks it.
            Drawing.ColorSet.CurrentColorSetChanged += currentColorSetChanged;
        }

        /// <summary>
        /// Finalizes the instance of <see cref="AdvUIRadioButton"/>.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // Unhook from current color set changed event.
            Drawing.ColorSet.CurrentColorSetChanged -= currentColorSetChanged;

            base.Dispose(disposing);
        }

        /// <summary>
        /// Returns the default size of the control. Overriden by derived classes.
        /// </summary>
        protected override Size DefaultSize
        {
            get
            {
                return new Size(200, 40);
            }
        }

        /// <summary>
        /// Raises the <see cref="Control.MouseDown"/> event.
        /// </summary>
        protected override void OnMouseDown(UIMouseEventArgs e)
        {
            base.OnMouseDown(e);

            // The base handler runs first so the press is processed before the click sound plays.
            Media.Beeper.Instance.Play();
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
                // Switching modes reapplies colours at once; false selects the default colour set,
                // not the caller's own colours.
                initColors();
            }
        }

        /// <summary>
        /// Initializes default values for the control.
        /// </summary>
        private void init()
        {
            this.Font = new Font("Roboto Medium", 12, FontStyle.Regular);
            this.BackColor = Color.Transparent;
            this.AutoSize = false;
            this.TextAlignment = Renvaren.Drawing.Alignment.MiddleCenter;
            this.TextImageSpacing = 5;
            this.BorderThickness = 0;
            this.FocusedBackground.BorderThickness = 0;
            this.DisabledBackground.BorderThickness = 0;
        }

        /// <summary>
        /// Initializes control colors.
        /// </summary>
        private void initColors()
        {
            if (pAutoColors)
            {
                this.ForeColor = Drawing.ColorSet.ThemeTextColor;
                // DisabledForeColor is not guarded in OnForeColorChanged, so only ForeColor is
                // forced back to the theme.
                this.DisabledForeColor = Drawing.ColorSet.ThemeDisabledColor;
            }
            else
            {
                this.ForeColor = Drawing.DefaultColorSet.ThemeTextColor;
                this.DisabledForeColor = Drawing.DefaultColorSet.ThemeDisabledColor;
            }

        }

        /// <summary>
        /// Raises the <see cref="Control.ForeColorChanged"/> event.
        /// </summary>
        protected override void OnForeColorChanged()
        {
            // While AutoColors is on, any ForeColor other than the theme text colour is
            // overwritten; setting it again raises this handler once more, which then finds the
            // colours equal and stops. Callers must turn AutoColors off to use their own text
            // colour.
            if(pAutoColors && this.ForeColor != Drawing.ColorSet.ThemeTextColor)
            {
                //Text color should always be set from theme to avoid visual issues.
                this.ForeColor = Drawing.ColorSet.ThemeTextColor;
            }
            
            base.OnForeColorChanged();
        }

        /// <summary>
        /// Current color set has changed. Invoked on color set changed.
        /// </summary>
        private void currentColorSetChanged(object sender, EventArgs e)
        {
            if (!pAutoColors) return;
            if (this.InvokeRequired)
            {
                // Theme changes may be raised off the UI thread; the handler re-enters itself
                // through Invoke and returns.
                Invoke(new EventHandler(currentColorSetChanged), new object[] { sender, e });
                return;
            }
            initColors();
        }
    }
}
