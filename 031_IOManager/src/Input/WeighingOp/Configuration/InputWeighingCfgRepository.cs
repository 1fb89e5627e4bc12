/*
 * Reads and writes InputWeighingCfg rows in InputWeighingOperation through a command supplied by
 * the caller. Create and Update re-check the InputNumber length and bind values through
 * AddParameter. They clear the command's parameters before and after executing, so the command can
 * be reused. GetItem maps a reader row into an InputWeighingCfg, and CreateTable defines columns
 * sized to the class's length limits.
 */
using System;
using System.Data;

namespace IO_Manager.Input.WeighingOp.Configuration
{
	using DBLib;

	public class InputWeighingCfgRepository : InstanceRepository<InputWeighingCfg>
	{
		public override string TableName
		{
			get
			{
				return "InputWeighingOperation";
			}
		}

		/// <param name="manager"></param>
		internal InputWeighingCfgRepository(DispatcherConnection manager)
			: base(manager)
		{
		}

		public override int Create(InputWeighingCfg item, IDbCommand command)
		{
			// A null item writes nothing and reports 0 affected rows.
			if (item == null)
			{
				return 0;
			}

			if (item.InputNumber != null && item.InputNumber.Length > InputWeighingCfg.InputNumber_Max_Length)
			{
				throw new ArgumentException(string.Format("Max length for InputNumber is {0}", InputWeighingCfg.InputNumber_Max_Length));
			}

			// Instance is the primary key, so inserting a duplicate Instance fails in the database
			// and the exception propagates.
			command.CommandText = "INSERT INTO [InputWeighingOperation] (Instance, InputNumber) " +
											" VALUES (@Instance, @InputNumber)";
			command.Parameters.Clear();
			AddParameter(command, "@Instance", item.Instance);
			AddParameter(command, "@InputNumber", item.InputNumber);
			int result = command.ExecuteNonQuery();
			command.Parameters.Clear();
			return result;

		}

		protected override InputWeighingCfg GetItem(IDataReader reader)
		{
			InputWeighingCfg item = new InputWeighingCfg();

			if (reader["Instance"] != DBNull.Value)
			{
				// Assigning through the setters applies the length checks to stored data. DBNull
				// leaves the property null.
				item.Instance = (string)reader["Instance"];
			}

			if (reader["InputNumber"] != DBNull.Value)
			{
				item.InputNumber = (string)reader["InputNumber"];
			}

			return item;
		}

		public override int Update(InputWeighingCfg item, IDbCommand command)
		{
			if (item == null)
			{
				return 0;
			}

			if (item.InputNumber != null && item.InputNumber.Length > InputWeighingCfg.InputNumber_Max_Length)
			{
				throw new ArgumentException(string.Format("Max length for InputNumber is {0}", InputWeighingCfg.InputNumber_Max_Length));
			}

			// Only InputNumber changes, and Instance selects the row. With no match,
			// ExecuteNonQuery returns 0 and nothing is written.
			command.CommandText = "UPDATE [InputWeighingOperation] SET InputNumber = @InputNumber WHERE Instance = @Instance";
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
			command.CommandText = "CREATE TABLE [InputWeighingOperation](" +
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
