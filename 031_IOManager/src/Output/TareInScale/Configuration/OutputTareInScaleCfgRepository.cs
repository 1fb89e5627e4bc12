/*
 * Stores tare-in-scale rows in the OutputTareInScale table. Create and Update check both short
 * string lengths, bind each property as a parameter with null written as DBNull, run the SQL on
 * the given command and return the affected row count. GetItem maps a reader row back into a
 * record. CreateTable defines columns whose widths mirror the OutputTareInScaleCfg limits.
 */
using System;
using System.Data;

using Log;
using DBLib;

namespace IO_Manager.Output.TareInScale.Configuration
{
    public class OutputTareInScaleCfgRepository : InstanceRepository<OutputTareInScaleCfg>
    {
        public override String TableName { get { return "OutputTareInScale"; } }

        internal OutputTareInScaleCfgRepository(DispatcherConnection manager)
            : base(manager)
        {
        }

        private static void AddParameter(IDbCommand command, string name, object value)
        {
            // Null values become DBNull.Value, so the column stores SQL NULL.
            IDbDataParameter parameter = command.CreateParameter();
            parameter.ParameterName = name;
            parameter.Value = value ?? DBNull.Value;
            command.Parameters.Add(parameter);
        }

        public override int Create(OutputTareInScaleCfg item, IDbCommand command)
        {
            // A null item writes nothing and returns 0.
            if (item == null)
            {
                return 0;
            }

            if (item.OutputNumber != null && item.OutputNumber.Length > OutputTareInScaleCfg.OutputNumber_Max_Length)
            {
                throw new ArgumentException("Max length for " + "OutputNumber" + " is " + "5");
            }

            // Both limits are checked before the command is touched, so an over-long value throws
            // with no parameters bound.
            if (item.ScaleAlias != null && item.ScaleAlias.Length > OutputTareInScaleCfg.ScaleAlias_Max_Length)
            {
                throw new ArgumentException("Max length for " + "ScaleAlias" + " is " + "5");
            }

            // Parameters are cleared before and after, so the shared command keeps none between
            // calls.
            command.Parameters.Clear();
            AddParameter(command, "@Instance", item.Instance);
            AddParameter(command, "@OutputNumber", item.OutputNumber);
            AddParameter(command, "@ScaleAlias", item.ScaleAlias);
            command.CommandText = "INSERT INTO " +
                "[OutputTareInScale] (Instance, OutputNumber, ScaleAlias) " +
                " VALUES (@Instance, @OutputNumber, @ScaleAlias)";
            int result = command.ExecuteNonQuery();
            command.Parameters.Clear();
            return result;
        }

        protected override OutputTareInScaleCfg GetItem(IDataReader reader)
        {
            OutputTareInScaleCfg item = new OutputTareInScaleCfg();
            // Columns that hold DBNull are skipped. Values pass through the property setters, so
            // the Instance and OutputNumber length checks also run on load.
            if (reader["Instance"] != DBNull.Value) { item.Instance = (String)reader["Instance"]; }
            if (reader["OutputNumber"] != DBNull.Value) { item.OutputNumber = (String)reader["OutputNumber"]; }
            if (reader["ScaleAlias"] != DBNull.Value) { item.ScaleAlias = (String)reader["ScaleAlias"]; }
            return item;
        }

        public override int Update(OutputTareInScaleCfg item, IDbCommand command)
        {
            if (item == null)
            {
                return 0;
            }

            if (item.OutputNumber != null && item.OutputNumber.Length > OutputTareInScaleCfg.OutputNumber_Max_Length)
            {
                throw new ArgumentException("Max length for " + "OutputNumber" + " is " + "5");
            }

            if (item.ScaleAlias != null && item.ScaleAlias.Length > OutputTareInScaleCfg.ScaleAlias_Max_Length)
            {
                throw new ArgumentException("Max length for " + "ScaleAlias" + " is " + "5");
            }

            command.Parameters.Clear();
            AddParameter(command, "@Instance", item.Instance);
            AddParameter(command, "@OutputNumber", item.OutputNumber);
            AddParameter(command, "@ScaleAlias", item.ScaleAlias);
            // Instance is only matched, never changed; with no matching row the result is 0.
            command.CommandText = "UPDATE [OutputTareInScale] SET " +
                "OutputNumber = @OutputNumber, " +
                "ScaleAlias = @ScaleAlias WHERE Instance = @Instance";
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
            // Instance is the primary key, so creating a second row with an existing Instance
            // fails in the database.
            command.CommandText = "CREATE TABLE [OutputTareInScale]" +
                "(Instance NVARCHAR(20) PRIMARY KEY NOT NULL, " +
                "OutputNumber NVARCHAR(5), " +
                "ScaleAlias NVARCHAR(5))";
            return command.ExecuteNonQuery();
        }
    }
}
