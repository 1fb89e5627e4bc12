/*
 * A check box with fixed font and transparent, borderless styling whose text colors follow the
 * current ColorSet theme or, with AutoColors off, the fixed DefaultColorSet. It subscribes to the
 * static CurrentColorSetChanged event in its constructor and unsubscribes in Dispose, and each
 * mouse press also plays a beep.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using Renvaren.UIElements;
using AdvUIControls.Drawing;

namespace AdvUIControls
{
    public class AdvUICheckBox : UICheckBox
    {
        bool pAutoColors = true;
        public AdvUICheckBox()
        {
            this.init();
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
            // The beep plays after the base class has handled the press.
            Media.Beeper.Instance.Play();
        }

        public bool AutoColors
        {
            get { return this.pAutoColors; }
            // Setting this reapplies the colors immediately; while false, theme-change events are
            // ignored.
            set
            {
                this.pAutoColors = value;
                this.initColors();
            }
        }

        private void init()
        {
            this.Font = new System.Drawing.Font("Roboto Medium", 12F);
            this.BackColor = Color.Transparent;
            this.AutoSize = false;
            this.TextAlignment = Renvaren.Drawing.Alignment.Center;
            this.TextImageSpacing = 5;
            this.BorderThickness = 0;
            this.FocusedBackground.BorderThickness = 0;
            // Border thickness is zeroed for the normal, focused and disabled backgrounds, so no
            // state draws a border.
            this.DisabledBackground.BorderThickness = 0;
        }

        private void initColors()
        {
            if (this.pAutoColors)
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

        /// <summary>
        /// Re-invoked on the UI thread when raised from another thread, returning afterwards so
        /// initColors runs once on the right thread.
        /// </summary>
        void currentColorSetChanged(object sender, EventArgs e)
        {
            if (!this.pAutoColors)
                return;
            if (InvokeRequired)
            {
                Invoke(new EventHandler(currentColorSetChanged), new object[] { sender, e });
                return;
            }
            initColors();
        }

        /// <summary>
        /// While AutoColors is on, the designer does not persist ForeColor, so theme colors are not
        /// written into form code and can still change at run time.
        /// </summary>
        protected override bool ShouldSerializeForeColor()
        {
            if (this.pAutoColors)
                return false;
            return base.ShouldSerializeForeColor();
        }

        /// <summary>
        /// Same rule for DisabledText: it is serialized only when AutoColors is off.
        /// </summary>
        protected override bool ShouldSerializeDisabledText()
        {
            if (this.pAutoColors)
                return false;
            return base.ShouldSerializeDisabledText();
        }
    }
}
