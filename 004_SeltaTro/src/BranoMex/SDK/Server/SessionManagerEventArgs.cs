/*
 * Holds event data for session events. One class carries a session's Guid and the other an
 * ISession, each set once in its constructor and exposed read-only; neither derives from
 * EventArgs.
 */
using System;

namespace BranoMex.SDK.Server
{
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
}
