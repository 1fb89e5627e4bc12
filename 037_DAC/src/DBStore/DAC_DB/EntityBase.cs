/*
 * Supplies one lazily opened SQLite connection to the plugin database file in the configuration
 * folder, shared by every repository, and creates commands on it. Connection builds the connection
 * on first use and reopens it whenever it is not open. The lock stops two threads from creating or
 * opening it at the same time.
 */
using System;
using Path;
using System.Data.SQLite;
using System.Data;
using System.Windows.Forms;


namespace DAC.DBStore.DAC_DB
{
    public static class EntityBase
    {
        public static readonly string SQLFullName = EnvironmentInfo.Instance.ConfigFolder + "\\PluginCbDAC.sqlite";
  
        public static string ConnectionString { get; set; }

    
		
		static EntityBase() 
		{
			// FailIfMissing makes opening throw when the file is absent instead of creating an
			// empty database.
			ConnectionString = string.Format("Data Source={0}; Version=3; FailIfMissing=True; Journal Mode=Truncate; Synchronous=Full; Foreign_Keys=True;", SQLFullName);
		}

      


		static SQLiteConnection pConnection = null;
		private static readonly object syncLock = new Object();

        public static SQLiteConnection Connection
		{
			get
			{
				lock (syncLock)
				{
					if (pConnection == null)
					{
						pConnection = new SQLiteConnection(ConnectionString);
					}
					if (pConnection.State != ConnectionState.Open)
					{
						pConnection.Open();
					}

					return pConnection;
				}
			}
		}

		/// <summary>
		/// Creates a Command based for the given Transaction.
		/// If transaction passed in is null, it simply create a command for Connection.
		/// </summary>
		public static SQLiteCommand CreateCommand(SQLiteTransaction transaction)
		{
			SQLiteCommand command = Connection.CreateCommand();
			command.Transaction = transaction;
			return command;
		}
	}
}
