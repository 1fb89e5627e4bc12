/*
 * Reads and writes dosing configuration rows in the OutputScaleDosing table through an IDbCommand
 * supplied by the caller. Create and Update set the SQL text, fill the parameters through
 * AddParameters and execute, returning the affected row count. GetItem maps a reader row back to
 * an object. CreateTable defines the columns with the widths that the configuration setters
 * enforce.
 */
using System;
using System.Data;
using DBLib;

namespace IO_Manager.Output.ScaleDosing.Configuration
{
    public class OutputScaleDosingCfgRepository : InstanceRepository<OutputScaleDosingCfg>
    {
        public override string TableName
        {
            get { return "OutputScaleDosing"; }
        }

        internal OutputScaleDosingCfgRepository(DispatcherConnection manager)
            : base(manager)
        {

        }

        public override int Create(OutputScaleDosingCfg item, IDbCommand command)
        {
            // A null item or command writes nothing and returns 0 rather than throwing.
            if ((item == null) || (command == null))
                return 0;

            command.CommandText =
                "INSERT INTO [OutputScaleDosing] (Instance, ScaleAlias, SlowPercentage, OutputWorkNumber, OutputSlowNumber, OutputFastNumber) " +
                "VALUES (@Instance, @ScaleAlias, @SlowPercentage, @OutputWorkNumber, @OutputSlowNumber, @OutputFastNumber)";
            AddParameters(item, command);

            try
            {
                return command.ExecuteNonQuery();
            }
            finally
            {
                // Clearing in finally leaves the command without parameters even when the insert
                // throws, for example on a duplicate Instance key.
                command.Parameters.Clear();
            }
        }

        /// <summary>
        /// Values go through the property setters, so the length checks also apply on read. A NULL
        /// SlowPercentage column becomes 0.
        /// </summary>
        protected override OutputScaleDosingCfg GetItem(IDataReader reader)
        {
            return new OutputScaleDosingCfg
            {
                Instance = Utility.GetStringField(reader["Instance"]),
                ScaleAlias = Utility.GetStringField(reader["ScaleAlias"]),
                SlowPercentage = Utility.GetIntField(reader["SlowPercentage"]) ?? 0,
                OutputWorkNumber = Utility.GetStringField(reader["OutputWorkNumber"]),
                OutputSlowNumber = Utility.GetStringField(reader["OutputSlowNumber"]),
                OutputFastNumber = Utility.GetStringField(reader["OutputFastNumber"])
            };
        }

        public override int Update(OutputScaleDosingCfg item, IDbCommand command)
        {
            if ((item == null) || (command == null))
                return 0;

            // Instance is only the match key, so Update cannot rename a row. An Instance with no
            // matching row affects 0 rows and returns 0.
            command.CommandText =
                "UPDATE [OutputScaleDosing] SET ScaleAlias = @ScaleAlias, SlowPercentage = @SlowPercentage, OutputWorkNumber = @OutputWorkNumber, " +
                "OutputSlowNumber = @OutputSlowNumber, OutputFastNumber = @OutputFastNumber " +
                "WHERE Instance = @Instance";
            AddParameters(item, command);

            try
            {
                return command.ExecuteNonQuery();
            }
            finally
            {
                command.Parameters.Clear();
            }
        }

        private static void AddParameters(OutputScaleDosingCfg item, IDbCommand command)
        {
            // Cleared first so that parameters left on a reused command do not mix with the new
            // ones.
            command.Parameters.Clear();
            AddParameter(command, "@Instance", item.Instance);
            AddParameter(command, "@ScaleAlias", item.ScaleAlias);
            // SlowPercentage is an int, so it is never null and is always sent as a number.
            AddParameter(command, "@SlowPercentage", item.SlowPercentage);
            AddParameter(command, "@OutputWorkNumber", item.OutputWorkNumber);
            AddParameter(command, "@OutputSlowNumber", item.OutputSlowNumber);
            AddParameter(command, "@OutputFastNumber", item.OutputFastNumber);
        }

        private static void AddParameter(IDbCommand command, string name, object value)
        {
            IDbDataParameter parameter = command.CreateParameter();
            parameter.ParameterName = name;
            // Null strings are sent as DBNull, so those columns are stored as NULL.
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
            command.CommandText =
            "CREATE TABLE [OutputScaleDosing](Instance NVARCHAR(20) PRIMARY KEY NOT NULL, ScaleAlias NVARCHAR(5), SlowPercentage INT, " +
            "OutputWorkNumber NVARCHAR(5), OutputSlowNumber NVARCHAR(5), OutputFastNumber NVARCHAR(5))"; 

            return command.ExecuteNonQuery();
        }
    }
}
