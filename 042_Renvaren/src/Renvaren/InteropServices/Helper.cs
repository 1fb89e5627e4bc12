/*
 * Reports whether the process runs on Windows CE, which WindowsApi checks to choose its native
 * SetWindowLong entry point.
 */
#region Using

using System;

#endregion

namespace Renvaren.InteropServices
{
    static class Helper
    {
        #region Properties

        public static bool UnderCE
        {
            get
            {
                return Environment.OSVersion.Platform == PlatformID.WinCE;
            }
        }

        #endregion
    }
}
