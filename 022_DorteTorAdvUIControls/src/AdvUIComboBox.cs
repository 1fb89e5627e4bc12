/*
 * A combo box restyled as an underlined field: a transparent, borderless body with rounded top
 * corners and a 2-pixel underline whose color reflects disabled and focused state. Its 230-pixel
 * drop-down list has fixed 40-pixel rows and an overlapping vertical scroll indicator. initColors
 * pushes one palette into the body, arrow, list and scroll thumb: the current color set when
 * AutoColors is on, or the fixed default set otherwise. The shared color-set event re-applies the
 * palette while AutoColors is on, and OnDropDown re-sets the list border each time the list opens.
 */
using System;
using Renvaren.UIElements;
using DorteTor.AdvUIControls.Drawing;
using System.Drawing;
using System.Windows.Forms;

namespace DorteTor.AdvUIControls
{
    public class AdvUIComboBox : UIComboBox
    {

        public AdvUIComboBox()
        {
            init();
            initColors();
            ColorSet.CurrentColorSetChanged += currentColorSetChanged;
        }
        protected override void Dispose(bool disposing)
        {
            ColorSet.CurrentColorSetChanged -= currentColorSetChanged;
            base.Dispose(disposing);
        }
        protected override System.Drawing.Size DefaultSize
        {
            get
            {
                return new Size(200, 40);
            }
        }

        private bool pAutoColors;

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
                // Called after the colors are applied, so an override sees the new palette.
                this.OnAutoColorsChanged();
            }
        }

        /// <summary>
        /// Empty hook for subclasses; the AutoColors setter is its only caller here.
        /// </summary>
        protected virtual void OnAutoColorsChanged()
        {
        }

        private void init()
        {
            this.Font = new Font("Roboto Medium", 14);
            this.BackColor = Color.Transparent;
            this.RoundedCornerRadius = 3;
            this.RoundedCornerStyles = Renvaren.Drawing.RoundedCornerStyles.Top;
            this.BorderThickness = 0;
            this.FocusedBackground.BorderThickness = 0;
            this.DisabledBackground.BorderThickness = 0;
            this.Padding = new Thickness(0);
            ListView.BorderThickness = 1;
            // Rows get a minimum height of 40 with auto-resize off, and only vertical scrolling is
            // allowed.
            this.ListView.EnableAutoResizeCell = false;
            this.ListView.CellMinimumSize = new Size(1, 40);
            this.ListView.Font = new Font("Roboto Medium", 14);
            this.ListView.SelectedFont = new Font("Roboto", 14, FontStyle.Bold);
            this.ListView.BounceMode = BounceMode.Both;
            this.ListView.VerticalScrollBarSize = 22;
            this.ListView.AllowedScrollDirection = ScrollDirection.Vertical;
            this.ListView.ScrollBarsVisibility = System.Windows.Forms.ScrollBars.Vertical;
            this.ListView.ScrollBarsMode = ScrollBarsMode.Overlap;
            // The list opens below the control, left-aligned and 230 pixels high, with a 22-pixel
            // vertical scroll bar.
            this.DropDownHeight = 230;
            this.DropDownPosition = DropDownPosition.BottomLeft;

        }
        private void initColors()
        {

            if (pAutoColors)
            {
                this.ForeColor = ColorSet.ThemeTextColor;
                // The arrow color depends on Enabled at the moment colors are applied.
                this.ArrowElement.TriangleColor = (this.Enabled) ? ColorSet.ThemeDetailsColor : ColorSet.ThemeDisabledColor;
                this.DisabledForeColor = ColorSet.ThemeDisabledColor;

                this.ListView.ForeColor = ColorSet.ThemeTextColor;
                // The list background is the theme back color shifted by -0.05 brightness on a
                // light theme and by +0.05 otherwise.
                this.ListView.BackColor = Utility.ChangeColorBrightness(ColorSet.ThemeBackColor, (ColorSet.Theme == ColorSet.ThemeShade.Light)?-0.05f:0.05f);
                this.ListView.BorderColor = ColorSet.ThemePrimaryDarkColor;
                this.ListView.SelectedBackColor = ColorSet.ThemePrimaryColor;
                // Selected text uses whatever IdealTextColor returns for the selected background.
                this.ListView.SelectedForeColor = ColorSet.IdealTextColor(this.ListView.SelectedBackColor);


                ((UIScrollIndicator)this.ListView.VerticalScroller).BackColor = ColorSet.ThemePrimaryDarkColor;
            }
            else
            {

                this.ForeColor = DefaultColorSet.ThemeTextColor;
                this.ArrowElement.TriangleColor = (this.Enabled) ? DefaultColorSet.ThemeDetailsColor : DefaultColorSet.ThemeDisabledColor;
                this.DisabledForeColor = DefaultColorSet.ThemeDisabledColor;

                this.ListView.ForeColor = DefaultColorSet.ThemeTextColor;
                this.ListView.BackColor = Utility.ChangeColorBrightness(DefaultColorSet.ThemeBackColor, (DefaultColorSet.Theme == ColorSet.ThemeShade.Light) ? -0.05f : 0.05f);
                this.ListView.BorderColor = DefaultColorSet.ThemePrimaryDarkColor;
                this.ListView.SelectedBackColor = DefaultColorSet.ThemePrimaryColor;
                this.ListView.SelectedForeColor = ColorSet.IdealTextColor(this.ListView.SelectedBackColor);
                ((UIScrollIndicator)this.ListView.VerticalScroller).BackColor = DefaultColorSet.ThemePrimaryDarkColor;
            }
            // This runs for both palettes: the list's focused and disabled borders copy the
            // combo's own BorderColor.
            this.ListView.FocusedBackground.BorderColor = this.BorderColor;
            this.ListView.DisabledBackground.BorderColor = this.BorderColor;
            

            // Thumb styling applies only when the scroller is a UIScrollIndicator. Its back color
            // is set to transparent here, after the branch above assigned it.
            UIScrollIndicator verticalScrollIndicator = this.ListView.VerticalScroller as UIScrollIndicator;

            if (verticalScrollIndicator != null)
            {
                verticalScrollIndicator.BackColor = Color.Transparent;
                verticalScrollIndicator.MinimalThumbSize= 60;
                verticalScrollIndicator.Thumb.GripStyle = ScrollBarThumbGripStyle.NoGrip;
                verticalScrollIndicator.Thumb.BorderThickness = 0;
                verticalScrollIndicator.Thumb.PressedBackground.BorderThickness = 0;

                // Thumb colors still follow AutoColors: primary for the grip, card-selected for
                // the thumb, and disabled while pressed.
                verticalScrollIndicator.Thumb.GripColor  = (pAutoColors) ? ColorSet.ThemePrimaryColor : DefaultColorSet.ThemePrimaryColor;
                verticalScrollIndicator.Thumb.BackColor = (pAutoColors) ? ColorSet.ThemeCardSelectedColor : DefaultColorSet.ThemeCardSelectedColor;
                verticalScrollIndicator.Thumb.PressedBackground.BackColor = (pAutoColors) ? ColorSet.ThemeDisabledColor : DefaultColorSet.ThemeDisabledColor;

                
            }
        }

        protected override void OnPaint(UIPaintEventArgs e, System.Drawing.Rectangle rect)
        {
            base.OnPaint(e, rect);

            System.Drawing.Color lineColor;

            // The underline color follows a fixed precedence: disabled wins over focused, and
            // focused over normal. A focused but disabled control therefore gets the disabled
            // color.
            if (pAutoColors)
            {
                if (!this.Enabled)
                {
                    lineColor = ColorSet.ThemeDisabledColor;
                }
                else if (this.Focused)
                {
                    lineColor = ColorSet.ThemeAccentColor;
                }
                else
                {
                    lineColor = ColorSet.ThemePrimaryColor;
                }
            }
            else
            {
                if (!this.Enabled)
                {
                    lineColor = DefaultColorSet.ThemeDisabledColor;
                }
                else if (this.Focused)
                {
                    lineColor = DefaultColorSet.ThemeAccentColor;
                }
                else
                {
                    lineColor = DefaultColorSet.ThemePrimaryColor;
                }
            }
            // Drawn after the base paint so it sits on top, along the last pixel row of the
            // rectangle.
            e.Graphics.DrawLine(new Pen(lineColor, 2), rect.Left, rect.Bottom  - 1, rect.Right, rect.Bottom - 1);
        }

        protected override void OnDropDown(EventArgs args)
        {
            base.OnDropDown(args);
            // The list border is re-applied each time the list opens.
            if (pAutoColors)
            {
                this.ListView.BorderColor = ColorSet.ThemePrimaryDarkColor;
            }
            else
            {
                this.ListView.BorderColor = DefaultColorSet.ThemePrimaryDarkColor;
            }
        }
        private void currentColorSetChanged(object sender, EventArgs e)
        {
            if (!pAutoColors)
            {
                return;
            }
            if (this.InvokeRequired)
            {
                // Invoke re-enters this handler on the control's thread, where InvokeRequired is
                // false.
                this.Invoke(new EventHandler(currentColorSetChanged), sender, e);
                return;
            }
            initColors();
        }
        protected override void OnLostFocus()
        {
            base.OnLostFocus();
            // A forced repaint on focus loss lets OnPaint replace the accent underline with the
            // unfocused color.
            this.Refresh();

        }
    }


}
