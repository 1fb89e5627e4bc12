using System;
using System.Data;
using System.Data.SqlClient;
using System.Text.RegularExpressions;

namespace DBLib.Dispatcher
{
    /// <summary>
    /// SQL command run by the dispatcher of another terminal ("DB_Command" requests). Parameters are
    /// written into the text as literals before it is sent.
    /// </summary>
    public class DispatcherDbCommand : IDbCommand
    {
        /// <summary>
        /// SqlParameterCollection has no public constructor, so a throwaway SqlCommand supplies
        /// one. It accepts only SqlParameter objects, which is why CreateParameter returns one.
        /// </summary>
        private readonly SqlParameterCollection pParameters = new SqlCommand().Parameters;

        public string CommandText { get; set; }
        public int CommandTimeout { get; set; }
        public CommandType CommandType { get; set; }
        public IDbConnection Connection { get; set; }
        public IDbTransaction Transaction { get; set; }
        public UpdateRowSource UpdatedRowSource { get; set; }
        public IDataParameterCollection Parameters { get { return pParameters; } }

        /// <summary>Kind of database behind the dispatcher.</summary>
        public ConnectionTypeEnum UnderlayConnectionType
        {
            // Throws unless Connection is a DispatcherDbConnection.
            get { return ((DispatcherDbConnection)Connection).UnderlayConnectionType; }
        }

        /// <summary>Command text with each parameter replaced by its value as an SQL literal.</summary>
        internal static string InlineParameters(string text, IDataParameterCollection parameters)
        {
            foreach (IDataParameter parameter in parameters)
            {
                object value = parameter.Value;
                // Strings and bools are quoted with every ' doubled. For example, O'Brien becomes
                // 'O''Brien' and true becomes 'True'. Every other value goes through
                // Utility.GetValue.
                string literal = value is string || value is bool
                    ? "'" + Convert.ToString(value).Replace("'", "''") + "'"
                    : Utility.GetValue(value);
                // The \b stops @Id from matching inside @Id2. The replacement is a delegate, so a
                // '$' in the literal is not read as a substitution.
                text = Regex.Replace(text, Regex.Escape(parameter.ParameterName) + @"\b", m => literal);
            }
            return text;
        }

        private Response Execute(DatabaseCommandType type)
        {
            DispatcherDbConnection connection = (DispatcherDbConnection)Connection;
            // A transaction that is not a DispatcherDbTransaction gives a null ID, so the command
            // is sent outside any transaction.
            DispatcherDbTransaction transaction = Transaction as DispatcherDbTransaction;
            return DispatcherDbConnection.Check(connection.Send(new Request
            {
                Command = "DB_Command",
                Database = connection.Database,
                DbCommand = type,
                TransactionID = transaction == null ? (int?)null : transaction.TransactionID,
                Text = InlineParameters(CommandText, Parameters)
            }));
        }

        public int ExecuteNonQuery()
        {
            // A null Object converts to 0.
            return Convert.ToInt32(Execute(DatabaseCommandType.EXECUTE_NONQUERY).Object);
        }

        public object ExecuteScalar()
        {
            return Execute(DatabaseCommandType.EXECUTE_SCALAR).Object;
        }

        public IDataReader ExecuteReader()
        {
            DataTable table = Execute(DatabaseCommandType.EXECUTE_READER).Table;
            // A response without a table gives an empty reader, never null.
            return (table ?? new DataTable()).CreateDataReader();
        }

        public IDataReader ExecuteReader(CommandBehavior behavior)
        {
            // The behavior argument is ignored.
            return ExecuteReader();
        }

        public IDbDataParameter CreateParameter()
        {
            return new SqlParameter();
        }

        public void Cancel() { }

        public void Prepare() { }

        public void Dispose() { }
    }
}
