/*
 * Unpacks DatabaseService requests, calls the service object and packs each reply into the same
 * message. Each static Invoke_ method reads named request fields from __Message and casts
 * __Instance to IDatabaseService. It calls the matching method, then starts the reply with
 * InitializeResponseMessage using the "CommonLibrary" and "DatabaseService" names and a
 * "<method>Response" name, writes a "Result" field, finalizes the message and sets roDefault.
 * Values moved by Read or Write go to an ObjectDisposer that a finally block disposes, while
 * methods that move only strings or a Boolean skip it. The class keeps no fields, so calls share
 * no state.
 */
namespace SeltaTro
{
    using System;
    using System.Reflection;
    using BranoMex.SDK;
    using BranoMex.SDK.Types;
    
    
    [System.Reflection.ObfuscationAttribute(Exclude=true)]
    [BranoMex.SDK.Server.InvokerAttribute()]
    public class DatabaseService_Invoker : BranoMex.SDK.Server.Invoker
    {
        
        public DatabaseService_Invoker()
        {
        }
        
        /// <summary>
        /// Handles AppendRecord: Catalog and TableName arrive as strings and Values as a Parameter
        /// array, and the service's ServerResponse is sent back as the Result field. The other
        /// object-carrying methods below follow this same pattern.
        /// </summary>
        public static void Invoke_AppendRecord(BranoMex.SDK.IROService __Instance, BranoMex.SDK.IMessage __Message, BranoMex.SDK.Server.IServerChannelInfo __ServerChannelInfo, out BranoMex.SDK.Server.ResponseOptions __oResponseOptions)
        {
            // The size given equals the number of Add calls that follow on the success path: 2
            // here, for _Values_ and __Result. Every disposer in these invokers keeps that count
            // in step, so a new object parameter or result needs the number raised too.
            BranoMex.SDK.ObjectDisposer __ObjectDisposer = new BranoMex.SDK.ObjectDisposer(2);
            // The try starts only after the disposer is assigned, so the finally block never sees
            // an unset variable. Any exception from reading, the service call or writing still
            // reaches Dispose before it leaves the method.
            try
            {
                // Fields are read in the same order as the arguments of the service call, each
                // under its own field name.
                System.String _Catalog_ = __Message.ReadAnsiString("Catalog");
                System.String _TableName_ = __Message.ReadAnsiString("TableName");
                // Read returns an object for the given type and StreamingFormat.Default. If
                // something other than a Parameter array comes back, the cast throws
                // InvalidCastException before anything is registered.
                global::SeltaTro.Parameter[] _Values_ = ((global::SeltaTro.Parameter[])(__Message.Read("Values", typeof(global::SeltaTro.Parameter[]), BranoMex.SDK.StreamingFormat.Default)));
                // Registered straight after reading, so it reaches Dispose even if the service
                // call or the reply fails.
                __ObjectDisposer.Add(_Values_);
                // The cast throws InvalidCastException when __Instance does not implement
                // IDatabaseService, and at that point no reply has been started.
                global::SeltaTro.ServerResponse __Result = ((global::SeltaTro.IDatabaseService)(__Instance)).AppendRecord(_Catalog_, _TableName_, _Values_);
                // Registered before it is written, and disposed only in the finally block, after
                // FinalizeMessage has returned or after a failure.
                __ObjectDisposer.Add(__Result);
                // Every request field has been read by now; the same __Message object is then used
                // to build the reply, named "AppendRecordResponse".
                __Message.InitializeResponseMessage(((BranoMex.SDK.IChannel)(__ServerChannelInfo)), "CommonLibrary", "DatabaseService", "AppendRecordResponse");
                // Written with Write and the declared ServerResponse type, since the result is an
                // object rather than a string.
                __Message.Write("Result", __Result, typeof(global::SeltaTro.ServerResponse), BranoMex.SDK.StreamingFormat.Default);
                // In every Invoke_ method FinalizeMessage comes after the last Write and before
                // the response option is set.
                __Message.FinalizeMessage();
                // Assigned only when every step above succeeded; on an exception the caller gets
                // the exception instead of an option.
                __oResponseOptions = BranoMex.SDK.Server.ResponseOptions.roDefault;
            }
            finally
            {
                // Runs on success and on failure alike. Objects never added, such as a result when
                // the service call throws, are not passed to it.
                __ObjectDisposer.Dispose();
            }
        }
        
        /// <summary>
        /// Handles ApplyUpdates: the table comes in as a Binary field, not a Parameter array. The
        /// Binary input and the ServerResponse result are the two registered objects, so the size
        /// is 2.
        /// </summary>
        public static void Invoke_ApplyUpdates(BranoMex.SDK.IROService __Instance, BranoMex.SDK.IMessage __Message, BranoMex.SDK.Server.IServerChannelInfo __ServerChannelInfo, out BranoMex.SDK.Server.ResponseOptions __oResponseOptions)
        {
            BranoMex.SDK.ObjectDisposer __ObjectDisposer = new BranoMex.SDK.ObjectDisposer(2);
            try
            {
                System.String _Catalog_ = __Message.ReadAnsiString("Catalog");
                // A field of any other type makes this cast throw InvalidCastException before
                // _Table_ is registered.
                BranoMex.SDK.Types.Binary _Table_ = ((BranoMex.SDK.Types.Binary)(__Message.Read("Table", typeof(BranoMex.SDK.Types.Binary), BranoMex.SDK.StreamingFormat.Default)));
                __ObjectDisposer.Add(_Table_);
                // Only Catalog and the table are passed; no table name is read, unlike
                // AppendRecord and DeleteRecords.
                global::SeltaTro.ServerResponse __Result = ((global::SeltaTro.IDatabaseService)(__Instance)).ApplyUpdates(_Catalog_, _Table_);
                __ObjectDisposer.Add(__Result);
                __Message.InitializeResponseMessage(((BranoMex.SDK.IChannel)(__ServerChannelInfo)), "CommonLibrary", "DatabaseService", "ApplyUpdatesResponse");
                __Message.Write("Result", __Result, typeof(global::SeltaTro.ServerResponse), BranoMex.SDK.StreamingFormat.Default);
                __Message.FinalizeMessage();
                __oResponseOptions = BranoMex.SDK.Server.ResponseOptions.roDefault;
            }
            finally
            {
                __ObjectDisposer.Dispose();
            }
        }
        
        /// <summary>
        /// Handles DeleteRecords: same shape as AppendRecord, but the Parameter array is read from
        /// the field "Params" and the reply is "DeleteRecordsResponse". The size is 2, for _Params_
        /// and __Result.
        /// </summary>
        public static void Invoke_DeleteRecords(BranoMex.SDK.IROService __Instance, BranoMex.SDK.IMessage __Message, BranoMex.SDK.Server.IServerChannelInfo __ServerChannelInfo, out BranoMex.SDK.Server.ResponseOptions __oResponseOptions)
        {
            BranoMex.SDK.ObjectDisposer __ObjectDisposer = new BranoMex.SDK.ObjectDisposer(2);
            try
            {
                System.String _Catalog_ = __Message.ReadAnsiString("Catalog");
                System.String _TableName_ = __Message.ReadAnsiString("TableName");
                global::SeltaTro.Parameter[] _Params_ = ((global::SeltaTro.Parameter[])(__Message.Read("Params", typeof(global::SeltaTro.Parameter[]), BranoMex.SDK.StreamingFormat.Default)));
                __ObjectDisposer.Add(_Params_);
                global::SeltaTro.ServerResponse __Result = ((global::SeltaTro.IDatabaseService)(__Instance)).DeleteRecords(_Catalog_, _TableName_, _Params_);
                __ObjectDisposer.Add(__Result);
                __Message.InitializeResponseMessage(((BranoMex.SDK.IChannel)(__ServerChannelInfo)), "CommonLibrary", "DatabaseService", "DeleteRecordsResponse");
                __Message.Write("Result", __Result, typeof(global::SeltaTro.ServerResponse), BranoMex.SDK.StreamingFormat.Default);
                __Message.FinalizeMessage();
                __oResponseOptions = BranoMex.SDK.Server.ResponseOptions.roDefault;
            }
            finally
            {
                __ObjectDisposer.Dispose();
            }
        }
        
        /// <summary>
        /// Handles ExecQuery: Catalog, sql and the result are all strings moved with ReadAnsiString
        /// and WriteAnsiString. Nothing is registered and there is no try/finally, so an exception
        /// simply leaves the method with the out value unassigned.
        /// </summary>
        public static void Invoke_ExecQuery(BranoMex.SDK.IROService __Instance, BranoMex.SDK.IMessage __Message, BranoMex.SDK.Server.IServerChannelInfo __ServerChannelInfo, out BranoMex.SDK.Server.ResponseOptions __oResponseOptions)
        {
            System.String _Catalog_ = __Message.ReadAnsiString("Catalog");
            System.String _sql_ = __Message.ReadAnsiString("sql");
            // The string result goes to WriteAnsiString without change.
            System.String __Result = ((global::SeltaTro.IDatabaseService)(__Instance)).ExecQuery(_Catalog_, _sql_);
            __Message.InitializeResponseMessage(((BranoMex.SDK.IChannel)(__ServerChannelInfo)), "CommonLibrary", "DatabaseService", "ExecQueryResponse");
            __Message.WriteAnsiString("Result", __Result);
            __Message.FinalizeMessage();
            __oResponseOptions = BranoMex.SDK.Server.ResponseOptions.roDefault;
        }
        
        /// <summary>
        /// Handles ExecSQL: Catalog and sql as strings plus a Params array, returning a
        /// ServerResponse. Compared with ExecQuery it adds the array and answers with an object, so
        /// it needs the disposer (size 2).
        /// </summary>
        public static void Invoke_ExecSQL(BranoMex.SDK.IROService __Instance, BranoMex.SDK.IMessage __Message, BranoMex.SDK.Server.IServerChannelInfo __ServerChannelInfo, out BranoMex.SDK.Server.ResponseOptions __oResponseOptions)
        {
            BranoMex.SDK.ObjectDisposer __ObjectDisposer = new BranoMex.SDK.ObjectDisposer(2);
            try
            {
                System.String _Catalog_ = __Message.ReadAnsiString("Catalog");
                System.String _sql_ = __Message.ReadAnsiString("sql");
                global::SeltaTro.Parameter[] _Params_ = ((global::SeltaTro.Parameter[])(__Message.Read("Params", typeof(global::SeltaTro.Parameter[]), BranoMex.SDK.StreamingFormat.Default)));
                __ObjectDisposer.Add(_Params_);
                global::SeltaTro.ServerResponse __Result = ((global::SeltaTro.IDatabaseService)(__Instance)).ExecSQL(_Catalog_, _sql_, _Params_);
                __ObjectDisposer.Add(__Result);
                __Message.InitializeResponseMessage(((BranoMex.SDK.IChannel)(__ServerChannelInfo)), "CommonLibrary", "DatabaseService", "ExecSQLResponse");
                __Message.Write("Result", __Result, typeof(global::SeltaTro.ServerResponse), BranoMex.SDK.StreamingFormat.Default);
                __Message.FinalizeMessage();
                __oResponseOptions = BranoMex.SDK.Server.ResponseOptions.roDefault;
            }
            finally
            {
                __ObjectDisposer.Dispose();
            }
        }
        
        /// <summary>
        /// Handles GetData: the same string inputs and string Result as ExecQuery; only the called
        /// method and the "GetDataResponse" name differ.
        /// </summary>
        public static void Invoke_GetData(BranoMex.SDK.IROService __Instance, BranoMex.SDK.IMessage __Message, BranoMex.SDK.Server.IServerChannelInfo __ServerChannelInfo, out BranoMex.SDK.Server.ResponseOptions __oResponseOptions)
        {
            System.String _Catalog_ = __Message.ReadAnsiString("Catalog");
            System.String _sql_ = __Message.ReadAnsiString("sql");
            System.String __Result = ((global::SeltaTro.IDatabaseService)(__Instance)).GetData(_Catalog_, _sql_);
            __Message.InitializeResponseMessage(((BranoMex.SDK.IChannel)(__ServerChannelInfo)), "CommonLibrary", "DatabaseService", "GetDataResponse");
            __Message.WriteAnsiString("Result", __Result);
            __Message.FinalizeMessage();
            __oResponseOptions = BranoMex.SDK.Server.ResponseOptions.roDefault;
        }
        
        /// <summary>
        /// Handles GetRecords: the same Catalog, sql and Params inputs as ExecSQL and a
        /// ServerResponse result, so it also registers two objects.
        /// </summary>
        public static void Invoke_GetRecords(BranoMex.SDK.IROService __Instance, BranoMex.SDK.IMessage __Message, BranoMex.SDK.Server.IServerChannelInfo __ServerChannelInfo, out BranoMex.SDK.Server.ResponseOptions __oResponseOptions)
        {
            BranoMex.SDK.ObjectDisposer __ObjectDisposer = new BranoMex.SDK.ObjectDisposer(2);
            try
            {
                System.String _Catalog_ = __Message.ReadAnsiString("Catalog");
                System.String _sql_ = __Message.ReadAnsiString("sql");
                global::SeltaTro.Parameter[] _Params_ = ((global::SeltaTro.Parameter[])(__Message.Read("Params", typeof(global::SeltaTro.Parameter[]), BranoMex.SDK.StreamingFormat.Default)));
                __ObjectDisposer.Add(_Params_);
                global::SeltaTro.ServerResponse __Result = ((global::SeltaTro.IDatabaseService)(__Instance)).GetRecords(_Catalog_, _sql_, _Params_);
                __ObjectDisposer.Add(__Result);
                __Message.InitializeResponseMessage(((BranoMex.SDK.IChannel)(__ServerChannelInfo)), "CommonLibrary", "DatabaseService", "GetRecordsResponse");
                __Message.Write("Result", __Result, typeof(global::SeltaTro.ServerResponse), BranoMex.SDK.StreamingFormat.Default);
                __Message.FinalizeMessage();
                __oResponseOptions = BranoMex.SDK.Server.ResponseOptions.roDefault;
            }
            finally
            {
                __ObjectDisposer.Dispose();
            }
        }
        
        /// <summary>
        /// Handles GetSchema: only the Catalog string is read, so the ServerResponse result is the
        /// single registered object and the size is 1.
        /// </summary>
        public static void Invoke_GetSchema(BranoMex.SDK.IROService __Instance, BranoMex.SDK.IMessage __Message, BranoMex.SDK.Server.IServerChannelInfo __ServerChannelInfo, out BranoMex.SDK.Server.ResponseOptions __oResponseOptions)
        {
            BranoMex.SDK.ObjectDisposer __ObjectDisposer = new BranoMex.SDK.ObjectDisposer(1);
            try
            {
                System.String _Catalog_ = __Message.ReadAnsiString("Catalog");
                // If GetSchema throws, Dispose still runs in the finally block, with nothing
                // added.
                global::SeltaTro.ServerResponse __Result = ((global::SeltaTro.IDatabaseService)(__Instance)).GetSchema(_Catalog_);
                __ObjectDisposer.Add(__Result);
                __Message.InitializeResponseMessage(((BranoMex.SDK.IChannel)(__ServerChannelInfo)), "CommonLibrary", "DatabaseService", "GetSchemaResponse");
                __Message.Write("Result", __Result, typeof(global::SeltaTro.ServerResponse), BranoMex.SDK.StreamingFormat.Default);
                __Message.FinalizeMessage();
                __oResponseOptions = BranoMex.SDK.Server.ResponseOptions.roDefault;
            }
            finally
            {
                __ObjectDisposer.Dispose();
            }
        }
        
        /// <summary>
        /// Handles GetTableNames: one string in and one string out, so no disposer is used.
        /// </summary>
        public static void Invoke_GetTableNames(BranoMex.SDK.IROService __Instance, BranoMex.SDK.IMessage __Message, BranoMex.SDK.Server.IServerChannelInfo __ServerChannelInfo, out BranoMex.SDK.Server.ResponseOptions __oResponseOptions)
        {
            System.String _Catalog_ = __Message.ReadAnsiString("Catalog");
            System.String __Result = ((global::SeltaTro.IDatabaseService)(__Instance)).GetTableNames(_Catalog_);
            __Message.InitializeResponseMessage(((BranoMex.SDK.IChannel)(__ServerChannelInfo)), "CommonLibrary", "DatabaseService", "GetTableNamesResponse");
            __Message.WriteAnsiString("Result", __Result);
            __Message.FinalizeMessage();
            __oResponseOptions = BranoMex.SDK.Server.ResponseOptions.roDefault;
        }
        
        /// <summary>
        /// Handles GetTableSchema: Catalog and TableName in, a string out. Contrast GetSchema,
        /// which takes only Catalog and returns a ServerResponse that has to be registered.
        /// </summary>
        public static void Invoke_GetTableSchema(BranoMex.SDK.IROService __Instance, BranoMex.SDK.IMessage __Message, BranoMex.SDK.Server.IServerChannelInfo __ServerChannelInfo, out BranoMex.SDK.Server.ResponseOptions __oResponseOptions)
        {
            System.String _Catalog_ = __Message.ReadAnsiString("Catalog");
            System.String _TableName_ = __Message.ReadAnsiString("TableName");
            System.String __Result = ((global::SeltaTro.IDatabaseService)(__Instance)).GetTableSchema(_Catalog_, _TableName_);
            __Message.InitializeResponseMessage(((BranoMex.SDK.IChannel)(__ServerChannelInfo)), "CommonLibrary", "DatabaseService", "GetTableSchemaResponse");
            __Message.WriteAnsiString("Result", __Result);
            __Message.FinalizeMessage();
            __oResponseOptions = BranoMex.SDK.Server.ResponseOptions.roDefault;
        }
        
        /// <summary>
        /// Handles Ping: no request fields are read, so the incoming message's contents are never
        /// looked at before the reply is started. The Boolean result is written with WriteBoolean.
        /// </summary>
        public static void Invoke_Ping(BranoMex.SDK.IROService __Instance, BranoMex.SDK.IMessage __Message, BranoMex.SDK.Server.IServerChannelInfo __ServerChannelInfo, out BranoMex.SDK.Server.ResponseOptions __oResponseOptions)
        {
            System.Boolean __Result = ((global::SeltaTro.IDatabaseService)(__Instance)).Ping();
            __Message.InitializeResponseMessage(((BranoMex.SDK.IChannel)(__ServerChannelInfo)), "CommonLibrary", "DatabaseService", "PingResponse");
            __Message.WriteBoolean("Result", __Result);
            __Message.FinalizeMessage();
            __oResponseOptions = BranoMex.SDK.Server.ResponseOptions.roDefault;
        }
        
        /// <summary>
        /// Handles UpdateRecords: after Catalog and TableName it reads two Parameter arrays, Values
        /// and then Keys, and passes them to UpdateRecords in that same order.
        /// </summary>
        public static void Invoke_UpdateRecords(BranoMex.SDK.IROService __Instance, BranoMex.SDK.IMessage __Message, BranoMex.SDK.Server.IServerChannelInfo __ServerChannelInfo, out BranoMex.SDK.Server.ResponseOptions __oResponseOptions)
        {
            // Size 3, for _Values_, _Keys_ and __Result; this is the only method here with two
            // input objects.
            BranoMex.SDK.ObjectDisposer __ObjectDisposer = new BranoMex.SDK.ObjectDisposer(3);
            try
            {
                System.String _Catalog_ = __Message.ReadAnsiString("Catalog");
                System.String _TableName_ = __Message.ReadAnsiString("TableName");
                global::SeltaTro.Parameter[] _Values_ = ((global::SeltaTro.Parameter[])(__Message.Read("Values", typeof(global::SeltaTro.Parameter[]), BranoMex.SDK.StreamingFormat.Default)));
                global::SeltaTro.Parameter[] _Keys_ = ((global::SeltaTro.Parameter[])(__Message.Read("Keys", typeof(global::SeltaTro.Parameter[]), BranoMex.SDK.StreamingFormat.Default)));
                __ObjectDisposer.Add(_Values_);
                __ObjectDisposer.Add(_Keys_);
                // Values comes before Keys in the argument list. The two share a type, so
                // exchanging them would still compile.
                global::SeltaTro.ServerResponse __Result = ((global::SeltaTro.IDatabaseService)(__Instance)).UpdateRecords(_Catalog_, _TableName_, _Values_, _Keys_);
                __ObjectDisposer.Add(__Result);
                __Message.InitializeResponseMessage(((BranoMex.SDK.IChannel)(__ServerChannelInfo)), "CommonLibrary", "DatabaseService", "UpdateRecordsResponse");
                __Message.Write("Result", __Result, typeof(global::SeltaTro.ServerResponse), BranoMex.SDK.StreamingFormat.Default);
                __Message.FinalizeMessage();
                __oResponseOptions = BranoMex.SDK.Server.ResponseOptions.roDefault;
            }
            finally
            {
                __ObjectDisposer.Dispose();
            }
        }
        
        /// <summary>
        /// Handles AppendUpdate: Catalog, DataType and Data are all read as strings and a string
        /// comes back, so Data travels as text and nothing is registered.
        /// </summary>
        public static void Invoke_AppendUpdate(BranoMex.SDK.IROService __Instance, BranoMex.SDK.IMessage __Message, BranoMex.SDK.Server.IServerChannelInfo __ServerChannelInfo, out BranoMex.SDK.Server.ResponseOptions __oResponseOptions)
        {
            System.String _Catalog_ = __Message.ReadAnsiString("Catalog");
            System.String _DataType_ = __Message.ReadAnsiString("DataType");
            System.String _Data_ = __Message.ReadAnsiString("Data");
            System.String __Result = ((global::SeltaTro.IDatabaseService)(__Instance)).AppendUpdate(_Catalog_, _DataType_, _Data_);
            __Message.InitializeResponseMessage(((BranoMex.SDK.IChannel)(__ServerChannelInfo)), "CommonLibrary", "DatabaseService", "AppendUpdateResponse");
            __Message.WriteAnsiString("Result", __Result);
            __Message.FinalizeMessage();
            __oResponseOptions = BranoMex.SDK.Server.ResponseOptions.roDefault;
        }
        
        /// <summary>
        /// Handles DeleteObject: the same three string fields and string Result as AppendUpdate;
        /// only the service method and the "DeleteObjectResponse" name differ.
        /// </summary>
        public static void Invoke_DeleteObject(BranoMex.SDK.IROService __Instance, BranoMex.SDK.IMessage __Message, BranoMex.SDK.Server.IServerChannelInfo __ServerChannelInfo, out BranoMex.SDK.Server.ResponseOptions __oResponseOptions)
        {
            System.String _Catalog_ = __Message.ReadAnsiString("Catalog");
            System.String _DataType_ = __Message.ReadAnsiString("DataType");
            System.String _Data_ = __Message.ReadAnsiString("Data");
            System.String __Result = ((global::SeltaTro.IDatabaseService)(__Instance)).DeleteObject(_Catalog_, _DataType_, _Data_);
            __Message.InitializeResponseMessage(((BranoMex.SDK.IChannel)(__ServerChannelInfo)), "CommonLibrary", "DatabaseService", "DeleteObjectResponse");
            __Message.WriteAnsiString("Result", __Result);
            __Message.FinalizeMessage();
            __oResponseOptions = BranoMex.SDK.Server.ResponseOptions.roDefault;
        }
        
        /// <summary>
        /// Handles GetObjects: Catalog and DataType as strings plus a Keys array. The reply is a
        /// string, so Keys is the one registered object and the size is 1.
        /// </summary>
        public static void Invoke_GetObjects(BranoMex.SDK.IROService __Instance, BranoMex.SDK.IMessage __Message, BranoMex.SDK.Server.IServerChannelInfo __ServerChannelInfo, out BranoMex.SDK.Server.ResponseOptions __oResponseOptions)
        {
            BranoMex.SDK.ObjectDisposer __ObjectDisposer = new BranoMex.SDK.ObjectDisposer(1);
            try
            {
                System.String _Catalog_ = __Message.ReadAnsiString("Catalog");
                System.String _DataType_ = __Message.ReadAnsiString("DataType");
                global::SeltaTro.Parameter[] _Keys_ = ((global::SeltaTro.Parameter[])(__Message.Read("Keys", typeof(global::SeltaTro.Parameter[]), BranoMex.SDK.StreamingFormat.Default)));
                __ObjectDisposer.Add(_Keys_);
                // The string result is not registered; only values moved through Read or Write
                // are.
                System.String __Result = ((global::SeltaTro.IDatabaseService)(__Instance)).GetObjects(_Catalog_, _DataType_, _Keys_);
                __Message.InitializeResponseMessage(((BranoMex.SDK.IChannel)(__ServerChannelInfo)), "CommonLibrary", "DatabaseService", "GetObjectsResponse");
                __Message.WriteAnsiString("Result", __Result);
                __Message.FinalizeMessage();
                __oResponseOptions = BranoMex.SDK.Server.ResponseOptions.roDefault;
            }
            finally
            {
                __ObjectDisposer.Dispose();
            }
        }
    }
}
