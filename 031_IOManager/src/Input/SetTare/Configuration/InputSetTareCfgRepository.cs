/*
 * Reads and writes rows of the InputSetTare table through commands passed in by the caller. Create
 * and Update repeat the item's length limits, bind named parameters through AddParameter and
 * return ExecuteNonQuery's row count. GetItem turns a reader row back into an item.
 */
using System;
using System.Data;

using DBLib;
using DesignPatterns;

namespace IO_Manager.Input.SetTare.Configuration
{
	public class InputSetTareCfgRepository : InstanceRepository<InputSetTareCfg>
    {
        #region Properties
        public override string TableName
		{
			get { return "InputSetTare"; }
		}
		#endregion

        internal InputSetTareCfgRepository(DispatcherConnection manager)
            : base(manager)
        {
        }
		
		private static void AddParameter(IDbCommand command, string name, string value)
		{
			IDbDataParameter parameter = command.CreateParameter();
			parameter.ParameterName = name;
			// A null string is sent as DBNull.Value so that the column is stored as NULL.
			parameter.Value = (object)value ?? DBNull.Value;
			command.Parameters.Add(parameter);
		}
		
		public override int Create(InputSetTareCfg item, IDbCommand command)
		{
			// A null item writes nothing and reports 0 rows.
			if (item == null)
				return 0;
			if (item.InputNumber != null && item.InputNumber.Length > InputSetTareCfg.InputNumber_Max_Length)
			{
                throw new ArgumentException("Max length for InputNumber is " + InputSetTareCfg.InputNumber_Max_Length.ToString());
			}
			if (item.ScaleAlias != null && item.ScaleAlias.Length > InputSetTareCfg.ScaleAlias_Max_Length)
			{
				throw new ArgumentException("Max length for ScaleAlias is " + InputSetTareCfg.ScaleAlias_Max_Length.ToString());
			}
			// The caller's command may still hold parameters from earlier use, so they are cleared
			// before binding and again after executing.
			command.Parameters.Clear();
			command.CommandText = "INSERT INTO [InputSetTare] (Instance, InputNumber, ScaleAlias)"
                + "  VALUES (@Instance, @InputNumber, @ScaleAlias)";
			AddParameter(command, "@Instance", item.Instance);
			AddParameter(command, "@InputNumber", item.InputNumber);
			AddParameter(command, "@ScaleAlias", item.ScaleAlias);
			int result = command.ExecuteNonQuery();
			command.Parameters.Clear();
			return result;
		}
		
		protected override InputSetTareCfg GetItem(IDataReader reader)
		{
            InputSetTareCfg result = new InputSetTareCfg();
			// DBNull columns are skipped and the property stays null. Other values pass through
			// the setters and their length checks.
			if (reader["Instance"] != DBNull.Value)
				result.Instance = (string)reader["Instance"];
			if (reader["InputNumber"] != DBNull.Value)
				result.InputNumber = (string)reader["InputNumber"];
			if (reader["ScaleAlias"] != DBNull.Value)
				result.ScaleAlias = (string)reader["ScaleAlias"];
			return result;
		}
		
		public override int Update(InputSetTareCfg item, IDbCommand command)
		{
			if (item == null)
				return 0;
			if (item.InputNumber != null && item.InputNumber.Length > InputSetTareCfg.InputNumber_Max_Length)
			{
                throw new ArgumentException("Max length for InputNumber is " + InputSetTareCfg.InputNumber_Max_Length.ToString());
			}
			if (item.ScaleAlias != null && item.ScaleAlias.Length > InputSetTareCfg.ScaleAlias_Max_Length)
			{
				throw new ArgumentException("Max length for ScaleAlias is " + InputSetTareCfg.ScaleAlias_Max_Length.ToString());
			}
			command.Parameters.Clear();
			// Instance serves only as the WHERE key. If no row has that Instance, the result is 0.
			command.CommandText = 
                "UPDATE [InputSetTare] SET InputNumber = @InputNumber, ScaleAlias = @ScaleAlias"
                + " WHERE Instance = @Instance";
			AddParameter(command, "@Instance", item.Instance);
			AddParameter(command, "@InputNumber", item.InputNumber);
			AddParameter(command, "@ScaleAlias", item.ScaleAlias);
			int result = command.ExecuteNonQuery();
			command.Parameters.Clear();
			return result;
		}
		
		protected override int CheckTable(IDbCommand command)
		{
			return 0;
		}
		
		protected override int CreateTable(IDbCommand command)
		{
			// Instance is the primary key, so a second row with the same Instance cannot be
			// inserted.
			command.CommandText = "CREATE TABLE [InputSetTare](Instance NVARCHAR(20) PRIMARY KEY NOT NULL"
                + ", InputNumber NVARCHAR(5), ScaleAlias NVARCHAR(5))";
			return command.ExecuteNonQuery();
		}
	}
}
