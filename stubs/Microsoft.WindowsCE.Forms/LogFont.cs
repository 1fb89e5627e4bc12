// Stand-in for Microsoft.WindowsCE.Forms.LogFont (.NET Compact Framework): the GDI LOGFONT that
// SeltaTro fills for rotated text on Windows CE, laid out as the Win32 structure so that
// Font.FromLogFont can read it.
using System.Runtime.InteropServices;

namespace Microsoft.WindowsCE.Forms
{
    public enum LogFontCharSet : byte { ANSI = 0, Default = 1 }
    public enum LogFontPrecision : byte { Default = 0 }
    public enum LogFontClipPrecision : byte { Default = 0 }
    public enum LogFontQuality : byte { Default = 0, ClearType = 5 }
    public enum LogFontPitchAndFamily : byte { Default = 0 }
    public enum LogFontWeight { Normal = 400, Bold = 700 }

    [StructLayout(LayoutKind.Sequential, CharSet = System.Runtime.InteropServices.CharSet.Unicode)]
    public class LogFont
    {
        public int Height;
        public int Width;
        public int Escapement;
        public int Orientation;
        public LogFontWeight Weight = LogFontWeight.Normal;
        public byte Italic;
        public byte Underline;
        public byte StrikeOut;
        public LogFontCharSet CharSet;
        public LogFontPrecision OutPrecision;
        public LogFontClipPrecision ClipPrecision;
        public LogFontQuality Quality;
        public LogFontPitchAndFamily PitchAndFamily;
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 32)]
        public string FaceName;
    }
}
