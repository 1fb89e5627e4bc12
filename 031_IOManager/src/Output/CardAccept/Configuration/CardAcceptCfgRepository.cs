/*
 * Stores card-accept configuration rows in the OutputCardAccept table. Create and Update check the
 * output number length, bind each property as a command parameter with null sent as DBNull, run
 * the SQL and return the affected row count. GetItem builds a record from a reader row.
 * CreateTable defines the columns, whose widths mirror the CardAcceptCfg limits.
 */
using System;
using System.Data;

using DBLib;

namespace IO_Manager.Output.CardAccept.Configuration
{
    public class CardAcceptCfgRepository : InstanceRepository<CardAcceptCfg>
    {
        public override String TableName { get { return "OutputCardAccept"; } }

        internal CardAcceptCfgRepository(DispatcherConnection manager)
            : base(manager)
        {
        }

        /// <summary>
        /// Null values become DBNull.Value, so a null property is written as SQL NULL.
        /// </summary>
        private static void AddParameter(IDbCommand command, string name, object value)
        {
            IDbDataParameter parameter = command.CreateParameter();
            parameter.ParameterName = name;
            parameter.Value = value ?? DBNull.Value;
            command.Parameters.Add(parameter);
        }

        public override int Create(CardAcceptCfg item, IDbCommand command)
        {
            // A null item writes nothing and reports 0 affected rows.
            if (item == null)
            {
                return 0;
            }

            if (item.OutputNumber != null && item.OutputNumber.Length > CardAcceptCfg.OutputNumber_Max_Length)
            {
                throw new ArgumentException("Max length for " + "OutputNumber" + " is " + "5");
            }

            // Parameters are cleared before binding and again after execution, so the shared
            // command carries no parameters into its next use.
            command.Parameters.Clear();
            AddParameter(command, "@Instance", item.Instance);
            AddParameter(command, "@OutputNumber", item.OutputNumber);
            AddParameter(command, "@ActivationTimeSec", item.ActivationTimeSec);
            command.CommandText = "INSERT INTO " +
                "[OutputCardAccept] (Instance, OutputNumber, ActivationTimeSec) " +
                " VALUES (@Instance, @OutputNumber, @ActivationTimeSec)";
            int result = command.ExecuteNonQuery();
            command.Parameters.Clear();
            return result;
        }

        protected override CardAcceptCfg GetItem(IDataReader reader)
        {
            CardAcceptCfg item = new CardAcceptCfg();
            // Columns that hold DBNull are skipped, which leaves those properties at their default
            // null.
            if (reader["Instance"] != DBNull.Value) { item.Instance = (String)reader["Instance"]; }
            if (reader["OutputNumber"] != DBNull.Value) { item.OutputNumber = (String)reader["OutputNumber"]; }
            if (reader["ActivationTimeSec"] != DBNull.Value) { item.ActivationTimeSec = GetIntField(reader["ActivationTimeSec"]); }
            return item;
        }

        public override int Update(CardAcceptCfg item, IDbCommand command)
        {
            if (item == null)
            {
                return 0;
            }

            if (item.OutputNumber != null && item.OutputNumber.Length > CardAcceptCfg.OutputNumber_Max_Length)
            {
                throw new ArgumentException("Max length for " + "OutputNumber" + " is " + "5");
            }

            command.Parameters.Clear();
            AddParameter(command, "@Instance", item.Instance);
            AddParameter(command, "@OutputNumber", item.OutputNumber);
            AddParameter(command, "@ActivationTimeSec", item.ActivationTimeSec);
            // Instance is only the WHERE key and is never changed; if no row has that key, 0 is
            // returned.
            command.CommandText = "UPDATE [OutputCardAccept] SET " +
                "OutputNumber = @OutputNumber, " +
                "ActivationTimeSec = @ActivationTimeSec WHERE Instance = @Instance";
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
            // Column widths match Instance_Max_Length and OutputNumber_Max_Length, and
            // ActivationTimeSec is nullable like the property.
            command.CommandText = "CREATE TABLE [OutputCardAccept]" +
                "(Instance NVARCHAR(20) PRIMARY KEY NOT NULL, " +
                "OutputNumber NVARCHAR(5), " +
                "ActivationTimeSec INT)";
            return command.ExecuteNonQuery();
        }
    }
}
