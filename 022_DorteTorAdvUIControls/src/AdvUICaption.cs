/*
 * A full-width caption bar: a 40-pixel-high label, aligned to the top and stretched horizontally,
 * that shows its text in upper case and draws a 2-pixel line in its border color after the base
 * paint. Its colors come from the fixed default color set, or from the current color set when
 * AutoColors is on. While AutoColors is on, it re-applies the current set on every shared
 * color-set change until it is disposed.
 */
using System;
using System.Drawing;
using Renvaren.UIElements;
using DorteTor.AdvUIControls.Drawing;
using System.Windows.Forms;

namespace DorteTor.AdvUIControls
{
    public class AdvUICaption : UILabel, IColorSet
    {
        public AdvUICaption()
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
                pAutoColors = value;
                initColors();
            }
        }

        public override string Text
        {
            get
            {
                return base.Text;
            }
            set
            {
                // Null and empty values are stored unchanged because ToUpper cannot be called on
                // null. Anything else is upper-cased with the current culture, so "Settings" is
                // stored as "SETTINGS".
                base.Text = string.IsNullOrEmpty(value) ? value : value.ToUpper();
            }
        }

        private void init()
        {
            this.Font = new Font("Roboto", 16, FontStyle.Regular);
            AutoSize = false;
            Height = 40;
            this.TextAlignment = Renvaren.Drawing.Alignment.MiddleLeft;
            this.TextPadding = new Thickness(10);
            this.HorizontalAlignment = HAlignment.Stretch;
            this.VerticalAlignment = VAlignment.Top;
        }

        /// <summary>
        /// Every color is derived from one background. The disabled background matches it, the text
        /// color is whatever IdealTextColor picks for it, and the border is that background with a
        /// -0.2 brightness change.
        /// </summary>
        private void initColors()
        {
            if (pAutoColors)
            {
                this.BackColor = ColorSet.ThemePrimaryDarkColor;
            }
            else
            {
                this.BackColor = DefaultColorSet.ThemePrimaryDarkColor;
            }
            this.DisabledBackground.BackColor = this.BackColor;
            this.ForeColor = this.DisabledForeColor = ColorSet.IdealTextColor(this.BackColor);
            this.BorderColor = Utility.ChangeColorBrightness(this.BackColor, -0.2f);
        }

        protected override System.Drawing.Size DefaultSize
        {
            get
            {
                return new System.Drawing.Size(640, 40);
            }
        }


        protected override void Dispose(bool disposing)
        {
            // Unsubscribing stops the shared event from calling into this control after disposal.
            ColorSet.CurrentColorSetChanged -= currentColorSetChanged;
            base.Dispose(disposing);
        }

        private void currentColorSetChanged(object sender, EventArgs e)
        {
            if (!pAutoColors)
            {
                return;
            }
            // Color-set changes may be raised off the UI thread. Invoke re-enters this handler on
            // the control's thread, where InvokeRequired is false and initColors runs.
            if (this.InvokeRequired)
            {
                this.Invoke(new EventHandler(currentColorSetChanged), sender, e);
                return;
            }
            initColors();
        }


        protected override void OnPaint(UIPaintEventArgs e, Rectangle r)
        {
            base.OnPaint(e, r);
            e.Graphics.DrawLine(new Pen(this.BorderColor, 2), this.Location.X, this.Location.Y + this.Height - 1, this.Location.X + this.Width, this.Location.Y + this.Height - 1);
        }
    }
}
