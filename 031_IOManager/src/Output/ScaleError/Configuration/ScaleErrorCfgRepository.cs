/*
 * Maps the scale-error configuration to the OutputScaleError table: an Instance key of up to 20
 * characters, an OutputNumber of up to 5 and an integer ActivationTimeSec. Create and Update check
 * the output number length, rebuild the passed command's SQL and parameters, and return the
 * affected row count. GetItem rebuilds one configuration from a reader row. Table creation and the
 * table check override the base repository.
 */
using System;
using DBLib;
using System.Data;
using Log;
using DBLib.DataManager;
using System.Windows.Forms;
using ManagedFramework.Utility;

namespace IO_Manager.Output.ScaleError.Configuration
{
    public class ScaleErrorCfgRepository : InstanceRepository<ScaleErrorCfg>
    {
        // public //

        //------------------------------------------------------------------------
        // TableName
        //
        //------------------------------------------------------------------------
        public override string TableName
        {
            get
            {
                return "OutputScaleError";
            }
        }

        // internal //

        //------------------------------------------------------------------------
        // ScaleErrorCfgRepository
        //      Konstruktor
        //------------------------------------------------------------------------
        internal ScaleErrorCfgRepository(DispatcherConnection manager)
            : base(manager)
        {
        }

        //------------------------------------------------------------------------
        // Create
        //
        //------------------------------------------------------------------------
        public override int Create(ScaleErrorCfg item, IDbCommand command)
        {
            // A null item writes nothing and reports zero rows.
            if (item == null)
                return 0;

            // Rejected before the SQL is built, so the database is not touched. A null number
            // skips the check and is stored as NULL.
            if (item.OutputNumber != null && item.OutputNumber.Length > ScaleErrorCfg.OutputNumber_Max_Length)
                throw new ArgumentException("Max length for OutputNumber is " + ScaleErrorCfg.OutputNumber_Max_Length);

            command.CommandText = "INSERT INTO [OutputScaleError] (Instance, OutputNumber, ActivationTimeSec) " +
                "VALUES (@Instance, @OutputNumber, @ActivationTimeSec)";
            // Removes parameters left on the passed command from any earlier statement before the
            // three below are bound.
            command.Parameters.Clear();
            AddParameter(command, "@Instance", item.Instance);
            AddParameter(command, "@OutputNumber", item.OutputNumber);
            // A null time boxes to null and AddParameter stores it as NULL. A time of 3 binds the
            // integer 3.
            AddParameter(command, "@ActivationTimeSec", item.ActivationTimeSec);

            return command.ExecuteNonQuery();

        }

        //------------------------------------------------------------------------
        // GetItem
        //
        //------------------------------------------------------------------------
        protected override ScaleErrorCfg GetItem(IDataReader reader)
        {
            ScaleErrorCfg item = new ScaleErrorCfg();

            // Each column is tested for DBNull first, so a NULL leaves that property null.
            if (reader["Instance"] != DBNull.Value)
                item.Instance = (string)reader["Instance"];

            if (reader["OutputNumber"] != DBNull.Value)
                item.OutputNumber = (string)reader["OutputNumber"];

            // Read through the base helper GetIntField rather than a direct cast.
            if (reader["ActivationTimeSec"] != DBNull.Value)
                item.ActivationTimeSec = GetIntField(reader["ActivationTimeSec"]);

            return item;
        }

        //------------------------------------------------------------------------
        // Update
        //
        //------------------------------------------------------------------------
        public override int Update(ScaleErrorCfg item, IDbCommand command)
        {
            if (item == null)
                return 0;

            if (item.OutputNumber != null && item.OutputNumber.Length > ScaleErrorCfg.OutputNumber_Max_Length)
                throw new ArgumentException("Max length for OutputNumber is " + ScaleErrorCfg.OutputNumber_Max_Length);

            // Updates both value columns of the row with this Instance. The key itself never
            // changes, and an unknown Instance updates 0 rows.
            command.CommandText = "UPDATE [OutputScaleError] SET OutputNumber = @OutputNumber, ActivationTimeSec = @ActivationTimeSec " +
                "WHERE Instance = @Instance";
            command.Parameters.Clear();
            AddParameter(command, "@OutputNumber", item.OutputNumber);
            AddParameter(command, "@ActivationTimeSec", item.ActivationTimeSec);
            // Parameters follow the placeholder order in the SQL, which positional providers rely
            // on.
            AddParameter(command, "@Instance", item.Instance);

            return command.ExecuteNonQuery();

        }

        //------------------------------------------------------------------------
        // CheckTable
        //
        //------------------------------------------------------------------------
        protected override int CheckTable(IDbCommand command)
        {
           // Reports 0 without looking at the table.
           return 0;
        }

        //------------------------------------------------------------------------
        // CreateTable
        //
        //------------------------------------------------------------------------
        protected override int CreateTable(IDbCommand command)
        {
            // Instance is the primary key. OutputNumber and ActivationTimeSec are nullable,
            // matching the nullable time on the item.
            command.CommandText = "CREATE TABLE [OutputScaleError](Instance NVARCHAR(20) PRIMARY KEY NOT NULL, OutputNumber NVARCHAR(5), ActivationTimeSec INT)";

            return command.ExecuteNonQuery();
        }

        // private //

        //------------------------------------------------------------------------
        // AddParameter
        //
        //------------------------------------------------------------------------
        private static void AddParameter(IDbCommand command, string name, object value)
        {
            IDbDataParameter parameter = command.CreateParameter();
            parameter.ParameterName = name;
            // A null value becomes DBNull.Value, which ADO.NET providers need in order to send SQL
            // NULL.
            parameter.Value = value ?? DBNull.Value;
            command.Parameters.Add(parameter);
        }

    }

}
