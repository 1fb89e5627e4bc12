/*
 * Two read-only event payloads: one carries only a session's Guid, the other a reference to the
 * ISession itself, each set once in its constructor.
 */
using System;
using BranoMex.SDK.Server;

namespace BranoMex.SDK
{
  namespace Server
  {
    #region " SessionIDEventArgs "

    public class SessionIDEventArgs
    {
      private Guid fSessionID;

      public SessionIDEventArgs(Guid sessionId)
      {
        fSessionID = sessionId;
      }

      public Guid SessionID
      {
        get { return fSessionID; }
      }
    }

    #endregion
    #region " SessionEventArgs "

    public class SessionEventArgs
    {
      private ISession fSession;

      public SessionEventArgs(ISession aSession)
      {
        fSession = aSession;
      }

      public ISession Session
      {
        get { return fSession; }
      }
    }

    #endregion
  }
}
