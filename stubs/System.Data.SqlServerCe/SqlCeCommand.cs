// Stand-in for SQL Server Compact's SqlCeCommand and SqlCeParameterCollection: an SQLite command. The
// SQL CE forms SQLite lacks are rewritten before it runs: SELECT TOP(n) becomes LIMIT n, and
// INFORMATION_SCHEMA.TABLES/COLUMNS/INDEXES read SQLite's catalog, @@IDENTITY is last_insert_rowid().
using System.Collections;
using System.Data.Common;
using System.Data.SQLite;
using System.Text.RegularExpressions;

namespace System.Data.SqlServerCe
{
    public class SqlCeCommand : DbCommand
    {
        private const string TABLES = "(SELECT name AS TABLE_NAME, 'TABLE' AS TABLE_TYPE FROM sqlite_master WHERE type = 'table' AND name NOT LIKE 'sqlite%')";
        private const string COLUMNS = "(SELECT m.name AS TABLE_NAME, p.name AS COLUMN_NAME, p.cid + 1 AS ORDINAL_POSITION,"
            + " lower(CASE WHEN instr(p.type, '(') > 0 THEN substr(p.type, 1, instr(p.type, '(') - 1) ELSE p.type END) AS DATA_TYPE,"
            + " CASE WHEN instr(p.type, '(') > 0 THEN CAST(substr(p.type, instr(p.type, '(') + 1, instr(p.type, ')') - instr(p.type, '(') - 1) AS INTEGER)"
            + " WHEN lower(p.type) = 'ntext' THEN 536870911 ELSE NULL END AS CHARACTER_MAXIMUM_LENGTH"
            + " FROM sqlite_master m JOIN pragma_table_info(m.name) p WHERE m.type = 'table')";
        private const string INDEXES = "(SELECT m.name AS TABLE_NAME, p.name AS COLUMN_NAME, CASE WHEN p.pk > 0 THEN 1 ELSE 0 END AS PRIMARY_KEY"
            + " FROM sqlite_master m JOIN pragma_table_info(m.name) p WHERE m.type = 'table')";

        internal readonly SQLiteCommand Inner = new SQLiteCommand();
        private readonly SqlCeParameterCollection pParameters;

        public SqlCeCommand()
        {
            pParameters = new SqlCeParameterCollection(Inner.Parameters);
        }

        public SqlCeCommand(string commandText, SqlCeConnection connection) : this()
        {
            CommandText = commandText;
            Connection = connection;
        }

        public override string CommandText { get; set; }
        public override int CommandTimeout { get { return Inner.CommandTimeout; } set { Inner.CommandTimeout = value; } }
        /// <summary>
        /// Only stored in this stub: every run sends CommandText to SQLite as SQL text, so unlike
        /// SQL CE no TableDirect read of a named table takes place.
        /// </summary>
        public override CommandType CommandType { get; set; }
        public override bool DesignTimeVisible { get; set; }
        public override UpdateRowSource UpdatedRowSource { get; set; }
        protected override DbConnection DbConnection { get; set; }
        protected override DbTransaction DbTransaction { get; set; }
        public new SqlCeParameterCollection Parameters { get { return pParameters; } }
        protected override DbParameterCollection DbParameterCollection { get { return pParameters; } }

        internal static string Translate(string sql)
        {
            sql = Regex.Replace(sql, @"\bINFORMATION_SCHEMA\.TABLES\b", TABLES, RegexOptions.IgnoreCase);
            sql = Regex.Replace(sql, @"\bINFORMATION_SCHEMA\.COLUMNS\b", COLUMNS, RegexOptions.IgnoreCase);
            sql = Regex.Replace(sql, @"\bINFORMATION_SCHEMA\.INDEXES\b", INDEXES, RegexOptions.IgnoreCase);
            sql = Regex.Replace(sql, @"@@IDENTITY\b", "last_insert_rowid()", RegexOptions.IgnoreCase);
            Match top = Regex.Match(sql, @"^\s*SELECT\s+TOP\s*\(?\s*(\d+)\s*\)?", RegexOptions.IgnoreCase);
            if (top.Success)
                sql = "SELECT " + sql.Substring(top.Length) + " LIMIT " + top.Groups[1].Value;
            return sql;
        }

        /// <summary>A new SQLite command for each run, so a reader still open on this command stays valid as in SQL CE.</summary>
        private SQLiteCommand Prepared()
        {
            SqlCeConnection connection = (SqlCeConnection)DbConnection;
            SqlCeTransaction transaction = (SqlCeTransaction)DbTransaction;
            SQLiteCommand command = new SQLiteCommand(Translate(CommandText), connection == null ? null : connection.Inner,
                transaction == null ? null : transaction.Inner) { CommandTimeout = Inner.CommandTimeout };
            foreach (SQLiteParameter parameter in Inner.Parameters)
                command.Parameters.Add((SQLiteParameter)parameter.Clone());
            return command;
        }

        public override int ExecuteNonQuery()
        {
            using (SQLiteCommand command = Prepared())
                return command.ExecuteNonQuery();
        }

        public override object ExecuteScalar()
        {
            using (SQLiteCommand command = Prepared())
                return command.ExecuteScalar();
        }

        /// <summary>
        /// In the INFORMATION_SCHEMA branch the behavior argument is not passed on, so
        /// CommandBehavior.CloseConnection does not close the connection when the reader closes, as
        /// it does in SQL CE.
        /// </summary>
        protected override DbDataReader ExecuteDbDataReader(CommandBehavior behavior)
        {
            if (CommandText.IndexOf("INFORMATION_SCHEMA", StringComparison.OrdinalIgnoreCase) < 0)
                return Prepared().ExecuteReader(behavior);
            // SQL CE types the catalog's numbers as int, where SQLite reads them as 64-bit.
            DataTable result = new DataTable();
            System.Collections.Generic.List<object[]> rows = new System.Collections.Generic.List<object[]>();
            using (SQLiteCommand command = Prepared())
            using (DbDataReader reader = command.ExecuteReader())
            {
                while (reader.Read())
                {
                    object[] values = new object[reader.FieldCount];
                    reader.GetValues(values);
                    rows.Add(values);
                }
                for (int i = 0; i < reader.FieldCount; i++)
                {
                    int column = i;
                    bool numbers = rows.Exists(r => r[column] is long) && rows.TrueForAll(r => r[column] is long || r[column] is DBNull);
                    result.Columns.Add(reader.GetName(i), numbers ? typeof(int) : reader.GetFieldType(i));
                }
            }
            foreach (object[] values in rows)
                result.Rows.Add(values);
            return result.CreateDataReader();
        }

        protected override DbParameter CreateDbParameter()
        {
            return Inner.CreateParameter();
        }

        public override void Cancel()
        {
            Inner.Cancel();
        }

        /// <summary>
        /// Does nothing in this stub, where SQL CE's Prepare builds a compiled form of the command
        /// on the data source.
        /// </summary>
        public override void Prepare() { }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
                Inner.Dispose();
            base.Dispose(disposing);
        }
    }

    public class SqlCeParameterCollection : DbParameterCollection
    {
        private readonly SQLiteParameterCollection pInner;

        internal SqlCeParameterCollection(SQLiteParameterCollection inner)
        {
            pInner = inner;
        }

        public DbParameter AddWithValue(string parameterName, object value)
        {
            return pInner.AddWithValue(parameterName, value);
        }

        public override int Count { get { return pInner.Count; } }
        public override object SyncRoot { get { return pInner.SyncRoot; } }
        /// <summary>
        /// A parameter that is not an SQLiteParameter, such as a SqlCeParameter, is rebuilt from
        /// its name and value only, so its DbType, Direction and Size are dropped, whereas SQL CE
        /// keeps the parameter object itself.
        /// </summary>
        public override int Add(object value) { return pInner.Add(value as SQLiteParameter ?? new SQLiteParameter(((DbParameter)value).ParameterName, ((DbParameter)value).Value)); }
        public override void AddRange(Array values) { pInner.AddRange(values); }
        public override void Clear() { pInner.Clear(); }
        public override bool Contains(object value) { return pInner.Contains(value); }
        public override bool Contains(string value) { return pInner.Contains(value); }
        public override void CopyTo(Array array, int index) { pInner.CopyTo(array, index); }
        public override IEnumerator GetEnumerator() { return pInner.GetEnumerator(); }
        public override int IndexOf(object value) { return pInner.IndexOf(value); }
        public override int IndexOf(string parameterName) { return pInner.IndexOf(parameterName); }
        public override void Insert(int index, object value) { pInner.Insert(index, value); }
        public override void Remove(object value) { pInner.Remove(value); }
        public override void RemoveAt(int index) { pInner.RemoveAt(index); }
        public override void RemoveAt(string parameterName) { pInner.RemoveAt(parameterName); }
        protected override DbParameter GetParameter(int index) { return pInner[index]; }
        protected override DbParameter GetParameter(string parameterName) { return pInner[parameterName]; }
        protected override void SetParameter(int index, DbParameter value) { pInner[index] = (SQLiteParameter)value; }
        protected override void SetParameter(string parameterName, DbParameter value) { pInner[parameterName] = (SQLiteParameter)value; }
    }
}
