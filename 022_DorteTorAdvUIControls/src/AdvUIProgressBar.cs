/*
 * Extends a progress bar into a thin 300 by 10 bar with no text, padding or borders. It is colored
 * from the live ColorSet when AutoColors is on or from DefaultColorSet otherwise, and recolored
 * when the shared color set changes.
 */
using System;
using System.Drawing;

using Renvaren.UIElements;

using DorteTor.AdvUIControls.Drawing;

namespace DorteTor.AdvUIControls
{
    public class AdvUIProgressBar : UIProgressBar, IColorSet
    {
        #region Memeber Variables
        private bool pAutoColors;
        #endregion

        #region Initiazlizetion
        public AdvUIProgressBar()
            : base()
        {
            init();
            initColors();
            ColorSet.CurrentColorSetChanged += new EventHandler(currentColorSetChanged);
        }
        #endregion

        #region Property
        public bool AutoColors
        {
            set
            {
                pAutoColors = value;
                initColors();
            }
            get
            {
                return pAutoColors;
            }
        }
        #endregion

        #region Method
        protected override Size DefaultSize { get { return new Size(300, 10); } }

        private void init()
        {
            this.Font = new Font("Roboto Medium", 14F, FontStyle.Regular);
            RoundedCornerRadius = 3;
            BorderThickness = 0;
            ProgressFill.BorderThickness = 0;
            ShowText = false;
            BarPadding = new Thickness(0);
        }

        /// <summary>
        /// The track gets the light primary color and the fill the dark one. ForeColor is then
        /// derived from the fill color with IdealTextColor, so that line must follow the fill
        /// assignment.
        /// </summary>
        private void initColors()
        {
            if (pAutoColors)
            {
                BackColor = ColorSet.ThemePrimaryLightColor;
                ProgressFill.BackColor = ColorSet.ThemePrimaryDarkColor;
            }
            else
            {
                BackColor = DefaultColorSet.ThemePrimaryLightColor;
                ProgressFill.BackColor = DefaultColorSet.ThemePrimaryDarkColor;
            }
            ForeColor = ColorSet.IdealTextColor(ProgressFill.BackColor);
        }

        protected override void Dispose(bool disposing)
        {
            ColorSet.CurrentColorSetChanged -= new EventHandler(currentColorSetChanged);
            base.Dispose(disposing);
        }

        /// <summary>
        /// Acts only with AutoColors on, and moves calls from other threads to the UI thread with
        /// Invoke before reapplying colors.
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

        #region Serialization
        /// <summary>
        /// Tells the designer to persist TextFormat only when it is non-null and non-empty.
        /// </summary>
        protected bool ShouldSerializeTextFormat()
        {
            return (this.TextFormat == null || this.TextFormat.Length == 0) ? false : true;
        }
        #endregion
    }
}
