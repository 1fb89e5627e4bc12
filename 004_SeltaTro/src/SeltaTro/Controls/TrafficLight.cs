/*
 * Draws two or three round lamps, depending on Style, and lights only the lamp that matches State.
 * Off, or Yellow in the two-lamp style, leaves every lamp grey. Lamps are stacked when the control
 * is at least as tall as it is wide, and set side by side otherwise. Every property setter
 * repaints.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace SeltaTro.Controls
{
    /// <summary>A traffic light: two (red/green) or three lamps, the one of State lit.</summary>
    public class TrafficLight : TransparentControl
    {
        public enum LightState { Off, Red, Yellow, Green }
        public enum LightStyle { RedGreen, RedYellowGreen }

        LightState _State;
        LightStyle _Style;
        Color _BorderColor = Color.Black;

        public LightState State { get { return _State; } set { _State = value; Invalidate(); } }
        public LightStyle Style { get { return _Style; } set { _Style = value; Invalidate(); } }
        public Color BorderColor { get { return _BorderColor; } set { _BorderColor = value; Invalidate(); } }

        protected override void OnPaint(PaintEventArgs e)
        {
            if (Width <= 0 || Height <= 0) return;
            LightState[] lamps = Style == LightStyle.RedGreen
                ? new[] { LightState.Red, LightState.Green }
                : new[] { LightState.Red, LightState.Yellow, LightState.Green };
            Color[] on = { Color.Red, Color.Yellow, Color.Lime };
            Graphics g = e.Graphics;
            // A transparent background is painted in the parent's colour, so the lamps are drawn
            // over a plain fill.
            g.Clear(BackColor == Color.Transparent && Parent != null ? Parent.BackColor : BackColor);
            bool vertical = Height >= Width;
            int n = lamps.Length;
            int cell = vertical ? Height / n : Width / n;
            // The diameter is the smaller of the cell and the cross size, less 4 for a margin, and
            // at least 1: a 40x120 three-lamp light has cell 40 and diameter 36.
            int d = Math.Max(1, Math.Min(cell, vertical ? Width : Height) - 4);
            for (int i = 0; i < n; i++)
            {
                // Centres each lamp in its cell: in the 40x120 example the second lamp sits at x
                // 2, y 42.
                int x = vertical ? (Width - d) / 2 : i * cell + (cell - d) / 2;
                int y = vertical ? i * cell + (cell - d) / 2 : (Height - d) / 2;
                // Picks the lit colour by lamp: Red uses index 0, Yellow 1, and Green 2, which is
                // drawn as Lime.
                Color c = State == lamps[i] ? on[lamps[i] == LightState.Red ? 0 : lamps[i] == LightState.Yellow ? 1 : 2] : Color.DimGray;
                using (Brush b = new SolidBrush(c)) g.FillEllipse(b, x, y, d, d);
                using (Pen p = new Pen(BorderColor)) g.DrawEllipse(p, x, y, d, d);
            }
        }
    }
}
