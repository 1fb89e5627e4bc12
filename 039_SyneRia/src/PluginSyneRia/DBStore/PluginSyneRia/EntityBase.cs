/*
 * Keeps the path of the plugin's SQLite file in the configuration folder and one shared connection
 * to it. The connection is opened on first use and reopened whenever it is found not open.
 * CreateCommand binds each new command to that connection and to the caller's transaction.
 */
namespace PluginSyneRia.DBStore.PluginSyneRia
{
    using System;
    using System.Data.SQLite;
    
    using Path;
    public static class EntityBase
    {
        public static readonly string SQLFullName;
        private static SQLiteConnection pConnection;
        private static readonly object syncLock;

        static EntityBase()
        {
            SQLFullName = EnvironmentInfo.Instance.ConfigFolder + "\\PluginSyneRia.sqlite";
            pConnection = null;
            syncLock = new object();
            // FailIfMissing=True makes opening fail unless the file exists, which is why
            // DatabaseFile.CreateDatabase creates the file first.
            ConnectionString = string.Format("Data Source={0}; Version=3; FailIfMissing=True; Journal Mode=Truncate; Synchronous=Full; Foreign_Keys=True;",SQLFullName);
        }

        /// <summary>
        /// Returns the connection string.
        /// </summary>
        public static string ConnectionString
        {
            get;
            set;
        }

        /// <summary>
        /// Create connection to database
        /// </summary>
        public static SQLiteConnection Connection
        {
            get
            {
                lock (EntityBase.syncLock)
                {
                    if (pConnection == null)
                    {
                        // The connection string is read only here, so changing ConnectionString
                        // after the first access does not affect the existing connection.
                        pConnection = new SQLiteConnection(ConnectionString);
                    }
                    if (pConnection.State != System.Data.ConnectionState.Open)
                    {
                        pConnection.Open();
                    }

                    return EntityBase.pConnection;
                }
            }
        }

        public static SQLiteCommand CreateCommand(SQLiteTransaction transaction)
        {
            SQLiteCommand cmd = EntityBase.Connection.CreateCommand();
            cmd.Transaction = transaction;
            return cmd;
        }
    }
}
