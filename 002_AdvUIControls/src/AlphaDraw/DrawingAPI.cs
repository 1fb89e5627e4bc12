using System;
using System.Runtime.InteropServices;
using System.Drawing;

namespace AdvUIControls.AlphaDraw
{
	/// <summary>
	/// Core rendering functions.
	/// </summary>
	public static class DrawingAPI
	{
		/// <summary>
		/// Raster operation that copies source pixels unchanged.
		/// </summary>
		internal const uint SRCCOPY = 0x00CC0020; // dest = source

        [DllImport("coredll.dll")]
		public static extern bool AlphaBlend( // BLENDFUNCTION blendStruct
			IntPtr hdcDest,                 // handle to destination DC
			int nXDest,                     // x-coord of upper-left corner
			int nYDest,                     // y-coord of upper-left corner
			int nWidthDst,                  // destination width
			int nHeightDst,                 // destination height
			IntPtr hdcSrc,                  // handle to source DC
			int nXSrc,                      // x-coord of upper-left corner
			int nYSrc,                      // y-coord of upper-left corner
			int nWidthSrc,                  // source width
			int nHeightSrc,                 // source height
            BlendFunction blendFunction    // alpha-blending function
			);

        [DllImport("coredll.dll")]
		public static extern bool StretchBlt(
			IntPtr hdcDest,                 // handle to destination DC
			int nXOriginDest,               // x-coord of destination upper-left corner
			int nYOriginDest,               // y-coord of destination upper-left corner
			int nWidthDest,                 // width of destination rectangle
			int nHeightDest,                // height of destination rectangle
			IntPtr hdcSrc,                  // handle to source DC
			int nXOriginSrc,                // x-coord of source upper-left corner
			int nYOriginSrc,                // y-coord of source upper-left corner
			int nWidthSrc,                  // width of source rectangle
			int nHeightSrc,                 // height of source rectangle
			int dwRop                       // raster operation code
			);

		[DllImport("coredll.dll")]
		public static extern bool BitBlt(
			IntPtr hdcDest,                 // handle to destination DC
			int nXDest,                     // x-coord of destination upper-left corner
			int nYDest,                     // y-coord of destination upper-left corner
			int nWidth,                     // width of destination rectangle
			int nHeight,                    // height of destination rectangle
			IntPtr hdcSrc,                  // handle to source DC
			int nXSrc,                      // x-coordinate of source upper-left corner
			int nYSrc,                      // y-coordinate of source upper-left corner
			uint dwRop                      // raster operation code
			);
		
		[DllImport("coredll.dll", CharSet = CharSet.Unicode)]
		internal static extern IntPtr memcpy(IntPtr dest, IntPtr src, int count);
		
		/// <summary>
		/// Draws image onto gx at (x, y) at its own size, mixed with the destination using one
		/// constant opacity, transp: 0 is invisible, 255 is opaque, so 128 gives roughly
		/// half-and-half. The bitmap's own per-pixel alpha is ignored because AlphaFormat is None.
		/// </summary>
		public static void DrawAlpha(Graphics gx, Bitmap image, byte transp, int x, int y)
		{
			using (Graphics imgGraph = Graphics.FromImage(image))
			{
				IntPtr drawingHdc = gx.GetHdc();
				IntPtr imgHdc = imgGraph.GetHdc();
				BlendFunction blendFunction = new BlendFunction();
				blendFunction.BlendOp = 0;
				blendFunction.BlendFlags = 0;
				blendFunction.SourceConstantAlpha = transp;
				blendFunction.AlphaFormat = 0;
				AlphaBlend(drawingHdc, x, y, image.Width, image.Height, imgHdc, 0, 0, image.Width, image.Height, blendFunction);
				// Both device contexts must be released before either Graphics is used or disposed
				// again.
				gx.ReleaseHdc(drawingHdc);
				imgGraph.ReleaseHdc(imgHdc);
			}
		}
	}
}
