/*
 * A panel with a 14-point font whose background and border colors come from the default set or,
 * when AutoColors is on, from the current set, which it re-applies on each shared color-set
 * change.
 */
using System;
using Renvaren.UIElements.Controls;
using DorteTor.AdvUIControls.Drawing;
using System.Drawing;

namespace DorteTor.AdvUIControls
{
    public class AdvUIElementPanelControl : UIElementPanelControl, IColorSet
    {

        public AdvUIElementPanelControl()
        {
            init();
            initColors();
            ColorSet.CurrentColorSetChanged += currentColorSetChanged;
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
                // Assigning re-applies colors immediately, so turning it off restores the
                // default-set colors.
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
                
            }
            else
            {
                this.BackColor = DefaultColorSet.ThemeBackColor;
                this.BorderColor = DefaultColorSet.ThemeBorderColor;
            }
        }

        protected override void Dispose(bool disposing)
        {
            // Unsubscribing keeps the shared event from calling into a disposed panel.
            ColorSet.CurrentColorSetChanged -= currentColorSetChanged;
            base.Dispose(disposing);
        }

        private void currentColorSetChanged(object sender, EventArgs e)
        {
            if (!pAutoColors)
            {
                return;
            }
            // Changes raised on another thread are marshalled with Invoke, which re-runs this
            // handler on the UI thread.
            if (this.InvokeRequired)
            {
                this.Invoke(new EventHandler(currentColorSetChanged), sender, e);
                return;
            }
            initColors();
        }
    }
}
