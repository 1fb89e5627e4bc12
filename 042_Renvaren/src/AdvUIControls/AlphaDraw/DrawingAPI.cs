namespace AdvUIControls.AlphaDraw
{
    using System;
    using System.Drawing;
    using System.Runtime.InteropServices;

    /// <summary>
    /// Provides methods which discribe functions supported by Graphics class
    /// </summary>
    public static class DrawingAPI
    {
        /// <summary>
        /// Performs a bit-block transfer of the color data corresponding to a rectangle of pixels from the specified source device context into a destination device context
        /// </summary>
        /// <param name="hdcDest">Handle to the destination device context.</param>
        /// <param name="nXDest">Specifies the x-coordinate, in logical units, of the upper-left corner of the rectangle to be drawn</param>
        /// <param name="nYDest">Specifies the y-coordinate, in logical units, of the upper-left corner of the rectangle to be drawn</param>
        /// <param name="nWidthDst">Specifies the width, in logical units, of the source and destination rectangles</param>
        /// <param name="nHeightDst">Specifies the height, in logical units, of the source and the destination rectangles</param>
        /// <param name="hdcSrc">Handle to the source device context.</param>
        /// <param name="nXSrc">Specifies the x-coordinate, in logical units, of the upper-left corner of the source rectangle</param>
        /// <param name="nYSrc">Specifies the y-coordinate, in logical units, of the upper-left corner of the source rectangle</param>
        /// <param name="nWidthSrc">Specifies the width, in logical units, of the source rectangle</param>
        /// <param name="nHeightSrc">Specifies the height, in logical units, of the source rectangle.</param>
        /// <param name="blendFunction">Specifies the alpha-blending function for use in source and destination bitmaps</param>
        /// <returns>If the function succeeds, the return value is TRUE.</returns>
        [DllImport("coredll.dll")]
        public static extern bool AlphaBlend(IntPtr hdcDest, int nXDest, int nYDest,
                int nWidthDst, int nHeightDst,
                IntPtr hdcSrc, int nXSrc, int nYSrc,
                int nWidthSrc, int nHeightSrc,
                BlendFunction blendFunction);

        /// <summary>
        /// StretchBlt and the other imports bind to coredll.dll. The library is resolved on the
        /// first call, so a missing DLL or entry point throws there rather than when the class
        /// loads.
        /// </summary>
        [DllImport("coredll.dll")]
        public static extern bool StretchBlt(IntPtr hdcDest, int nXOriginDest, int nYOriginDest,
            int nWidthDest, int nHeightDest,
            IntPtr hdcSrc, int nXOriginSrc, int nYOriginSrc,
            int nWidthSrc, int nHeightSrc,
            int dwRop);    // raster-operation code

        /// <summary>
        /// SRCCOPY is passed as dwRop to BitBlt, which declares dwRop as uint to match; StretchBlt
        /// declares its raster code as int.
        /// </summary>
        internal const uint SRCCOPY = 0x00CC0020;

        [DllImport("coredll.dll")]
        public static extern bool BitBlt(IntPtr hdcDest, // handle to destination device context
            int nXDest,  // x-coord of destination upper-left corner
            int nYDest, // y-coord of destination upper-left corner
            int nWidth, // width of destination rectangle
            int nHeight, // height of destination rectangle
            IntPtr hdcSrc,  // handle to source device context
            int nXSrc,  // x-coordinate of source upper-left corner
            int nYSrc, // y-coordinate of source upper-left corner
            uint dwRop);

        /// <summary>
        /// memcpy copies count raw bytes with no bounds check, so the caller must own count bytes
        /// at both dest and src.
        /// </summary>
        [DllImport("coredll.dll", CharSet = CharSet.Unicode)]
        internal static extern IntPtr memcpy(IntPtr dest, IntPtr src, int count);

        /// <summary>
        /// Draw disered bitmap to specific grapic object with the alpha value
        /// </summary>
        /// <param name="gx">The specific grapic object will be paint on</param>
        /// <param name="image">The images to paint</param>
        /// <param name="transp">The alpha to paint</param>
        /// <param name="x">The x coordinate</param>
        /// <param name="y">The y coordinate</param>
        public static void DrawAlpha(Graphics gx, Bitmap image, byte transp,
                                                        int x, int y)
        {
            // The source DC comes from a Graphics over the bitmap itself, so the blend reads the
            // bitmap's own pixels. Disposing gr after ReleaseHdc closes that Graphics.
            using (Graphics gr = Graphics.FromImage(image))
            {
                // Get DC handlers
                IntPtr hdcDest = gx.GetHdc();
                // While both HDCs are held, no GDI+ drawing may be done through gx or gr until
                // they are released below.
                IntPtr hdcSrc = gr.GetHdc();

                // Set the blend function to AC_SRC_ALPHA.
                // This way, the blending will occur pixel by pixel depending
                // on the transparency mask
                BlendFunction blend = new BlendFunction();
                blend.BlendOp = 0; //AC_SRC_OVER
                blend.BlendFlags = 0;//Must be zero
                // The same constant alpha applies to every pixel: 255 draws the image opaque, 0
                // draws nothing, and 128 blends about half and half.
                blend.SourceConstantAlpha = transp;
                // With AlphaFormat 0, any per-pixel alpha in the bitmap is ignored, so only
                // SourceConstantAlpha sets the transparency.
                blend.AlphaFormat = 0x00;//AC_SRC_OPAQUE
                // Source and destination sizes are equal, so the image is drawn 1:1 at (x, y)
                // without stretching. The returned bool is not checked.
                DrawingAPI.AlphaBlend(hdcDest, x, y, image.Width, image.Height,
                                     hdcSrc, 0, 0, image.Width, image.Height, blend);

                // Release DC Handlers
                gx.ReleaseHdc(hdcDest);
                gr.ReleaseHdc(hdcSrc);
            }
        }
    }
}
