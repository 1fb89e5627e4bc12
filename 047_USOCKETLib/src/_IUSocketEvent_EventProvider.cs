/*
 * Bridges COM connection-point events from a source object to .NET delegates for ten socket
 * events. The constructor keeps the object as an IConnectionPointContainer. The first add_ call
 * runs Init, which looks up one connection point by a fixed interface GUID and starts an empty
 * list of sink helpers. Each add_ call advises a fresh _IUSocketEvent_SinkHelper on that
 * connection point, stores the returned cookie and the handler in it, and appends it to the list.
 * Each remove_ call unadvises the first helper whose delegate for that event equals the handler,
 * and once the list is empty it releases the connection point, so the next add_ starts over with
 * Init. Every add_, remove_ and Dispose call locks on the instance, so they run one at a time.
 */
namespace USOCKETLib {
   internal sealed class _IUSocketEvent_EventProvider : _IUSocketEvent_Event, System.IDisposable
   {
      /// <summary>
      /// Called only under the instance lock and only while no connection point is held. It
      /// resolves the connection point for the event interface identified by the GUID below and
      /// replaces the helper list with an empty one. FindConnectionPoint reports failure by
      /// throwing through interop, so an unsupported interface makes the triggering add_ call throw
      /// before any helper is created.
      /// </summary>
      private void Init()
      {
         System.Runtime.InteropServices.ComTypes.IConnectionPoint tmp = null;
         // The GUID is built from its 16-byte form and must match the source interface the COM
         // object exposes, or the lookup fails.
         System.Guid tmp_2 = new System.Guid(new byte[]{0x37, 0xf, 0xa, 0xf8, 0x7e, 0x14, 0x43, 0x4c,
                0xb8, 0x89, 0x1d, 0x4c, 0x9a, 0x61, 0x2b, 0xb9});
         // The interop signature requires ref here; the Guid is only read.
         this.m_ConnectionPointContainer.FindConnectionPoint(ref tmp_2, out tmp);
         this.m_ConnectionPoint = tmp;
         // Init runs only while m_ConnectionPoint is null, and the remove_ methods and Dispose
         // null this list at the same time, so no advised helper is held in a list being replaced.
         this.m_aEventSinkHelpers = new System.Collections.ArrayList();
      }

      /// <summary>
      /// Each call registers its own sink helper and its own advise, even for a handler already
      /// added. Adding the same handler n times gives n list entries and n cookies, and it takes n
      /// remove_ calls to drop them all.
      /// </summary>
      public void add_OnDataAvailable(USOCKETLib._IUSocketEvent_OnDataAvailableEventHandler handler)
      {
         lock (this)
         {
            // Connects lazily on the first subscription, and again after the last helper was
            // removed.
            if (this.m_ConnectionPoint == null)
               this.Init();
            _IUSocketEvent_SinkHelper eventSinkHelper = new _IUSocketEvent_SinkHelper();
            // Advise hands the cookie back through its out parameter straight into the helper's
            // field; remove_ and Dispose later pass that cookie to Unadvise.
            eventSinkHelper.m_dwCookie = 0;
            // Advise runs before the helper is listed, so if it throws, nothing is stored and the
            // list stays as it was.
            this.m_ConnectionPoint.Advise(eventSinkHelper, out eventSinkHelper.m_dwCookie);
            // Delegate.Combine with a null first argument returns the handler itself, so the
            // helper holds exactly this one delegate, which remove_ compares with Equals. A null
            // handler leaves the field null, and then only Dispose unadvises that helper.
            eventSinkHelper.m_OnDataAvailableDelegate = (USOCKETLib._IUSocketEvent_OnDataAvailableEventHandler)System.Delegate.Combine(eventSinkHelper.m_OnDataAvailableDelegate, handler);
            this.m_aEventSinkHelpers.Add(eventSinkHelper);
         }
      }

      /// <summary>
      /// Scans helpers in list order and removes only the first one whose OnDataAvailable delegate
      /// equals handler. Helpers created for other events hold null in this field and are skipped.
      /// A handler that was never added, or a call after the list was dropped, changes nothing.
      /// </summary>
      public void remove_OnDataAvailable(USOCKETLib._IUSocketEvent_OnDataAvailableEventHandler handler)
      {
         lock (this)
         {
            if (this.m_aEventSinkHelpers == null)
               return;
            // count is read before RemoveAt; the loop can keep using it because it breaks right
            // after the single removal.
            int count = this.m_aEventSinkHelpers.Count;
            for (int i = 0; i < count; i++)
            {
               _IUSocketEvent_SinkHelper eventSinkHelper = (_IUSocketEvent_SinkHelper)this.m_aEventSinkHelpers[i];
               if (eventSinkHelper.m_OnDataAvailableDelegate != null && eventSinkHelper.m_OnDataAvailableDelegate.Equals(handler))
               {
                  this.m_aEventSinkHelpers.RemoveAt(i);
                  // Unadvise uses the cookie saved when this helper was advised.
                  this.m_ConnectionPoint.Unadvise(eventSinkHelper.m_dwCookie);
                  // count is the size before removal, so count <= 1 means the list just became
                  // empty. For example, with one helper, count is 1 and no entries remain, so the
                  // connection point is released and both fields become null. With two helpers,
                  // count is 2 and the connection point stays.
                  if (count <= 1)
                  {
                     // Drops the runtime wrapper's reference to the connection point; the field is
                     // nulled next, so it is not used again.
                     System.Runtime.InteropServices.Marshal.ReleaseComObject(this.m_ConnectionPoint);
                     this.m_ConnectionPoint = null;
                     this.m_aEventSinkHelpers = null;
                  }
                  break;
               }
            }
         }
      }

      /// <summary>
      /// Same registration path as add_OnDataAvailable; the new helper carries only an
      /// OnOtherMessage delegate.
      /// </summary>
      public void add_OnOtherMessage(USOCKETLib._IUSocketEvent_OnOtherMessageEventHandler handler)
      {
         lock (this)
         {
            if (this.m_ConnectionPoint == null)
               this.Init();
            _IUSocketEvent_SinkHelper eventSinkHelper = new _IUSocketEvent_SinkHelper();
            eventSinkHelper.m_dwCookie = 0;
            this.m_ConnectionPoint.Advise(eventSinkHelper, out eventSinkHelper.m_dwCookie);
            eventSinkHelper.m_OnOtherMessageDelegate = (USOCKETLib._IUSocketEvent_OnOtherMessageEventHandler)System.Delegate.Combine(eventSinkHelper.m_OnOtherMessageDelegate, handler);
            this.m_aEventSinkHelpers.Add(eventSinkHelper);
         }
      }

      /// <summary>
      /// Same first-match scan and release rule as remove_OnDataAvailable, checking only the
      /// OnOtherMessage field.
      /// </summary>
      public void remove_OnOtherMessage(USOCKETLib._IUSocketEvent_OnOtherMessageEventHandler handler)
      {
         lock (this)
         {
            if (this.m_aEventSinkHelpers == null)
               return;
            int count = this.m_aEventSinkHelpers.Count;
            for (int i = 0; i < count; i++)
            {
               _IUSocketEvent_SinkHelper eventSinkHelper = (_IUSocketEvent_SinkHelper)this.m_aEventSinkHelpers[i];
               if (eventSinkHelper.m_OnOtherMessageDelegate != null && eventSinkHelper.m_OnOtherMessageDelegate.Equals(handler))
               {
                  this.m_aEventSinkHelpers.RemoveAt(i);
                  this.m_ConnectionPoint.Unadvise(eventSinkHelper.m_dwCookie);
                  if (count <= 1)
                  {
                     System.Runtime.InteropServices.Marshal.ReleaseComObject(this.m_ConnectionPoint);
                     this.m_ConnectionPoint = null;
                     this.m_aEventSinkHelpers = null;
                  }
                  break;
               }
            }
         }
      }

      /// <summary>
      /// Same registration path as add_OnDataAvailable; the new helper carries only an
      /// OnSocketClosed delegate.
      /// </summary>
      public void add_OnSocketClosed(USOCKETLib._IUSocketEvent_OnSocketClosedEventHandler handler)
      {
         lock (this)
         {
            if (this.m_ConnectionPoint == null)
               this.Init();
            _IUSocketEvent_SinkHelper eventSinkHelper = new _IUSocketEvent_SinkHelper();
            eventSinkHelper.m_dwCookie = 0;
            this.m_ConnectionPoint.Advise(eventSinkHelper, out eventSinkHelper.m_dwCookie);
            eventSinkHelper.m_OnSocketClosedDelegate = (USOCKETLib._IUSocketEvent_OnSocketClosedEventHandler)System.Delegate.Combine(eventSinkHelper.m_OnSocketClosedDelegate, handler);
            this.m_aEventSinkHelpers.Add(eventSinkHelper);
         }
      }

      /// <summary>
      /// Same first-match scan and release rule as remove_OnDataAvailable, checking only the
      /// OnSocketClosed field.
      /// </summary>
      public void remove_OnSocketClosed(USOCKETLib._IUSocketEvent_OnSocketClosedEventHandler handler)
      {
         lock (this)
         {
            if (this.m_aEventSinkHelpers == null)
               return;
            int count = this.m_aEventSinkHelpers.Count;
            for (int i = 0; i < count; i++)
            {
               _IUSocketEvent_SinkHelper eventSinkHelper = (_IUSocketEvent_SinkHelper)this.m_aEventSinkHelpers[i];
               if (eventSinkHelper.m_OnSocketClosedDelegate != null && eventSinkHelper.m_OnSocketClosedDelegate.Equals(handler))
               {
                  this.m_aEventSinkHelpers.RemoveAt(i);
                  this.m_ConnectionPoint.Unadvise(eventSinkHelper.m_dwCookie);
                  if (count <= 1)
                  {
                     System.Runtime.InteropServices.Marshal.ReleaseComObject(this.m_ConnectionPoint);
                     this.m_ConnectionPoint = null;
                     this.m_aEventSinkHelpers = null;
                  }
                  break;
               }
            }
         }
      }

      /// <summary>
      /// Same registration path as add_OnDataAvailable; the new helper carries only an
      /// OnSocketConnected delegate.
      /// </summary>
      public void add_OnSocketConnected(USOCKETLib._IUSocketEvent_OnSocketConnectedEventHandler handler)
      {
         lock (this)
         {
            if (this.m_ConnectionPoint == null)
               this.Init();
            _IUSocketEvent_SinkHelper eventSinkHelper = new _IUSocketEvent_SinkHelper();
            eventSinkHelper.m_dwCookie = 0;
            this.m_ConnectionPoint.Advise(eventSinkHelper, out eventSinkHelper.m_dwCookie);
            eventSinkHelper.m_OnSocketConnectedDelegate = (USOCKETLib._IUSocketEvent_OnSocketConnectedEventHandler)System.Delegate.Combine(eventSinkHelper.m_OnSocketConnectedDelegate, handler);
            this.m_aEventSinkHelpers.Add(eventSinkHelper);
         }
      }

      /// <summary>
      /// Same first-match scan and release rule as remove_OnDataAvailable, checking only the
      /// OnSocketConnected field.
      /// </summary>
      public void remove_OnSocketConnected(USOCKETLib._IUSocketEvent_OnSocketConnectedEventHandler handler)
      {
         lock (this)
         {
            if (this.m_aEventSinkHelpers == null)
               return;
            int count = this.m_aEventSinkHelpers.Count;
            for (int i = 0; i < count; i++)
            {
               _IUSocketEvent_SinkHelper eventSinkHelper = (_IUSocketEvent_SinkHelper)this.m_aEventSinkHelpers[i];
               if (eventSinkHelper.m_OnSocketConnectedDelegate != null && eventSinkHelper.m_OnSocketConnectedDelegate.Equals(handler))
               {
                  this.m_aEventSinkHelpers.RemoveAt(i);
                  this.m_ConnectionPoint.Unadvise(eventSinkHelper.m_dwCookie);
                  if (count <= 1)
                  {
                     System.Runtime.InteropServices.Marshal.ReleaseComObject(this.m_ConnectionPoint);
                     this.m_ConnectionPoint = null;
                     this.m_aEventSinkHelpers = null;
                  }
                  break;
               }
            }
         }
      }

      /// <summary>
      /// Same registration path as add_OnDataAvailable; the new helper carries only an OnConnecting
      /// delegate.
      /// </summary>
      public void add_OnConnecting(USOCKETLib._IUSocketEvent_OnConnectingEventHandler handler)
      {
         lock (this)
         {
            if (this.m_ConnectionPoint == null)
               this.Init();
            _IUSocketEvent_SinkHelper eventSinkHelper = new _IUSocketEvent_SinkHelper();
            eventSinkHelper.m_dwCookie = 0;
            this.m_ConnectionPoint.Advise(eventSinkHelper, out eventSinkHelper.m_dwCookie);
            eventSinkHelper.m_OnConnectingDelegate = (USOCKETLib._IUSocketEvent_OnConnectingEventHandler)System.Delegate.Combine(eventSinkHelper.m_OnConnectingDelegate, handler);
            this.m_aEventSinkHelpers.Add(eventSinkHelper);
         }
      }

      /// <summary>
      /// Same first-match scan and release rule as remove_OnDataAvailable, checking only the
      /// OnConnecting field.
      /// </summary>
      public void remove_OnConnecting(USOCKETLib._IUSocketEvent_OnConnectingEventHandler handler)
      {
         lock (this)
         {
            if (this.m_aEventSinkHelpers == null)
               return;
            int count = this.m_aEventSinkHelpers.Count;
            for (int i = 0; i < count; i++)
            {
               _IUSocketEvent_SinkHelper eventSinkHelper = (_IUSocketEvent_SinkHelper)this.m_aEventSinkHelpers[i];
               if (eventSinkHelper.m_OnConnectingDelegate != null && eventSinkHelper.m_OnConnectingDelegate.Equals(handler))
               {
                  this.m_aEventSinkHelpers.RemoveAt(i);
                  this.m_ConnectionPoint.Unadvise(eventSinkHelper.m_dwCookie);
                  if (count <= 1)
                  {
                     System.Runtime.InteropServices.Marshal.ReleaseComObject(this.m_ConnectionPoint);
                     this.m_ConnectionPoint = null;
                     this.m_aEventSinkHelpers = null;
                  }
                  break;
               }
            }
         }
      }

      /// <summary>
      /// Same registration path as add_OnDataAvailable; the new helper carries only an
      /// OnSendingData delegate.
      /// </summary>
      public void add_OnSendingData(USOCKETLib._IUSocketEvent_OnSendingDataEventHandler handler)
      {
         lock (this)
         {
            if (this.m_ConnectionPoint == null)
               this.Init();
            _IUSocketEvent_SinkHelper eventSinkHelper = new _IUSocketEvent_SinkHelper();
            eventSinkHelper.m_dwCookie = 0;
            this.m_ConnectionPoint.Advise(eventSinkHelper, out eventSinkHelper.m_dwCookie);
            eventSinkHelper.m_OnSendingDataDelegate = (USOCKETLib._IUSocketEvent_OnSendingDataEventHandler)System.Delegate.Combine(eventSinkHelper.m_OnSendingDataDelegate, handler);
            this.m_aEventSinkHelpers.Add(eventSinkHelper);
         }
      }

      /// <summary>
      /// Same first-match scan and release rule as remove_OnDataAvailable, checking only the
      /// OnSendingData field.
      /// </summary>
      public void remove_OnSendingData(USOCKETLib._IUSocketEvent_OnSendingDataEventHandler handler)
      {
         lock (this)
         {
            if (this.m_aEventSinkHelpers == null)
               return;
            int count = this.m_aEventSinkHelpers.Count;
            for (int i = 0; i < count; i++)
            {
               _IUSocketEvent_SinkHelper eventSinkHelper = (_IUSocketEvent_SinkHelper)this.m_aEventSinkHelpers[i];
               if (eventSinkHelper.m_OnSendingDataDelegate != null && eventSinkHelper.m_OnSendingDataDelegate.Equals(handler))
               {
                  this.m_aEventSinkHelpers.RemoveAt(i);
                  this.m_ConnectionPoint.Unadvise(eventSinkHelper.m_dwCookie);
                  if (count <= 1)
                  {
                     System.Runtime.InteropServices.Marshal.ReleaseComObject(this.m_ConnectionPoint);
                     this.m_ConnectionPoint = null;
                     this.m_aEventSinkHelpers = null;
                  }
                  break;
               }
            }
         }
      }

      /// <summary>
      /// Same registration path as add_OnDataAvailable; the new helper carries only an
      /// OnGetHostByAddr delegate.
      /// </summary>
      public void add_OnGetHostByAddr(USOCKETLib._IUSocketEvent_OnGetHostByAddrEventHandler handler)
      {
         lock (this)
         {
            if (this.m_ConnectionPoint == null)
               this.Init();
            _IUSocketEvent_SinkHelper eventSinkHelper = new _IUSocketEvent_SinkHelper();
            eventSinkHelper.m_dwCookie = 0;
            this.m_ConnectionPoint.Advise(eventSinkHelper, out eventSinkHelper.m_dwCookie);
            eventSinkHelper.m_OnGetHostByAddrDelegate = (USOCKETLib._IUSocketEvent_OnGetHostByAddrEventHandler)System.Delegate.Combine(eventSinkHelper.m_OnGetHostByAddrDelegate, handler);
            this.m_aEventSinkHelpers.Add(eventSinkHelper);
         }
      }

      /// <summary>
      /// Same first-match scan and release rule as remove_OnDataAvailable, checking only the
      /// OnGetHostByAddr field.
      /// </summary>
      public void remove_OnGetHostByAddr(USOCKETLib._IUSocketEvent_OnGetHostByAddrEventHandler handler)
      {
         lock (this)
         {
            if (this.m_aEventSinkHelpers == null)
               return;
            int count = this.m_aEventSinkHelpers.Count;
            for (int i = 0; i < count; i++)
            {
               _IUSocketEvent_SinkHelper eventSinkHelper = (_IUSocketEvent_SinkHelper)this.m_aEventSinkHelpers[i];
               if (eventSinkHelper.m_OnGetHostByAddrDelegate != null && eventSinkHelper.m_OnGetHostByAddrDelegate.Equals(handler))
               {
                  this.m_aEventSinkHelpers.RemoveAt(i);
                  this.m_ConnectionPoint.Unadvise(eventSinkHelper.m_dwCookie);
                  if (count <= 1)
                  {
                     System.Runtime.InteropServices.Marshal.ReleaseComObject(this.m_ConnectionPoint);
                     this.m_ConnectionPoint = null;
                     this.m_aEventSinkHelpers = null;
                  }
                  break;
               }
            }
         }
      }

      /// <summary>
      /// Same registration path as add_OnDataAvailable; the new helper carries only an
      /// OnGetHostByName delegate.
      /// </summary>
      public void add_OnGetHostByName(USOCKETLib._IUSocketEvent_OnGetHostByNameEventHandler handler)
      {
         lock (this)
         {
            if (this.m_ConnectionPoint == null)
               this.Init();
            _IUSocketEvent_SinkHelper eventSinkHelper = new _IUSocketEvent_SinkHelper();
            eventSinkHelper.m_dwCookie = 0;
            this.m_ConnectionPoint.Advise(eventSinkHelper, out eventSinkHelper.m_dwCookie);
            eventSinkHelper.m_OnGetHostByNameDelegate = (USOCKETLib._IUSocketEvent_OnGetHostByNameEventHandler)System.Delegate.Combine(eventSinkHelper.m_OnGetHostByNameDelegate, handler);
            this.m_aEventSinkHelpers.Add(eventSinkHelper);
         }
      }

      /// <summary>
      /// Same first-match scan and release rule as remove_OnDataAvailable, checking only the
      /// OnGetHostByName field.
      /// </summary>
      public void remove_OnGetHostByName(USOCKETLib._IUSocketEvent_OnGetHostByNameEventHandler handler)
      {
         lock (this)
         {
            if (this.m_aEventSinkHelpers == null)
               return;
            int count = this.m_aEventSinkHelpers.Count;
            for (int i = 0; i < count; i++)
            {
               _IUSocketEvent_SinkHelper eventSinkHelper = (_IUSocketEvent_SinkHelper)this.m_aEventSinkHelpers[i];
               if (eventSinkHelper.m_OnGetHostByNameDelegate != null && eventSinkHelper.m_OnGetHostByNameDelegate.Equals(handler))
               {
                  this.m_aEventSinkHelpers.RemoveAt(i);
                  this.m_ConnectionPoint.Unadvise(eventSinkHelper.m_dwCookie);
                  if (count <= 1)
                  {
                     System.Runtime.InteropServices.Marshal.ReleaseComObject(this.m_ConnectionPoint);
                     this.m_ConnectionPoint = null;
                     this.m_aEventSinkHelpers = null;
                  }
                  break;
               }
            }
         }
      }

      /// <summary>
      /// Same registration path as add_OnDataAvailable; the new helper carries only an OnClosing
      /// delegate.
      /// </summary>
      public void add_OnClosing(USOCKETLib._IUSocketEvent_OnClosingEventHandler handler)
      {
         lock (this)
         {
            if (this.m_ConnectionPoint == null)
               this.Init();
            _IUSocketEvent_SinkHelper eventSinkHelper = new _IUSocketEvent_SinkHelper();
            eventSinkHelper.m_dwCookie = 0;
            this.m_ConnectionPoint.Advise(eventSinkHelper, out eventSinkHelper.m_dwCookie);
            eventSinkHelper.m_OnClosingDelegate = (USOCKETLib._IUSocketEvent_OnClosingEventHandler)System.Delegate.Combine(eventSinkHelper.m_OnClosingDelegate, handler);
            this.m_aEventSinkHelpers.Add(eventSinkHelper);
         }
      }

      /// <summary>
      /// Same first-match scan and release rule as remove_OnDataAvailable, checking only the
      /// OnClosing field.
      /// </summary>
      public void remove_OnClosing(USOCKETLib._IUSocketEvent_OnClosingEventHandler handler)
      {
         lock (this)
         {
            if (this.m_aEventSinkHelpers == null)
               return;
            int count = this.m_aEventSinkHelpers.Count;
            for (int i = 0; i < count; i++)
            {
               _IUSocketEvent_SinkHelper eventSinkHelper = (_IUSocketEvent_SinkHelper)this.m_aEventSinkHelpers[i];
               if (eventSinkHelper.m_OnClosingDelegate != null && eventSinkHelper.m_OnClosingDelegate.Equals(handler))
               {
                  this.m_aEventSinkHelpers.RemoveAt(i);
                  this.m_ConnectionPoint.Unadvise(eventSinkHelper.m_dwCookie);
                  if (count <= 1)
                  {
                     System.Runtime.InteropServices.Marshal.ReleaseComObject(this.m_ConnectionPoint);
                     this.m_ConnectionPoint = null;
                     this.m_aEventSinkHelpers = null;
                  }
                  break;
               }
            }
         }
      }

      /// <summary>
      /// Same registration path as add_OnDataAvailable; the new helper carries only an
      /// OnRequestProcessed delegate.
      /// </summary>
      public void add_OnRequestProcessed(USOCKETLib._IUSocketEvent_OnRequestProcessedEventHandler handler)
      {
         lock (this)
         {
            if (this.m_ConnectionPoint == null)
               this.Init();
            _IUSocketEvent_SinkHelper eventSinkHelper = new _IUSocketEvent_SinkHelper();
            eventSinkHelper.m_dwCookie = 0;
            this.m_ConnectionPoint.Advise(eventSinkHelper, out eventSinkHelper.m_dwCookie);
            eventSinkHelper.m_OnRequestProcessedDelegate = (USOCKETLib._IUSocketEvent_OnRequestProcessedEventHandler)System.Delegate.Combine(eventSinkHelper.m_OnRequestProcessedDelegate, handler);
            this.m_aEventSinkHelpers.Add(eventSinkHelper);
         }
      }

      /// <summary>
      /// Same first-match scan and release rule as remove_OnDataAvailable, checking only the
      /// OnRequestProcessed field.
      /// </summary>
      public void remove_OnRequestProcessed(USOCKETLib._IUSocketEvent_OnRequestProcessedEventHandler handler)
      {
         lock (this)
         {
            if (this.m_aEventSinkHelpers == null)
               return;
            int count = this.m_aEventSinkHelpers.Count;
            for (int i = 0; i < count; i++)
            {
               _IUSocketEvent_SinkHelper eventSinkHelper = (_IUSocketEvent_SinkHelper)this.m_aEventSinkHelpers[i];
               if (eventSinkHelper.m_OnRequestProcessedDelegate != null && eventSinkHelper.m_OnRequestProcessedDelegate.Equals(handler))
               {
                  this.m_aEventSinkHelpers.RemoveAt(i);
                  this.m_ConnectionPoint.Unadvise(eventSinkHelper.m_dwCookie);
                  if (count <= 1)
                  {
                     System.Runtime.InteropServices.Marshal.ReleaseComObject(this.m_ConnectionPoint);
                     this.m_ConnectionPoint = null;
                     this.m_aEventSinkHelpers = null;
                  }
                  break;
               }
            }
         }
      }

      /// <summary>
      /// The cast throws InvalidCastException when container does not implement
      /// IConnectionPointContainer. No connection is made here; that waits for the first add_ call.
      /// </summary>
      public _IUSocketEvent_EventProvider(object container)
      {
         this.m_ConnectionPointContainer = (System.Runtime.InteropServices.ComTypes.IConnectionPointContainer)container;
      }

      /// <summary>
      /// Unadvises every helper still registered, releases the connection point and suppresses
      /// finalization.
      /// </summary>
      public void Dispose()
      {
         lock (this)
         {
            // A null connection point means nothing is advised: no add_ ran, the last helper was
            // removed, or Dispose already ran. In those cases a repeated Dispose skips straight to
            // SuppressFinalize.
            if (this.m_ConnectionPoint != null)
            {
               // One loop covers helpers of all ten events, because they all share this one
               // connection point.
               int count = this.m_aEventSinkHelpers.Count;
               for (int i = 0; i < count; i++)
               {
                  _IUSocketEvent_SinkHelper eventSinkHelper = (_IUSocketEvent_SinkHelper)this.m_aEventSinkHelpers[i];
                  this.m_ConnectionPoint.Unadvise(eventSinkHelper.m_dwCookie);
               }
               System.Runtime.InteropServices.Marshal.ReleaseComObject(this.m_ConnectionPoint);
               this.m_ConnectionPoint = null;
               this.m_aEventSinkHelpers = null;
            }
         }
         // Runs even when there was nothing to release.
         System.GC.SuppressFinalize(this);
      }

      /// <summary>
      /// The finalizer only acquires and releases the instance lock; unadvising and releasing
      /// happen in Dispose and the remove_ methods.
      /// </summary>
      ~_IUSocketEvent_EventProvider()
      {
         lock (this)
         {
         }
      }

      /// <summary>
      /// Set by the constructor and used only by Init, which looks up the connection point again
      /// after each release.
      /// </summary>
      private System.Runtime.InteropServices.ComTypes.IConnectionPointContainer m_ConnectionPointContainer;
      /// <summary>
      /// Holds one helper per add_ call, in subscription order. It is null before the first add_
      /// and after the last remove_ or Dispose, and it is set and cleared together with
      /// m_ConnectionPoint.
      /// </summary>
      private System.Collections.ArrayList m_aEventSinkHelpers;
      /// <summary>
      /// The add_ methods test this for null to decide whether Init must run; remove_ and Dispose
      /// null it together with the helper list.
      /// </summary>
      private System.Runtime.InteropServices.ComTypes.IConnectionPoint m_ConnectionPoint;
   }
}
