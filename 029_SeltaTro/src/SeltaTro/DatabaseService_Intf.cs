/*
 * Client-side proxy for a remote database service: each public method packs its arguments into a
 * request message under fixed field names, sends it over the client channel and reads the reply
 * back from the same message object. Every call runs the same steps in the same order: get the
 * message, initialize the request with the library name, active interface name and method name,
 * write the arguments, finalize, dispatch, read "Result" where the method returns something, then
 * clear. The field names, their order and their streaming types form the contract with the
 * receiving side, so a change here must be matched there.
 */
using BranoMex.SDK;
using BranoMex.SDK.Types;


namespace SeltaTro
{
	#region DatabaseService_Server

	/// <summary>
	/// Implements the database interface by forwarding each call to the remote side. The four
	/// constructors only hand their arguments to the base class: either a message plus client
	/// channel or a remote service, each with or without an interface name override.
	/// </summary>
	public class DatabaseService_Proxy
	: Proxy, IDatabaseService, IROService
	{
		public DatabaseService_Proxy(IMessage aMessage, IClientChannel aClientChannel)
		: base(aMessage, aClientChannel)
		{
		}
		
		public DatabaseService_Proxy(IMessage aMessage, IClientChannel aClientChannel, string aOverrideInterfaceName)
		: base(aMessage, aClientChannel, aOverrideInterfaceName)
		{
		}
		
		public DatabaseService_Proxy(IRemoteService aRemoteService)
		: base(aRemoteService)
		{
		}
		
		public DatabaseService_Proxy(IRemoteService aRemoteService, string aOverrideInterfaceName)
		: base(aRemoteService, aOverrideInterfaceName)
		{
		}
		
		/// <summary>
		/// Default interface name for this proxy; the request methods send whatever
		/// __GetActiveInterfaceName returns rather than reading this value directly.
		/// </summary>
		protected override string __GetInterfaceName()
		{
		    return "DatabaseService";
		}
	  #region AppendRecord
		/// <summary>
		/// Sends the catalog and table name as ANSI strings and the values as a Parameter array,
		/// then reads back a ServerResponse whose Error, Data and Result fields carry the outcome.
		/// </summary>
		public virtual ServerResponse AppendRecord(string Catalog, string TableName, Parameter[] Values)
		{
		  IMessage __Message = __GetMessage();
		  // The method name string written here, not the C# method name, is what addresses the
		  // call, so renaming the C# method leaves the request unchanged.
		  __Message.InitializeRequestMessage((IChannel)__ClientChannel, @"CommonLibrary", __GetActiveInterfaceName(), "AppendRecord");
		  __Message.WriteAnsiString("Catalog", Catalog);
		  __Message.WriteAnsiString("TableName", TableName);
		  // Arrays go through the general Write with their declared type, unlike the string
		  // arguments, which use the typed WriteAnsiString.
		  __Message.Write("Values", Values, typeof(Parameter[]), StreamingFormat.Default);
		  // All arguments are written before finalizing, and finalizing comes before Dispatch.
		  __Message.FinalizeMessage();
		
		  // The reply is read from this same message right after Dispatch, so the code relies on
		  // the reply being in place when Dispatch returns. If Dispatch throws, the exception
		  // propagates and Clear is not reached.
		  __ClientChannel.Dispatch(__Message);
		
		  // The reply field is looked up by the name "Result" and cast to ServerResponse.
		  ServerResponse Result = (ServerResponse)__Message.Read("Result", typeof(ServerResponse), StreamingFormat.Default);
		  // Clearing comes last, after the reply has already been read out into the local Result.
		  __Message.Clear();
		  return Result;
		}
	  #endregion
	  #region ApplyUpdates
		/// <summary>
		/// Ships a whole table as one Binary block rather than as Parameter arrays; this proxy does
		/// not look inside the bytes.
		/// </summary>
		public virtual ServerResponse ApplyUpdates(string Catalog, Binary Table)
		{
		  IMessage __Message = __GetMessage();
		  __Message.InitializeRequestMessage((IChannel)__ClientChannel, @"CommonLibrary", __GetActiveInterfaceName(), "ApplyUpdates");
		  __Message.WriteAnsiString("Catalog", Catalog);
		  __Message.Write("Table", Table, typeof(Binary), StreamingFormat.Default);
		  __Message.FinalizeMessage();
		
		  __ClientChannel.Dispatch(__Message);
		
		  ServerResponse Result = (ServerResponse)__Message.Read("Result", typeof(ServerResponse), StreamingFormat.Default);
		  __Message.Clear();
		  return Result;
		}
	  #endregion
	  #region DeleteRecords
		/// <summary>
		/// Same layout as AppendRecord, but the Parameter array goes under the field name "Params"
		/// instead of "Values".
		/// </summary>
		public virtual ServerResponse DeleteRecords(string Catalog, string TableName, Parameter[] Params)
		{
		  IMessage __Message = __GetMessage();
		  __Message.InitializeRequestMessage((IChannel)__ClientChannel, @"CommonLibrary", __GetActiveInterfaceName(), "DeleteRecords");
		  __Message.WriteAnsiString("Catalog", Catalog);
		  __Message.WriteAnsiString("TableName", TableName);
		  __Message.Write("Params", Params, typeof(Parameter[]), StreamingFormat.Default);
		  __Message.FinalizeMessage();
		
		  __ClientChannel.Dispatch(__Message);
		
		  ServerResponse Result = (ServerResponse)__Message.Read("Result", typeof(ServerResponse), StreamingFormat.Default);
		  __Message.Clear();
		  return Result;
		}
	  #endregion
	  #region ExecQuery
		/// <summary>
		/// Takes no parameters and gets a plain ANSI string back instead of a ServerResponse, so
		/// the reply has no separate Error or Result field to inspect.
		/// </summary>
		public virtual string ExecQuery(string Catalog, string sql)
		{
		  IMessage __Message = __GetMessage();
		  __Message.InitializeRequestMessage((IChannel)__ClientChannel, @"CommonLibrary", __GetActiveInterfaceName(), "ExecQuery");
		  __Message.WriteAnsiString("Catalog", Catalog);
		  __Message.WriteAnsiString("sql", sql);
		  __Message.FinalizeMessage();
		
		  __ClientChannel.Dispatch(__Message);
		
		  // ReadAnsiString already yields a string, so this cast changes nothing.
		  string Result = (string)__Message.ReadAnsiString("Result");
		  __Message.Clear();
		  return Result;
		}
	  #endregion
	  #region ExecSQL
		/// <summary>
		/// Sends the SQL text together with a Parameter array and returns a ServerResponse, unlike
		/// ExecQuery, which sends no parameters and returns a string.
		/// </summary>
		public virtual ServerResponse ExecSQL(string Catalog, string sql, Parameter[] Params)
		{
		  IMessage __Message = __GetMessage();
		  __Message.InitializeRequestMessage((IChannel)__ClientChannel, @"CommonLibrary", __GetActiveInterfaceName(), "ExecSQL");
		  __Message.WriteAnsiString("Catalog", Catalog);
		  __Message.WriteAnsiString("sql", sql);
		  __Message.Write("Params", Params, typeof(Parameter[]), StreamingFormat.Default);
		  __Message.FinalizeMessage();
		
		  __ClientChannel.Dispatch(__Message);
		
		  ServerResponse Result = (ServerResponse)__Message.Read("Result", typeof(ServerResponse), StreamingFormat.Default);
		  __Message.Clear();
		  return Result;
		}
	  #endregion
	  #region GetData
		/// <summary>
		/// The request has the same shape as ExecQuery, two ANSI strings in and one string out;
		/// only the method name sent differs.
		/// </summary>
		public virtual string GetData(string Catalog, string sql)
		{
		  IMessage __Message = __GetMessage();
		  __Message.InitializeRequestMessage((IChannel)__ClientChannel, @"CommonLibrary", __GetActiveInterfaceName(), "GetData");
		  __Message.WriteAnsiString("Catalog", Catalog);
		  __Message.WriteAnsiString("sql", sql);
		  __Message.FinalizeMessage();
		
		  __ClientChannel.Dispatch(__Message);
		
		  string Result = (string)__Message.ReadAnsiString("Result");
		  __Message.Clear();
		  return Result;
		}
	  #endregion
	  #region GetRecords
		/// <summary>
		/// Same request layout as ExecSQL, with sql plus Params, and likewise a ServerResponse
		/// reply; only the method name sent differs.
		/// </summary>
		public virtual ServerResponse GetRecords(string Catalog, string sql, Parameter[] Params)
		{
		  IMessage __Message = __GetMessage();
		  __Message.InitializeRequestMessage((IChannel)__ClientChannel, @"CommonLibrary", __GetActiveInterfaceName(), "GetRecords");
		  __Message.WriteAnsiString("Catalog", Catalog);
		  __Message.WriteAnsiString("sql", sql);
		  __Message.Write("Params", Params, typeof(Parameter[]), StreamingFormat.Default);
		  __Message.FinalizeMessage();
		
		  __ClientChannel.Dispatch(__Message);
		
		  ServerResponse Result = (ServerResponse)__Message.Read("Result", typeof(ServerResponse), StreamingFormat.Default);
		  __Message.Clear();
		  return Result;
		}
	  #endregion
	  #region GetSchema
		/// <summary>
		/// Only the catalog is sent. The reply is a ServerResponse, whereas GetTableNames and
		/// GetTableSchema return plain strings.
		/// </summary>
		public virtual ServerResponse GetSchema(string Catalog)
		{
		  IMessage __Message = __GetMessage();
		  __Message.InitializeRequestMessage((IChannel)__ClientChannel, @"CommonLibrary", __GetActiveInterfaceName(), "GetSchema");
		  __Message.WriteAnsiString("Catalog", Catalog);
		  __Message.FinalizeMessage();
		
		  __ClientChannel.Dispatch(__Message);
		
		  ServerResponse Result = (ServerResponse)__Message.Read("Result", typeof(ServerResponse), StreamingFormat.Default);
		  __Message.Clear();
		  return Result;
		}
	  #endregion
	  #region GetTableNames
		/// <summary>
		/// Returns the whole reply as one ANSI string; any splitting into separate names is left to
		/// the caller.
		/// </summary>
		public virtual string GetTableNames(string Catalog)
		{
		  IMessage __Message = __GetMessage();
		  __Message.InitializeRequestMessage((IChannel)__ClientChannel, @"CommonLibrary", __GetActiveInterfaceName(), "GetTableNames");
		  __Message.WriteAnsiString("Catalog", Catalog);
		  __Message.FinalizeMessage();
		
		  __ClientChannel.Dispatch(__Message);
		
		  string Result = (string)__Message.ReadAnsiString("Result");
		  __Message.Clear();
		  return Result;
		}
	  #endregion
	  #region GetTableSchema
		/// <summary>
		/// Adds the table name to the catalog and reads back a single ANSI string rather than a
		/// ServerResponse.
		/// </summary>
		public virtual string GetTableSchema(string Catalog, string TableName)
		{
		  IMessage __Message = __GetMessage();
		  __Message.InitializeRequestMessage((IChannel)__ClientChannel, @"CommonLibrary", __GetActiveInterfaceName(), "GetTableSchema");
		  __Message.WriteAnsiString("Catalog", Catalog);
		  __Message.WriteAnsiString("TableName", TableName);
		  __Message.FinalizeMessage();
		
		  __ClientChannel.Dispatch(__Message);
		
		  string Result = (string)__Message.ReadAnsiString("Result");
		  __Message.Clear();
		  return Result;
		}
	  #endregion
	  #region Ping
		/// <summary>
		/// Writes no arguments and reads back a boolean, so it runs the full message round trip
		/// without naming any catalog.
		/// </summary>
		public virtual bool Ping()
		{
		  IMessage __Message = __GetMessage();
		  __Message.InitializeRequestMessage((IChannel)__ClientChannel, @"CommonLibrary", __GetActiveInterfaceName(), "Ping");
		  __Message.FinalizeMessage();
		
		  __ClientChannel.Dispatch(__Message);
		
		  // ReadBoolean already yields a bool, so the cast is redundant.
		  bool Result = (bool)__Message.ReadBoolean("Result");
		  __Message.Clear();
		  return Result;
		}
	  #endregion
	  #region UpdateRecords
		/// <summary>
		/// Writes two Parameter arrays in order, Values then Keys, under distinct field names so
		/// the receiver can tell them apart.
		/// </summary>
		public virtual ServerResponse UpdateRecords(string Catalog, string TableName, Parameter[] Values, Parameter[] Keys)
		{
		  IMessage __Message = __GetMessage();
		  __Message.InitializeRequestMessage((IChannel)__ClientChannel, @"CommonLibrary", __GetActiveInterfaceName(), "UpdateRecords");
		  __Message.WriteAnsiString("Catalog", Catalog);
		  __Message.WriteAnsiString("TableName", TableName);
		  __Message.Write("Values", Values, typeof(Parameter[]), StreamingFormat.Default);
		  __Message.Write("Keys", Keys, typeof(Parameter[]), StreamingFormat.Default);
		  __Message.FinalizeMessage();
		
		  __ClientChannel.Dispatch(__Message);
		
		  ServerResponse Result = (ServerResponse)__Message.Read("Result", typeof(ServerResponse), StreamingFormat.Default);
		  __Message.Clear();
		  return Result;
		}
	  #endregion

	  /// <summary>
	  /// Sends three ANSI strings and returns a string reply rather than a ServerResponse, so no
	  /// Parameter arrays or Binary data are involved.
	  /// </summary>
	  public virtual string AppendUpdate(string Catalog, string DataType, string Data)
	  {
	    IMessage __Message = __GetMessage();
	    __Message.InitializeRequestMessage((IChannel)__ClientChannel, @"CommonLibrary", __GetActiveInterfaceName(), "AppendUpdate");
	    __Message.WriteAnsiString("Catalog", Catalog);
	    __Message.WriteAnsiString("DataType", DataType);
	    __Message.WriteAnsiString("Data", Data);
	    __Message.FinalizeMessage();
	
	    __ClientChannel.Dispatch(__Message);
	
	    string Result = (string)__Message.ReadAnsiString("Result");
	    __Message.Clear();
	    return Result;
	  }


	  /// <summary>
	  /// Same three-string request as AppendUpdate; only the method name sent differs.
	  /// </summary>
	  public virtual string DeleteObject(string Catalog, string DataType, string Data)
	  {
	    IMessage __Message = __GetMessage();
	    __Message.InitializeRequestMessage((IChannel)__ClientChannel, @"CommonLibrary", __GetActiveInterfaceName(), "DeleteObject");
	    __Message.WriteAnsiString("Catalog", Catalog);
	    __Message.WriteAnsiString("DataType", DataType);
	    __Message.WriteAnsiString("Data", Data);
	    __Message.FinalizeMessage();
	
	    __ClientChannel.Dispatch(__Message);
	
	    string Result = (string)__Message.ReadAnsiString("Result");
	    __Message.Clear();
	    return Result;
	  }

	  /// <summary>
	  /// Mixes both argument styles: DataType as an ANSI string plus Keys as a Parameter array,
	  /// with a string reply.
	  /// </summary>
	  public virtual string GetObjects(string Catalog, string DataType, Parameter[] Keys)
	  {
	    IMessage __Message = __GetMessage();
	    __Message.InitializeRequestMessage((IChannel)__ClientChannel, @"CommonLibrary", __GetActiveInterfaceName(), "GetObjects");
	    __Message.WriteAnsiString("Catalog", Catalog);
	    __Message.WriteAnsiString("DataType", DataType);
	    __Message.Write("Keys", Keys, typeof(Parameter[]), StreamingFormat.Default);
	    __Message.FinalizeMessage();
	
	    __ClientChannel.Dispatch(__Message);
	
	    string Result = (string)__Message.ReadAnsiString("Result");
	    __Message.Clear();
	    return Result;
	  }
	}
	#endregion
}
