using System;
using System.Drawing;
using System.Runtime.InteropServices;

#if DORTETOR
namespace DorteTor.AdvUIControls.AlphaDraw
#else
namespace AdvUIControls.AlphaDraw
#endif
{
    /// <summary>
    /// Tells the imaging API how to free a buffer handed to it: not at all, GlobalFree,
    /// CoTaskMemFree or UnmapViewOfFile.
    /// </summary>
    internal enum BufferDisposalFlag
    {
        BufferDisposalFlagNone = 0,
        BufferDisposalFlagGlobalFree = 1,
        BufferDisposalFlagCoTaskMemFree = 2,
        BufferDisposalFlagUnmapView = 3
    }

    public enum AlphaFormat : byte
    {
        AC_SRC_ALPHA = 0x01, // This flag is set when the source bitmap has a per-pixel alpha value
    }

    internal enum BitmapLockMode : int
    {
        /// <summary>
        /// Matches the native ImageLockModeRead value.
        /// </summary>
        Read = 1
    }

    public enum BlendFlags : byte
    {
        Zero = 0   // This value should always be zero
    }

    public enum BlendOperation : byte
    {
        // This blend operation sources over the target bitmap using the
        // alpha value in each pixel.
        AC_SRC_OVER = 0
    }

    /*  This structure specifies the alpha-blend function
     *  and alpha format parameters.
     *  It is also used to specify per-pixel alpha format.
     *  
     *  BlendOperation:
     *      BlendOperation.AC_SRC_OVER
     *          blend src w/ dst using alpha channel --
     *              the 4th (alphachannel) byte in each unsigned long in the src is used as the per-pixel alpha value
     *              a value of 255(0xFF) renders the src pixel opaque
     *              a value of 0 (0x00) renders the Dst pixel opaque
     *              to create transparency, an intermediate value is used in the alpha channel
     *              
     *              premultiplied alpha is: src intensity * alpha = displayed intensity
     *              non-premultiplied alpha is: src intensity = displayed intensity
     *  
     *  BlendFlags:
     *      BlendFlags.Zero
     *          should always be zero
     *  
     *  SourceConstantAlpha:
     *      SourceConstantAlpha.Transparent 
     *          no results are added from the source bitmap
     *      SourceConstantAlpha.Opaque 
     *          this is the value that should be used if the source bitmap has per-pixel alpha values, OR if pixel
     *          values are specified to render entirely opaque
     *  AlphaFormat:
     *      AlphaFormat.AC_SRC_ALPHA
     *          Set this field if the source bitmap contains per-pixel alpha values.
     */
    public struct BlendFunction
    {
        /// <summary>
        /// The four byte fields mirror the native BLENDFUNCTION; their order must not change, as
        /// the struct is passed as four consecutive bytes.
        /// </summary>
        public byte BlendOp;

        public byte BlendFlags;

        /// <summary>
        /// Multiplies per-pixel alpha: a pixel alpha of 200 with 128 here blends at about 100.
        /// </summary>
        public byte SourceConstantAlpha;

        public byte AlphaFormat;
    }
    public enum SourceConstantAlpha : byte
    {
        Transparent = 0, // No part of the bitmap should be rendered (per-pixel alpha is ignored)
        Opaque = 255,    // No alpha applied to image (use this if per-pixel alpha is to be used)
    }

    #region Imaging Structs

    // Structure to hold image information
    internal struct ImageInfo
    {
        /// <summary>
        /// These four uints fill the 16-byte raw data format GUID at the head of the native
        /// ImageInfo; field order and sizes must match it.
        /// </summary>
        public uint         GuidPart1;
        public uint         GuidPart2;
        public uint         GuidPart3;
        public uint         GuidPart4;
        public PixelFormatID pixelFormat;
        public uint          Width;
        public uint          Height;
        public uint          TileWidth;
        public uint          TileHeight;
        public double        Xdpi;
        public double        Ydpi;
        public uint          Flags;
    }

    #endregion // Imaging Structs

    #region Unmanaged COM Interface definitions

    // Imaging Object Model Interface
    [
        ComImport,
        ComVisible(true),
        InterfaceType(ComInterfaceType.InterfaceIsIUnknown),
        Guid("327ABDA9-072B-11D3-9D7B-0000F81EF32E")
    ]
    internal interface IImage
    {
        /// <summary>
        /// Members must stay in declaration order: each one maps to a vtable slot, so inserting or
        /// reordering calls the wrong native method.
        /// </summary>
        uint GetPhysicalDimension(out Size size);
        uint GetImageInfo(out ImageInfo info);
        uint SetImageFlags(uint flags);
        uint Draw(IntPtr hdc, ref Rectangle dstRect, ref Rectangle srcRect);
        uint PushIntoSink();
        uint GetThumbnail(uint thumbWidth, uint thumbHeight, out IImage thumbImage);
    }

    // Imaging Object Model Interface
    [
        ComImport,
        ComVisible(true),
        InterfaceType(ComInterfaceType.InterfaceIsIUnknown),
        Guid("327ABDAA-072B-11D3-9D7B-0000F81EF32E")
    ]
    internal interface IBitmapImage
    {
        /// <summary>
        /// Same slot-order rule as IImage.
        /// </summary>
        uint GetSize(out Size size);
        uint GetPixelFormatID(out PixelFormatID pixelFormat);
        uint LockBits(ref RECT rect, BitmapLockMode flags, PixelFormatID pixelFormat, ref BitmapData lockedBitmapData);
        uint UnlockBits(ref BitmapData lockedBitmapData);
        uint GetPalette();
        uint SetPalette();
    }

    // Image Encoding Object Model Interface
    [
        ComImport,
        InterfaceType(ComInterfaceType.InterfaceIsIUnknown),
        Guid("327ABDAC-072B-11D3-9D7B-0000F81EF32E")
    ]
    internal interface IImageEncoder
    {
        int InitEncoder();
        int TerminateEncoder();
        int GetEncodeSink(ref IntPtr sink);
        int SetFrameDimension();
        int GetEncoderParameterListSize();
        int GetEncoderParameterList();
        int SetEncoderParameters();
    }

    //  Structures and interface for using stream object in imaging API
    // ------------------------------------------------------------------

    [StructLayout(LayoutKind.Sequential)]
    internal struct STATSTG
    {
        /// <summary>
        /// When filled by Stat without STATFLAG_NONAME, the name string is allocated by the callee
        /// and must be freed with CoTaskMemFree.
        /// </summary>
        public IntPtr pwcsName;
        public STGTY type;
        public ulong cbSize;
        /// <summary>
        /// The three times are FILETIME values held as 64-bit integers.
        /// </summary>
        public long mtime;
        public long ctime;
        public long atime;
        public uint grfMode;
        public uint grfLocksSupported;
        public Guid clsid;
        public uint grfStateBits;
        public uint reserved;
    }

    internal enum STGTY
    {
        STGTY_STORAGE = 1,
        STGTY_STREAM = 2,
        STGTY_LOCKBYTES = 3,
        STGTY_PROPERTY = 4
    }

    internal enum STATFLAG
    {
        STATFLAG_DEFAULT = 0,
        STATFLAG_NONAME = 1,
        STATFLAG_NOOPEN = 2
    }

    [
        ComImport,
        Guid("0000000c-0000-0000-C000-000000000046"),
        InterfaceType(ComInterfaceType.InterfaceIsIUnknown)
    ]
    internal interface IStream
    {
        /// <summary>
        /// PreserveSig returns the HRESULT as an int instead of throwing; 0 is S_OK.
        /// </summary>
        [PreserveSig]
        int Read(IntPtr pv, int cb, IntPtr pcbRead);

        [PreserveSig]
        int Write(IntPtr pv, int cb, IntPtr pcbWritten);

        /// <summary>
        /// dwOrigin: 0 from start, 1 from current position, 2 from end.
        /// </summary>
        [PreserveSig]
        int Seek(Int64 dlibMove, int dwOrigin, IntPtr plibNewPosition);

        [PreserveSig]
        int SetSize(Int64 libNewSize);

        [PreserveSig]
        int CopyTo(IStream pstm, Int64 cb, IntPtr pcbRead, IntPtr pcbWritten);

        [PreserveSig]
        int Commit(int grfCommitFlags);

        [PreserveSig]
        int Revert();

        [PreserveSig]
        int LockRegion(Int64 libOffset, Int64 cb, int dwLockType);

        [PreserveSig]
        int UnlockRegion(Int64 libOffset, Int64 cb, int dwLockType);

        [PreserveSig]
        int Stat(ref STATSTG pstatstg, STATFLAG grfStatFlag);

        [PreserveSig]
        int Clone(out IStream ppstm);
    }

    #endregion  // Unmanaged COM Interface definitions

    // Bitmap Image Interpolation Hints
    internal enum InterpolationHint
    {
        Default = 0,
        /// <summary>
        /// Values after Default are numbered 1 to 4 in order, so reordering changes what the native
        /// side receives.
        /// </summary>
        NearestNeighbor,
        Bilinear,
        Averaging, // Valid only for shrinking
        Bicubic
    };
}
