/*
 * Reads and writes InputTxCfg rows in InputTxOperation through a command supplied by the caller.
 * Create and Update re-check the InputNumber length and bind values as parameters through
 * AddParameter. They clear the command's parameters before and after executing, so the same
 * command can be reused. GetItem maps a reader row back into an InputTxCfg, and CreateTable
 * defines columns whose sizes match the class's length limits.
 */
using System;
using System.Data;

namespace IO_Manager.Input.RequestTx.Configuration
{
	using DBLib;

	public class InputTxCfgRepository : InstanceRepository<InputTxCfg>
	{
		public override string TableName
		{
			get
			{
				return "InputTxOperation";
			}
		}

		/// <param name="manager"></param>
		internal InputTxCfgRepository(DispatcherConnection manager)
			: base(manager)
		{
		}

		public override int Create(InputTxCfg item, IDbCommand command)
		{
			// A null item writes nothing and reports 0 affected rows.
			if (item == null)
			{
				return 0;
			}

			if (item.InputNumber != null && item.InputNumber.Length > InputTxCfg.InputNumber_Max_Length)
			{
				throw new ArgumentException(string.Format("Max length for InputNumber is {0}", InputTxCfg.InputNumber_Max_Length));
			}
			// Instance is the primary key, so inserting a second row with the same Instance fails
			// in the database and the exception reaches the caller.
			command.CommandText = "INSERT INTO [InputTxOperation] (Instance, InputNumber) " +
											" VALUES (@Instance, @InputNumber)";
			command.Parameters.Clear();
			AddParameter(command, "@Instance", item.Instance);
			AddParameter(command, "@InputNumber", item.InputNumber);
			int result = command.ExecuteNonQuery();
			command.Parameters.Clear();
			return result;
		}

		protected override InputTxCfg GetItem(IDataReader reader)
		{
			InputTxCfg item = new InputTxCfg();

			if (reader["Instance"] != DBNull.Value)
			{
				// Assigning through the setters applies the length checks to stored data. A DBNull
				// column leaves the property null.
				item.Instance = (string)reader["Instance"];
			}

			if (reader["InputNumber"] != DBNull.Value)
			{
				item.InputNumber = (string)reader["InputNumber"];
			}

			return item;
		}

		public override int Update(InputTxCfg item, IDbCommand command)
		{
			if (item == null)
			{
				return 0;
			}

			if (item.InputNumber != null && item.InputNumber.Length > InputTxCfg.InputNumber_Max_Length)
			{
				throw new ArgumentException(string.Format("Max length for InputNumber is {0}", InputTxCfg.InputNumber_Max_Length));
			}
			// Only InputNumber changes, and Instance selects the row. If no row matches,
			// ExecuteNonQuery returns 0.
			command.CommandText = "UPDATE [InputTxOperation] SET InputNumber = @InputNumber WHERE Instance = @Instance";
			command.Parameters.Clear();
			AddParameter(command, "@InputNumber", item.InputNumber);
			AddParameter(command, "@Instance", item.Instance);
			int result = command.ExecuteNonQuery();
			command.Parameters.Clear();
			return result;
		}

		protected override int CheckTable(IDbCommand command)
		{
			// Reports 0 without querying the database.
			return 0;
		}

		protected override int CreateTable(IDbCommand command)
		{
			command.CommandText = "CREATE TABLE [InputTxOperation](" +
									"Instance NVARCHAR(20) PRIMARY KEY NOT NULL, " +
									"InputNumber NVARCHAR(5)" +
									")";
			return command.ExecuteNonQuery();
		}

		private static void AddParameter(IDbCommand command, string name, string value)
		{
			IDbDataParameter parameter = command.CreateParameter();
			parameter.ParameterName = name;
			// A null string is bound as DBNull.Value, so it is stored as SQL NULL.
			parameter.Value = (object)value ?? DBNull.Value;
			command.Parameters.Add(parameter);
		}
	}
}
