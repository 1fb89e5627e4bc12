/*
 * Reads and writes rows of the AccessLevel table through the DispatcherConnection passed to the
 * constructor. Each public database method takes a command from that connection, runs one SQL
 * statement and passes the command to Close in a finally block, so Close runs even if the
 * statement throws. Rows are mapped to AccessLevel objects by GetItem, and values are sent as
 * named parameters built by AddParameter.
 */
using System;
using System.Collections.Generic;
using System.Data;
using DBLib;

namespace AccessLvl.Configuration
{
    public class Repository
    {
	    private readonly DispatcherConnection pConnectionManager;
		
		public Repository( DispatcherConnection manager ) 
		{
			this.pConnectionManager = manager;
		}
        
        public AccessLevel GetItem(IDataReader reader)
		{
            // Maps the reader's current row by column name; the reader must already be positioned
            // by Read.
            var o = new AccessLevel();{
			o.Instance = Utility.GetStringField(reader["Instance"]);
			o.Password2 = Utility.GetStringField(reader["Password2"]);
			o.Password3 = Utility.GetStringField(reader["Password3"]);
            o.Password4 = Utility.GetStringField(reader["Password4"]);
			o.Enabled = Utility.GetBoolField(reader["Enabled"]);
			o.StartLevel = Utility.GetIntField(reader["StartLevel"]);
            o.PermitEmptyPassword = Utility.GetBoolField(reader["PermitEmptyPassword"]);
		  }
			return o;		}
				public int Count()
		{
			var command = this.pConnectionManager.CreateCommand();
			try
			{
				command.CommandText = "SELECT COUNT(*) FROM AccessLevel";
				// ExecuteScalar returns an object, so Convert.ToInt32 turns the COUNT result into
				// an int.
				return Convert.ToInt32(command.ExecuteScalar());
			}
			finally
			{
				this.pConnectionManager.Close(command);
			}
		}

        public int CreateDefaultInstance()
        {
            // Inserts a row with Instance "SingleInstance", empty passwords for levels 2 to 4,
            // Enabled false, StartLevel 1 and PermitEmptyPassword false, and returns the affected
            // row count, which is 1 when the insert succeeds.
            return Create("SingleInstance", string.Empty, string.Empty, string.Empty, false, 1, false);
        }

        private static void AddParameter(IDbCommand command, string name, object value)
        {
            IDbDataParameter parameter = command.CreateParameter();
            parameter.ParameterName = name;
            // A null value, such as a bool? without a value passed to Create, is sent as
            // DBNull.Value so the column is stored as NULL.
            parameter.Value = value ?? DBNull.Value;
            command.Parameters.Add(parameter);
        }

        private int Create(
            string Instance, 
            string Password2, 
            string Password3, 
            string Password4, 
            bool? Enabled,
            int? StartLevel, 
            bool? PermitEmptyPassword)
        {
        IDbCommand command = this.pConnectionManager.CreateCommand();
			try
			{

				command.CommandText = 
					"INSERT INTO [AccessLevel] (" +
					"Instance, " +
					"Password2, " +
					"Password3, " +
                    "Password4, " +
					"Enabled, " +
					"StartLevel, " +
                    "PermitEmptyPassword) " +
					"VALUES (@Instance, @Password2, @Password3, @Password4, @Enabled, @StartLevel, @PermitEmptyPassword)";
				AddParameter(command, "@Instance", Instance);
				AddParameter(command, "@Password2", Password2);
				AddParameter(command, "@Password3", Password3);
				AddParameter(command, "@Password4", Password4);
				AddParameter(command, "@Enabled", Enabled);
				AddParameter(command, "@StartLevel", StartLevel);
				AddParameter(command, "@PermitEmptyPassword", PermitEmptyPassword);
				return command.ExecuteNonQuery();
			}
			finally
			{
				this.pConnectionManager.Close(command);
			}
		}
		
		private List<AccessLevel> ToList(IDbCommand command)
		{
			var lstAccessLevel = new List<AccessLevel>();

			// Any text already on the command is replaced, so this overload always reads the whole
			// table.
			command.CommandText = "SELECT * FROM AccessLevel";
			using(IDataReader reader = command.ExecuteReader())
			{
				while(reader.Read())
				{
					lstAccessLevel.Add(this.GetItem(reader));
				}
			}

            // An empty table yields null rather than an empty list, so callers must check for
            // null.
            return lstAccessLevel.Count > 0 ? lstAccessLevel : null;
		}

		public List<AccessLevel> ToList()
		{
			var connection = this.pConnectionManager.CreateCommand();
			try
			{
				return this.ToList(connection);
			}
			finally
			{
				this.pConnectionManager.Close(connection);
			}
		}

        public int Update(AccessLevel item)
		{
			var command = this.pConnectionManager.CreateCommand();
			try
			{
				command.CommandText = 
					"UPDATE [AccessLevel] " + 
					"SET Password2 = @Password2, Password3 = @Password3, Password4 = @Password4, Enabled = @Enabled, " +
					"StartLevel = @StartLevel, PermitEmptyPassword = @PermitEmptyPassword " +
					"WHERE Instance = @Instance";
				AddParameter(command, "@Password2", item.Password2);
				AddParameter(command, "@Password3", item.Password3);
				AddParameter(command, "@Password4", item.Password4);
				AddParameter(command, "@Enabled", item.Enabled);
				AddParameter(command, "@StartLevel", item.StartLevel);
				AddParameter(command, "@PermitEmptyPassword", item.PermitEmptyPassword);
				AddParameter(command, "@Instance", item.Instance);
				return command.ExecuteNonQuery();
			}
			finally
			{
				this.pConnectionManager.Close(command);
			}
		}
	}
}
