/*
 * Implements the data provider over an HTTP channel that carries binary messages. Each public
 * operation calls Open, turns its arguments into Parameter arrays holding a type name and a string
 * value, calls the matching service method, and calls Close in a finally block. Every reply
 * carries an Error string. A non-empty Error, or any exception along the way, is rethrown as
 * DBException, except in ApplyUpdates. Close releases nothing while KeepOpen is set, so the
 * channel from the first Open then serves every later call.
 */
using System;
using System.Text;
using System.Data;
using System.Data.SqlClient;

using BranoMex.SDK;
using BranoMex.SDK.Types;
using System.IO;

namespace SeltaTro.Data {
    public class RemoteProvider : DataProvider, System.IDisposable {
        /// <summary>
        /// Service proxy built in Open from lMessage and lClientChannel. It is null while closed,
        /// which is why every operation calls Open before touching it.
        /// </summary>
        private IDatabaseService lService;

        /// <summary>
        /// Message object the service is created with, disposed in Close together with the channel.
        /// </summary>
        private BranoMex.SDK.BinMessage lMessage;

        /// <summary>
        /// Open treats null here as "not connected", so Close must reset it for a later Open to
        /// build a fresh channel.
        /// </summary>
        private IpHttpClientChannel lClientChannel = null;

        public RemoteProvider() {

        }
        #region IDisposable Members

        /// <summary>
        /// Explicit interface implementation that forwards to the Dispose member of the base type.
        /// </summary>
        void System.IDisposable.Dispose() {
            Dispose();
        }
        #endregion

        public override void Close() {
            if (!KeepOpen) {
                // The fields are cleared before the channel is disposed, so the provider already
                // reads as closed if channel disposal throws.
                IpHttpClientChannel channel = lClientChannel;
                lClientChannel = null;
                lService = null;
                if (channel != null) {
                    channel.Dispose();
                    channel = null;
                }

                if (lMessage != null) {
                    lMessage.Dispose();
                }
            }
        }

        public override void Open() {
            if (lClientChannel == null) {
                System.Diagnostics.Trace.WriteLine(string.Format("Open Remote Connection to http://{0}:{1}/bin", this.Session.DataSource, this.Session.Port));
                lClientChannel = new IpHttpClientChannel();
                lMessage = new BinMessage();
                lClientChannel.TargetUrl = string.Format("http://{0}:{1}/bin", this.Session.DataSource, this.Session.Port);
                lService = CoDatabaseService.Create(lMessage, lClientChannel);
            }
        }

        public override void CreateUpdateSchema(DataSet schema) {
        }


        /// <summary>
        /// Each argument becomes an unnamed Parameter with its runtime type's full name and its
        /// ToString text, so 42 gives DataType "System.Int32" and Value "42". An empty argument
        /// list yields null, not an empty array, and a null element fails at GetType.
        /// </summary>
        private Parameter[] GetParams(params object[] args) {
            if (args.Length > 0) {
                Parameter[] parameters = new Parameter[args.Length];
                for (int i = 0; i < args.Length; i++) {
                    parameters[i] = new Parameter();
                    object arg = args[i];
                    parameters[i].DataType = arg.GetType().FullName;
                    parameters[i].Value = arg.ToString();
                }
                return parameters;
            } else {
                return null;
            }
        }

        /// <summary>
        /// Names are matched to Args by position. Names must be at least as long as Args, and any
        /// extra names are ignored.
        /// </summary>
        private Parameter[] GetParams(string[] Names, params object[] Args) {

            if (Args.Length > 0) {
                Parameter[] parameters = new Parameter[Args.Length];
                for (int i = 0; i < Args.Length; i++) {
                    parameters[i] = new Parameter();
                    object arg = Args[i];
                    parameters[i].Name = Names[i];
                    parameters[i].DataType = arg.GetType().FullName;
                    parameters[i].Value = arg.ToString();

                }
                return parameters;
            } else
                return null;

        }

        public override int ExecSQL(string sql, params object[] parameters) {
            try {
                Open();
                // The reply's Result, the server's count for the statement, is returned as is.
                ServerResponse response = lService.ExecSQL(this.Session.Catalog, sql, this.GetParams(parameters));
                if (string.IsNullOrEmpty(response.Error))
                    return response.Result;
                else
                    throw new DBException(response.Error);
            } catch (Exception e) {
                // This catch also receives the DBException thrown just above and wraps it again
                // with the same message.
                throw new DBException(e.Message);
            } finally {
                Close();
            }
        }

        private void LogCommand(string sql, params object[] parameters) {
            if (System.Diagnostics.Debugger.IsAttached) {
                StringBuilder sb = new StringBuilder();
                sb.AppendLine(sql);
                if (parameters != null) {
                    for (int i = 0; i < parameters.Length; i++) {
                        sb.AppendLine(string.Format("Param{0} = {1}", i + 1, parameters[i]));
                    }
                }
                System.Diagnostics.Trace.WriteLine(sb.ToString());
            }
        }

        public override DataTable GetRecords(string sql, params object[] parameters) {
            try {
                // Of the query methods, only this overload logs its command.
                this.LogCommand(sql, parameters);
                Open();
                Parameter[] p = GetParams(parameters);
                ServerResponse response = lService.GetRecords(this.Session.Catalog, sql, p);
                if (string.IsNullOrEmpty(response.Error)) {
                    DataTable table = new DataTable();
                    if ((response.Data != null) && (response.Data.Length > 0)) {
                        // The server writes the rows without a schema (XmlWriteMode.IgnoreSchema),
                        // and a DataTable with no columns cannot infer one; a DataSet can (every
                        // column as text).
                        DataSet rows = new DataSet();
                        rows.ReadXml(response.Data);
                        if (rows.Tables.Count > 0) {
                            table = rows.Tables[0];
                            // A DataTable can belong to only one DataSet, so it is detached here
                            // and the caller can add it elsewhere.
                            rows.Tables.Remove(table);
                        }
                    }
                    // With no data from the server, the result is an empty table with no columns.
                    return table;
                } else
                    throw new DBException(response.Error);
            } catch (Exception e) {
                // Uses e.ToString, so the message carries the exception type and stack trace,
                // unlike ExecSQL's e.Message.
                throw new DBException(e.ToString());
            } finally {
                Close();
            }

        }


        /// <summary>
        /// Rows are merged into the caller's table, which must already define the columns the XML
        /// rows are read into.
        /// </summary>
        public override void GetRecords(DataTable table, string sql, params object[] parameters) {
            try {
                Open();
                Parameter[] p = GetParams(parameters);
                ServerResponse response = lService.GetRecords(this.Session.Catalog, sql, p);
                if (string.IsNullOrEmpty(response.Error)) {
                    if ((response.Data != null) && (response.Data.Length > 0))
                        table.ReadXml(response.Data);
                } else
                    throw new DBException(response.Error);
            } catch (Exception e) {
                throw new DBException(e.ToString());
            } finally {
                Close();
            }
        }

        public override DataSet GetSchema() {
            try {
                this.Open();
                // A failed Ping gives a fixed message, while an exception from Ping is wrapped
                // with its own message by the catch.
                if (lService.Ping()) {
                    ServerResponse response = lService.GetSchema(this.Session.Catalog);
                    if (string.IsNullOrEmpty(response.Error)) {
                        DataSet result = new DataSet();
                        // Unlike GetRecords, Data is read here without a null or empty check.
                        result.ReadXml(response.Data);
                        return result;
                    } else
                        throw new DBException(response.Error);
                } else {
                    throw new DBException("Unable to connect to server.");
                }

            } catch (Exception e) {
                throw new DBException(e.Message);
            } finally {
                this.Close();
            }

        }

        public override object AppendRecord(string TableName, string[] Columns, params object[] values) {
            try {
                this.Open();
                // Columns name the values pairwise, and the server's Result is returned as an
                // object.
                ServerResponse response = lService.AppendRecord(this.Session.Catalog, TableName, this.GetParams(Columns, values));
                if (string.IsNullOrEmpty(response.Error))
                    return response.Result;
                else
                    throw new DBException(response.Error);
            } catch (Exception e) {
                throw new DBException(e.Message);
            } finally {
                this.Close();
            }

        }

        public override int DeleteRecords(string TableName, string[] KeyColumns, params object[] values) {
            try {
                // Missing or empty arguments return 0 without opening a connection, but the
                // finally block still calls Close.
                if (string.IsNullOrEmpty(TableName) ||
                    KeyColumns == null ||
                    values == null ||
                    KeyColumns.Length < 1 ||
                    values.Length < 1)
                    return 0;
                this.Open();
                ServerResponse response = lService.DeleteRecords(this.Session.Catalog, TableName, this.GetParams(KeyColumns, values));
                if (string.IsNullOrEmpty(response.Error))
                    return response.Result;
                else
                    throw new DBException(response.Error);
            } catch (Exception e) {
                throw new DBException(e.Message);
            } finally {
                this.Close();
            }
        }

        /// <summary>
        /// Doubling each quote keeps the name inside the quoted identifier, so my"tab becomes
        /// my""tab.
        /// </summary>
        private static string EscapeIdentifier(string name) {
            if (name == null)
                return null;
            return name.Replace("\"", "\"\"");
        }

        public override DataRow FindRecord(string TableName, string[] KeyColumns, params object[] keys) {

            StringBuilder s = new StringBuilder();
            // For TableName Orders and KeyColumns {Id, Line}, this builds SELECT * FROM "Orders"
            // WHERE "Id"=@Param1 AND "Line"=@Param2. The keys then travel as unnamed parameters in
            // the same order.
            s.AppendFormat("SELECT * FROM \"{0}\"", EscapeIdentifier(TableName));
            if ((KeyColumns != null) && (KeyColumns.Length > 0)) {
                s.Append(string.Format(" WHERE"));
                for (int i = 0; i < KeyColumns.Length; i++) {
                    s.AppendFormat(" \"{0}\"=@Param{1}", EscapeIdentifier(KeyColumns[i]), i + 1);
                    if (i < KeyColumns.Length - 1)
                        s.Append(" AND ");
                }
            }

            // Errors from GetRecords are already DBExceptions, because no try block wraps this
            // method.
            DataTable table = this.GetRecords(s.ToString(), keys);
            if (table != null) {
                // One row is returned, zero rows give null, and more than one row is an error.
                if (table.Rows.Count == 1)
                    return table.Rows[0];
                else if (table.Rows.Count > 1)
                    throw new DBException("More than one row matched the given criteria");
            }
            return null;
        }

        /// <summary>
        /// Sends every column of the row as a named Parameter typed by the column's declared
        /// DataType, while KeyColumns and values select the rows to change. Returns the server's
        /// count.
        /// </summary>
        public override int UpdateRecords(string TableName, DataRow row, string[] KeyColumns, params object[] values) {

            try {
                Open();

                DataTable table = row.Table;
                // Parameters follow the columns of the row's own table, not a schema looked up for
                // TableName.
                Parameter[] p = new Parameter[table.Columns.Count];
                for (int i = 0; i < table.Columns.Count; i++) {
                    DataColumn c = table.Columns[i];
                    p[i] = new Parameter();
                    p[i].Name = c.ColumnName;
                    p[i].DataType = c.DataType.FullName;
                    // Null fields are sent with Value left unset rather than as text.
                    if (!row.IsNull(c))
                        p[i].Value = row[c].ToString();
                }

                ServerResponse response = lService.UpdateRecords(this.Session.Catalog, TableName, p, this.GetParams(KeyColumns, values));
                if (string.IsNullOrEmpty(response.Error))
                    return response.Result;
                else
                    throw new DBException(response.Error);
            } catch (Exception e) {
                throw new DBException(e.ToString());
            } finally {
                Close();
            }
        }

        public override int GetIdentity() {
            // Always -1, because no identity value is fetched over this channel.
            return -1;
        }

        /// <summary>
        /// The table travels as XML, its schema followed by a DiffGram of its rows, so the server
        /// can rebuild column types and row states (deleted rows included). Server errors surface
        /// as a plain Exception, not a DBException.
        /// </summary>
        public override void ApplyUpdates(System.Data.DataTable table) {
            // Created before the try so the finally block can dispose it even if Open or the XML
            // writing fails.
            Binary b = new Binary();
            try {

                Open();
                System.Xml.XmlTextWriter w = new System.Xml.XmlTextWriter(b, Encoding.UTF8);
                // Schema and DiffGram are two top-level elements, so this root element is needed
                // to keep them in one well-formed XML document.
                w.WriteStartElement("DocumentElement");
                table.WriteXmlSchema(w);
                table.WriteXml(w, XmlWriteMode.DiffGram);
                w.WriteEndElement();
                // Flushing pushes any buffered XML into b before it is sent.
                w.Flush();
                ServerResponse response = lService.ApplyUpdates(this.Session.Catalog, b);
                if (!string.IsNullOrEmpty(response.Error))
                    throw new Exception(response.Error);
            } finally {
                b.Dispose();
                Close();
            }
        }

    }
}
