/*
 * Styles a combo box and its drop-down list from the shared color sets, and draws a colored
 * underline that reflects the enabled and focused state. The constructor runs init for fixed
 * fonts, sizes and scrolling behavior, then initColors for theme colors. initColors runs again
 * whenever AutoColors is set and, while AutoColors is on, whenever the static
 * CurrentColorSetChanged event fires; Dispose removes that subscription. AutoColors on reads
 * ColorSet, and off reads DefaultColorSet.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Renvaren.UIElements;
using Renvaren.Drawing;
using AdvUIControls.Drawing;

namespace AdvUIControls
{
    public class AdvUIComboBox : UIComboBox
    {        
        private bool pAutoColors = true;

        public AdvUIComboBox()
        {
            init();
            initColors();

            Drawing.ColorSet.CurrentColorSetChanged += new EventHandler(currentColorSetChanged);
        }

        protected override void Dispose(bool disposing)
        {
            Drawing.ColorSet.CurrentColorSetChanged -= new EventHandler(currentColorSetChanged);
            base.Dispose(disposing);
        }

        protected override Size DefaultSize
        {
            get
            {
                return new Size(200, 40);
            }
        }

        public bool AutoColors
        {
            get { return pAutoColors; }
            set
            {
                pAutoColors = value;
                initColors();
                // Raised after the colors have been reapplied, so overrides see the new state.
                this.OnAutoColorsChanged();
            }
        }

        /// <summary>
        /// Empty hook for derived classes; the base class does nothing on an AutoColors change.
        /// </summary>
        protected virtual void OnAutoColorsChanged()
        {
        }

        private void init()
        {
            this.Font = new System.Drawing.Font("Roboto Medium", 14, FontStyle.Regular);
            this.BackColor = Color.Transparent;
            this.RoundedCornerRadius = 3;
            this.RoundedCornerStyles = RoundedCornerStyles.Left | RoundedCornerStyles.Right;
            this.BorderThickness = 0;
            this.FocusedBackground.BorderThickness = 0;
            this.DisabledBackground.BorderThickness = 0;
            this.Padding = new Thickness(0);

            //ListView
            ListView.BorderThickness = 1;
            ListView.EnableAutoResizeCell = false;
            // Automatic cell resizing is off and each drop-down row gets a minimum height of 40
            // pixels.
            ListView.CellMinimumSize = new Size(1, 40);            
            ListView.Font = new System.Drawing.Font("Roboto Medium", 14, FontStyle.Regular);
            ListView.SelectedFont = new System.Drawing.Font("Roboto", 14, FontStyle.Bold);

            //Scroller
            ListView.BounceMode = BounceMode.Both;
            ListView.VerticalScrollBarSize = 22;
            ListView.AllowedScrollDirection = ScrollDirection.Vertical;
            ListView.ScrollBarsVisibility = ScrollBars.Vertical;
            ListView.ScrollBarsMode = ScrollBarsMode.Custom;

            //ComboBox
            this.DropDownHeight = 230;
            this.DropDownPosition = DropDownPosition.Below;
        }

        private void initColors(){

            if(pAutoColors){
                this.ForeColor = ColorSet.ThemeTextColor;
                // The arrow color is chosen from Enabled at the moment initColors runs, so it
                // changes only on the next theme or AutoColors change.
                this.ArrowElement.TriangleColor = this.Enabled ? ColorSet.ThemeDetailsColor : ColorSet.ThemeDisabledColor;
                this.DisabledForeColor = ColorSet.ThemeDisabledColor;

                //ListView
                ListView.ForeColor = ColorSet.ThemeTextColor;
                // The list background is the theme back color shifted by -0.05 brightness on a
                // dark theme and by +0.05 otherwise.
                ListView.BackColor = Utility.ChangeColorBrightness(ColorSet.ThemeBackColor, (ColorSet.Theme == ColorSet.ThemeShade.Dark ? -0.05F : 0.05F));
                ListView.BorderColor = ColorSet.ThemePrimaryDarkColor;
                ListView.SelectedBackColor = ColorSet.ThemePrimaryColor;
                // Must follow the SelectedBackColor assignment, because the readable text color is
                // computed from it.
                ListView.SelectedForeColor = ColorSet.IdealTextColor(ListView.SelectedBackColor);

                ListView.VerticalScroller.BackColor = ColorSet.ThemePrimaryDarkColor;
            }else
            {
                this.ForeColor = DefaultColorSet.ThemeTextColor;
                this.ArrowElement.TriangleColor = this.Enabled ? DefaultColorSet.ThemeDetailsColor : DefaultColorSet.ThemeDisabledColor;
                this.DisabledForeColor = DefaultColorSet.ThemeDisabledColor;

                //ListView
                ListView.ForeColor = DefaultColorSet.ThemeTextColor;
                ListView.BackColor = Utility.ChangeColorBrightness(DefaultColorSet.ThemeBackColor, (DefaultColorSet.Theme == ColorSet.ThemeShade.Dark ? -0.05F : 0.05F));
                ListView.BorderColor = DefaultColorSet.ThemePrimaryDarkColor;
                ListView.SelectedBackColor = DefaultColorSet.ThemePrimaryColor;
                // Even in this branch the helper comes from ColorSet; only its input color comes
                // from DefaultColorSet.
                ListView.SelectedForeColor = ColorSet.IdealTextColor(ListView.SelectedBackColor);

                ListView.VerticalScroller.BackColor = DefaultColorSet.ThemePrimaryDarkColor;
            }

            // Both border states copy the combo's own BorderColor rather than a theme color.
            ListView.FocusedBackground.BorderColor = this.BorderColor;
            ListView.DisabledBackground.BorderColor = this.BorderColor;

            // When the scroller is a UIScrollIndicator, its BackColor is replaced by Transparent,
            // overriding the themed color set just above; other scroller types keep the themed
            // color.
            UIScrollIndicator vScroller = ListView.VerticalScroller as UIScrollIndicator;
            if (vScroller != null)
            {
                vScroller.BackColor = Color.Transparent;
                vScroller.MinimalThumbSize = 60;

                vScroller.Thumb.GripStyle = ScrollBarThumbGripStyle.Line;
                vScroller.Thumb.BorderThickness = 0;
                vScroller.Thumb.PressedBackground.BorderThickness = 0;

                if (pAutoColors)
                {
                    vScroller.Thumb.GripColor = ColorSet.ThemePrimaryColor;
                    vScroller.Thumb.BackColor = ColorSet.ThemeCardSelectedColor;
                    vScroller.Thumb.PressedBackground.BackColor = ColorSet.ThemeDisabledColor;
                }
                else
                {
                    vScroller.Thumb.GripColor = DefaultColorSet.ThemePrimaryColor;
                    vScroller.Thumb.BackColor = DefaultColorSet.ThemeCardSelectedColor;
                    vScroller.Thumb.PressedBackground.BackColor = DefaultColorSet.ThemeDisabledColor;
                }     
            }
        }

        protected override void OnPaint(Renvaren.UIElements.UIPaintEventArgs e, Rectangle rect)
        {
            // The base paints first so the underline is drawn over its output.
            base.OnPaint(e, rect);
            Color inputbasecolor;
            // Disabled is checked before Focused, so a disabled control never shows the accent
            // color.
            if (pAutoColors)
            {
                if (!this.Enabled)
                {
                    inputbasecolor = ColorSet.ThemeDisabledColor;
                }else if (this.Focused)
                {
                    inputbasecolor = ColorSet.ThemeAccentColor;
                }else
                {
                    inputbasecolor = ColorSet.ThemePrimaryColor;
                }
            } else
            {
                if (!this.Enabled)
                {
                    inputbasecolor = DefaultColorSet.ThemeDisabledColor;
                }
                else if (this.Focused)
                {
                    inputbasecolor = DefaultColorSet.ThemeAccentColor;
                }
                else
                {
                    inputbasecolor = DefaultColorSet.ThemePrimaryColor;
                }
            }
            // The 2-pixel line sits on the bottom pixel row and runs from rect.Left to rect.Right.
            e.Graphics.DrawLine(new Pen(inputbasecolor, 2), rect.Left, rect.Bottom - 1, rect.Right, rect.Bottom - 1);
        }

        protected override void OnDropDown(EventArgs args)
        {
            // The list border is reset to the theme's dark primary color each time the list opens.
            base.OnDropDown(args);
            if(pAutoColors)
                ListView.BorderColor = ColorSet.ThemePrimaryDarkColor;
            else
                ListView.BorderColor = DefaultColorSet.ThemePrimaryDarkColor;
        }

        private void currentColorSetChanged(object sender, EventArgs e)
        {
            if(!pAutoColors){
                return;
            }

            if (this.InvokeRequired) { this.Invoke(new EventHandler(currentColorSetChanged), sender, e); }
            else
            {
                initColors();
            }
        }

        /// <summary>
        /// Repainting on focus loss switches the underline back from the accent color.
        /// </summary>
        protected override void OnLostFocus()
        {
            base.OnLostFocus();
            this.Refresh();
        }
    }
}
