/*
 * Maps the network settings row to the PrintedDataStringNetwork table by hand: parameters for
 * writes, column reads for loads, and the CREATE TABLE text. Create and Update share
 * AddParameters, which fills a command owned by the caller, and both clear its parameters again
 * after executing. The columns in CREATE TABLE, the SQL texts, the parameter names and GetItem
 * must stay in step, so a new NetworkCfg property needs all of them changed.
 */
using System;
using System.Data;
using DBLib;

namespace PrintedDataString.Configuration.Network
{
    /// <summary>
    /// Repository of the network settings row of the printed data string, keyed by Instance.
    /// </summary>
    public class NetworkCfgRepository : InstanceRepository<NetworkCfg>
    {
        internal NetworkCfgRepository(DispatcherConnection manager)
            : base(manager)
        {
        }

        /// <summary>
        /// The same name as NetworkCfgDbManager.TableName and the SQL texts below.
        /// </summary>
        public override string TableName
        {
            get { return "PrintedDataStringNetwork"; }
        }

        /// <summary>
        /// Null values are stored as DBNull, because the provider does not accept a null parameter.
        /// </summary>
        private static void AddParameters(IDbCommand command, NetworkCfg item)
        {
            // The command comes from the caller and may still carry parameters from an earlier
            // query, so they are dropped before the eleven new ones are added.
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
            AddParameter(command, "@param_MaxConnections", item.param_MaxConnections);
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
        /// Returns the affected row count from ExecuteNonQuery, normally 1 for the inserted row. A
        /// null item or command returns 0 and runs nothing.
        /// </summary>
        public override int Create(NetworkCfg item, IDbCommand command)
        {
            if (item == null || command == null) return 0;
            AddParameters(command, item);
            command.CommandText = "INSERT INTO [PrintedDataStringNetwork] (Instance, param_Enabled, param_Port, param_Protocol, param_Checksum, param_DecimalSeparator, param_ExcludeACKNACK, param_TimeoutACKNACK, param_Interval, param_Sleep, param_MaxConnections) VALUES (@Instance, @param_Enabled, @param_Port, @param_Protocol, @param_Checksum, @param_DecimalSeparator, @param_ExcludeACKNACK, @param_TimeoutACKNACK, @param_Interval, @param_Sleep, @param_MaxConnections)";
            int result = command.ExecuteNonQuery();
            // Clearing afterwards means the shared command does not carry this row's values into
            // the next query.
            command.Parameters.Clear();
            return result;
        }

        /// <summary>
        /// Instance appears only in the WHERE clause, so it picks the row and is never changed. An
        /// Instance that matches no row updates nothing and gives 0.
        /// </summary>
        public override int Update(NetworkCfg item, IDbCommand command)
        {
            if (item == null || command == null) return 0;
            AddParameters(command, item);
            command.CommandText = "UPDATE [PrintedDataStringNetwork] SET param_Enabled = @param_Enabled, param_Port = @param_Port, param_Protocol = @param_Protocol, param_Checksum = @param_Checksum, param_DecimalSeparator = @param_DecimalSeparator, param_ExcludeACKNACK = @param_ExcludeACKNACK, param_TimeoutACKNACK = @param_TimeoutACKNACK, param_Interval = @param_Interval, param_Sleep = @param_Sleep, param_MaxConnections = @param_MaxConnections WHERE Instance = @Instance";
            int result = command.ExecuteNonQuery();
            command.Parameters.Clear();
            return result;
        }

        /// <summary>
        /// Reads columns by name, so each string must match a column in CreateTable. BIT columns go
        /// through GetBoolField, INT through GetIntField and NVARCHAR through GetStringField.
        /// </summary>
        protected override NetworkCfg GetItem(IDataReader reader)
        {
            NetworkCfg item = new NetworkCfg();
            item.Instance = GetStringField(reader["Instance"]);
            item.param_Enabled = GetBoolField(reader["param_Enabled"]);
            item.param_Port = GetIntField(reader["param_Port"]);
            item.param_Protocol = GetStringField(reader["param_Protocol"]);
            item.param_Checksum = GetBoolField(reader["param_Checksum"]);
            item.param_DecimalSeparator = GetStringField(reader["param_DecimalSeparator"]);
            item.param_ExcludeACKNACK = GetBoolField(reader["param_ExcludeACKNACK"]);
            item.param_TimeoutACKNACK = GetIntField(reader["param_TimeoutACKNACK"]);
            item.param_Interval = GetIntField(reader["param_Interval"]);
            item.param_Sleep = GetIntField(reader["param_Sleep"]);
            item.param_MaxConnections = GetIntField(reader["param_MaxConnections"]);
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
            // Port is INT here, while the serial table stores a port name. Only Instance is NOT
            // NULL, so every other column may hold NULL.
            command.CommandText = "CREATE TABLE [PrintedDataStringNetwork](Instance NVARCHAR(20) PRIMARY KEY NOT NULL, param_Enabled BIT, param_Port INT, param_Protocol NVARCHAR(50), param_Checksum BIT, param_DecimalSeparator NVARCHAR(50), param_ExcludeACKNACK BIT, param_TimeoutACKNACK INT, param_Interval INT, param_Sleep INT, param_MaxConnections INT)";
            return command.ExecuteNonQuery();
        }
    }
}
