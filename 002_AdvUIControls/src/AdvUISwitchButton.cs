using System;
using Renvaren.UIElements;
using Renvaren.Drawing;
using System.Drawing;

namespace AdvUIControls
{
    /// <summary>
    /// Represents a two-state button that shows a switch and can be switched on or off.
    /// </summary>
    public class AdvUISwitchButton : UISwitchButton
    {
        private bool pAutoColors = true;

        /// <summary>
        /// Creates a new instance of <see cref="AdvUISwitchButton"/>.
        /// </summary>
        public AdvUISwitchButton()
        {
            init();
            initColors();
            // Dispose must remove this handler, or the static event keeps the switch alive after
            // it is closed.
            Drawing.ColorSet.CurrentColorSetChanged += currentColorSetChanged;
        }

        /// <summary>
        /// Finalizes the instance of <see cref="AdvUISwitchButton"/>.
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
                // Setting the value always reapplies colours, from the live theme when true and
                // from the default set when false.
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
                return new Size(200, 40);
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
            this.TextAlignment = Alignment.MiddleCenter;
            // The switch graphic and the text are both centred, matching the 200 by 40 default
            // size.
            this.CheckAlign = Alignment.MiddleCenter;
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
            // While AutoColors is on, ForeColor is pinned to the theme text colour; an outside
            // assignment is replaced and this handler runs once more with matching colours.
            if (pAutoColors && this.ForeColor != Drawing.ColorSet.ThemeTextColor)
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
                // The colour update is marshalled to the control's own thread before initColors
                // touches any property.
                Invoke(new EventHandler(currentColorSetChanged), new object[] { sender, e });
                return;
            }
            initColors();
        }

        /// <summary>
        /// Raises the <see cref="Control.MouseDown"/> event.
        /// </summary>
        protected override void OnMouseDown(UIMouseEventArgs e)
        {
            base.OnMouseDown(e);

            // The click sounds on every press after the base handling, whether or not the state
            // ends up changing.
            Media.Beeper.Instance.Play();
        }
    }
}
