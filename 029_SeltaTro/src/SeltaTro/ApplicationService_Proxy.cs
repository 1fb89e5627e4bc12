/*
 * Client-side proxy for a remote application service: each public method turns one call into a
 * request message and returns the reply's "Result" field. Every method follows the same sequence
 * on the message obtained from the base Proxy. It initializes the request with the client channel,
 * the library name "CommonLibrary", the active interface name and the method name. It then writes
 * the arguments as named fields, finalizes, dispatches through the channel, reads the reply from
 * that same message object and clears it. All results here come back as ANSI strings.
 */
namespace SeltaTro
{
using BranoMex.SDK;

/// <summary>
/// Each method is virtual, so a subclass can replace a single call. Every member of the base Proxy
/// used here (message, channel, interface name) comes from one of the four constructors below.
/// </summary>
public class ApplicationService_Proxy : BranoMex.SDK.Proxy, IApplicationService, BranoMex.SDK.IROService
{

	public ApplicationService_Proxy(BranoMex.SDK.IMessage aMessage, BranoMex.SDK.IClientChannel aClientChannel) : 
			base(aMessage, aClientChannel)
	{
	}

	/// <summary>
	/// This overload hands aOverrideInterfaceName to the base Proxy along with the message and
	/// channel; the proxy itself stores nothing extra.
	/// </summary>
	public ApplicationService_Proxy(BranoMex.SDK.IMessage aMessage, BranoMex.SDK.IClientChannel aClientChannel, string aOverrideInterfaceName) : 
			base(aMessage, aClientChannel, aOverrideInterfaceName)
	{
	}

	/// <summary>
	/// These overloads build the proxy from an IRemoteService instead of an explicit message and
	/// channel.
	/// </summary>
	public ApplicationService_Proxy(BranoMex.SDK.IRemoteService aRemoteService) : 
			base(aRemoteService)
	{
	}

	public ApplicationService_Proxy(BranoMex.SDK.IRemoteService aRemoteService, string aOverrideInterfaceName) : 
			base(aRemoteService, aOverrideInterfaceName)
	{
	}

	/// <summary>
	/// The base Proxy asks for this fixed name; the requests themselves use
	/// __GetActiveInterfaceName(), which is what a subclass or the override-name constructors can
	/// influence.
	/// </summary>
	protected override string __GetInterfaceName()
	{
		return "ApplicationService";
	}

	/// <summary>
	/// Steps must stay in this order: arguments can only be written after InitializeRequestMessage,
	/// FinalizeMessage must come before Dispatch, and "Result" is read from the same message after
	/// Dispatch returns. Clear comes last so the read still sees the reply. The string literals,
	/// not the C# parameter names, are what go on the wire, so renaming a parameter changes nothing
	/// remotely.
	/// </summary>
	public virtual string StartApplication(string Name)
	{
		BranoMex.SDK.IMessage __Message = __GetMessage();
		__Message.InitializeRequestMessage(__ClientChannel, "CommonLibrary", __GetActiveInterfaceName(), "StartApplication");
		__Message.WriteAnsiString("Name", Name);
		__Message.FinalizeMessage();
		__ClientChannel.Dispatch(__Message);
		string Result = __Message.ReadAnsiString("Result");
		__Message.Clear();
		return Result;
	}

	/// <summary>
	/// No arguments are written, so the request carries only the header set by
	/// InitializeRequestMessage.
	/// </summary>
	public virtual string StopApplication()
	{
		BranoMex.SDK.IMessage __Message = __GetMessage();
		__Message.InitializeRequestMessage(__ClientChannel, "CommonLibrary", __GetActiveInterfaceName(), "StopApplication");
		__Message.FinalizeMessage();
		__ClientChannel.Dispatch(__Message);
		string Result = __Message.ReadAnsiString("Result");
		__Message.Clear();
		return Result;
	}

	public virtual string SetStartApplication(string Name)
	{
		BranoMex.SDK.IMessage __Message = __GetMessage();
		__Message.InitializeRequestMessage(__ClientChannel, "CommonLibrary", __GetActiveInterfaceName(), "SetStartApplication");
		__Message.WriteAnsiString("Name", Name);
		__Message.FinalizeMessage();
		__ClientChannel.Dispatch(__Message);
		string Result = __Message.ReadAnsiString("Result");
		__Message.Clear();
		return Result;
	}

	/// <summary>
	/// Source is written before Destination; each field is named, and both are sent as ANSI
	/// strings.
	/// </summary>
	public virtual string CloneApplication(string Source, string Destination)
	{
		BranoMex.SDK.IMessage __Message = __GetMessage();
		__Message.InitializeRequestMessage(__ClientChannel, "CommonLibrary", __GetActiveInterfaceName(), "CloneApplication");
		__Message.WriteAnsiString("Source", Source);
		__Message.WriteAnsiString("Destination", Destination);
		__Message.FinalizeMessage();
		__ClientChannel.Dispatch(__Message);
		string Result = __Message.ReadAnsiString("Result");
		__Message.Clear();
		return Result;
	}

	public virtual string DeleteApplication(string Application)
	{
		BranoMex.SDK.IMessage __Message = __GetMessage();
		__Message.InitializeRequestMessage(__ClientChannel, "CommonLibrary", __GetActiveInterfaceName(), "DeleteApplication");
		__Message.WriteAnsiString("Application", Application);
		__Message.FinalizeMessage();
		__ClientChannel.Dispatch(__Message);
		string Result = __Message.ReadAnsiString("Result");
		__Message.Clear();
		return Result;
	}

	/// <summary>
	/// The object id goes out with WriteGuid rather than as a string, while the reply is still read
	/// as an ANSI string.
	/// </summary>
	public virtual string ExecuteSequence(System.Guid Oid)
	{
		BranoMex.SDK.IMessage __Message = __GetMessage();
		__Message.InitializeRequestMessage(__ClientChannel, "CommonLibrary", __GetActiveInterfaceName(), "ExecuteSequence");
		__Message.WriteGuid("Oid", Oid);
		__Message.FinalizeMessage();
		__ClientChannel.Dispatch(__Message);
		string Result = __Message.ReadAnsiString("Result");
		__Message.Clear();
		return Result;
	}

	public virtual string ExecuteTransmit(System.Guid Oid)
	{
		BranoMex.SDK.IMessage __Message = __GetMessage();
		__Message.InitializeRequestMessage(__ClientChannel, "CommonLibrary", __GetActiveInterfaceName(), "ExecuteTransmit");
		__Message.WriteGuid("Oid", Oid);
		__Message.FinalizeMessage();
		__ClientChannel.Dispatch(__Message);
		string Result = __Message.ReadAnsiString("Result");
		__Message.Clear();
		return Result;
	}

	public virtual string GetVariable(string Name)
	{
		BranoMex.SDK.IMessage __Message = __GetMessage();
		__Message.InitializeRequestMessage(__ClientChannel, "CommonLibrary", __GetActiveInterfaceName(), "GetVariable");
		__Message.WriteAnsiString("Name", Name);
		__Message.FinalizeMessage();
		__ClientChannel.Dispatch(__Message);
		string Result = __Message.ReadAnsiString("Result");
		__Message.Clear();
		return Result;
	}

	/// <summary>
	/// Name and Value are sent as two separate named ANSI fields in that order.
	/// </summary>
	public virtual string SetVariable(string Name, string Value)
	{
		BranoMex.SDK.IMessage __Message = __GetMessage();
		__Message.InitializeRequestMessage(__ClientChannel, "CommonLibrary", __GetActiveInterfaceName(), "SetVariable");
		__Message.WriteAnsiString("Name", Name);
		__Message.WriteAnsiString("Value", Value);
		__Message.FinalizeMessage();
		__ClientChannel.Dispatch(__Message);
		string Result = __Message.ReadAnsiString("Result");
		__Message.Clear();
		return Result;
	}

	public virtual string LoadVariable(string Name)
	{
		BranoMex.SDK.IMessage __Message = __GetMessage();
		__Message.InitializeRequestMessage(__ClientChannel, "CommonLibrary", __GetActiveInterfaceName(), "LoadVariable");
		__Message.WriteAnsiString("Name", Name);
		__Message.FinalizeMessage();
		__ClientChannel.Dispatch(__Message);
		string Result = __Message.ReadAnsiString("Result");
		__Message.Clear();
		return Result;
	}

	public virtual string SaveVariable(string Name)
	{
		BranoMex.SDK.IMessage __Message = __GetMessage();
		__Message.InitializeRequestMessage(__ClientChannel, "CommonLibrary", __GetActiveInterfaceName(), "SaveVariable");
		__Message.WriteAnsiString("Name", Name);
		__Message.FinalizeMessage();
		__ClientChannel.Dispatch(__Message);
		string Result = __Message.ReadAnsiString("Result");
		__Message.Clear();
		return Result;
	}
}
}
