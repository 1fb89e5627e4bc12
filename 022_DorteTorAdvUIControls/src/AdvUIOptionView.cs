/*
 * Extends an option view with fixed fonts, a 45-pixel row height, transparent backgrounds,
 * scrolling turned off and a beep whenever an item is changing. Text, header and border colors
 * come from the live ColorSet when AutoColors is on and from DefaultColorSet otherwise. They are
 * reapplied when the shared color set changes.
 */
using System;
using System.Drawing;

using Renvaren.UIElements;

using DorteTor.AdvUIControls.Drawing;
using DorteTor.AdvUIControls.Media;

namespace DorteTor.AdvUIControls
{
    public class AdvUIOptionView : UIOptionView, IColorSet
    {
        #region Member Variables
        private bool pAutoColors;
        #endregion

        #region Initialization
        public AdvUIOptionView()
            : base()
        {
            init();
            initColors();

            ColorSet.CurrentColorSetChanged += new EventHandler(currentColorSetChanged);
        }

        /// <summary>
        /// The beep plays after the base handling of each item change notice.
        /// </summary>
        protected override void OnItemChanging(UIOptionItemChangingEventArgs e)
        {
            base.OnItemChanging(e);
            Beeper.Instance.Play();
        }
        #endregion

        #region Property (IColorSet)
        /// <summary>
        /// Setting the flag reapplies colors at once from the chosen source.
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
        #endregion

        #region Property
        private void init()
        {
            this.SectionRoundedCornerRadius = 3;

            this.RowHeight = 45;
            this.Font = new Font("Roboto Medium", 14F, FontStyle.Regular);
            this.LabelFont = new Font("Roboto Medium", 14F, FontStyle.Regular);
            this.HeaderFont = new Font("Roboto Medium", 14F, FontStyle.Regular);
            this.BackColor = Color.Transparent;
            this.RowColor = Color.Transparent;
            this.SelectedRowColor = Color.Transparent;
            this.EnableScroll = false;
        }

        /// <summary>
        /// Sets foreground, label, selected, header and border colors together from one source, so
        /// they never mix the two color sets.
        /// </summary>
        private void initColors()
        {
            if (pAutoColors)
            {
                ForeColor = LabelForeColor = SelectedForeColor = ColorSet.ThemeTextColor;
                HeaderForeColor = ColorSet.ThemePrimaryColor;
                BorderColor = SectionBorderColor = SelectedBorderColor = ColorSet.ThemeBorderColor;
            }
            else
            {
                ForeColor = LabelForeColor = SelectedForeColor = DefaultColorSet.ThemeTextColor;
                HeaderForeColor = DefaultColorSet.ThemePrimaryColor;
                BorderColor = SectionBorderColor = SelectedBorderColor = DefaultColorSet.ThemeBorderColor;
            }
        }
        #endregion

        #region Method
        protected override void Dispose(bool disposing)
        {
            ColorSet.CurrentColorSetChanged -= new EventHandler(currentColorSetChanged);
            base.Dispose(disposing);
        }

        /// <summary>
        /// Ignored unless AutoColors is on; a call from another thread is re-sent to the UI thread
        /// through Invoke, which runs this handler again there.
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

        /// <summary>
        /// With AutoColors on, the designer does not persist ForeColor, since initColors sets it
        /// from the theme at run time.
        /// </summary>
        protected override bool ShouldSerializeForeColor()
        {
            return (pAutoColors) ? false : base.ShouldSerializeForeColor();
        }
        #endregion
    }
}
