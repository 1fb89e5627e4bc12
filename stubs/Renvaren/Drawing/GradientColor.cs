// Replacement for the missing part of the Renvaren UI toolkit: Renvaren.Drawing.GradientColor, a two- or
// four-colour gradient fill (start -> end, or start -> middle1 | middle2 -> end split at a percentage).
using System.Drawing;
using System.Drawing.Drawing2D;

namespace Renvaren.Drawing
{
	public class GradientColor
	{
		public GradientColor(Color startColor, Color endColor, FillDirection fillDirection)
			: this(startColor, Color.Transparent, Color.Transparent, endColor, 50, 50, fillDirection) { }

		public GradientColor(Color startColor, Color middleColor1, Color middleColor2, Color endColor)
			: this(startColor, middleColor1, middleColor2, endColor, 50, 50, FillDirection.Vertical) { }

		public GradientColor(Color startColor, Color middleColor1, Color middleColor2, Color endColor, FillDirection fillDirection)
			: this(startColor, middleColor1, middleColor2, endColor, 50, 50, fillDirection) { }

		public GradientColor(Color startColor, Color middleColor1, Color middleColor2, Color endColor, int startOffset, int endOffset, FillDirection fillDirection)
		{
			StartColor = startColor;
			MiddleColor1 = middleColor1;
			MiddleColor2 = middleColor2;
			EndColor = endColor;
			StartOffset = startOffset;
			EndOffset = endOffset;
			FillDirection = fillDirection;
		}

		public Color StartColor { get; set; }
		public Color MiddleColor1 { get; set; }
		public Color MiddleColor2 { get; set; }
		public Color EndColor { get; set; }
		public int StartOffset { get; set; }
		public int EndOffset { get; set; }
		public FillDirection FillDirection { get; set; }

		/// <summary>False when every colour is transparent: nothing would be drawn.</summary>
		public bool CanDraw
		{
			get { return StartColor.A != 0 || EndColor.A != 0 || MiddleColor1.A != 0 || MiddleColor2.A != 0; }
		}

		public void Draw(Graphics g, Rectangle rc)
		{
			if (!CanDraw || rc.Width <= 0 || rc.Height <= 0)
				return;
			bool twoParts = MiddleColor1.A != 0 || MiddleColor2.A != 0;
			if (!twoParts)
			{
				FillPart(g, rc, StartColor, EndColor);
				return;
			}
			bool horizontal = FillDirection == FillDirection.Horizontal || FillDirection == FillDirection.RightToLeft;
			int length = horizontal ? rc.Width : rc.Height;
			int split = length * (StartOffset <= 0 || StartOffset >= 100 ? 50 : StartOffset) / 100;
			Rectangle first = horizontal ? new Rectangle(rc.X, rc.Y, split, rc.Height) : new Rectangle(rc.X, rc.Y, rc.Width, split);
			Rectangle second = horizontal ? new Rectangle(rc.X + split, rc.Y, rc.Width - split, rc.Height) : new Rectangle(rc.X, rc.Y + split, rc.Width, rc.Height - split);
			FillPart(g, first, StartColor, MiddleColor1);
			FillPart(g, second, MiddleColor2, EndColor);
		}

		void FillPart(Graphics g, Rectangle rc, Color from, Color to)
		{
			if (rc.Width <= 0 || rc.Height <= 0)
				return;
			float angle;
			switch (FillDirection)
			{
				case FillDirection.Horizontal: angle = 0f; break;
				case FillDirection.RightToLeft: angle = 180f; break;
				case FillDirection.BottomToTop: angle = 270f; break;
				default: angle = 90f; break;
			}
			// the brush rectangle is one pixel larger: GDI+ repeats the start colour on the last line otherwise
			Rectangle brushRect = new Rectangle(rc.X - 1, rc.Y - 1, rc.Width + 2, rc.Height + 2);
			using (LinearGradientBrush brush = new LinearGradientBrush(brushRect, from, to, angle))
			{
				if (FillDirection == FillDirection.FocalInner)
					brush.SetBlendTriangularShape(0.5f);
				g.FillRectangle(brush, rc);
			}
		}
	}
}
