/*
 * Client-side asynchronous proxy for the remote ApplicationService, where each operation is split
 * into a Begin method that builds a request and an End method that reads the reply. Begin takes a
 * message from the base class and initializes it with the channel, "CommonLibrary", the active
 * interface name and the operation name. It then writes the arguments by name, finalizes the
 * message and hands it to the client channel's AsyncDispatch with the caller's callback and state.
 * End casts the IAsyncResult to IClientAsyncResult, reads the ANSI string "Result" from its
 * message and clears that message. Every operation here returns a string.
 */
using System;
using BranoMex.SDK;
using BranoMex.SDK.Types;
using BranoMex.SDK.Server;


using BranoMex.SDK;

namespace SeltaTro
{
  /// <summary>
  /// Implements both the service-specific async interface and the generic IROService_Async, all
  /// through the AsyncProxy base.
  /// </summary>
  public class ApplicationService_AsyncProxy : BranoMex.SDK.AsyncProxy, SeltaTro.IApplicationService_Async, BranoMex.SDK.IROService_Async 
  {
    /// <summary>
    /// All four constructors only forward their arguments to AsyncProxy and add no state of their
    /// own.
    /// </summary>
    public ApplicationService_AsyncProxy(global::BranoMex.SDK.IMessage aMessage, BranoMex.SDK.IClientChannel aClientChannel) : base(aMessage, aClientChannel)
    {
    }

    /// <summary>
    /// aOverrideInterfaceName goes unchanged to the base; the name put into each request comes from
    /// __GetActiveInterfaceName.
    /// </summary>
    public ApplicationService_AsyncProxy(global::BranoMex.SDK.IMessage aMessage, BranoMex.SDK.IClientChannel aClientChannel, String aOverrideInterfaceName) : base(aMessage, aClientChannel, aOverrideInterfaceName)
    {
    }

    public ApplicationService_AsyncProxy(global::BranoMex.SDK.IRemoteService aRemoteService) : base(aRemoteService)
    {
    }

    public ApplicationService_AsyncProxy(global::BranoMex.SDK.IRemoteService aRemoteService, String aOverrideInterfaceName) : base(aRemoteService, aOverrideInterfaceName)
    {
    }
    
    /// <summary>
    /// Default interface name for this proxy; requests call __GetActiveInterfaceName, not this
    /// method directly.
    /// </summary>
    protected override String __GetInterfaceName()
    {
      return "ApplicationService";
    }
    
    /// <summary>
    /// Writes one ANSI string under the key "Name"; the string literal, not the C# parameter name,
    /// is what goes into the message.
    /// </summary>
    public virtual System.IAsyncResult BeginStartApplication(String Name, System.AsyncCallback __Callback, Object __UserData)
    {
      BranoMex.SDK.IMessage lMessage = __GetMessage();
      lMessage.InitializeRequestMessage(__ClientChannel, "CommonLibrary", __GetActiveInterfaceName(), "StartApplication");
      lMessage.WriteAnsiString("Name", Name);
      lMessage.FinalizeMessage();
      return __ClientChannel.AsyncDispatch(lMessage, __Callback, __UserData);
    }
    
    /// <summary>
    /// The cast requires an IClientAsyncResult, so any other IAsyncResult throws
    /// InvalidCastException; Result is copied into lResult before Clear runs.
    /// </summary>
    public virtual String EndStartApplication(System.IAsyncResult __AsyncResult)
    {
      BranoMex.SDK.IMessage lMessage = ((BranoMex.SDK.IClientAsyncResult)__AsyncResult).Message;
      String lResult = lMessage.ReadAnsiString("Result");
      lMessage.Clear();
      return lResult;
    }
    
    /// <summary>
    /// No arguments: the request holds only what InitializeRequestMessage and FinalizeMessage put
    /// in it.
    /// </summary>
    public virtual System.IAsyncResult BeginStopApplication(System.AsyncCallback __Callback, Object __UserData)
    {
      BranoMex.SDK.IMessage lMessage = __GetMessage();
      lMessage.InitializeRequestMessage(__ClientChannel, "CommonLibrary", __GetActiveInterfaceName(), "StopApplication");
      lMessage.FinalizeMessage();
      return __ClientChannel.AsyncDispatch(lMessage, __Callback, __UserData);
    }
    
    /// <summary>
    /// Same reply handling as EndStartApplication: read Result as an ANSI string, then clear the
    /// message.
    /// </summary>
    public virtual String EndStopApplication(System.IAsyncResult __AsyncResult)
    {
      BranoMex.SDK.IMessage lMessage = ((BranoMex.SDK.IClientAsyncResult)__AsyncResult).Message;
      String lResult = lMessage.ReadAnsiString("Result");
      lMessage.Clear();
      return lResult;
    }
    
    /// <summary>
    /// Sends a single ANSI string under the key "Name", the same key that StartApplication uses.
    /// </summary>
    public virtual System.IAsyncResult BeginSetStartApplication(String Name, System.AsyncCallback __Callback, Object __UserData)
    {
      BranoMex.SDK.IMessage lMessage = __GetMessage();
      lMessage.InitializeRequestMessage(__ClientChannel, "CommonLibrary", __GetActiveInterfaceName(), "SetStartApplication");
      lMessage.WriteAnsiString("Name", Name);
      lMessage.FinalizeMessage();
      return __ClientChannel.AsyncDispatch(lMessage, __Callback, __UserData);
    }
    
    /// <summary>
    /// Returns the Result string and clears the reply message.
    /// </summary>
    public virtual String EndSetStartApplication(System.IAsyncResult __AsyncResult)
    {
      BranoMex.SDK.IMessage lMessage = ((BranoMex.SDK.IClientAsyncResult)__AsyncResult).Message;
      String lResult = lMessage.ReadAnsiString("Result");
      lMessage.Clear();
      return lResult;
    }
    
    /// <summary>
    /// Two ANSI strings are written, Source first and then Destination, following the parameter
    /// order.
    /// </summary>
    public virtual System.IAsyncResult BeginCloneApplication(String Source, String Destination, System.AsyncCallback __Callback, Object __UserData)
    {
      BranoMex.SDK.IMessage lMessage = __GetMessage();
      lMessage.InitializeRequestMessage(__ClientChannel, "CommonLibrary", __GetActiveInterfaceName(), "CloneApplication");
      lMessage.WriteAnsiString("Source", Source);
      lMessage.WriteAnsiString("Destination", Destination);
      lMessage.FinalizeMessage();
      return __ClientChannel.AsyncDispatch(lMessage, __Callback, __UserData);
    }
    
    /// <summary>
    /// Only Result is read from the reply; no other field is taken from it.
    /// </summary>
    public virtual String EndCloneApplication(System.IAsyncResult __AsyncResult)
    {
      BranoMex.SDK.IMessage lMessage = ((BranoMex.SDK.IClientAsyncResult)__AsyncResult).Message;
      String lResult = lMessage.ReadAnsiString("Result");
      lMessage.Clear();
      return lResult;
    }
    
    /// <summary>
    /// The target is sent under the key "Application", unlike the "Name" key of the other
    /// single-name operations.
    /// </summary>
    public virtual System.IAsyncResult BeginDeleteApplication(String Application, System.AsyncCallback __Callback, Object __UserData)
    {
      BranoMex.SDK.IMessage lMessage = __GetMessage();
      lMessage.InitializeRequestMessage(__ClientChannel, "CommonLibrary", __GetActiveInterfaceName(), "DeleteApplication");
      lMessage.WriteAnsiString("Application", Application);
      lMessage.FinalizeMessage();
      return __ClientChannel.AsyncDispatch(lMessage, __Callback, __UserData);
    }
    
    /// <summary>
    /// Returns the Result string for the delete request and clears the reply message.
    /// </summary>
    public virtual String EndDeleteApplication(System.IAsyncResult __AsyncResult)
    {
      BranoMex.SDK.IMessage lMessage = ((BranoMex.SDK.IClientAsyncResult)__AsyncResult).Message;
      String lResult = lMessage.ReadAnsiString("Result");
      lMessage.Clear();
      return lResult;
    }
    
    /// <summary>
    /// Oid is written with WriteGuid, so it goes through the Guid writer rather than as text.
    /// </summary>
    public virtual System.IAsyncResult BeginExecuteSequence(Guid Oid, System.AsyncCallback __Callback, Object __UserData)
    {
      BranoMex.SDK.IMessage lMessage = __GetMessage();
      lMessage.InitializeRequestMessage(__ClientChannel, "CommonLibrary", __GetActiveInterfaceName(), "ExecuteSequence");
      lMessage.WriteGuid("Oid", Oid);
      lMessage.FinalizeMessage();
      return __ClientChannel.AsyncDispatch(lMessage, __Callback, __UserData);
    }
    
    /// <summary>
    /// The reply is read as an ANSI string even though the request argument is a Guid.
    /// </summary>
    public virtual String EndExecuteSequence(System.IAsyncResult __AsyncResult)
    {
      BranoMex.SDK.IMessage lMessage = ((BranoMex.SDK.IClientAsyncResult)__AsyncResult).Message;
      String lResult = lMessage.ReadAnsiString("Result");
      lMessage.Clear();
      return lResult;
    }
    
    /// <summary>
    /// Same shape as BeginExecuteSequence, with one Guid under "Oid"; only the operation name
    /// differs.
    /// </summary>
    public virtual System.IAsyncResult BeginExecuteTransmit(Guid Oid, System.AsyncCallback __Callback, Object __UserData)
    {
      BranoMex.SDK.IMessage lMessage = __GetMessage();
      lMessage.InitializeRequestMessage(__ClientChannel, "CommonLibrary", __GetActiveInterfaceName(), "ExecuteTransmit");
      lMessage.WriteGuid("Oid", Oid);
      lMessage.FinalizeMessage();
      return __ClientChannel.AsyncDispatch(lMessage, __Callback, __UserData);
    }
    
    /// <summary>
    /// Reads Result as an ANSI string and clears the message, as the other End methods do.
    /// </summary>
    public virtual String EndExecuteTransmit(System.IAsyncResult __AsyncResult)
    {
      BranoMex.SDK.IMessage lMessage = ((BranoMex.SDK.IClientAsyncResult)__AsyncResult).Message;
      String lResult = lMessage.ReadAnsiString("Result");
      lMessage.Clear();
      return lResult;
    }
    
    /// <summary>
    /// Sends only the ANSI string "Name".
    /// </summary>
    public virtual System.IAsyncResult BeginGetVariable(String Name, System.AsyncCallback __Callback, Object __UserData)
    {
      BranoMex.SDK.IMessage lMessage = __GetMessage();
      lMessage.InitializeRequestMessage(__ClientChannel, "CommonLibrary", __GetActiveInterfaceName(), "GetVariable");
      lMessage.WriteAnsiString("Name", Name);
      lMessage.FinalizeMessage();
      return __ClientChannel.AsyncDispatch(lMessage, __Callback, __UserData);
    }
    
    /// <summary>
    /// Whatever the server puts in Result comes back here as an ANSI string.
    /// </summary>
    public virtual String EndGetVariable(System.IAsyncResult __AsyncResult)
    {
      BranoMex.SDK.IMessage lMessage = ((BranoMex.SDK.IClientAsyncResult)__AsyncResult).Message;
      String lResult = lMessage.ReadAnsiString("Result");
      lMessage.Clear();
      return lResult;
    }
    
    /// <summary>
    /// Writes Name before Value, both as ANSI strings, so the caller must pass any other kind of
    /// value as text.
    /// </summary>
    public virtual System.IAsyncResult BeginSetVariable(String Name, String Value, System.AsyncCallback __Callback, Object __UserData)
    {
      BranoMex.SDK.IMessage lMessage = __GetMessage();
      lMessage.InitializeRequestMessage(__ClientChannel, "CommonLibrary", __GetActiveInterfaceName(), "SetVariable");
      lMessage.WriteAnsiString("Name", Name);
      lMessage.WriteAnsiString("Value", Value);
      lMessage.FinalizeMessage();
      return __ClientChannel.AsyncDispatch(lMessage, __Callback, __UserData);
    }
    
    /// <summary>
    /// Even this setter has a Result string, which the caller receives from here.
    /// </summary>
    public virtual String EndSetVariable(System.IAsyncResult __AsyncResult)
    {
      BranoMex.SDK.IMessage lMessage = ((BranoMex.SDK.IClientAsyncResult)__AsyncResult).Message;
      String lResult = lMessage.ReadAnsiString("Result");
      lMessage.Clear();
      return lResult;
    }
    
    /// <summary>
    /// Like BeginGetVariable, this sends only the ANSI string "Name".
    /// </summary>
    public virtual System.IAsyncResult BeginLoadVariable(String Name, System.AsyncCallback __Callback, Object __UserData)
    {
      BranoMex.SDK.IMessage lMessage = __GetMessage();
      lMessage.InitializeRequestMessage(__ClientChannel, "CommonLibrary", __GetActiveInterfaceName(), "LoadVariable");
      lMessage.WriteAnsiString("Name", Name);
      lMessage.FinalizeMessage();
      return __ClientChannel.AsyncDispatch(lMessage, __Callback, __UserData);
    }
    
    /// <summary>
    /// Returns Result and clears the message.
    /// </summary>
    public virtual String EndLoadVariable(System.IAsyncResult __AsyncResult)
    {
      BranoMex.SDK.IMessage lMessage = ((BranoMex.SDK.IClientAsyncResult)__AsyncResult).Message;
      String lResult = lMessage.ReadAnsiString("Result");
      lMessage.Clear();
      return lResult;
    }
    
    /// <summary>
    /// Sends only "Name"; no value travels with this request.
    /// </summary>
    public virtual System.IAsyncResult BeginSaveVariable(String Name, System.AsyncCallback __Callback, Object __UserData)
    {
      BranoMex.SDK.IMessage lMessage = __GetMessage();
      lMessage.InitializeRequestMessage(__ClientChannel, "CommonLibrary", __GetActiveInterfaceName(), "SaveVariable");
      lMessage.WriteAnsiString("Name", Name);
      lMessage.FinalizeMessage();
      return __ClientChannel.AsyncDispatch(lMessage, __Callback, __UserData);
    }
    
    /// <summary>
    /// As in every End method here, a null argument casts to null and then throws
    /// NullReferenceException at .Message.
    /// </summary>
    public virtual String EndSaveVariable(System.IAsyncResult __AsyncResult)
    {
      BranoMex.SDK.IMessage lMessage = ((BranoMex.SDK.IClientAsyncResult)__AsyncResult).Message;
      String lResult = lMessage.ReadAnsiString("Result");
      lMessage.Clear();
      return lResult;
    }
  }
}
