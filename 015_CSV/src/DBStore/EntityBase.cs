/*
 * Holds the one process-wide SQLite connection that the repositories and the schema code share.
 * The database path is fixed under the configuration folder, and the static constructor builds the
 * connection string from it. Connection creates and opens the connection lazily under a lock, and
 * CreateCommand attaches a given transaction to a command on it.
 */
using System;
using System.Data.SQLite;
using Path;

namespace CSV.DBStore
{
    public static class EntityBase
    {
        public static readonly string SQLFullName = EnvironmentInfo.Instance.ConfigFolder + @"\csv.sqlite";

        public static string ConnectionString { get; set; }

        static EntityBase()
        {
            // FailIfMissing=True makes Open throw when the file is absent. ConnectionString has a
            // public setter, but a change after Connection has first created the object has no
            // effect, because the existing object is reused.
            ConnectionString = string.Format("Data Source={0}; Version=3; FailIfMissing=True; Journal Mode=Truncate; Synchronous=Full; Foreign_Keys=True;", SQLFullName);
        }

        private static SQLiteConnection pConnection = null;
        
        /// <summary>
        /// Gets the connection.
        /// </summary>
        /// <value>The connection.</value>
        public static SQLiteConnection Connection
        {
            get
            {
                // The lock keeps concurrent first callers from creating two connections. It also
                // covers the reopen below, which runs when the connection was closed.
                lock (syncLock)
                {
                    if (pConnection == null)
                    {
                        pConnection = new SQLiteConnection(ConnectionString);
                    }

                    //opens the connection if it has not been opened yet
                    if (pConnection.State != System.Data.ConnectionState.Open)
                    {
                        pConnection.Open();
                    }

                    return pConnection;
                }
            }
        }
        
        private static readonly object syncLock = new object();
        
        /// <summary>
        /// Creates the command.
        /// </summary>
        /// <param name="transaction">The transaction.</param>
        /// <returns></returns>
		public static SQLiteCommand CreateCommand(SQLiteTransaction transaction)
		{
			// A null transaction, which the repositories pass when their Transaction property is
			// unset, leaves the command in autocommit mode.
			var cmd = Connection.CreateCommand();
			cmd.Transaction = transaction;
			return cmd;
		}
    }
}
