/*
 * Builds a segmented button bar whose look follows a shared color set. The constructor runs init
 * for fixed fonts, borders and gradients, then initColors, then subscribes to the static
 * CurrentColorSetChanged event, which Dispose unsubscribes from. AutoColors chooses between the
 * current color set and DefaultColorSet, and color-set changes are reapplied only while it is
 * true. Outside design mode, item images are adjusted when items are added or Text is set.
 */
using System;
using Renvaren.UIElements;
using Renvaren.Drawing;
using System.Drawing;

namespace AdvUIControls
{
    /// <summary>
    /// Represents a control that displays a series of tabbed Start button-style buttons.
    /// </summary>
    public class AdvUISegmentedButton : UISegmentedButtons, Drawing.IColorSet
    {
        /// <summary>
        /// Starts true. When false, initColors reads DefaultColorSet and currentColorSetChanged
        /// ignores color-set changes.
        /// </summary>
        private bool pAutoColors = true;

        /// <summary>
        /// Creates a new instance of <see cref="AdvUISegmentedButton"/>.
        /// </summary>
        public AdvUISegmentedButton()
        {
            init();
            initColors();
            // The static event holds a reference to this control until Dispose removes the
            // handler.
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
                // Colors are reapplied at once, so setting false resets the colors to the default
                // set.
                initColors();
            }
        }

        /// <summary>
        /// Initializes default values for the control.
        /// </summary>
        private void init()
        {
            this.RoundedCornerRadius = 3;
            this.BorderThickness = 1;
            this.FocusedBackground.BorderThickness = 1;
            this.Font = new Font("Roboto Medium", 14, FontStyle.Regular);

            //Background Gradient.
            this.BackgroundGradient = new GradientColor(Color.Transparent, Color.Transparent, Color.Transparent, Color.Transparent, 50, 50, FillDirection.FocalInner);
            // The pressed item background reuses the same all-transparent gradient object as the
            // control background.
            this.ItemTemplate.PressedBackground.Gradient = this.BackgroundGradient;

            this.ItemTemplate.Font = new Font("Roboto Medium", 14, FontStyle.Regular);
            this.ItemTemplate.PressedText.Font = new Font("Roboto", 14, FontStyle.Bold);
            this.ItemTemplate.BorderThickness = 0;
        }

        /// <summary>
        /// Initializes control colors.
        /// </summary>
        private void initColors()
        {
            if (pAutoColors)
            {
                this.ItemTemplate.BackColor = Drawing.ColorSet.ThemeCardSelectedColor;
            }
            else
            {
                this.ItemTemplate.BackColor = Drawing.DefaultColorSet.ThemeCardSelectedColor;
            }


            // True when there is no site or the site is not in design mode. In the designer, only
            // the item back color above is applied, and pressed, disabled, border and text colors
            // are left as they are.
            if ((this.Site == null) || (this.Site != null && !this.Site.DesignMode))
            {
                if (pAutoColors)
                {
                    this.ItemTemplate.PressedBackground.BackColor = Drawing.ColorSet.ThemePrimaryColor;

                    this.ItemTemplate.DisabledBackground.BackColor = Drawing.ColorSet.ThemeDisabledColor;


                    // The chained assignment gives the control, its focused and disabled states,
                    // the item template and its pressed state one border color.
                    this.BorderColor = this.FocusedBackground.BorderColor = this.DisabledBackground.BorderColor = this.ItemTemplate.BorderColor = this.ItemTemplate.PressedBackground.BorderColor = this.ItemTemplate.BorderColor = Drawing.ColorSet.ThemeBorderColor;
                }
                else
                {
                    this.ItemTemplate.PressedBackground.BackColor = Drawing.DefaultColorSet.ThemePrimaryColor;

                    this.ItemTemplate.DisabledBackground.BackColor = Drawing.DefaultColorSet.ThemeDisabledColor;


                    this.BorderColor = this.FocusedBackground.BorderColor = this.DisabledBackground.BorderColor = this.ItemTemplate.BorderColor = this.ItemTemplate.PressedBackground.BorderColor = this.ItemTemplate.BorderColor = Drawing.DefaultColorSet.ThemeBorderColor;
                }

                // This must follow the background assignments, because IdealTextColor reads the
                // back colors just set.
                this.ItemTemplate.ForeColor = Drawing.ColorSet.IdealTextColor(this.ItemTemplate.BackColor);
                this.ItemTemplate.PressedText.ForeColor =Drawing.ColorSet.IdealTextColor(this.ItemTemplate.PressedBackground.BackColor);
                // The disabled text color is the disabled background shifted by -0.2 under a Light
                // theme and by +0.2 otherwise. The theme is read from ColorSet even when
                // AutoColors is false.
                this.ItemTemplate.DisabledForeColor = Utility.ChangeColorBrightness(this.ItemTemplate.DisabledBackground.BackColor, (Drawing.ColorSet.Theme == Drawing.ColorSet.ThemeShade.Light) ? -0.2f : 0.2f);
            }
        }

        /// <summary>
        /// Raises the <see cref="UISegmentedButtons.ItemCheckChanged"/> event.
        /// </summary>
        protected override void OnItemCheckChanged(UIBaseButtonBar.UIBarItemEventArgs e)
        {
            // The beep plays only when an item becomes checked, not when it is unchecked, and it
            // plays before the base class raises the event.
            if (e.Item.Check)
            {
                Media.Beeper.Instance.Play();
            }

            base.OnItemCheckChanged(e);
        }

        /// <summary>
        /// Raises the <see cref="UISegmentedButtons.ButtonAdded"/> event.
        /// </summary>
        protected override void OnButtonAdded(UIBaseButtonBar.UIBarItemEventArgs e)
        {
            if ((this.Site == null) || (this.Site != null && !this.Site.DesignMode)) //Workaround for bug in UIImage.ImageTransparentColor = Color.Empty; at design time.
            {
                // At run time, each added item uses Magenta as its transparent image color.
                e.Item.ImageTransparentColor = Color.Magenta;
            }
            base.OnButtonAdded(e);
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
            if (!pAutoColors) return;
            // The event may arrive on another thread. Invoke re-enters this method on the
            // control's thread and waits, and the return keeps initColors from running twice.
            if (this.InvokeRequired)
            {
                Invoke(new EventHandler(currentColorSetChanged), new object[] { sender, e });
                return;
            }
            initColors();
        }

        public override string Text
        {
            get
            {
                return base.Text;
            }
            set
            {
                base.Text = value;
                if ((this.Site == null) || (this.Site != null && !this.Site.DesignMode)) //Workaround for bug in UIImage.ImageTransparentColor = Color.Empty; at design time.
                {
                   // On every Text assignment at run time, the template image is replaced by a
                   // fixed copy and a disabled copy built against BackColor. The cast requires the
                   // image to be a Bitmap.
                   if(ItemTemplate.Image != null)
                   {
                       Bitmap fixedImage, disabledImage;
                       Color transparentColor;
                       Utility.MakeFixedImages((Bitmap)ItemTemplate.Image, BackColor, out transparentColor, out fixedImage, out disabledImage);
                       ItemTemplate.ImageTransparentColor = transparentColor;
                       ItemTemplate.Image = fixedImage;
                       ItemTemplate.DisabledImage.Image = disabledImage;
                   }

                   
                }
            }
        }
    }
}
