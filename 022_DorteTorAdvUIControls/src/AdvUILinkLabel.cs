/*
 * Underlined link label whose text uses the theme accent color, taken from the live ColorSet when
 * AutoColors is on and from DefaultColorSet otherwise. Like the other controls, it subscribes to
 * CurrentColorSetChanged in the constructor, unsubscribes in Dispose, and reruns initColors on the
 * UI thread. While AutoColors is on, OnForeColorChanged pulls any other assigned ForeColor back to
 * the accent color. Every mouse press plays the shared Beeper sound after base handling.
 */
using System;
using System.Drawing;
using Renvaren.UIElements;
using DorteTor.AdvUIControls.Drawing;
using DorteTor.AdvUIControls.Media;
using Renvaren.Drawing;

namespace DorteTor.AdvUIControls
{
    public class AdvUILinkLabel:UILinkLabel,IColorSet
    {
        private bool pAutoColors = false;
        public AdvUILinkLabel()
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

        protected override Size DefaultSize
        {
            get
            {
                return new Size(200, 40);
            }
        }

        protected override void OnMouseDown(UIMouseEventArgs e)
        {
            base.OnMouseDown(e);
            // Plays after the base handler on every press, with no check of which button was used.
            Beeper.Instance.Play();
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

        private void init()
        {
            Font = new Font("Roboto Medium", 14f, FontStyle.Underline);
            BackColor = Color.Transparent;
            TextImageSpacing = 10;
            AutoSize = false;
            TextAlignment = Alignment.MiddleLeft;
            // Unlike the plain label, the text gets a padding of 10.
            TextPadding = new Renvaren.UIElements.Thickness(10);
            RoundedCornerRadius = 3;
        }

        void initColors()
        {
            if (pAutoColors)
            {
                ForeColor = ColorSet.ThemeAccentColor;
                DisabledForeColor = ColorSet.ThemeDisabledColor;
            }
            else
            {
                ForeColor = DefaultColorSet.ThemeAccentColor;
                DisabledForeColor = DefaultColorSet.ThemeDisabledColor;
            }
        }

        protected override void OnForeColorChanged()
        {
            // Only a color other than the accent is replaced, so assigning the accent color itself
            // passes through without another set.
            if ((pAutoColors) && (ForeColor != ColorSet.ThemeAccentColor))
                ForeColor = ColorSet.ThemeAccentColor;
            base.OnForeColorChanged();
        }

        void currentColorSetChanged(object sender, EventArgs e)
        {
            if (!pAutoColors) return;
            if (InvokeRequired) { this.Invoke(new EventHandler(currentColorSetChanged), sender, e); return; }
            initColors();
        }
    }
}
