/*
 * Declares, for COM interop, the chat calls of a native object: entering and leaving groups,
 * speaking to groups, to an address and port or to a user, and asking for groups, listeners,
 * clients and per-index details. The runtime supplies every method body and forwards each call
 * through the interface named by the Guid, so nothing is stored on the .NET side.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace USOCKETLib
{
	/// <summary>
	/// No InterfaceType attribute is given, so the runtime treats the interface as dual.
	/// Early-bound calls use vtable slots in declaration order, so members must not be reordered or
	/// inserted. Late-bound calls use the DispId values, which must keep matching the native type
	/// library.
	/// </summary>
	[TypeLibType(4160)]
	[Guid("2AFB8C2E-792C-10D6-B1D1-0010B5EC005B")]
	[ComImport]
	public interface IUChat
	{
		[DispId(91)]
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		void Enter([In] [MarshalAs(UnmanagedType.I4)] int lGroups);

		[DispId(92)]
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		void Exit();

		/// <summary>
		/// vtMsg is marshalled as a VARIANT, so any value the marshaller can wrap in one may be
		/// passed. Omitting lGroups sends -1, whose 32 bits are all set; SpeakEx in IUFast takes
		/// the same bits as the unsigned 4294967295.
		/// </summary>
		[DispId(93)]
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		void Speak([In] [MarshalAs(UnmanagedType.Struct)] object vtMsg, [Optional] [In] [MarshalAs(UnmanagedType.I4)] [DefaultParameterValue(-1)] int lGroups);

		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		[DispId(94)]
		void SpeakTo([In] [MarshalAs(UnmanagedType.BStr)] string bstrIPAddr, [In] [MarshalAs(UnmanagedType.I4)] int lPort, [In] [MarshalAs(UnmanagedType.Struct)] object vtMsg);

		[DispId(95)]
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		void GetAllGroups();

		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		[DispId(96)]
		void GetAllListeners([Optional] [In] [MarshalAs(UnmanagedType.I4)] [DefaultParameterValue(-1)] int lGroups);

		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		[DispId(97)]
		void GetAllClients();

		[DispId(98)]
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		[return: MarshalAs(UnmanagedType.BStr)]
		string GetGroupInfo([In] [MarshalAs(UnmanagedType.I4)] int lIndex, [MarshalAs(UnmanagedType.I4)] out int plGroup);

		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		[DispId(99)]
		[return: MarshalAs(UnmanagedType.BStr)]
		string GetInfo([In] [MarshalAs(UnmanagedType.I4)] int lIndex, [MarshalAs(UnmanagedType.I4)] out int plGroup, [MarshalAs(UnmanagedType.BStr)] out string pbstrUID, [MarshalAs(UnmanagedType.I4)] out int plSvsID, [MarshalAs(UnmanagedType.I4)] out int plPort);

		[DispId(103)]
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		void SendUserMessage([In] [MarshalAs(UnmanagedType.BStr)] string bstrUserID, [In] [MarshalAs(UnmanagedType.Struct)] object vtMsg);

		/// <summary>
		/// The X methods take their groups as a VARIANT instead of a single int, so a caller can
		/// pass a value the marshaller turns into an array.
		/// </summary>
		[DispId(104)]
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		void XEnter([In] [MarshalAs(UnmanagedType.Struct)] object vtGroups);

		[DispId(105)]
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		void XSpeak([In] [MarshalAs(UnmanagedType.Struct)] object vtMsg, [In] [MarshalAs(UnmanagedType.Struct)] object vtGroups);

		[DispId(106)]
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		void XGetAllListeners([In] [MarshalAs(UnmanagedType.Struct)] object vtGroups);
	}
}
