// Stand-in for SQL Server Compact's SqlCeConnection: the .sdf file named by "Data Source" is an SQLite
// database, opened through System.Data.SQLite. The other SQL CE keywords (Case Sensitive, autoshrink
// threshold...) have no SQLite counterpart and are ignored.
using System.Data.Common;
using System.Data.SQLite;

namespace System.Data.SqlServerCe
{
    public class SqlCeConnection : DbConnection
    {
        private string pConnectionString;
        internal readonly SQLiteConnection Inner = new SQLiteConnection();

        public SqlCeConnection() { }

        public SqlCeConnection(string connectionString)
        {
            ConnectionString = connectionString;
        }

        /// <summary>The file named by "Data Source" in an SQL CE connection string.</summary>
        internal static string FileOf(string connectionString)
        {
            DbConnectionStringBuilder builder = new DbConnectionStringBuilder { ConnectionString = connectionString };
            object file;
            // SQL CE takes the keyword with or without the space.
            if (!builder.TryGetValue("Data Source", out file)) builder.TryGetValue("DataSource", out file);
            return Convert.ToString(file);
        }

        public override string ConnectionString
        {
            get { return pConnectionString; }
            set
            {
                pConnectionString = value;
                // Like SQL CE, opening a file that does not exist fails: SqlCeEngine.CreateDatabase makes it.
                Inner.ConnectionString = new SQLiteConnectionStringBuilder { DataSource = FileOf(value), FailIfMissing = true }.ConnectionString;
            }
        }

        public override string Database { get { return string.Empty; } }
        public override string DataSource { get { return Inner.DataSource; } }
        public override string ServerVersion { get { return Inner.ServerVersion; } }
        public override ConnectionState State { get { return Inner.State; } }

        public override void ChangeDatabase(string databaseName)
        {
            throw new NotSupportedException();
        }

        public override void Open()
        {
            Inner.Open();
        }

        public override void Close()
        {
            Inner.Close();
        }

        protected override DbTransaction BeginDbTransaction(IsolationLevel isolationLevel)
        {
            return new SqlCeTransaction(this, Inner.BeginTransaction(isolationLevel));
        }

        protected override DbCommand CreateDbCommand()
        {
            return new SqlCeCommand { Connection = this };
        }

        protected override void Dispose(bool disposing)
        {
            // Closed, not disposed: SQL CE's connection still answers State (Closed) after Dispose.
            if (disposing)
                Inner.Close();
            base.Dispose(disposing);
        }
    }
}
