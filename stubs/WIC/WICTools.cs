using System;

// Stand-in for the Windows Imaging Component (windowscodecs COM), which this machine does not have:
// no factory is found, so AlphaImage chooses its next decoder. Compiled into DorteTor.AdvUIControls
// and AdvUIControls, beside their AlphaImage.
#if DORTETOR
namespace DorteTor.AdvUIControls.AlphaDraw
#else
namespace AdvUIControls.AlphaDraw
#endif
{
    internal static partial class WIC
    {
        internal static class WICTools
        {
            internal static object GetImagingFactory()
            {
                return null;
            }
        }

        internal static bool GetImageInfo(IntPtr encoded, int length, out int channels, out System.Drawing.Size size)
        {
            channels = 0;
            size = System.Drawing.Size.Empty;
            return false;
        }

        internal static bool DecodeImage(IntPtr encoded, int length, IntPtr decoded, int decodedLength)
        {
            return false;
        }
    }
}
