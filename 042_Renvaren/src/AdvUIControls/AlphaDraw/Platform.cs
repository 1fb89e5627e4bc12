using System;
using System.Drawing;
using System.Runtime.InteropServices;

namespace AdvUIControls.AlphaDraw
{
    /// <summary>
    /// Thin wrappers over window functions imported from coredll.dll.
    /// </summary>
    internal static class Platform
    {
        private const uint SWP_NOSIZE = 0x0001;
        private const uint SWP_NOMOVE = 0x0002;
        private const uint SWP_NOZORDER = 0x0004;
        private const uint SWP_NOACTIVATE = 0x0010;
        private const int GWL_EXSTYLE = -20;
        private const uint WS_EX_TOPMOST = 0x00000008;

        [DllImport("coredll.dll", EntryPoint = "SetWindowPos", CharSet = CharSet.Unicode)]
        static extern private bool SetWindowPos(
                    IntPtr hWnd,             // handle to window
                    IntPtr hWndInsertAfter,  // placement-order handle
                    int X,                   // horizontal position
                    int Y,                   // vertical position
                    int cx,                  // width
                    int cy,                  // height
                    uint uFlags              // window-positioning options
                );

        [DllImport("coredll.dll", EntryPoint = "GetWindowLong", CharSet = CharSet.Unicode)]
        private static extern UInt32 GetWindowLong(IntPtr hWnd, int nIndex);

        /// <summary>
        /// Special insert-after handles that move a window into or out of the topmost band.
        /// </summary>
        private static readonly IntPtr HWND_TOPMOST = new IntPtr(-1);
        private static readonly IntPtr HWND_NOTOPMOST = new IntPtr(-2);

        internal static bool SetBounds(IntPtr hWnd, Rectangle r)
        {
            // SWP_NOZORDER keeps the stacking order, so the zero insert-after handle is ignored.
            // The window is not activated.
            return SetWindowPos(hWnd, IntPtr.Zero, r.X, r.Y, r.Width, r.Height, SWP_NOZORDER | SWP_NOACTIVATE);
        }

        internal static bool GetTopMost(IntPtr hWnd)
        {
            // A window counts as topmost only when WS_EX_TOPMOST is set in its extended style.
            uint uStyle = GetWindowLong(hWnd, GWL_EXSTYLE);
            return ((uStyle & WS_EX_TOPMOST) == WS_EX_TOPMOST);
        }
        internal static bool SetTopMost(IntPtr hWnd, bool topMost)
        {
            // SWP_NOMOVE and SWP_NOSIZE make the zero position and size ignored, so only the
            // stacking order changes.
            return SetWindowPos(hWnd, (topMost ? HWND_TOPMOST : HWND_NOTOPMOST), 0, 0, 0, 0, SWP_NOMOVE | SWP_NOSIZE | SWP_NOACTIVATE);
        }
    }
}
