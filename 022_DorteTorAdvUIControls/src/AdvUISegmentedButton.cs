/*
 * Extends a segmented button bar with rounded 1-pixel borders, transparent backgrounds and item
 * templates whose colors and images are prepared for run time. Colors come from the live ColorSet
 * with AutoColors on and from DefaultColorSet otherwise; at design time only the item background
 * color is applied. Text colors are derived from the chosen backgrounds, and setting Text rebuilds
 * the template's normal and disabled images against BackColor. A beep plays when an item becomes
 * checked.
 */
using System;
using System.Drawing;

using Renvaren.UIElements;
using Renvaren.Drawing;

using DorteTor.AdvUIControls.Drawing;
using DorteTor.AdvUIControls.Media;

namespace DorteTor.AdvUIControls
{
    public class AdvUISegmentedButton : UISegmentedButtons, IColorSet
    {
        #region Member Variables
        private bool pAutoColors;
        #endregion

        #region Initializtion
        public AdvUISegmentedButton()
            : base()
        {
            init();
            initColors();

            ColorSet.CurrentColorSetChanged += new EventHandler(currentColorSetChanged);
        }
        #endregion

        #region Property (IColorSet)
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
            RoundedCornerRadius = 3;
            BorderThickness = 1;

            FocusedBackground.BorderThickness = 1;

            this.Font = new Font("Roboto Medium", 14F, FontStyle.Regular);

            // A fully transparent gradient is used for the bar and for the pressed item
            // background.
            BackgroundGradient = new GradientColor(Color.Transparent, Color.Transparent, Color.Transparent, Color.Transparent, 50, 50, FillDirection.BottomToTop);

            ItemTemplate.PressedBackground.Gradient = this.BackgroundGradient;

            // font
            ItemTemplate.Font = new Font("Roboto Medium", 14F, FontStyle.Regular);
            ItemTemplate.PressedText.Font = new Font("Roboto", 14F, FontStyle.Bold);

            // border
            ItemTemplate.BorderThickness = 0;
        }

        /// <summary>
        /// The item background is always set. The pressed, disabled and border colors and the
        /// derived text colors are set only when there is no Site or the Site is not in design
        /// mode.
        /// </summary>
        private void initColors()
        {
            if (pAutoColors)
                ItemTemplate.BackColor = ColorSet.ThemeCardSelectedColor;
            else
                ItemTemplate.BackColor = DefaultColorSet.ThemeCardSelectedColor;

            if (this.Site == null || (this.Site != null && !this.Site.DesignMode))
            {
                if (pAutoColors)
                {
                    // element color
                    ItemTemplate.PressedBackground.BackColor = ColorSet.ThemePrimaryColor;
                    ItemTemplate.DisabledBackground.BackColor = ColorSet.ThemeDisabledColor;

                    // border color
                    BorderColor = FocusedBackground.BorderColor = DisabledBackground.BorderColor = ItemTemplate.BorderColor = ItemTemplate.PressedBackground.BorderColor = ItemTemplate.BorderColor = ColorSet.ThemeBorderColor;
                }
                else
                {
                    // element color
                    ItemTemplate.PressedBackground.BackColor = DefaultColorSet.ThemePrimaryColor;
                    ItemTemplate.DisabledBackground.BackColor = DefaultColorSet.ThemeDisabledColor;

                    // border color
                    BorderColor = FocusedBackground.BorderColor = DisabledBackground.BorderColor = ItemTemplate.BorderColor = ItemTemplate.PressedBackground.BorderColor = ItemTemplate.BorderColor = DefaultColorSet.ThemeBorderColor;
                }

                // Text colors are derived from the backgrounds assigned just above, so these lines
                // must come after them.
                ItemTemplate.ForeColor = ColorSet.IdealTextColor(ItemTemplate.BackColor);
                ItemTemplate.PressedText.ForeColor = ColorSet.IdealTextColor(ItemTemplate.PressedBackground.BackColor);
                // The disabled text color is the disabled background shifted by -0.2 brightness in
                // the dark theme and by +0.2 otherwise; ColorSet.Theme decides this even when
                // AutoColors is off.
                ItemTemplate.DisabledForeColor = Utility.ChangeColorBrightness(ItemTemplate.DisabledBackground.BackColor, ColorSet.Theme == ColorSet.ThemeShade.Dark ? -0.2f : 0.2f);
            }
        }
        #endregion

        #region Event (override)
        /// <summary>
        /// Beeps only when the item's Check is true, so an item being unchecked makes no sound.
        /// </summary>
        protected override void OnItemCheckChanged(UIBaseButtonBar.UIBarItemEventArgs e)
        {
            if (e.Item.Check)
            {
                Beeper.Instance.Play();
            }
            base.OnItemCheckChanged(e);
        }

        /// <summary>
        /// Outside design mode, every added item treats magenta as its transparent image color.
        /// </summary>
        protected override void OnButtonAdded(UIBaseButtonBar.UIBarItemEventArgs e)
        {
            if (this.Site == null || (this.Site != null && !this.Site.DesignMode))
            {
                e.Item.ImageTransparentColor = Color.Magenta;
            }
            base.OnButtonAdded(e);
        }
        #endregion

        #region Method (override)
        protected override void Dispose(bool disposing)
        {
            ColorSet.CurrentColorSetChanged -= new EventHandler(currentColorSetChanged);
            base.Dispose(disposing);
        }

        /// <summary>
        /// Ignored unless AutoColors is on; calls from other threads are re-sent to the UI thread
        /// through Invoke.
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
        /// Each set of Text at run time also rebuilds the template images when a template image is
        /// present.
        /// </summary>
        public override string Text
        {
            get
            {
                return base.Text;
            }
            set
            {
                base.Text = value;

                if (this.Site == null || (this.Site != null && !this.Site.DesignMode))
                {
                    if (ItemTemplate.Image != null)
                    {
                        Bitmap bmp, disableBmp;
                        Color transpColor;
                        // ItemTemplate.Image must be a Bitmap, or the cast throws
                        // InvalidCastException. MakeFixedImages returns the transparent color, a
                        // normal image and a disabled image, all prepared against the current
                        // BackColor.
                        Utility.MakeFixedImages((Bitmap)ItemTemplate.Image, BackColor, out transpColor, out bmp, out disableBmp);

                        ItemTemplate.ImageTransparentColor = transpColor;
                        ItemTemplate.Image = bmp;
                        ItemTemplate.DisabledImage.Image = disableBmp;
                    }
                }
            }
        }
        #endregion
    }
}
