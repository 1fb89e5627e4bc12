/*
 * Declares managed mirrors of native COM and OLE Automation structures and enums, such as counted
 * arrays, type and function descriptors, property bag entries, storage statistics and palettes, so
 * they can be passed through P/Invoke or COM interop. The types hold data only and have no
 * methods. Each struct uses sequential layout, so its field order and field types set the native
 * memory layout. Reordering fields, changing a field's width or adding a member shifts every later
 * offset that native code reads.
 */
using System;
using System.Runtime.InteropServices;
using Renvaren.Drawing;


namespace AdvUIControls.AlphaDraw
{
    #pragma warning disable


    internal static partial class WIC
    {
        #region Structs for marshalling. Useful for JNGI and P/Invoke

        // Marshalling of Type Library structures
        // IDL -> Managed

        [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Unicode)]
        public struct tagSAFEARRAYBOUND
        {
            /// <summary>
            /// The bound covers cElements indexes starting at lLbound. For example, lLbound 1 with
            /// cElements 3 covers indexes 1, 2 and 3, and cElements 0 is an empty dimension.
            /// </summary>
            public uint cElements;
            public int lLbound;
        }

        [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Unicode)]
        [ComConversionLoss]
        public struct tagCAUB
        {
            /// <summary>
            /// pElems points to cElems elements in native memory. The struct does not record the
            /// element type, so a reader must know it and step through the buffer with Marshal by
            /// that element's size.
            /// </summary>
            public uint cElems;
            [ComConversionLoss]
            public IntPtr pElems;
        }

        [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Unicode)]
        [ComConversionLoss]
        public struct tagCAUH
        {
            /// <summary>
            /// This has the same count-plus-pointer shape as tagCAUB, and its elements are read the
            /// same way.
            /// </summary>
            public uint cElems;
            [ComConversionLoss]
            public IntPtr pElems;
        }

        [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Unicode)]
        [ComConversionLoss]
        public struct tagCAUI
        {
            /// <summary>
            /// This has the same count-plus-pointer shape as tagCAUB.
            /// </summary>
            public uint cElems;
            [ComConversionLoss]
            public IntPtr pElems;
        }

        [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Unicode)]
        [ComConversionLoss]
        public struct tagCAUL
        {
            /// <summary>
            /// This has the same count-plus-pointer shape as tagCAUB.
            /// </summary>
            public uint cElems;
            [ComConversionLoss]
            public IntPtr pElems;
        }

        [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Unicode)]
        [ComConversionLoss]
        public struct tagCAPROPVARIANT
        {
            /// <summary>
            /// This has the same count-plus-pointer shape, and each element pointed to is a native
            /// property variant.
            /// </summary>
            public uint cElems;
            [ComConversionLoss]
            public IntPtr pElems;
        }

        [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Unicode)]
        public struct tagVersionedStream
        {
            public Guid guidVersion;
            /// <summary>
            /// The stream is marshalled as a COM interface pointer, not as a copy of the stream's
            /// data.
            /// </summary>
            [MarshalAs(UnmanagedType.Interface)]
            public IStream pStream;
        }

        [StructLayout(LayoutKind.Sequential)]
        public struct tag_inner_PROPVARIANT
        {
            /// <summary>
            /// vt selects which member of varUnion holds the value. The header is 2 + 1 + 1 + 4
            /// bytes, so varUnion starts at offset 8. Changing the reserved field widths would move
            /// it.
            /// </summary>
            public ushort vt;
            public byte wReserved1;
            public byte wReserved2;
            public uint wReserved3;
            public VariantUnion varUnion;
        }

        [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Unicode)]
        [ComConversionLoss]
        public struct tagCLIPDATA
        {
            public uint cbSize;
            public int ulClipFmt;
            /// <summary>
            /// pClipData is a raw pointer that is read by hand.
            /// </summary>
            [ComConversionLoss]
            public IntPtr pClipData;
        }

        /// <summary>
        /// No values are given, so the members take 0 through 5 in order. Inserting a member
        /// renumbers every later one.
        /// </summary>
        public enum tagDESCKIND
        {
            DESCKIND_NONE,
            DESCKIND_FUNCDESC,
            DESCKIND_VARDESC,
            DESCKIND_TYPECOMP,
            DESCKIND_IMPLICITAPPOBJ,
            DESCKIND_MAX
        }

        [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Unicode)]
        public struct tagTYPEDESC
        {
            /// <summary>
            /// The union comes before vt, so this field order must be kept.
            /// </summary>
            public __MIDL_IOleAutomationTypes_0005 DUMMYUNIONNAME;
            public ushort vt;
        }

        [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Unicode)]
        public struct tagPARAMDESCEX
        {
            public uint cBytes;
            /// <summary>
            /// UnmanagedType.Struct on an object field marshals it as a VARIANT.
            /// </summary>
            [MarshalAs(UnmanagedType.Struct)]
            public object varDefaultValue;
        }

        [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Unicode)]
        [ComConversionLoss]
        public struct tagPARAMDESC
        {
            /// <summary>
            /// This holds the address of a tagPARAMDESCEX. The struct is referenced here, not
            /// embedded.
            /// </summary>
            [ComConversionLoss]
            public IntPtr pparamdescex;
            public ushort wParamFlags;
        }

        [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Unicode)]
        public struct tagIDLDESC
        {
            [ComAliasName("WIC.ULONG_PTR")]
            public uint dwReserved;
            public ushort wIDLFlags;
        }

        [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Unicode)]
        public struct tagELEMDESC
        {
            public tagTYPEDESC tdesc;
            public tagPARAMDESC paramdesc;
        }

        [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Unicode)]
        public struct tagTYPEATTR
        {
            public Guid guid;
            public uint lcid;
            public uint dwReserved;
            public int memidConstructor;
            public int memidDestructor;
            /// <summary>
            /// The string is marshalled as a null-terminated UTF-16 pointer.
            /// </summary>
            [MarshalAs(UnmanagedType.LPWStr)]
            public string lpstrSchema;
            public uint cbSizeInstance;
            /// <summary>
            /// An enum field marshals as its underlying int, so tagTYPEKIND values are written as
            /// 4-byte integers.
            /// </summary>
            public tagTYPEKIND typekind;
            public ushort cFuncs;
            public ushort cVars;
            public ushort cImplTypes;
            public ushort cbSizeVft;
            public ushort cbAlignment;
            public ushort wTypeFlags;
            public ushort wMajorVerNum;
            public ushort wMinorVerNum;
            public tagTYPEDESC tdescAlias;
            public tagIDLDESC idldescType;
        }

        [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Unicode)]
        public struct tagTLIBATTR
        {
            public Guid guid;
            public UInt32 lcid;
            public tagSYSKIND syskind;
            public ushort wMajorVerNum;
            public ushort wMinorVerNum;
            public ushort wLibFlags;
        }

        [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Unicode)]
        [ComConversionLoss]
        public struct tagFUNCDESC
        {
            public int memid;
            /// <summary>
            /// Both fields are plain pointers with ComConversionLoss, so their targets must be read
            /// manually with Marshal.
            /// </summary>
            [ComConversionLoss]
            public IntPtr lprgscode;
            [ComConversionLoss]
            public IntPtr lprgelemdescParam;
            public tagFUNCKIND funckind;
            public tagINVOKEKIND invkind;
            public tagCALLCONV callconv;
            public short cParams;
            public short cParamsOpt;
            public short oVft;
            public short cScodes;
            public tagELEMDESC elemdescFunc;
            public ushort wFuncFlags;
        }

        /// <summary>
        /// The members take 0 through 4 in declaration order.
        /// </summary>
        public enum tagFUNCKIND
        {
            FUNC_VIRTUAL,
            FUNC_PUREVIRTUAL,
            FUNC_NONVIRTUAL,
            FUNC_STATIC,
            FUNC_DISPATCH
        }

        /// <summary>
        /// Each value is a distinct bit, so values can be combined. For example, INVOKE_PROPERTYGET
        /// | INVOKE_PROPERTYPUT gives 6.
        /// </summary>
        public enum tagINVOKEKIND
        {
            INVOKE_FUNC = 1,
            INVOKE_PROPERTYGET = 2,
            INVOKE_PROPERTYPUT = 4,
            INVOKE_PROPERTYPUTREF = 8
        }

        [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Unicode)]
        public struct tagVARDESC
        {
            public int memid;
            [MarshalAs(UnmanagedType.LPWStr)]
            public string lpstrSchema;
            public __MIDL_IOleAutomationTypes_0006 DUMMYUNIONNAME;
            public tagELEMDESC elemdescVar;
            public ushort wVarFlags;
            /// <summary>
            /// This enum field comes last, so it follows wVarFlags in memory.
            /// </summary>
            public tagVARKIND varkind;
        }

        public enum tagVARKIND
        {
            VAR_PERINSTANCE,
            VAR_STATIC,
            VAR_CONST,
            VAR_DISPATCH
        }

        [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Unicode)]
        [ComConversionLoss]
        public struct tagLOGPALETTE
        {
            public ushort palVersion;
            public ushort palNumEntries;
            /// <summary>
            /// Entries are reached through this pointer rather than stored inline in the struct.
            /// </summary>
            [ComConversionLoss]
            public IntPtr palPalEntry;
        }

        [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Unicode)]
        public struct tagPALETTEENTRY
        {
            /// <summary>
            /// There are four one-byte fields in the order red, green, blue, flags, 4 bytes in
            /// total.
            /// </summary>
            public byte peRed;
            public byte peGreen;
            public byte peBlue;
            public byte peFlags;
        }

        [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Unicode)]
        [ComConversionLoss]
        public struct tagRemSNB
        {
            public uint ulCntStr;
            public uint ulCntChar;
            [ComConversionLoss]
            public IntPtr rgString;
        }

        [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Unicode)]
        public struct tagSTATSTG
        {
            /// <summary>
            /// The name is marshalled as an LPWStr pointer.
            /// </summary>
            [MarshalAs(UnmanagedType.LPWStr)]
            public string pwcsName;
            public uint type;
            public _ULARGE_INTEGER cbSize;
            public _FILETIME mtime;
            public _FILETIME ctime;
            public _FILETIME atime;
            public uint grfMode;
            public uint grfLocksSupported;
            public Guid clsid;
            public uint grfStateBits;
            public uint reserved;
        }

        [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Unicode)]
        [ComConversionLoss]
        public struct tagPROPBAG2
        {
            public uint dwType;  
            public ushort vt;
            [ComAliasName("WIC.wireCLIPFORMAT")]
            [ComConversionLoss]
            public IntPtr cfType;
            public uint dwHint;
            [MarshalAs(UnmanagedType.LPWStr)]
            public string pstrName;
            public Guid clsid;
        }

        /// <summary>
        /// The members take 0 through 3 in order.
        /// </summary>
        public enum tagSYSKIND
        {
            SYS_WIN16,
            SYS_WIN32,
            SYS_MAC,
            SYS_WIN64
        }

        /// <summary>
        /// The members take 0 through 8 in order, so TKIND_MAX is 8.
        /// </summary>
        public enum tagTYPEKIND
        {
            TKIND_ENUM,
            TKIND_RECORD,
            TKIND_MODULE,
            TKIND_INTERFACE,
            TKIND_DISPATCH,
            TKIND_COCLASS,
            TKIND_ALIAS,
            TKIND_UNION,
            TKIND_MAX
        }

        #endregion

        /// <summary>
        /// This struct has no CharSet because it has no string fields, so character marshalling
        /// does not affect it.
        /// </summary>
        [StructLayout(LayoutKind.Sequential)]
        [ComConversionLoss]
        public struct tagCASCODE
        {
            public uint cElems;
            [ComConversionLoss]
            public IntPtr pElems;
        }
    }
}
