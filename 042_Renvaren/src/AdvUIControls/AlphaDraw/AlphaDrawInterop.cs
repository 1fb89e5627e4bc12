/*
 * Declares the COM interfaces through which managed code calls native bitmap and image objects.
 * The runtime matches each interface by its GUID and calls its methods by vtable slot, so the
 * declaration order must match the native layout.
 */
namespace AdvUIControls.AlphaDraw
{
    #region Imports
    using System;
    using System.Drawing;
    using System.Drawing.Imaging;
    using System.Runtime.InteropServices;
    using System.Windows.Forms;
    #endregion

    #region COM interfaces

    // IBitmapImage
    [ComImport,
    Guid("327ABDAA-072B-11D3-9D7B-0000F81EF32E"),
    InterfaceType(ComInterfaceType.InterfaceIsIUnknown),
    ComVisible(true)]
    internal interface IBitmapImage {
        /// <summary>
        /// PreserveSig makes each method return the native status code as a uint instead of
        /// throwing, so callers must check it themselves.
        /// </summary>
        [PreserveSig]
        uint GetSize(out Size size);

        [PreserveSig]
        uint GetPixelFormatID(out PixelFormatID pixelFormat);

        [PreserveSig]
        uint LockBits(ref RECT rect, BitmapLockMode flags, PixelFormatID pixelFormat, 
                                                            [In, Out] ref BitmapData lockedBitmapData);

        [PreserveSig]
        uint UnlockBits(ref BitmapData lockedBitmapData);

        [PreserveSig]
        uint GetPalette();

        [PreserveSig]
        uint SetPalette();
    }

    // IImage
    [ComImport,
    Guid("327ABDA9-072B-11D3-9D7B-0000F81EF32E"),
    InterfaceType(ComInterfaceType.InterfaceIsIUnknown),
    ComVisible(true)]
    internal interface IImage {
        [PreserveSig]
        uint GetPhysicalDimension(out Size size);

        [PreserveSig]
        uint GetImageInfo(out ImageInfo info);

        [PreserveSig]
        uint SetImageFlags(uint flags);

        /// <summary>
        /// Draws the srcRect area of the image into dstRect on the device context hdc.
        /// </summary>
        [PreserveSig]
        uint Draw(IntPtr hdc, ref Rectangle dstRect, ref Rectangle srcRect);

        [PreserveSig]
        uint PushIntoSink();

        [PreserveSig]
        uint GetThumbnail(uint thumbWidth, uint thumbHeight, out IImage thumbImage);
    }
    #endregion
}
