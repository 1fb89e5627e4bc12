/*
 * Draws a horizontal progress bar with an optional drop shadow, centered 3D text and three fill
 * states. Below MaxValue it fills a proportional strip and draws the text twice through clip
 * regions, so the text contrasts with both the filled and the empty part. At MaxValue it fills the
 * whole bar with ProgressColor, and above it fills the bar with OverColor and draws the text in
 * BackColor. Property setters repaint immediately through Refresh, some only when the value
 * changes.
 */
using SeltaTro.Garvevo;
using System;
using System.Windows.Forms;
using System.Drawing;

namespace SeltaTro.Controls
{
    public partial class ProgressBar : Control
    {
        private Color _BorderColor;
        private int _MaxValue;
        private Color _OverColor;
        private Color _ProgressColor;
        private Color _ShadowColor;
        private int _ShadowDepth;
        private TextStyle _TextStyle;
        private int _Value;

        /// <summary>
        /// Each default set here triggers Refresh, while ShadowDepth stays 0, so no shadow is drawn
        /// until it is set.
        /// </summary>
        public ProgressBar() : base()
        {
            InitializeComponent();
            this.BackColor = Color.White;
            this.BorderColor = Color.Black;
            this.ForeColor = Color.Black;
            this.MaxValue = 100;
            this.OverColor = Color.Red;
            this.ProgressColor = Color.CornflowerBlue;
        }

        public Color BorderColor
        {
            get { return this._BorderColor; }
            set { this._BorderColor = value; Refresh(); }
        }

        public int MaxValue
        {
            get { return this._MaxValue; }
            set { if (this._MaxValue != value) { this._MaxValue = value; Refresh(); } }
        }

        public Color OverColor
        {
            get { return this._OverColor; }
            set { if (this._OverColor != value) { this._OverColor = value; Refresh(); } }
        }

        public Color ProgressColor
        {
            get { return this._ProgressColor; }
            set { if (this._ProgressColor != value) { this._ProgressColor = value; Refresh(); } }
        }

        protected override void OnPaintBackground(PaintEventArgs e)
        {
            base.OnPaintBackground(e);
            // Clearing to the parent's color makes the corners that neither the bar nor the shadow
            // covers blend with the surrounding form.
            e.Graphics.Clear(this.Parent.BackColor);
        }

        protected override void OnPaint(PaintEventArgs pe)
        {
            // Width and height are reduced by one because DrawRectangle covers one pixel more than
            // the given size, which keeps the border inside the client area.
            Rectangle r = new Rectangle(
                this.ClientRectangle.X,
                this.ClientRectangle.Y,
                this.ClientRectangle.Width - 1, this.ClientRectangle.Height - 1);

            // The shadow is drawn only for an undocked bar. With a 100x20 client area and
            // ShadowDepth 3, the bar becomes 97x17 at 0,0 and the shadow 97x17 at 3,3. The shadow
            // is filled first, so only its right and bottom strips remain visible.
            if (this.Dock == DockStyle.None && this.ShadowDepth > 0) {
                r = new Rectangle(
                    this.ClientRectangle.X,
                    this.ClientRectangle.Y,
                    this.ClientRectangle.Width - this.ShadowDepth, this.ClientRectangle.Height - this.ShadowDepth);
                Rectangle s = new Rectangle(
                    this.ClientRectangle.X + this.ShadowDepth,
                    this.ClientRectangle.Y + this.ShadowDepth,
                    this.ClientRectangle.Width - this.ShadowDepth,
                    this.ClientRectangle.Height - this.ShadowDepth);

                using (SolidBrush lb = new SolidBrush(this.ShadowColor))
                    pe.Graphics.FillRectangle(lb, s);

                using (SolidBrush lb = new SolidBrush(this.BackColor))
                    pe.Graphics.FillRectangle(lb, r);
            } else {
                // Fill the background:
                using (SolidBrush lb = new SolidBrush(this.BackColor))
                    pe.Graphics.FillRectangle(lb, r);
            }

            // Draw the bar:
            if (this.Value > 0 && this.MaxValue > 0) {
                if (this.Value < this.MaxValue) {
                    // Draw the underage:
                    double perc = ((double)this.Value) / ((double)this.MaxValue);
                    // The strip width is taken from the full client width: Value 25 of MaxValue
                    // 100 on a 200-pixel control gives 50 pixels.
                    double width = Math.Round(this.ClientRectangle.Width * perc);
                    using (SolidBrush lb = new SolidBrush(this.ProgressColor))
                        pe.Graphics.FillRectangle(lb, r.X, r.Y, (int)width, r.Height);

                    // Clipping to the filled strip draws the text there in BackColor, so it stands
                    // out against ProgressColor.
                    using (Region r1 = new Region(new Rectangle(r.X, r.Y, (int)width, r.Height))) {
                        pe.Graphics.Clip = r1;
                        using (SolidBrush lb = new SolidBrush(this.BackColor))
                            GraphicsExtension.Draw3DText(pe.Graphics, this.Text, this.Font, lb, r, TextAlignment.Center, this.TextStyle, 2, Color.White, Color.DarkGray, 0);
                    }

                    // The rest of the bar, starting one pixel past the strip, gets the text in
                    // ForeColor.
                    using (Region r2 = new Region(new Rectangle((int)width + 1, r.Y, r.Width, r.Height))) {
                        pe.Graphics.Clip = r2;
                        GraphicsExtension.Draw3DText(pe.Graphics, this.Text, this.Font, new SolidBrush(this.ForeColor), r, TextAlignment.Center, this.TextStyle, 2, Color.White, Color.DarkGray, 0);
                    }
                }

                // Without this reset, the later full fills and the border would stay clipped to
                // the last region.
                pe.Graphics.ResetClip();

                // At exactly MaxValue the whole bar is filled, and no text is drawn in this state.
                if (this.Value == this.MaxValue) {
                    // Fill ProgressColor:
                    using (SolidBrush lb = new SolidBrush(this.ProgressColor))
                        pe.Graphics.FillRectangle(lb, r);
                }

                if (this.Value > this.MaxValue) {
                    // Fill the entire thing in the overage color.
                    using (SolidBrush lb = new SolidBrush(this.OverColor))
                        pe.Graphics.FillRectangle(lb, r);

                    // Now write the text in the background color:
                    using (SolidBrush lb = new SolidBrush(this.BackColor))
                        GraphicsExtension.Draw3DText(pe.Graphics, this.Text, this.Font, lb, r, TextAlignment.Center, this.TextStyle, 2, Color.White, Color.DarkGray, 0);
                }
            }

            // Draw the border:
            using (Pen p = new Pen(this.BorderColor))
                pe.Graphics.DrawRectangle(p, r);

            // Raises the Paint event for any subscribers after the built-in drawing.
            base.OnPaint(pe);
        }

        public Color ShadowColor
        {
            get { return this._ShadowColor; }
            set { this._ShadowColor = value; Refresh(); }
        }

        public int ShadowDepth
        {
            get { return this._ShadowDepth; }
            set { this._ShadowDepth = value; Refresh(); }
        }

        public new string Text
        {
            get { return base.Text; }
            set { base.Text = value; Refresh(); }
        }

        public TextStyle TextStyle
        {
            get { return this._TextStyle; }
            set { this._TextStyle = value; Refresh(); }
        }

        public int Value
        {
            get { return this._Value; }
            set { if (this._Value != value) { this._Value = value; Refresh(); } }
        }



    }
}
