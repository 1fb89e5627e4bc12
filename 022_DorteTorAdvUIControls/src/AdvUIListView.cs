/*
 * List view with fixed font, border and vertical-only scrolling defaults that colors its items,
 * its selection and its custom scroll thumb from a theme. As in the other controls, AutoColors
 * picks the live ColorSet or DefaultColorSet, and CurrentColorSetChanged reruns initColors on the
 * UI thread while AutoColors is on. The item and selected-item templates are colored only when
 * they are assigned through DataTemplate and SelectedDataTemplate, not by initColors. While
 * AutoColors is on, the designer does not serialize them.
 */
using System;
using Renvaren.UIElements;
using DorteTor.AdvUIControls.Drawing;
using System.Drawing;

namespace DorteTor.AdvUIControls
{
    public class AdvUIListView : UIListView, IColorSet
    {
        private bool pAutoColors = false;
        public AdvUIListView()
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

        private void init()
        {
            this.Font = new Font("Roboto Medium", 14f, FontStyle.Regular);
                        this.SelectedFont = new Font("Roboto", 14f, FontStyle.Bold);      
            RoundedCornerRadius = 3;                        
            BorderThickness = 1;
            FocusedBackground.BorderThickness = 1;
            DisabledBackground.BorderThickness = 1;
            Padding = new Renvaren.UIElements.Thickness(0);
            // Scrolling is limited to the vertical direction, with bounce off and a 22-wide
            // custom-drawn scroll bar.
            EnableScroll = true;
            BounceMode = Renvaren.UIElements.BounceMode.Off;
            VerticalScrollBarSize = 22;
            AllowedScrollDirection = Renvaren.UIElements.ScrollDirection.Vertical;
            ScrollBarsVisibility = System.Windows.Forms.ScrollBars.Vertical;
            ScrollBarsMode = Renvaren.UIElements.ScrollBarsMode.ThickCustomDrawn;
            CellPadding = new Thickness(2);
        }

        void initColors()
        {
            if (pAutoColors)
            {
                ForeColor = ColorSet.ThemeTextColor;
                // The selection background is the theme back color shifted by the factor passed to
                // ChangeColorBrightness: -0.1 for a dark theme and 0.05 otherwise.
                SelectedBackColor = Utility.ChangeColorBrightness(ColorSet.ThemeBackColor, ColorSet.Theme == ColorSet.ThemeShade.Dark ? -0.1f : 0.05f);
                // Dark themes use the primary color for selected text, and other themes use the
                // lighter primary.
                SelectedForeColor = ColorSet.Theme == ColorSet.ThemeShade.Dark ? ColorSet.ThemePrimaryColor : ColorSet.ThemePrimaryLightColor;
                BorderColor = ColorSet.ThemeBorderColor;
            }
            else
            {
                ForeColor = DefaultColorSet.ThemeTextColor;
                SelectedBackColor = Utility.ChangeColorBrightness(DefaultColorSet.ThemeBackColor, DefaultColorSet.Theme == ColorSet.ThemeShade.Dark ? -0.1f : 0.05f);
                SelectedForeColor = DefaultColorSet.Theme == ColorSet.ThemeShade.Dark ? DefaultColorSet.ThemePrimaryColor : DefaultColorSet.ThemePrimaryLightColor;
                BorderColor = DefaultColorSet.ThemeBorderColor;
            }
            // Set after the theme colors, so the control's own background is Transparent under
            // both color sources.
            BackColor = Color.Transparent;
            
            FocusedBackground.BorderColor = DisabledBackground.BorderColor = BorderColor;

            // Thumb styling applies only when the vertical scroller is a UIScrollIndicator;
            // otherwise the scroller keeps its own look.
            UIScrollIndicator vSI = VerticalScroller as UIScrollIndicator;
            if (vSI != null)
            {
                vSI.BackColor = Color.Transparent;
                vSI.MinimalThumbSize = 60;
                vSI.Thumb.GripStyle = Renvaren.UIElements.ScrollBarThumbGripStyle.Lines;
                vSI.Thumb.BorderThickness = 0;
                vSI.Thumb.PressedBackground.BorderThickness = 0;
                // The grip, thumb and pressed colors come from the same source as the rest of
                // initColors, chosen by AutoColors.
                vSI.Thumb.GripColor = pAutoColors ? ColorSet.ThemePrimaryColor : DefaultColorSet.ThemePrimaryColor;
                vSI.Thumb.BackColor = pAutoColors ? ColorSet.ThemeCardSelectedColor : DefaultColorSet.ThemeCardSelectedColor;
                vSI.Thumb.PressedBackground.BackColor = pAutoColors ? ColorSet.ThemeDisabledColor : DefaultColorSet.ThemeDisabledColor;
            }
        }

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

        void currentColorSetChanged(object sender, EventArgs e)
        {
            if (!pAutoColors) return;
            if (InvokeRequired) { this.Invoke(new EventHandler(currentColorSetChanged), sender, e); return; }
            initColors();
        }
        public override UIControl SelectedDataTemplate
        {
            get
            {
                return base.SelectedDataTemplate;
            }
            set
            {
                // A null template is passed to the base class unchanged.
                if (value != null)
                {
                    // Colors are written into the template instance once, here; initColors never
                    // touches templates, so a later theme change does not recolor them.
                    if (pAutoColors)
                    {
                        value.ForeColor = ColorSet.ThemePrimaryColor;
                        value.BackColor = ColorSet.ThemeCardSelectedColor;
                        value.BorderColor = ColorSet.ThemePrimaryColor;
                    }
                    else
                    {
                        value.ForeColor = DefaultColorSet.ThemePrimaryColor;
                        value.BackColor = DefaultColorSet.ThemeCardSelectedColor;
                        value.BorderColor = DefaultColorSet.ThemePrimaryColor;
                    }
                }
                base.SelectedDataTemplate = value;
            }
        }

        public override UIControl DataTemplate
        {
            get
            {
                return base.DataTemplate;
            }
            set
            {
                if (value != null)
                {
                    // The normal item template gets text, card and border colors, as opposed to
                    // the primary and selected-card colors given to the selected template.
                    if (pAutoColors)
                    {
                        value.ForeColor = ColorSet.ThemeTextColor;
                        value.BackColor = ColorSet.ThemeCardColor;
                        value.BorderColor = ColorSet.ThemeBorderColor;
                    }
                    else
                    {
                        value.ForeColor = DefaultColorSet.ThemeTextColor;
                        value.BackColor = DefaultColorSet.ThemeCardColor;
                        value.BorderColor = DefaultColorSet.ThemeBorderColor;
                    }
                }
                base.DataTemplate = value;
            }
        }

        /// <summary>
        /// While AutoColors is on, the templates are not persisted by the designer.
        /// </summary>
        protected bool ShouldSerializeDataTemplate()
        {
            return !pAutoColors;
        }

        protected bool ShouldSerializeSelectedDataTemplate()
        {
            return !pAutoColors;
        }




    }
}
