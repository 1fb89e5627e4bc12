/*
 * Applies theme back and border colors to a panel, taken from ColorSet when AutoColors is on and
 * from DefaultColorSet when it is off. The colors are reapplied when AutoColors is set and, while
 * AutoColors is on, when the static CurrentColorSetChanged event fires; Dispose removes that
 * subscription.
 */
using System;
using Renvaren.UIElements.Controls;
using System.Drawing;
using AdvUIControls.Drawing;

namespace AdvUIControls
{
    public class AdvUIElementPanelControl : UIElementPanelControl, IColorSet
    {
        private bool pAutoColors = true;

        public AdvUIElementPanelControl()
            : base()
        {
            init();
            initColors();

            ColorSet.CurrentColorSetChanged += new EventHandler(currentColorSetChanged);
        }

        public bool AutoColors
        {
            get { return pAutoColors; }
            set
            {
                pAutoColors = value;
                initColors();
            }
        }

        private void init()
        {
            this.Font = new Font("Roboto Medium", 14, FontStyle.Regular);
        }

        private void initColors()
        {
            if (pAutoColors)
            {
                this.BackColor = ColorSet.ThemeBackColor;
                this.BorderColor = ColorSet.ThemeBorderColor;
            }else
            {
                this.BackColor = DefaultColorSet.ThemeBackColor;
                this.BorderColor = DefaultColorSet.ThemeBorderColor;
            }
        }

        protected override void Dispose(bool disposing)
        {
            ColorSet.CurrentColorSetChanged -= new EventHandler(currentColorSetChanged);
            base.Dispose(disposing);
        }

        private void currentColorSetChanged(object sender, EventArgs e)
        {
            if(!pAutoColors)
                return;

            // The event may arrive off the UI thread, so the handler re-invokes itself on the
            // control's thread before touching colors.
            if (this.InvokeRequired) { this.Invoke(new EventHandler(currentColorSetChanged), sender, e); }
            else
            {
                this.initColors();
            }
        }
    }
}
