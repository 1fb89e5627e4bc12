// Replacement for the missing part of the Renvaren UI toolkit: namespace Renvaren.Controls.CommonControls
// (TouchPanel: a container painted with a gradient background, scrolled by dragging when its content is larger).
using System.Drawing;
using System.Windows.Forms;

namespace Renvaren.Controls.CommonControls
{
	public enum FillDirection
	{
		Horizontal = Drawing.FillDirection.Horizontal, Vertical = Drawing.FillDirection.Vertical, LeftToRight = Drawing.FillDirection.LeftToRight,
		RightToLeft = Drawing.FillDirection.RightToLeft, BottomToTop = Drawing.FillDirection.BottomToTop
	}

	public class GradientColor : Drawing.GradientColor
	{
		public GradientColor(Color startColor, Color endColor, FillDirection fillDirection)
			: base(startColor, endColor, (Drawing.FillDirection)fillDirection) { }
	}

	/// <summary>Where a TouchPanel's scroll bar sits and its range.</summary>
	public class ScrollBarProperties
	{
		public Rectangle Bounds { get; set; }
		public int Minimum { get; set; }
		public int Maximum { get; set; }
		public int LargeChange { get; set; }
		public int Value { get; set; }
	}

	public class TouchPanel : Panel
	{
		Point m_dragStart;
		Point m_scrollStart;
		bool m_dragging;

		public TouchPanel()
		{
			DoubleBuffered = true;
			HScrollBarProperties = new ScrollBarProperties();
			VScrollBarProperties = new ScrollBarProperties();
		}

		public GradientColor GradientBackColor { get; set; }
		public ScrollBarProperties HScrollBarProperties { get; private set; }
		public ScrollBarProperties VScrollBarProperties { get; private set; }

		protected override void OnPaintBackground(PaintEventArgs e)
		{
			base.OnPaintBackground(e);
			if (GradientBackColor != null && GradientBackColor.CanDraw)
				GradientBackColor.Draw(e.Graphics, ClientRectangle);
		}

		protected override void OnMouseDown(MouseEventArgs e)
		{
			base.OnMouseDown(e);
			m_dragging = true;
			m_dragStart = e.Location;
			m_scrollStart = new Point(HScrollBarProperties.Value, VScrollBarProperties.Value);
		}

		/// <summary>Dragging scrolls the children within the ranges of the scroll bar properties.</summary>
		protected override void OnMouseMove(MouseEventArgs e)
		{
			base.OnMouseMove(e);
			if (!m_dragging)
				return;
			int x = Clamp(m_scrollStart.X - (e.X - m_dragStart.X), HScrollBarProperties);
			int y = Clamp(m_scrollStart.Y - (e.Y - m_dragStart.Y), VScrollBarProperties);
			int dx = HScrollBarProperties.Value - x, dy = VScrollBarProperties.Value - y;
			if (dx == 0 && dy == 0)
				return;
			HScrollBarProperties.Value = x;
			VScrollBarProperties.Value = y;
			foreach (Control c in Controls)
				c.Location = new Point(c.Left + dx, c.Top + dy);
		}

		protected override void OnMouseUp(MouseEventArgs e)
		{
			base.OnMouseUp(e);
			m_dragging = false;
		}

		static int Clamp(int value, ScrollBarProperties bar)
		{
			return value < bar.Minimum ? bar.Minimum : value > bar.Maximum ? bar.Maximum : value;
		}
	}
}
