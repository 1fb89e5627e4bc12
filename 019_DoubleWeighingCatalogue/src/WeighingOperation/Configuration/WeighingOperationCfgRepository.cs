/*
 * Stores the weighing-operation settings in the WeighingOperation table, one row per Instance
 * value. Columns and Values list the same thirteen settings in the same order and are paired by
 * position. Create puts Instance in front of both lists, while Update writes only the settings and
 * finds the row by Instance. GetItem reads every column back by name, CreateTable builds the table
 * with Instance as primary key, and CheckTable changes nothing.
 */
using System.Data;
using DBLib;

namespace DoubleWeighingCatalogue.WeighingOperation.Configuration
{
    /// <summary>
    /// Repository of the weighing-operation settings row, keyed by Instance.
    /// </summary>
    public class WeighingOperationCfgRepository : InstanceRepository<WeighingOperationCfg>
    {
        /// <summary>
        /// Instance is left out because Update uses it only in the WHERE clause. A new setting
        /// needs an entry here, one at the same index in Values, one in GetItem and one in
        /// CreateTable.
        /// </summary>
        private static readonly string[] Columns = { "IncreaseProgressiveNumber","PrintProgressiveNumber","MinNet","WaitMinWeight","StopOnMaxWeightExceeded","ResetData","SelectedDataWindow","MaxReprintNumber","DisabledWeightDivNumber","SetCardManually","PrintSerialNumber","OfflineMode","DisableNoIDPrint" };

        internal WeighingOperationCfgRepository(DispatcherConnection manager)
            : base(manager)
        {
        }

        public override string TableName
        {
            get { return "WeighingOperation"; }
        }

        private static object[] Values(WeighingOperationCfg item)
        {
            // SetCardManually is written as its int value, the form GetItem reads back.
            return new object[] { item.IncreaseProgressiveNumber, item.PrintProgressiveNumber, item.MinNet, item.WaitMinWeight, item.StopOnMaxWeightExceeded, item.ResetData, item.SelectedDataWindow, item.MaxReprintNumber, item.DisabledWeightDivNumber, (int)item.SetCardManually, item.PrintSerialNumber, item.OfflineMode, item.DisableNoIDPrint };
        }

        public override int Create(WeighingOperationCfg item, IDbCommand command)
        {
            if ((item == null) || (command == null)) return 0;
            object[] values = Values(item);
            // With the 13 settings, both arrays get 14 slots: slot 0 holds Instance, and CopyTo
            // fills slots 1 to 13, so names and values stay aligned.
            string[] columns = new string[Columns.Length + 1];
            object[] all = new object[values.Length + 1];
            columns[0] = "Instance";
            all[0] = item.Instance;
            Columns.CopyTo(columns, 1);
            values.CopyTo(all, 1);
            return SqlCommands.Insert(command, TableName, columns, all);
        }

        public override int Update(WeighingOperationCfg item, IDbCommand command)
        {
            if ((item == null) || (command == null)) return 0;
            // Instance serves only as the key here, so Update cannot change it.
            return SqlCommands.Update(command, TableName, Columns, Values(item), "Instance", item.Instance);
        }

        protected override WeighingOperationCfg GetItem(IDataReader reader)
        {
            WeighingOperationCfg item = new WeighingOperationCfg();
            item.Instance = GetStringField(reader["Instance"]);
            item.IncreaseProgressiveNumber = GetStringField(reader["IncreaseProgressiveNumber"]);
            item.PrintProgressiveNumber = GetStringField(reader["PrintProgressiveNumber"]);
            item.MinNet = GetStringField(reader["MinNet"]);
            item.WaitMinWeight = GetBoolField(reader["WaitMinWeight"]);
            item.StopOnMaxWeightExceeded = GetBoolField(reader["StopOnMaxWeightExceeded"]);
            item.ResetData = GetBoolField(reader["ResetData"]);
            item.SelectedDataWindow = GetStringField(reader["SelectedDataWindow"]);
            item.MaxReprintNumber = GetIntField(reader["MaxReprintNumber"]);
            item.DisabledWeightDivNumber = GetIntField(reader["DisabledWeightDivNumber"]);
            // A NULL column falls back to AccessLevelEnum.BASE, since the enum property cannot
            // hold null.
            item.SetCardManually = (AccessLvl.AccessLevelEnum)(GetIntField(reader["SetCardManually"]) ?? (int)AccessLvl.AccessLevelEnum.BASE);
            item.PrintSerialNumber = GetStringField(reader["PrintSerialNumber"]);
            item.OfflineMode = GetBoolField(reader["OfflineMode"]);
            item.DisableNoIDPrint = GetBoolField(reader["DisableNoIDPrint"]);
            return item;
        }

        protected override int CheckTable(IDbCommand command)
        {
            // No schema upgrades: this method leaves an existing table as it is.
            return 0;
        }

        protected override int CreateTable(IDbCommand command)
        {
            if (command == null) return 0;
            // Instance is NVARCHAR(20) to match Instance_Max_Length. Flags are BIT, and the two
            // counts and SetCardManually are INT.
            command.CommandText = "CREATE TABLE [WeighingOperation](Instance NVARCHAR(20) PRIMARY KEY NOT NULL, " +
                "IncreaseProgressiveNumber NVARCHAR(20), PrintProgressiveNumber NVARCHAR(20), MinNet NVARCHAR(20), WaitMinWeight BIT, StopOnMaxWeightExceeded BIT, ResetData BIT, SelectedDataWindow NVARCHAR(20), MaxReprintNumber INT, DisabledWeightDivNumber INT, SetCardManually INT, PrintSerialNumber NVARCHAR(20), OfflineMode BIT, DisableNoIDPrint BIT)";
            return command.ExecuteNonQuery();
        }
    }
}
