/*
 * Maps InputEnableWeighingCfg objects to rows of the InputEnableWeighingOperation table. Create
 * inserts and Update rewrites all six columns, keyed on Instance, and both return the affected row
 * count. GetItem rebuilds an object from a reader row. CreateTable defines the full schema for a
 * new table. CheckTable asks InfoSchema.AddColumn for the three remote columns, each with the same
 * SQL type that CreateTable gives it. Both write methods check lengths before building any SQL, so
 * too-long values throw and no command runs.
 */
using System;
using System.Data;
using DBLib;

namespace IO_Manager.Input.WeighingEnabled.Configuration
{

    public class InputEnableWeighingCfgRepository : InstanceRepository<InputEnableWeighingCfg>
    {
        public override string TableName
        {
            get { return "InputEnableWeighingOperation"; }
        }
        internal InputEnableWeighingCfgRepository(DispatcherConnection manager)
            : base(manager)
        { }

        public override int Create(InputEnableWeighingCfg item, IDbCommand command)
        {
            // A null item writes nothing and reports 0 rows.
            if (item == null)
                return 0;
            //MaxLength Control
            if (item.InputNumber != null && item.InputNumber.Length > InputEnableWeighingCfg.InputNumber_Max_Length)
                throw new ArgumentException("Max length for InputNumber is 5");
            // These checks cover only InputNumber and ScaleAlias. The Instance and
            // RemoteTerminalIp limits are enforced by the object's setters.
            if (item.ScaleAlias != null && item.ScaleAlias.Length > IO_Manager.Input.WeighingEnabled.Configuration.InputEnableWeighingCfg.ScaleAlias_Max_Length)
                throw new ArgumentException("Max length for ScaleAlias is 5");

            // Placeholder {5} (the port) has no quotes because the column is INT. Every other
            // value, including the BIT flag, is put inside single quotes. All six values pass
            // through Utility.GetValue.
            command.CommandText = string.Format("INSERT INTO [InputEnableWeighingOperation] (Instance, InputNumber, ScaleAlias, RemotePhotocellEnable, RemoteTerminalIp, RemoteTerminalPort)  VALUES ('{0}', '{1}', '{2}', '{3}', '{4}', {5})", Utility.GetValue(item.Instance), Utility.GetValue(item.InputNumber), Utility.GetValue(item.ScaleAlias), Utility.GetValue(item.RemotePhotocellEnable), Utility.GetValue(item.RemoteTerminalIp), Utility.GetValue(item.RemoteTerminalPort));
            return command.ExecuteNonQuery();
        }

        protected override InputEnableWeighingCfg GetItem(IDataReader reader)
        {
            InputEnableWeighingCfg item = new InputEnableWeighingCfg();
            // The three text columns are read only when they are not DBNull, so a missing value
            // stays null.
            if (reader["Instance"] != global::System.DBNull.Value)
                item.Instance = (string)reader["Instance"];
            if (reader["InputNumber"] != global::System.DBNull.Value)
                item.InputNumber = (string)reader["InputNumber"];
            if (reader["ScaleAlias"] != global::System.DBNull.Value)
                item.ScaleAlias = (string)reader["ScaleAlias"];
            // The three remote columns are read through the base class's GetBoolField,
            // GetStringField and GetIntField helpers, not through direct DBNull checks.
            item.RemotePhotocellEnable = GetBoolField(reader["RemotePhotocellEnable"]);
            item.RemoteTerminalIp = GetStringField(reader["RemoteTerminalIp"]);
            item.RemoteTerminalPort = GetIntField(reader["RemoteTerminalPort"]);

            return item;
        }
        public override int Update(InputEnableWeighingCfg item, IDbCommand command)
        {
            if (item == null)
                return 0;
            //MaxLength Control
            if (item.InputNumber != null && item.InputNumber.Length > InputEnableWeighingCfg.InputNumber_Max_Length)
                throw new ArgumentException("Max length for InputNumber is 5");
            // Uses the same limit as Create, so an edit cannot store a value that an insert would
            // reject.
            if (item.ScaleAlias != null && item.ScaleAlias.Length > IO_Manager.Input.WeighingEnabled.Configuration.InputEnableWeighingCfg.ScaleAlias_Max_Length)
                throw new ArgumentException("Max length for ScaleAlias is 5");

            // Instance ({0}) appears only in the WHERE clause. If no row has that Instance,
            // nothing changes and 0 is returned.
            command.CommandText = string.Format("UPDATE [InputEnableWeighingOperation] SET InputNumber = '{1}', ScaleAlias = '{2}', RemotePhotocellEnable = '{3}', RemoteTerminalIp = '{4}', RemoteTerminalPort = {5} WHERE Instance = '{0}'", Utility.GetValue(item.Instance), Utility.GetValue(item.InputNumber), Utility.GetValue(item.ScaleAlias), Utility.GetValue(item.RemotePhotocellEnable), Utility.GetValue(item.RemoteTerminalIp), Utility.GetValue(item.RemoteTerminalPort));
            return command.ExecuteNonQuery();
        }
        /// <summary>
        /// Each AddColumn call names a remote column with its CreateTable type. CheckTable itself
        /// always returns 0.
        /// </summary>
        protected override int CheckTable(IDbCommand command)
 {
            InfoSchema.AddColumn(command, this.TableName, "RemotePhotocellEnable", "BIT");
            InfoSchema.AddColumn(command, this.TableName, "RemoteTerminalIp", "NVARCHAR(20)");
            InfoSchema.AddColumn(command, this.TableName, "RemoteTerminalPort", "INT");
            return 0;
        }
        protected override int CreateTable(IDbCommand command)
        {
            // Instance is the primary key. The widths (20, 5, 5, 20) match the limits on
            // InputEnableWeighingCfg.
            command.CommandText = @"CREATE TABLE [InputEnableWeighingOperation](Instance NVARCHAR(20) PRIMARY KEY NOT NULL, InputNumber NVARCHAR(5), ScaleAlias NVARCHAR(5), RemotePhotocellEnable BIT, RemoteTerminalIp NVARCHAR(20), RemoteTerminalPort INT)";
            return command.ExecuteNonQuery();
        }
        
    }
}
