/*
 * Draws one-pixel horizontal or vertical lines by filling clipped rectangles with a solid brush,
 * adding a second color in the neighbouring pixel row or column when two colors are given. The pen
 * owns both brushes and Dispose releases them.
 */
using System;
using System.Drawing;

namespace Renvaren.UIElements
{
	public class UIPen : IDisposable
	{
		private SolidBrush m_brush1;
		private SolidBrush m_brush2;

		public UIPen(Color color1)
		{
			m_brush1 = new SolidBrush(color1);
			m_brush2 = null;
		}
		public UIPen(Color color1, Color color2)
		{
			m_brush1 = new SolidBrush(color1);
			m_brush2 = new SolidBrush(color2);
		}
		public void Dispose()
		{
			if (m_brush1 != null)
				m_brush1.Dispose();
			if (m_brush2 != null)
				m_brush2.Dispose();
			m_brush1 = m_brush2 = null;
		}

		public Color Color
		{
			get 
			{ 
				if(m_brush1 != null)
					return m_brush1.Color;
				return Color.Transparent;
			}
		}
		public Color Color2
		{
			get 
			{
				if (m_brush2 != null)
					return m_brush2.Color;
				return Color.Transparent;
			}
		}

		/// <summary>
		/// The end point is excluded: (5,2) to (5,10) fills x 5, rows 2 to 9, and the second brush
		/// fills the same rows at x 6. Lines that are neither vertical nor horizontal draw nothing.
		/// </summary>
		public void DrawLine(UIPaintEventArgs e, Point p1, Point p2)
		{
			if (p1.X == p2.X)
			{
				Rectangle rect = new Rectangle(p1.X, p1.Y, 1, p2.Y - p1.Y);
				rect.Intersect(e.Clip.Rectangle);
				e.Graphics.FillRectangle(m_brush1, rect);
				if (m_brush2 != null)
				{
					rect.Offset(1, 0);
					e.Graphics.FillRectangle(m_brush2, rect);
				}
			}
			else if (p1.Y == p2.Y)
			{
				Rectangle rect = new Rectangle(p1.X, p1.Y, p2.X - p1.X, 1);
				rect.Intersect(e.Clip.Rectangle);
				e.Graphics.FillRectangle(m_brush1, rect);
				if (m_brush2 != null)
				{
					rect.Offset(0, 1);
					e.Graphics.FillRectangle(m_brush2, rect);
				}
			}
		}
	}
}
