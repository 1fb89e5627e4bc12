/*
 * Wraps a COM socket component for .NET callers. The class is a ComImport wrapper whose Guid
 * identifies the coclass, so constructing it asks COM to create that object. No method or property
 * has a managed body: the runtime forwards every call to the COM object. The public virtual
 * methods implement the matching members of the listed interfaces, while the ISocketBase members
 * declared explicitly are reached only through an ISocketBase reference. Strings cross as BSTR,
 * object arguments cross as VARIANT, and events come from the source interface named in
 * ComSourceInterfaces, whose string is the attribute's null-terminated list of names.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace USOCKETLib
{
	[Guid("AAD83433-CC8D-4F6D-9C62-E224DCA81358")]
	[ComSourceInterfaces("USOCKETLib._IUSocketEvent\0\0")]
	[ClassInterface((short)0)]
	[TypeLibType((short)0x2)]
	[ComImport]
	public partial class USocketClass : IUSocket, USocket, _IUSocketEvent_Event, ISocketBase, IUChat, IUFast, IUZip
	{
		/// <summary>
		/// Because the class carries ComImport, C# requires every member to be extern. InternalCall
		/// with MethodCodeType.Runtime makes the CLR supply the call itself and route it through
		/// COM interop. The DispId must keep matching the component's type library, because
		/// late-bound callers find the method by that number. Omitted arguments take the defaults
		/// shown, and C# copies them into each call site at compile time, so a changed default
		/// reaches a caller only after that caller is rebuilt.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		[DispId(1)]
		public extern virtual void Connect([MarshalAs(UnmanagedType.BStr)][In] string bstrHostAddress, [In] int lHostPort, [In] bool bSynConnecting = false, [In] int lSocketType = 1, [In] int lAddrFormat = 2, [In] int lProtocol = 0, [In] int lLocalPort = 0);

		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		[DispId(2)]
		public extern virtual void Disconnect();

		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		[DispId(3)]
		public extern virtual void Shutdown([In] int lHow = 1);

		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		[DispId(4)]
		public extern virtual void SetSockOpt([In] int lOptName, [In] int lOptValue, [In] int lLevel = 65535);

		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		[DispId(5)]
		public extern virtual int GetSockOpt([In] int lOptName, [In] int lLevel = 65535);

		/// <summary>
		/// The object is marshaled as a VARIANT (UnmanagedType.Struct), so its runtime type decides
		/// which VARIANT type the component receives. The int result is returned to the caller as
		/// the component produced it.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		[DispId(6)]
		public extern virtual int Send([MarshalAs(UnmanagedType.Struct)][In] object vtData);

		/// <summary>
		/// The returned VARIANT is converted to a managed object whose type depends on what the
		/// component put in it, so callers must test or cast the result before use.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		[return: MarshalAs(UnmanagedType.Struct)]
		[DispId(7)]
		public extern virtual object Recv();

		/// <summary>
		/// When the argument is omitted, the default command code is compiled into the call and
		/// passed unchanged to the component.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		[DispId(8)]
		public extern virtual int IOCtl([In] int lCommand = 1074030207);

		/// <summary>
		/// Besides the BSTR return value, four results come back through out parameters. C# callers
		/// must supply a variable for each, even if they need only some.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		[DispId(9)]
		[return: MarshalAs(UnmanagedType.BStr)]
		public extern virtual string GetInterfaceAttributes(out int lpMTU, out int plMaxSpeed, out int plIType, [MarshalAs(UnmanagedType.BStr)] out string pbstrMask);

		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		[return: MarshalAs(UnmanagedType.BStr)]
		[DispId(10)]
		public extern virtual string GetPeerName(out int plPeerPort);

		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		[return: MarshalAs(UnmanagedType.BStr)]
		[DispId(11)]
		public extern virtual string GetLocalName();

		/// <summary>
		/// The Optional and DefaultParameterValue attributes on the out parameters record defaults
		/// in metadata only. C# never lets a caller omit an out argument, so these defaults matter
		/// only to callers that honour optional parameters, such as late-bound ones. bBlocking, an
		/// in parameter, can be skipped in C# only with named arguments, because required out
		/// parameters follow it.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		[return: MarshalAs(UnmanagedType.BStr)]
		[DispId(12)]
		public extern virtual string GetHostByName([MarshalAs(UnmanagedType.BStr)][In] string bstrHost, [Optional][DefaultParameterValue(false)][In] bool bBlocking, [Out][Optional][DefaultParameterValue(0)] out int phHandle, [MarshalAs(UnmanagedType.BStr)][Out][Optional][DefaultParameterValue("0")] out string pbstrIPAddr, [MarshalAs(UnmanagedType.BStr)][Out][Optional][DefaultParameterValue("0")] out string pbstrAlias);

		/// <summary>
		/// lAddrFormat and bBlocking are optional through attributes rather than C# default syntax.
		/// C# still treats them as optional, but to skip them the caller must name the later out
		/// arguments.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		[return: MarshalAs(UnmanagedType.BStr)]
		[DispId(13)]
		public extern virtual string GetHostByAddr([MarshalAs(UnmanagedType.BStr)][In] string bstrIPAddr, [Optional][DefaultParameterValue(2)][In] int lAddrFormat, [Optional][DefaultParameterValue(false)][In] bool bBlocking, [Out][Optional][DefaultParameterValue(0)] out int phHandle, [MarshalAs(UnmanagedType.BStr)][Out][Optional][DefaultParameterValue("0")] out string pbstrAlias);

		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		[DispId(14)]
		public extern virtual int GetProcAddress([MarshalAs(UnmanagedType.BStr)][In] string bstrOpenSSLFuncName);

		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		[return: MarshalAs(UnmanagedType.BStr)]
		[DispId(15)]
		public extern virtual string GetSockAddr(out int plPort);

		/// <summary>
		/// The int result and the plHigh out value both come from the component. A C# caller must
		/// pass a variable for plHigh despite its default attribute.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		[DispId(16)]
		public extern virtual int GetBytesSent([Optional][DefaultParameterValue(0)] out int plHigh);

		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		[DispId(17)]
		public extern virtual int GetBytesReceived([Optional][DefaultParameterValue(0)] out int plHigh);

		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		[DispId(31)]
		public extern virtual void SwitchTo([In] int lSvsID);

		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		[DispId(32)]
		public extern virtual void StartBatching();

		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		[DispId(33)]
		public extern virtual void CommitBatching([In] bool bSvrBatching = false);

		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		[DispId(34)]
		public extern virtual void AbortBatching();

		/// <summary>
		/// The call returns only when the component returns, and lTimeOut is passed unchanged.
		/// Callers should act on the bool result rather than assume every request finished.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		[DispId(35)]
		public extern virtual bool WaitAll([In] int lTimeOut);

		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		[DispId(36)]
		public extern virtual void DoEcho();

		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		[return: MarshalAs(UnmanagedType.Struct)]
		[DispId(37)]
		public extern virtual object GetRequestsInQueue();

		/// <summary>
		/// The request ID crosses as a 16-bit short, and vtData as a VARIANT. bKeepVTFormat
		/// defaults to false when omitted.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		[DispId(38)]
		public extern virtual void SendRequest([In] short nRequestID, [MarshalAs(UnmanagedType.Struct)][In] object vtData, [In] bool bKeepVTFormat = false);

		/// <summary>
		/// nLen is handed to the component, and the result is a VARIANT converted to a managed
		/// object, so its runtime type must be checked by the caller.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		[return: MarshalAs(UnmanagedType.Struct)]
		[DispId(39)]
		public extern virtual object GetRtnBuffer([In] int nLen);

		/// <summary>
		/// Omitting the argument passes -1, a value compiled into the caller.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		[DispId(40)]
		public extern virtual void Cancel([In] int lRequests = -1);

		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		[DispId(41)]
		public extern virtual void SetSockOptAtSvr([In] int lOptName, [In] int lOptValue, [In] int lLevel = 65535);

		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		[DispId(42)]
		public extern virtual void GetSockOptAtSvr([In] int lOptName, [In] int lLevel = 65535);

		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		[DispId(43)]
		public extern virtual int GetOptValueAtSvr();

		/// <summary>
		/// Minor comes before major in the parameter list, so positional calls must pass them in
		/// that order, or use named arguments.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		[DispId(44)]
		public extern virtual void SetClientVersion([In] short nMinor, [In] short nMajor);

		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		[DispId(45)]
		public extern virtual void TurnOnZipAtSvr([In] bool bZipOn = true);

		/// <summary>
		/// One short comes back as the return value and the other through pnMinor. Both come from
		/// the component.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		[DispId(46)]
		public extern virtual short GetClientVersion(out short pnMinor);

		/// <summary>
		/// Both values come back only through out parameters, again minor first.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		[DispId(47)]
		public extern virtual void GetServerVersion(out short pnMinor, out short pnMajor);

		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		[DispId(48)]
		public extern virtual void ShrinkMemory();

		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		[DispId(49)]
		public extern virtual void ShrinkMemoryAtSvr();

		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		[DispId(50)]
		public extern virtual short GetClientUSockVersion(out short pnMinor);

		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		[DispId(51)]
		public extern virtual short GetServerUSockVersion(out short pnMinor);

		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		[DispId(52)]
		public extern virtual short DetectNetPerformance();

		/// <summary>
		/// Omitted arguments become -1 and 0 at the call site.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		[DispId(53)]
		public extern virtual void IgnorePendingRequests([In] int lRequests = -1, [In] int lStartWith = 0);

		/// <summary>
		/// The bytes argument is marshaled as a VARIANT, so the VARIANT type the component sees
		/// follows the array or value the caller passes.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		[DispId(54)]
		public extern virtual void SendMySpecificBytes([MarshalAs(UnmanagedType.Struct)][In] object vtBytes);

		/// <summary>
		/// lSvsID defaults to 0 when omitted. As with WaitAll, the bool result is whatever the
		/// component returns after the call completes.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		[DispId(80)]
		public extern virtual bool Wait([In] short sRequestID, [In] int lTimeOut, [In] int lSvsID = 0);

		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		[DispId(83)]
		public extern virtual void CleanTrack();

		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		[DispId(85)]
		public extern virtual void StartJob();

		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		[DispId(86)]
		public extern virtual void EndJob();

		/// <summary>
		/// This explicit implementation is a separate extern entry for calls made through an
		/// ISocketBase reference. The defaults written here have no effect, because C# ignores
		/// default values on explicit interface implementations and uses those of the interface
		/// declaration instead.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		extern void ISocketBase.Connect([MarshalAs(UnmanagedType.BStr)][In] string bstrHostAddress, [In] int lHostPort, [In] bool bSynConnecting = false, [In] int lSocketType = 1, [In] int lAddrFormat = 2, [In] int lProtocol = 0, [In] int lLocalPort = 0);

		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		extern void ISocketBase.Disconnect();

		/// <summary>
		/// As with Connect above, the default shown has no effect on callers. Calls through
		/// ISocketBase use the interface's own default.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		extern void ISocketBase.Shutdown([In] int lHow = 1);

		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		extern void ISocketBase.SetSockOpt([In] int lOptName, [In] int lOptValue, [In] int lLevel = 65535);

		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		extern int ISocketBase.GetSockOpt([In] int lOptName, [In] int lLevel = 65535);

		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		extern int ISocketBase.Send([MarshalAs(UnmanagedType.Struct)][In] object vtData);

		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		[return: MarshalAs(UnmanagedType.Struct)]
		extern object ISocketBase.Recv();

		/// <summary>
		/// Calls through ISocketBase use the default declared on the interface, not the constant
		/// written here.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		extern int ISocketBase.IOCtl([In] int lCommand = 1074030207);

		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		[return: MarshalAs(UnmanagedType.BStr)]
		extern string ISocketBase.GetInterfaceAttributes(out int lpMTU, out int plMaxSpeed, out int plIType, [MarshalAs(UnmanagedType.BStr)] out string pbstrMask);

		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		[return: MarshalAs(UnmanagedType.BStr)]
		extern string ISocketBase.GetPeerName(out int plPeerPort);

		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		[return: MarshalAs(UnmanagedType.BStr)]
		extern string ISocketBase.GetLocalName();

		/// <summary>
		/// The same out-parameter rule applies here as on the public overload. C# callers must pass
		/// every out argument.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		[return: MarshalAs(UnmanagedType.BStr)]
		extern string ISocketBase.GetHostByName([MarshalAs(UnmanagedType.BStr)][In] string bstrHost, [Optional][DefaultParameterValue(false)][In] bool bBlocking, [Out][Optional][DefaultParameterValue(0)] out int phHandle, [MarshalAs(UnmanagedType.BStr)][Out][Optional][DefaultParameterValue("0")] out string pbstrIPAddr, [MarshalAs(UnmanagedType.BStr)][Out][Optional][DefaultParameterValue("0")] out string pbstrAlias);

		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		[return: MarshalAs(UnmanagedType.BStr)]
		extern string ISocketBase.GetHostByAddr([MarshalAs(UnmanagedType.BStr)][In] string bstrIPAddr, [Optional][DefaultParameterValue(2)][In] int lAddrFormat, [Optional][DefaultParameterValue(false)][In] bool bBlocking, [Out][Optional][DefaultParameterValue(0)] out int phHandle, [MarshalAs(UnmanagedType.BStr)][Out][Optional][DefaultParameterValue("0")] out string pbstrAlias);

		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		extern int ISocketBase.GetProcAddress([MarshalAs(UnmanagedType.BStr)][In] string bstrOpenSSLFuncName);

		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		[return: MarshalAs(UnmanagedType.BStr)]
		extern string ISocketBase.GetSockAddr(out int plPort);

		/// <summary>
		/// A caller holding an ISocketBase reference reaches this entry rather than the public
		/// method with the same name.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		extern int ISocketBase.GetBytesSent([Optional][DefaultParameterValue(0)] out int plHigh);

		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		extern int ISocketBase.GetBytesReceived([Optional][DefaultParameterValue(0)] out int plHigh);

		/// <summary>
		/// This property exists only as an explicit ISocketBase member, so it is reachable only
		/// after a cast to ISocketBase. Each accessor is its own extern call into the component.
		/// </summary>
		extern int ISocketBase.ConnTimeout
		{
			[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
			get;
			// The In attribute on the setter's value limits marshaling to the caller-to-component
			// direction.
			[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
			[param: In]
			set;
		}

		/// <summary>
		/// There is no setter, so assigning this property through ISocketBase does not compile.
		/// </summary>
		extern int ISocketBase.Socket
		{
			[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
			get;
		}

		/// <summary>
		/// Like ConnTimeout, it is readable and writable only through an ISocketBase reference.
		/// Each accessor makes one call into the component.
		/// </summary>
		extern short ISocketBase.EncryptionMethod
		{
			[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
			get;
			[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
			[param: In]
			set;
		}

		extern int ISocketBase.SSLHandle
		{
			[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
			get;
		}

		/// <summary>
		/// The getter's VARIANT result becomes a managed object whose runtime type depends on what
		/// the component returns.
		/// </summary>
		extern object ISocketBase.PeerCertificate
		{
			[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
			[return: MarshalAs(UnmanagedType.Struct)]
			get;
		}

		/// <summary>
		/// Each get and each set here is a separate call into the component, not a cached field.
		/// </summary>
		extern bool ISocketBase.UseBaseSocketOnly
		{
			[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
			get;
			[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
			[param: In]
			set;
		}

		/// <summary>
		/// The value is returned as the component reports it, as a 32-bit int.
		/// </summary>
		extern int ISocketBase.hWnd
		{
			[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
			get;
		}

		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		public extern virtual void Enter([In] int lGroups);

		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		public extern virtual void Exit();

		/// <summary>
		/// Omitting lGroups passes -1 from the call site.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		public extern virtual void Speak([MarshalAs(UnmanagedType.Struct)][In] object vtMsg, [In] int lGroups = -1);

		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		public extern virtual void SpeakTo([MarshalAs(UnmanagedType.BStr)][In] string bstrIPAddr, [In] int lPort, [MarshalAs(UnmanagedType.Struct)][In] object vtMsg);

		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		public extern virtual void GetAllGroups();

		/// <summary>
		/// When lGroups is omitted, the call site passes -1, the same default as Speak.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		public extern virtual void GetAllListeners([In] int lGroups = -1);

		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		public extern virtual void GetAllClients();

		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		[return: MarshalAs(UnmanagedType.BStr)]
		public extern virtual string GetGroupInfo([In] int lIndex, out int plGroup);

		/// <summary>
		/// A single call returns five values, one as the BSTR result and four through out
		/// parameters. C# callers must supply all of them.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		[return: MarshalAs(UnmanagedType.BStr)]
		public extern virtual string GetInfo([In] int lIndex, out int plGroup, [MarshalAs(UnmanagedType.BStr)] out string pbstrUID, out int plSvsID, out int plPort);

		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		public extern virtual void SendUserMessage([MarshalAs(UnmanagedType.BStr)][In] string bstrUserID, [MarshalAs(UnmanagedType.Struct)][In] object vtMsg);

		/// <summary>
		/// Groups arrive as a VARIANT here, while Enter takes them as a single int. The caller's
		/// array or value decides what the component receives.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		public extern virtual void XEnter([MarshalAs(UnmanagedType.Struct)][In] object vtGroups);

		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		public extern virtual void XSpeak([MarshalAs(UnmanagedType.Struct)][In] object vtMsg, [MarshalAs(UnmanagedType.Struct)][In] object vtGroups);

		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		public extern virtual void XGetAllListeners([MarshalAs(UnmanagedType.Struct)][In] object vtGroups);

		/// <summary>
		/// Only the address of pBuffer crosses into the component, with ulLen as the only length
		/// information. Callers usually pass the first element of an array that holds at least
		/// ulLen bytes. The uint result is the component's return value.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		public extern virtual uint GetRtnBufferEx([In] uint ulLen, [In] ref byte pBuffer);

		/// <summary>
		/// This follows the same buffer pattern as GetRtnBufferEx: pass the first element of a byte
		/// array and give its usable length in ulLen.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		public extern virtual void SendRequestEx([In] ushort usRequestID, [In] uint ulLen, [In] ref byte pBuffer);

		/// <summary>
		/// pMessage is passed by address with ulLen as its length. The groups argument here is an
		/// unsigned int rather than the signed one Speak takes.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		public extern virtual void SpeakEx([In] uint ulLen, [In] ref byte pMessage, [In] uint ulGroups);

		/// <summary>
		/// The message follows the ref-byte-plus-length pattern, while the address and port cross
		/// as a BSTR and an int.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		public extern virtual void SpeakToEx([MarshalAs(UnmanagedType.BStr)][In] string bstrIPAddr, [In] int lPort, [In] uint ulLen, [In] ref byte pMessage);

		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		public extern virtual void SendUserMessageEx([MarshalAs(UnmanagedType.BStr)][In] string bstrUserID, [In] uint ulLen, [In] ref byte pMessage);

		/// <summary>
		/// Two buffers are passed by address. pMessage is sized by ulLen and pGroups by
		/// ulGroupCount, so the caller passes the first element of a uint array holding at least
		/// ulGroupCount entries.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		public extern virtual void XSpeakEx([In] uint ulLen, [In] ref byte pMessage, [In] uint ulGroupCount, [In] ref uint pGroups);

		/// <summary>
		/// The tagZipLevel enum is marshaled as its underlying integer value, so only values the
		/// component accepts should be passed.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		public extern virtual void SetZipLevelAtSvr([In] tagZipLevel zipLevel);
	}
}
