using System;
using System.Runtime.InteropServices;

// Compiled in both libraries: DorteTor.AdvUIControls (022) and AdvUIControls (002).
#if DORTETOR
namespace DorteTor.AdvUIControls.AlphaDraw
#else
namespace AdvUIControls.AlphaDraw
#endif
{
    /// <summary>
    /// Pixel formats of the Imaging API (the values of GDI+).
    /// </summary>
    internal enum PixelFormatID : int
    {
        PixelFormat32bppARGB = 0x0026200A
    }

    // Imaging API factory (imaging.dll, CLSID 327ABDA8-072B-11D3-9D7B-0000F81EF32E)
    [
        ComImport,
        ComVisible(true),
        InterfaceType(ComInterfaceType.InterfaceIsIUnknown),
        Guid("327ABDA7-072B-11D3-9D7B-0000F81EF32E")
    ]
    internal interface IImagingFactory
    {
        /// <summary>
        /// Members stay in vtable order.
        /// </summary>
        uint CreateImageFromStream();
        uint CreateImageFromFile(string filename, out IImage image);
        uint CreateImageFromBuffer(IntPtr buffer, uint size, BufferDisposalFlag disposalFlag, out IImage image);
        uint CreateNewBitmap(uint width, uint height, PixelFormatID pixelFormat, out IBitmapImage bitmap);
        uint CreateBitmapFromImage(IImage image, uint width, uint height, PixelFormatID pixelFormat, InterpolationHint hints, out IBitmapImage bitmap);
    }
}
