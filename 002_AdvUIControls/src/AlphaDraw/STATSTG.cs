/*
 * Sequential-layout mirror of the COM STATSTG structure, which describes a storage object or
 * stream.
 */
using System;
using System.Drawing.Imaging;
using System.Runtime.InteropServices;

#pragma warning disable 1591

namespace AdvUIControls.AlphaDraw
{
    /// <summary>
    /// Field order and widths must match the native layout, or marshaled values land in the wrong
    /// fields.
    /// </summary>
    [StructLayout( LayoutKind.Sequential )]
    internal struct STATSTG
    {
        public IntPtr pwcsName;
        public STGTY type;
        public ulong cbSize;
        public long mtime;
        public long ctime;
        public long atime;
        public uint grfMode;
        public uint grfLocksSupported;
        public Guid clsid;
        public uint grfStateBits;
        public uint reserved;
    }
}
