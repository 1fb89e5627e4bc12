/*
 * Turns one JSON request string into a Response while holding a single lock. The request is
 * deserialized into a Request, and its Command selects a built-in handler (command list,
 * application and metrological information, scale data, date and time, database listing, schema
 * and type queries) or else a handler registered from outside. DB_Command goes one level deeper:
 * it picks an IDbCommand either from the dispatcher's transaction slot keyed by TransactionID or
 * from its per-socket slot keyed by socketID, then runs the DbCommand sub-operation on it.
 * ExternalCommands and ExternalCommandsLinkage are filled through
 * DispatcherProperties.AddExternalCommand and are read both by the command listing and by the
 * fallback branch. Validation failures come back as ProcessError responses; exceptions are logged
 * and rethrown.
 */
#region Usings

using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using CbWeightViewer;
using CbScaleCommunication;
using Log;
using Newtonsoft.Json;

#endregion

namespace DBLib
{
    internal static class DispatcherProcessing
    {
        #region Static Fields

        /// <summary>
        /// Descriptions of registered external commands, keyed by command name. The Commands
        /// listing merges them with the built-in entries using Add, so an external name equal to a
        /// built-in key makes that listing throw ArgumentException.
        /// </summary>
        internal static readonly Dictionary<string, string> ExternalCommands = new Dictionary<string, string>();
        /// <summary>
        /// Handlers keyed by the same names as ExternalCommands, and called with the request and
        /// the requesting IP. A name that matches a built-in case is never reached here, because
        /// the switch handles that name first.
        /// </summary>
        internal static readonly Dictionary<string, Func<Request, string, Response>> ExternalCommandsLinkage = new Dictionary<string, Func<Request, string, Response>>();
        /// <summary>
        /// Serializes every ProcessRequest call. Within this method, only one request at a time
        /// touches a dispatcher's socket and transaction command slots.
        /// </summary>
        private static readonly object pSyncObject = new object();

        #endregion

        #region Static Properties

        /// <summary>
        /// Rebuilt on every read, so external commands registered after startup appear in the next
        /// "Commands" reply.
        /// </summary>
        private static Dictionary<string, string> Commands
        {
            get
            {
                var commands = new Dictionary<string, string>();
                commands.Add(nameof(Commands), "Retrieve the list of available commands");
                commands.Add("MetroInformation", "Retrieve the metrological informations of the terminal");
                commands.Add("AppInformation", "Retrieve the application informations of the terminal");
                commands.Add(nameof(Scale), "Scale informations");
                commands.Add(nameof(DateTime), "Datetime of the terminal");
                commands.Add("Date", "Date of the terminal");
                commands.Add("Time", "Time of the terminal");
                commands.Add("DB_ListDatabase", "List of available databases");
                commands.Add("DB_ListTable", "List of available tables of a database");
                commands.Add("DB_GetTableSchema", "Get schema (DataTable) of a table");
                commands.Add("DB_GetXMLSchema", "Get schema (XML) of a table");
                commands.Add("DB_Command.", "Command to a database of the terminal");
                commands.Add("DB_GetDatabaseType", "Get ConnectionTypeEnum (SQLite, SQLServer, SQLCE)");
                foreach (var cmd in ExternalCommands)
                {
                    commands.Add(cmd.Key, cmd.Value);
                }
                return commands;
            }
        }

        #endregion

        #region Methods

        /// <summary>
        /// Returns true only when deserialization raised no error. JSON members that T does not
        /// declare count as errors because of MissingMemberHandling.Error: for example, {"Foo":1}
        /// into a type without Foo returns false. Errors caught by the handler are marked handled,
        /// so result can hold a partly filled object even when the method returns false. Only an
        /// exception that escapes sets result to default(T).
        /// </summary>
        internal static bool TryParseJson<T>(this string @this, out T result)
        {
            var success = true;
            var settings = new JsonSerializerSettings
            {
                Error = delegate (object sender, Newtonsoft.Json.Serialization.ErrorEventArgs args)
                {
                    // The closure writes to the outer local, which is how an error inside the
                    // serializer reaches the return value.
                    success = false;
                    // Marks the error handled, so the serializer continues instead of throwing.
                    args.ErrorContext.Handled = true;
                },
                MissingMemberHandling = MissingMemberHandling.Error
            };

            try
            {
                result = JsonConvert.DeserializeObject<T>(@this, settings);
            }
            catch
            {
                result = default(T);
                success = false;
            }
            return success;
        }

        /// <summary>
        /// Builds a failed reply with Status false, objError in Object, and ObjectType and Text
        /// fixed to "ERROR". A null req gives Command "Unknown" and a null ID. Database fields stay
        /// unset.
        /// </summary>
        internal static Response ProcessError(Request req, object objError)
        {
            var resp = new Response
            {
                Command = req == null ? "Unknown" : req.Command,
                Status = false,
                ID = req?.ID,
                Object = objError,
                ObjectType = "ERROR",
                Text = "ERROR"
            };
            return resp;
        }

        /// <summary>
        /// socketID keys the per-socket command slot, and ipRequesting keys weight control and is
        /// passed on to external handlers. If the request deserializes to null (the JSON text
        /// "null", for example), reading req.Command throws inside the try, so the exception is
        /// logged and rethrown.
        /// </summary>
        internal static Response ProcessRequest(string jsonRequest, string ipRequesting, int socketID)
        {
            try
            {
                // The lock also covers database execution, so one slow query holds back every
                // other request until it returns.
                lock (pSyncObject)
                {
                    var req = JsonConvert.DeserializeObject<Request>(jsonRequest);
                    // Status starts as true; individual cases override it or return an error reply
                    // instead.
                    var resp = new Response
                    {
                        Command = req.Command,
                        Status = true,
                        ID = req.ID
                    };
                    // String switch matching is exact and case-sensitive, so "date" is not "Date"
                    // and falls through to the external lookup.
                    switch (req.Command)
                    {
                        case nameof(Commands):
                            resp.Object = Commands;
                            break;
                        case "AppInformation":
                            resp.Object = DispatcherProperties.AppInformations;
                            break;
                        case "MetroInformation":
                            resp.Object = VersionManager.InfoDictionary;
                            break;
                        case nameof(Scale):
                            // Reports the current scale name together with full and display data
                            // for every scale name returned by GetScaleList. A repeated name in
                            // that list makes Dictionary.Add throw.
                            var scaleResp = new ScaleResponse
                            {
                                CurrentScale = DispatcherProperties.CurrentScale,
                                ScaleData = new Dictionary<string, CompleteScaleData>()
                            };
                            foreach (var s in Scale.GetScaleList())
                            {
                                scaleResp.ScaleData.Add(s, CompleteScaleData.FromIScaleData(Scale.GetScaleData(s)));
                                scaleResp.ScaleData[s].DisplayData = DisplayData.FromIDisplayData(Scale.GetDisplayData(s));
                            }
                            resp.Object = scaleResp;
                            break;
                        case "Date":
                            // Date and Time return culture-formatted strings from the same local
                            // clock, while DateTime returns the DateTime value itself.
                            resp.Object = AdvUIControls.DateTimeComponent.DateTimeManager.GetLocalDateTime().ToLongDateString();
                            break;
                        case "Time":
                            resp.Object = AdvUIControls.DateTimeComponent.DateTimeManager.GetLocalDateTime().ToLongTimeString();
                            break;
                        case nameof(DateTime):
                            resp.Object = AdvUIControls.DateTimeComponent.DateTimeManager.GetLocalDateTime();
                            break;
                        case "DB_ListDatabase":
                            resp.Object = DispatcherManager.Instance.GetConnectionNames();
                            break;
                        case "DB_ListTable":
                            // Every database case first separates a missing name from an unknown
                            // name, so the caller gets a distinct error for each.
                            if (string.IsNullOrEmpty(req.Database))
                            {
                                return ProcessError(req, "Database not indicated!");
                            }
                            if (!DispatcherManager.Instance.Exist(req.Database))
                            {
                                return ProcessError(req, "Database not exist!");
                            }
                            // Only managers flagged AvailableOnPC are listed, each reduced to its
                            // name, header, read-only flag and field list.
                            resp.Object = DispatcherManager.Instance[req.Database].DataManagers.Where(q => q.AvailableOnPC).Select(q => new TableInfo { Name = q.TableName, TextHeader = q.TextHeader, ReadOnly = q.ReadOnly, FieldList = q.FieldList }).ToList();
                            break;
                        case "DB_GetTableSchema":
                            if (string.IsNullOrEmpty(req.Database))
                            {
                                return ProcessError(req, "Database not indicated!");
                            }
                            if (!DispatcherManager.Instance.Exist(req.Database))
                            {
                                return ProcessError(req, "Database not exist!");
                            }
                            if (string.IsNullOrEmpty(req.TableName))
                            {
                                return ProcessError(req, "Table not indicated!");
                            }
                            // This command is created only for the existence check and is disposed
                            // when the block ends. The schema itself is fetched through the
                            // dispatcher.
                            using (var command = DispatcherManager.Instance[req.Database].CreateCommand())
                            {
                                if (!InfoSchema.ExistsTable(command, req.TableName))
                                {
                                    return ProcessError(req, "Table not exist!");
                                }
                                resp.Table = DispatcherManager.Instance[req.Database].GetTableSchema(req.TableName);
                                // A table with row errors turns into an error reply, and the table
                                // is not returned.
                                resp.Status = !resp.Table.HasErrors;
                                if (!resp.Status)
                                {
                                    return ProcessError(req, "An error occured while retrieving table schema.");
                                }
                            }
                            break;
                        case "DB_GetXMLSchema":
                            if (string.IsNullOrEmpty(req.Database))
                            {
                                return ProcessError(req, "Database not indicated!");
                            }
                            if (!DispatcherManager.Instance.Exist(req.Database))
                            {
                                return ProcessError(req, "Database not exist!");
                            }
                            if (string.IsNullOrEmpty(req.TableName))
                            {
                                return ProcessError(req, "Table not indicated!");
                            }
                            using (var command = DispatcherManager.Instance[req.Database].CreateCommand())
                            {
                                if (!InfoSchema.ExistsTable(command, req.TableName))
                                {
                                    return ProcessError(req, "Table not exist!");
                                }
                                resp.Text = DispatcherManager.Instance[req.Database].GetXmlSchema(req.TableName);
                                // A null or empty XML string counts as failure.
                                resp.Status = !string.IsNullOrEmpty(resp.Text);
                                if (!resp.Status)
                                {
                                    return ProcessError(req, "An error occured while retrieving XML schema.");
                                }
                            }
                            break;
                        case "DB_GetDatabaseType":
                            if (string.IsNullOrEmpty(req.Database))
                            {
                                return ProcessError(req, "Database not indicated!");
                            }
                            if (!DispatcherManager.Instance.Exist(req.Database))
                            {
                                return ProcessError(req, "Database not exist!");
                            }
                            resp.Status = true;
                            resp.Object = (int)DispatcherManager.Instance[req.Database].RealConnectionType;
                            resp.ObjectType = DispatcherManager.Instance[req.Database].RealConnectionType.GetType().ToString();
                            // Text reads as ConnectionType followed by RealConnectionType in
                            // square brackets.
                            resp.Text = $"{DispatcherManager.Instance[req.Database].ConnectionType} [{DispatcherManager.Instance[req.Database].RealConnectionType}]";
                            break;
                        case "DB_Command":
                            if (string.IsNullOrEmpty(req.Database))
                            {
                                return ProcessError(req, "Database not indicated!");
                            }
                            if (!DispatcherManager.Instance.Exist(req.Database))
                            {
                                return ProcessError(req, "Database not exist!");
                            }
                            var disp = DispatcherManager.Instance[req.Database];
                            IDbCommand cmd;
                            // A nonzero TransactionID routes the call to the command stored
                            // earlier by EXECUTE_TRANSACTION under that ID. For example, ID 5 with
                            // EXECUTE_SCALAR runs on transaction 5's command. A null or 0 ID, or
                            // the EXECUTE_TRANSACTION call itself, uses the socket's own command.
                            if (req.TransactionID != null && req.TransactionID != 0 && req.DbCommand != DatabaseCommandType.EXECUTE_TRANSACTION)
                            {
                                cmd = disp.GetTransCommand(req.TransactionID.Value);
                                if (cmd == null)
                                {
                                    return ProcessError(req, "Missing transaction command into server.");
                                }
                            }
                            else
                            {
                                // Lazily creates and stores a socket command on first use; the
                                // value SetDispCommand returns is the command used.
                                cmd = disp.GetDispCommand(socketID) ?? disp.SetDispCommand(socketID, disp.CreateCommand());
                            }
                            switch (req.DbCommand)
                            {
                                case DatabaseCommandType.EXECUTE_SCALAR:
                                    cmd.CommandText = req.Text;
                                    if (string.IsNullOrEmpty(cmd.CommandText))
                                    {
                                        return ProcessError(req, "A CommandText must be given.");
                                    }
                                    var scalarObj = cmd.ExecuteScalar();
                                    resp.Object = scalarObj;
                                    // Status is false only when ExecuteScalar returns null, as
                                    // with an empty result. A DBNull value still counts as
                                    // success.
                                    resp.Status = scalarObj != null;
                                    break;
                                case DatabaseCommandType.EXECUTE_READER:
                                    cmd.CommandText = req.Text;
                                    if (string.IsNullOrEmpty(cmd.CommandText))
                                    {
                                        return ProcessError(req, "A CommandText must be given.");
                                    }
                                    DataTable dat;
                                    using (var dr = cmd.ExecuteReader())
                                    {
                                        dat = GetDataTableFromDataReader(dr);
                                        // RecordsAffected is read before the using block disposes
                                        // the reader.
                                        resp.Object = dr.RecordsAffected;
                                    }
                                    resp.Table = dat;
                                    // An empty result set still gives Status true, because only
                                    // row errors set HasErrors.
                                    resp.Status = !dat.HasErrors;
                                    break;
                                case DatabaseCommandType.EXECUTE_NONQUERY:
                                    cmd.CommandText = req.Text;
                                    if (string.IsNullOrEmpty(cmd.CommandText))
                                    {
                                        return ProcessError(req, "A CommandText must be given.");
                                    }
                                    var nonqueryObj = cmd.ExecuteNonQuery();
                                    resp.Object = nonqueryObj;
                                    // Any count, 0 included, is success; only -1 makes Status
                                    // false.
                                    resp.Status = (nonqueryObj != -1);
                                    break;
                                case DatabaseCommandType.EXECUTE_TRANSACTION:
                                    if (req.TransactionID == null || req.TransactionID.Value == 0)
                                    {
                                        return ProcessError(req, "A transaction ID must be set.");
                                    }
                                    // Opens a transaction and stores its command under the ID for
                                    // the calls that follow. The reply's Object stays null.
                                    cmd = disp.SetTransCommand(req.TransactionID.Value, disp.BeginTransaction());
                                    if (cmd == null)
                                    {
                                        return ProcessError(req, "Fail to create transaction command.");
                                    }
                                    break;
                                case DatabaseCommandType.EXECUTE_COMMIT:
                                    if (req.TransactionID == null || req.TransactionID.Value == 0)
                                    {
                                        return ProcessError(req, "A transaction ID must be set.");
                                    }
                                    // cmd here is the ID's transaction command found above. The
                                    // slot is cleared only when the commit succeeds, so after a
                                    // failed commit the ID stays registered for a retry or a
                                    // rollback.
                                    resp.Status = disp.CommitHandle(true, cmd);
                                    if (!resp.Status)
                                    {
                                        break;
                                    }
                                    disp.SetTransCommand(req.TransactionID.Value, null);
                                    break;
                                case DatabaseCommandType.EXECUTE_ROLLBACK:
                                    if (req.TransactionID == null || req.TransactionID.Value == 0)
                                    {
                                        return ProcessError(req, "A transaction ID must be set.");
                                    }
                                    // Same rule as commit: the transaction slot is cleared only
                                    // after a successful rollback.
                                    resp.Status = disp.RollbackHandle(true, cmd);
                                    if (!resp.Status)
                                    {
                                        break;
                                    }
                                    disp.SetTransCommand(req.TransactionID.Value, null);
                                    break;
                                case DatabaseCommandType.GET_WEIGHT_CTRL:
                                    // Weight control is keyed by the requester's IP, not by
                                    // socket, so every socket from one host shares it.
                                    resp.Status = disp.GetDbControl(ipRequesting);
                                    break;
                                case DatabaseCommandType.RELEASE_WEIGHT_CTRL:
                                    resp.Status = disp.ReleaseDbControl(ipRequesting);
                                    break;
                                case DatabaseCommandType.CREATE_COMMAND:
                                    // Replaces any existing socket command; Status confirms a
                                    // command is now stored.
                                    disp.SetDispCommand(socketID, disp.CreateCommand());
                                    resp.Status = (disp.GetDispCommand(socketID) != null);
                                    break;
                                case DatabaseCommandType.DISPOSE_COMMAND:
                                    // Clears the socket slot. The next DB_Command without a
                                    // transaction creates a new command through the lazy path
                                    // above.
                                    disp.SetDispCommand(socketID, null);
                                    resp.Status = (disp.GetDispCommand(socketID) == null);
                                    break;
                                default:
                                    return ProcessError(req, $"DbCommand '{resp.DbCommand.ToString()}' not valid!");
                            }
                            break;
                        default:
                            if (!ExternalCommandsLinkage.ContainsKey(req.Command))
                            {
                                return ProcessError(req, $"Command '{resp.Command}' not valid!");
                            }
                            // The external reply is returned as is, skipping the ObjectType and
                            // Database filling below. The handler still runs inside the lock.
                            return ExternalCommandsLinkage[resp.Command](req, ipRequesting);
                    }
                    // Replaces any ObjectType set in the cases above with the runtime type name of
                    // Object, or "null" when Object is null.
                    resp.ObjectType = resp.Object == null ? "null" : resp.Object.GetType().ToString();
                    // The database name and real connection type are echoed back only when the
                    // request named a database.
                    if (!string.IsNullOrEmpty(req.Database))
                    {
                        resp.Database = req.Database;
                        resp.DatabaseType = DispatcherManager.Instance[req.Database].RealConnectionType;
                    }

                    return resp;
                }
            }
            catch (Exception ex)
            {
                LogFile.ReportError(ex);
                // The bare throw keeps the original stack trace; callers must handle the exception
                // themselves.
                throw;
            }
        }

        /// <summary>
        /// Copies a reader into a DataTable. Columns take the reader's names and field types, and
        /// each row's values are copied by position, DBNull included. Two columns with the same
        /// name, such as id selected from two joined tables, make Columns.Add throw.
        /// </summary>
        private static DataTable GetDataTableFromDataReader(IDataReader reader)
        {
            var dataTable = new DataTable();

            for (var i = 0; i < reader.FieldCount; i++)
            {
                var column = new DataColumn
                {
                    ColumnName = Convert.ToString(reader.GetName(i)),
                    DataType = reader.GetFieldType(i)
                };
                dataTable.Columns.Add(column);
            }

            while (reader.Read())
            {
                var row = dataTable.NewRow();
                for (var i = 0; i < dataTable.Columns.Count; i++)
                {
                    row[i] = reader[i];
                }
                dataTable.Rows.Add(row);
            }
            return dataTable;
        }

        #endregion
    }
}
