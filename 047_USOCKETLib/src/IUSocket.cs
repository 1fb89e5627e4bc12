/*
 * Declares, for COM interop, the client socket calls of a native object. These cover connecting
 * and shutting down, socket options set locally and at the server, and raw send and receive. They
 * also cover name lookups, byte counters, and request calls with batching, waiting, cancelling and
 * version queries. Data crosses as VARIANTs and strings as BSTRs, and the runtime forwards every
 * call to the object behind the interface Guid.
 */
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace USOCKETLib
{
	/// <summary>
	/// As a dual interface, early-bound calls follow the declared member order, and late-bound
	/// calls use the DispIds. The DispIds jump from 17 to 31 and from 54 to 80; neither the order
	/// nor the IDs may change unless the native type library changes to match.
	/// </summary>
	[TypeLibType(4160)]
	[Guid("1B84FB17-40DB-42F1-A4A8-129D70A0A8FA")]
	[ComImport]
	public interface IUSocket : ISocketBase
	{
		/// <summary>
		/// Only the address and port are required. Connect(host, port) sends bSynConnecting false,
		/// lSocketType 1, lAddrFormat 2, lProtocol 0 and lLocalPort 0, as written in the
		/// DefaultParameterValue attributes.
		/// </summary>
		[DispId(1)]
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		void Connect([In] [MarshalAs(UnmanagedType.BStr)] string bstrHostAddress, [In] [MarshalAs(UnmanagedType.I4)] int lHostPort, [Optional] [In] [MarshalAs(UnmanagedType.VariantBool)] [DefaultParameterValue(false)] bool bSynConnecting, [Optional] [In] [MarshalAs(UnmanagedType.I4)] [DefaultParameterValue(1)] int lSocketType, [Optional] [In] [MarshalAs(UnmanagedType.I4)] [DefaultParameterValue(2)] int lAddrFormat, [Optional] [In] [MarshalAs(UnmanagedType.I4)] [DefaultParameterValue(0)] int lProtocol, [Optional] [In] [MarshalAs(UnmanagedType.I4)] [DefaultParameterValue(0)] int lLocalPort);

		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		[DispId(2)]
		void Disconnect();

		[DispId(3)]
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		void Shutdown([Optional] [In] [MarshalAs(UnmanagedType.I4)] [DefaultParameterValue(1)] int lHow);

		/// <summary>
		/// Omitting lLevel sends 65535, the same default that GetSockOpt, SetSockOptAtSvr and
		/// GetSockOptAtSvr use, so local and server-side option calls agree when the level is left
		/// out.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		[DispId(4)]
		void SetSockOpt([In] [MarshalAs(UnmanagedType.I4)] int lOptName, [In] [MarshalAs(UnmanagedType.I4)] int lOptValue, [Optional] [In] [MarshalAs(UnmanagedType.I4)] [DefaultParameterValue(65535)] int lLevel);

		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		[DispId(5)]
		int GetSockOpt([In] [MarshalAs(UnmanagedType.I4)] int lOptName, [Optional] [In] [MarshalAs(UnmanagedType.I4)] [DefaultParameterValue(65535)] int lLevel);

		/// <summary>
		/// The interop marshaller converts vtData to a VARIANT, so a byte array becomes a SAFEARRAY
		/// and a string becomes a BSTR.
		/// </summary>
		[DispId(6)]
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		int Send([In] [MarshalAs(UnmanagedType.Struct)] object vtData);

		/// <summary>
		/// The VARIANT filled by the native side comes back as a .NET object, so callers check its
		/// runtime type, for example byte[] or string, before using it.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		[DispId(7)]
		[return: MarshalAs(UnmanagedType.Struct)]
		object Recv();

		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		[DispId(8)]
		int IOCtl([Optional] [In] [MarshalAs(UnmanagedType.I4)] [DefaultParameterValue(1074030207)] int lCommand);

		/// <summary>
		/// One call returns a string and fills four out values. C# requires a variable for every
		/// out argument, even when only the return value is wanted.
		/// </summary>
		[DispId(9)]
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		[return: MarshalAs(UnmanagedType.BStr)]
		string GetInterfaceAttributes([MarshalAs(UnmanagedType.I4)] out int lpMTU, [MarshalAs(UnmanagedType.I4)] out int plMaxSpeed, [MarshalAs(UnmanagedType.I4)] out int plIType, [MarshalAs(UnmanagedType.BStr)] out string pbstrMask);

		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		[DispId(10)]
		[return: MarshalAs(UnmanagedType.BStr)]
		string GetPeerName([MarshalAs(UnmanagedType.I4)] out int plPeerPort);

		[DispId(11)]
		[return: MarshalAs(UnmanagedType.BStr)]
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		string GetLocalName();

		/// <summary>
		/// The out parameters carry Optional and default attributes, but C# still needs an argument
		/// for each out parameter, so callers pass variables for phHandle, pbstrIPAddr and
		/// pbstrAlias.
		/// </summary>
		[DispId(12)]
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		[return: MarshalAs(UnmanagedType.BStr)]
		string GetHostByName([In] [MarshalAs(UnmanagedType.BStr)] string bstrHost, [Optional] [In] [MarshalAs(UnmanagedType.VariantBool)] [DefaultParameterValue(false)] bool bBlocking, [Optional] [MarshalAs(UnmanagedType.I4)] [DefaultParameterValue(0)] out int phHandle, [Optional] [MarshalAs(UnmanagedType.BStr)] [DefaultParameterValue("0")] out string pbstrIPAddr, [Optional] [MarshalAs(UnmanagedType.BStr)] [DefaultParameterValue("0")] out string pbstrAlias);

		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		[return: MarshalAs(UnmanagedType.BStr)]
		[DispId(13)]
		string GetHostByAddr([In] [MarshalAs(UnmanagedType.BStr)] string bstrIPAddr, [Optional] [In] [MarshalAs(UnmanagedType.I4)] [DefaultParameterValue(2)] int lAddrFormat, [Optional] [In] [MarshalAs(UnmanagedType.VariantBool)] [DefaultParameterValue(false)] bool bBlocking, [Optional] [MarshalAs(UnmanagedType.I4)] [DefaultParameterValue(0)] out int phHandle, [Optional] [MarshalAs(UnmanagedType.BStr)] [DefaultParameterValue("0")] out string pbstrAlias);

		[DispId(14)]
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		int GetProcAddress([In] [MarshalAs(UnmanagedType.BStr)] string bstrOpenSSLFuncName);

		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		[DispId(15)]
		[return: MarshalAs(UnmanagedType.BStr)]
		string GetSockAddr([MarshalAs(UnmanagedType.I4)] out int plPort);

		[DispId(16)]
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		int GetBytesSent([Optional] [MarshalAs(UnmanagedType.I4)] [DefaultParameterValue(0)] out int plHigh);

		[DispId(17)]
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		int GetBytesReceived([Optional] [DefaultParameterValue(0)] [MarshalAs(UnmanagedType.I4)] out int plHigh);

		[DispId(31)]
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		void SwitchTo([In] [MarshalAs(UnmanagedType.I4)] int lSvsID);

		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		[DispId(32)]
		void StartBatching();

		/// <summary>
		/// CommitBatching() with no argument passes false for bSvrBatching.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		[DispId(33)]
		void CommitBatching([Optional] [In] [MarshalAs(UnmanagedType.VariantBool)] [DefaultParameterValue(false)] bool bSvrBatching);

		[DispId(34)]
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		void AbortBatching();

		/// <summary>
		/// lTimeOut has no default and must always be given. The bool result has no MarshalAs, so
		/// the default COM interop conversion applies.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		[DispId(35)]
		bool WaitAll([In] [MarshalAs(UnmanagedType.I4)] int lTimeOut);

		[DispId(36)]
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		void DoEcho();

		[DispId(37)]
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		[return: MarshalAs(UnmanagedType.Struct)]
		object GetRequestsInQueue();

		/// <summary>
		/// nRequestID is a signed 16-bit value, while IUFast.SendRequestEx takes an unsigned one.
		/// The same 16 bits that read as 40000 there read as -25536 here. Omitting bKeepVTFormat
		/// passes false.
		/// </summary>
		[DispId(38)]
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		void SendRequest([In] [MarshalAs(UnmanagedType.I2)] short nRequestID, [In] [MarshalAs(UnmanagedType.Struct)] object vtData, [Optional] [In] [MarshalAs(UnmanagedType.VariantBool)][DefaultParameterValue(false)] bool bKeepVTFormat);

		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		[DispId(39)]
		[return: MarshalAs(UnmanagedType.Struct)]
		object GetRtnBuffer([In] [MarshalAs(UnmanagedType.I4)] int nLen);

		/// <summary>
		/// Omitting lRequests passes -1, as IgnorePendingRequests also does for its first argument.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		[DispId(40)]
		void Cancel([Optional] [In] [MarshalAs(UnmanagedType.I4)] [DefaultParameterValue(-1)] int lRequests);

		[DispId(41)]
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		void SetSockOptAtSvr([In] [MarshalAs(UnmanagedType.I4)] int lOptName, [In] [MarshalAs(UnmanagedType.I4)] int lOptValue, [Optional] [In] [MarshalAs(UnmanagedType.I4)] [DefaultParameterValue(65535)] int lLevel);

		[DispId(42)]
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		void GetSockOptAtSvr([In] [MarshalAs(UnmanagedType.I4)] int lOptName, [Optional] [In] [MarshalAs(UnmanagedType.I4)] [DefaultParameterValue(65535)] int lLevel);

		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		[DispId(43)]
		int GetOptValueAtSvr();

		/// <summary>
		/// The arguments go minor first, then major. Both are short, so swapped arguments still
		/// compile.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		[DispId(44)]
		void SetClientVersion([In] [MarshalAs(UnmanagedType.I2)] short nMinor, [In] [MarshalAs(UnmanagedType.I2)] short nMajor);

		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		[DispId(45)]
		void TurnOnZipAtSvr([Optional] [In] [MarshalAs(UnmanagedType.VariantBool)] [DefaultParameterValue(true)] bool bZipOn);

		/// <summary>
		/// One part is returned as the short result and the other through pnMinor. GetServerVersion
		/// instead returns both through out parameters, minor first.
		/// </summary>
		[DispId(46)]
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		short GetClientVersion([MarshalAs(UnmanagedType.I2)] out short pnMinor);

		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		[DispId(47)]
		void GetServerVersion([MarshalAs(UnmanagedType.I2)] out short pnMinor, [MarshalAs(UnmanagedType.I2)] out short pnMajor);

		[DispId(48)]
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		void ShrinkMemory();

		[DispId(49)]
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		void ShrinkMemoryAtSvr();

		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		[DispId(50)]
		short GetClientUSockVersion([MarshalAs(UnmanagedType.I2)] out short pnMinor);

		[DispId(51)]
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		short GetServerUSockVersion([MarshalAs(UnmanagedType.I2)] out short pnMinor);

		[DispId(52)]
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		short DetectNetPerformance();

		/// <summary>
		/// Called with no arguments, it passes lRequests -1 and lStartWith 0.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		[DispId(53)]
		void IgnorePendingRequests([Optional] [In] [MarshalAs(UnmanagedType.I4)] [DefaultParameterValue(-1)] int lRequests, [Optional] [In] [MarshalAs(UnmanagedType.I4)] [DefaultParameterValue(0)] int lStartWith);

		[DispId(54)]
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		void SendMySpecificBytes([In] [MarshalAs(UnmanagedType.Struct)] object vtBytes);

		/// <summary>
		/// sRequestID is a short like SendRequest's nRequestID, so an ID can be passed from one to
		/// the other unchanged. lSvsID defaults to 0.
		/// </summary>
		[DispId(80)]
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		bool Wait([In] [MarshalAs(UnmanagedType.I2)] short sRequestID, [In] [MarshalAs(UnmanagedType.I4)] int lTimeOut, [Optional] [In] [MarshalAs(UnmanagedType.I4)] [DefaultParameterValue(0)] int lSvsID);

		[DispId(83)]
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		void CleanTrack();

		[DispId(85)]
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		void StartJob();

		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		[DispId(86)]
		void EndJob();
	}
}
