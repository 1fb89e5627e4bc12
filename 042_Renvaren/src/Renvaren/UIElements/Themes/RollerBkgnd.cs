/*
 * Builds and caches a 16-bit RGB565 bitmap for a roller background: a dithered gray gradient with
 * frame lines. The gray runs from StartGradientGray at the top and bottom edges toward
 * EndGradientGray near the middle, following a circular-arc profile. An optional glass image is
 * copied over its center band. The bitmap is either given to the constructor or drawn on the first
 * read of RollerBmp. SetBrushImage hands that bitmap to a brush, and Dispose frees it so that the
 * next read draws it again.
 */
using System;
using System.Drawing;
using System.Drawing.Imaging;

namespace Renvaren.UIElements.Themes
{
	internal class RollerBkgnd : UIRollerStyle 
	{
		/// <summary>
		/// Pixel height of the bitmap, already DPI scaled, which is why Size divides it back.
		/// </summary>
		private int Height;
		public RollerBkgnd(int h, UIRollerStyle style) : base(style)
		{
			// A zero or negative height falls back to the style's default height, scaled for
			// vertical DPI.
			Height = (h<=0) ? Constants.DPIScaleY(style.DefaultHeight) : h;
		}

		private Bitmap m_rollerBmp = null;
		public RollerBkgnd(Bitmap rollerBkgnd) : base(0, 239)
		{
			// The given bitmap is owned from here on, and Dispose will dispose it.
			m_rollerBmp = rollerBkgnd;
			Height = rollerBkgnd.Height;
		}

		/// <summary>
		/// Frees the cached bitmap, whether it was given or drawn; a later RollerBmp read draws a
		/// fresh one.
		/// </summary>
		public void Dispose()
		{
			if (m_rollerBmp != null)
			{
				m_rollerBmp.Dispose();
				m_rollerBmp = null;
			}
		}

		public Image SetBrushImage(UIBrush brs, bool bShareBitmap)
		{
			// Reading RollerBmp draws the bitmap here if it does not exist yet.
			Bitmap rollerBkgnd = RollerBmp;
			if (rollerBkgnd != null)
			{
				int w = rollerBkgnd.Width;
				brs.ResetFill();
				brs.BackColor = Color.Black;
				brs.Image = rollerBkgnd;
				brs.ImageLayout = ImageLayout.None;
				brs.SharedImage = bShareBitmap;
				brs.SetImageBrushPropertiesAsScaled(new ImageBrushProperties(w >> 1, 0, w - 2*Constants.DPIScaleX(5), 0));
			}
			return rollerBkgnd;
		}

		public Bitmap RollerBmp
		{
			get
			{
				// The bitmap is drawn only once, and the glass image is loaded only when the style
				// has glass.
				if (m_rollerBmp == null)
				{
					Bitmap glass = null;
					if (HasGlass)
						glass = (Bitmap)UIThemeManager.ResourceImages.LoadImage(ResourceImagesName.RollerGlass);
					m_rollerBmp = CreateRollerBitmap16(Height, glass);
				}
				return m_rollerBmp;
			}
		}

		public Size Size
		{
			get
			{
				// Width is a fixed 40, and height is converted back to unscaled units; for
				// example, a height of 200 at a Y scale of 2.0 gives 100.
				return new Size(40, (int)(Height / Constants.Y_DPIScale));
			}
		}

		private Bitmap CreateRollerBitmap(int height, Bitmap glass)
		{
			return CreateRollerBitmap16(height, glass);
		}

		/// <summary>
		/// Returns r² for the circle that shapes the gradient. With h=10: hh=100, r=floor(√200)=14,
		/// r2=196 and minGray=√96≈9.80. The term √(r2−y²)−minGray then runs from 0 at y=10 to about
		/// 4.2 at y=0, and cnst scales that span to EndGradientGray−StartGradientGray.
		/// </summary>
		private int CalculareRollerR2(int h, out double cnst, out double minGray)
		{
			int hh = h*h;
			int r = (int)Math.Sqrt(2*hh);
			int r2 = r*r;
			minGray = Math.Sqrt(r2-hh);
			cnst = (EndGradientGray-StartGradientGray) / ((double)r-minGray);
			return r2;
		}


		//=========================================================================

		private unsafe Bitmap CreateRollerBitmap16(int height, Bitmap glass)
		{
			// Width comes from the glass, or from 40 scaled by X DPI, and is rounded down to a
			// multiple of 4; for example, 42 becomes 40.
			int width = (glass != null) ? glass.Width : Constants.DPIScaleX(40);
			width = (width/4)*4;
			Bitmap rollerBmp = new Bitmap(width, height, PixelFormat.Format16bppRgb565);
			if (rollerBmp != null)
			{
				int w = rollerBmp.Width;
				int h = rollerBmp.Height;
				// cy counts the rows of one half. Each pass writes one row at the top through pos
				// and its mirror at the bottom through neg, so the image is vertically symmetric.
				int cy = h >> 1;
				BitmapData rollerBD = rollerBmp.LockBits(new Rectangle(0,0,w,h), ImageLockMode.ReadWrite, PixelFormat.Format16bppRgb565);
				// Glass is applied only when it matches the bitmap width exactly and takes at most
				// half the height; otherwise the gradient fills the whole bitmap.
				bool glassApplied = glass != null && w == glass.Width && 2*glass.Height <= h;
				uint g = StartGradientGray;
				int gStep = Constants.DPIScaleX(1);
				if (glassApplied)
				{
					int gh = glass.Height;
					// Shortens the gradient by half the glass height less 3·gStep, so the glass
					// band written later covers the center.
					cy -= gh/2 - gStep*3;
				}
				cy--;
				double cnt, minGray;
				int r2 = CalculareRollerR2(cy, out cnt, out minGray);

				int stride = rollerBD.Stride >> 1;
				int wd = w;
				ushort* pos = (UInt16*)(void*)rollerBD.Scan0;
				ushort* neg = pos + (h-1)*stride;
				int frameSize;
				ushort frameColor;
				if ((frameSize=HFrameSize) > 0) // horizontal frame
				{
					// Converts an 8-bit gray to RGB565 by keeping its top 5, 6 and 5 bits for red,
					// green and blue; for example, 0x80 gives 0x8410.
					frameColor = (ushort)(((HFrames & 0xf8) << 8) | ((HFrames & 0xfc) << 3) | (HFrames >> 3));
					while (frameSize-->0)
					{
						wd = w;
						while (wd-->0)
							*pos++ = *neg++ = frameColor;
						// With a 16-bit width that is a multiple of 4, the stride equals w pixels.
						// So after the inner loop moved neg across one row, this lands it at the
						// start of the row above.
						neg -= 2*stride;
					}
				}
				// The dithered span leaves out the edge pixels written around it: 3 per side when
				// gStep is 1 and 6 per side when it is 2, matching gStep·6.
				w -= gStep*6;
				frameColor = (ushort)(((VFrames & 0xf8) << 8) | ((VFrames & 0xfc) << 3) | (VFrames >> 3));
				ushort gc;
				while (cy-->0)
				{
					ushort* rowPos = pos;
					ushort* rowNeg = neg;
					int[] oa = ThresholdMatrix;

					if (gStep == 1)
					{
						*rowPos++ = *rowNeg++ = frameColor;
						// Edge shading is the row gray darkened by 32 and clamped at 0.
						gc = (g < 32) ? (ushort)0 : (ushort)(g - 32);
						gc = (ushort)(((gc & 0xf8) << 8) | ((gc & 0xfc) << 3) | (gc >> 3));
						*rowPos++ = *rowNeg++ = gc;
						*rowPos++ = *rowNeg++ = gc;
					}
					else
					{
						*rowPos++ = *rowNeg++ = frameColor;
						*rowPos++ = *rowNeg++ = frameColor;
						gc = (g < 32) ? (ushort)0 : (ushort)(g - 32);
						gc = (ushort)(((gc & 0xf8) << 8) | ((gc & 0xfc) << 3) | (gc >> 3));
						*rowPos++ = *rowNeg++ = gc;
						*rowPos++ = *rowNeg++ = gc;
						*rowPos++ = *rowNeg++ = gc;
						*rowPos++ = *rowNeg++ = gc;
					}
					wd = w;
					while (wd-->0)
					{
						// Picks an 8×8 threshold cell from the low 3 bits of the row and the
						// column, giving a value from 0 to 63.
						int o = (((cy & 7)<<3) + (wd&7));
						o = oa[o];
						// Red and blue get an offset of 0–7 minus 2, which is one 5-bit step, and
						// green gets 0–3 minus 2, which is one 6-bit step. For example, with g=100
						// and o=48, b is 104 and gr is 101.
						int b = (int)g + (o>>3) - 2;
						int gr = (int)g + (o>>4) - 2;

						if (b < 0)
							b = 0;
						else if (b > 255)
							b = 255;
						if (gr < 0)
							gr = 0;
						else if (gr > 255)
							gr = 255;

						gc = (ushort)(((b & 0xf8) << 8) | ((gr & 0xfc) << 3) | (b >> 3));
						*rowPos++ = *rowNeg++ = gc;
					}
					if (gStep == 1)
					{
						gc = (g < 32) ? (ushort)0 : (ushort)(g - 32);
						gc = (ushort)(((gc & 0xf8) << 8) | ((gc & 0xfc) << 3) | (gc >> 3));
						*rowPos++ = *rowNeg++ = gc;
						*rowPos++ = *rowNeg++ = gc;
						*rowPos = *rowNeg = frameColor;
					}
					else
					{
						gc = (g < 32) ? (ushort)0 : (ushort)(g - 32);
						gc = (ushort)(((gc & 0xf8) << 8) | ((gc & 0xfc) << 3) | (gc >> 3));
						*rowPos++ = *rowNeg++ = gc;
						*rowPos++ = *rowNeg++ = gc;
						*rowPos++ = *rowNeg++ = gc;
						*rowPos++ = *rowNeg++ = gc;
						*rowPos++ = *rowNeg++ = frameColor;
						*rowPos++ = *rowNeg++ = frameColor;
					}
					pos += stride;
					neg -= stride;
					// Gray for the next row pair is taken from the arc: cy falls toward 0 at the
					// center, so g moves from StartGradientGray toward EndGradientGray. The first
					// row pair uses StartGradientGray.
					double y = Math.Sqrt(r2 - cy*cy)-minGray;
					g = (byte)(y*cnt + StartGradientGray);
				}

				// Glass is copied after the gradient while the bitmap is still locked, so it
				// overwrites the center rows.
				if (glassApplied)
				{
					// Locking the glass as RGB565 lets its rows be copied word for word, whatever
					// the format of the glass image.
					BitmapData glassBD = glass.LockBits(new Rectangle(0,0,glass.Width,glass.Height), ImageLockMode.ReadOnly, PixelFormat.Format16bppRgb565);
					ApplyGlass16(rollerBD, rollerBmp.Width, rollerBmp.Height, glassBD, glass.Width, glass.Height);
					glass.UnlockBits(glassBD);
				}
				rollerBmp.UnlockBits(rollerBD);
			}
			return rollerBmp;
		}

		/// <summary>
		/// Copies the glass as 32-bit words, two pixels each, starting one scaled row below the
		/// vertically centered position. The copy runs through glassH·glassstride words in one
		/// block, which relies on both bitmaps having the same width and format.
		/// </summary>
		private unsafe void ApplyGlass16(BitmapData dstBD, int dstW, int dstH, BitmapData glassBD, int glassW, int glassH)
		{
			uint* pdst = (uint*)(void*)dstBD.Scan0;
			uint* pglass = (uint*)(void*)glassBD.Scan0;
			int dststride = dstBD.Stride >> 2;
			int glassstride = glassBD.Stride >> 2;
			int yst = (dstH-glassH)>>1;
			pdst += ((yst+Constants.DPIScaleY(1))*dststride);
			int n = glassH * glassstride;
			while (n-->0)
			{
				*pdst++ = *pglass++;
			}
		}

		//------------------------------------------------------------------
		// Ordered dithering threshold matrix.
		//   - ThresholdMatrix is not scaled by 0.245*256/256 to achieve 
		//     better precision.
		static int[] ThresholdMatrix = 
		{ 	
			0 ,  48 ,  12 ,  60 ,	3 ,  51 ,  15 ,  63 ,
			32 ,  16 ,  44 ,  28 ,  35 ,  19 ,  47 ,  31 ,
			8 ,  56 ,   4 ,  52 ,  11 ,  59 ,   7 ,  55 ,
			40 ,  24 ,  36 ,  20 ,  43 ,  27 ,  39 ,  23 ,	
			2 ,  50 ,  14 ,  62 ,	1 ,  49 ,  13 ,  61 ,
			34 ,  18 ,  46 ,  30 ,  33 ,  17 ,  45 ,  29 ,
			10 ,  58 ,   6 ,  54 ,   9 ,  57 ,   5 ,  53 ,
			42 ,  26 ,  38 ,  22 ,  41 ,  25 ,  37 ,  21 
		};
	}
}
