/*
 * Maps the serial settings row to the PrintedDataStringSerial table by hand: parameters for
 * writes, column reads for loads, and the CREATE TABLE text. Create and Update share AddParameters
 * on a command owned by the caller and clear its parameters again after executing. The column
 * names, the SQL texts, the parameter names and GetItem must change together whenever SerialCfg
 * gains or loses a property.
 */
using System;
using System.Data;
using DBLib;

namespace PrintedDataString.Configuration.Serial
{
    /// <summary>
    /// Repository of the serial settings row of the printed data string, keyed by Instance.
    /// </summary>
    public class SerialCfgRepository : InstanceRepository<SerialCfg>
    {
        internal SerialCfgRepository(DispatcherConnection manager)
            : base(manager)
        {
        }

        /// <summary>
        /// The same name as SerialCfgDbManager.TableName and the SQL texts below.
        /// </summary>
        public override string TableName
        {
            get { return "PrintedDataStringSerial"; }
        }

        /// <summary>
        /// Null values are stored as DBNull, because the provider does not accept a null parameter.
        /// </summary>
        private static void AddParameters(IDbCommand command, SerialCfg item)
        {
            // Drops parameters that an earlier query left on the command before the ten parameters
            // of this row are added.
            command.Parameters.Clear();
            AddParameter(command, "@Instance", item.Instance);
            AddParameter(command, "@param_Enabled", item.param_Enabled);
            AddParameter(command, "@param_Port", item.param_Port);
            AddParameter(command, "@param_Protocol", item.param_Protocol);
            AddParameter(command, "@param_Checksum", item.param_Checksum);
            AddParameter(command, "@param_DecimalSeparator", item.param_DecimalSeparator);
            AddParameter(command, "@param_ExcludeACKNACK", item.param_ExcludeACKNACK);
            AddParameter(command, "@param_TimeoutACKNACK", item.param_TimeoutACKNACK);
            AddParameter(command, "@param_Interval", item.param_Interval);
            AddParameter(command, "@param_Sleep", item.param_Sleep);
        }

        /// <summary>
        /// The name must match an @ placeholder in the INSERT or UPDATE text.
        /// </summary>
        private static void AddParameter(IDbCommand command, string name, object value)
        {
            IDbDataParameter parameter = command.CreateParameter();
            parameter.ParameterName = name;
            parameter.Value = value ?? DBNull.Value;
            command.Parameters.Add(parameter);
        }

        /// <summary>
        /// Returns the affected row count, normally 1. A null item or command gives 0 without
        /// touching the database.
        /// </summary>
        public override int Create(SerialCfg item, IDbCommand command)
        {
            if (item == null || command == null) return 0;
            AddParameters(command, item);
            command.CommandText = "INSERT INTO [PrintedDataStringSerial] (Instance, param_Enabled, param_Port, param_Protocol, param_Checksum, param_DecimalSeparator, param_ExcludeACKNACK, param_TimeoutACKNACK, param_Interval, param_Sleep) VALUES (@Instance, @param_Enabled, @param_Port, @param_Protocol, @param_Checksum, @param_DecimalSeparator, @param_ExcludeACKNACK, @param_TimeoutACKNACK, @param_Interval, @param_Sleep)";
            int result = command.ExecuteNonQuery();
            // Leaves the command empty again for the next query that uses it.
            command.Parameters.Clear();
            return result;
        }

        public override int Update(SerialCfg item, IDbCommand command)
        {
            // Instance is only used to find the row, so it never changes. An unknown Instance
            // updates no row and returns 0.
            if (item == null || command == null) return 0;
            AddParameters(command, item);
            command.CommandText = "UPDATE [PrintedDataStringSerial] SET param_Enabled = @param_Enabled, param_Port = @param_Port, param_Protocol = @param_Protocol, param_Checksum = @param_Checksum, param_DecimalSeparator = @param_DecimalSeparator, param_ExcludeACKNACK = @param_ExcludeACKNACK, param_TimeoutACKNACK = @param_TimeoutACKNACK, param_Interval = @param_Interval, param_Sleep = @param_Sleep WHERE Instance = @Instance";
            int result = command.ExecuteNonQuery();
            command.Parameters.Clear();
            return result;
        }

        /// <summary>
        /// Column names must match CreateTable. param_Port is read as a string here, not as the int
        /// the network table uses.
        /// </summary>
        protected override SerialCfg GetItem(IDataReader reader)
        {
            SerialCfg item = new SerialCfg();
            item.Instance = GetStringField(reader["Instance"]);
            item.param_Enabled = GetBoolField(reader["param_Enabled"]);
            item.param_Port = GetStringField(reader["param_Port"]);
            item.param_Protocol = GetStringField(reader["param_Protocol"]);
            item.param_Checksum = GetBoolField(reader["param_Checksum"]);
            item.param_DecimalSeparator = GetStringField(reader["param_DecimalSeparator"]);
            item.param_ExcludeACKNACK = GetBoolField(reader["param_ExcludeACKNACK"]);
            item.param_TimeoutACKNACK = GetIntField(reader["param_TimeoutACKNACK"]);
            item.param_Interval = GetIntField(reader["param_Interval"]);
            item.param_Sleep = GetIntField(reader["param_Sleep"]);
            return item;
        }

        /// <summary>
        /// Returns 0 without running any query on the command.
        /// </summary>
        protected override int CheckTable(IDbCommand command)
        {
            return 0;
        }

        protected override int CreateTable(IDbCommand command)
        {
            if (command == null) return 0;
            // Only Instance is NOT NULL; the other columns may hold NULL.
            command.CommandText = "CREATE TABLE [PrintedDataStringSerial](Instance NVARCHAR(20) PRIMARY KEY NOT NULL, param_Enabled BIT, param_Port NVARCHAR(50), param_Protocol NVARCHAR(50), param_Checksum BIT, param_DecimalSeparator NVARCHAR(50), param_ExcludeACKNACK BIT, param_TimeoutACKNACK INT, param_Interval INT, param_Sleep INT)";
            return command.ExecuteNonQuery();
        }
    }
}
