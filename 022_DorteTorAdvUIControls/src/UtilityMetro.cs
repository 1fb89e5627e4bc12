/*
 * Builds a recolored copy of a bitmap for a light or dark theme. The top-left pixel's color is the
 * background key, and pixels matching it become magenta. Other pixels are copied unchanged for
 * dark images or inverted otherwise.
 */
using System;
using System.Drawing;
using System.Drawing.Imaging;

namespace DorteTor.AdvUIControls
{
    public static class UtilityMetro
    {
        public static unsafe Bitmap GetThemedMetroImage(Bitmap originalBitmap, Boolean darkImage)
        {
            int h = originalBitmap.Height;
            int w = originalBitmap.Width;

            Bitmap newBitmap = new Bitmap(w, h);
            // Both bitmaps are locked as 24bpp, so each pixel is three bytes in B, G, R order.
            BitmapData srcData = originalBitmap.LockBits(new Rectangle(0, 0, w, h), System.Drawing.Imaging.ImageLockMode.ReadOnly, PixelFormat.Format24bppRgb);
            BitmapData dstData = newBitmap.LockBits(new Rectangle(0, 0, w, h), System.Drawing.Imaging.ImageLockMode.WriteOnly, PixelFormat.Format24bppRgb);
            int bpp = 3;

            // The first pixel of the first row is the key color that every pixel is compared with.
            byte B0 = *(byte*)srcData.Scan0;
            byte G0 = *((byte*)srcData.Scan0 + 1);
            byte R0 = *((byte*)srcData.Scan0 + 2);
            Color stained = Color.FromArgb(R0, G0, B0);


            for (int y = 0; y < h; y++)
            {
                // Rows are addressed through Stride, not w * 3, because each scan line may be
                // padded.
                byte* curSrcRow = (byte*)srcData.Scan0 + (y * srcData.Stride);
                byte* curDstRow = (byte*)dstData.Scan0 + (y * dstData.Stride);
                for (int x = 0; x < w; x++)
                {
                    // A key-colored pixel is written as 0xFF, 0x00, 0xFF (magenta), since -1 as
                    // sbyte is the byte 255.
                    if (*(curSrcRow + x * bpp) == B0 && *(curSrcRow + x * bpp + 1) == G0 && *(curSrcRow + x * bpp + 2) == R0)
                    {
                        *(sbyte*)(curDstRow + x * bpp) = -1;
                        *(sbyte*)(curDstRow + x * bpp + 1) = 0;
                        *(sbyte*)(curDstRow + x * bpp + 2) = -1;
                        continue;
                    }

                    if (darkImage == true)
                    {
                        *(curDstRow + x * bpp) = *(curSrcRow + x * bpp);
                        *(curDstRow + x * bpp + 1) = *(curSrcRow + x * bpp + 1);
                        *(curDstRow + x * bpp + 2) = *(curSrcRow + x * bpp + 2);
                        continue;
                    }
                    else
                    {
                        *(curDstRow + x * bpp) = (byte)(255 - *(curSrcRow + x * bpp));
                        *(curDstRow + x * bpp + 1) = (byte)(255 - *(curSrcRow + x * bpp + 1));
                        *(curDstRow + x * bpp + 2) = (byte)(255 - *(curSrcRow + x * bpp + 2));
                        continue;
                    }
                }
            }

            // Unlocking commits the written bytes to newBitmap.
            originalBitmap.UnlockBits(srcData);
            newBitmap.UnlockBits(dstData);


            return newBitmap;
        }
    }
}
