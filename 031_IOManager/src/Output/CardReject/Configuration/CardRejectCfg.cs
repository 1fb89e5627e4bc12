/*
 * Defines the card-reject configuration record and the repository that stores it in the
 * OutputCardReject table. CardRejectCfg enforces length limits on its strings as they are set.
 * CardRejectCfgRepository checks the output number again before each insert or update, binds
 * values as parameters, and maps reader rows back to records. CardRejectCfgDbManager creates this
 * repository in its Init.
 */
using System;
using System.Data;
using System.Windows.Forms;
using Log;
using AdvUIControls;
using ManagedFramework;
using ManagedFramework.Utility;
using ManagedFramework.Device.IO;
using AdvUIDataManager;
using AdvUIDataManager.Editor;
using AdvUIDataManager.List;
using DesignPatterns;
using DBLib;
using DBLib.DataManager;

namespace IO_Manager.Output.CardReject.Configuration
{
    /// <summary>
    /// Change notification for each property goes through CheckPropertyChanged, inherited from
    /// EditableObject.
    /// </summary>
    public class CardRejectCfg : EditableObject, IInstanceObject
    {
        /// <summary>
        /// These limits mirror the NVARCHAR(20) and NVARCHAR(5) columns created in CreateTable
        /// below.
        /// </summary>
        public const int Instance_Max_Length = 20;
        public const int OutputNumber_Max_Length = 5;

        private string _Instance;
        private string _OutputNumber;
        private int? _ActivationTimeSec;

        public string Instance
        {
            get { return _Instance; }
            set
            {
                // Null is allowed; a longer string throws before the stored value changes.
                if (value != null && value.Length > Instance_Max_Length)
                {
                    throw new ArgumentException("Max length for " + "Instance" + " is " + "20");
                }
                CheckPropertyChanged<string>("Instance", ref _Instance, ref value);
            }
        }
        public string OutputNumber
        {
            get { return _OutputNumber; }
            set
            {
                if (value != null && value.Length > OutputNumber_Max_Length)
                {
                    throw new ArgumentException("Max length for " + "OutputNumber" + " is " + "5");
                }
                CheckPropertyChanged<string>("OutputNumber", ref _OutputNumber, ref value);
            }
        }
        /// <summary>
        /// There is no range check here; CardRejectEditor only gives its input a minimum of 0.
        /// </summary>
        public int? ActivationTimeSec
        {
            get { return _ActivationTimeSec; }
            set { CheckPropertyChanged<int?>("ActivationTimeSec", ref _ActivationTimeSec, ref value); }
        }
    }

    public class CardRejectCfgRepository : InstanceRepository<CardRejectCfg>
    {
        public override String TableName { get { return "OutputCardReject"; } }

        internal CardRejectCfgRepository(DispatcherConnection manager)
            : base(manager)
        {
        }

        /// <summary>
        /// Null is written as DBNull.Value, so the column gets SQL NULL.
        /// </summary>
        private static void AddParameter(IDbCommand command, string name, object value)
        {
            IDbDataParameter parameter = command.CreateParameter();
            parameter.ParameterName = name;
            parameter.Value = value ?? DBNull.Value;
            command.Parameters.Add(parameter);
        }

        public override int Create(CardRejectCfg item, IDbCommand command)
        {
            // A null item writes nothing and returns 0 rows.
            if (item == null)
            {
                return 0;
            }

            // Repeats the setter's limit check before anything is sent to the database.
            if (item.OutputNumber != null && item.OutputNumber.Length > CardRejectCfg.OutputNumber_Max_Length)
            {
                throw new ArgumentException("Max length for " + "OutputNumber" + " is " + "5");
            }

            // Parameters are cleared before and after, so the shared command keeps no parameters
            // between calls.
            command.Parameters.Clear();
            AddParameter(command, "@Instance", item.Instance);
            AddParameter(command, "@OutputNumber", item.OutputNumber);
            AddParameter(command, "@ActivationTimeSec", item.ActivationTimeSec);
            command.CommandText = "INSERT INTO " +
                "[OutputCardReject] (Instance, OutputNumber, ActivationTimeSec) " +
                " VALUES (@Instance, @OutputNumber, @ActivationTimeSec)";
            // Returns the affected row count from ExecuteNonQuery, which is 1 for a successful
            // insert.
            int result = command.ExecuteNonQuery();
            command.Parameters.Clear();
            return result;
        }

        protected override CardRejectCfg GetItem(IDataReader reader)
        {
            CardRejectCfg item = new CardRejectCfg();
            // Columns that hold DBNull are skipped, which leaves those properties null.
            if (reader["Instance"] != DBNull.Value) { item.Instance = (String)reader["Instance"]; }
            if (reader["OutputNumber"] != DBNull.Value) { item.OutputNumber = (String)reader["OutputNumber"]; }
            if (reader["ActivationTimeSec"] != DBNull.Value) { item.ActivationTimeSec = GetIntField(reader["ActivationTimeSec"]); }
            return item;
        }

        public override int Update(CardRejectCfg item, IDbCommand command)
        {
            if (item == null)
            {
                return 0;
            }

            if (item.OutputNumber != null && item.OutputNumber.Length > CardRejectCfg.OutputNumber_Max_Length)
            {
                throw new ArgumentException("Max length for " + "OutputNumber" + " is " + "5");
            }

            command.Parameters.Clear();
            AddParameter(command, "@Instance", item.Instance);
            AddParameter(command, "@OutputNumber", item.OutputNumber);
            AddParameter(command, "@ActivationTimeSec", item.ActivationTimeSec);
            // Rows are matched on Instance, which is never changed; a missing key gives 0 affected
            // rows.
            command.CommandText = "UPDATE [OutputCardReject] SET " +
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
            // Instance is the primary key, so inserting a second row with the same key fails in
            // the database.
            command.CommandText = "CREATE TABLE [OutputCardReject]" +
                "(Instance NVARCHAR(20) PRIMARY KEY NOT NULL, " +
                "OutputNumber NVARCHAR(5), " +
                "ActivationTimeSec INT)";
            return command.ExecuteNonQuery();
        }
    }
}
