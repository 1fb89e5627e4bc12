// Stand-in for SQL Server Compact's SqlCeEngine: CreateDatabase makes the (SQLite) database file named
// by the connection string.
using System.Data.SQLite;
using System.IO;

namespace System.Data.SqlServerCe
{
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

        public void Dispose() { }
    }
}
