/*
 * Client-side proxy for a remote settings store addressed by a Node and Key pair. Each method
 * builds one request on the message from the base Proxy, tags it with "CommonLibrary", the active
 * interface name and the method name, then writes the arguments as named fields. It finalizes,
 * dispatches through the client channel and, for Read methods, takes "Result" from the same
 * message before clearing it. Read methods return a typed value, Write methods return nothing, and
 * ReadSettings and WriteSettings move the whole settings content as a single ANSI string. Every
 * call is one synchronous round trip through Dispatch.
 */
namespace SeltaTro
{
using BranoMex.SDK;

public class SettingsService_Proxy : BranoMex.SDK.Proxy, ISettingsService, BranoMex.SDK.IROService
{

	public SettingsService_Proxy(BranoMex.SDK.IMessage aMessage, BranoMex.SDK.IClientChannel aClientChannel) : 
			base(aMessage, aClientChannel)
	{
	}

	public SettingsService_Proxy(BranoMex.SDK.IMessage aMessage, BranoMex.SDK.IClientChannel aClientChannel, string aOverrideInterfaceName) : 
			base(aMessage, aClientChannel, aOverrideInterfaceName)
	{
	}

	public SettingsService_Proxy(BranoMex.SDK.IRemoteService aRemoteService) : 
			base(aRemoteService)
	{
	}

	public SettingsService_Proxy(BranoMex.SDK.IRemoteService aRemoteService, string aOverrideInterfaceName) : 
			base(aRemoteService, aOverrideInterfaceName)
	{
	}

	/// <summary>
	/// The base Proxy obtains the default interface name from here; the requests use the active
	/// name.
	/// </summary>
	protected override string __GetInterfaceName()
	{
		return "SettingsService";
	}

	/// <summary>
	/// DefaultValue is only sent in the request; this proxy applies no fallback of its own, so
	/// whatever comes back in "Result" is returned as is. The write and read calls for the value
	/// must use matching types (Boolean here), as in every Read method below.
	/// </summary>
	public virtual bool ReadBool(string Node, string Key, bool DefaultValue)
	{
		BranoMex.SDK.IMessage __Message = __GetMessage();
		__Message.InitializeRequestMessage(__ClientChannel, "CommonLibrary", __GetActiveInterfaceName(), "ReadBool");
		__Message.WriteAnsiString("Node", Node);
		__Message.WriteAnsiString("Key", Key);
		__Message.WriteBoolean("DefaultValue", DefaultValue);
		__Message.FinalizeMessage();
		__ClientChannel.Dispatch(__Message);
		bool Result = __Message.ReadBoolean("Result");
		__Message.Clear();
		return Result;
	}

	/// <summary>
	/// The default goes out through WriteDateTime and the reply comes back through ReadDateTime;
	/// conversion of the value is left to the SDK.
	/// </summary>
	public virtual System.DateTime ReadDateTime(string Node, string Key, System.DateTime DefaultValue)
	{
		BranoMex.SDK.IMessage __Message = __GetMessage();
		__Message.InitializeRequestMessage(__ClientChannel, "CommonLibrary", __GetActiveInterfaceName(), "ReadDateTime");
		__Message.WriteAnsiString("Node", Node);
		__Message.WriteAnsiString("Key", Key);
		__Message.WriteDateTime("DefaultValue", DefaultValue);
		__Message.FinalizeMessage();
		__ClientChannel.Dispatch(__Message);
		System.DateTime Result = __Message.ReadDateTime("Result");
		__Message.Clear();
		return Result;
	}

	/// <summary>
	/// Same pattern with Double for both the default and the result.
	/// </summary>
	public virtual double ReadDouble(string Node, string Key, double DefaultValue)
	{
		BranoMex.SDK.IMessage __Message = __GetMessage();
		__Message.InitializeRequestMessage(__ClientChannel, "CommonLibrary", __GetActiveInterfaceName(), "ReadDouble");
		__Message.WriteAnsiString("Node", Node);
		__Message.WriteAnsiString("Key", Key);
		__Message.WriteDouble("DefaultValue", DefaultValue);
		__Message.FinalizeMessage();
		__ClientChannel.Dispatch(__Message);
		double Result = __Message.ReadDouble("Result");
		__Message.Clear();
		return Result;
	}

	/// <summary>
	/// Same pattern with Int32 for both the default and the result.
	/// </summary>
	public virtual int ReadInt(string Node, string Key, int DefaultValue)
	{
		BranoMex.SDK.IMessage __Message = __GetMessage();
		__Message.InitializeRequestMessage(__ClientChannel, "CommonLibrary", __GetActiveInterfaceName(), "ReadInt");
		__Message.WriteAnsiString("Node", Node);
		__Message.WriteAnsiString("Key", Key);
		__Message.WriteInt32("DefaultValue", DefaultValue);
		__Message.FinalizeMessage();
		__ClientChannel.Dispatch(__Message);
		int Result = __Message.ReadInt32("Result");
		__Message.Clear();
		return Result;
	}

	public virtual string ReadString(string Node, string Key, string DefaultValue)
	{
		BranoMex.SDK.IMessage __Message = __GetMessage();
		__Message.InitializeRequestMessage(__ClientChannel, "CommonLibrary", __GetActiveInterfaceName(), "ReadString");
		__Message.WriteAnsiString("Node", Node);
		__Message.WriteAnsiString("Key", Key);
		__Message.WriteAnsiString("DefaultValue", DefaultValue);
		__Message.FinalizeMessage();
		__ClientChannel.Dispatch(__Message);
		string Result = __Message.ReadAnsiString("Result");
		__Message.Clear();
		return Result;
	}

	/// <summary>
	/// The default array and the reply are both streamed as string[] with the AnsiString format.
	/// The result is returned from Read as object and cast, so the requested type and the cast must
	/// agree.
	/// </summary>
	public virtual string[] ReadStrings(string Node, string Key, string[] DefaultValues)
	{
		BranoMex.SDK.IMessage __Message = __GetMessage();
		__Message.InitializeRequestMessage(__ClientChannel, "CommonLibrary", __GetActiveInterfaceName(), "ReadStrings");
		__Message.WriteAnsiString("Node", Node);
		__Message.WriteAnsiString("Key", Key);
		__Message.Write("DefaultValues", DefaultValues, typeof(string[]), BranoMex.SDK.StreamingFormat.AnsiString);
		__Message.FinalizeMessage();
		__ClientChannel.Dispatch(__Message);
		string[] Result = (string[])(__Message.Read("Result", typeof(string[]), BranoMex.SDK.StreamingFormat.AnsiString));
		__Message.Clear();
		return Result;
	}

	/// <summary>
	/// A Write method finalizes and dispatches but reads no reply field before clearing. The value
	/// field is named "Value", whereas the Read methods name theirs "DefaultValue".
	/// </summary>
	public virtual void WriteBool(string Node, string Key, bool Value)
	{
		BranoMex.SDK.IMessage __Message = __GetMessage();
		__Message.InitializeRequestMessage(__ClientChannel, "CommonLibrary", __GetActiveInterfaceName(), "WriteBool");
		__Message.WriteAnsiString("Node", Node);
		__Message.WriteAnsiString("Key", Key);
		__Message.WriteBoolean("Value", Value);
		__Message.FinalizeMessage();
		__ClientChannel.Dispatch(__Message);
		__Message.Clear();
	}

	/// <summary>
	/// The Value field is written with WriteDateTime, the same encoding ReadDateTime's default
	/// uses.
	/// </summary>
	public virtual void WriteDateTime(string Node, string Key, System.DateTime Value)
	{
		BranoMex.SDK.IMessage __Message = __GetMessage();
		__Message.InitializeRequestMessage(__ClientChannel, "CommonLibrary", __GetActiveInterfaceName(), "WriteDateTime");
		__Message.WriteAnsiString("Node", Node);
		__Message.WriteAnsiString("Key", Key);
		__Message.WriteDateTime("Value", Value);
		__Message.FinalizeMessage();
		__ClientChannel.Dispatch(__Message);
		__Message.Clear();
	}

	public virtual void WriteDouble(string Node, string Key, double Value)
	{
		BranoMex.SDK.IMessage __Message = __GetMessage();
		__Message.InitializeRequestMessage(__ClientChannel, "CommonLibrary", __GetActiveInterfaceName(), "WriteDouble");
		__Message.WriteAnsiString("Node", Node);
		__Message.WriteAnsiString("Key", Key);
		__Message.WriteDouble("Value", Value);
		__Message.FinalizeMessage();
		__ClientChannel.Dispatch(__Message);
		__Message.Clear();
	}

	public virtual void WriteInt(string Node, string Key, int Value)
	{
		BranoMex.SDK.IMessage __Message = __GetMessage();
		__Message.InitializeRequestMessage(__ClientChannel, "CommonLibrary", __GetActiveInterfaceName(), "WriteInt");
		__Message.WriteAnsiString("Node", Node);
		__Message.WriteAnsiString("Key", Key);
		__Message.WriteInt32("Value", Value);
		__Message.FinalizeMessage();
		__ClientChannel.Dispatch(__Message);
		__Message.Clear();
	}

	/// <summary>
	/// No arguments are sent; the whole settings content comes back as one ANSI string rather than
	/// per key.
	/// </summary>
	public virtual string ReadSettings()
	{
		BranoMex.SDK.IMessage __Message = __GetMessage();
		__Message.InitializeRequestMessage(__ClientChannel, "CommonLibrary", __GetActiveInterfaceName(), "ReadSettings");
		__Message.FinalizeMessage();
		__ClientChannel.Dispatch(__Message);
		string Result = __Message.ReadAnsiString("Result");
		__Message.Clear();
		return Result;
	}

	/// <summary>
	/// Counterpart of ReadSettings: the whole content goes out as one ANSI field named "Settings",
	/// and no reply field is read.
	/// </summary>
	public virtual void WriteSettings(string Settings)
	{
		BranoMex.SDK.IMessage __Message = __GetMessage();
		__Message.InitializeRequestMessage(__ClientChannel, "CommonLibrary", __GetActiveInterfaceName(), "WriteSettings");
		__Message.WriteAnsiString("Settings", Settings);
		__Message.FinalizeMessage();
		__ClientChannel.Dispatch(__Message);
		__Message.Clear();
	}

	public virtual void WriteString(string Node, string Key, string Value)
	{
		BranoMex.SDK.IMessage __Message = __GetMessage();
		__Message.InitializeRequestMessage(__ClientChannel, "CommonLibrary", __GetActiveInterfaceName(), "WriteString");
		__Message.WriteAnsiString("Node", Node);
		__Message.WriteAnsiString("Key", Key);
		__Message.WriteAnsiString("Value", Value);
		__Message.FinalizeMessage();
		__ClientChannel.Dispatch(__Message);
		__Message.Clear();
	}

	/// <summary>
	/// Values uses the same string[] and AnsiString streaming as ReadStrings, so the two calls
	/// carry arrays in one encoding.
	/// </summary>
	public virtual void WriteStrings(string Node, string Key, string[] Values)
	{
		BranoMex.SDK.IMessage __Message = __GetMessage();
		__Message.InitializeRequestMessage(__ClientChannel, "CommonLibrary", __GetActiveInterfaceName(), "WriteStrings");
		__Message.WriteAnsiString("Node", Node);
		__Message.WriteAnsiString("Key", Key);
		__Message.Write("Values", Values, typeof(string[]), BranoMex.SDK.StreamingFormat.AnsiString);
		__Message.FinalizeMessage();
		__ClientChannel.Dispatch(__Message);
		__Message.Clear();
	}
}
}
