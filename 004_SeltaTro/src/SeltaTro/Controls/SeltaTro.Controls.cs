namespace SeltaTro.Controls 
{
	using System;
	using System.Runtime.InteropServices;
	using System.Diagnostics;

	using System.Drawing;
	using System.Drawing.Drawing2D;	
	using System.IO;
	using OpenNETCF.Drawing.Imaging;
	using System.Windows.Forms;

	/// <summary>
	/// Provides the GraphicsExtension class which contains extension members to the Graphics class 
	/// that allows distinctions to be made between OpenNETCF Smart Device Framework implementation, 
	/// the .NET CF and the desktop .NET framework. 
	/// </summary>
	public static class GraphicsExtension
	{
		private const int curDPI = 96;

		private static Point[] CreateArc (	float StartAngle, 
											float SweepAngle, 
											int PointsInArc, 
											int Radius, 
											int xOffset, 
											int yOffset, 
											int LineWidth) 
		{
			// The point count is clamped to 0..360. At 0 the array is empty and the loop body
			// never runs, so no division by zero happens.
			if (PointsInArc < 0)
				PointsInArc = 0;
			if (PointsInArc > 360)
				PointsInArc = 360;

			// Twice the point count: the first half holds the outer edge, the second half the
			// inner edge, Radius - LineWidth in from it.
			Point [] outPut = new Point [PointsInArc * 2];

			int x1, y1, x2, y2;
			float angle;
			double theta;

			for (int i = 0; i < PointsInArc; ++i)
			{
				// Angle 0 points straight up and angles grow clockwise, because x uses Sin and y
				// uses Cos. For example, StartAngle 0, SweepAngle 90 and 10 points gives steps of
				// 9 degrees. The last point lands at 81, not 90, because i stops at PointsInArc -
				// 1.
				angle = StartAngle + (SweepAngle / PointsInArc * i);
				theta = (angle * (Math.PI / 180));

				x1 = (int) (Radius * Math.Sin (theta));
				y1 = (int) (Radius * Math.Cos (theta));

				x2 = (int) ((Radius - LineWidth) * Math.Sin (theta));
				y2 = (int) ((Radius - LineWidth) * Math.Cos (theta));

				x1 += Radius + xOffset;
				// y is subtracted from Radius because screen y grows downward. With Radius 10 and
				// no offset, angle 0 maps to (10, 0), the top of a circle whose bounding box
				// starts at the offset.
				y1 =  Radius - y1 + yOffset;
				x2 += Radius + xOffset;
				y2 =  Radius - y2 + yOffset;

				outPut [i] = new Point (x1, y1);
				// The inner edge is stored in reverse order so the array traces outer edge
				// forward, then inner edge back, forming one closed band outline.
				outPut [PointsInArc * 2 - (i + 1)] = new Point (x2, y2);
			}

			return (outPut);
		}

		/// <summary>
		/// Draws the arc.
		/// </summary>
		/// <param name="graphics">The graphics.</param>
		/// <param name="pen">The pen.</param>
		/// <param name="x">The x.</param>
		/// <param name="y">The y.</param>
		/// <param name="width">The width.</param>
		/// <param name="height">The height.</param>
		/// <param name="startAngle">The start angle.</param>
		/// <param name="sweepAngle">The sweep angle.</param>
		public static void DrawArc (	this Graphics graphics,
										Pen pen,
										int x,
										int y,
										int width,
										int height,
										int startAngle,
										int sweepAngle) 
		{
			// CreateArc's angle 0 points up and DrawArc's points right, hence the 90. Its circle of
			// radius width / 2 is scaled to the height, and with no line width it traces the arc alone.
			Point [] pts = CreateArc (startAngle + 90, sweepAngle, 360, width / 2, x, y, 0);
			if (width > 0)
				for (int i = 0; i < pts.Length; ++i)
					pts [i].Y = y + (pts [i].Y - y) * height / width;
			graphics.DrawLines(pen, pts);
		}
		
		/// <summary>
		/// Fills the rounded textured rectangle.
		/// </summary>
		/// <param name="graphics">The graphics.</param>
		/// <param name="border">The border.</param>
		/// <param name="texture">The texture.</param>
		/// <param name="rectangle">The rectangle.</param>
		/// <param name="ellipseSize">Size of the ellipse.</param>
		public static void FillRoundedTexturedRectangle (this Graphics graphics, Pen border, Bitmap texture, Rectangle rectangle, Size ellipseSize)
		{
			if (System.Environment.OSVersion.Platform == PlatformID.WinCE)
			{
				GraphicsCE.FillRoundedTexturedRectangle (graphics, border, texture, rectangle, ellipseSize);
			}
			else
			{
				graphics.FillRectangle (new SolidBrush (Color.White), rectangle);
				graphics.DrawRectangle (border, new Rectangle (rectangle.X, rectangle.Y, rectangle.Width - 1, rectangle.Height - 1));
			}
		}

		/// <summary>
		/// Fills the rounded rectangle.
		/// </summary>
		/// <param name="graphics">The graphics.</param>
		/// <param name="border">The border.</param>
		/// <param name="color">The color.</param>
		/// <param name="rectangle">The rectangle.</param>
		/// <param name="ellipseSize">Size of the ellipse.</param>
		public static void FillRoundedRectangle (this Graphics graphics, Pen border, Color color, Rectangle rectangle, Size ellipseSize)
		{
			if (System.Environment.OSVersion.Platform == PlatformID.WinCE)
			{
				GraphicsCE.FillRoundedRectangle (graphics, border, color, rectangle, ellipseSize);
			}
			else
			{
				using (SolidBrush brsh = new SolidBrush (color))
				{
					graphics.FillRectangle (brsh, rectangle);
				}
				graphics.DrawRectangle (border, new Rectangle (rectangle.X, rectangle.Y, rectangle.Width - 1, rectangle.Height - 1));
			}
		}

		/// <summary>
		/// Directions in which the FillRectangle method should gradient fill.
		/// </summary>
		public enum FillDirection	{LeftToRight = 0x00, TopToBottom = 0x01};

		/// <summary>
		/// Specifies that a gradient fill should be applied horizontally
		/// </summary>
		public const int GRADIENT_FILL_RECT_H = 0x00000000;

		/// <summary>
		/// Specifies that a gradient fill should be applied vertically
		/// </summary>
		public const int GRADIENT_FILL_RECT_V = 0x00000001;

		/// <summary>
		/// Gradient fills the rectangle.
		/// </summary>
		/// <param name="gr">Graphics</param>
		/// <param name="rc">Rectangle.</param>
		/// <param name="GradientEnd">Gradient end Color.</param>
		/// <param name="GradientStart">Gradient start Color.</param>
		/// <param name="fillDir">Direction of the gradient.</param>
		public static void GradientFill (this Graphics gr, Rectangle rc, Color GradientStart, Color GradientEnd, FillDirection fillDir)
		{
			if (System.Environment.OSVersion.Platform == PlatformID.WinCE)
			{
				GraphicsCE.GradientFill(gr, rc, GradientStart, GradientEnd, (GraphicsCE.FillDirection)fillDir);
			}
			else
			{
				using (SolidBrush brsh = new SolidBrush (GradientEnd))
				{
					gr.FillRectangle (brsh, rc);
				}
			}
		}

		/// <summary>
		/// Create a rotated font
		/// </summary>
		/// <param name="font"></param>
		/// <param name="angleInDegrees"></param>
		/// <returns></returns>
		private static Font CreateRotatedFont (Font font, int angleInDegrees)
		{
			Microsoft.WindowsCE.Forms.LogFont lf = new Microsoft.WindowsCE.Forms.LogFont ();
			// A negative LOGFONT height asks for character height rather than cell height.
			// Font.Size is used as given, with no DPI scaling.
			lf.Height = (int)(-1f * font.Size);
			// LOGFONT escapement and orientation are given in tenths of a degree, so 90 degrees
			// becomes 900.
			lf.Escapement = angleInDegrees * 10;
			lf.Orientation = lf.Escapement;
			lf.FaceName = font.Name;
			lf.CharSet = Microsoft.WindowsCE.Forms.LogFontCharSet.Default;
			lf.OutPrecision = Microsoft.WindowsCE.Forms.LogFontPrecision.Default;
			lf.ClipPrecision = Microsoft.WindowsCE.Forms.LogFontClipPrecision.Default;
			lf.Quality = Microsoft.WindowsCE.Forms.LogFontQuality.ClearType;
			lf.PitchAndFamily = Microsoft.WindowsCE.Forms.LogFontPitchAndFamily.Default;

			return Font.FromLogFont (lf);
		}


		/// <summary>
		/// Draw 3D Text using the specified Graphics object.
		/// </summary>
		/// <param name="gr">Graphics object used as a drawing surface</param>
		/// <param name="s">String to draw.</param>
		/// <param name="font">Font for the text.</param>
		/// <param name="brush">Brush to render the text with.</param>
		/// <param name="layoutRectangle">Area in which the text should be rendered.</param>
		/// <param name="align">Position of the text.</param>
		/// <param name="style">Style of the text.</param>
		/// <param name="depth">2D or 3D.</param>
		/// <param name="highlight">Hilight Color.</param>
		/// <param name="shadow">Shadow Color.</param>
		public static void Draw3DText (	this Graphics gr, 
										string s, 
										Font font, 
										Brush brush, 
										Rectangle layoutRectangle,
										TextAlignment align, 
										TextStyle style, 
										int depth,
										Color highlight,
										Color shadow,
										int Rotation)
		{
			if (String.IsNullOrEmpty(s) || font == null)
				return;

			Font drawFont;
			// Only positive rotations on Windows CE take the LogFont path. Elsewhere, and for zero
			// or negative angles, an unrotated copy of the font is drawn. Either way this method
			// owns drawFont and disposes it in the finally block.
			if (System.Environment.OSVersion.Platform == PlatformID.WinCE && Rotation > 0)
				drawFont = CreateRotatedFont (font, Rotation);
			else
				drawFont = new Font (font.Name, font.Size, font.Style);

			StringFormat sf = new StringFormat (StringFormatFlags.NoWrap | StringFormatFlags.NoClip);

			Brush shadowBrush = new SolidBrush(shadow);

			try
			{
				SizeF stringSize = gr.MeasureString (s, drawFont);

				// Width / 2 and Height / 2 are integer divisions, so odd sizes lose half a pixel.
				// For example, a width of 101 with text 40 wide gives left = 50 - 20 = 30.
				float left = (layoutRectangle.Width / 2) - (stringSize.Width / 2.0f);
				float top = (layoutRectangle.Height / 2) - (stringSize.Height / 2.0f);

				float x = left + layoutRectangle.X;
				float y = top + layoutRectangle.Y;

				// Edge alignments keep depth pixels of margin, so the offset copies drawn at
				// +depth and -depth stay inside the rectangle. Any alignment not listed stays
				// centred.
				switch (align) 
				{
					case TextAlignment.BottomCenter:
						y = layoutRectangle.Height - stringSize.Height - depth + layoutRectangle.Y;
						break;
					case TextAlignment.BottomLeft:
						y = layoutRectangle.Height - stringSize.Height - depth + layoutRectangle.Y;
						x = depth + layoutRectangle.X;
						break;
					case TextAlignment.BottomRight:
						y = layoutRectangle.Height - stringSize.Height - depth + layoutRectangle.Y;
						x = layoutRectangle.Width -stringSize.Width - depth + layoutRectangle.X;
						break;
					case TextAlignment.CenterLeft:
						x = depth + layoutRectangle.X;
						break;
					case TextAlignment.CenterRight:
						x = layoutRectangle.Width - stringSize.Width - depth + layoutRectangle.X;
						break;
					case TextAlignment.TopCenter:
						y = depth + layoutRectangle.Y;
						break;
					case TextAlignment.TopLeft:
						y = depth + layoutRectangle.Y;
						x = depth + layoutRectangle.X;
						break;
					case TextAlignment.TopRight:
						y = depth + layoutRectangle.Y;
						x = layoutRectangle.Width - stringSize.Width - depth + layoutRectangle.X;
						break;
				}
				
				if (style == TextStyle.Raised || style == TextStyle.Recessed ) 
				{
					// For Raised the colours are swapped: the shadow colour is drawn at +depth and
					// the highlight at -depth. Recessed uses them as given. The top copy is drawn
					// last so it covers both offset copies.
					Color shadowColor = highlight;
					Color highlightColor = shadow;
					
					if (style == TextStyle.Recessed)
					{
						shadowColor = shadow;
						highlightColor = highlight;	
					}

					Brush hbrush = new SolidBrush(highlightColor);

					try
					{
						gr.DrawString (s, drawFont, hbrush, x + (float)depth, y + (float)depth, sf);
					}
					finally
					{
						if (hbrush != null)
                            hbrush.Dispose();
					}

					hbrush = new SolidBrush(shadowColor);

					try
					{
						gr.DrawString (s, drawFont, hbrush, x - (float)depth, y - (float)depth, sf);
					}
					finally
					{
						if (hbrush != null)
                            hbrush.Dispose();
					}

					// This draw uses no StringFormat, and the unconditional draw below paints the
					// main text a second time with the format.
					gr.DrawString (s, drawFont, brush, x, y);
				}

				if (style == TextStyle.Shadow) 
				{
					// The shadow copy must be drawn before the main text so the text lies on top
					// of it.
					gr.DrawString (s, drawFont, shadowBrush, x + (float)depth, y + (float)depth, sf);
				}

				gr.DrawString (s, drawFont, brush, x, y, sf);
			}
			finally
			{
				sf.Dispose ();
				shadowBrush.Dispose ();
				drawFont.Dispose ();
			}
		}

		/// <summary>
		/// Draws a 3D colored line between two points. 
		/// </summary>
		/// <param name="g">Graphics object used to draw the line.</param>
		/// <param name="x1">The x-coordinate of the first point.</param>
		/// <param name="y1">The y-coordinate of the first point.</param>
		/// <param name="x2">The x-coordinate of the second point.</param>
		/// <param name="y2">The y-coordinate of the second point.</param>
		/// <param name="Width">Width of the line, in pens.</param>
		/// <param name="Color">Interior color.</param>
		/// <param name="HighlightColor">Color of the bevel.</param>
		/// <param name="ShadowColor">Color of the shadow.</param>
		public static void Draw3DLine (	this Graphics g, 
										int x1, 
										int y1, 
										int x2, 
										int y2, 
										int Width, 
										Color Color, 
										Color HighlightColor, 
										Color ShadowColor)
		{
			// A zero-length line has no direction to choose an offset from, so equal endpoints
			// throw.
			if (x1 == x2 && y1 == y2)
				throw (new System.Exception ("Cannot draw 3D line"));

			Pen hilight = new Pen(HighlightColor);
			Pen it = new Pen(Color, (float)Width);
			Pen shadow = new Pen(ShadowColor);

			try
			{
				// The highlight is one pixel wide on the given line. The body starts 1 pixel
				// further along the offset axis, and the shadow sits Width + 1 away, after the
				// body. For example, a horizontal line at y = 10 with Width 3 puts the shadow at y
				// = 14.
				if (y1 == y2)
				{ // Horizontal
					g.DrawLine(hilight, x1, y1, x2, y2 );
					g.DrawLine(it, x1, y1+1, x2, y2+1 );
					g.DrawLine(shadow, x1, y1+Width+1, x2, y2+Width+1 );
				}
				else if (x1 == x2)
				{ // vertical
					g.DrawLine(hilight, x1, y1, x2, y2 );
					g.DrawLine(it, x1+1, y1, x2+1, y2 );
					g.DrawLine(shadow, x1+Width+1, y1, x2+Width+1, y2 );
				}
				else
				{ // oblique
					g.DrawLine(hilight, x1, y1, x2, y2 );
					g.DrawLine(it, x1+1, y1+1, x2+1, y2+1 );
					g.DrawLine(shadow, x1+Width+1, y1+Width+1, x2+Width+1, y2+Width+1 );
				}
			}
			finally
			{
				hilight.Dispose ();
				it.Dispose ();
				shadow.Dispose ();
			}
		}


		/// <summary>
		/// Draws a 3D-style border on the specified Graphics object.
		/// </summary>
		/// <param name="g">Graphics object used to draw the 3D border.</param>
		/// <param name="rect">Area that bounds the 3D border.</param>
		/// <param name="BorderWidth">Thickness of the border.</param>
		/// <param name="BorderColor">Color of the border.</param>
		public static Rectangle Draw3DBorder (	this Graphics g, 
												Rectangle rect, 
												int BorderWidth, 
												Color BorderColor)
		{
			if (BorderWidth > 0 && BorderColor != Color.Transparent)
			{
				// Order matters. Each DrawBevel call shrinks rect through ref, so the outer light
				// edge, the coloured band and the inner dark edge nest one inside another.
				DrawBevel (g, ref rect, Color.White, Color.DimGray, 1);
				DrawBevel (g, ref rect, BorderColor, BorderColor, BorderWidth);
				DrawBevel (g, ref rect, Color.DimGray, Color.White, 1);
				
				// rect has already been shrunk by all three bevels. Taking BorderWidth off again
				// gives an even smaller client area than the bevels left.
				return new Rectangle (	rect.X, 
										rect.Y, 
										rect.Width - BorderWidth, 
										rect.Height - BorderWidth - 1);
			}
			else
				return rect;
		}

		/// <summary>
		/// Draws a quad sides.
		/// </summary>
		/// <param name="g">Graphics object used to draw sides.</param>
		/// <param name="rect">Rectangle of the quad.</param>
		/// <param name="ULColor">Upper left color.</param>
		/// <param name="LRColor">Lower right color.</param>
		private static void DrawSides (	Graphics g, 
										Rectangle rect, 
										Color ULColor, 
										Color LRColor)
		{
			Pen pen = new Pen(ULColor);

			try
			{
				// The bottom and the far vertical end use rect.Y + rect.Height - 1, the true
				// bottom edge of the rectangle.
				g.DrawLine (pen, rect.X, rect.Y, rect.X, rect.Y+rect.Height-1);
				g.DrawLine (pen, rect.X, rect.Y, rect.X+rect.Width-1, rect.Y);

				pen.Color = LRColor;
				g.DrawLine (pen, rect.X+rect.Width-1, rect.Y, rect.X+rect.Width-1, rect.Y+rect.Height-1);
				g.DrawLine (pen, rect.X, rect.Y+rect.Height-1, rect.X+rect.Width-1, rect.Y+rect.Height-1);
			}
			finally
			{
				pen.Dispose ();
			}
		}

		/// <summary>
		/// Draws a 3D bevel.
		/// </summary>
		/// <param name="g">Graphics object used to draw the bevel.</param>
		/// <param name="rect">Rectangle ref of the bevel.</param>
		/// <param name="ULColor">Upper left color.</param>
		/// <param name="LRColor">Lower right color.</param>
		/// <param name="Width">Thickness of the bevel.</param>
		private static void DrawBevel (	Graphics g, 
										ref Rectangle rect, 
										Color ULColor, 
										Color LRColor, 
										int Width)
		{
			for(int i = 0; i < Width; i++) 
			{
				DrawSides (g, rect, ULColor, LRColor);
				rect.X += 1;                                        
				rect.Y += 1;                                        
				// Width loses 2 per pass, one for each side. Height also loses 2, so each ring's
				// bottom line sits one pixel above the previous one.
				rect.Width -= 2;                
				rect.Height -= 2;      
			}
		}

		/// <summary>
		/// Brightens a color.
		/// </summary>
		/// <param name="inColor">Color to brighten.</param>
		/// <param name="correctionFactor">Correction factor.</param>
		public static Color Lighten (this Color inColor, double correctionFactor)
		{
			double r = (double)inColor.R;
			double g = (double)inColor.G;
			double b = (double)inColor.B;

			// A negative factor darkens by scaling toward 0; for example, -0.25 scales each
			// channel by 0.75. A positive factor moves each channel toward 255 by that fraction;
			// for example, 0.5 turns 100 into 177. Factors outside -1..1 give channels outside
			// 0..255, and Color.FromArgb throws on those. Alpha is not kept.
			if (correctionFactor < 0)
			{
				correctionFactor = 1 + correctionFactor;
				r *= correctionFactor;
				g *= correctionFactor;
				b *= correctionFactor;
			}   
			else
			{
				r = (255-r)* correctionFactor + r;
				g = (255-g)* correctionFactor + g;
				b = (255-b)* correctionFactor + b;
			}

			return Color.FromArgb((int)r,(int)g,(int)b);
		}

		/// <summary>
		/// Draws the image with transparency similar to .NET CF.
		/// </summary>
		/// <param name="g">Graphics object used to draw the image.</param>
		/// <param name="image">Bitmap to draw.</param>
		/// <param name="rect">Rectangle bounding the image.</param>
		/// <remarks>Uses the color at 0, 0 as the transparent color.</remarks>
		public static void DrawImageWithTransparency(	this Graphics g,
														Bitmap image,
														Rectangle rect)
		{
			if (image != null)
			{
				try
				{
					// The top-left pixel sets the key colour. Any failure, including an empty
					// bitmap, is swallowed and nothing is drawn.
					Color TransparentColor = image.GetPixel (0, 0);
					GraphicsExtension.DrawImageWithTransparency (g, image, rect, TransparentColor);
				}
				catch {}	
			}
		}
		
		/// <summary>
		/// Draw an image with given, transparent color.
		/// </summary>
		/// <param name="g">Graphics surface.</param>
		/// <param name="image">Image to draw.</param>
		/// <param name="rect">Rectangle bounding image.</param>
		/// <param name="TransparentColor">Color to treat as transparent.</param>
		public static void DrawImageWithTransparency (	this Graphics g, 
														Image image, 
														Rectangle rect,
														Color TransparentColor)
		{
			System.Drawing.Imaging.ImageAttributes attrb = new System.Drawing.Imaging.ImageAttributes();

			try
			{
				// Using one colour as both the low and the high key makes only that exact colour
				// transparent.
				attrb.SetColorKey (TransparentColor, TransparentColor);
				g.DrawImage (image, rect, 0, 0, image.Width, image.Height, GraphicsUnit.Pixel, attrb);
			}
			finally
			{
				attrb.Dispose ();
			}
		}

		/// <summary>
		/// Draw PNG image on a given surface.
		/// </summary>
		/// <param name="g">Graphics surface.</param>
		/// <param name="image">Image to draw.</param>
		/// <param name="rect">Rectangle bounding the image.</param>
		/// <param name="align">Alignment type.</param>
		public static void DrawPNGImage (	this Graphics g,
											Image image,
											Rectangle rect,
											ImageAlignmant align)
		{
			byte [] buf;

			MemoryStream ms = new MemoryStream ();

			try 
			{
				image.Save (ms, System.Drawing.Imaging.ImageFormat.Png);

				buf = ms.ToArray ();

				g.DrawPNGImage (buf, rect, align);
			}
			finally
			{
				if (ms != null)
                    ms.Dispose();
			}
		}

		/// <summary>
		/// Draw PNG image on a given surface.
		/// </summary>
		/// <param name="g">Graphics surface.</param>
		/// <param name="pbBuf">PNG bitmap buffer.</param>
		/// <param name="rect">Rectangle bounding the image.</param>
		/// <param name="align">Alignment type.</param>
		public static void DrawPNGImage (	this Graphics g,
											byte [] pbBuf,
											Rectangle rect,
											ImageAlignmant align)
		{
			// The image is decoded with the COM imaging factory created from this CLSID. That path
			// exists only where that COM class is registered.
			Type t = Type.GetTypeFromCLSID (new Guid ("327ABDA8-072B-11D3-9D7B-0000F81EF32E"));

			IImagingFactory ig = (IImagingFactory) System.Activator.CreateInstance(t);

			uint c = (uint)pbBuf.Length;
			
			IImage ii;

			ig.CreateImageFromBuffer(pbBuf,c,BufferDisposalFlag.BufferDisposalFlagNone,out ii);

			IntPtr hdc =  g.GetHdc ();

			try
			{
				ImageInfo ifo;
				ii.GetImageInfo(out ifo);
				
				Rectangle dstRect = new Rectangle ();

				// h and v centre the image inside rect. The Top, Bottom, Left and Right cases use
				// 4 or 2 pixel margins measured from rect.X or rect.Y.
				int h = rect.X + rect.Width / 2 - (int)(ifo.Width / 2);
				int v = rect.Y + rect.Height / 2 - (int)(ifo.Height / 2);
				  
				switch (align)
				{
					case ImageAlignmant.Top:
						dstRect.X = h;
						dstRect.Y = rect.Y + 4;
						break;
					
					case ImageAlignmant.Bottom:
						dstRect.X = h;
						dstRect.Y = rect.Y + rect.Height - 4 - (int)ifo.Height;
						break;
					
					case ImageAlignmant.Left:
						dstRect.X = rect.X + 4;
						dstRect.Y = v;
						break;
					
					case ImageAlignmant.Right:
						dstRect.X = rect.X + rect.Width - 2 - (int)ifo.Width;
						dstRect.Y = v;
						break;

					default:
						dstRect.X = h;
						dstRect.Y = v;
						break;
				}

				// The native draw takes a RECT with right and bottom edges, so Width and Height
				// carry the far edge here, not the size. Clamping X and Y to at least 4 afterwards
				// leaves the far edge unchanged, so a clamped image is squeezed rather than
				// shifted.
				dstRect.Width = dstRect.X + (int)ifo.Width;
				dstRect.Height = dstRect.Y + (int)ifo.Height;

				if (dstRect.X < 4)
					dstRect.X = 4;
				if (dstRect.Y < 4)
					dstRect.Y = 4;

				ii.Draw(hdc,ref dstRect, IntPtr.Zero);
			}
			finally
			{
				// The HDC must be released before the Graphics object is used again, even if
				// decoding info or drawing fails.
				g.ReleaseHdc (hdc);
			}
		}

		/// <summary>
		/// Performs an AlphaBlend operation. For non-CE platforms, the image is drawn with a black frame.
		/// </summary>
		/// <param name="gxBuffer">Graphics surface.</param>
		/// <param name="image">Image to blend.</param>
		/// <param name="srcRect">Source rectangle.</param>
		/// <param name="dstRect">Destination rectangle.</param>
		/// <returns></returns>
		public static int AlphaBlend (	this Graphics gxBuffer, 
										Image image, 
										Rectangle srcRect, 
										Rectangle dstRect)
		{
			int reval = 0;

			if (System.Environment.OSVersion.Platform == PlatformID.WinCE)
			{
				// The source is blended at full constant alpha, so only its per-pixel alpha
				// applies. The return value from the native call is dropped here, so
				// this always returns 0.
				GraphicsCE.AlphaBlend (gxBuffer, 
										image, 
										srcRect, 
										dstRect, 
										(byte)GraphicsCE.SourceConstantAlpha.Opaque, 
										(byte)GraphicsCE.AlphaFormat.AC_SRC_ALPHA);
			}
			else
			{
				gxBuffer.DrawImage (image, dstRect, srcRect, GraphicsUnit.Pixel);
				using (Pen p = new Pen (Color.Black))
				{
					gxBuffer.DrawRectangle (p, dstRect);
				}
			}
			return reval;
		}

		/// <summary>
		/// Equivalent to the DrawLine (Pen, Point, Point) method in .NET CF.
		/// </summary>
		/// <param name="g">Graphics surface.</param>
		/// <param name="pen">Pen to draw with.</param>
		/// <param name="pt1">Start point.</param>
		/// <param name="pt2">End point.</param>
		public static void DrawLine (	this Graphics g, 
										Pen pen, 
										Point pt1, 
										Point pt2) 
		{
			g.DrawLine (pen, pt1.X, pt1.Y, pt2.X, pt2.Y);
		}

		/// <summary>
		/// Sends the specified key or keys to perhaps the current application.
		/// </summary>
		/// <param name="Keys"></param>
		/// <remarks>Does nothing on the desktop (Win32NT).</remarks>
		public static void SendKeys (string Keys)
		{
			if (System.Environment.OSVersion.Platform != PlatformID.Win32NT)
			{
				// The escaped copy is what gets sent, so + ~ ^ % ( ) go out as literal keys.
				// A null Keys throws at Replace before the
				// empty check runs.
				string send_keys = Keys.Replace ("+", "{+}");
				send_keys = send_keys.Replace ("~", "{~}");
				send_keys = send_keys.Replace ("^", "{^}");
				send_keys = send_keys.Replace ("%", "{%}");
				send_keys = send_keys.Replace ("(", "{(}");
				send_keys = send_keys.Replace (")", "{)}");

				if (!String.IsNullOrEmpty(Keys))
                    OpenNETCF.Windows.Forms.SendKeys.Send (send_keys);
			}
		}

	}

	/// <summary>
	/// Provides graphics methods that support Windows CE exclusively.
	/// </summary>
	public static class GraphicsCE
	{
		// Pen-Types
		// Cosmetic Pen (needs less performance)
		private const int PS_SOLID = 0x00000000;
		private const int PS_DASH = 0x00000001;

		/// <summary>
		/// Specifies that a gradient fill should be applied horizontally
		/// </summary>
		public const int GRADIENT_FILL_RECT_H = 0x00000000;

		/// <summary>
		/// Specifies that a gradient fill should be applied vertically
		/// </summary>
		public const int GRADIENT_FILL_RECT_V = 0x00000001;

		// 32-bit RGB Color Reference is byte flipped.
		private static uint GetColorRef (Color value)
		{
			// GDI COLORREF packs the bytes as 0x00BBGGRR, the reverse of Color's ARGB order. Alpha
			// is dropped.
			return ((uint)value.B << 16) | ((uint)value.G << 8) | ((uint)value.R);
		}

		[DllImport("coredll.dll", EntryPoint = "CreatePen")]
		extern static IntPtr CreatePen(int fnPenStyle, int nWidth, uint crColor);

		[DllImport("coredll.dll", EntryPoint = "SetBrushOrgEx")]
		extern static int SetBrushOrgEx (	IntPtr hdc, 
											int nXOrg, 
											int nYOrg, 
											ref Point lppt);

		[DllImport("coredll.dll", EntryPoint = "CreateSolidBrush")]
		extern static IntPtr CreateSolidBrush (uint color);

		[DllImport("coredll.dll", EntryPoint = "CreatePatternBrush")]
		extern static IntPtr CreatePatternBrush (IntPtr hbmp);
		
		[DllImport("coredll.dll", EntryPoint="SelectObject")]
		extern static IntPtr SelectObject (IntPtr hdc, IntPtr hgdiobject);
		
		[DllImport("coredll.dll", EntryPoint="DeleteObject")]
		extern static bool DeleteObject (IntPtr hgdiobject);
		
		[DllImport("coredll.dll", EntryPoint="RoundRect")]
		extern static bool RoundRect (IntPtr hdc, int nLeftRect, int nTopRect, 
			int nRightRect, int nBottomRect, int nWidth, int nHeight);

		#region GradientFill
		/// <summary>
		/// GradientFill Vertex index struct
		/// </summary>
		public struct TRIVERTEX
		{
			/// <summary>x</summary>
			public int x;

			/// <summary>y</summary>
			public int y;

			/// <summary>Red value</summary>
			public ushort Red;

			/// <summary>Green value</summary>
			public ushort Green;

			/// <summary>Blue value</summary>
			public ushort Blue;
   
			/// <summary>Alpha transparency value</summary>
			public ushort Alpha;

			/// <summary>
			/// Initializes a new Vertex structure
			/// </summary>
			/// <param name="x"></param>
			/// <param name="y"></param>
			/// <param name="color"></param>
			public TRIVERTEX (int x, int y, Color color) 
				: this (x, y, (ushort)color.R, (ushort)color.G, (ushort)color.B, (ushort)color.A) 
			{ 
			}
  
			/// <summary>
			/// Initializes a new Vertex structure 
			/// </summary>
			/// <param name="x"></param>
			/// <param name="y"></param>
			/// <param name="red"></param>
			/// <param name="green"></param>
			/// <param name="blue"></param>
			/// <param name="alpha"></param>
			public TRIVERTEX(int x, int y, ushort red, ushort green, ushort blue, ushort alpha)
			{ 
				this.x = x; 
				this.y = y; 
				// The native vertex takes 16-bit colour channels, so each 8-bit value is shifted
				// into the high byte. For example, 0xFF becomes 0xFF00.
				this.Red = (ushort)(red << 8); 
				this.Green = (ushort)(green << 8); 
				this.Blue = (ushort)(blue << 8); 
				this.Alpha = (ushort)(alpha << 8);
			} 
		}
  
		/// <summary>
		/// GradientFill gradient rectangle structure
		/// </summary>
		public struct GRADIENT_RECT 
		{
			/// <summary>
			/// Upper left vertex index
			/// </summary>
			public uint UpperLeft;

			/// <summary>
			/// Lower right vertex index
			/// </summary>
			public uint LowerRight; 
    
			/// <summary>
			/// Initializes a new GradientRectangle structure
			/// </summary>
			/// <param name="ul"></param>
			/// <param name="lr"></param>
			public GRADIENT_RECT (uint ul, uint lr) 
			{ 
				this.UpperLeft = ul; 
				this.LowerRight = lr; 
			} 
		}
  
		/// <summary>
		/// GradientFill enumeration:
		/// 
		/// GRADIENT_FILL_RECT_H - Use the specified vertices to specify a gradient rectangle to be filled 
		/// using a linear blend of the colors defined along the horizontal axis.
		/// 
		/// GRADIENT_FILL_RECT_V - Use the specified vertices to specify a gradient rectangle to be filled 
		/// using a linear blend of the colors defined along the vertical axis.
		/// </summary>
		public enum FillDirection	{LeftToRight = GRADIENT_FILL_RECT_H, 
									 TopToBottom = GRADIENT_FILL_RECT_V};

		[DllImport("coredll.dll", EntryPoint="GradientFill", SetLastError=true)]
		extern static bool GradientFill (
			IntPtr hdc, 
			TRIVERTEX[] pVertex, 
			uint dwNumVertex, 
			GRADIENT_RECT[] pMesh, 
			uint dwNumMesh, 
			uint dwMode); 
   #endregion

		/// <summary>
		/// Supports gradient filling a given rectangle.
		/// </summary>
		/// <param name="gr">Graphics object which specifies the drawing surface.</param>
		/// <param name="rc">Rectangle to fill.</param>
		/// <param name="GradientStart">The start color of the gradient.</param>
		/// <param name="GradientEnd">The end color of the gradient.</param>
		/// <param name="fillDir">The direction in which the gradient should be laid out.</param>
		/// <returns></returns>
		public static bool GradientFill (	Graphics gr, 
											Rectangle rc, 
											Color GradientStart, 
											Color GradientEnd, 
											FillDirection fillDir) 
		{
			TRIVERTEX[] tvFillerRect = new TRIVERTEX[2];
			tvFillerRect[0] = new TRIVERTEX (rc.X, rc.Y, GradientStart);
			tvFillerRect[1] = new TRIVERTEX (rc.Right, rc.Bottom, GradientEnd);
			GRADIENT_RECT[] BoxFiller = new GRADIENT_RECT[] {new GRADIENT_RECT (0, 1)};
			IntPtr hdc = gr.GetHdc ();
			bool bRes = false;
			bRes = GradientFill (hdc, tvFillerRect, 2, BoxFiller, 1, (uint)fillDir); 
			Debug.Assert (bRes, string.Format ("GradientFill failed: {0}", Marshal.GetLastWin32Error ()));
			gr.ReleaseHdc (hdc);
			return bRes;
		}

		/// <summary>
		/// Retrieves the state of the specified virtual key.
		/// </summary>
		/// <param name="vk"></param>
		/// <returns></returns>
		[DllImport("coredll.dll", SetLastError = true)]
		internal static extern short GetKeyState(int vk);
		/// <summary>
		/// Checks whether the specified key is logically down.
		/// </summary>
		/// <param name="Key">Key code to check.</param>
		/// <returns>True if the key is down, false if the key is up.</returns>
		public static bool IsKeyLocked(System.Windows.Forms.Keys Key) 
		{
			switch (Key)
			{
				case Keys.CapsLock:
					// GetKeyState sets the low bit for a toggled key and the sign bit for a
					// pressed key. A toggled lock key that is not held reads as 1 and returns
					// true. If it is also held, the value is negative and returns false.
					return (GetKeyState((int)Keys.CapsLock) > 0);
				case Keys.NumLock:
					return (GetKeyState((int)Keys.NumLock) > 0);
				case Keys.Scroll:
					return (GetKeyState((int)Keys.Scroll) > 0);
				default:
					return false;
			}
		}

		/// <summary>
		/// Fills a rectangle with rounded edges using a given texture. 
		/// </summary>
		/// <param name="graphics">The graphics object used to draw the border and fill the rectangle.</param>
		/// <param name="border">The pen used to draw the rectangular border.</param>
		/// <param name="texture">The bitmap texture used to fill the rectangle.</param>
		/// <param name="rectangle">The rectangle to be drawn.</param>
		/// <param name="ellipseSize">Thea size of the ellipse defining the rounded corners.</param>
		public static void FillRoundedTexturedRectangle (	Graphics graphics,
															Pen border, 
															Bitmap texture, 
															Rectangle rectangle,
															Size ellipseSize)
		{
			Point pt = new Point ();
			IntPtr hHDC = graphics.GetHdc();

			// Every dash style other than Solid maps to PS_DASH. GDI honours dashed pens only at
			// width 1.
			int PenStyle = (border.DashStyle == System.Drawing.Drawing2D.DashStyle.Solid) ? 
							PS_SOLID : PS_DASH;

			IntPtr hPen, hBrush;
			hPen = CreatePen(
				PenStyle, (int)border.Width, 
				GetColorRef (border.Color));

			// bitmap's width must be multiple of 8
			IntPtr hBitmap = texture.GetHbitmap ();
			hBrush = CreatePatternBrush (hBitmap);
			IntPtr hOldPen = IntPtr.Zero, hOldBrush = IntPtr.Zero;

			try
			{
				// The brush origin is set to the rectangle's corner so the texture tiles from that
				// corner. pt receives the old origin, which is put back in the finally block.
				SetBrushOrgEx (hHDC, rectangle.Left, rectangle.Top, ref pt);

				// The objects that were selected before are kept and put back in the finally
				// block, so the pen and brush are no longer selected when they are deleted.
				hOldPen = SelectObject(hHDC,hPen);
				hOldBrush = SelectObject(hHDC,hBrush);

				RoundRect(
					hHDC, 
					rectangle.Left, 
					rectangle.Top, 
					rectangle.Right, 
					rectangle.Bottom, 
					ellipseSize.Width, 
					ellipseSize.Height);
			}
			finally
			{
				SetBrushOrgEx (hHDC, pt.X, pt.Y, ref pt);

				if (hOldPen != IntPtr.Zero)
					SelectObject(hHDC,hOldPen);
				if (hOldBrush != IntPtr.Zero)
					SelectObject(hHDC,hOldBrush);

				DeleteObject(hPen);
				DeleteObject(hBrush);
				DeleteObject(hBitmap);
 
				graphics.ReleaseHdc(hHDC);
			}
		}

		/// <summary>
		/// Fills a rectangle with rounded corners.
		/// </summary>
		/// <param name="graphics">The graphics object used to draw the border and fill the rectangle.</param>
		/// <param name="border">The pen used to draw the rectangular border.</param>
		/// <param name="color">Color used to fill the rectangle.</param>
		/// <param name="rectangle">The rectangle to be drawn.</param>
		/// <param name="ellipseSize">The size of the ellipse defining the rounded corners.</param>
		public static void FillRoundedRectangle (	Graphics graphics, 
													Pen border, 
													Color color, 
													Rectangle rectangle,
													Size ellipseSize)
		{
			// This check repeats the caller's platform test, so on other systems this method draws
			// nothing.
			if (System.Environment.OSVersion.Platform == PlatformID.WinCE) 
			{
				Point pt = new Point ();
				IntPtr hHDC = graphics.GetHdc();

				int PenStyle = (border.DashStyle == System.Drawing.Drawing2D.DashStyle.Solid) ? 
								PS_SOLID : PS_DASH;

				IntPtr hPen, hBrush;
				hPen = CreatePen(
					PenStyle, (int)border.Width, 
					GetColorRef (border.Color));
      
				hBrush = CreateSolidBrush (GetColorRef (color));
				IntPtr hOldPen = IntPtr.Zero, hOldBrush = IntPtr.Zero;

				try
				{
					SetBrushOrgEx (hHDC, rectangle.Left, rectangle.Top, ref pt);

					hOldPen = SelectObject(hHDC,hPen);
					hOldBrush = SelectObject(hHDC,hBrush);

					RoundRect(
						hHDC, 
						rectangle.Left, 
						rectangle.Top, 
						rectangle.Right, 
						rectangle.Bottom, 
						ellipseSize.Width, 
						ellipseSize.Height);
				}
				finally
				{
					SetBrushOrgEx (hHDC, pt.X, pt.Y, ref pt);

					if (hOldPen != IntPtr.Zero)
						SelectObject(hHDC,hOldPen);
					if (hOldBrush != IntPtr.Zero)
						SelectObject(hHDC,hOldBrush);

					DeleteObject(hPen);
					DeleteObject(hBrush);

					graphics.ReleaseHdc(hHDC);
				}
			}
		}

		/// <summary>
		/// Specifies the composite operation to be done by AlphaBlend.
		/// </summary>
		public enum AlphaFormat : byte {AC_SRC_ALPHA = 1}

		/// <summary>
		/// Specifies the source constant alpha value. 
		/// 
		/// Before calling AlphaBlend, set the source and destination bitmaps as described in the Remarks section.
		///
		/// The BLENDFUNCTION structure members distinguish functionality as described below:
		/// BlendOp - Currently, the only source and destination blend operation that the AlphaBlend 
		/// supports is AC_SRC_OVER.
		/// BlendFlags - Currently, this member must be zero.
		/// SourceConstantAlpha - The constant alpha factor to use when the source bitmap doesn't supply 
		/// per-pixel alpha values.In this case, to produce the final color with a transparency effect, 
		/// set SourceConstantAlpha to a value between 1 and 255. Use AC_SRC_ALPHA to obtain the constant 
		/// alpha value from the source bitmap's per-pixel alpha values. Otherwise, set SourceConstantAlpha 
		/// to zero.
		/// AlphaFormat - This member must be AC_SRC_ALPHA only if the source bitmap is 32-bits-per-pixel and 
		/// each pixel of the source bitmap contains per-pixel alpha values. In this case, the alpha bits are 
		/// validated; otherwise, the alpha bits are ignored. To obtain the final alpha values, the function 
		/// uses the per-pixel alpha values and, if AC_SRC_ALPHA is set, the source constant alpha value. 
		/// Otherwise, set AlphaFormat to zero. 
		/// </summary>
		public enum SourceConstantAlpha : byte {Transparent = 0x00, Opaque = 0xff}

		/// <summary>
		/// Blend function passed to the native AlphaBlend call.
		/// </summary>
		public struct BlendFunction
		{
			/// <summary>Blend operation.</summary>
			public byte BlendOp;

			/// <summary>Blend flags.</summary>
			public byte BlendFlags;

			/// <summary>Constant alpha of the source.</summary>
			public byte SourceConstantAlpha;

			/// <summary>Alpha format of the source.</summary>
			public byte AlphaFormat;
		}

		/// <summary>
		/// Performs an AlphaBlend operation through the native Windows CE function.
		/// </summary>
		/// <param name="gxBuffer">Graphics surface.</param>
		/// <param name="image">Image to blend.</param>
		/// <param name="srcRect">Source rectangle.</param>
		/// <param name="dstRect">Destination rectangle.</param>
		/// <param name="SourceConstantAlpha"><see cref="SourceConstantAlpha">SourceConstantAlpha</see>.</param>
		/// <param name="AlphaFormat"></param>
		/// <returns></returns>
		public static int AlphaBlend (	Graphics gxBuffer, 
										Image image, 
										Rectangle srcRect, 
										Rectangle dstRect, 
										byte SourceConstantAlpha,
										byte AlphaFormat)
		{
			int reval = 0;

			using (Graphics gxImageControl = Graphics.FromImage (image))
			{
				IntPtr hDestDC = gxBuffer.GetHdc ();
				// Both HDCs stay locked until the finally block, and they are released before the
				// image Graphics is disposed.
				IntPtr hSourceDC = gxImageControl.GetHdc ();
				try
				{
					BlendFunction bf;
					bf.BlendOp = 0;
					bf.BlendFlags = 0;
					// The constant alpha and alpha format passed in are used as given.
					bf.SourceConstantAlpha = SourceConstantAlpha;
					bf.AlphaFormat = AlphaFormat;

					reval = AlphaBlend (hDestDC, 
										dstRect.X, 
										dstRect.Y, 
										dstRect.Width, 
										dstRect.Height, 
										hSourceDC, 
										srcRect.X, 
										srcRect.Y, 
										srcRect.Width, 
										srcRect.Height, 
										bf);
				}
				finally
				{
					gxBuffer.ReleaseHdc (hDestDC);
					gxImageControl.ReleaseHdc (hSourceDC);
				}
			}
			return reval;
		}

		/// <summary>
		/// Sends the specified key or keys to perhaps the current application.
		/// </summary>
		/// <param name="Keys">Keys to send.</param>
		/// <remarks>Roughly equivalent to the desktop framework's SendKeys.SendWait (String) method.</remarks>
		public static void SendKeys (string Keys) 
		{
			if (!String.IsNullOrEmpty(Keys))
                OpenNETCF.Windows.Forms.SendKeys.Send (Keys);
		}

		[DllImport ("coredll.dll", EntryPoint = "AlphaBlend")]
		extern static int AlphaBlend (	IntPtr hdcDest, 
										int xDest, 
										int yDest, 
										int cxDest, 
										int cyDest, 
										IntPtr hdcSrc, 
										int xSrc, 
										int ySrc, 
										int cxSrc, 
										int cySrc, 
										BlendFunction blendFunction);

		[DllImport("coredll.dll", EntryPoint = "BitBlt")]
		extern static int BitBlt (	IntPtr hdcDest, 
									int nXDest, 
									int nYDest, 
									int nWidth, 
									int nHeight, 
									IntPtr hdcSrc, 
									int nXSrc, 
									int nYSrc, 
									RasterOperation rasterOperation);
		
		[DllImport("coredll.dll", EntryPoint = "GetDC")]
		extern static IntPtr GetDC(IntPtr hwnd);

		[DllImport("coredll.dll", EntryPoint = "ReleaseDC")]
		extern static int ReleaseDC(IntPtr hwnd, IntPtr hdc);

		/// <summary>
		/// Captures screen contents.
		/// </summary>
		/// <returns>A bitmap containing the screen contents.</returns>
		public static Bitmap CaptureScreen () 
		{
			Screen s = Screen.PrimaryScreen;
			Rectangle r = s.Bounds;
			IntPtr hScreenDC = GetDC(IntPtr.Zero);
			// The capture is 16-bit RGB565 whatever depth the screen has. The caller owns the
			// returned bitmap and must dispose it.
			Bitmap screenShot = new Bitmap(r.Width, r.Height, System.Drawing.Imaging.PixelFormat.Format16bppRgb565);
			try 
			{
				using (Graphics gr = Graphics.FromImage (screenShot)) 
				{
					IntPtr hDestDC = gr.GetHdc();
					BitBlt(hDestDC, 0, 0, r.Width, r.Height, hScreenDC, 0, 0, RasterOperation.SRC_COPY);
					gr.ReleaseHdc(hDestDC);
				}
			} 
			finally 
			{
				// The screen DC from GetDC must be handed back with ReleaseDC using the same null
				// window handle, even when BitBlt fails.
				ReleaseDC(IntPtr.Zero, hScreenDC);
			}
			return screenShot;
		}

		private enum RasterOperation : uint
		{
			SRC_COPY = 0x00CC0020
		}
	}
}
