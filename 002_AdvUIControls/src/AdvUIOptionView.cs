/*
 * Option view with fixed fonts, 45-pixel rows, transparent row backgrounds and scrolling turned
 * off. Its text, header and border colours come from the current colour set when AutoColors is on
 * and from the fixed default set otherwise. The constructor subscribes to the static colour-set
 * change event and Dispose removes the handler. Each change reruns initColors on the UI thread
 * while AutoColors is on, and every item change plays a beep.
 */
using System;
using System.Drawing;
using Renvaren.UIElements;
using AdvUIControls.Drawing;

namespace AdvUIControls
{
    public class AdvUIOptionView : UIOptionView, IColorSet
    {
        #region ......Construction & Destruction......
        public AdvUIOptionView()
        {
            init();
            initColors();
            // The event is static, so this handler keeps the control referenced until Dispose
            // removes it.
            ColorSet.CurrentColorSetChanged += currentColorSetChanged;
        }
        #endregion........................

        #region ......Properties......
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
            SectionRoundedCornerRadius = 3;
            RowHeight = 45;
            Font = new System.Drawing.Font("Roboto Medium", 14f, System.Drawing.FontStyle.Regular);
            LabelFont = new System.Drawing.Font("Roboto Medium", 14f, System.Drawing.FontStyle.Regular);
            HeaderFont = new System.Drawing.Font("Roboto Medium", 14f, System.Drawing.FontStyle.Regular);
            BackColor = Color.Transparent;
            RowColor = Color.Transparent;
            SelectedRowColor = Color.Transparent;

            EnableScroll = false;
        }
        /// <summary>
        /// initialize colors
        /// </summary>
        private void initColors()
        {
            if (pAutoColors)
            {
                // Headers use the primary colour while normal, label and selected text share the
                // text colour, and all three border colours share the theme border colour.
                ForeColor = LabelForeColor = SelectedForeColor = ColorSet.ThemeTextColor;
                HeaderForeColor = ColorSet.ThemePrimaryColor;
                BorderColor = SectionBorderColor = SelectedBorderColor = ColorSet.ThemeBorderColor;
            }
            else
            {
                ForeColor = LabelForeColor = SelectedForeColor = Drawing.DefaultColorSet.ThemeTextColor;
                HeaderForeColor = Drawing.DefaultColorSet.ThemePrimaryColor;
                BorderColor = SectionBorderColor = SelectedBorderColor = Drawing.DefaultColorSet.ThemeBorderColor;
            }
        }
        protected override void Dispose(bool disposing)
        {
            Drawing.ColorSet.CurrentColorSetChanged -= currentColorSetChanged;
            base.Dispose(disposing);
        }
        /// <summary>
        /// reset colors according to the current colorset
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void currentColorSetChanged(object sender, System.EventArgs e)
        {
            if (!pAutoColors) return;
            // A change raised off the UI thread is re-sent with Invoke so that initColors runs on
            // the thread that owns the control.
            if (InvokeRequired)
            {
                Invoke(new System.EventHandler(currentColorSetChanged), new object[] { sender, e });
                return;
            }
            initColors();
        }

        /// <summary>
        /// play sound on item change
        /// </summary>
        /// <param name="e"></param>
        protected override void OnItemChanging(UIOptionItemChangingEventArgs e)
        {
            // The beep plays after the base handling of the item change.
            base.OnItemChanging(e);
            AdvUIControls.Media.Beeper.Instance.Play();
        }
        /// <summary>
        /// With AutoColors on, the designer does not persist ForeColor, since initColors sets it
        /// from the colour set each time.
        /// </summary>
        protected override bool ShouldSerializeForeColor()
        {
            if (!pAutoColors)
                return base.ShouldSerializeForeColor();
            else
                return false;
        }
        #endregion........................
    }
}
