/*
 * Declares a COM interface through which managed code drives an unmanaged socket object. It covers
 * connecting and disconnecting, socket options, raw send and receive, name lookup, request
 * batching and waiting, compression and version settings, and members for groups, listeners and
 * messages. No member has a managed body. Each call crosses into the COM object behind the runtime
 * wrapper, either by vtable slot or through IDispatch using its DispId. Data travels as BSTR
 * strings, 16-bit and 32-bit integers, and VARIANTs marshaled from object. Because the interface
 * extends IUSocket, anything implementing it implements that interface too.
 */
namespace USOCKETLib
{
    using System;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    /// <summary>
    /// ComImport with this Guid ties the interface to an existing COM interface ID instead of
    /// letting the runtime define one. The TypeLibType flags include dual and dispatchable, so a
    /// call may go through the vtable or through IDispatch by DispId. Early-bound calls are
    /// resolved by position, so the members below must keep their declared order. Moving, inserting
    /// or removing one shifts every later slot.
    /// </summary>
    [ComImport, TypeLibType(0x1050), Guid("140F6E9F-756D-4B8E-96F5-7AE80C4697E6")]
    public interface IUSocketScript : IUSocket
    {
        /// <summary>
        /// Optional plus DefaultParameterValue lets callers drop trailing arguments, and the
        /// compiler writes the defaults into the call site. For example, Connect(host, port) sends
        /// false, 1, 2, 0, 0 for the remaining parameters. A changed default therefore reaches only
        /// callers that are recompiled.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(1)]
        void Connect([In, MarshalAs(UnmanagedType.BStr)] string bstrHostAddress, [In] int lHostPort, [In, Optional, DefaultParameterValue(false)] bool bSynConnecting, [In, Optional, DefaultParameterValue(1)] int lSocketType, [In, Optional, DefaultParameterValue(2)] int lAddrFormat, [In, Optional, DefaultParameterValue(0)] int lProtocol, [In, Optional, DefaultParameterValue(0)] int lLocalPort);
        [DispId(2), MethodImpl(MethodImplOptions.InternalCall)]
        void Disconnect();
        [MethodImpl(MethodImplOptions.InternalCall), DispId(3)]
        void Shutdown([In, Optional, DefaultParameterValue(1)] int lHow);
        /// <summary>
        /// SetSockOpt and GetSockOpt carry the same defaulted lLevel in last place. A pair of calls
        /// that both omit it therefore writes and reads at the same level. Any other level must be
        /// passed explicitly.
        /// </summary>
        [DispId(4), MethodImpl(MethodImplOptions.InternalCall)]
        void SetSockOpt([In] int lOptName, [In] int lOptValue, [In, Optional, DefaultParameterValue(0xffff)] int lLevel);
        [MethodImpl(MethodImplOptions.InternalCall), DispId(5)]
        int GetSockOpt([In] int lOptName, [In, Optional, DefaultParameterValue(0xffff)] int lLevel);
        /// <summary>
        /// UnmanagedType.Struct marshals the object as a VARIANT. The runtime type of vtData, such
        /// as a string, an int or an array, decides the VARIANT type the COM side receives. The int
        /// result comes straight from the COM object.
        /// </summary>
        [DispId(6), MethodImpl(MethodImplOptions.InternalCall)]
        int Send([In, MarshalAs(UnmanagedType.Struct)] object vtData);
        /// <summary>
        /// The returned VARIANT is converted back to a managed object, so callers must test or cast
        /// its runtime type before use.
        /// </summary>
        [return: MarshalAs(UnmanagedType.Struct)]
        [MethodImpl(MethodImplOptions.InternalCall), DispId(7)]
        object Recv();
        [MethodImpl(MethodImplOptions.InternalCall), DispId(8)]
        int IOCtl([In, Optional, DefaultParameterValue(0x4004667f)] int lCommand);
        /// <summary>
        /// Besides the returned BSTR, four more values come back through out parameters. The
        /// interop marshaler converts the BSTRs to managed strings and frees the unmanaged copies.
        /// </summary>
        [return: MarshalAs(UnmanagedType.BStr)]
        [DispId(9), MethodImpl(MethodImplOptions.InternalCall)]
        string GetInterfaceAttributes(out int lpMTU, out int plMaxSpeed, out int plIType, [Out, MarshalAs(UnmanagedType.BStr)] out string pbstrMask);
        /// <summary>
        /// The address comes back as the return string and the port as a separate out int.
        /// GetSockAddr further down splits its result the same way.
        /// </summary>
        [return: MarshalAs(UnmanagedType.BStr)]
        [DispId(10), MethodImpl(MethodImplOptions.InternalCall)]
        string GetPeerName(out int plPeerPort);
        [return: MarshalAs(UnmanagedType.BStr)]
        [MethodImpl(MethodImplOptions.InternalCall), DispId(11)]
        string GetLocalName();
        /// <summary>
        /// Optional and default values on out parameters help only late-bound callers. A C# caller
        /// must still pass out arguments for phHandle, pbstrIPAddr and pbstrAlias.
        /// </summary>
        [return: MarshalAs(UnmanagedType.BStr)]
        [DispId(12), MethodImpl(MethodImplOptions.InternalCall)]
        string GetHostByName([In, MarshalAs(UnmanagedType.BStr)] string bstrHost, [In, Optional, DefaultParameterValue(false)] bool bBlocking, [Optional, DefaultParameterValue(0), Out] out int phHandle, [Out, Optional, DefaultParameterValue("0"), MarshalAs(UnmanagedType.BStr)] out string pbstrIPAddr, [Out, Optional, DefaultParameterValue("0"), MarshalAs(UnmanagedType.BStr)] out string pbstrAlias);
        [return: MarshalAs(UnmanagedType.BStr)]
        [DispId(13), MethodImpl(MethodImplOptions.InternalCall)]
        string GetHostByAddr([In, MarshalAs(UnmanagedType.BStr)] string bstrIPAddr, [In, Optional, DefaultParameterValue(2)] int lAddrFormat, [In, Optional, DefaultParameterValue(false)] bool bBlocking, [Optional, DefaultParameterValue(0), Out] out int phHandle, [Out, Optional, DefaultParameterValue("0"), MarshalAs(UnmanagedType.BStr)] out string pbstrAlias);
        [MethodImpl(MethodImplOptions.InternalCall), DispId(14)]
        int GetProcAddress([In, MarshalAs(UnmanagedType.BStr)] string bstrOpenSSLFuncName);
        [return: MarshalAs(UnmanagedType.BStr)]
        [DispId(15), MethodImpl(MethodImplOptions.InternalCall)]
        string GetSockAddr(out int plPort);
        /// <summary>
        /// The count arrives as two 32-bit ints: the returned value and plHigh. Code that needs one
        /// number has to combine them itself. GetBytesReceived below follows the same shape.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x10)]
        int GetBytesSent([Out, Optional, DefaultParameterValue(0)] out int plHigh);
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x11)]
        int GetBytesReceived([Out, Optional, DefaultParameterValue(0)] out int plHigh);
        /// <summary>
        /// A property's getter and setter share one DispId. IDispatch tells them apart by invoke
        /// kind (property get versus property put), so both accessors must keep the same id.
        /// </summary>
        [DispId(0x12)]
        int ConnTimeout { [MethodImpl(MethodImplOptions.InternalCall), DispId(0x12)] get; [MethodImpl(MethodImplOptions.InternalCall), DispId(0x12)] [param: In] set; }
        /// <summary>
        /// Socket has only a getter, so managed code can read this value but never assign it
        /// through this interface.
        /// </summary>
        [DispId(0x13)]
        int Socket { [MethodImpl(MethodImplOptions.InternalCall), DispId(0x13)] get; }
        /// <summary>
        /// short is a 16-bit value. Assigning an int needs an explicit cast, and an unchecked cast
        /// wraps values outside -32768..32767 (for example, 40000 becomes -25536).
        /// </summary>
        [DispId(20)]
        short EncryptionMethod { [MethodImpl(MethodImplOptions.InternalCall), DispId(20)] get; [MethodImpl(MethodImplOptions.InternalCall), DispId(20)] [param: In] set; }
        [DispId(0x15)]
        int SSLHandle { [MethodImpl(MethodImplOptions.InternalCall), DispId(0x15)] get; }
        [DispId(0x16)]
        object PeerCertificate { [MethodImpl(MethodImplOptions.InternalCall), DispId(0x16)] [return: MarshalAs(UnmanagedType.Struct)] get; }
        /// <summary>
        /// bool members in a COM interface marshal by default as VARIANT_BOOL, where true is -1 and
        /// false is 0 on the unmanaged side. The marshaler converts both ways.
        /// </summary>
        [DispId(0x17)]
        bool UseBaseSocketOnly { [MethodImpl(MethodImplOptions.InternalCall), DispId(0x17)] get; [MethodImpl(MethodImplOptions.InternalCall), DispId(0x17)] [param: In] set; }
        [DispId(0x18)]
        int hWnd { [MethodImpl(MethodImplOptions.InternalCall), DispId(0x18)] get; }
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x1f)]
        void SwitchTo([In] int lSvsID);
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x20)]
        void StartBatching();
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x21)]
        void CommitBatching([In, Optional, DefaultParameterValue(false)] bool bSvrBatching);
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x22)]
        void AbortBatching();
        /// <summary>
        /// lTimeOut has no default, so every caller must choose a timeout. The bool result comes
        /// back converted from VARIANT_BOOL.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x23)]
        bool WaitAll([In] int lTimeOut);
        [DispId(0x24), MethodImpl(MethodImplOptions.InternalCall)]
        void DoEcho();
        [return: MarshalAs(UnmanagedType.Struct)]
        [DispId(0x25), MethodImpl(MethodImplOptions.InternalCall)]
        object GetRequestsInQueue();
        /// <summary>
        /// The request id is a 16-bit short and the payload is a VARIANT built from vtData.
        /// bKeepVTFormat defaults to false when omitted.
        /// </summary>
        [DispId(0x26), MethodImpl(MethodImplOptions.InternalCall)]
        void SendRequest([In] short nRequestID, [In, MarshalAs(UnmanagedType.Struct)] object vtData, [In, Optional, DefaultParameterValue(false)] bool bKeepVTFormat);
        [return: MarshalAs(UnmanagedType.Struct)]
        [DispId(0x27), MethodImpl(MethodImplOptions.InternalCall)]
        object GetRtnBuffer([In] int nLen);
        /// <summary>
        /// Omitting lRequests sends -1. Speak and GetAllListeners use -1 as their default in the
        /// same way.
        /// </summary>
        [DispId(40), MethodImpl(MethodImplOptions.InternalCall)]
        void Cancel([In, Optional, DefaultParameterValue(-1)] int lRequests);
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x29)]
        void SetSockOptAtSvr([In] int lOptName, [In] int lOptValue, [In, Optional, DefaultParameterValue(0xffff)] int lLevel);
        /// <summary>
        /// Unlike GetSockOpt, this call returns nothing. GetOptValueAtSvr, declared next, is the
        /// parameterless int getter that sits beside it.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x2a)]
        void GetSockOptAtSvr([In] int lOptName, [In, Optional, DefaultParameterValue(0xffff)] int lLevel);
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x2b)]
        int GetOptValueAtSvr();
        /// <summary>
        /// The minor number is passed before the major. GetClientVersion returns one short and
        /// hands the other back through pnMinor.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x2c)]
        void SetClientVersion([In] short nMinor, [In] short nMajor);
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x2d)]
        void TurnOnZipAtSvr([In, Optional, DefaultParameterValue(true)] bool bZipOn);
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x2e)]
        short GetClientVersion(out short pnMinor);
        /// <summary>
        /// Both parts of the server version come back through out parameters, and the method itself
        /// returns nothing.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x2f)]
        void GetServerVersion(out short pnMinor, out short pnMajor);
        [DispId(0x30), MethodImpl(MethodImplOptions.InternalCall)]
        void ShrinkMemory();
        [DispId(0x31), MethodImpl(MethodImplOptions.InternalCall)]
        void ShrinkMemoryAtSvr();
        [MethodImpl(MethodImplOptions.InternalCall), DispId(50)]
        short GetClientUSockVersion(out short pnMinor);
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x33)]
        short GetServerUSockVersion(out short pnMinor);
        [DispId(0x34), MethodImpl(MethodImplOptions.InternalCall)]
        short DetectNetPerformance();
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x35)]
        void IgnorePendingRequests([In, Optional, DefaultParameterValue(-1)] int lRequests, [In, Optional, DefaultParameterValue(0)] int lStartWith);
        [DispId(0x36), MethodImpl(MethodImplOptions.InternalCall)]
        void SendMySpecificBytes([In, MarshalAs(UnmanagedType.Struct)] object vtBytes);
        [DispId(0x37)]
        string ErrorMsg { [DispId(0x37), MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.BStr)] get; }
        /// <summary>
        /// Key is a VARIANT in both directions. Whatever object is assigned is marshaled as a
        /// VARIANT, and reading it returns a managed object of the stored type.
        /// </summary>
        [DispId(0x38)]
        object Key { [DispId(0x38), MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.Struct)] get; [DispId(0x38), MethodImpl(MethodImplOptions.InternalCall)] [param: In, MarshalAs(UnmanagedType.Struct)] set; }
        [DispId(0x39)]
        bool ZipIsOn { [DispId(0x39), MethodImpl(MethodImplOptions.InternalCall)] get; [DispId(0x39), MethodImpl(MethodImplOptions.InternalCall)] [param: In] set; }
        /// <summary>
        /// Setting UserID or Password marshals the managed string into a new BSTR for the COM side.
        /// Reading either back produces a fresh managed string.
        /// </summary>
        [DispId(0x3a)]
        string UserID { [MethodImpl(MethodImplOptions.InternalCall), DispId(0x3a)] [return: MarshalAs(UnmanagedType.BStr)] get; [DispId(0x3a), MethodImpl(MethodImplOptions.InternalCall)] [param: In, MarshalAs(UnmanagedType.BStr)] set; }
        [DispId(0x3b)]
        string Password { [DispId(0x3b), MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.BStr)] get; [DispId(0x3b), MethodImpl(MethodImplOptions.InternalCall)] [param: In, MarshalAs(UnmanagedType.BStr)] set; }
        /// <summary>
        /// RcvMemory, SndMemory and the other getter-only properties in this stretch have no
        /// setter, so their values can change only through the COM object.
        /// </summary>
        [DispId(60)]
        int RcvMemory { [MethodImpl(MethodImplOptions.InternalCall), DispId(60)] get; }
        [DispId(0x3d)]
        int SndMemory { [MethodImpl(MethodImplOptions.InternalCall), DispId(0x3d)] get; }
        [DispId(0x3e)]
        bool Syn { [MethodImpl(MethodImplOptions.InternalCall), DispId(0x3e)] get; [MethodImpl(MethodImplOptions.InternalCall), DispId(0x3e)] [param: In] set; }
        [DispId(0x3f)]
        object ClientParams { [MethodImpl(MethodImplOptions.InternalCall), DispId(0x3f)] [return: MarshalAs(UnmanagedType.Struct)] get; [MethodImpl(MethodImplOptions.InternalCall), DispId(0x3f)] [param: In, MarshalAs(UnmanagedType.Struct)] set; }
        [DispId(0x40)]
        object ServerParams { [MethodImpl(MethodImplOptions.InternalCall), DispId(0x40)] [return: MarshalAs(UnmanagedType.Struct)] get; }
        [DispId(0x41)]
        int RecvTimeout { [MethodImpl(MethodImplOptions.InternalCall), DispId(0x41)] get; [MethodImpl(MethodImplOptions.InternalCall), DispId(0x41)] [param: In] set; }
        [DispId(0x42)]
        int SendTimeout { [MethodImpl(MethodImplOptions.InternalCall), DispId(0x42)] get; [DispId(0x42), MethodImpl(MethodImplOptions.InternalCall)] [param: In] set; }
        [DispId(0x43)]
        object KeyFromSvr { [DispId(0x43), MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.Struct)] get; }
        [DispId(0x44)]
        int RequestsCanceled { [MethodImpl(MethodImplOptions.InternalCall), DispId(0x44)] get; }
        [DispId(0x45)]
        bool Frozen { [DispId(0x45), MethodImpl(MethodImplOptions.InternalCall)] get; [MethodImpl(MethodImplOptions.InternalCall), DispId(0x45)] [param: In] set; }
        [DispId(70)]
        int BytesInSndMemory { [MethodImpl(MethodImplOptions.InternalCall), DispId(70)] get; }
        [DispId(0x47)]
        int BytesInRcvMemory { [DispId(0x47), MethodImpl(MethodImplOptions.InternalCall)] get; }
        [DispId(0x48)]
        short ReturnEvents { [MethodImpl(MethodImplOptions.InternalCall), DispId(0x48)] get; [MethodImpl(MethodImplOptions.InternalCall), DispId(0x48)] [param: In] set; }
        [DispId(0x49)]
        short MaxRtns { [MethodImpl(MethodImplOptions.InternalCall), DispId(0x49)] get; [MethodImpl(MethodImplOptions.InternalCall), DispId(0x49)] [param: In] set; }
        [DispId(0x4a)]
        int RtnsInQueue { [MethodImpl(MethodImplOptions.InternalCall), DispId(0x4a)] get; }
        [DispId(0x4b)]
        int CurrentSvsID { [DispId(0x4b), MethodImpl(MethodImplOptions.InternalCall)] get; }
        [DispId(0x4c)]
        bool ZipOnAtSvr { [MethodImpl(MethodImplOptions.InternalCall), DispId(0x4c)] get; }
        [DispId(0x4d)]
        int Rtn { [MethodImpl(MethodImplOptions.InternalCall), DispId(0x4d)] get; }
        [DispId(0x4e)]
        bool IsSameEndian { [MethodImpl(MethodImplOptions.InternalCall), DispId(0x4e)] get; }
        [DispId(0x4f)]
        int BytesBatched { [DispId(0x4f), MethodImpl(MethodImplOptions.InternalCall)] get; }
        /// <summary>
        /// Wait takes a single request id and a required timeout, plus an lSvsID that defaults to
        /// 0. WaitAll above takes only the timeout.
        /// </summary>
        [DispId(80), MethodImpl(MethodImplOptions.InternalCall)]
        bool Wait([In] short sRequestID, [In] int lTimeOut, [In, Optional, DefaultParameterValue(0)] int lSvsID);
        [DispId(0x51)]
        int CountOfRequestsInQueue { [MethodImpl(MethodImplOptions.InternalCall), DispId(0x51)] get; }
        [DispId(0x52)]
        bool IsBatching { [DispId(0x52), MethodImpl(MethodImplOptions.InternalCall)] get; }
        [DispId(0x53), MethodImpl(MethodImplOptions.InternalCall)]
        void CleanTrack();
        [DispId(0x54)]
        short LastRequestID { [MethodImpl(MethodImplOptions.InternalCall), DispId(0x54)] get; }
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x55)]
        void StartJob();
        [DispId(0x56), MethodImpl(MethodImplOptions.InternalCall)]
        void EndJob();
        [DispId(0x5b), MethodImpl(MethodImplOptions.InternalCall)]
        void Enter([In] int lGroups);
        [DispId(0x5c), MethodImpl(MethodImplOptions.InternalCall)]
        void Exit();
        /// <summary>
        /// vtMsg goes as a VARIANT, so any object the marshaler can turn into one can be passed as
        /// the message. Omitting lGroups sends -1.
        /// </summary>
        [DispId(0x5d), MethodImpl(MethodImplOptions.InternalCall)]
        void Speak([In, MarshalAs(UnmanagedType.Struct)] object vtMsg, [In, Optional, DefaultParameterValue(-1)] int lGroups);
        /// <summary>
        /// SpeakTo addresses one endpoint by IP string and port instead of by a groups value, and
        /// it has no optional arguments.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x5e)]
        void SpeakTo([In, MarshalAs(UnmanagedType.BStr)] string bstrIPAddr, [In] int lPort, [In, MarshalAs(UnmanagedType.Struct)] object vtMsg);
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x5f)]
        void GetAllGroups();
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x60)]
        void GetAllListeners([In, Optional, DefaultParameterValue(-1)] int lGroups);
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x61)]
        void GetAllClients();
        [DispId(100)]
        int Listeners { [MethodImpl(MethodImplOptions.InternalCall), DispId(100)] get; }
        [DispId(0x65)]
        object Message { [DispId(0x65), MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.Struct)] get; }
        [DispId(0x66)]
        int Groups { [MethodImpl(MethodImplOptions.InternalCall), DispId(0x66)] get; }
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x67)]
        void SendUserMessage([In, MarshalAs(UnmanagedType.BStr)] string bstrUserID, [In, MarshalAs(UnmanagedType.Struct)] object vtMsg);
        /// <summary>
        /// UnmanagedType.Interface wraps the returned COM pointer in a runtime wrapper typed as
        /// IJSSerialization. Its calls then cross into COM the same way as the calls here.
        /// </summary>
        [DispId(0x91)]
        IJSSerialization JSUQueue { [MethodImpl(MethodImplOptions.InternalCall), DispId(0x91)] [return: MarshalAs(UnmanagedType.Interface)] get; }
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x92)]
        void SendJSRequest([In] short sRequestID);
        [DispId(0x93)]
        object JSObject { [MethodImpl(MethodImplOptions.InternalCall), DispId(0x93)] [return: MarshalAs(UnmanagedType.Struct)] get; [DispId(0x93), MethodImpl(MethodImplOptions.InternalCall)] [param: In, MarshalAs(UnmanagedType.Struct)] set; }
        /// <summary>
        /// An enum parameter crosses as its underlying integer value, so the numeric values of
        /// tagZipLevel must match what the COM side expects.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x191)]
        void SetZipLevelAtSvr([In] tagZipLevel zipLevel);
        [DispId(0x192)]
        tagZipLevel zipLevel { [MethodImpl(MethodImplOptions.InternalCall), DispId(0x192)] get; [DispId(0x192), MethodImpl(MethodImplOptions.InternalCall)] [param: In] set; }
        [DispId(0x193)]
        tagZipLevel ZipLevelAtSvr { [DispId(0x193), MethodImpl(MethodImplOptions.InternalCall)] get; }
        /// <summary>
        /// GetGroupID and GetGroupDescription, and the GetInfo methods after them, each return one
        /// field for a given lIndex. Nothing in this interface checks the index, so the valid range
        /// is whatever the COM object enforces.
        /// </summary>
        [DispId(0x194), MethodImpl(MethodImplOptions.InternalCall)]
        int GetGroupID([In] int lIndex);
        [return: MarshalAs(UnmanagedType.BStr)]
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x195)]
        string GetGroupDescription([In] int lIndex);
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x196)]
        int GetInfoGroupIDs([In] int lIndex);
        [return: MarshalAs(UnmanagedType.BStr)]
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x197)]
        string GetInfoUserID([In] int lIndex);
        [DispId(0x198), MethodImpl(MethodImplOptions.InternalCall)]
        int GetInfoServiceID([In] int lIndex);
        [DispId(0x199), MethodImpl(MethodImplOptions.InternalCall)]
        int GetInfoPort([In] int lIndex);
        /// <summary>
        /// DispIds here mix decimal and hex notation: 410 is 0x19a, following 0x199 above, just as
        /// 20, 40, 50, 60, 70, 80 and 100 equal 0x14, 0x28, 0x32, 0x3c, 0x46, 0x50 and 0x64. Each
        /// id must stay unique, apart from the getter and setter of one property sharing an id.
        /// </summary>
        [return: MarshalAs(UnmanagedType.BStr)]
        [DispId(410), MethodImpl(MethodImplOptions.InternalCall)]
        string GetInfoIPAddress([In] int lIndex);
    }
}
