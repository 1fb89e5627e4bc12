/*
 * Maps Weighing objects to the Weighing table and back by reflection over one fixed column list.
 * GetItem reads each column into the property of the same name, while Create, Update and
 * InsertOFFLINE write item.ToArray() against that list. CreateTable derives each column's SQL type
 * from the property type and takes its width from ColumnLength. CheckTable adds the AddedColumns
 * to a table that already exists, and CheckFieldMaxLength resizes Field1 to Field7 to the field
 * catalogue's limit.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Reflection;
using DBLib;

namespace DoubleWeighingCatalogue.Weighing
{
    /// <summary>
    /// Repository of the weighings archive. The database gives each row its Id; the other columns
    /// are the properties of Weighing.ToArray(), in that order.
    /// </summary>
    public class WeighingRepository : Repository<Weighing>
    {
        /// <summary>
        /// Order matters: inserts and updates pair the n-th name with the n-th value of
        /// Weighing.ToArray(). GetItem and CreateTable also look each name up as a property of
        /// Weighing, so every entry needs a property of that name.
        /// </summary>
        private static readonly string[] Columns = {
            "SerialNumberIN", "SerialNumberOUT", "OperationType", "RecallCode", "FirstDate", "SecondDate",
            "FirstTime", "SecondTime", "FirstProgressive", "SecondProgressive", "FirstEvdelix", "SecondEvdelix",
            "ProductCode", "ProductDescription", "CustomerCode", "CustomerDescription", "PlateCode", "PlateDescription",
            "Field1", "Field2", "Field3", "Field4", "Field5", "Field6", "Field7", "Result",
            "FirstScale", "SecondScale", "FirstWeight", "FirstWeightA", "FirstWeightB", "SecondWeight",
            "SecondWeightA", "SecondWeightB", "NetWeight", "Checksum", "Status", "DateTimeIN",
            "DateTimeOUT", "FirstWeightC", "FirstWeightD", "SecondWeightC", "SecondWeightD", "FirstAxlesId",
            "SecondAxlesId", "CoeffCode" };

        /// <summary>
        /// Columns that later versions added to the table, with their types.
        /// </summary>
        private static readonly string[][] AddedColumns = {
            new[] { "FirstWeightC", "NVARCHAR(20)" }, new[] { "FirstWeightD", "NVARCHAR(20)" },
            new[] { "SecondWeightC", "NVARCHAR(20)" }, new[] { "SecondWeightD", "NVARCHAR(20)" },
            new[] { "FirstAxlesId", "INT" }, new[] { "SecondAxlesId", "INT" }, new[] { "CoeffCode", "INT" } };

        /// <summary>
        /// Width that ColumnLength falls back to when no name rule matches, for example Field1 to
        /// Field7, Result and Checksum.
        /// </summary>
        private const int Field_Max_Length = 40;

        internal WeighingRepository(DispatcherConnection manager)
            : base(manager)
        {
        }

        public override string TableName
        {
            get { return "Weighing"; }
        }

        public Weighing GetWeighing(IDataReader reader)
        {
            return GetItem(reader);
        }

        /// <summary>
        /// A NULL column leaves the property null.
        /// </summary>
        protected override Weighing GetItem(IDataReader reader)
        {
            Weighing item = new Weighing();
            // Id is read on its own because it is not in Columns; the identity column fills it, so
            // Create never writes it.
            item.Id = GetIntField(reader["Id"]);
            foreach (string column in Columns)
            {
                PropertyInfo property = typeof(Weighing).GetProperty(column);
                object value = reader[column];
                // Only three property kinds are told apart: int? and DateTime? get their own
                // readers, and everything else is read as a string.
                if (property.PropertyType == typeof(int?))
                    property.SetValue(item, GetIntField(value), null);
                else if (property.PropertyType == typeof(DateTime?))
                    property.SetValue(item, GetDateTimeField(value), null);
                else
                    property.SetValue(item, GetStringField(value), null);
            }
            return item;
        }

        public override int Create(Weighing item, IDbCommand command)
        {
            // A null item or command writes nothing and reports 0.
            if (item == null || command == null) return 0;
            return SqlCommands.Insert(command, TableName, Columns, item.ToArray());
        }

        /// <summary>
        /// Writes the weighings of the offline database into the base's copy of the table,
        /// Weighing_(scale serial number), where they get new Ids.
        /// </summary>
        public int InsertOFFLINE(Weighing item, IDbCommand command)
        {
            if (item == null || command == null) return 0;
            // The target table is named after the scale's serial number, so serial 1234 gives
            // Weighing_1234. Id is not among Columns, so that table assigns its own Id.
            return SqlCommands.Insert(command, string.Format("{0}_{1}", TableName, CbScale.Info.SerialNumber), Columns, item.ToArray());
        }

        public override int Update(Weighing item, IDbCommand command)
        {
            if (item == null || command == null) return 0;
            // The row is matched by Id. Id is never in the SET list, because Columns leaves it
            // out.
            return SqlCommands.Update(command, TableName, Columns, item.ToArray(), "Id", item.Id);
        }

        public override int Delete(Weighing item, IDbCommand command)
        {
            if (item == null || command == null) return 0;
            return SqlCommands.Delete(command, TableName, "Id", item.Id);
        }

        public override int? GetPosition(Weighing item, string sortBy, bool ascending, string where, IDbCommand command)
        {
            return GetPosition("Id", Utility.GetValue(item.Id), sortBy, ascending, where, command);
        }

        /// <summary>
        /// The highest Id, that of the last weighing stored; null on an empty table.
        /// </summary>
        public int? GetLastId(IDbCommand command)
        {
            command.Parameters.Clear();
            command.CommandText = string.Format("SELECT MAX(Id) FROM [{0}]", TableName);
            return GetIntField(command.ExecuteScalar());
        }

        /// <summary>
        /// Sizes the columns Field1..Field7 to the value length the field catalogue allows.
        /// </summary>
        public void CheckFieldMaxLength(IDbCommand command)
        {
            Catalogue.Field.Configuration.FieldCfg cfg = Catalogue.Field.Configuration.FieldCfgDbManager.FieldCfgDbMgr.Configuration;
            // With no configuration, or no configured length, the seven columns keep their present
            // size.
            if (cfg == null || cfg.ValueMaxLength == null) return;
            // The bound 7 matches the seven Field columns in Columns.
            for (int i = 1; i <= 7; i++)
                InfoSchema.ResizeColumn(command, TableName, "Field" + i, cfg.ValueMaxLength.Value, false);
        }

        protected override int CheckTable(IDbCommand command)
        {
            if (command == null) return 0;
            // Runs on a table that already exists: each later column is added with the type listed
            // next to it. The method returns 1 once the loop finishes.
            foreach (string[] column in AddedColumns)
                InfoSchema.AddColumn(command, TableName, column[0], column[1]);
            return 1;
        }

        protected override int CreateTable(IDbCommand command)
        {
            if (command == null) return 0;
            List<string> columns = new List<string>();
            // Id goes first as the identity key, so inserts, which never name Id, get it from the
            // database.
            columns.Add("Id INT IDENTITY(1,1) PRIMARY KEY NOT NULL");
            foreach (string column in Columns)
            {
                Type type = typeof(Weighing).GetProperty(column).PropertyType;
                // The property type picks the SQL type: int? gives INT, DateTime? gives DATETIME,
                // and anything else gives NVARCHAR with ColumnLength's width. For example, a
                // string PlateDescription becomes NVARCHAR of the description maximum.
                columns.Add(column + " " + (type == typeof(int?) ? "INT" : type == typeof(DateTime?) ? "DATETIME" : "NVARCHAR(" + ColumnLength(column) + ")"));
            }
            command.CommandText = InfoSchema.Converter(command, string.Format("CREATE TABLE [{0}]({1})", TableName, string.Join(", ", columns)));
            return command.ExecuteNonQuery();
        }

        private static int ColumnLength(string column)
        {
            // The rules are tried in order and the first match wins. RecallCode is caught before
            // the EndsWith("Code") rule and Status before it, so they get their own widths.
            if (column.StartsWith("SerialNumber")) return Weighing.SerialNumberIN_Max_Length;
            if (column == "RecallCode") return Weighing.RecallCode_Max_Length;
            if (column.EndsWith("Date")) return Weighing.Date_Max_Length;
            if (column.EndsWith("Time")) return Weighing.Time_Max_Length;
            if (column.EndsWith("Scale")) return Weighing.Scale_Max_Length;
            if (column == "Status") return Weighing.Status_Max_Length;
            if (column.EndsWith("Code")) return Catalogue.Code.CodeOnly.Code_Max_Length;
            if (column.EndsWith("Description")) return Catalogue.CodeDescImg.CodeDescImg.Description_Max_Length;
            // FirstWeightC, FirstWeightD, SecondWeightC and SecondWeightD get the C/D width.
            // FirstWeight, the A/B weights and NetWeight get Weight_Max_Length.
            if (column.Contains("Weight")) return column.EndsWith("C") || column.EndsWith("D") ? Weighing.FirstWeightC_Max_Length : Weighing.Weight_Max_Length;
            return Field_Max_Length;
        }
    }
}
