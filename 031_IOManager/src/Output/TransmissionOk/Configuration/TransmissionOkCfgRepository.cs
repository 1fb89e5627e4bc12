/*
 * Maps TransmissionOkCfg records to the OutputTransmissionOperationOk table through parameterized
 * INSERT and UPDATE commands, and rebuilds records from data readers. A shared helper turns nulls
 * into DBNull, so unset fields are stored as SQL NULL. The caller supplies the command object. The
 * parameter list is cleared before and after each statement so the same command can be reused.
 */
using System;
using System.Data;
using DBLib;
using ManagedFramework.Utility;
using Log;

namespace IO_Manager.Output.TransmissionOk.Configuration
{
    public class TransmissionOkCfgRepository : InstanceRepository<TransmissionOkCfg>
    {
        public override string TableName { get { return "OutputTransmissionOperationOk"; } }

        internal TransmissionOkCfgRepository(DispatcherConnection manager)
            : base(manager)
        {

        }

        /// <summary>
        /// Maps a null value to DBNull.Value, because a parameter left as null is not sent as SQL
        /// NULL. An empty output number is stored as an empty string, not as NULL.
        /// </summary>
        private static void AddParameter(IDbCommand command, string name, object value)
        {
            IDbDataParameter parameter = command.CreateParameter();
            parameter.ParameterName = name;
            parameter.Value = value ?? DBNull.Value;
            command.Parameters.Add(parameter);
        }

        public override int Create(TransmissionOkCfg item, IDbCommand command)
        {
            // A null item writes nothing and reports 0 affected rows.
            if (item == null)
                return 0;

            // Repeats the entity setter's length check, so that an over-long number is rejected
            // before any SQL runs.
            if (item.OutputNumber != null && item.OutputNumber.Length > TransmissionOkCfg.OutputNumber_Max_Length)
                throw new ArgumentException("Max length for OutputNumber is 5");

            command.CommandText = "INSERT INTO [OutputTransmissionOperationOk] (Instance, OutputNumber, ActivationTimeSec)  VALUES (@Instance, @OutputNumber, @ActivationTimeSec)";
            command.Parameters.Clear();
            AddParameter(command, "@Instance", item.Instance);
            AddParameter(command, "@OutputNumber", item.OutputNumber);
            AddParameter(command, "@ActivationTimeSec", item.ActivationTimeSec);

            // Returns the provider's affected-row count, which is 1 for a successful single-row
            // insert.
            int result = command.ExecuteNonQuery();
            command.Parameters.Clear();
            return result;
        }
        protected override TransmissionOkCfg GetItem(IDataReader reader)
        {
            TransmissionOkCfg item = new TransmissionOkCfg();

            // Each column is copied only when it is not DBNull. A NULL column leaves that property
            // at its default of null.
            if (reader["Instance"] != DBNull.Value) item.Instance = (string)reader["Instance"];
            if (reader["OutputNumber"] != DBNull.Value) item.OutputNumber = (string)reader["OutputNumber"];
            if (reader["ActivationTimeSec"] != DBNull.Value) item.ActivationTimeSec = GetIntField(reader["ActivationTimeSec"]);
            return item;
        }

        public override int Update(TransmissionOkCfg item, IDbCommand command)
        {
            if (item == null)
                return 0;

            if (item.OutputNumber != null && item.OutputNumber.Length > TransmissionOkCfg.OutputNumber_Max_Length)
                throw new ArgumentException("Max length for OutputNumber is 5");

            // Keyed on Instance. When no row has that key, nothing changes and the method returns
            // 0.
            command.CommandText = "UPDATE [OutputTransmissionOperationOk] SET OutputNumber = @OutputNumber, ActivationTimeSec = @ActivationTimeSec WHERE Instance = @Instance";
            command.Parameters.Clear();
            AddParameter(command, "@OutputNumber", item.OutputNumber);
            AddParameter(command, "@ActivationTimeSec", item.ActivationTimeSec);
            AddParameter(command, "@Instance", item.Instance);

            int result = command.ExecuteNonQuery();
            command.Parameters.Clear();
            return result;
        }

        /// <summary>
        /// Always returns 0 without querying the database.
        /// </summary>
        protected override int CheckTable(IDbCommand command)
        {
            return 0;
        }

        protected override int CreateTable(IDbCommand command)
        {
            // Column sizes match the entity's max-length constants. Instance is the primary key,
            // so a second insert with the same key fails.
            command.CommandText = "CREATE TABLE [OutputTransmissionOperationOk](Instance NVARCHAR(20) PRIMARY KEY NOT NULL, " +
                "OutputNumber NVARCHAR(5), " +
                "ActivationTimeSec INT" +
                ")";

            return command.ExecuteNonQuery();
        }
    }
}
