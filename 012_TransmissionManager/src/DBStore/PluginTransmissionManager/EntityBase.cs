/*
 * Owns the path, the connection string and one shared SQLite connection for the plugin database;
 * every command created here runs on that single connection.
 */
using System;
using System.Data.SQLite;
using System.IO;

namespace TransmissionManager.DBStore.PluginTransmissionManager
{
    public static class EntityBase
    {
        static readonly string sqlFullName;
        static readonly string pConnectionString;
        static readonly object syncLock;
        static SQLiteConnection pConnection;
        public static string SqlFullName { get { return sqlFullName; } }
        static EntityBase()
        {
            sqlFullName = Path.EnvironmentInfo.Instance.ConfigFolder + @"\" + "PluginTransmissionManager.sqlite";
            syncLock = new object();
            pConnection = null;
            // FailIfMissing=True makes opening throw when the file is absent, Journal
            // Mode=Truncate truncates the rollback journal after each commit, and Synchronous=Full
            // waits for writes to reach the disk.
            pConnectionString = 
            string.Format( "Data Source={0}; Version=3; FailIfMissing=True; Journal Mode=Truncate; Synchronous=Full;",
            sqlFullName );
        }
        public static SQLiteConnection Connection
        {
            get
            {
                lock( syncLock )
                {
                    // The connection is created lazily and reopened whenever its state is not
                    // Open; the lock guards only this step, not later use of the returned
                    // connection.
                    if( pConnection == null )
                        pConnection = new SQLiteConnection( pConnectionString );
                    if( pConnection.State != System.Data.ConnectionState.Open )
                        pConnection.Open();
                    return pConnection;
                }
            }
        }

        public static SQLiteCommand CreateCommand()
        {
           return CreateCommand(null);
        }
        public static SQLiteCommand CreateCommand(SQLiteTransaction transaction)
        {
           SQLiteCommand cmd = Connection.CreateCommand();
           cmd.Transaction = transaction;
           return cmd;
        }
    }

}
