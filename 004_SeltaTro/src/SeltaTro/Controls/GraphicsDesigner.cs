/*
 * Draws filled rounded rectangles and two-color gradients through native GDI calls instead of
 * System.Drawing. Each public drawing method borrows the Graphics object's device context and
 * creates any native pen and brush it needs. It hands them to gdi32 or msimg32, then releases the
 * device context. On Windows CE both methods return without drawing.
 */
using System;
using System.Drawing;
using System.Runtime.InteropServices;
using System.Diagnostics;

namespace SeltaTro.Controls
{
    public class GraphicsDesigner
    {
        [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Auto)]
        public struct TRIVERTEX
        {
            public TRIVERTEX(int x, int y, Color color)
                : this(x, y, (ushort)color.R, (ushort)color.G, (ushort)color.B, (ushort)color.A)
            {
            }
            public TRIVERTEX(int x, int y, ushort red, ushort green, ushort blue, ushort alpha)
            {
                this.x = x;
                this.y = y;
                // The native vertex holds 16-bit color channels, so each 8-bit value is moved into
                // the high byte; for example, 255 becomes 0xFF00.
                Red = (ushort)(red << 8);
                Green = (ushort)(green << 8);
                Blue = (ushort)(blue << 8);
                Alpha = (ushort)(alpha << 8);
            }

            public int x;
            public int y;
            public ushort Red;
            public ushort Green;
            public ushort Blue;
            public ushort Alpha;
        }

        [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Auto)]
        public struct GRADIENT_RECT
        {
            /// <summary>
            /// Holds the indices of two entries in the vertex array, which mark the rectangle's
            /// opposite corners.
            /// </summary>
            public GRADIENT_RECT(uint ul, uint lr)
            {
                UpperLeft = ul;
                LowerRight = lr;
            }
            public UInt32 UpperLeft;
            public UInt32 LowerRight;
        }

        private const int PS_SOLID = 0;
        private const int PS_DASH = 1;

        [DllImport("gdi32.dll")]
        private static extern IntPtr CreatePen(int fnPenStyle, int nWidth, uint crColor);
        [DllImport("gdi32.dll")]
        private static extern int SetBrushOrgEx(IntPtr hdc, int nXOrg, int nYOrg, ref Point lppt);
        [DllImport("gdi32.dll")]
        private static extern IntPtr CreateSolidBrush(uint color);
        [DllImport("gdi32.dll")]
        private static extern IntPtr SelectObject(IntPtr hdc, IntPtr hgdiobject);
        [DllImport("gdi32.dll")]
        private static extern bool DeleteObject(IntPtr hgdiobject);
        [DllImport("gdi32.dll")]
        private static extern bool RoundRect(IntPtr hdc, int nLeftRect, int nTopRect, int nRightRect, int nBottomRect, int nWidth, int nHeight);
        [DllImport("msimg32.dll", SetLastError = true)]
        public static extern bool GradientFill(IntPtr hdc, TRIVERTEX[] pVertex, uint dwNumVertex, GRADIENT_RECT[] pMesh, uint dwNumMesh, uint dwMode);
        public const int GRADIENT_FILL_RECT_H = 0x00000000;
        public const int GRADIENT_FILL_RECT_V = 0x00000001;

        private static uint GetColorRef(Color value)
        {
            // Packs the color as a GDI COLORREF, 0x00BBGGRR, with alpha dropped; for example,
            // R=0x12, G=0x34, B=0x56 gives 0x563412.
            return (uint)((value.B << 16) | (value.G << 8) | value.R);
        }

        public static void FillRoundedRectangle(Graphics graphics, Pen border, Color color, Rectangle rectangle, Size ellipseSize)
        {
            // Nothing is drawn on Windows CE, and the caller gets no signal of this.
            if (Environment.OSVersion.Platform == PlatformID.WinCE)
                return;

            Point p = new Point();
            IntPtr hdc = graphics.GetHdc();

            // Only DashStyle.Solid maps to a solid pen; every other dash style, dotted ones
            // included, becomes a plain dashed pen.
            int iPenStyle = (border.DashStyle == System.Drawing.Drawing2D.DashStyle.Solid) ? PS_SOLID : PS_DASH;
            // A fractional pen width is truncated; for example, 1.5 becomes 1.
            IntPtr hPen = CreatePen(iPenStyle, (int)border.Width, GetColorRef(border.Color));
            IntPtr hPenBrush = CreateSolidBrush(GetColorRef(color));

            try
            {
                // Aligns the brush with the rectangle's corner and stores the previous origin in
                // p.
                SetBrushOrgEx(hdc, rectangle.Left, rectangle.Top, ref p);
                // The selected pen draws the outline and the selected brush fills the interior in
                // the RoundRect call below.
                SelectObject(hdc, hPen);
                SelectObject(hdc, hPenBrush);
                RoundRect(hdc, rectangle.Left, rectangle.Top, rectangle.Right, rectangle.Bottom, ellipseSize.Width, ellipseSize.Height);
            }
            finally
            {
                SetBrushOrgEx(hdc, p.Y, p.X, ref p);
                // Runs in finally, so the native pen and brush are freed and the device context is
                // handed back even if drawing throws.
                DeleteObject(hPen);
                DeleteObject(hPenBrush);
                graphics.ReleaseHdc(hdc);
            }
        }

        public enum FillDirection
        {
            LeftToRight = 0,
            TopToBottom = 1
        }

        /// <summary>
        /// Returns false on Windows CE or when the native call fails. The enum values line up with
        /// the native modes: LeftToRight is 0, which is GRADIENT_FILL_RECT_H, and TopToBottom is 1,
        /// which is GRADIENT_FILL_RECT_V.
        /// </summary>
        public static bool GradientFill(Graphics gr, Rectangle rc, Color GradientStart, Color GradientEnd, FillDirection fillDir)
        {
            if (Environment.OSVersion.Platform == PlatformID.WinCE)
                return false;

            TRIVERTEX[] tva = new TRIVERTEX[2];
            // The start color sits at the top-left corner and the end color at the bottom-right
            // corner; the mesh below joins vertex 0 to vertex 1.
            tva[0] = new TRIVERTEX(rc.X, rc.Y, GradientStart);
            tva[1] = new TRIVERTEX(rc.Right, rc.Bottom, GradientEnd);
            GRADIENT_RECT[] gra = new GRADIENT_RECT[] { new GRADIENT_RECT(0, 1) };

            IntPtr hdc = gr.GetHdc();
            
            bool result = false;
            {
                result = GradientFill(hdc, tva, (uint)tva.Length, gra, (uint)gra.Length, (uint)fillDir);
                // The assertion only acts in debug builds; release builds just return the result.
                System.Diagnostics.Debug.Assert(result, string.Format("GradientFill failed: {0}", Marshal.GetLastWin32Error()));
            }

            gr.ReleaseHdc(hdc);

            return result;
        }

    }
}
