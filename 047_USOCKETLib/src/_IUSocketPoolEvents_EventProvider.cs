/*
 * Connects .NET handlers for a single pool event to a COM object's connection point. The
 * constructor keeps the object as an IConnectionPointContainer. The first add_OnSocketPoolEvent
 * call runs Init to find the connection point by a fixed GUID; each add then advises a new
 * _IUSocketPoolEvents_SinkHelper, keeps its cookie and handler, and lists it.
 * remove_OnSocketPoolEvent unadvises the first helper holding an equal delegate and releases the
 * connection point once the list is empty. Dispose unadvises the rest, and all three lock on the
 * instance.
 */
namespace USOCKETLib {
   internal sealed class _IUSocketPoolEvents_EventProvider : _IUSocketPoolEvents_Event, System.IDisposable
   {
      private void Init()
      {
         System.Runtime.InteropServices.ComTypes.IConnectionPoint tmp = null;
         // The 16-byte GUID must match the pool event interface the container exposes; otherwise
         // FindConnectionPoint throws and the add call fails with nothing stored.
         System.Guid tmp_2 = new System.Guid(new byte[]{0xfe, 0xbc, 0xc0, 0x2c, 0x61, 0x3, 0x88, 0x47,
                0x96, 0xe5, 0x76, 0xa6, 0x4d, 0x2b, 0x11, 0xbe});
         this.m_ConnectionPointContainer.FindConnectionPoint(ref tmp_2, out tmp);
         this.m_ConnectionPoint = tmp;
         this.m_aEventSinkHelpers = new System.Collections.ArrayList();
      }

      public void add_OnSocketPoolEvent(USOCKETLib._IUSocketPoolEvents_OnSocketPoolEventEventHandler handler)
      {
         lock (this)
         {
            if (this.m_ConnectionPoint == null)
               this.Init();
            _IUSocketPoolEvents_SinkHelper eventSinkHelper = new _IUSocketPoolEvents_SinkHelper();
            eventSinkHelper.m_dwCookie = 0;
            // Every call gets its own helper and cookie, so adding the same handler twice advises
            // twice and needs two removes.
            this.m_ConnectionPoint.Advise(eventSinkHelper, out eventSinkHelper.m_dwCookie);
            eventSinkHelper.m_OnSocketPoolEventDelegate = (USOCKETLib._IUSocketPoolEvents_OnSocketPoolEventEventHandler)System.Delegate.Combine(eventSinkHelper.m_OnSocketPoolEventDelegate, handler);
            this.m_aEventSinkHelpers.Add(eventSinkHelper);
         }
      }

      public void remove_OnSocketPoolEvent(USOCKETLib._IUSocketPoolEvents_OnSocketPoolEventEventHandler handler)
      {
         lock (this)
         {
            if (this.m_aEventSinkHelpers == null)
               return;
            int count = this.m_aEventSinkHelpers.Count;
            for (int i = 0; i < count; i++)
            {
               _IUSocketPoolEvents_SinkHelper eventSinkHelper = (_IUSocketPoolEvents_SinkHelper)this.m_aEventSinkHelpers[i];
               if (eventSinkHelper.m_OnSocketPoolEventDelegate != null && eventSinkHelper.m_OnSocketPoolEventDelegate.Equals(handler))
               {
                  this.m_aEventSinkHelpers.RemoveAt(i);
                  this.m_ConnectionPoint.Unadvise(eventSinkHelper.m_dwCookie);
                  // count was read before RemoveAt, so 1 here means the list is now empty, and the
                  // next add starts again from Init.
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

      public _IUSocketPoolEvents_EventProvider(object container)
      {
         this.m_ConnectionPointContainer = (System.Runtime.InteropServices.ComTypes.IConnectionPointContainer)container;
      }

      public void Dispose()
      {
         lock (this)
         {
            if (this.m_ConnectionPoint != null)
            {
               // Unadvises each listed cookie on the shared connection point before releasing it;
               // a second Dispose finds the connection point null and skips this.
               int count = this.m_aEventSinkHelpers.Count;
               for (int i = 0; i < count; i++)
               {
                  _IUSocketPoolEvents_SinkHelper eventSinkHelper = (_IUSocketPoolEvents_SinkHelper)this.m_aEventSinkHelpers[i];
                  this.m_ConnectionPoint.Unadvise(eventSinkHelper.m_dwCookie);
               }
               System.Runtime.InteropServices.Marshal.ReleaseComObject(this.m_ConnectionPoint);
               this.m_ConnectionPoint = null;
               this.m_aEventSinkHelpers = null;
            }
         }
         System.GC.SuppressFinalize(this);
      }

      ~_IUSocketPoolEvents_EventProvider()
      {
         lock (this)
         {
         }
      }

      private System.Runtime.InteropServices.ComTypes.IConnectionPointContainer m_ConnectionPointContainer;
      private System.Collections.ArrayList m_aEventSinkHelpers;
      private System.Runtime.InteropServices.ComTypes.IConnectionPoint m_ConnectionPoint;
   }
}
