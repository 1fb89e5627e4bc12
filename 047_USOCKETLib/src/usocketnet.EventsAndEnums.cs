/*
 * Declares the managed COM interop surface of USOCKETLib: a dispatch event interface for socket
 * notifications with one delegate per event, an imported pool class whose extern methods the
 * runtime forwards to the registered COM object, a pool event interface with its delegate, and
 * enums used as constants in these calls. No member here has a managed body, so every call and
 * event crosses into COM. The Guid and DispId attributes identify each interface and member, so
 * their values must match the server's type library. The delegates copy the interface signatures
 * so handlers can be attached from managed code.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace USOCKETLib
{
    /// <summary>
    /// Declared dispatch-only, so calls into it go through IDispatch by the DispId numbers 1–10
    /// rather than by vtable slot. Renumbering a DispId breaks the match with the event source,
    /// while reordering the methods alone does not.
    /// </summary>
    [ComImport]
    [Guid("F80A0F37-147E-4C43-B889-1D4C9A612BB9")]
    [TypeLibType(TypeLibTypeFlags.FDispatchable)]
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    public interface _IUSocketEvent
    {
        [DispId(1)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        void OnDataAvailable([In] int hSocket, [In] int lBytes, [In] int lError);
        [DispId(2)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        void OnOtherMessage([In] int hSocket, [In] int nMsg, [In] int wParam, [In] int lParam);
        [DispId(3)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        void OnSocketClosed([In] int hSocket, [In] int lError);
        [DispId(4)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        void OnSocketConnected([In] int hSocket, [In] int lError);
        [DispId(5)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        void OnConnecting([In] int hSocket, [In] int hWnd);
        [DispId(6)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        void OnSendingData([In] int hSocket, [In] int lError, [In] int lSent);
        /// <summary>
        /// Host names and aliases arrive as BSTRs that the marshaler converts to managed strings.
        /// </summary>
        [DispId(7)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        void OnGetHostByAddr([In] int hHandle, [In, MarshalAs(UnmanagedType.BStr)] string bstrHostName, [In, MarshalAs(UnmanagedType.BStr)] string bstrHostAlias, [In] int lError);
        [DispId(8)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        void OnGetHostByName([In] int hHandle, [In, MarshalAs(UnmanagedType.BStr)] string bstrHostName, [In, MarshalAs(UnmanagedType.BStr)] string bstrAlias, [In, MarshalAs(UnmanagedType.BStr)] string bstrIPAddr, [In] int lError);
        [DispId(9)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        void OnClosing([In] int hSocket, [In] int hWnd);
        /// <summary>
        /// nRequestID is a signed 16-bit short, so a request ID above 32767 arrives negative. For
        /// example, odUserRequestIDMax 65535 shows up as -1, and a cast to ushort recovers 65535.
        /// </summary>
        [DispId(10)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        void OnRequestProcessed([In] int hSocket, [In] short nRequestID, [In] int lLen, [In] int lLenInBuffer, [In] short sFlag);
    }

    /// <summary>
    /// Each delegate's parameter list copies the matching _IUSocketEvent method, including the BStr
    /// marshaling, so a change to one must be made to the other. ComVisible(false) keeps these
    /// types out of what COM sees.
    /// </summary>
    [ComVisible(false)]
    public delegate void _IUSocketEvent_OnDataAvailableEventHandler([In] int hSocket, [In] int lBytes, [In] int lError);
    [ComVisible(false)]
    public delegate void _IUSocketEvent_OnOtherMessageEventHandler([In] int hSocket, [In] int nMsg, [In] int wParam, [In] int lParam);
    [ComVisible(false)]
    public delegate void _IUSocketEvent_OnSocketClosedEventHandler([In] int hSocket, [In] int lError);
    [ComVisible(false)]
    public delegate void _IUSocketEvent_OnSocketConnectedEventHandler([In] int hSocket, [In] int lError);
    [ComVisible(false)]
    public delegate void _IUSocketEvent_OnConnectingEventHandler([In] int hSocket, [In] int hWnd);
    [ComVisible(false)]
    public delegate void _IUSocketEvent_OnSendingDataEventHandler([In] int hSocket, [In] int lError, [In] int lSent);
    [ComVisible(false)]
    public delegate void _IUSocketEvent_OnGetHostByAddrEventHandler([In] int hHandle, [In, MarshalAs(UnmanagedType.BStr)] string bstrHostName, [In, MarshalAs(UnmanagedType.BStr)] string bstrHostAlias, [In] int lError);
    [ComVisible(false)]
    public delegate void _IUSocketEvent_OnGetHostByNameEventHandler([In] int hHandle, [In, MarshalAs(UnmanagedType.BStr)] string bstrHostName, [In, MarshalAs(UnmanagedType.BStr)] string bstrAlias, [In, MarshalAs(UnmanagedType.BStr)] string bstrIPAddr, [In] int lError);
    [ComVisible(false)]
    public delegate void _IUSocketEvent_OnClosingEventHandler([In] int hSocket, [In] int hWnd);
    [ComVisible(false)]
    public delegate void _IUSocketEvent_OnRequestProcessedEventHandler([In] int hSocket, [In] short nRequestID, [In] int lLen, [In] int lLenInBuffer, [In] short sFlag);

    [Guid("0A3CD705-6C31-4C9C-91BE-BDFF4EECF8CB")]
    [TypeLibType(TypeLibTypeFlags.FCanCreate)]
    [ComSourceInterfaces("USOCKETLib._IUSocketPoolEvents\0\0")]
    [ClassInterface(ClassInterfaceType.None)]
    [ComImport]
    public partial class USocketPoolClass : IUSocketPool, USocketPool, _IUSocketPoolEvents_Event
    {
        /// <summary>
        /// Both counts are bytes, so each is limited to 0–255. A value such as 300 needs an
        /// explicit cast, which wraps it to 44.
        /// </summary>
        [DispId(1)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void StartPool([In] byte bThreadCount, [In] byte bSocketsPerThread);
        [DispId(2)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void ShutdownPool();
        /// <summary>
        /// The second argument is marshaled as an interface pointer, and passing null sends a null
        /// pointer. The returned USocket comes back as a COM interface wrapper.
        /// </summary>
        [DispId(3)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern USocket LockASocket([In] int lTimeOut, [In, MarshalAs(UnmanagedType.Interface)] USocket pIUSocketSameThreadWith);
        [DispId(4)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void UnlockASocket([In, MarshalAs(UnmanagedType.Interface)] USocket pIUSocket);
        /// <summary>
        /// bEnableZip is an optional C# parameter, so a call that omits it passes true.
        /// EncryptionMethod is a short, so a tagEncryptionMethod value needs a cast; for example,
        /// (short)tagEncryptionMethod.BlowFish sends 1.
        /// </summary>
        [DispId(5)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void ConnectAll([In, MarshalAs(UnmanagedType.BStr)] string bstrHost, [In] int lPort, [In] int lInitialSvsID, [In, MarshalAs(UnmanagedType.BStr)] string bstrUID, [In, MarshalAs(UnmanagedType.BStr)] string bstrPWD, [In] short EncryptionMethod, [In] bool bEnableZip = true);
        [DispId(6)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void DisconnectAll();
        [DispId(12)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern USocket FindAClosedSocket();
        /// <summary>
        /// Takes the same arguments as ConnectAll with a target USocket in front, and has the same
        /// true default for bEnableZip.
        /// </summary>
        [DispId(13)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void Connect([In, MarshalAs(UnmanagedType.Interface)] USocket pIUSocket, [In, MarshalAs(UnmanagedType.BStr)] string bstrHost, [In] int lPort, [In] int lInitialSvsID, [In, MarshalAs(UnmanagedType.BStr)] string bstrUID, [In, MarshalAs(UnmanagedType.BStr)] string bstrPWD, [In] short EncryptionMethod, [In] bool bEnableZip = true);
        [DispId(18)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void AddOneThreadIntoPool();
    }

    /// <summary>
    /// A single dispatch member, DispId 1, carries every pool notification. The tagSocketPoolEvent
    /// argument tells which notification it is, and a USocket interface pointer comes with it.
    /// </summary>
    [ComImport]
    [Guid("2CC0BCFE-0361-4788-96E5-76A64D2B11BE")]
    [TypeLibType(TypeLibTypeFlags.FDispatchable)]
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    public interface _IUSocketPoolEvents
    {
        [DispId(1)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        void OnSocketPoolEvent([In] tagSocketPoolEvent spe, [In, MarshalAs(UnmanagedType.Interface)] USocket pIUSocket);
    }

    /// <summary>
    /// Mirrors OnSocketPoolEvent, so the two signatures must stay identical.
    /// </summary>
    [ComVisible(false)]
    public delegate void _IUSocketPoolEvents_OnSocketPoolEventEventHandler([In] tagSocketPoolEvent spe, [In, MarshalAs(UnmanagedType.Interface)] USocket pIUSocket);

    /// <summary>
    /// Some names share a value: afNS and afIPX are both 6, and afISO and afOSI are both 7.
    /// ToString on such a value may return either name, and a switch cannot list both as case
    /// labels. afMax is 26, one above the last family.
    /// </summary>
    public enum tagAddressFamily
    {
        afUnix = 1,
        afINet = 2,
        afImpLink = 3,
        afPup = 4,
        afChaos = 5,
        afNS = 6,
        afIPX = 6,
        afISO = 7,
        afOSI = 7,
        afECMA = 8,
        afDataKit = 9,
        afCCITT = 10,
        afSNA = 11,
        afDECnet = 12,
        afDLI = 13,
        afLAT = 14,
        afHyLink = 15,
        afAppleTalk = 16,
        afNetBIOS = 17,
        afVoiceView = 18,
        afFireFox = 19,
        afUnknown1 = 20,
        afBan = 21,
        afATM = 22,
        afINet6 = 23,
        afCluster = 24,
        af12844 = 25,
        afMax = 26
    }

    public enum tagAuthenticationMethod
    {
        amOwn = 0,
        amMixed = 1,
        amIntegrated = 2,
        amTrusted = 3
    }

    /// <summary>
    /// IDs 0–22 run consecutively, plus two larger reserved values. The chat IDs (28–41) and HTTP
    /// IDs (46–55) below use ranges that overlap neither these nor each other. All of them stay
    /// below odUserRequestIDMin (8193).
    /// </summary>
    public enum tagBaseRequestID
    {
        idUnknown = 0,
        idSwitchTo = 1,
        idPublicKeyFromSvr = 2,
        idEncrypted = 3,
        idBatchZipped = 4,
        idCancel = 5,
        idGetSockOptAtSvr = 6,
        idSetSockOptAtSvr = 7,
        idDoEcho = 8,
        idTurnOnZipAtSvr = 9,
        idStartBatching = 10,
        idCommitBatching = 11,
        idShrinkMemoryAtSvr = 12,
        idEchoFromSvr = 13,
        idPing = 14,
        idSendingTooFast = 15,
        idSendMySpecificBytes = 16,
        idCleanTrack = 17,
        idVerifySalt = 18,
        idSetZipLevelAtSvr = 19,
        idStartJob = 20,
        idEndJob = 21,
        idDropRequestResult = 22,
        idReservedOne = 256,
        idReservedTwo = 512
    }

    public enum tagChatRequestID
    {
        idXEnter = 28,
        idXSpeak = 29,
        idXSpeakEx = 30,
        idEnter = 31,
        idExit = 32,
        idGetAllGroups = 33,
        idGetAllListeners = 34,
        idSpeak = 35,
        idSpeakTo = 36,
        idGetAllClients = 37,
        idSpeakEx = 38,
        idSpeakToEx = 39,
        idSendUserMessage = 40,
        idSendUserMessageEx = 41
    }

    /// <summary>
    /// Seven consecutive values, 1921 through 1927.
    /// </summary>
    public enum tagClientMessage
    {
        msgSocketEvent = 1921,
        msgAsyncGetHostByName = 1922,
        msgWSAGetHostByName = 1923,
        msgWSAGetHostByAddr = 1924,
        msgSSLEvent = 1925,
        msgAllRequestsProcessed = 1926,
        msgRequestRemoved = 1927
    }

    public enum tagDataFormat
    {
        dfDefault = 0,
        dfArray = 1,
        dfDate = 2
    }

    public enum tagEncryptionMethod
    {
        NoEncryption = 0,
        BlowFish = 1,
        SSL23 = 2,
        MSSSL = 3,
        TLSv1 = 4,
        MSTLSv1 = 5
    }

    public enum tagHowtoShutdown
    {
        hsReceive = 0,
        hsSend = 1,
        hsBoth = 2
    }

    public enum tagHttpRequestID
    {
        idHeader = 46,
        idGet = 47,
        idPost = 48,
        idHead = 49,
        idPut = 50,
        idDelete = 51,
        idOptions = 52,
        idTrace = 53,
        idConnect = 54,
        idMultiPart = 55
    }

    /// <summary>
    /// These are stored in a signed int. iocBIO is negative because its 32-bit pattern has the top
    /// bit set.
    /// </summary>
    public enum tagIOCommand
    {
        iocRead = 1074030207,
        iocOOB = 1074033415,
        iocBIO = -2147195266
    }

    public enum tagInterfaceType
    {
        itOther = 1,
        itEthernet = 6,
        itTokenRing = 9,
        itFDDI = 15,
        itPPP = 23,
        itLoopback = 24,
        itSlip = 28
    }

    public enum tagNetPerformance
    {
        npUnknown = 0,
        npVerySlow = 1,
        npSlow = 2,
        npMiddle = 3,
        npFast = 4,
        npSuper = 5
    }

    public enum tagOperationSystem
    {
        osUnknown = 0,
        osWin9XMe = 1,
        osWinNT = 2,
        osWinCE = 3,
        osLinux = 64,
        osJava = 128
    }

    /// <summary>
    /// odUserServiceIDMax, odCancelAll and odAllGroups are all -1, so ToString on -1 may give any
    /// of the three names, and no switch can use two of them as labels. Compared as signed ints,
    /// odUserServiceIDMax (-1) lies below odUserServiceIDMin (268435456), so no value passes a
    /// check between them. The pair forms a range only when read as unsigned 32-bit, where -1 is
    /// 4294967295. The request ID range 8193–65535 fits an unsigned 16-bit value.
    /// </summary>
    public enum tagOtherDefine
    {
        odFastZip = 64,
        odZipped = 128,
        odUserRequestIDMin = 8193,
        odUserRequestIDMax = 65535,
        odUserServiceIDMin = 268435456,
        odUserServiceIDMax = -1,
        odCancelAll = -1,
        odAllGroups = -1
    }

    /// <summary>
    /// Apart from rfUnknown, each value is a single distinct bit, so values can be combined with |;
    /// for example, rfDecrypted | rfUnzipped is 20. Without a Flags attribute, ToString on such a
    /// combination prints the number rather than the names.
    /// </summary>
    public enum tagReturnFlag
    {
        rfUnknown = 0,
        rfComing = 1,
        rfReceiving = 2,
        rfDecrypted = 4,
        rfUnzipped = 16,
        rfCompleted = 32,
        rfDataComing = 64
    }

    public enum tagSSLEvent
    {
        ssleHandshakeStarted = 16,
        ssleHandshakeDone = 32,
        ssleHandshakeLoop = 4097,
        ssleHandshakeExit = 4098,
        ssleReadAlert = 16388,
        ssleWriteAlert = 16392,
        ssleDoSSLConnect = 33055
    }

    public enum tagServiceID
    {
        /// <summary>
        /// sidStartup through sidHTTPOnRealServer run consecutively from 256 to 267. Two reserved
        /// values bracket them.
        /// </summary>
        sidReserved1 = 1,
        sidStartup = 256,
        sidChat = 257,
        sidWinFile = 258,
        sidStdIO = 259,
        sidOleDB = 260,
        sidODBC = 261,
        sidADODotNet = 262,
        sidOracleOCI = 263,
        sidJDBC = 264,
        sidRemoteAdmin = 265,
        sidHTTP = 266,
        sidHTTPOnRealServer = 267,
        sidReserved2 = 512
    }

    /// <summary>
    /// Values from seBase upward are seBase plus an offset; for example, seWouldBlock is 10000 +
    /// 35. The SSL and client authentication codes 1–9 sit below seBase, so a test of value &gt;=
    /// seBase separates the two groups.
    /// </summary>
    public enum tagSocketError
    {
        seSSLError = 1,
        seSSLWantRead = 2,
        seSSLWantWrite = 3,
        seSSLWantX509Lookup = 4,
        seSSLSysCall = 5,
        seSSLZeroReturn = 6,
        seSSLWantConnect = 7,
        seSSLWantAccept = 8,
        seClientAuthenticationError = 9,
        seBase = 10000,
        seWouldBlock = 10035,
        seInProgress = 10036,
        seAlready = 10037,
        seNotSock = 10038,
        seDestAddrReq = 10039,
        seMsgSize = 10040,
        seProtoType = 10041,
        seNoProtoOpt = 10042,
        seProtoNoSupport = 10043,
        seSocktNoSupport = 10044,
        seOpNotSupp = 10045,
        sePFNoSupport = 10046,
        seAFNoSupport = 10047,
        seAddrInUse = 10048,
        seAddrNotAvail = 10049,
        seNetDown = 10050,
        seNetUnreach = 10051,
        setNetReset = 10052,
        seConnAborted = 10053,
        seConnReset = 10054,
        seNoBufs = 10055,
        seIsConn = 10056,
        seNotConn = 10057,
        seShutDown = 10058,
        seTooManyRefs = 10059,
        seTimedOut = 10060,
        seConnRefused = 10061,
        seLoop = 10062,
        seNameTooLong = 10063,
        seHostDown = 10064,
        seHostUnreach = 10065,
        seNotEmpty = 10066,
        seProclim = 10067,
        seUsers = 10068,
        seDquot = 10069,
        seStale = 10070,
        seRemote = 10071
    }

    /// <summary>
    /// slTcp has the same value, 6, as tagSocketProtocol.spTCP, but the two are distinct enum types
    /// and need a cast to compare.
    /// </summary>
    public enum tagSocketLevel
    {
        slTcp = 6,
        slSocket = 65535
    }

    /// <summary>
    /// soTcpNoDelay and soDebug are both 1, so ToString on 1 may return either name, and a switch
    /// cannot list both as case labels.
    /// </summary>
    public enum tagSocketOption
    {
        soTcpNoDelay = 1,
        soDebug = 1,
        soAcceptConn = 2,
        soReuseAddr = 4,
        soKeepAlive = 8,
        soDontRoute = 16,
        soBroadcast = 32,
        soUseLoopback = 64,
        soLinger = 128,
        soOOBInLine = 256,
        soSndBuf = 4097,
        soRcvBuf = 4098,
        soSndLowAt = 4099,
        soRcvLowAt = 4100,
        soSndTimeout = 4101,
        soRcvTimeout = 4102,
        soError = 4103,
        soType = 4104,
        soGroupID = 8193,
        soGroupPriority = 8194,
        soMaxMsgSize = 8195
    }

    /// <summary>
    /// The values are consecutive, each one more than the previous, starting at specUnexpected.
    /// Subtracting specUnexpected maps them to 0 through 14. They are negative because each 32-bit
    /// pattern has its top bit set.
    /// </summary>
    public enum tagSocketPoolErrorCode
    {
        specUnexpected = -1893728256,
        specWrongApartment = -1893728255,
        specLockTimeOut = -1893728254,
        specNotPooledSocket = -1893728253,
        specNoOpenedSocket = -1893728252,
        specNotUSocket = -1893728251,
        specNoFreeSocket = -1893728250,
        specTooManySockets = -1893728249,
        specPoolNotStarted = -1893728248,
        specSocketOpenedAlready = -1893728247,
        specLockingInterrupted = -1893728246,
        specLockingAbandoned = -1893728245,
        specNotInPool = -1893728244,
        specNotValidService = -1893728243,
        specPoolNotCreatedYet = -1893728242
    }

    /// <summary>
    /// speUnknown is -1. The remaining events number 0 through 7 in order.
    /// </summary>
    public enum tagSocketPoolEvent
    {
        speUnknown = -1,
        speStarted = 0,
        speCreatingThread = 1,
        speThreadCreated = 2,
        speConnecting = 3,
        speConnected = 4,
        speKillingThread = 5,
        speShutdown = 6,
        speUSocketCreated = 7
    }

    public enum tagSocketProtocol
    {
        spIP = 0,
        spICMP = 1,
        spIGMP = 2,
        spTCP = 6,
        spUDP = 17
    }

    public enum tagSocketType
    {
        stSTREAM = 1,
        stDGRAM = 2,
        stRAW = 3,
        stRDM = 4,
        stSEQPACKET = 5
    }

    /// <summary>
    /// A socket handle equal to -1 matches ssInvalidSocket; handles appear throughout as plain int
    /// hSocket values.
    /// </summary>
    public enum tagSpecialSocket
    {
        ssInvalidSocket = -1
    }

    /// <summary>
    /// uecOK and uecSvrNotRegistered are non-negative, and every other value is negative.
    /// uecSvsNotAvailable through uecWrongServerVersion each run one more than the previous, so a
    /// negative code indicates failure. uecUnexpected stands apart, below that run.
    /// </summary>
    public enum tagUErrorCode
    {
        uecOK = 0,
        uecSvrNotRegistered = 1,
        uecUnexpected = -1895825408,
        uecSvsNotAvailable = -1894776831,
        uecAuthenticationFailed = -1894776830,
        uecClientRejected = -1894776829,
        uecFailedInLoadingSSL = -1894776828,
        uecFailedInStartingSSL = -1894776827,
        uecNotImplemented = -1894776826,
        uecFail = -1894776825,
        uecFailedInZip = -1894776824,
        uecFailedInUnzip = -1894776823,
        uecFailedInEncrypt = -1894776822,
        uecFailedInDecrypt = -1894776821,
        uecReadOnly = -1894776820,
        uecNoMoreData = -1894776819,
        uecExceptionCatched = -1894776818,
        uecRequestCanceled = -1894776817,
        uecNotFound = -1894776816,
        uecFailedInLoadingMsSSPI = -1894776815,
        uecBadData = -1894776814,
        uecWrongServerVersion = -1894776813
    }

    public enum tagZipLevel
    {
        zlDefault = 0,
        zlBestSpeed = 1,
        zlBestCompression = 2
    }
}
