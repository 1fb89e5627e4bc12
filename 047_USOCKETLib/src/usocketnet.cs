/*
 * Declares three COM interfaces through which managed code calls an unmanaged serialization
 * object, a socket object and a certificate object; no managed code implements them. Each is
 * marked ComImport with an IID Guid, so casting a COM object to one makes the runtime call
 * QueryInterface with that IID, and an object that does not answer it fails the cast with
 * InvalidCastException. Early-bound calls go through the object's vtable in declaration order,
 * while the DispId values serve late-bound IDispatch callers. Strings cross as BSTRs and values
 * typed object cross as VARIANTs, with the marshaler converting on every call.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace USOCKETLib {
    /// <summary>
    /// Members must stay in this exact order, property accessors included, because the runtime maps
    /// each declared method or accessor to the next vtable slot after the IDispatch slots.
    /// Inserting, removing or reordering a member shifts every later call onto the wrong native
    /// function.
    /// </summary>
    [ComImport]
    [Guid("F1F73888-E92E-411D-8AF0-34130A6958A1")]
    [TypeLibType(4160)]
    public interface IJSSerialization {
        /// <summary>
        /// save takes any VARIANT-convertible value, for example a boxed int becomes VT_I4 and a
        /// string VT_BSTR, whereas the typed saveX methods fix the native type at compile time.
        /// load returns whatever VARIANT the server hands back, unboxed to the matching managed
        /// type, so callers must check the runtime type before casting.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1)]
        void save([In, MarshalAs(UnmanagedType.Struct)] object vtData);
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(2)]
        void saveBool([In] bool bData);
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(3)]
        void saveByte([In] byte bData);
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(4)]
        void saveInt16([In] short sData);
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(5)]
        void saveInt32([In] int nData);
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(6)]
        void saveFloat([In] float fData);
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(7)]
        void saveDouble([In] double dData);
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(8)]
        void saveString([In, MarshalAs(UnmanagedType.BStr)] string bstrData);
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(9)]
        void saveGuid([In, MarshalAs(UnmanagedType.BStr)] string bstrGuid);
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(10)]
        [return: MarshalAs(UnmanagedType.Struct)]
        object load();
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(11)]
        bool loadBool();
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(12)]
        byte loadByte();
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(13)]
        short loadInt16();
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(14)]
        int loadInt32();
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(15)]
        float loadFloat();
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(16)]
        double loadDouble();
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(17)]
        [return: MarshalAs(UnmanagedType.BStr)]
        string loadString();
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(18)]
        [return: MarshalAs(UnmanagedType.BStr)]
        string loadGuid();
        /// <summary>
        /// The get and set share DispId 19, as COM property get/put pairs do, yet they still occupy
        /// two separate vtable slots.
        /// </summary>
        [DispId(19)]
        int size {
            [DispId(19)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
            [param: In]
            [DispId(19)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            set;
        }
        /// <summary>
        /// Decimal values travel as double in both directions, so a C# decimal must be converted
        /// and only about 15 to 17 significant digits survive; for example, 0.1m arrives as the
        /// nearest double.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(20)]
        void saveDecimal([In] double dDecimal);
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(21)]
        double loadDecimal();
        /// <summary>
        /// 64-bit integers also travel as double, so magnitudes above 2^53 (9,007,199,254,740,992)
        /// can round; for example, 2^53 + 1 arrives as 2^53.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(22)]
        void saveInt64([In] double dInt64);
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(23)]
        double loadInt64();
        /// <summary>
        /// Dates cross as VARIANT, so a managed DateTime is marshaled as VT_DATE, and a VT_DATE
        /// returned by loadDate comes back as a boxed DateTime.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(24)]
        void saveDate([In, MarshalAs(UnmanagedType.Struct)] object vtDate);
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(25)]
        [return: MarshalAs(UnmanagedType.Struct)]
        object loadDate();
        /// <summary>
        /// errorCode and errorMessage have no setters, so their values change only through calls on
        /// the COM object itself.
        /// </summary>
        [DispId(26)]
        int errorCode {
            [DispId(26)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
        }
        [DispId(27)]
        string errorMessage {
            [DispId(27)]
            [return: MarshalAs(UnmanagedType.BStr)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
        }
    }

    /// <summary>
    /// The same ordering rule applies here: Connect through hWnd map to consecutive vtable slots.
    /// Default argument values such as lLevel = 65535 or lCommand = 1074030207 are compiled into
    /// each C# call site and forwarded unchanged, so editing them alters only what managed callers
    /// send when they omit the argument.
    /// </summary>
    [ComImport]
    [Guid("1084FB17-4EDB-42F1-A4A8-129D70A0A8FA")]
    [TypeLibType(4160)]
    public interface ISocketBase {
        /// <summary>
        /// Only host and port are required, so Connect(host, 80) compiles as Connect(host, 80,
        /// false, 1, 2, 0, 0). The bool parameter is marshaled as a COM VARIANT_BOOL.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1)]
        void Connect(
            [In, MarshalAs(UnmanagedType.BStr)] string bstrHostAddress,
            [In] int lHostPort,
            [In] bool bSynConnecting = false,
            [In] int lSocketType = 1,
            [In] int lAddrFormat = 2,
            [In] int lProtocol = 0,
            [In] int lLocalPort = 0
        );

        [DispId(2)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        void Disconnect();

        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(3)]
        void Shutdown([In] int lHow = 1);

        /// <summary>
        /// lLevel comes last with a default so that a call can pass just an option name and value;
        /// GetSockOpt applies the same default.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(4)]
        void SetSockOpt(
            [In] int lOptName,
            [In] int lOptValue,
            [In] int lLevel = 65535
        );

        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(5)]
        int GetSockOpt(
            [In] int lOptName,
            [In] int lLevel = 65535
        );

        /// <summary>
        /// Data is passed as a VARIANT, so a byte[] goes as a SAFEARRAY of bytes and a string as a
        /// BSTR. The int returned is whatever the server reports.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(6)]
        int Send([In, MarshalAs(UnmanagedType.Struct)] object vtData);

        /// <summary>
        /// The managed type of the returned object depends on what the server places in the
        /// VARIANT, so callers must inspect it before casting.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(7)]
        [return: MarshalAs(UnmanagedType.Struct)]
        object Recv();

        /// <summary>
        /// Calling IOCtl() with no argument sends the default value shown.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(8)]
        int IOCtl([In] int lCommand = 1074030207);

        /// <summary>
        /// The method returns one string and also fills three ints and a mask string through out
        /// parameters. The server allocates the out BSTRs, and the marshaler frees them after
        /// copying them into managed strings.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(9)]
        [return: MarshalAs(UnmanagedType.BStr)]
        string GetInterfaceAttributes(
            out int lpMTU,
            out int plMaxSpeed,
            out int plIType,
            [MarshalAs(UnmanagedType.BStr)] out string pbstrMask
        );

        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(10)]
        [return: MarshalAs(UnmanagedType.BStr)]
        string GetPeerName(out int plPeerPort);

        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(11)]
        [return: MarshalAs(UnmanagedType.BStr)]
        string GetLocalName();

        /// <summary>
        /// Optional and DefaultParameterValue record defaults in metadata for COM-aware callers. On
        /// the out parameters they supply no input, because the server writes those values.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(12)]
        [return: MarshalAs(UnmanagedType.BStr)]
        string GetHostByName(
            [In, MarshalAs(UnmanagedType.BStr)] string bstrHost,
            [In, Optional, DefaultParameterValue(false)] bool bBlocking,
            [Optional, DefaultParameterValue(0)] out int phHandle,
            [Optional, DefaultParameterValue("0"), MarshalAs(UnmanagedType.BStr)] out string pbstrIPAddr,
            [Optional, DefaultParameterValue("0"), MarshalAs(UnmanagedType.BStr)] out string pbstrAlias
        );

        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(13)]
        [return: MarshalAs(UnmanagedType.BStr)]
        string GetHostByAddr(
            [In, MarshalAs(UnmanagedType.BStr)] string bstrIPAddr,
            [In, Optional, DefaultParameterValue(2)] int lAddrFormat,
            [In, Optional, DefaultParameterValue(false)] bool bBlocking,
            [Optional, DefaultParameterValue(0)] out int phHandle,
            [Optional, DefaultParameterValue("0"), MarshalAs(UnmanagedType.BStr)] out string pbstrAlias
        );

        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(14)]
        int GetProcAddress([In, MarshalAs(UnmanagedType.BStr)] string bstrOpenSSLFuncName);

        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(15)]
        [return: MarshalAs(UnmanagedType.BStr)]
        string GetSockAddr(out int plPort);

        /// <summary>
        /// Each call returns an int and also fills plHigh. Both values come from the server, and
        /// nothing on the managed side combines them.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(16)]
        int GetBytesSent([Optional, DefaultParameterValue(0)] out int plHigh);

        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(17)]
        int GetBytesReceived([Optional, DefaultParameterValue(0)] out int plHigh);

        [DispId(18)]
        int ConnTimeout {
            [DispId(18)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
            [param: In]
            [DispId(18)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            set;
        }

        [DispId(19)]
        int Socket {
            [DispId(19)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
        }

        [DispId(20)]
        short EncryptionMethod {
            [DispId(20)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
            [param: In]
            [DispId(20)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            set;
        }

        [DispId(21)]
        int SSLHandle {
            [DispId(21)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
        }

        /// <summary>
        /// A COM interface pointer inside the returned VARIANT arrives as a runtime callable
        /// wrapper. It can be cast to an imported interface such as IUCert only if the object
        /// answers QueryInterface for that IID.
        /// </summary>
        [DispId(22)]
        object PeerCertificate {
            [DispId(22)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            [return: MarshalAs(UnmanagedType.Struct)]
            get;
        }

        [DispId(23)]
        bool UseBaseSocketOnly {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(23)]
            get;
            [param: In]
            [DispId(23)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            set;
        }

        [DispId(24)]
        int hWnd {
            [DispId(24)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
        }
    }

    /// <summary>
    /// The DispIds here start at 201 rather than 1, but they matter only to late-bound callers;
    /// early-bound calls depend solely on declaration order.
    /// </summary>
    [ComImport]
    [Guid("2FFB8C2E-702C-1AD6-B1D1-0010B5EC015B")]
    [TypeLibType(4160)]
    public interface IUCert {
        /// <summary>
        /// Both string parameters are out, so the caller supplies no input; the bool result and
        /// both strings are produced entirely by the server.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(201)]
        bool CompareDomain(
            [MarshalAs(UnmanagedType.BStr)] out string pbstrDomain,
            [Optional, DefaultParameterValue("0"), MarshalAs(UnmanagedType.BStr)] out string pbstrHost);

        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(202)]
        [return: MarshalAs(UnmanagedType.BStr)]
        string Verify(out int plErrorCode);

        [DispId(203)]
        object Version {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(203)]
            [return: MarshalAs(UnmanagedType.Struct)]
            get;
        }

        [DispId(204)]
        string Issuer {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(204)]
            [return: MarshalAs(UnmanagedType.BStr)]
            get;
        }

        [DispId(205)]
        string Subject {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(205)]
            [return: MarshalAs(UnmanagedType.BStr)]
            get;
        }

        [DispId(206)]
        bool Validity {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(206)]
            get;
        }

        [DispId(207)]
        string NotBefore {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(207)]
            [return: MarshalAs(UnmanagedType.BStr)]
            get;
        }

        [DispId(208)]
        string NotAfter {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(208)]
            [return: MarshalAs(UnmanagedType.BStr)]
            get;
        }

        [DispId(209)]
        string SigAlg {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(209)]
            [return: MarshalAs(UnmanagedType.BStr)]
            get;
        }

        [DispId(210)]
        object SerialNumber {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(210)]
            [return: MarshalAs(UnmanagedType.Struct)]
            get;
        }

        [DispId(211)]
        object Algorithm {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(211)]
            [return: MarshalAs(UnmanagedType.Struct)]
            get;
        }

        [DispId(212)]
        object PublicKey {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(212)]
            [return: MarshalAs(UnmanagedType.Struct)]
            get;
        }

        [DispId(213)]
        object IssuerUID {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(213)]
            [return: MarshalAs(UnmanagedType.Struct)]
            get;
        }

        [DispId(214)]
        object SubjectUID {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(214)]
            [return: MarshalAs(UnmanagedType.Struct)]
            get;
        }

        [DispId(215)]
        string CertPem {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(215)]
            [return: MarshalAs(UnmanagedType.BStr)]
            get;
        }

        /// <summary>
        /// This is the only read-write property in IUCert. The setter's BStr marshaling copies the
        /// managed string into a BSTR for the duration of the call.
        /// </summary>
        [DispId(216)]
        string VerifyLocation {
            [DispId(216)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            [return: MarshalAs(UnmanagedType.BStr)]
            get;
            [param: In]
            [param: MarshalAs(UnmanagedType.BStr)]
            [DispId(216)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            set;
        }

        [DispId(217)]
        string SessionInfo {
            [DispId(217)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            [return: MarshalAs(UnmanagedType.BStr)]
            get;
        }

        /// <summary>
        /// bRoot defaults to false, so AddCertificateToStore() with no argument sends false.
        /// </summary>
        [DispId(218)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        void AddCertificateToStore([In] bool bRoot = false);
    }
}
