/*
 * Declares an imported dual COM interface through which managed code calls the COM object's
 * SetZipLevelAtSvr method.
 */
namespace USOCKETLib
{
    using System;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    [ComImport, TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable), Guid("2A0B8C2E-702C-1AD6-B1D1-2010B5EC0158")]
    public interface IUZip
    {
        /// <summary>
        /// Callers that go through IDispatch reach this method by dispatch ID 0x191.
        /// </summary>
        [DispId(0x191), MethodImpl(MethodImplOptions.InternalCall)]
        void SetZipLevelAtSvr([In] tagZipLevel zipLevel);
    }
}
