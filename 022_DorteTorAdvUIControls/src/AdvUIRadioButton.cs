/*
 * Extends a radio button with a 200 by 40 default size, centered text, no borders, a transparent
 * background and a beep after each mouse press. Its text colors follow the live ColorSet when
 * AutoColors is on, or DefaultColorSet otherwise. While AutoColors is on, any other ForeColor is
 * replaced by the theme text color.
 */
using System;
using System.Drawing;

using Renvaren.UIElements;

using DorteTor.AdvUIControls.Drawing;
using DorteTor.AdvUIControls.Media;

namespace DorteTor.AdvUIControls
{
    public class AdvUIRadioButton : UIRadioButton
    {
        #region Member Variables
        private bool pAutoColors;
        #endregion

        #region Initialization
        public AdvUIRadioButton()
            : base()
        {
            init();
            initColors();

            ColorSet.CurrentColorSetChanged += new EventHandler(currentColorSetChanged);
        }

        protected override void Dispose(bool disposing)
        {
            ColorSet.CurrentColorSetChanged -= new EventHandler(currentColorSetChanged);
            base.Dispose(disposing);
        }
        #endregion

        #region Property
        protected override Size DefaultSize { get { return new Size(200, 40); } }
        #endregion

        #region Method
        protected override void OnMouseDown(UIMouseEventArgs e)
        {
            base.OnMouseDown(e);
            Beeper.Instance.Play();
        }

        /// <summary>
        /// Setting the flag reapplies colors immediately from the chosen source.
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

        private void init()
        {
            this.Font = new Font("Roboto Medium", 12F, FontStyle.Regular);
            BackColor = Color.Transparent;
            AutoSize = false;
            this.TextAlignment = Renvaren.Drawing.Alignment.MiddleCenter;
            TextImageSpacing = 5;
            BorderThickness = 0;
            FocusedBackground.BorderThickness = 0;
            DisabledBackground.BorderThickness = 0;
        }

        private void initColors()
        {
            if (pAutoColors)
            {
                ForeColor = ColorSet.ThemeTextColor;
                DisabledForeColor = ColorSet.ThemeDisabledColor;
            }
            else
            {
                ForeColor = DefaultColorSet.ThemeTextColor;
                DisabledForeColor = DefaultColorSet.ThemeDisabledColor;
            }
        }

        /// <summary>
        /// With AutoColors on, a ForeColor different from ThemeTextColor is overwritten before the
        /// base notification. Once the two match the condition is false, so the value settles on
        /// the theme color.
        /// </summary>
        protected override void OnForeColorChanged()
        {
            if (pAutoColors && ForeColor != ColorSet.ThemeTextColor)
            {
                ForeColor = ColorSet.ThemeTextColor;
            }
            base.OnForeColorChanged();
        }

        /// <summary>
        /// Ignored unless AutoColors is on; a call from another thread is re-sent to the UI thread
        /// through Invoke first.
        /// </summary>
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
