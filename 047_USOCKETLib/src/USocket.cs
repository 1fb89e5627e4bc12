/*
 * Gives managed code typed access to a COM socket component and to its pool. The two coclass
 * interfaces let `new USocket()` and `new USocketPool()` create the COM classes while exposing
 * both the method interface and the event interface. A subscription goes from an add_ method to
 * the event provider named in the ComEventInterface attribute, which advises a sink helper. The
 * component then calls that helper, and the helper calls the one delegate stored for its event.
 * The class types declare their event accessors as extern methods that the runtime implements.
 */
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace USOCKETLib
{
	/// <summary>
	/// Coclass interface of USocketClass: what `new USocket()` creates through COM. The events of
	/// the component come with _IUSocketEvent_Event.
	/// </summary>
	[Guid("1B84FB17-40DB-42F1-A4A8-129D70A0A8FA")]
	[CoClass(typeof(USocketClass))]
	[ComImport]
	public interface USocket : IUSocket, _IUSocketEvent_Event
	{
	}

	/// <summary>
	/// Coclass interface of USocketPoolClass.
	/// </summary>
	[Guid("148F6E9F-756D-4B8E-96F5-7AE8CC4697E6")]
	[CoClass(typeof(USocketPoolClass))]
	[ComImport]
	public interface USocketPool : IUSocketPool, _IUSocketPoolEvents_Event
	{
	}

	/// <summary>
	/// Managed events of the source interface _IUSocketEvent, as add_/remove_ pairs: the runtime
	/// hands them to _IUSocketEvent_EventProvider, which advises a sink helper per handler.
	/// </summary>
	[ComEventInterface(typeof(_IUSocketEvent), typeof(_IUSocketEvent_EventProvider))]
	[TypeLibType(TypeLibTypeFlags.FHidden)]
	[ComVisible(false)]
	public interface _IUSocketEvent_Event
	{
		/// <summary>
		/// These are plain methods, not C# events. Code subscribes by calling
		/// add_OnDataAvailable(handler) and unsubscribes with remove_OnDataAvailable, and += does
		/// not apply to them.
		/// </summary>
		void add_OnDataAvailable(_IUSocketEvent_OnDataAvailableEventHandler handler);
		void remove_OnDataAvailable(_IUSocketEvent_OnDataAvailableEventHandler handler);
		/// <summary>
		/// Each pair takes the delegate type named after its event, and that delegate has the same
		/// parameters as the sink helper method that invokes it.
		/// </summary>
		void add_OnOtherMessage(_IUSocketEvent_OnOtherMessageEventHandler handler);
		void remove_OnOtherMessage(_IUSocketEvent_OnOtherMessageEventHandler handler);
		void add_OnSocketClosed(_IUSocketEvent_OnSocketClosedEventHandler handler);
		void remove_OnSocketClosed(_IUSocketEvent_OnSocketClosedEventHandler handler);
		void add_OnSocketConnected(_IUSocketEvent_OnSocketConnectedEventHandler handler);
		void remove_OnSocketConnected(_IUSocketEvent_OnSocketConnectedEventHandler handler);
		void add_OnConnecting(_IUSocketEvent_OnConnectingEventHandler handler);
		void remove_OnConnecting(_IUSocketEvent_OnConnectingEventHandler handler);
		void add_OnSendingData(_IUSocketEvent_OnSendingDataEventHandler handler);
		void remove_OnSendingData(_IUSocketEvent_OnSendingDataEventHandler handler);
		void add_OnGetHostByAddr(_IUSocketEvent_OnGetHostByAddrEventHandler handler);
		void remove_OnGetHostByAddr(_IUSocketEvent_OnGetHostByAddrEventHandler handler);
		void add_OnGetHostByName(_IUSocketEvent_OnGetHostByNameEventHandler handler);
		void remove_OnGetHostByName(_IUSocketEvent_OnGetHostByNameEventHandler handler);
		void add_OnClosing(_IUSocketEvent_OnClosingEventHandler handler);
		void remove_OnClosing(_IUSocketEvent_OnClosingEventHandler handler);
		/// <summary>
		/// OnRequestProcessed is the last of ten pairs, which match the ten delegate fields and the
		/// ten methods of _IUSocketEvent_SinkHelper.
		/// </summary>
		void add_OnRequestProcessed(_IUSocketEvent_OnRequestProcessedEventHandler handler);
		void remove_OnRequestProcessed(_IUSocketEvent_OnRequestProcessedEventHandler handler);
	}

	/// <summary>
	/// Follows the same pattern for the pool component, whose event interface here has a single
	/// add_/remove_ pair.
	/// </summary>
	[ComEventInterface(typeof(_IUSocketPoolEvents), typeof(_IUSocketPoolEvents_EventProvider))]
	[TypeLibType(TypeLibTypeFlags.FHidden)]
	[ComVisible(false)]
	public interface _IUSocketPoolEvents_Event
	{
		void add_OnSocketPoolEvent(_IUSocketPoolEvents_OnSocketPoolEventEventHandler handler);
		void remove_OnSocketPoolEvent(_IUSocketPoolEvents_OnSocketPoolEventEventHandler handler);
	}

	/// <summary>
	/// The component calls one of these per advised handler; each call goes to the delegate the
	/// event provider stored for its event, the others stay null.
	/// </summary>
	[ClassInterface(ClassInterfaceType.None)]
	[TypeLibType(TypeLibTypeFlags.FHidden)]
	public sealed class _IUSocketEvent_SinkHelper : _IUSocketEvent
	{
		/// <summary>
		/// Holds an int cookie, the type IConnectionPoint.Advise returns and Unadvise takes to end
		/// one connection. The helper itself never reads it.
		/// </summary>
		public int m_dwCookie;
		/// <summary>
		/// These fields start null, and a sink method whose field is still null does nothing.
		/// </summary>
		public _IUSocketEvent_OnDataAvailableEventHandler m_OnDataAvailableDelegate;
		public _IUSocketEvent_OnOtherMessageEventHandler m_OnOtherMessageDelegate;
		public _IUSocketEvent_OnSocketClosedEventHandler m_OnSocketClosedDelegate;
		public _IUSocketEvent_OnSocketConnectedEventHandler m_OnSocketConnectedDelegate;
		public _IUSocketEvent_OnConnectingEventHandler m_OnConnectingDelegate;
		public _IUSocketEvent_OnSendingDataEventHandler m_OnSendingDataDelegate;
		public _IUSocketEvent_OnGetHostByAddrEventHandler m_OnGetHostByAddrDelegate;
		public _IUSocketEvent_OnGetHostByNameEventHandler m_OnGetHostByNameDelegate;
		public _IUSocketEvent_OnClosingEventHandler m_OnClosingDelegate;
		public _IUSocketEvent_OnRequestProcessedEventHandler m_OnRequestProcessedDelegate;

		/// <summary>
		/// The component calls this sink through the whole _IUSocketEvent interface. For an event
		/// with no stored delegate, this check makes the call a no-op instead of a
		/// NullReferenceException thrown back into the component.
		/// </summary>
		public void OnDataAvailable(int hSocket, int lBytes, int lError)
		{
			if (m_OnDataAvailableDelegate != null)
				m_OnDataAvailableDelegate(hSocket, lBytes, lError);
		}

		/// <summary>
		/// The arguments reach the delegate unchanged and in the same order: socket handle, nMsg,
		/// wParam, lParam.
		/// </summary>
		public void OnOtherMessage(int hSocket, int nMsg, int wParam, int lParam)
		{
			if (m_OnOtherMessageDelegate != null)
				m_OnOtherMessageDelegate(hSocket, nMsg, wParam, lParam);
		}

		public void OnSocketClosed(int hSocket, int lError)
		{
			if (m_OnSocketClosedDelegate != null)
				m_OnSocketClosedDelegate(hSocket, lError);
		}

		public void OnSocketConnected(int hSocket, int lError)
		{
			if (m_OnSocketConnectedDelegate != null)
				m_OnSocketConnectedDelegate(hSocket, lError);
		}

		public void OnConnecting(int hSocket, int hWnd)
		{
			if (m_OnConnectingDelegate != null)
				m_OnConnectingDelegate(hSocket, hWnd);
		}

		/// <summary>
		/// Here and in the delegate, lError comes before lSent, so a handler must take them in that
		/// order.
		/// </summary>
		public void OnSendingData(int hSocket, int lError, int lSent)
		{
			if (m_OnSendingDataDelegate != null)
				m_OnSendingDataDelegate(hSocket, lError, lSent);
		}

		/// <summary>
		/// Unlike the socket events, the two lookup events pass hHandle and strings, with the error
		/// code last.
		/// </summary>
		public void OnGetHostByAddr(int hHandle, string bstrHostName, string bstrHostAlias, int lError)
		{
			if (m_OnGetHostByAddrDelegate != null)
				m_OnGetHostByAddrDelegate(hHandle, bstrHostName, bstrHostAlias, lError);
		}

		public void OnGetHostByName(int hHandle, string bstrHostName, string bstrAlias, string bstrIPAddr, int lError)
		{
			if (m_OnGetHostByNameDelegate != null)
				m_OnGetHostByNameDelegate(hHandle, bstrHostName, bstrAlias, bstrIPAddr, lError);
		}

		public void OnClosing(int hSocket, int hWnd)
		{
			if (m_OnClosingDelegate != null)
				m_OnClosingDelegate(hSocket, hWnd);
		}

		/// <summary>
		/// nRequestID and sFlag are short and the rest are int. The delegate must use the same
		/// types, because the values are passed on without conversion.
		/// </summary>
		public void OnRequestProcessed(int hSocket, short nRequestID, int lLen, int lLenInBuffer, short sFlag)
		{
			if (m_OnRequestProcessedDelegate != null)
				m_OnRequestProcessedDelegate(hSocket, nRequestID, lLen, lLenInBuffer, sFlag);
		}
	}

	/// <summary>
	/// The pool sink has one event and one delegate field, with the same null-checked forwarding.
	/// </summary>
	[ClassInterface(ClassInterfaceType.None)]
	[TypeLibType(TypeLibTypeFlags.FHidden)]
	public sealed class _IUSocketPoolEvents_SinkHelper : _IUSocketPoolEvents
	{
		public int m_dwCookie;
		public _IUSocketPoolEvents_OnSocketPoolEventEventHandler m_OnSocketPoolEventDelegate;

		/// <summary>
		/// pIUSocket is typed as the USocket coclass interface, so a handler can call IUSocket
		/// members and subscribe to that socket's events through the same reference.
		/// </summary>
		public void OnSocketPoolEvent(tagSocketPoolEvent spe, USocket pIUSocket)
		{
			if (m_OnSocketPoolEventDelegate != null)
				m_OnSocketPoolEventDelegate(spe, pIUSocket);
		}
	}

	/// <summary>
	/// The event accessors of the component's classes, forwarded by the runtime like their other
	/// members.
	/// </summary>
	public partial class USocketClass
	{
		/// <summary>
		/// These accessors have no bodies: InternalCall with MethodCodeType.Runtime makes the
		/// runtime supply the implementation. They are public virtual and have the same names and
		/// parameter types as the add_/remove_ methods of _IUSocketEvent_Event.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		public extern virtual void add_OnDataAvailable([In] _IUSocketEvent_OnDataAvailableEventHandler handler);
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		public extern virtual void remove_OnDataAvailable([In] _IUSocketEvent_OnDataAvailableEventHandler handler);
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		public extern virtual void add_OnOtherMessage([In] _IUSocketEvent_OnOtherMessageEventHandler handler);
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		public extern virtual void remove_OnOtherMessage([In] _IUSocketEvent_OnOtherMessageEventHandler handler);
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		public extern virtual void add_OnSocketClosed([In] _IUSocketEvent_OnSocketClosedEventHandler handler);
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		public extern virtual void remove_OnSocketClosed([In] _IUSocketEvent_OnSocketClosedEventHandler handler);
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		public extern virtual void add_OnSocketConnected([In] _IUSocketEvent_OnSocketConnectedEventHandler handler);
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		public extern virtual void remove_OnSocketConnected([In] _IUSocketEvent_OnSocketConnectedEventHandler handler);
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		public extern virtual void add_OnConnecting([In] _IUSocketEvent_OnConnectingEventHandler handler);
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		public extern virtual void remove_OnConnecting([In] _IUSocketEvent_OnConnectingEventHandler handler);
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		public extern virtual void add_OnSendingData([In] _IUSocketEvent_OnSendingDataEventHandler handler);
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		public extern virtual void remove_OnSendingData([In] _IUSocketEvent_OnSendingDataEventHandler handler);
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		public extern virtual void add_OnGetHostByAddr([In] _IUSocketEvent_OnGetHostByAddrEventHandler handler);
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		public extern virtual void remove_OnGetHostByAddr([In] _IUSocketEvent_OnGetHostByAddrEventHandler handler);
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		public extern virtual void add_OnGetHostByName([In] _IUSocketEvent_OnGetHostByNameEventHandler handler);
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		public extern virtual void remove_OnGetHostByName([In] _IUSocketEvent_OnGetHostByNameEventHandler handler);
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		public extern virtual void add_OnClosing([In] _IUSocketEvent_OnClosingEventHandler handler);
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		public extern virtual void remove_OnClosing([In] _IUSocketEvent_OnClosingEventHandler handler);
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		public extern virtual void add_OnRequestProcessed([In] _IUSocketEvent_OnRequestProcessedEventHandler handler);
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		public extern virtual void remove_OnRequestProcessed([In] _IUSocketEvent_OnRequestProcessedEventHandler handler);
	}

	public partial class USocketPoolClass
	{
		/// <summary>
		/// The pool class has the same kind of accessors, for its single pool event.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		public extern virtual void add_OnSocketPoolEvent([In] _IUSocketPoolEvents_OnSocketPoolEventEventHandler handler);
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		public extern virtual void remove_OnSocketPoolEvent([In] _IUSocketPoolEvents_OnSocketPoolEventEventHandler handler);
	}
}
