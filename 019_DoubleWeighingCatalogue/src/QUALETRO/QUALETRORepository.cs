/*
 * Stores and reads registry data recall codes in the QUALETRO table, keyed by Code, on top of the
 * generic CodeRepository. GetItem maps a reader row to an item. Values and the static Columns list
 * give the same eight fields in the same order, and Create and Update pass both to SqlCommands, so
 * each column becomes a parameter of the same name. CreateTable builds the table, CheckTable
 * brings an existing table up to the CoeffCode column, and GetRows turns a filtered list into
 * untyped rows for printing.
 */
using System;
using System.Collections.Generic;
using System.Data;
using DBLib;

namespace DoubleWeighingCatalogue.QUALETRO
{
    /// <summary>
    /// Repository of the registry data recall codes (table QUALETRO), keyed by Code.
    /// </summary>
    public class QUALETRORepository : CodeRepository<QUALETRO>
    {
        /// <summary>
        /// The order must match Values and the DataTable built in GetRows, because the names are
        /// also used as SQL parameter names.
        /// </summary>
        private static readonly string[] Columns = { "Code", "Description", "Product", "Customer", "Plate", "MaxWeight", "WeighingDate", "CoeffCode" };

        public override string TableName
        {
            get { return "QUALETRO"; }
        }

        internal QUALETRORepository(DispatcherConnection manager)
            : base(manager)
        {
        }

        /// <summary>
        /// The rows for printing, in the column order of ValuesToArray.
        /// </summary>
        public override DataRow[] GetRows(string orderBy, bool ascOrder, string filter, IDbCommand command)
        {
            if (command == null) return null;
            // Loads through the base ToList with the caller's sort and filter; a null result gives
            // no rows at all.
            List<QUALETRO> dataList = this.ToList(0, 0, orderBy, ascOrder, filter, command);
            if (dataList == null) return null;
            // Columns added by name default to string, so dates and numbers become text;
            // LoadDataRow with true adds each row already accepted.
            DataTable dataTable = new DataTable();
            foreach (string column in Columns)
                dataTable.Columns.Add(new DataColumn(column));
            foreach (QUALETRO item in dataList)
                dataTable.LoadDataRow(item.ValuesToArray(), true);
            // Select with no filter returns every loaded row.
            return dataTable.Select();
        }

        protected override QUALETRO GetItem(IDataReader reader)
        {
            QUALETRO item = new QUALETRO();
            item.Code = GetStringField(reader["Code"]);
            item.Description = GetStringField(reader["Description"]);
            item.Product = GetStringField(reader["Product"]);
            item.Customer = GetStringField(reader["Customer"]);
            item.Plate = GetStringField(reader["Plate"]);
            item.MaxWeight = GetStringField(reader["MaxWeight"]);
            item.WeighingDate = GetDateTimeField(reader["WeighingDate"]);
            item.CoeffCode = GetIntField(reader["CoeffCode"]);
            return item;
        }

        internal QUALETRO GetQUALETRO(IDataReader reader)
        {
            return GetItem(reader);
        }

        private static object[] Values(QUALETRO item)
        {
            return new object[] { item.Code, item.Description, item.Product, item.Customer, item.Plate, item.MaxWeight, item.WeighingDate, item.CoeffCode };
        }

        public override int Create(QUALETRO item, IDbCommand command)
        {
            if (item == null || command == null) return 0;
            return SqlCommands.Insert(command, TableName, Columns, Values(item));
        }

        public override int Update(QUALETRO item, IDbCommand command)
        {
            if (item == null || command == null) return 0;
            // Code is both written and matched, so an item whose Code has changed matches no row
            // and returns 0 instead of being renamed.
            return SqlCommands.Update(command, TableName, Columns, Values(item), "Code", item.Code);
        }

        protected override int CheckTable(IDbCommand command)
        {
            if (command == null) return 0;
            // Brings an existing table up to the CoeffCode INT column; the result is 1 whatever
            // AddColumn did.
            InfoSchema.AddColumn(command, TableName, "CoeffCode", "INT");
            return 1;
        }

        protected override int CreateTable(IDbCommand command)
        {
            if (command == null) return 0;
            // Product, Customer and Plate share the catalogue code length; WeighingDate is
            // DATETIME and CoeffCode INT, matching the readers used in GetItem.
            command.CommandText = string.Format("CREATE TABLE [QUALETRO](Code NVARCHAR({0}) PRIMARY KEY NOT NULL, Description NVARCHAR({1}), " +
                "Product NVARCHAR({2}), Customer NVARCHAR({2}), Plate NVARCHAR({2}), MaxWeight NVARCHAR({3}), WeighingDate DATETIME, CoeffCode INT)",
                QUALETRO.Code_Max_Length, QUALETRO.Description_Max_Length, Catalogue.Code.CodeOnly.Code_Max_Length, QUALETRO.MaxWeight_Max_Length);
            return command.ExecuteNonQuery();
        }
    }
}
