/*
 * A check box with a 12-point font, a transparent background and no borders, which plays a beep
 * when pressed. AutoColors chooses between fixed default text colors and the current color set,
 * which it follows through the shared change event until disposed. While AutoColors is on, the
 * theme-driven text colors are also kept out of designer serialization.
 */
using System;
using Renvaren.UIElements;
using DorteTor.AdvUIControls.Drawing;
using System.Drawing;
using DorteTor.AdvUIControls.Media;

namespace DorteTor.AdvUIControls
{
    public class AdvUICheckBox : UICheckBox
    {

        public AdvUICheckBox()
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
                return new Size(200,40);
            }
        }

        protected override void OnMouseDown(UIMouseEventArgs e)
        {
            base.OnMouseDown(e);
            // The beep plays after base handling, on each mouse press.
            Beeper.Instance.Play();
        }

        private bool pAutoColors = false;

        public bool AutoColors
        {
            get
            {
                return pAutoColors;
            }
            set
            {
                // Setting the flag re-applies colors at once in either direction, so turning it
                // off restores the default-set colors.
                pAutoColors = value;
                initColors();
            }
        }

        private void init()
        {
            this.Font = new Font("Roboto Medium", 12, FontStyle.Regular);
            this.BackColor = Color.Transparent;
            this.AutoSize = false;
            this.TextAlignment = Renvaren.Drawing.Alignment.MiddleLeft;
            this.TextImageSpacing = 5;
            this.BorderThickness = 0;
            this.FocusedBackground.BorderThickness = 0;
            this.DisabledBackground.BorderThickness = 0;
        }
        private void initColors()
        {

            if (pAutoColors)
            {
                this.ForeColor = ColorSet.ThemeTextColor;
                this.DisabledForeColor = ColorSet.ThemeDisabledColor;
            }
            else
            {
                this.ForeColor = DefaultColorSet.ThemeTextColor;
                this.DisabledForeColor = DefaultColorSet.ThemeDisabledColor;
            }
        }

        private void currentColorSetChanged(object sender, EventArgs e)
        {
            if (!pAutoColors)
            {
                return;
            }
            // Invoke re-enters this handler on the control's thread, where InvokeRequired is false
            // and initColors runs.
            if (this.InvokeRequired)
            {
                this.Invoke(new EventHandler(currentColorSetChanged), sender, e);
                return;
            }
            initColors();
        }
        protected override bool ShouldSerializeForeColor()
        {
            // Returns false while AutoColors is on, so the designer does not persist a
            // theme-supplied ForeColor; otherwise the base rule decides.
            if (pAutoColors)
            {
                return false;
            }
            return base.ShouldSerializeForeColor();
        }
        protected override bool ShouldSerializeDisabledText()
        {
            // Same rule for DisabledText: nothing is persisted while AutoColors is on.
            if (pAutoColors)
            {
                return false;
            }
            return base.ShouldSerializeDisabledText();
        }
    }
}
