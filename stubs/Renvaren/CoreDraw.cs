// Replacement for the missing part of the Renvaren UI toolkit: Renvaren.CoreDraw, the low-level drawing calls
// the message box items use (rounded fills, blends, colour-keyed images, text measuring), on GDI+.
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Imaging;
using Renvaren.Drawing;

namespace Renvaren
{
	public static class CoreDraw
	{
		/// <summary>Corner flags as int values for ExtendDraw.FillRoundedRectangle.</summary>
		public enum RoundedCornerStyles
		{
			None = 0, TopLeft = 1, TopRight = 2, BottomLeft = 4, BottomRight = 8, All = 15
		}

		public static class ExtendDraw
		{
			public static void FillRoundedRectangle(Graphics g, Brush brush, Rectangle rc, int radius, int corners)
			{
				SmoothingMode mode = g.SmoothingMode;
				g.SmoothingMode = SmoothingMode.AntiAlias;
				using (GraphicsPath path = GraphicsEx.RoundedPath(rc, radius, (Drawing.RoundedCornerStyles)corners))
					g.FillPath(brush, path);
				g.SmoothingMode = mode;
			}

			public static void BlendRect(Graphics g, Rectangle rc, Color color)
			{
				GraphicsEx.BlendRectangle(g, rc, color);
			}

			/// <summary>Draws the image unscaled at x, y; pixels of the transparent colour are left out.</summary>
			public static void DrawImage(Graphics g, Bitmap image, int x, int y, Color transparent)
			{
				using (ImageAttributes attributes = new ImageAttributes())
				{
					attributes.SetColorKey(transparent, transparent);
					g.DrawImage(image, new Rectangle(x, y, image.Width, image.Height), 0, 0, image.Width, image.Height, GraphicsUnit.Pixel, attributes);
				}
			}

			public static Size MeasureString(Graphics g, string text, Font font, int width, bool multiline)
			{
				if (!multiline)
					return Size.Ceiling(g.MeasureString(text, font));
				return Size.Ceiling(g.MeasureString(text, font, width));
			}
		}
	}
}
