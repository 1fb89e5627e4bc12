/*
 * Defines two serializable records for a remote session manager and a client proxy that calls it.
 * TROSessionManagerConfiguration holds three integer limits, and TROUserSession holds an ID, two
 * timestamps and a Binary payload. Each record writes and reads its fields through a Serializer,
 * and a matching activator creates empty instances for the reader to fill. ROSessionManager_Proxy
 * turns each method call into a request message naming "ROMasterServerLibrary", the active
 * interface and the method. It dispatches that message over the client channel and reads the named
 * results back from the same message.
 */
using System;

using BranoMex.SDK;
using BranoMex.SDK.Types;

namespace BranoMex.SDK.Server.MasterServer {
  #region Structs

  [Remotable(ActivatorClass=typeof(TROSessionManagerConfiguration_Activator))]
  public class TROSessionManagerConfiguration : ComplexType {
    #region Property/field declarations


    int __MaxSessions;
    int __SessionDuration;
    int __MessageDuration;
    public virtual int MaxSessions {
      get {
        return __MaxSessions;
      }
      set {
        __MaxSessions = value;
      }
    }
    
    public virtual int SessionDuration {
      get {
        return __SessionDuration;
      }
      set {
        __SessionDuration = value;
      }
    }
    
    public virtual int MessageDuration {
      get {
        return __MessageDuration;
      }
      set {
        __MessageDuration = value;
      }
    }
    #endregion Property/field declarations

    /// <summary>
    /// Both branches must stay in step with WriteComplex. Under RecordStrictOrder the fields go in
    /// declaration order; otherwise they go in alphabetical order (MaxSessions, MessageDuration,
    /// SessionDuration).
    /// </summary>
    public override void ReadComplex(Serializer aSerializer) {
      if (aSerializer.RecordStrictOrder) {
        MaxSessions = aSerializer.ReadInt32("MaxSessions");
        SessionDuration = aSerializer.ReadInt32("SessionDuration");
        MessageDuration = aSerializer.ReadInt32("MessageDuration");
      }
      else {
        MaxSessions = aSerializer.ReadInt32("MaxSessions");
        MessageDuration = aSerializer.ReadInt32("MessageDuration");
        SessionDuration = aSerializer.ReadInt32("SessionDuration");
      }
    }

    /// <summary>
    /// Writes the three values in the same two orders that ReadComplex expects for each setting of
    /// RecordStrictOrder.
    /// </summary>
    public override void WriteComplex(Serializer aSerializer) {
      if (aSerializer.RecordStrictOrder) {
        aSerializer.WriteInt32("MaxSessions", MaxSessions);
        aSerializer.WriteInt32("SessionDuration", SessionDuration);
        aSerializer.WriteInt32("MessageDuration", MessageDuration);
      }
      else {
        aSerializer.WriteInt32("MaxSessions", MaxSessions);
        aSerializer.WriteInt32("MessageDuration", MessageDuration);
        aSerializer.WriteInt32("SessionDuration", SessionDuration);
      }
    }
  }

  #region TypeActivators


  [Activator]
  public class TROSessionManagerConfiguration_Activator : TypeActivator {
    /// <summary>
    /// Returns an instance with all three limits at zero, which ReadComplex then fills from the
    /// stream.
    /// </summary>
    public override object CreateInstance() {
      return new TROSessionManagerConfiguration();
    }
  }

  #endregion


  #endregion Structs

  #region Structs

  [Remotable(ActivatorClass=typeof(TROUserSession_Activator))]
  public class TROUserSession : ComplexType {
    #region Property/field declarations


    string __SessionID;
    DateTime __Created;
    DateTime __LastAccessed;
    Binary __Data;
    /// <summary>
    /// The AnsiString streaming format matches the ReadAnsiString and WriteAnsiString calls below,
    /// which use the same encoding for the ID; a change here must be mirrored there.
    /// </summary>
    [StreamAs(StreamingFormat.AnsiString)]
    public virtual string SessionID {
      get {
        return __SessionID;
      }
      set {
        __SessionID = value;
      }
    }
    
    public virtual DateTime Created {
      get {
        return __Created;
      }
      set {
        __Created = value;
      }
    }
    
    public virtual DateTime LastAccessed {
      get {
        return __LastAccessed;
      }
      set {
        __LastAccessed = value;
      }
    }
    
    public virtual Binary Data {
      get {
        return __Data;
      }
      set {
        __Data = value;
      }
    }
    #endregion Property/field declarations

    /// <summary>
    /// Strict order follows declaration (SessionID, Created, LastAccessed, Data), and the other
    /// order is alphabetical (Created, Data, LastAccessed, SessionID); WriteComplex uses the same
    /// two orders. Data goes through the general Read call with typeof(Binary) and is cast back.
    /// </summary>
    public override void ReadComplex(Serializer aSerializer) {
      if (aSerializer.RecordStrictOrder) {
        SessionID = aSerializer.ReadAnsiString("SessionID");
        Created = aSerializer.ReadDateTime("Created");
        LastAccessed = aSerializer.ReadDateTime("LastAccessed");
        Data = (Binary)aSerializer.Read("Data", typeof(Binary));
      }
      else {
        Created = aSerializer.ReadDateTime("Created");
        Data = (Binary)aSerializer.Read("Data", typeof(Binary));
        LastAccessed = aSerializer.ReadDateTime("LastAccessed");
        SessionID = aSerializer.ReadAnsiString("SessionID");
      }
    }

    /// <summary>
    /// Mirrors ReadComplex. The Binary payload is written through the general Write with its
    /// declared type rather than a typed writer.
    /// </summary>
    public override void WriteComplex(Serializer aSerializer) {
      if (aSerializer.RecordStrictOrder) {
        aSerializer.WriteAnsiString("SessionID", SessionID);
        aSerializer.WriteDateTime("Created", Created);
        aSerializer.WriteDateTime("LastAccessed", LastAccessed);
        aSerializer.Write("Data", Data, typeof(Binary));
      }
      else {
        aSerializer.WriteDateTime("Created", Created);
        aSerializer.Write("Data", Data, typeof(Binary));
        aSerializer.WriteDateTime("LastAccessed", LastAccessed);
        aSerializer.WriteAnsiString("SessionID", SessionID);
      }
    }
  }

  #region TypeActivators


  [Activator]
  public class TROUserSession_Activator : TypeActivator {
    public override object CreateInstance() {
      return new TROUserSession();
    }
  }

  #endregion


  #endregion Structs

  /// <summary>
  /// Client-side stub for the ROSessionManager interface. The constructors hand a message and
  /// channel, or a remote service, to Proxy, optionally with an override interface name passed to
  /// the base.
  /// </summary>
  public class ROSessionManager_Proxy : Proxy, IROSessionManager, IROService {
    public ROSessionManager_Proxy(IMessage aMessage, IClientChannel aClientChannel) : base(aMessage, aClientChannel) {
    }
    
    public ROSessionManager_Proxy(IMessage aMessage, IClientChannel aClientChannel, string aOverrideInterfaceName) : base(aMessage, aClientChannel, aOverrideInterfaceName) {
    }
    
    public ROSessionManager_Proxy(IRemoteService aRemoteService) : base(aRemoteService) {
    }
    
    public ROSessionManager_Proxy(IRemoteService aRemoteService, string aOverrideInterfaceName) : base(aRemoteService, aOverrideInterfaceName) {
    }
    
    protected override string __GetInterfaceName() {
      return "ROSessionManager";
    }
    
    #region Methods

    /// <summary>
    /// Every method follows one sequence: initialize the request, write the arguments by name,
    /// finalize, dispatch, read any results by name, then Clear so the __Message member is empty
    /// for the next call. This method sends no arguments and reads the configuration record as
    /// "Result".
    /// </summary>
    public virtual TROSessionManagerConfiguration ReadConfiguration() {
      __Message.InitializeRequestMessage(__ClientChannel, "ROMasterServerLibrary", __GetActiveInterfaceName(), "ReadConfiguration");
      __Message.FinalizeMessage();
      __ClientChannel.Dispatch(__Message);
      TROSessionManagerConfiguration __Result = (TROSessionManagerConfiguration)__Message.Read("Result", typeof(TROSessionManagerConfiguration));
      __Message.Clear();
      return __Result;
    }
    
    /// <summary>
    /// Sends the configuration record and reads nothing back; the call still goes through Dispatch
    /// and Clear.
    /// </summary>
    public virtual void UpdateConfiguration(TROSessionManagerConfiguration Configuration) {
      __Message.InitializeRequestMessage(__ClientChannel, "ROMasterServerLibrary", __GetActiveInterfaceName(), "UpdateConfiguration");
      __Message.Write("Configuration", Configuration, typeof(TROSessionManagerConfiguration));
      __Message.FinalizeMessage();
      __ClientChannel.Dispatch(__Message);
      __Message.Clear();
    }
    
    /// <summary>
    /// Sends the ID as an ANSI string and the payload as Binary, then returns the boolean "Result"
    /// from the reply.
    /// </summary>
    public virtual bool CreateSession(string SessionID, Binary SessionData) {
      __Message.InitializeRequestMessage(__ClientChannel, "ROMasterServerLibrary", __GetActiveInterfaceName(), "CreateSession");
      __Message.WriteAnsiString("SessionID", SessionID);
      __Message.Write("SessionData", SessionData, typeof(Binary));
      __Message.FinalizeMessage();
      __ClientChannel.Dispatch(__Message);
      bool __Result = __Message.ReadBoolean("Result");
      __Message.Clear();
      return __Result;
    }
    
    public virtual TROUserSession ReadSession(string SessionID) {
      __Message.InitializeRequestMessage(__ClientChannel, "ROMasterServerLibrary", __GetActiveInterfaceName(), "ReadSession");
      __Message.WriteAnsiString("SessionID", SessionID);
      __Message.FinalizeMessage();
      __ClientChannel.Dispatch(__Message);
      TROUserSession __Result = (TROUserSession)__Message.Read("Result", typeof(TROUserSession));
      __Message.Clear();
      return __Result;
    }
    
    public virtual void UpdateSession(string SessionID, Binary SessionData) {
      __Message.InitializeRequestMessage(__ClientChannel, "ROMasterServerLibrary", __GetActiveInterfaceName(), "UpdateSession");
      __Message.WriteAnsiString("SessionID", SessionID);
      __Message.Write("SessionData", SessionData, typeof(Binary));
      __Message.FinalizeMessage();
      __ClientChannel.Dispatch(__Message);
      __Message.Clear();
    }
    
    public virtual bool DeleteSession(string SessionID) {
      __Message.InitializeRequestMessage(__ClientChannel, "ROMasterServerLibrary", __GetActiveInterfaceName(), "DeleteSession");
      __Message.WriteAnsiString("SessionID", SessionID);
      __Message.FinalizeMessage();
      __ClientChannel.Dispatch(__Message);
      bool __Result = __Message.ReadBoolean("Result");
      __Message.Clear();
      return __Result;
    }
    
    /// <summary>
    /// Passes the OnlyExpired flag to the server as a boolean argument; no reply value is read.
    /// </summary>
    public virtual void ClearSessions(bool OnlyExpired) {
      __Message.InitializeRequestMessage(__ClientChannel, "ROMasterServerLibrary", __GetActiveInterfaceName(), "ClearSessions");
      __Message.WriteBoolean("OnlyExpired", OnlyExpired);
      __Message.FinalizeMessage();
      __ClientChannel.Dispatch(__Message);
      __Message.Clear();
    }
    
    public virtual int GetSessionCount() {
      __Message.InitializeRequestMessage(__ClientChannel, "ROMasterServerLibrary", __GetActiveInterfaceName(), "GetSessionCount");
      __Message.FinalizeMessage();
      __ClientChannel.Dispatch(__Message);
      int __Result = __Message.ReadInt32("Result");
      __Message.Clear();
      return __Result;
    }
    
    /// <summary>
    /// Sends the message payload tagged with the sender's session ID; nothing is read back.
    /// </summary>
    public virtual void StoreMessage(string SourceSessionID, Binary MessageData) {
      __Message.InitializeRequestMessage(__ClientChannel, "ROMasterServerLibrary", __GetActiveInterfaceName(), "StoreMessage");
      __Message.WriteAnsiString("SourceSessionID", SourceSessionID);
      __Message.Write("MessageData", MessageData, typeof(Binary));
      __Message.FinalizeMessage();
      __ClientChannel.Dispatch(__Message);
      __Message.Clear();
    }
    
    /// <summary>
    /// Reads the integer "Result" first and then the out parameter "MessageData" from the same
    /// reply before clearing it. MessageData is therefore assigned only when Dispatch and both
    /// reads return normally.
    /// </summary>
    public virtual int GetMessages(string SessionID, out Binary MessageData) {
      __Message.InitializeRequestMessage(__ClientChannel, "ROMasterServerLibrary", __GetActiveInterfaceName(), "GetMessages");
      __Message.WriteAnsiString("SessionID", SessionID);
      __Message.FinalizeMessage();
      __ClientChannel.Dispatch(__Message);
      int __Result = __Message.ReadInt32("Result");
      MessageData = (Binary)__Message.Read("MessageData", typeof(Binary));
      __Message.Clear();
      return __Result;
    }
    
    /// <summary>
    /// GetTimeout reads an integer "Result", and SetTimeout below sends its integer under the name
    /// "value".
    /// </summary>
    public virtual int GetTimeout() {
      __Message.InitializeRequestMessage(__ClientChannel, "ROMasterServerLibrary", __GetActiveInterfaceName(), "GetTimeout");
      __Message.FinalizeMessage();
      __ClientChannel.Dispatch(__Message);
      int __Result = __Message.ReadInt32("Result");
      __Message.Clear();
      return __Result;
    }
    
    public virtual void SetTimeout(int value) {
      __Message.InitializeRequestMessage(__ClientChannel, "ROMasterServerLibrary", __GetActiveInterfaceName(), "SetTimeout");
      __Message.WriteInt32("value", value);
      __Message.FinalizeMessage();
      __ClientChannel.Dispatch(__Message);
      __Message.Clear();
    }
    
    #endregion Methods
  }
}
