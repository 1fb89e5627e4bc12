using System.Drawing;

// Compiled in both libraries: DorteTor.AdvUIControls (022) and AdvUIControls (002).
#if DORTETOR
namespace DorteTor.AdvUIControls.AlphaDraw
#else
namespace AdvUIControls.AlphaDraw
#endif
{
    /// <summary>
    /// Screen capture and translucent fill for the overlay behind a dialog.
    /// </summary>
    internal static class ExtendDraw
    {
        /// <summary>
        /// Copies the screen area into the off-screen bitmap.
        /// </summary>
        internal static void CopyScreen(OffScreenBitmap bitmap, Rectangle area)
        {
            using (Graphics g = Graphics.FromImage(bitmap.Image))
                g.CopyFromScreen(area.Location, Point.Empty, area.Size);
        }

        /// <summary>
        /// Fills the rectangle with a colour whose alpha blends it over what is drawn.
        /// </summary>
        internal static void BlendRect(Graphics graphics, Rectangle rect, Color color)
        {
            using (SolidBrush brush = new SolidBrush(color))
                graphics.FillRectangle(brush, rect);
        }
    }
}
