/*
 * Scrolling list view with vertical-only scrolling, a bounce at scroll end and fixed fonts. Its
 * own colours and those of its item templates come from the current colour set when AutoColors is
 * on, and from the fixed default set when it is off. The constructor applies layout in init, then
 * colours in initColors, then subscribes to the static colour-set change event, which Dispose
 * removes. Colour changes go through currentColorSetChanged, which marshals to the UI thread and
 * reruns initColors. DataTemplate and SelectedDataTemplate recolour a template only at the moment
 * it is assigned.
 */
using System;
using Renvaren.UIElements;
using System.Drawing;
using System.Windows.Forms;

namespace AdvUIControls
{
    public class AdvUIListView : UIListView, Drawing.IColorSet
    {
        #region ......Construction & Destruction......
        public AdvUIListView()
        {
            init();
            initColors();
            Drawing.ColorSet.CurrentColorSetChanged += currentColorSetChanged;
        }
        protected override void Dispose(bool disposing)
        {
            Drawing.ColorSet.CurrentColorSetChanged -= currentColorSetChanged;
            base.Dispose(disposing);
        }
        #endregion........................

        #region ......Methods......
        /// <summary>
        /// Initializes default properties
        /// </summary>
        private void init()
        {
            Font = new Font("Roboto Medium", 14f, FontStyle.Regular);
            SelectedFont = new Font("Roboto", 14f, FontStyle.Bold);
            RoundedCornerRadius = 3;
            BorderThickness = 1;
            FocusedBackground.BorderThickness = 1;
            DisabledBackground.BorderThickness = 1;
            Padding = new Thickness(0);
            EnableScroll = true;
            BounceMode = BounceMode.OnScrollEnd;
            VerticalScrollBarSize = 22;
            AllowedScrollDirection = ScrollDirection.Vertical;
            ScrollBarsVisibility = ScrollBars.Vertical;
            ScrollBarsMode = ScrollBarsMode.Both;
            CellPadding= new Thickness(2);
        }
        /// <summary>
        /// initialize colors
        /// </summary>
        private void initColors()
        {
            if (pAutoColors)
            {
                ForeColor = Drawing.ColorSet.ThemeTextColor;
                // Selected rows use the theme back colour with its brightness shifted by -0.1 on a
                // Dark theme and by 0.05 on any other shade. Selected text uses the primary colour
                // on Dark and the light primary colour otherwise.
                SelectedBackColor = Utility.ChangeColorBrightness(Drawing.ColorSet.ThemeBackColor, Drawing.ColorSet.Theme == Drawing.ColorSet.ThemeShade.Dark ? -0.1f : 0.05f);
                SelectedForeColor = Drawing.ColorSet.Theme == Drawing.ColorSet.ThemeShade.Dark ? Drawing.ColorSet.ThemePrimaryColor : Drawing.ColorSet.ThemePrimaryLightColor;
                BorderColor = Drawing.ColorSet.ThemeBorderColor;
            }
            else
            {
                ForeColor = Drawing.DefaultColorSet.ThemeTextColor;
                SelectedBackColor = Utility.ChangeColorBrightness(Drawing.DefaultColorSet.ThemeBackColor, Drawing.DefaultColorSet.Theme == Drawing.ColorSet.ThemeShade.Dark ? -0.1f : 0.05f);
                SelectedForeColor = Drawing.DefaultColorSet.Theme == Drawing.ColorSet.ThemeShade.Dark ? Drawing.DefaultColorSet.ThemePrimaryColor : Drawing.DefaultColorSet.ThemePrimaryLightColor;
                BorderColor = Drawing.DefaultColorSet.ThemeBorderColor;
            }
            // These assignments follow either branch, so the background stays transparent and the
            // focused and disabled borders match whichever border colour was just chosen.
            BackColor = Color.Transparent;
            FocusedBackground.BorderColor = BorderColor;
            DisabledBackground.BorderColor = BorderColor;

            // Scroll-bar styling is applied only when the vertical scroller is a
            // UIScrollIndicator; any other scroller is left as it is. Because initColors reruns on
            // every colour-set change and every AutoColors change, these thumb settings are
            // reapplied each time.
            UIScrollIndicator indicator = VerticalScroller as UIScrollIndicator;
            if (indicator != null)
            {
                indicator.BackColor = Color.Transparent;
                indicator.MinimalThumbSize = 60;
                indicator.Thumb.GripStyle = ScrollBarThumbGripStyle.TwoLines;
                indicator.Thumb.BorderThickness = 0;
                indicator.Thumb.PressedBackground.BorderThickness = 0;
                indicator.Thumb.GripColor = pAutoColors ? Drawing.ColorSet.ThemePrimaryColor : Drawing.DefaultColorSet.ThemePrimaryColor;
                indicator.Thumb.BackColor = pAutoColors ? Drawing.ColorSet.ThemeCardSelectedColor : Drawing.DefaultColorSet.ThemeCardSelectedColor;
                indicator.Thumb.PressedBackground.BackColor = pAutoColors ? Drawing.ColorSet.ThemeDisabledColor : Drawing.DefaultColorSet.ThemeDisabledColor;
            }
        }
        #endregion........................

        #region ......properties......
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

        #region ......Events......
        /// <summary>
        /// reset colors according to the current colorset
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void currentColorSetChanged(object sender, EventArgs e)
        {
            // With AutoColors off, the control keeps the DefaultColorSet colours, so the change is
            // ignored. A change raised on another thread is re-sent to the UI thread with Invoke
            // before initColors touches the control.
            if (!pAutoColors)
                return;
            if (InvokeRequired)
            {
                Invoke(new EventHandler(currentColorSetChanged), new object[] { sender, e });
                return;
            }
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
                // The template instance passed in is recoloured in place before the base stores
                // it, and a null template is passed on unchanged. initColors does not touch
                // templates, so a later colour-set change leaves this template's colours as set
                // here until it is assigned again.
                if (value != null)
                {
                    if (pAutoColors)
                    {
                        value.ForeColor = Drawing.ColorSet.ThemePrimaryColor;
                        value.BackColor = Drawing.ColorSet.ThemeCardSelectedColor;
                        value.BorderColor = Drawing.ColorSet.ThemePrimaryColor;
                    }
                    else
                    {
                        value.ForeColor = Drawing.DefaultColorSet.ThemePrimaryColor;
                        value.BackColor = Drawing.DefaultColorSet.ThemeCardSelectedColor;
                        value.BorderColor = Drawing.DefaultColorSet.ThemePrimaryColor;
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
                // Normal rows get the text, card and border colours. The selected template above
                // gets primary text, the selected-card background and a primary border instead.
                if (value != null)
                {
                    if (pAutoColors)
                    {
                        value.ForeColor = Drawing.ColorSet.ThemeTextColor;
                        value.BackColor = Drawing.ColorSet.ThemeCardColor;
                        value.BorderColor = Drawing.ColorSet.ThemeBorderColor;
                    }
                    else
                    {
                        value.ForeColor = Drawing.DefaultColorSet.ThemeTextColor;
                        value.BackColor = Drawing.DefaultColorSet.ThemeCardColor;
                        value.BorderColor = Drawing.DefaultColorSet.ThemeBorderColor;
                    }
                }
                base.DataTemplate = value;
            }
        }
        /// <summary>
        /// Under the designer's ShouldSerialize naming pattern, both templates are persisted only
        /// when AutoColors is off; with it on, the designer leaves them out.
        /// </summary>
        protected bool ShouldSerializeDataTemplate()
        {
            return (!pAutoColors);
        }
        protected bool ShouldSerializeSelectedDataTemplate()
        {
            return (!pAutoColors);
        }
        #endregion
    }
}
