// Stand-in for SQL Server Compact's SqlCeCommandBuilder: the framework's command builder over the
// stand-in SqlCeCommand, with [name] quoting and @p parameters (both understood by SQLite).
using System.Data.Common;

namespace System.Data.SqlServerCe
{
    /// <summary>
    /// Generates commands via DbCommandBuilder, but its empty SetRowUpdatingHandler, unlike SQL
    /// Server Compact's, leaves the adapter's Update without generated commands.
    /// </summary>
    public class SqlCeCommandBuilder : DbCommandBuilder
    {
        public SqlCeCommandBuilder(SqlCeDataAdapter adapter)
        {
            QuotePrefix = "[";
            QuoteSuffix = "]";
            DataAdapter = adapter;
        }

        public new SqlCeCommand GetInsertCommand() { return (SqlCeCommand)base.GetInsertCommand(); }
        public new SqlCeCommand GetUpdateCommand() { return (SqlCeCommand)base.GetUpdateCommand(); }
        public new SqlCeCommand GetDeleteCommand() { return (SqlCeCommand)base.GetDeleteCommand(); }

        protected override void ApplyParameterInfo(DbParameter parameter, DataRow row, StatementType statementType, bool whereClause) { }
        protected override string GetParameterName(int parameterOrdinal) { return "@p" + parameterOrdinal; }
        protected override string GetParameterName(string parameterName) { return "@" + parameterName; }
        protected override string GetParameterPlaceholder(int parameterOrdinal) { return "@p" + parameterOrdinal; }
        protected override void SetRowUpdatingHandler(DbDataAdapter adapter) { }
    }
}
