/*
 * Maps EvdelixDoneCfg objects to rows of an SQL table with the columns Instance, OutputNumber and
 * ActivationTimeSec. It supplies the insert, update, row-reading and table-creation statements
 * that the InstanceRepository base calls. Create and Update both answer a null item with 0
 * affected rows and recheck the OutputNumber length. They then share setParameters, so the same
 * three named parameters feed either statement. GetItem rebuilds an object from a reader row, and
 * any DBNull column stays at the object's default. CheckTable performs no check and returns 0.
 */
using System;

using System.Data;

using DBLib;

namespace IO_Manager.Output.EvdelixDone.Configuration
{
    /// <summary>
    /// Stores the configuration in table OutputEvdelixOperationOk, keyed by Instance.
    /// </summary>
    public class EvdelixDoneCfgRepository : InstanceRepository<EvdelixDoneCfg>
    {
        public override string TableName
        {
            get { return "OutputEvdelixOperationOk"; }
        }

        internal EvdelixDoneCfgRepository(DispatcherConnection manager)
            : base(manager)
        {
        }

        public override int Create(EvdelixDoneCfg item, IDbCommand command)
        {
            if (item == null)
                return 0;

            // This is the same limit as the property setter and the NVARCHAR(5) column, so a
            // longer value throws before any SQL runs.
            if (item.OutputNumber != null && item.OutputNumber.Length > EvdelixDoneCfg.OutputNumber_Max_Length)
                throw new ArgumentException(string.Format("Max length for OutputNumber is {0}", EvdelixDoneCfg.OutputNumber_Max_Length));

            // The command's existing parameters are cleared and rebound by setParameters straight
            // after this, so a reused command carries nothing from earlier calls.
            command.CommandText = "INSERT INTO [OutputEvdelixOperationOk] (Instance, OutputNumber, ActivationTimeSec)  VALUES (@Instance, @OutputNumber, @ActivationTimeSec)";
            setParameters(item, command);
            return command.ExecuteNonQuery();
        }

        protected override EvdelixDoneCfg GetItem(IDataReader reader)
        {
            EvdelixDoneCfg tmpItem = new EvdelixDoneCfg();
            if (reader["Instance"] != DBNull.Value)
                tmpItem.Instance = (string)reader["Instance"];
            if (reader["OutputNumber"] != DBNull.Value)
                tmpItem.OutputNumber = (string)reader["OutputNumber"];
            if (reader["ActivationTimeSec"] != DBNull.Value)
                tmpItem.ActivationTimeSec = this.GetIntField(reader["ActivationTimeSec"]);
            return tmpItem;
        }

        public override int Update(EvdelixDoneCfg item, IDbCommand command)
        {
            if (item == null)
                return 0;

            if (item.OutputNumber != null && item.OutputNumber.Length > EvdelixDoneCfg.OutputNumber_Max_Length)
                throw new ArgumentException(string.Format("Max length for OutputNumber is {0}", EvdelixDoneCfg.OutputNumber_Max_Length));

            // Instance only selects the row and cannot be changed by Update. If no row has that
            // Instance, ExecuteNonQuery returns 0.
            command.CommandText = "UPDATE [OutputEvdelixOperationOk] SET OutputNumber = @OutputNumber, ActivationTimeSec = @ActivationTimeSec WHERE Instance = @Instance";
            setParameters(item, command);
            return command.ExecuteNonQuery();
        }

        protected override int CheckTable(IDbCommand command)
        {
            return 0;
        }

        protected override int CreateTable(IDbCommand command)
        {
            // The column sizes match Instance_Max_Length 20 and OutputNumber_Max_Length 5. Because
            // Instance is the primary key, a second Create with the same key fails in the
            // database.
            command.CommandText = "CREATE TABLE [OutputEvdelixOperationOk](Instance NVARCHAR(20) PRIMARY KEY NOT NULL, OutputNumber NVARCHAR(5), ActivationTimeSec INT)";
            return command.ExecuteNonQuery();
        }

        private static void setParameters(EvdelixDoneCfg item, IDbCommand command)
        {
            // Clearing first lets one command object be reused across calls without duplicate
            // parameter names.
            command.Parameters.Clear();
            addParameter(command, "@Instance", item.Instance);
            addParameter(command, "@OutputNumber", item.OutputNumber);
            addParameter(command, "@ActivationTimeSec", item.ActivationTimeSec);
        }

        private static void addParameter(IDbCommand command, string name, object value)
        {
            IDbDataParameter tmpParameter = command.CreateParameter();
            tmpParameter.ParameterName = name;
            // Null is mapped to DBNull.Value, so a null ActivationTimeSec or OutputNumber is
            // written as SQL NULL.
            tmpParameter.Value = value ?? DBNull.Value;
            command.Parameters.Add(tmpParameter);
        }
    }
}
