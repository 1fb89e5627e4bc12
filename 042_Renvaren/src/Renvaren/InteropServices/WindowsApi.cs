#region Using

using System;
using System.Runtime.InteropServices;

#endregion

namespace Renvaren.InteropServices
{
    /// <summary>
    /// Windows API calls that work on both the desktop and Windows CE.
    /// </summary>
    public static class WindowsApi
    {
        #region Member Fields

        /// <summary>
        /// Desktop calls go to user32 and Windows CE calls to coredll; the right set is picked once
        /// in the static constructor.
        /// </summary>
        private const string DllNameW32 = "user32.dll";
        private const string DllNameCE = "coredll.dll";

        private static Func<IntPtr, GWL, IntPtr, IntPtr> SetWindowLongHandler;

        #endregion

        #region Native Methods

        /// <summary>
        /// The import targets coredll, so it can only be called on Windows CE, which is the only
        /// path that uses it.
        /// </summary>
        [DllImport(DllNameCE, EntryPoint = "LoadLibrary", CharSet = CharSet.Unicode, SetLastError = true)]
        private static extern IntPtr LoadLibrary(string lpLibFileName);

        [DllImport(DllNameW32, EntryPoint = "SetWindowLong")]
        private static extern IntPtr SetWindowLongW32(IntPtr hWnd, GWL cmd, IntPtr val);

        [DllImport(DllNameW32, EntryPoint = "SetWindowLongPtr")]
        private static extern IntPtr SetWindowLongPtrW32(IntPtr hWnd, GWL cmd, IntPtr val);

        [DllImport(DllNameCE, EntryPoint = "SetWindowLong")]
        private static extern IntPtr SetWindowLongCEOrg(IntPtr hWnd, GWL cmd, IntPtr val);

        /// <summary>
        /// The extra library is loaded by name at run time, so this import resolves only when
        /// LoadLibrary below found it.
        /// </summary>
        [DllImport("SetWindowLong.dll", EntryPoint = "SetWindowLong", SetLastError = true)]
        private static extern IntPtr SetWindowLongCEEx(IntPtr hWnd, GWL nIndex, IntPtr newProc);

        #endregion

        #region Construction

        /// <summary>
        /// The handler is fixed the first time the class is used and does not change afterwards.
        /// </summary>
        static WindowsApi()
        {
            if (Helper.UnderCE)
            {
                SetWindowLongHandler = SetWindowLongCEOrg;
                // prefer the helper library when it is available
                if (LoadLibrary("SetWindowLong.dll") != IntPtr.Zero)
                    SetWindowLongHandler = SetWindowLongCEEx;
            }
            else
            {
                if (IntPtr.Size == 8)
                    SetWindowLongHandler = SetWindowLongPtrW32;
                else
                    SetWindowLongHandler = SetWindowLongW32;
            }
        }

        #endregion

        #region Methods

        /// <summary>
        /// Changes an attribute of the specified window.
        /// </summary>
        /// <param name="hWnd">A handle to the window.</param>
        /// <param name="cmd">The attribute to set.</param>
        /// <param name="val">The replacement value.</param>
        /// <returns>The previous value of the attribute.</returns>
        public static IntPtr SetWindowLong(IntPtr hWnd, GWL cmd, IntPtr val)
        {
            // Each call goes through the delegate chosen in the static constructor, so callers
            // never branch on the platform.
            return SetWindowLongHandler(hWnd, cmd, val);
        }

        #endregion

        /// <summary>
        /// Window attribute indexes.
        /// </summary>
        public enum GWL : int
        {
            /// <summary>
            /// The window procedure.
            /// </summary>
            WNDPROC = -4,
        }
    }
}
