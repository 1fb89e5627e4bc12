/*
 * Describes a disposable session: values indexed by name, with their names and count. It also
 * holds creation and last-access times, a settable timeout, expiry and disposal flags, a Guid ID,
 * settable roles and a Touch method. Delegates for session and session-ID events are declared
 * alongside it.
 */
using System;
using System.Collections.ObjectModel;

namespace BranoMex.SDK.Server
{
  public interface ISession : IDisposable
  {
    object this[string aName] { get; set; }
    ReadOnlyCollection<string> Names { get; }
    int Count { get; }
    DateTime Created { get; }
    DateTime LastAccessed { get; }
    int Timeout { get; set; }
    bool Expired { get; }
    bool Disposed { get; }
    Guid SessionID { get; }
    string[] Roles { get; set; }    
    void Touch();
  }

  public delegate void SessionEventHandler(object sender, SessionEventArgs e);

  public delegate void SessionIDEventHandler(object sender, SessionIDEventArgs e);
}
