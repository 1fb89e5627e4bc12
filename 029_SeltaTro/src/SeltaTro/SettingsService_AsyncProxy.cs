/*
 * Client-side asynchronous proxy for the remote SettingsService, built on the same AsyncProxy
 * Begin/End pattern. Each Begin method initializes a message for "CommonLibrary", the active
 * interface name and an operation, then writes its arguments by name. It finalizes the message and
 * passes it to AsyncDispatch with the caller's callback and state. Most operations send a Node and
 * a Key string: the Read operations add a typed DefaultValue and their End methods read a typed
 * Result. The Write operations add a Value, and their End methods read nothing and only clear the
 * reply message. ReadSettings and WriteSettings exchange one string with no Node or Key.
 */
using System;
using BranoMex.SDK;
using BranoMex.SDK.Types;
using BranoMex.SDK.Server;


using BranoMex.SDK;

namespace SeltaTro
{
  /// <summary>
  /// Implements ISettingsService_Async and IROService_Async; the constructors below only forward
  /// their arguments to AsyncProxy.
  /// </summary>
  public class SettingsService_AsyncProxy : BranoMex.SDK.AsyncProxy, SeltaTro.ISettingsService_Async, BranoMex.SDK.IROService_Async 
  {
    public SettingsService_AsyncProxy(global::BranoMex.SDK.IMessage aMessage, BranoMex.SDK.IClientChannel aClientChannel) : base(aMessage, aClientChannel)
    {
    }

    /// <summary>
    /// The override name goes unchanged to the base; requests take their interface name from
    /// __GetActiveInterfaceName.
    /// </summary>
    public SettingsService_AsyncProxy(global::BranoMex.SDK.IMessage aMessage, BranoMex.SDK.IClientChannel aClientChannel, String aOverrideInterfaceName) : base(aMessage, aClientChannel, aOverrideInterfaceName)
    {
    }

    public SettingsService_AsyncProxy(global::BranoMex.SDK.IRemoteService aRemoteService) : base(aRemoteService)
    {
    }

    public SettingsService_AsyncProxy(global::BranoMex.SDK.IRemoteService aRemoteService, String aOverrideInterfaceName) : base(aRemoteService, aOverrideInterfaceName)
    {
    }
    
    /// <summary>
    /// Default interface name; __GetActiveInterfaceName is what each request actually uses.
    /// </summary>
    protected override String __GetInterfaceName()
    {
      return "SettingsService";
    }
    
    /// <summary>
    /// Writes Node, Key, then DefaultValue as a Boolean; the key strings, not the parameter names,
    /// go into the message.
    /// </summary>
    public virtual System.IAsyncResult BeginReadBool(String Node, String Key, bool DefaultValue, System.AsyncCallback __Callback, Object __UserData)
    {
      BranoMex.SDK.IMessage lMessage = __GetMessage();
      lMessage.InitializeRequestMessage(__ClientChannel, "CommonLibrary", __GetActiveInterfaceName(), "ReadBool");
      lMessage.WriteAnsiString("Node", Node);
      lMessage.WriteAnsiString("Key", Key);
      lMessage.WriteBoolean("DefaultValue", DefaultValue);
      lMessage.FinalizeMessage();
      return __ClientChannel.AsyncDispatch(lMessage, __Callback, __UserData);
    }
    
    /// <summary>
    /// Result is read as a Boolean, matching the request's type; an argument that is not an
    /// IClientAsyncResult fails the cast.
    /// </summary>
    public virtual bool EndReadBool(System.IAsyncResult __AsyncResult)
    {
      BranoMex.SDK.IMessage lMessage = ((BranoMex.SDK.IClientAsyncResult)__AsyncResult).Message;
      bool lResult = lMessage.ReadBoolean("Result");
      lMessage.Clear();
      return lResult;
    }
    
    /// <summary>
    /// DefaultValue goes through WriteDateTime rather than being formatted as text.
    /// </summary>
    public virtual System.IAsyncResult BeginReadDateTime(String Node, String Key, DateTime DefaultValue, System.AsyncCallback __Callback, Object __UserData)
    {
      BranoMex.SDK.IMessage lMessage = __GetMessage();
      lMessage.InitializeRequestMessage(__ClientChannel, "CommonLibrary", __GetActiveInterfaceName(), "ReadDateTime");
      lMessage.WriteAnsiString("Node", Node);
      lMessage.WriteAnsiString("Key", Key);
      lMessage.WriteDateTime("DefaultValue", DefaultValue);
      lMessage.FinalizeMessage();
      return __ClientChannel.AsyncDispatch(lMessage, __Callback, __UserData);
    }
    
    /// <summary>
    /// Reads Result with ReadDateTime, the counterpart of the writer used for DefaultValue.
    /// </summary>
    public virtual DateTime EndReadDateTime(System.IAsyncResult __AsyncResult)
    {
      BranoMex.SDK.IMessage lMessage = ((BranoMex.SDK.IClientAsyncResult)__AsyncResult).Message;
      DateTime lResult = lMessage.ReadDateTime("Result");
      lMessage.Clear();
      return lResult;
    }
    
    /// <summary>
    /// Same Node and Key layout, with a double DefaultValue written by WriteDouble.
    /// </summary>
    public virtual System.IAsyncResult BeginReadDouble(String Node, String Key, double DefaultValue, System.AsyncCallback __Callback, Object __UserData)
    {
      BranoMex.SDK.IMessage lMessage = __GetMessage();
      lMessage.InitializeRequestMessage(__ClientChannel, "CommonLibrary", __GetActiveInterfaceName(), "ReadDouble");
      lMessage.WriteAnsiString("Node", Node);
      lMessage.WriteAnsiString("Key", Key);
      lMessage.WriteDouble("DefaultValue", DefaultValue);
      lMessage.FinalizeMessage();
      return __ClientChannel.AsyncDispatch(lMessage, __Callback, __UserData);
    }
    
    /// <summary>
    /// Result is read with ReadDouble and held in lResult before the message is cleared.
    /// </summary>
    public virtual double EndReadDouble(System.IAsyncResult __AsyncResult)
    {
      BranoMex.SDK.IMessage lMessage = ((BranoMex.SDK.IClientAsyncResult)__AsyncResult).Message;
      double lResult = lMessage.ReadDouble("Result");
      lMessage.Clear();
      return lResult;
    }
    
    /// <summary>
    /// DefaultValue travels as a 32-bit integer through WriteInt32.
    /// </summary>
    public virtual System.IAsyncResult BeginReadInt(String Node, String Key, int DefaultValue, System.AsyncCallback __Callback, Object __UserData)
    {
      BranoMex.SDK.IMessage lMessage = __GetMessage();
      lMessage.InitializeRequestMessage(__ClientChannel, "CommonLibrary", __GetActiveInterfaceName(), "ReadInt");
      lMessage.WriteAnsiString("Node", Node);
      lMessage.WriteAnsiString("Key", Key);
      lMessage.WriteInt32("DefaultValue", DefaultValue);
      lMessage.FinalizeMessage();
      return __ClientChannel.AsyncDispatch(lMessage, __Callback, __UserData);
    }
    
    /// <summary>
    /// ReadInt32 matches the Int32 default sent in BeginReadInt.
    /// </summary>
    public virtual int EndReadInt(System.IAsyncResult __AsyncResult)
    {
      BranoMex.SDK.IMessage lMessage = ((BranoMex.SDK.IClientAsyncResult)__AsyncResult).Message;
      int lResult = lMessage.ReadInt32("Result");
      lMessage.Clear();
      return lResult;
    }
    
    /// <summary>
    /// All three arguments, including the default, are ANSI strings.
    /// </summary>
    public virtual System.IAsyncResult BeginReadString(String Node, String Key, String DefaultValue, System.AsyncCallback __Callback, Object __UserData)
    {
      BranoMex.SDK.IMessage lMessage = __GetMessage();
      lMessage.InitializeRequestMessage(__ClientChannel, "CommonLibrary", __GetActiveInterfaceName(), "ReadString");
      lMessage.WriteAnsiString("Node", Node);
      lMessage.WriteAnsiString("Key", Key);
      lMessage.WriteAnsiString("DefaultValue", DefaultValue);
      lMessage.FinalizeMessage();
      return __ClientChannel.AsyncDispatch(lMessage, __Callback, __UserData);
    }
    
    /// <summary>
    /// The returned string is Result; Clear runs only after it is held in lResult.
    /// </summary>
    public virtual String EndReadString(System.IAsyncResult __AsyncResult)
    {
      BranoMex.SDK.IMessage lMessage = ((BranoMex.SDK.IClientAsyncResult)__AsyncResult).Message;
      String lResult = lMessage.ReadAnsiString("Result");
      lMessage.Clear();
      return lResult;
    }
    
    /// <summary>
    /// String arrays go through the generic Write with typeof(String[]) and
    /// StreamingFormat.AnsiString, the same format as the scalar string arguments.
    /// </summary>
    public virtual System.IAsyncResult BeginReadStrings(String Node, String Key, String[] DefaultValues, System.AsyncCallback __Callback, Object __UserData)
    {
      BranoMex.SDK.IMessage lMessage = __GetMessage();
      lMessage.InitializeRequestMessage(__ClientChannel, "CommonLibrary", __GetActiveInterfaceName(), "ReadStrings");
      lMessage.WriteAnsiString("Node", Node);
      lMessage.WriteAnsiString("Key", Key);
      lMessage.Write("DefaultValues", DefaultValues, typeof(String[]), global::BranoMex.SDK.StreamingFormat.AnsiString);
      lMessage.FinalizeMessage();
      return __ClientChannel.AsyncDispatch(lMessage, __Callback, __UserData);
    }
    
    /// <summary>
    /// Read returns an object, so it is cast to String[]; the type and format passed match those
    /// BeginReadStrings uses for DefaultValues.
    /// </summary>
    public virtual String[] EndReadStrings(System.IAsyncResult __AsyncResult)
    {
      BranoMex.SDK.IMessage lMessage = ((BranoMex.SDK.IClientAsyncResult)__AsyncResult).Message;
      String[] lResult = (String[])(lMessage.Read("Result", typeof(String[]), global::BranoMex.SDK.StreamingFormat.AnsiString));
      lMessage.Clear();
      return lResult;
    }
    
    /// <summary>
    /// Writes Node, Key and the Boolean Value; no default is sent for writes.
    /// </summary>
    public virtual System.IAsyncResult BeginWriteBool(String Node, String Key, bool Value, System.AsyncCallback __Callback, Object __UserData)
    {
      BranoMex.SDK.IMessage lMessage = __GetMessage();
      lMessage.InitializeRequestMessage(__ClientChannel, "CommonLibrary", __GetActiveInterfaceName(), "WriteBool");
      lMessage.WriteAnsiString("Node", Node);
      lMessage.WriteAnsiString("Key", Key);
      lMessage.WriteBoolean("Value", Value);
      lMessage.FinalizeMessage();
      return __ClientChannel.AsyncDispatch(lMessage, __Callback, __UserData);
    }
    
    /// <summary>
    /// A write returns nothing: End only recovers the message and clears it, reading no Result.
    /// </summary>
    public virtual void EndWriteBool(System.IAsyncResult __AsyncResult)
    {
      BranoMex.SDK.IMessage lMessage = ((BranoMex.SDK.IClientAsyncResult)__AsyncResult).Message;
      lMessage.Clear();
    }
    
    /// <summary>
    /// Value is encoded with WriteDateTime, as DefaultValue is in BeginReadDateTime.
    /// </summary>
    public virtual System.IAsyncResult BeginWriteDateTime(String Node, String Key, DateTime Value, System.AsyncCallback __Callback, Object __UserData)
    {
      BranoMex.SDK.IMessage lMessage = __GetMessage();
      lMessage.InitializeRequestMessage(__ClientChannel, "CommonLibrary", __GetActiveInterfaceName(), "WriteDateTime");
      lMessage.WriteAnsiString("Node", Node);
      lMessage.WriteAnsiString("Key", Key);
      lMessage.WriteDateTime("Value", Value);
      lMessage.FinalizeMessage();
      return __ClientChannel.AsyncDispatch(lMessage, __Callback, __UserData);
    }
    
    /// <summary>
    /// Completes the DateTime write without reading any reply field.
    /// </summary>
    public virtual void EndWriteDateTime(System.IAsyncResult __AsyncResult)
    {
      BranoMex.SDK.IMessage lMessage = ((BranoMex.SDK.IClientAsyncResult)__AsyncResult).Message;
      lMessage.Clear();
    }
    
    /// <summary>
    /// The double Value goes through WriteDouble after the Node and Key strings.
    /// </summary>
    public virtual System.IAsyncResult BeginWriteDouble(String Node, String Key, double Value, System.AsyncCallback __Callback, Object __UserData)
    {
      BranoMex.SDK.IMessage lMessage = __GetMessage();
      lMessage.InitializeRequestMessage(__ClientChannel, "CommonLibrary", __GetActiveInterfaceName(), "WriteDouble");
      lMessage.WriteAnsiString("Node", Node);
      lMessage.WriteAnsiString("Key", Key);
      lMessage.WriteDouble("Value", Value);
      lMessage.FinalizeMessage();
      return __ClientChannel.AsyncDispatch(lMessage, __Callback, __UserData);
    }
    
    /// <summary>
    /// Only clears the reply, though the argument must still cast to IClientAsyncResult.
    /// </summary>
    public virtual void EndWriteDouble(System.IAsyncResult __AsyncResult)
    {
      BranoMex.SDK.IMessage lMessage = ((BranoMex.SDK.IClientAsyncResult)__AsyncResult).Message;
      lMessage.Clear();
    }
    
    /// <summary>
    /// The integer Value is written as an Int32.
    /// </summary>
    public virtual System.IAsyncResult BeginWriteInt(String Node, String Key, int Value, System.AsyncCallback __Callback, Object __UserData)
    {
      BranoMex.SDK.IMessage lMessage = __GetMessage();
      lMessage.InitializeRequestMessage(__ClientChannel, "CommonLibrary", __GetActiveInterfaceName(), "WriteInt");
      lMessage.WriteAnsiString("Node", Node);
      lMessage.WriteAnsiString("Key", Key);
      lMessage.WriteInt32("Value", Value);
      lMessage.FinalizeMessage();
      return __ClientChannel.AsyncDispatch(lMessage, __Callback, __UserData);
    }
    
    /// <summary>
    /// Clears the reply message of the integer write.
    /// </summary>
    public virtual void EndWriteInt(System.IAsyncResult __AsyncResult)
    {
      BranoMex.SDK.IMessage lMessage = ((BranoMex.SDK.IClientAsyncResult)__AsyncResult).Message;
      lMessage.Clear();
    }
    
    /// <summary>
    /// Sends no Node, Key or other argument, only the operation itself.
    /// </summary>
    public virtual System.IAsyncResult BeginReadSettings(System.AsyncCallback __Callback, Object __UserData)
    {
      BranoMex.SDK.IMessage lMessage = __GetMessage();
      lMessage.InitializeRequestMessage(__ClientChannel, "CommonLibrary", __GetActiveInterfaceName(), "ReadSettings");
      lMessage.FinalizeMessage();
      return __ClientChannel.AsyncDispatch(lMessage, __Callback, __UserData);
    }
    
    /// <summary>
    /// The whole reply is one ANSI string, Result.
    /// </summary>
    public virtual String EndReadSettings(System.IAsyncResult __AsyncResult)
    {
      BranoMex.SDK.IMessage lMessage = ((BranoMex.SDK.IClientAsyncResult)__AsyncResult).Message;
      String lResult = lMessage.ReadAnsiString("Result");
      lMessage.Clear();
      return lResult;
    }
    
    /// <summary>
    /// Sends a single ANSI string under the key "Settings", with no Node or Key.
    /// </summary>
    public virtual System.IAsyncResult BeginWriteSettings(String Settings, System.AsyncCallback __Callback, Object __UserData)
    {
      BranoMex.SDK.IMessage lMessage = __GetMessage();
      lMessage.InitializeRequestMessage(__ClientChannel, "CommonLibrary", __GetActiveInterfaceName(), "WriteSettings");
      lMessage.WriteAnsiString("Settings", Settings);
      lMessage.FinalizeMessage();
      return __ClientChannel.AsyncDispatch(lMessage, __Callback, __UserData);
    }
    
    /// <summary>
    /// No result is read; End only clears the reply of WriteSettings.
    /// </summary>
    public virtual void EndWriteSettings(System.IAsyncResult __AsyncResult)
    {
      BranoMex.SDK.IMessage lMessage = ((BranoMex.SDK.IClientAsyncResult)__AsyncResult).Message;
      lMessage.Clear();
    }
    
    /// <summary>
    /// Node, Key and Value are all written as ANSI strings.
    /// </summary>
    public virtual System.IAsyncResult BeginWriteString(String Node, String Key, String Value, System.AsyncCallback __Callback, Object __UserData)
    {
      BranoMex.SDK.IMessage lMessage = __GetMessage();
      lMessage.InitializeRequestMessage(__ClientChannel, "CommonLibrary", __GetActiveInterfaceName(), "WriteString");
      lMessage.WriteAnsiString("Node", Node);
      lMessage.WriteAnsiString("Key", Key);
      lMessage.WriteAnsiString("Value", Value);
      lMessage.FinalizeMessage();
      return __ClientChannel.AsyncDispatch(lMessage, __Callback, __UserData);
    }
    
    /// <summary>
    /// Clears the reply of the string write; nothing is returned.
    /// </summary>
    public virtual void EndWriteString(System.IAsyncResult __AsyncResult)
    {
      BranoMex.SDK.IMessage lMessage = ((BranoMex.SDK.IClientAsyncResult)__AsyncResult).Message;
      lMessage.Clear();
    }
    
    /// <summary>
    /// The array goes under the key "Values", unlike the "DefaultValues" key of BeginReadStrings,
    /// in the same AnsiString format.
    /// </summary>
    public virtual System.IAsyncResult BeginWriteStrings(String Node, String Key, String[] Values, System.AsyncCallback __Callback, Object __UserData)
    {
      BranoMex.SDK.IMessage lMessage = __GetMessage();
      lMessage.InitializeRequestMessage(__ClientChannel, "CommonLibrary", __GetActiveInterfaceName(), "WriteStrings");
      lMessage.WriteAnsiString("Node", Node);
      lMessage.WriteAnsiString("Key", Key);
      lMessage.Write("Values", Values, typeof(String[]), global::BranoMex.SDK.StreamingFormat.AnsiString);
      lMessage.FinalizeMessage();
      return __ClientChannel.AsyncDispatch(lMessage, __Callback, __UserData);
    }
    
    /// <summary>
    /// As in every End method here, a null argument casts to null and then throws
    /// NullReferenceException at .Message.
    /// </summary>
    public virtual void EndWriteStrings(System.IAsyncResult __AsyncResult)
    {
      BranoMex.SDK.IMessage lMessage = ((BranoMex.SDK.IClientAsyncResult)__AsyncResult).Message;
      lMessage.Clear();
    }
  }
}
