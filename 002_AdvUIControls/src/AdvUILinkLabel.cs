/*
 * Underlined link label that sets its font, size and layout once in the constructor, takes its
 * text colours from the current colour set or from the fixed DefaultColorSet depending on
 * AutoColors, and beeps on every mouse down. The constructor subscribes to the static
 * ColorSet.CurrentColorSetChanged event and Dispose removes that handler. While AutoColors is on,
 * each colour-set change reapplies the colours on the UI thread, and OnForeColorChanged keeps the
 * text colour pinned to the theme accent.
 */
using System;
using System.Drawing;
using Renvaren.UIElements;

namespace AdvUIControls
{
    public class AdvUILinkLabel : UILinkLabel, Drawing.IColorSet
    {
        #region ......Construction & Destruction......
        public AdvUILinkLabel()
        {
            init();
            initColors();
            // The event is static, so this handler keeps the control referenced until Dispose
            // removes it.
            Drawing.ColorSet.CurrentColorSetChanged += currentColorSetChanged;
        }
        protected override void Dispose(bool disposing)
        {
            Drawing.ColorSet.CurrentColorSetChanged -= currentColorSetChanged;
            base.Dispose(disposing);
        }
        #endregion........................

        #region ......properties......
        /// <summary>
        /// Redefine default size
        /// </summary>
        protected override Size DefaultSize
        {
            get
            {
                return new Size(200, 40);
            }
        }

        /// <summary>
        /// Play beep sound on mousedown
        /// </summary>
        /// <param name="e"></param>
        protected override void OnMouseDown(UIMouseEventArgs e)
        {
            base.OnMouseDown(e);
            // The beep follows the base handling, so it plays after the base mouse-down logic has
            // run.
            Media.Beeper.Instance.Play();
        }

        private bool pAutoColors = true;

        /// <summary>
        /// By default the control follows the current colorset
        /// </summary>
        public bool AutoColors
        {
            get { return pAutoColors; }
            set
            {
                pAutoColors = value;
                // Colours are reapplied at once. Switching to false moves the text colours to the
                // fixed DefaultColorSet values, and switching back takes them from the current
                // set.
                initColors();
            }
        }
        #endregion

        #region ......Methods......
        /// <summary>
        /// Initializes default properties
        /// </summary>
        private void init()
        {
            Font = new Font("Roboto Medium", 14f, FontStyle.Underline);
            BackColor = Color.Transparent;
            TextImageSpacing = 10;
            AutoSize = false;
            TextAlignment = Renvaren.Drawing.Alignment.MiddleLeft;
            TextPadding = new Thickness(10);
            RoundedCornerRadius = 3;
        }
        /// <summary>
        /// initialize colors
        /// </summary>
        private void initColors()
        {
            if (pAutoColors)
            {
                ForeColor = Drawing.ColorSet.ThemeAccentColor;
                DisabledForeColor = Drawing.ColorSet.ThemeDisabledColor;
            }
            else
            {
                ForeColor = Drawing.DefaultColorSet.ThemeAccentColor;
                DisabledForeColor = Drawing.DefaultColorSet.ThemeDisabledColor;
            }
        }
        protected override void OnForeColorChanged()
        {
            if (pAutoColors)
            {
                // While AutoColors is on, any other ForeColor is replaced with the theme accent.
                // Assigning only when the colours differ means the nested change notification
                // finds them equal and does not assign again.
                if (ForeColor != Drawing.ColorSet.ThemeAccentColor)
                    ForeColor = Drawing.ColorSet.ThemeAccentColor;
            }
            base.OnForeColorChanged();
        }
        /// <summary>
        /// reset colors according to the current colorset
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void currentColorSetChanged(object sender, EventArgs e)
        {
            if (!pAutoColors)
                return;
            if (InvokeRequired)
            {
                Invoke(new EventHandler(currentColorSetChanged), new object[] { sender, e });
                return;
            }
            initColors();
        }
        #endregion
    }
}
