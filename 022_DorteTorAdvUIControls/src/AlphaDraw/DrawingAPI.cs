/*
 * Thin P/Invoke wrappers for the coredll blit and blend functions used by the image drawing code,
 * plus DrawAlpha, which blends a whole Bitmap onto a Graphics with a single opacity.
 */
using System;
using System.Drawing;
using System.Runtime.InteropServices;

namespace DorteTor.AdvUIControls.AlphaDraw
{
    public static class DrawingAPI
    {
        [DllImport("coredll.dll")]
        public static extern bool AlphaBlend(IntPtr hdcDest, int nXDest, int nYDest,
            int nWidthDst, int nHeightDst, IntPtr hdcSrc,
            int nXSrc, int nYSrc, int nWidthSrc, int nHeightSrc,
            BlendFunction blendFunction
         );

        [DllImport("coredll.dll")]
        public static extern bool StretchBlt(IntPtr hdcDest, int nXOriginDest, int nYOriginDest,
            int nWidthDest, int nHeightDest,
            IntPtr hdcSrc, int nXOriginSrc, int nYOriginSrc, int nWidthSrc, int nHeightSrc,
            int dwRop
        );

        internal const uint SRCCOPY = 0x00CC0020;

        [DllImport("coredll.dll")]
        public static extern bool BitBlt(IntPtr hdcDest, int nXDest, int nYDest, int nWidth, int nHeight, IntPtr hdcSrc, int nXSrc, int nYSrc, uint dwRop);

        [DllImport("coredll.dll", SetLastError = false, CharSet = CharSet.Unicode)]
        internal static extern IntPtr memcpy(IntPtr dest, IntPtr src, int count);

        /// <summary>
        /// Blends the full bitmap at x, y with opacity transp, where 0 is invisible and 255 is
        /// opaque. AlphaFormat 0 makes AlphaBlend use only this constant and ignore any per-pixel
        /// alpha in the bitmap.
        /// </summary>
        public static void DrawAlpha(Graphics gx, Bitmap image, byte transp, int x, int y)
        {
            using (Graphics gxm = Graphics.FromImage(image))
            {
                IntPtr pDest = gx.GetHdc();
                IntPtr pSrc = gxm.GetHdc();

                BlendFunction Db;
                Db.BlendOp = 0;
                Db.BlendFlags = 0;
                Db.SourceConstantAlpha = transp;
                Db.AlphaFormat = 0;

                DrawingAPI.AlphaBlend(pDest, x, y, image.Width, image.Height, pSrc, 0, 0, image.Width, image.Height, Db);

                // Both HDCs are released before the using block disposes gxm.
                gx.ReleaseHdc(pDest);
                gxm.ReleaseHdc(pSrc);
            }
        }
    }
}
