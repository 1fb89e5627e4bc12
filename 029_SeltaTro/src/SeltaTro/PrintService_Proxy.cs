/*
 * Client-side proxy for a remote print service; each method packs its arguments into one request
 * message, dispatches it through the client channel, and reads any reply back from the same
 * message. Plain strings are written as ANSI strings and integers as Int32. Structured values
 * (printer settings, parameter arrays, enum-typed port options) go through the generic Write with
 * their declared type and the default streaming format. SetupPrinter alone returns nothing, so it
 * reads no reply field.
 */
namespace SeltaTro
{
using BranoMex.SDK;

public class PrintService_Proxy : BranoMex.SDK.Proxy, IPrintService, BranoMex.SDK.IROService
{

	public PrintService_Proxy(BranoMex.SDK.IMessage aMessage, BranoMex.SDK.IClientChannel aClientChannel) : 
			base(aMessage, aClientChannel)
	{
	}

	public PrintService_Proxy(BranoMex.SDK.IMessage aMessage, BranoMex.SDK.IClientChannel aClientChannel, string aOverrideInterfaceName) : 
			base(aMessage, aClientChannel, aOverrideInterfaceName)
	{
	}

	public PrintService_Proxy(BranoMex.SDK.IRemoteService aRemoteService) : 
			base(aRemoteService)
	{
	}

	public PrintService_Proxy(BranoMex.SDK.IRemoteService aRemoteService, string aOverrideInterfaceName) : 
			base(aRemoteService, aOverrideInterfaceName)
	{
	}

	protected override string __GetInterfaceName()
	{
		return "PrintService";
	}

	/// <summary>
	/// Fields are written in the order driver, settings, format, copies, values. Settings and
	/// Values use the type-tagged Write call so the SDK can serialize the PrinterSettings object
	/// and the Parameter array; Copies is sent as a raw Int32.
	/// </summary>
	public virtual string Print(string PrinterDriver, PrinterSettings Settings, string PrintFormat, int Copies, Parameter[] Values)
	{
		BranoMex.SDK.IMessage __Message = __GetMessage();
		__Message.InitializeRequestMessage(__ClientChannel, "CommonLibrary", __GetActiveInterfaceName(), "Print");
		__Message.WriteAnsiString("PrinterDriver", PrinterDriver);
		__Message.Write("Settings", Settings, typeof(PrinterSettings), BranoMex.SDK.StreamingFormat.Default);
		__Message.WriteAnsiString("PrintFormat", PrintFormat);
		__Message.WriteInt32("Copies", Copies);
		__Message.Write("Values", Values, typeof(Parameter[]), BranoMex.SDK.StreamingFormat.Default);
		__Message.FinalizeMessage();
		__ClientChannel.Dispatch(__Message);
		string Result = __Message.ReadAnsiString("Result");
		__Message.Clear();
		return Result;
	}

	/// <summary>
	/// Same request layout as Print, except that the third field is named "FileName" instead of
	/// "PrintFormat".
	/// </summary>
	public virtual string PrintTemplate(string PrinterDriver, PrinterSettings Settings, string FileName, int Copies, Parameter[] Values)
	{
		BranoMex.SDK.IMessage __Message = __GetMessage();
		__Message.InitializeRequestMessage(__ClientChannel, "CommonLibrary", __GetActiveInterfaceName(), "PrintTemplate");
		__Message.WriteAnsiString("PrinterDriver", PrinterDriver);
		__Message.Write("Settings", Settings, typeof(PrinterSettings), BranoMex.SDK.StreamingFormat.Default);
		__Message.WriteAnsiString("FileName", FileName);
		__Message.WriteInt32("Copies", Copies);
		__Message.Write("Values", Values, typeof(Parameter[]), BranoMex.SDK.StreamingFormat.Default);
		__Message.FinalizeMessage();
		__ClientChannel.Dispatch(__Message);
		string Result = __Message.ReadAnsiString("Result");
		__Message.Clear();
		return Result;
	}

	/// <summary>
	/// With no arguments, the reply is read by the generic Read as string[] in ANSI format and cast
	/// back from object; the requested type and the cast have to agree.
	/// </summary>
	public virtual string[] GetDriverNames()
	{
		BranoMex.SDK.IMessage __Message = __GetMessage();
		__Message.InitializeRequestMessage(__ClientChannel, "CommonLibrary", __GetActiveInterfaceName(), "GetDriverNames");
		__Message.FinalizeMessage();
		__ClientChannel.Dispatch(__Message);
		string[] Result = (string[])(__Message.Read("Result", typeof(string[]), BranoMex.SDK.StreamingFormat.AnsiString));
		__Message.Clear();
		return Result;
	}

	/// <summary>
	/// The two enum values go through the type-tagged Write, and the numeric port settings go as
	/// Int32 fields. The method reads no "Result" field, and it still clears the message after
	/// Dispatch.
	/// </summary>
	public virtual void SetupPrinter(string PrinterDriver, PortMode Mode, DataParity Parity, int DataBits, int Port, string Host, int BaudRate)
	{
		BranoMex.SDK.IMessage __Message = __GetMessage();
		__Message.InitializeRequestMessage(__ClientChannel, "CommonLibrary", __GetActiveInterfaceName(), "SetupPrinter");
		__Message.WriteAnsiString("PrinterDriver", PrinterDriver);
		__Message.Write("Mode", Mode, typeof(PortMode), BranoMex.SDK.StreamingFormat.Default);
		__Message.Write("Parity", Parity, typeof(DataParity), BranoMex.SDK.StreamingFormat.Default);
		__Message.WriteInt32("DataBits", DataBits);
		__Message.WriteInt32("Port", Port);
		__Message.WriteAnsiString("Host", Host);
		__Message.WriteInt32("BaudRate", BaudRate);
		__Message.FinalizeMessage();
		__ClientChannel.Dispatch(__Message);
		__Message.Clear();
	}

	/// <summary>
	/// Keys is a Parameter array serialized with the default streaming format; the other three
	/// arguments are ANSI strings.
	/// </summary>
	public virtual string PrintBusinessObject(string Catalog, string DataType, Parameter[] Keys, string FileName)
	{
		BranoMex.SDK.IMessage __Message = __GetMessage();
		__Message.InitializeRequestMessage(__ClientChannel, "CommonLibrary", __GetActiveInterfaceName(), "PrintBusinessObject");
		__Message.WriteAnsiString("Catalog", Catalog);
		__Message.WriteAnsiString("DataType", DataType);
		__Message.Write("Keys", Keys, typeof(Parameter[]), BranoMex.SDK.StreamingFormat.Default);
		__Message.WriteAnsiString("FileName", FileName);
		__Message.FinalizeMessage();
		__ClientChannel.Dispatch(__Message);
		string Result = __Message.ReadAnsiString("Result");
		__Message.Clear();
		return Result;
	}
}
}
