/*
 * Draws a tooltip: its text inside a one-pixel black frame, left- or right-aligned with word wrap
 * according to a right-to-left flag. Show stores that flag for OnPaint to read, sizes the control
 * to the wrapped text, places it above the given point, and then shows it in front of its
 * siblings.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Renvaren;
using Renvaren.Drawing;

namespace Renvaren.UIElements.SmartGrid
{
	internal class ToolTip : Control
	{
		private bool m_rightToLeft;

		public ToolTip()
		{
			this.Visible = false;
			BackColor = SystemColors.Info;
			ForeColor = SystemColors.InfoText;
			Text = "";
		}

		protected override void Dispose(bool disposing)
		{
			base.Dispose(disposing);
		}

		protected override void OnPaint(PaintEventArgs e)
		{
			base.OnPaint (e);

			Rectangle rect = this.ClientRectangle;
			rect.Width -= 1;	// to fit
			rect.Height -= 1;	// to fit
			e.Graphics.DrawRectangle(new Pen(Color.Black), rect);

			rect.X += 4;
			rect.Y += 2;
			rect.Width -= 4;
			rect.Height -= 2;

            using (SolidBrush brush = new SolidBrush(ForeColor))
            {
                DrawStringOptions options = UISmartGrid.GetRtlWordWrap(m_rightToLeft);
                Alignment alignment = m_rightToLeft ? Alignment.Right : Alignment.Left;
                GraphicsEx.DrawAlignedString(e.Graphics, Text, Font, brush, rect, alignment, options);
            }
		}

		public void Show(Point pt, bool rtl)
		{
			m_rightToLeft = rtl;

			int maxWidth = Parent.Width - 20;
			Graphics g = CreateGraphics();
			SizeF size = g.MeasureString(Text, Font);
			// Single-line width clamped between 8 and the parent width minus 20, plus 8 padding;
			// e.g. 300-wide text in a 200-wide parent gives 180 + 8 = 188.
			int width = (int)Math.Min(maxWidth, Math.Max(size.Width, 8)) + 8;

            Size text = GraphicsEx.MeasureString(g, Text, Font, width, rtl);
            width = text.Width + 8;
            int height = text.Height + 8;

			// The tip sits fully above pt, or is pinned to the top edge.
			pt.Y -= height;
            if (pt.Y < 0)
                pt.Y = 0;
            pt.X -= width / 2;
			if (pt.X + width > maxWidth)
				pt.X -= pt.X + width - maxWidth;
			if (pt.X <= 0)
				pt.X = 10;

			g.Dispose();

			this.ClientSize = new Size(width, height);
			this.Location = pt;
			this.Visible = true;
			this.BringToFront();
		}
	}
}
