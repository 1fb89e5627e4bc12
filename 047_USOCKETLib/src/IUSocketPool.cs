/*
 * Declares, for COM interop, a pool of USocket objects. It starts and shuts down worker threads,
 * connects or disconnects all sockets at once, connects one given socket, and hands sockets out
 * and takes them back. Sockets cross the boundary as COM interface pointers.
 */
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace USOCKETLib
{
	[TypeLibType(4160)]
	[Guid("148F6E9F-756D-4B8E-96F5-7AE8CC4697E6")]
	[ComImport]
	public interface IUSocketPool
	{
		/// <summary>
		/// Each argument is marshalled as a single byte, so each is limited to 0 through 255. For
		/// example, StartPool(4, 16) compiles, while a literal 300 per thread does not compile
		/// without a cast.
		/// </summary>
		[DispId(1)]
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		void StartPool([In] [MarshalAs(UnmanagedType.I1)] byte bThreadCount, [In] [MarshalAs(UnmanagedType.I1)] byte bSocketsPerThread);

		[DispId(2)]
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		void ShutdownPool();

		/// <summary>
		/// lTimeOut has no default. Passing null for pIUSocketSameThreadWith marshals as a null
		/// interface pointer.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		[DispId(3)]
		[return: MarshalAs(UnmanagedType.Interface)]
		USocket LockASocket([In] [MarshalAs(UnmanagedType.I4)] int lTimeOut, [In] [MarshalAs(UnmanagedType.Interface)] USocket pIUSocketSameThreadWith);

		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		[DispId(4)]
		void UnlockASocket([In] [MarshalAs(UnmanagedType.Interface)] USocket pIUSocket);

		/// <summary>
		/// Connect takes the same host, port, initial service ID, credentials, EncryptionMethod and
		/// bEnableZip list, with the target socket placed first. Omitting bEnableZip passes true in
		/// both methods.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		[DispId(5)]
		void ConnectAll([In] [MarshalAs(UnmanagedType.BStr)] string bstrHost, [In] [MarshalAs(UnmanagedType.I4)] int lPort, [In] [MarshalAs(UnmanagedType.I4)] int lInitialSvsID, [In] [MarshalAs(UnmanagedType.BStr)] string bstrUID, [In] [MarshalAs(UnmanagedType.BStr)] string bstrPWD, [In] [MarshalAs(UnmanagedType.I2)] short EncryptionMethod, [Optional] [In] [MarshalAs(UnmanagedType.VariantBool)] [DefaultParameterValue(true)] bool bEnableZip);

		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		[DispId(6)]
		void DisconnectAll();

		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		[DispId(12)]
		[return: MarshalAs(UnmanagedType.Interface)]
		USocket FindAClosedSocket();

		[DispId(13)]
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		void Connect([In] [MarshalAs(UnmanagedType.Interface)] USocket pIUSocket, [In] [MarshalAs(UnmanagedType.BStr)] string bstrHost, [In] [MarshalAs(UnmanagedType.I4)] int lPort, [In] [MarshalAs(UnmanagedType.I4)] int lInitialSvsID, [In] [MarshalAs(UnmanagedType.BStr)] string bstrUID, [In] [MarshalAs(UnmanagedType.BStr)] string bstrPWD, [In] [MarshalAs(UnmanagedType.I2)] short EncryptionMethod, [Optional] [In] [MarshalAs(UnmanagedType.VariantBool)] [DefaultParameterValue(true)] bool bEnableZip);

		[DispId(18)]
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		void AddOneThreadIntoPool();
	}
}
