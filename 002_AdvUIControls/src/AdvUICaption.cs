/*
 * A caption bar that shows its text in upper case on a band filled with the theme's dark primary
 * color, with a 2-pixel line along the bottom. AutoColors chooses between the current ColorSet and
 * the fixed DefaultColorSet. The constructor subscribes to the static CurrentColorSetChanged event
 * and Dispose unsubscribes, so theme changes recolor live captions.
 */
using System;
using System.Windows.Forms;
using Renvaren.UIElements;

using AdvUIControls.Drawing;
using System.Drawing;
using Renvaren.Drawing;

namespace AdvUIControls
{
    public class AdvUICaption : UILabel, IColorSet
    {
        bool pAutoColors = true;
        public AdvUICaption()
        {
            this.init();
            initColors();
            ColorSet.CurrentColorSetChanged += new EventHandler(currentColorSetChanged);
        }

        /// <summary>
        /// Setting this reapplies the colors at once. While it is false, theme changes are ignored.
        /// </summary>
        public bool AutoColors
        {
            get { return this.pAutoColors; }
            set
            {
                this.pAutoColors = value;
                this.initColors();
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
                // Null and empty strings are stored unchanged, since ToUpper cannot be called on
                // null; "Settings" is stored as "SETTINGS".
                base.Text = string.IsNullOrEmpty(value) ? value : value.ToUpper();
            }
        }

        private void init()
        {
            this.Font = new System.Drawing.Font("Roboto", 16F);
            this.AutoSize = false;
            this.Height = 40;
            this.TextAlignment = Alignment.Center;
            this.TextPadding = new Renvaren.UIElements.Thickness(10);
            this.HorizontalAlignment = HAlignment.Stretch;
            this.VerticalAlignment = VAlignment.Top;
        }


        private void initColors()
        {
            if (this.pAutoColors)
            {
                this.BackColor = ColorSet.ThemePrimaryDarkColor;

            }
            else
                this.BackColor = DefaultColorSet.ThemePrimaryDarkColor;
            // Disabled and enabled captions share the same background. The text color is derived
            // from the background, and the border is the background with its brightness shifted by
            // -0.2.
            this.DisabledBackground.BackColor = this.BackColor;
            this.ForeColor = this.DisabledForeColor = Drawing.ColorSet.IdealTextColor(BackColor);
            this.BorderColor = Utility.ChangeColorBrightness(BackColor, -0.2f);
        }

        protected override Size DefaultSize
        {
            get
            {
                return new Size(640, 40);
            }
        }

        protected override void Dispose(bool disposing)
        {
            // A new delegate still removes the earlier handler, because delegates compare equal
            // when they have the same target and method.
            ColorSet.CurrentColorSetChanged -= new EventHandler(currentColorSetChanged);
            base.Dispose(disposing);
        }

        void currentColorSetChanged(object sender, EventArgs e)
        {
            if (!this.pAutoColors)
                return;
            // The event may be raised from a non-UI thread, so the handler re-invokes itself on
            // the control's thread and returns so initColors runs only once.
            if (InvokeRequired)
            {
                Invoke(new EventHandler(currentColorSetChanged), new object[] { sender, e });
                return;
            }
            initColors();
        }

        protected override void OnPaint(Renvaren.UIElements.UIPaintEventArgs e, Rectangle r)
        {
            base.OnPaint(e, r);

            // The line lies one pixel above the bottom edge; with Height 40 its y is Location.Y +
            // 39.
            e.Graphics.DrawLine(new Pen(BorderColor, 2), Location.X, Location.Y + Height - 1, Location.X + Width, Location.Y + Height - 1);
            
        }
    }
}
