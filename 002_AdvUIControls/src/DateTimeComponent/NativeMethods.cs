/*
 * P/Invoke declarations into coredll.dll for converting file times and for getting or setting
 * system time, local time and time zone data. Each native structure is passed as a raw byte array,
 * so callers must size and fill the bytes in the native layout. SetLastError keeps failure codes
 * for Marshal.GetLastWin32Error.
 */
using System.Runtime.InteropServices;
using System.Windows.Forms;
using Renvaren.Drawing;
using Renvaren.Controls.AdvancedList;

namespace AdvUIControls.DateTimeComponent
{
    public static class NativeMethods
    {
        /// <summary>
        /// The 64-bit file time is passed by reference, and the converted result lands in the byte
        /// array.
        /// </summary>
        [DllImport("coredll.dll", SetLastError = true)]
        internal static extern int FileTimeToSystemTime(ref long lpFileTime, byte[] lpSystemTime);

        [DllImport("coredll.dll", SetLastError = true)]
        internal static extern int SystemTimeToFileTime(byte[] lpSystemTime, ref long lpFileTime);

        [DllImport("coredll.dll", SetLastError = true)]
        internal static extern TimeZones.TimeZoneInformation.TimeZoneState GetTimeZoneInformation(byte[] tzice);

        [DllImport("coredll.dll", SetLastError = true)]
        internal static extern bool SetTimeZoneInformation(byte[] tzice);

        [DllImport("coredll.dll", SetLastError = true)]
        public static extern bool SetLocalTime(byte[] st);

        [DllImport("coredll.dll", SetLastError = true)]
        public static extern bool SetSystemTime(byte[] st);

        [DllImport("coredll.dll", SetLastError = true)]
        public static extern bool GetLocalTime(byte[] st);

        [DllImport("coredll.dll", SetLastError = true)]
        public static extern bool GetSystemTime(byte[] st);
    }
}
