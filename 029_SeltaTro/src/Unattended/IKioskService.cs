/*
 * Client-side stubs for the remote KioskService interface. Each synchronous call gets a message,
 * initializes it with the method name, writes the arguments as named fields, finalizes it and
 * dispatches it on the client channel. Calls that return a value read the "Result" field before
 * clearing the message. The async proxy splits each call in two: Begin builds and dispatches the
 * message and returns an IAsyncResult. End takes the message back from that result, reads any
 * return value and clears it. CoKioskService hands out the synchronous proxy typed as
 * IKioskService.
 */
namespace Unattended 
{
  using BranoMex.SDK;
  using BranoMex.SDK.Types;

  #region Client Interface


  /// <summary>
  /// Synchronous proxy: each method blocks in Dispatch until the channel returns, then reads the
  /// reply from the same message object.
  /// </summary>
  public class KioskService_Proxy : BranoMex.SDK.Proxy, IKioskService
  {
    public KioskService_Proxy(BranoMex.SDK.IMessage aMessage, BranoMex.SDK.IClientChannel aClientChannel) : base(aMessage, aClientChannel) { }
    /// <summary>
    /// The overloads that take aOverrideInterfaceName pass a different interface name to the base
    /// class; the others use the default from __GetInterfaceName.
    /// </summary>
    public KioskService_Proxy(BranoMex.SDK.IMessage aMessage, BranoMex.SDK.IClientChannel aClientChannel, string aOverrideInterfaceName) : base(aMessage, aClientChannel, aOverrideInterfaceName) { }
    public KioskService_Proxy(BranoMex.SDK.IRemoteService aRemoteService) : base(aRemoteService) { }
    public KioskService_Proxy(BranoMex.SDK.IRemoteService aRemoteService, string aOverrideInterfaceName) : base(aRemoteService, aOverrideInterfaceName) { }


    /// <summary>
    /// Default interface name sent with each request; it must match the name the server registers.
    /// </summary>
    protected override string __GetInterfaceName()
    {
      return "KioskService";
    }
    
    /// <summary>
    /// The field names written here ("SiteCode", "AccessCode") are what the server reads, so
    /// renaming a parameter in the message would break the call even if the C# signature stayed the
    /// same.
    /// </summary>
    public virtual void CardScanned(int SiteCode, int AccessCode)
    {
      BranoMex.SDK.IMessage Message = __GetMessage();
      Message.InitializeRequestMessage(__ClientChannel, "Unattended", __GetActiveInterfaceName(), "CardScanned");
      Message.WriteInt32("SiteCode", SiteCode);
      Message.WriteInt32("AccessCode", AccessCode);
      // FinalizeMessage must come after all writes and before Dispatch; nothing can be written
      // after it.
      Message.FinalizeMessage();
      __ClientChannel.Dispatch(Message);
      // Void calls read nothing back, so the message is cleared as soon as Dispatch returns.
      Message.Clear();
    }


    /// <summary>
    /// Sends one step entry as an ANSI string field named "Entry".
    /// </summary>
    public virtual void CompleteStep(string Entry)
    {
      BranoMex.SDK.IMessage Message = __GetMessage();
      Message.InitializeRequestMessage(__ClientChannel, "Unattended", __GetActiveInterfaceName(), "CompleteStep");
      Message.WriteAnsiString("Entry", Entry);
      Message.FinalizeMessage();
      __ClientChannel.Dispatch(Message);
      Message.Clear();
    }


    /// <summary>
    /// A call with no arguments still sends a request that carries only the method name.
    /// </summary>
    public virtual void Confirmed()
    {
      BranoMex.SDK.IMessage Message = __GetMessage();
      Message.InitializeRequestMessage(__ClientChannel, "Unattended", __GetActiveInterfaceName(), "Confirmed");
      Message.FinalizeMessage();
      __ClientChannel.Dispatch(Message);
      Message.Clear();
    }


    /// <summary>
    /// Returns the station names the server reports.
    /// </summary>
    public virtual string[] GetStationList()
    {
      BranoMex.SDK.IMessage Message = __GetMessage();
      Message.InitializeRequestMessage(__ClientChannel, "Unattended", __GetActiveInterfaceName(), "GetStationList");
      Message.FinalizeMessage();
      __ClientChannel.Dispatch(Message);

      // The array is read with the AnsiString format for its elements and must be read before
      // Clear, which empties the message.
      string[] __tempResult = (string[])Message.Read("Result", typeof(string[]), BranoMex.SDK.StreamingFormat.AnsiString);
      Message.Clear();
      return __tempResult;
    }


    /// <summary>
    /// The weight comes back as a string, so any number parsing is left to the caller.
    /// </summary>
    public virtual string GetWeight()
    {
      BranoMex.SDK.IMessage Message = __GetMessage();
      Message.InitializeRequestMessage(__ClientChannel, "Unattended", __GetActiveInterfaceName(), "GetWeight");
      Message.FinalizeMessage();
      __ClientChannel.Dispatch(Message);

      string __tempResult = Message.ReadAnsiString("Result");
      Message.Clear();
      return __tempResult;
    }


    /// <summary>
    /// Sends the station name and returns the server's Boolean "Result" for the login.
    /// </summary>
    public virtual bool Login(string Station)
    {
      BranoMex.SDK.IMessage Message = __GetMessage();
      Message.InitializeRequestMessage(__ClientChannel, "Unattended", __GetActiveInterfaceName(), "Login");
      Message.WriteAnsiString("Station", Station);
      Message.FinalizeMessage();
      __ClientChannel.Dispatch(Message);

      // Read before Clear for the same reason as in GetStationList.
      bool __tempResult = Message.ReadBoolean("Result");
      Message.Clear();
      return __tempResult;
    }


    public virtual void LogOut()
    {
      BranoMex.SDK.IMessage Message = __GetMessage();
      Message.InitializeRequestMessage(__ClientChannel, "Unattended", __GetActiveInterfaceName(), "LogOut");
      Message.FinalizeMessage();
      __ClientChannel.Dispatch(Message);
      Message.Clear();
    }


    /// <summary>
    /// Returns the server's Boolean reply.
    /// </summary>
    public virtual bool Ping()
    {
      BranoMex.SDK.IMessage Message = __GetMessage();
      Message.InitializeRequestMessage(__ClientChannel, "Unattended", __GetActiveInterfaceName(), "Ping");
      Message.FinalizeMessage();
      __ClientChannel.Dispatch(Message);

      bool __tempResult = Message.ReadBoolean("Result");
      Message.Clear();
      return __tempResult;
    }


    /// <summary>
    /// The three track strings are written in order under the names Track1, Track2 and Track3; all
    /// three are always sent.
    /// </summary>
    public virtual void ProcessCreditCard(string Track1, string Track2, string Track3)
    {
      BranoMex.SDK.IMessage Message = __GetMessage();
      Message.InitializeRequestMessage(__ClientChannel, "Unattended", __GetActiveInterfaceName(), "ProcessCreditCard");
      Message.WriteAnsiString("Track1", Track1);
      Message.WriteAnsiString("Track2", Track2);
      Message.WriteAnsiString("Track3", Track3);
      Message.FinalizeMessage();
      __ClientChannel.Dispatch(Message);
      Message.Clear();
    }


    public virtual void Reset()
    {
      BranoMex.SDK.IMessage Message = __GetMessage();
      Message.InitializeRequestMessage(__ClientChannel, "Unattended", __GetActiveInterfaceName(), "Reset");
      Message.FinalizeMessage();
      __ClientChannel.Dispatch(Message);
      Message.Clear();
    }


    /// <summary>
    /// Binary data has no dedicated writer, so it goes through the general Write with its type and
    /// the default streaming format.
    /// </summary>
    public virtual void SaveSignature(Binary Signature)
    {
      BranoMex.SDK.IMessage Message = __GetMessage();
      Message.InitializeRequestMessage(__ClientChannel, "Unattended", __GetActiveInterfaceName(), "SaveSignature");
      Message.Write("Signature", Signature, typeof(Binary), BranoMex.SDK.StreamingFormat.Default);
      Message.FinalizeMessage();
      __ClientChannel.Dispatch(Message);
      Message.Clear();
    }


    /// <summary>
    /// Forwards a key string to the server as the "Keys" field.
    /// </summary>
    public virtual void SendKeys(string Keys)
    {
      BranoMex.SDK.IMessage Message = __GetMessage();
      Message.InitializeRequestMessage(__ClientChannel, "Unattended", __GetActiveInterfaceName(), "SendKeys");
      Message.WriteAnsiString("Keys", Keys);
      Message.FinalizeMessage();
      __ClientChannel.Dispatch(Message);
      Message.Clear();
    }

  }

  /// <summary>
  /// Factory that hides the proxy class: callers get an IKioskService built from either a message
  /// and channel pair or a remote service.
  /// </summary>
  public class CoKioskService
  {
    public static IKioskService Create(BranoMex.SDK.IMessage aMessage, BranoMex.SDK.IClientChannel aClientChannel)
    {
      return new KioskService_Proxy(aMessage, aClientChannel);
    }

    public static IKioskService Create(BranoMex.SDK.IRemoteService aRemoteService)
    {
      return new KioskService_Proxy(aRemoteService);
    }
  }

  /// <summary>
  /// Asynchronous counterpart to KioskService_Proxy. Each operation is a Begin/End pair; End must
  /// receive the IAsyncResult returned by the matching Begin.
  /// </summary>
  public class KioskService_AsyncProxy : BranoMex.SDK.AsyncProxy, IKioskService_Async
  {
    public KioskService_AsyncProxy(BranoMex.SDK.IMessage aMessage, BranoMex.SDK.IClientChannel aClientChannel) : base(aMessage, aClientChannel) { }
    public KioskService_AsyncProxy(BranoMex.SDK.IMessage aMessage, BranoMex.SDK.IClientChannel aClientChannel, string aOverrideInterfaceName) : base(aMessage, aClientChannel, aOverrideInterfaceName) { }
    public KioskService_AsyncProxy(BranoMex.SDK.IRemoteService aRemoteService) : base(aRemoteService) { }
    public KioskService_AsyncProxy(BranoMex.SDK.IRemoteService aRemoteService, string aOverrideInterfaceName) : base(aRemoteService, aOverrideInterfaceName) { }


    /// <summary>
    /// Same default interface name as the synchronous proxy, so both proxies reach the same server
    /// interface.
    /// </summary>
    protected override string __GetInterfaceName()
    {
      return "KioskService";
    }


    /// <summary>
    /// The request is built exactly as in CardScanned, but AsyncDispatch returns at once;
    /// __Callback and __UserData are handed to the channel, which completes the call.
    /// </summary>
    public virtual System.IAsyncResult BeginCardScanned(int SiteCode, int AccessCode, System.AsyncCallback __Callback, object __UserData)
    {
      BranoMex.SDK.IMessage Message = __GetMessage();
      Message.InitializeRequestMessage(__ClientChannel, "Unattended", __GetActiveInterfaceName(), "CardScanned");
      Message.WriteInt32("SiteCode", SiteCode);
      Message.WriteInt32("AccessCode", AccessCode);
      Message.FinalizeMessage();
      return __ClientChannel.AsyncDispatch(Message, __Callback, __UserData);
    }


    /// <summary>
    /// The cast requires the IAsyncResult produced by this channel's AsyncDispatch; any other
    /// implementation throws InvalidCastException. For a void call, End only clears the message.
    /// </summary>
    public virtual void EndCardScanned(System.IAsyncResult __AsyncResult)
    {
      BranoMex.SDK.IMessage Message = ((BranoMex.SDK.IClientAsyncResult)__AsyncResult).Message;
      Message.Clear();
    }


    /// <summary>
    /// Same fields as the synchronous CompleteStep.
    /// </summary>
    public virtual System.IAsyncResult BeginCompleteStep(string Entry, System.AsyncCallback __Callback, object __UserData)
    {
      BranoMex.SDK.IMessage Message = __GetMessage();
      Message.InitializeRequestMessage(__ClientChannel, "Unattended", __GetActiveInterfaceName(), "CompleteStep");
      Message.WriteAnsiString("Entry", Entry);
      Message.FinalizeMessage();
      return __ClientChannel.AsyncDispatch(Message, __Callback, __UserData);
    }


    /// <summary>
    /// Clears the message that BeginCompleteStep sent.
    /// </summary>
    public virtual void EndCompleteStep(System.IAsyncResult __AsyncResult)
    {
      BranoMex.SDK.IMessage Message = ((BranoMex.SDK.IClientAsyncResult)__AsyncResult).Message;
      Message.Clear();
    }


    /// <summary>
    /// Sends a request with no arguments.
    /// </summary>
    public virtual System.IAsyncResult BeginConfirmed(System.AsyncCallback __Callback, object __UserData)
    {
      BranoMex.SDK.IMessage Message = __GetMessage();
      Message.InitializeRequestMessage(__ClientChannel, "Unattended", __GetActiveInterfaceName(), "Confirmed");
      Message.FinalizeMessage();
      return __ClientChannel.AsyncDispatch(Message, __Callback, __UserData);
    }


    public virtual void EndConfirmed(System.IAsyncResult __AsyncResult)
    {
      BranoMex.SDK.IMessage Message = ((BranoMex.SDK.IClientAsyncResult)__AsyncResult).Message;
      Message.Clear();
    }


    /// <summary>
    /// Returns immediately; the station list is read later by EndGetStationList.
    /// </summary>
    public virtual System.IAsyncResult BeginGetStationList(System.AsyncCallback __Callback, object __UserData)
    {
      BranoMex.SDK.IMessage Message = __GetMessage();
      Message.InitializeRequestMessage(__ClientChannel, "Unattended", __GetActiveInterfaceName(), "GetStationList");
      Message.FinalizeMessage();
      return __ClientChannel.AsyncDispatch(Message, __Callback, __UserData);
    }


    /// <summary>
    /// Reads the string array from the completed message with the same AnsiString format as the
    /// synchronous call, then clears it.
    /// </summary>
    public virtual string[] EndGetStationList(System.IAsyncResult __AsyncResult)
    {
      BranoMex.SDK.IMessage Message = ((BranoMex.SDK.IClientAsyncResult)__AsyncResult).Message;
      string[] __tempResult = (string[])Message.Read("Result", typeof(string[]), BranoMex.SDK.StreamingFormat.AnsiString);
      Message.Clear();
      return __tempResult;
    }


    /// <summary>
    /// The weight string is returned later by EndGetWeight.
    /// </summary>
    public virtual System.IAsyncResult BeginGetWeight(System.AsyncCallback __Callback, object __UserData)
    {
      BranoMex.SDK.IMessage Message = __GetMessage();
      Message.InitializeRequestMessage(__ClientChannel, "Unattended", __GetActiveInterfaceName(), "GetWeight");
      Message.FinalizeMessage();
      return __ClientChannel.AsyncDispatch(Message, __Callback, __UserData);
    }


    /// <summary>
    /// Reads the weight from the completed message, then clears it.
    /// </summary>
    public virtual string EndGetWeight(System.IAsyncResult __AsyncResult)
    {
      BranoMex.SDK.IMessage Message = ((BranoMex.SDK.IClientAsyncResult)__AsyncResult).Message;
      string __tempResult = Message.ReadAnsiString("Result");
      Message.Clear();
      return __tempResult;
    }


    /// <summary>
    /// Dispatches the login request; the Boolean result is read later by EndLogin.
    /// </summary>
    public virtual System.IAsyncResult BeginLogin(string Station, System.AsyncCallback __Callback, object __UserData)
    {
      BranoMex.SDK.IMessage Message = __GetMessage();
      Message.InitializeRequestMessage(__ClientChannel, "Unattended", __GetActiveInterfaceName(), "Login");
      Message.WriteAnsiString("Station", Station);
      Message.FinalizeMessage();
      return __ClientChannel.AsyncDispatch(Message, __Callback, __UserData);
    }


    /// <summary>
    /// Reads the Boolean "Result" from the completed message before clearing it.
    /// </summary>
    public virtual bool EndLogin(System.IAsyncResult __AsyncResult)
    {
      BranoMex.SDK.IMessage Message = ((BranoMex.SDK.IClientAsyncResult)__AsyncResult).Message;
      bool __tempResult = Message.ReadBoolean("Result");
      Message.Clear();
      return __tempResult;
    }


    /// <summary>
    /// Sends the LogOut request without waiting for the server.
    /// </summary>
    public virtual System.IAsyncResult BeginLogOut(System.AsyncCallback __Callback, object __UserData)
    {
      BranoMex.SDK.IMessage Message = __GetMessage();
      Message.InitializeRequestMessage(__ClientChannel, "Unattended", __GetActiveInterfaceName(), "LogOut");
      Message.FinalizeMessage();
      return __ClientChannel.AsyncDispatch(Message, __Callback, __UserData);
    }


    public virtual void EndLogOut(System.IAsyncResult __AsyncResult)
    {
      BranoMex.SDK.IMessage Message = ((BranoMex.SDK.IClientAsyncResult)__AsyncResult).Message;
      Message.Clear();
    }


    /// <summary>
    /// The Boolean reply is read later by EndPing.
    /// </summary>
    public virtual System.IAsyncResult BeginPing(System.AsyncCallback __Callback, object __UserData)
    {
      BranoMex.SDK.IMessage Message = __GetMessage();
      Message.InitializeRequestMessage(__ClientChannel, "Unattended", __GetActiveInterfaceName(), "Ping");
      Message.FinalizeMessage();
      return __ClientChannel.AsyncDispatch(Message, __Callback, __UserData);
    }


    /// <summary>
    /// Reads the reply before clearing the message; calling End a second time would find the
    /// message already cleared.
    /// </summary>
    public virtual bool EndPing(System.IAsyncResult __AsyncResult)
    {
      BranoMex.SDK.IMessage Message = ((BranoMex.SDK.IClientAsyncResult)__AsyncResult).Message;
      bool __tempResult = Message.ReadBoolean("Result");
      Message.Clear();
      return __tempResult;
    }


    /// <summary>
    /// Same three named track fields, in the same order, as the synchronous ProcessCreditCard.
    /// </summary>
    public virtual System.IAsyncResult BeginProcessCreditCard(string Track1, string Track2, string Track3, System.AsyncCallback __Callback, object __UserData)
    {
      BranoMex.SDK.IMessage Message = __GetMessage();
      Message.InitializeRequestMessage(__ClientChannel, "Unattended", __GetActiveInterfaceName(), "ProcessCreditCard");
      Message.WriteAnsiString("Track1", Track1);
      Message.WriteAnsiString("Track2", Track2);
      Message.WriteAnsiString("Track3", Track3);
      Message.FinalizeMessage();
      return __ClientChannel.AsyncDispatch(Message, __Callback, __UserData);
    }


    public virtual void EndProcessCreditCard(System.IAsyncResult __AsyncResult)
    {
      BranoMex.SDK.IMessage Message = ((BranoMex.SDK.IClientAsyncResult)__AsyncResult).Message;
      Message.Clear();
    }


    /// <summary>
    /// Sends the Reset request without waiting.
    /// </summary>
    public virtual System.IAsyncResult BeginReset(System.AsyncCallback __Callback, object __UserData)
    {
      BranoMex.SDK.IMessage Message = __GetMessage();
      Message.InitializeRequestMessage(__ClientChannel, "Unattended", __GetActiveInterfaceName(), "Reset");
      Message.FinalizeMessage();
      return __ClientChannel.AsyncDispatch(Message, __Callback, __UserData);
    }


    public virtual void EndReset(System.IAsyncResult __AsyncResult)
    {
      BranoMex.SDK.IMessage Message = ((BranoMex.SDK.IClientAsyncResult)__AsyncResult).Message;
      Message.Clear();
    }


    /// <summary>
    /// Writes the signature the same way as the synchronous SaveSignature.
    /// </summary>
    public virtual System.IAsyncResult BeginSaveSignature(Binary Signature, System.AsyncCallback __Callback, object __UserData)
    {
      BranoMex.SDK.IMessage Message = __GetMessage();
      Message.InitializeRequestMessage(__ClientChannel, "Unattended", __GetActiveInterfaceName(), "SaveSignature");
      Message.Write("Signature", Signature, typeof(Binary), BranoMex.SDK.StreamingFormat.Default);
      Message.FinalizeMessage();
      return __ClientChannel.AsyncDispatch(Message, __Callback, __UserData);
    }


    public virtual void EndSaveSignature(System.IAsyncResult __AsyncResult)
    {
      BranoMex.SDK.IMessage Message = ((BranoMex.SDK.IClientAsyncResult)__AsyncResult).Message;
      Message.Clear();
    }


    /// <summary>
    /// Sends the key string without waiting.
    /// </summary>
    public virtual System.IAsyncResult BeginSendKeys(string Keys, System.AsyncCallback __Callback, object __UserData)
    {
      BranoMex.SDK.IMessage Message = __GetMessage();
      Message.InitializeRequestMessage(__ClientChannel, "Unattended", __GetActiveInterfaceName(), "SendKeys");
      Message.WriteAnsiString("Keys", Keys);
      Message.FinalizeMessage();
      return __ClientChannel.AsyncDispatch(Message, __Callback, __UserData);
    }


    /// <summary>
    /// Clears the message that BeginSendKeys dispatched.
    /// </summary>
    public virtual void EndSendKeys(System.IAsyncResult __AsyncResult)
    {
      BranoMex.SDK.IMessage Message = ((BranoMex.SDK.IClientAsyncResult)__AsyncResult).Message;
      Message.Clear();
    }

  }

  #endregion
}
