using System;
using Renvaren.UIElements;
using System.Drawing;

namespace AdvUIControls
{
    /// <summary>
    /// Represents a stylized Windows progress bar that displays the progress of a lengthy operation.
    /// </summary>
    public class AdvUIProgressBar : UIProgressBar, Drawing.IColorSet
    {
        private bool pAutoColors = true;

        /// <summary>
        /// Creates a new instance of <see cref="AdvUIProgressBar"/>.
        /// </summary>
        public AdvUIProgressBar()
        {
            // Defaults go in before colours so that initColors can read ProgressFill after it has
            // been configured.
            init();
            initColors();
            // The handler is static-wide; Dispose removes it so a closed bar is not kept alive or
            // repainted by later theme changes.
            Drawing.ColorSet.CurrentColorSetChanged += currentColorSetChanged;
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
                // Turning AutoColors off switches at once to the default colour set rather than
                // keeping the last theme colours.
                initColors();
            }
        }

        /// <summary>
        /// Returns the default size of the control. Overriden by derived classes.
        /// </summary>
        protected override Size DefaultSize
        {
            get
            {
                return new Size(300, 10);
            }
        }

        /// <summary>
        /// Initializes default values for the control.
        /// </summary>
        private void init()
        {
            this.Font = new Font("Roboto", 11, FontStyle.Bold);
            this.RoundedCornerRadius = 0;
            this.BorderThickness = 2;
            this.ProgressFill.BorderThickness = 0;
            this.ProgressCornerRadius = 0;
            this.ShowText = false;
            this.TextAlignment = Renvaren.Drawing.Alignment.MiddleCenter;
            this.TextPadding = new Thickness(5);
            this.BarPadding = new Thickness(0);
            this.Step = 1;
        }

        /// <summary>
        /// Initializes control colors.
        /// </summary>
        private void initColors()
        {
            if (pAutoColors)
            {
                this.BackColor = Drawing.ColorSet.ThemePrimaryLightColor;
                this.ProgressFill.BackColor = Drawing.ColorSet.ThemePrimaryDarkColor;
                this.BorderColor = Drawing.ColorSet.ThemeBorderColor;
            }
            else
            {
                this.BackColor = Drawing.DefaultColorSet.ThemePrimaryLightColor;
                this.ProgressFill.BackColor = Drawing.DefaultColorSet.ThemePrimaryDarkColor;
                this.BorderColor = Drawing.DefaultColorSet.ThemeBorderColor;
            }
            // Text colour follows the fill colour in both modes, so shown text stays readable on
            // the bar rather than on its background.
            this.ForeColor = Drawing.ColorSet.IdealTextColor(ProgressFill.BackColor);
        }

        protected override void Dispose(bool disposing)
        {
            // Unhook from current color set changed event.
            Drawing.ColorSet.CurrentColorSetChanged -= currentColorSetChanged;
            base.Dispose(disposing);
        }

        /// <summary>
        /// Current color set has changed. Invoked on color set changed.
        /// </summary>
        private void currentColorSetChanged(object sender, EventArgs e)
        {
            // With AutoColors off the fixed default colours must survive theme changes, so nothing
            // is reapplied.
            if (!pAutoColors) return;
            if (this.InvokeRequired)
            {
                // The event can fire on another thread; Invoke moves the update onto the thread
                // that owns the control before any colour is set.
                Invoke(new EventHandler(currentColorSetChanged), new object[] { sender, e });
                return;
            }
            initColors();
        }

        /// <summary>
        /// Gets a value indicating whether the <dfn>TextFormat</dfn> property should be serialized.
        /// </summary>
        protected bool ShouldSerializeTextFormat()
        {
            // A null or empty format is left out of designer code so the base default applies.
            return !String.IsNullOrEmpty(this.TextFormat);
        }
    }
}
