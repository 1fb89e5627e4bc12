/*
 * Sends SQL to a remote device through a RemoteDeviceConnection and turns the string answer back
 * into ADO.NET results. Every Execute method builds the text with
 * DispatcherDbCommand.InlineParameters, sends it with a RequestType code, and parses the reply: an
 * integer row count, a scalar string, or a delimited table rebuilt in memory as a DataTable.
 * Connection must be an open RemoteDeviceConnection before any Execute call. CommandTimeout,
 * CommandType, Transaction and UpdatedRowSource are only stored here and never sent.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using DBLib.Dispatcher;

namespace DBLib.RemoteDevice
{
    /// <summary>
    /// SQL command run by a legacy remote device. A reader takes the rows from StartIndex on, at most
    /// RecordsNumber of them. Parameters are written into the text as literals before it is sent.
    /// </summary>
    public class RemoteDeviceCommand : IDbCommand
    {
        /// <summary>
        /// The collection comes from a throwaway SqlCommand so that Parameters is a real
        /// SqlParameterCollection, which takes the SqlParameter objects that CreateParameter
        /// returns; the SqlCommand itself is not kept.
        /// </summary>
        private readonly SqlParameterCollection pParameters = new SqlCommand().Parameters;

        public RemoteDeviceCommand()
        {
            // With the default int.MaxValue and StartIndex at 0, a reader takes every row unless
            // the caller sets a limit.
            RecordsNumber = int.MaxValue;
        }

        public long StartIndex { get; set; }
        public int RecordsNumber { get; set; }

        public string CommandText { get; set; }
        public int CommandTimeout { get; set; }
        public CommandType CommandType { get; set; }
        public IDbConnection Connection { get; set; }
        public IDbTransaction Transaction { get; set; }
        public UpdateRowSource UpdatedRowSource { get; set; }
        public IDataParameterCollection Parameters { get { return pParameters; } }

        private string Send(int requestType, string data)
        {
            // If Connection is another kind of IDbConnection, the cast throws
            // InvalidCastException; if it is null, the call throws NullReferenceException.
            return ((RemoteDeviceConnection)Connection).SendCommand(requestType, data);
        }

        private string Text
        {
            // The text is rebuilt on each read, so parameter values changed between two executions
            // are used by the next one.
            get { return DispatcherDbCommand.InlineParameters(CommandText, Parameters); }
        }

        public int ExecuteNonQuery()
        {
            string answer = Send(RequestType.NONQUERY, Text);
            int rows;
            // The device answers with the affected row count as text, for example "3", which gives
            // 3. Any other reply is treated as an error text and is put into the exception.
            if (!int.TryParse(answer, out rows))
                throw new DataException("RemoteDevice: command failed. [" + answer + "]");
            return rows;
        }

        public object ExecuteScalar()
        {
            string answer = Send(RequestType.SCALAR, Text);
            // An empty answer becomes null, so an empty string and "no value" cannot be told
            // apart. Any other value comes back as a string, and the caller must convert it.
            return string.IsNullOrEmpty(answer) ? null : answer;
        }

        /// <summary>The answer holds the column names, their types and the rows, each record ended by RECORD_SEPARATOR_CHAR.</summary>
        public IDataReader ExecuteReader()
        {
            // The request data is the SQL, the rows to skip and the rows to take, joined by the
            // range separator, for example "SELECT ..." 0x1D "0" 0x1D "2147483647".
            string answer = Send(RequestType.READER, Text + RemoteDeviceConnection.RANGE_SEPARATOR_CHAR + StartIndex
                + RemoteDeviceConnection.RANGE_SEPARATOR_CHAR + RecordsNumber);
            string[] records = answer.Split(RemoteDeviceConnection.RECORD_SEPARATOR_CHAR);
            // Because every record ends with the separator, the split always leaves an empty last
            // piece. "names\x1Etypes\x1E" gives three parts and zero rows, so fewer than three
            // parts means the answer was not a table.
            if (records.Length < 3)
                throw new DataException("RemoteDevice: reader failed. [" + answer + "]");

            DataTable table = new DataTable();
            string[] names = records[0].Split(RemoteDeviceConnection.UNIT_SEPARATOR_CHAR);
            string[] types = records[1].Split(RemoteDeviceConnection.UNIT_SEPARATOR_CHAR);
            for (int i = 0; i < names.Length; i++)
                table.Columns.Add(names[i], Type.GetType(types[i]) ?? typeof(string));
            // Starts after the names and types records and stops before the empty piece that
            // follows the last separator.
            for (int r = 2; r < records.Length - 1; r++)
            {
                string[] fields = records[r].Split(RemoteDeviceConnection.UNIT_SEPARATOR_CHAR);
                DataRow row = table.NewRow();
                for (int i = 0; i < fields.Length && i < names.Length; i++)
                    row[i] = fields[i].Length == 0 ? DBNull.Value : Convert.ChangeType(fields[i], table.Columns[i].DataType);
                table.Rows.Add(row);
            }
            // The whole result is already in memory, so the reader no longer depends on the
            // connection.
            return table.CreateDataReader();
        }

        public IDataReader ExecuteReader(CommandBehavior behavior)
        {
            // The behavior is ignored, so for example CloseConnection does not close anything.
            return ExecuteReader();
        }

        public IDbDataParameter CreateParameter()
        {
            // The new parameter is not added to Parameters; the caller has to add it.
            return new SqlParameter();
        }

        public void Cancel() { }

        public void Prepare() { }

        /// <summary>
        /// Leaves the connection open; only RemoteDeviceConnection.Close ends the socket.
        /// </summary>
        public void Dispose() { }
    }
}
