/*
 * Declares byte-buffer versions of the request, reply and chat calls, reached through a plain
 * IUnknown vtable with no IDispatch. Only early binding works, and the declaration order is the
 * slot order.
 */
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace USOCKETLib
{
	[ComImport]
	[InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
	[Guid("2AFB8C2A-792C-15D6-B1D1-1010B5EC1C5B")]
	public interface IUFast
	{
		/// <summary>
		/// Buffers are passed by reference to their first element, for example ref data[0], which
		/// gives the native code the address of the array's storage. The paired length is the only
		/// size the callee receives.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		uint GetRtnBufferEx([In] uint ulLen, [In] ref byte pBuffer);

		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		void SendRequestEx([In] ushort usRequestID, [In] uint ulLen, [In] ref byte pBuffer);

		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		void SpeakEx([In] uint ulLen, [In] ref byte pMessage, [In] uint ulGroups);

		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		void SpeakToEx([In] [MarshalAs(UnmanagedType.BStr)] string bstrIPAddr, [In] [MarshalAs(UnmanagedType.I4)] int lPort, [In] uint ulLen, [In] ref byte pMessage);

		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		void SendUserMessageEx([In] [MarshalAs(UnmanagedType.BStr)] string bstrUserID, [In] uint ulLen, [In] ref byte pMessage);

		/// <summary>
		/// pGroups follows the same pattern with a uint array, and ulGroupCount is its element
		/// count.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		void XSpeakEx([In] uint ulLen, [In] ref byte pMessage, [In] uint ulGroupCount, [In] ref uint pGroups);
	}
}
