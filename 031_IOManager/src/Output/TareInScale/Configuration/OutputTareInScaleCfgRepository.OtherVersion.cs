/*
 * Reads and writes tare-in-scale configuration rows in the OutputTareInScale table through an
 * IDbCommand supplied by the caller. Create and Update check the lengths of the output number and
 * the scale alias themselves. They then set the SQL, add the three parameters and execute,
 * returning the affected row count. GetItem copies each non-NULL column into a new object.
 */
using System;
using System.Data;
using DBLib;

namespace IO_Manager.Output.TareInScale.Configuration
{
    public class OutputTareInScaleCfgRepository : InstanceRepository<OutputTareInScaleCfg>
    {
        public override string TableName
        {
            get { return "OutputTareInScale"; }
        }

        internal OutputTareInScaleCfgRepository(DispatcherConnection manager) : base(manager)
        {
        }

        public override int Create(OutputTareInScaleCfg item, IDbCommand command)
        {
            // A null item writes nothing and returns 0.
            if (item == null)
                return 0;

            // The limits are checked before any SQL is set. A six-character OutputNumber throws,
            // and the command is left as it was.
            if (item.OutputNumber != null && item.OutputNumber.Length > 5)
                throw new ArgumentException("Max length for OutputNumber is 5");
            if (item.ScaleAlias != null && item.ScaleAlias.Length > 5)
                throw new ArgumentException("Max length for ScaleAlias is 5");
              
            command.CommandText =
                "INSERT INTO [OutputTareInScale] (Instance, OutputNumber, ScaleAlias)  VALUES (@Instance, @OutputNumber, @ScaleAlias)";
            // Cleared before adding so leftover parameters on a reused command are removed. It is
            // cleared again in finally, even on failure.
            command.Parameters.Clear();
            AddParameter(command, "@Instance", item.Instance);
            AddParameter(command, "@OutputNumber", item.OutputNumber);
            AddParameter(command, "@ScaleAlias", item.ScaleAlias);

            try
            {
                return command.ExecuteNonQuery();
            }
            finally
            {
                command.Parameters.Clear();
            }
        }

        protected override OutputTareInScaleCfg GetItem(IDataReader reader)
        {
            var result = new OutputTareInScaleCfg();
            // A NULL column leaves the property at its default. Any other value is cast to string.
            if (reader["Instance"] != DBNull.Value) result.Instance = (string)reader["Instance"];
            if (reader["OutputNumber"] != DBNull.Value) result.OutputNumber = (string)reader["OutputNumber"];
            if (reader["ScaleAlias"] != DBNull.Value) result.ScaleAlias = (string)reader["ScaleAlias"];
            return result;
        }

        public override int Update(OutputTareInScaleCfg item, IDbCommand command)
        {
            if (item == null)
                return 0;

            if (item.OutputNumber != null && item.OutputNumber.Length > 5)
                throw new ArgumentException("Max length for OutputNumber is 5");
            if (item.ScaleAlias != null && item.ScaleAlias.Length > 5)
                throw new ArgumentException("Max length for ScaleAlias is 5");
              
            command.CommandText =
                "UPDATE [OutputTareInScale] SET OutputNumber = @OutputNumber, ScaleAlias = @ScaleAlias WHERE Instance = @Instance";
            command.Parameters.Clear();
            AddParameter(command, "@Instance", item.Instance);
            AddParameter(command, "@OutputNumber", item.OutputNumber);
            AddParameter(command, "@ScaleAlias", item.ScaleAlias);

            try
            {
                return command.ExecuteNonQuery();
            }
            finally
            {
                command.Parameters.Clear();
            }
        }

        private static void AddParameter(IDbCommand command, string name, object value)
        {
            IDbDataParameter parameter = command.CreateParameter();
            parameter.ParameterName = name;
            // Null values go to the database as DBNull.
            parameter.Value = value ?? DBNull.Value;
            command.Parameters.Add(parameter);
        }

        protected override int CheckTable(IDbCommand command)
        {
            // Reports 0 without querying the database.
            return 0;
        }

        protected override int CreateTable(IDbCommand command)
        {
            // Widths match the length checks in Create and Update: 5 for OutputNumber and
            // ScaleAlias, and 20 for the Instance key.
            command.CommandText =
            "CREATE TABLE [OutputTareInScale](Instance NVARCHAR(20) PRIMARY KEY NOT NULL, OutputNumber NVARCHAR(5), ScaleAlias NVARCHAR(5))"; 

            return command.ExecuteNonQuery();
        }
    }
}
