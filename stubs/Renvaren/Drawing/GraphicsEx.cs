// Replacement for the missing part of the Renvaren UI toolkit: drawing helpers of namespace Renvaren.Drawing
// (GraphicsEx, ColorEx, BitmapEx, CircleDraw, BackBuffer) on GDI+; text goes through 042's Imaging.DrawTextHelper.
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Imaging;
using System.IO;
using TextHelper = Renvaren.Drawing.Imaging.DrawTextHelper;

namespace Renvaren.Drawing
{
	public static class GraphicsEx
	{
		/// <summary>Draws one line of text of a DrawAlignedString call (index = position of the line in the text).</summary>
		public delegate void DrawTextLine(Graphics g, string text, Font font, Brush brush, Rectangle bounds, int textIndex);

		static Size s_dpi;

		/// <summary>Screen resolution (96x96 when no screen can be asked).</summary>
		public static Size CurrentDpi
		{
			get
			{
				if (s_dpi.IsEmpty)
				{
					try
					{
						using (Graphics g = Graphics.FromHwnd(IntPtr.Zero))
							s_dpi = new Size((int)g.DpiX, (int)g.DpiY);
					}
					catch (Exception)
					{
						s_dpi = new Size(96, 96);
					}
				}
				return s_dpi;
			}
		}

		public static bool DrawAlignedString(this Graphics g, string text, Font font, Brush brush, Rectangle rc, Alignment alignment, DrawStringOptions options)
		{
			Rectangle ellipsis;
			return DrawAlignedString(g, text, font, brush, rc, alignment, options, out ellipsis);
		}

		/// <summary>Draws wrapped, aligned text; false when not all of it fits. ellipsisArea = where "..." was drawn.</summary>
		public static bool DrawAlignedString(Graphics g, string text, Font font, Brush brush, Rectangle rc, Alignment alignment, DrawStringOptions options, out Rectangle ellipsisArea)
		{
			Imaging.TextSelection selection = Imaging.TextSelection.Empty;
			return TextHelper.DrawAlignedString(g, text, font, brush, null, ref selection, rc, alignment, options, null, out ellipsisArea, null);
		}

		public static Size MeasureString(Graphics g, string text, Font font, int width)
		{
			return MeasureString(g, text, font, width, false);
		}

		public static Size MeasureString(Graphics g, string text, Font font, bool rightToLeft)
		{
			return MeasureString(g, text, font, int.MaxValue, rightToLeft);
		}

		/// <summary>Size of the text wrapped to width.</summary>
		public static Size MeasureString(Graphics g, string text, Font font, int width, bool rightToLeft)
		{
			if (string.IsNullOrEmpty(text))
				return new Size(0, font.Height);
			TextHelper.WrapTextData data = TextHelper.WrapText(g, text, font, width, rightToLeft, null);
			if (data == null || data.Lines == null)
				return Size.Ceiling(g.MeasureString(text, font));
			return new Size(data.Width, data.Height);
		}

		public static Size MeasureStringEx(Graphics g, string text, Font font)
		{
			return TextHelper.MeasureString(g, text, font);
		}

		public static void DrawStringEx(Graphics g, string text, Font font, Brush brush, int x, int y)
		{
			TextHelper.DrawString(g, text, font, brush, x, y);
		}

		public static void DrawImageEx(this Graphics g, Image image, int x, int y)
		{
			g.DrawImage(image, new Rectangle(x, y, image.Width, image.Height), 0, 0, image.Width, image.Height, GraphicsUnit.Pixel);
		}

		/// <summary>Draws the part srcRect of the image at x, y, unscaled.</summary>
		public static void DrawImageEx(this Graphics g, Image image, int x, int y, Rectangle srcRect)
		{
			g.DrawImage(image, new Rectangle(x, y, srcRect.Width, srcRect.Height), srcRect, GraphicsUnit.Pixel);
		}

		public static void DrawImageEx(this Graphics g, Image image, Rectangle destRect, Rectangle srcRect)
		{
			g.DrawImage(image, destRect, srcRect, GraphicsUnit.Pixel);
		}

		public static void DrawArc(Graphics g, Pen pen, RectangleF rc, float startAngle, float sweepAngle)
		{
			SmoothingMode mode = g.SmoothingMode;
			g.SmoothingMode = SmoothingMode.AntiAlias;
			g.DrawArc(pen, rc, startAngle, sweepAngle);
			g.SmoothingMode = mode;
		}

		/// <summary>Glassy fill: light upper half, the colour itself in the lower half.</summary>
		public static void DrawVistaGradient(Graphics g, Color color, Rectangle rc, FillDirection direction)
		{
			new GradientColor(Utility.ChangeColorBrightness(color, 0.5f), Utility.ChangeColorBrightness(color, 0.2f),
				color, Utility.ChangeColorBrightness(color, -0.1f), 50, 50, direction).Draw(g, rc);
		}

		/// <summary>Fills the rectangle with a colour whose alpha blends it over what is there.</summary>
		public static void BlendRectangle(Graphics g, Rectangle rc, Color color)
		{
			using (SolidBrush brush = new SolidBrush(color))
				g.FillRectangle(brush, rc);
		}

		public static Region RoundedRegion(int x, int y, int width, int height, int radius, RoundedCornerStyles corners)
		{
			using (GraphicsPath path = RoundedPath(new Rectangle(x, y, width, height), radius, corners))
				return new Region(path);
		}

		internal static GraphicsPath RoundedPath(Rectangle rc, int radius, RoundedCornerStyles corners)
		{
			GraphicsPath path = new GraphicsPath();
			int d = Math.Min(radius * 2, Math.Min(rc.Width, rc.Height));
			if (d <= 0 || corners == RoundedCornerStyles.None)
			{
				path.AddRectangle(rc);
				return path;
			}
			if ((corners & RoundedCornerStyles.TopLeft) != 0) path.AddArc(rc.X, rc.Y, d, d, 180, 90);
			else path.AddLine(rc.X, rc.Y, rc.X, rc.Y);
			if ((corners & RoundedCornerStyles.TopRight) != 0) path.AddArc(rc.Right - d, rc.Y, d, d, 270, 90);
			else path.AddLine(rc.Right, rc.Y, rc.Right, rc.Y);
			if ((corners & RoundedCornerStyles.BottomRight) != 0) path.AddArc(rc.Right - d, rc.Bottom - d, d, d, 0, 90);
			else path.AddLine(rc.Right, rc.Bottom, rc.Right, rc.Bottom);
			if ((corners & RoundedCornerStyles.BottomLeft) != 0) path.AddArc(rc.X, rc.Bottom - d, d, d, 90, 90);
			else path.AddLine(rc.X, rc.Bottom, rc.X, rc.Bottom);
			path.CloseFigure();
			return path;
		}
	}

	public static class ColorEx
	{
		public static Color FromArgb(int alpha, int red, int green, int blue)
		{
			return Color.FromArgb(alpha, red, green, blue);
		}

		public static Color FromColor(int alpha, Color color)
		{
			return Color.FromArgb(alpha, color);
		}
	}

	/// <summary>Bitmaps that do not keep their source stream or file open, optionally scaled.</summary>
	public static class BitmapEx
	{
		public static Bitmap FromStream(Stream stream)
		{
			using (Image image = Image.FromStream(stream))
				return new Bitmap(image);
		}

		public static Bitmap FromStream(Stream stream, SizeF scale)
		{
			using (Image image = Image.FromStream(stream))
				return Scale(image, scale);
		}

		public static Bitmap FromArray(byte[] data)
		{
			using (MemoryStream stream = new MemoryStream(data))
				return FromStream(stream);
		}

		public static Bitmap FromArray(byte[] data, SizeF scale)
		{
			using (MemoryStream stream = new MemoryStream(data))
				return FromStream(stream, scale);
		}

		public static Bitmap FromFile(string fileName)
		{
			return FromArray(File.ReadAllBytes(fileName));
		}

		public static Bitmap FromFile(string fileName, SizeF scale)
		{
			return FromArray(File.ReadAllBytes(fileName), scale);
		}

		public static Bitmap Create(int width, int height, PixelFormatEx format)
		{
			return new Bitmap(width, height, (PixelFormat)format);
		}

		static Bitmap Scale(Image image, SizeF scale)
		{
			if (float.IsInfinity(scale.Width) || float.IsInfinity(scale.Height) || scale.Width <= 0 || scale.Height <= 0)
				return new Bitmap(image);
			return new Bitmap(image, Math.Max(1, (int)(image.Width * scale.Width)), Math.Max(1, (int)(image.Height * scale.Height)));
		}
	}

	/// <summary>Rounded-corner templates for the element brushes.</summary>
	public static class CircleDraw
	{
		/// <summary>For each RegionQuadrant, the part of a radius x radius square (at 0,0) outside the quarter circle.</summary>
		public static Region[] CalculateClipRegions(int radius)
		{
			Region[] regions = new Region[4];
			int d = radius * 2;
			Rectangle[] circles = { new Rectangle(0, 0, d, d), new Rectangle(-radius, 0, d, d), new Rectangle(-radius, -radius, d, d), new Rectangle(0, -radius, d, d) };
			for (int i = 0; i < 4; i++)
			{
				regions[i] = new Region(new Rectangle(0, 0, radius, radius));
				using (GraphicsPath path = new GraphicsPath())
				{
					path.AddEllipse(circles[i]);
					regions[i].Exclude(path);
				}
			}
			return regions;
		}

		/// <summary>Top-left corner (radius x radius): transparent outside the circle, border ring, then back colour inside.</summary>
		public static Bitmap CreateCornerTemplateBmp(int radius, Color backColor, Color borderColor, int borderWidth)
		{
			Bitmap bmp = new Bitmap(Math.Max(1, radius), Math.Max(1, radius), PixelFormat.Format32bppArgb);
			using (Graphics g = Graphics.FromImage(bmp))
			{
				g.Clear(Color.Transparent);
				g.SmoothingMode = SmoothingMode.AntiAlias;
				int d = radius * 2;
				if (borderWidth > 0 && borderColor.A != 0)
				{
					using (SolidBrush border = new SolidBrush(borderColor))
						g.FillEllipse(border, 0, 0, d, d);
				}
				else
					borderWidth = 0;
				using (SolidBrush back = new SolidBrush(backColor))
					g.FillEllipse(back, borderWidth, borderWidth, d - 2 * borderWidth, d - 2 * borderWidth);
			}
			return bmp;
		}
	}

	/// <summary>An off-screen buffer kept by BackBufferManager (the code only keeps and disposes it).</summary>
	public class BackBuffer : IDisposable
	{
		public bool IsDisposed { get; private set; }

		public void Dispose()
		{
			IsDisposed = true;
		}
	}
}
