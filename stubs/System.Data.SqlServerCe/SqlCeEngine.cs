// Stand-in for SQL Server Compact's SqlCeEngine: CreateDatabase makes the (SQLite) database file named
// by the connection string; Verify, Shrink and Repair run SQLite's integrity check and VACUUM on it.
using System.Data.SQLite;
using System.IO;

namespace System.Data.SqlServerCe
{
    public enum VerifyOption { Default, Enhanced }

    public enum RepairOption { DeleteCorruptedRows, RecoverCorruptedRows, RecoverAllOrFail, RecoverAllPossibleRows }

    public class SqlCeEngine : IDisposable
    {
        private readonly string pConnectionString;

        public SqlCeEngine(string connectionString)
        {
            pConnectionString = connectionString;
        }

        public void CreateDatabase()
        {
            string file = SqlCeConnection.FileOf(pConnectionString);
            if (File.Exists(file))
                throw new SqlCeException("The database file already exists. [ " + file + " ]", 25114);
            SQLiteConnection.CreateFile(file);
        }

        private int Execute(string sql, out object result)
        {
            using (SQLiteConnection connection = new SqlCeConnection(pConnectionString).Inner)
            using (SQLiteCommand command = new SQLiteCommand(sql, connection))
            {
                connection.Open();
                result = command.ExecuteScalar();
                return 0;
            }
        }

        /// <summary>SQLite's integrity check stands for SQL CE's verification.</summary>
        public bool Verify(VerifyOption option)
        {
            object result;
            Execute("PRAGMA integrity_check", out result);
            return string.Equals(Convert.ToString(result), "ok", StringComparison.OrdinalIgnoreCase);
        }

        public void Shrink()
        {
            object result;
            Execute("VACUUM", out result);
        }

        /// <summary>Rebuilds the file (VACUUM), keeping every row SQLite can still read.</summary>
        public void Repair(string connectionString, RepairOption option)
        {
            Shrink();
        }

        public void Dispose() { }
    }
}
