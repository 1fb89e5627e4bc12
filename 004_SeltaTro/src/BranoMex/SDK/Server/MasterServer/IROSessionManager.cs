/*
 * Service contract for keeping sessions remotely. It reads and updates its configuration, creates,
 * reads, updates and deletes sessions by string ID with Binary data, and clears all sessions or
 * only expired ones. It also counts sessions, stores and retrieves messages, and gets or sets a
 * timeout.
 */
using BranoMex.SDK.Types;

namespace BranoMex.SDK.Server.MasterServer
{
  public interface IROSessionManager : IROService
  {
    TROSessionManagerConfiguration ReadConfiguration();
    void UpdateConfiguration(TROSessionManagerConfiguration Configuration);
    bool CreateSession(string SessionID, Binary SessionData);
    TROUserSession ReadSession(string SessionID);
    void UpdateSession(string SessionID, Binary SessionData);
    bool DeleteSession(string SessionID);
    void ClearSessions(bool OnlyExpired);
    int GetSessionCount();
    void StoreMessage(string SourceSessionID, Binary MessageData);
    /// <summary>
    /// Message data comes back through the out parameter, separately from the int return value.
    /// </summary>
    int GetMessages(string SessionID, out Binary MessageData);
    int GetTimeout();
    void SetTimeout(int value);
  }
}
