// Stand-in for OpenNETCF.Drawing.Imaging (OpenNETCF Smart Device Framework): the COM interfaces of
// the Windows CE imaging library that SeltaTro draws PNG resources with on Windows CE only. There is
// no such COM class here, so the path that creates one is never taken.
using System;
using System.Drawing;
using System.Runtime.InteropServices;

namespace OpenNETCF.Drawing.Imaging
{
    public enum BufferDisposalFlag { BufferDisposalFlagNone, BufferDisposalFlagGlobalFree, BufferDisposalFlagCoTaskMemFree, BufferDisposalFlagUnmapView }

    [StructLayout(LayoutKind.Sequential)]
    public struct ImageInfo
    {
        public Guid RawDataFormat;
        public int PixelFormat;
        public uint Width;
        public uint Height;
        public uint TileWidth;
        public uint TileHeight;
        public double Xdpi;
        public double Ydpi;
        public uint Flags;
    }

    [ComImport, Guid("1cd4a2c0-7c93-11d3-9d7b-0000f81ef32e"), InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
    public interface IImage
    {
        void GetPhysicalDimension(out Size size);
        void GetImageInfo(out ImageInfo info);
        void SetImageFlags(uint flags);
        void Draw(IntPtr hdc, ref Rectangle dstRect, IntPtr srcRect);
    }

    [ComImport, Guid("327abda7-072b-11d3-9d7b-0000f81ef32e"), InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
    public interface IImagingFactory
    {
        void CreateImageFromStream();
        void CreateImageFromFile(string filename, out IImage image);
        void CreateImageFromBuffer([MarshalAs(UnmanagedType.LPArray)] byte[] buffer, uint size, BufferDisposalFlag disposalFlag, out IImage image);
    }
}
