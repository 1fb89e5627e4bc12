/*
 * Stores PDR records in a table named PDR and converts them between database rows and PDR objects.
 * GetItem builds one PDR from a reader row, and GetRows takes the list returned by ToList and
 * copies it into a DataTable with eight fixed columns. Create and Update each clear and refill the
 * parameters of the command they are given before running it, so one command can be reused across
 * calls. CreateTable sizes the text columns from length limits held by the PDR, product, customer
 * and plate managers.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlTypes;
using Catalogue.CodeDescImg;
using Catalogue.Customer;
using Catalogue.Plate;
using Catalogue.Product;
using DBLib;

namespace DoubleWeighingCatalogue.PDR
{
    public class PDRRepository : CodeRepository<PDR>
    {
        public override string TableName
        {
            get
            {
                return "PDR";
            }
        }

        internal PDRRepository(DispatcherConnection manager)
            : base(manager)
        {
        }

        /// <summary>
        /// Returns null when the command is null or when ToList yields null. LoadDataRow fills a
        /// row by position, so the column order here has to match the order of values from
        /// ValuesToArray.
        /// </summary>
        public override DataRow[] GetRows(string orderBy, bool ascOrder, string filter, IDbCommand command)
        {
            if (command == null)
            {
                return null;
            }

            List<PDR> dataList = this.ToList(0, 0, orderBy, ascOrder, filter, command);
            if (dataList == null)
            {
                return null;
            }

            DataTable dataTable = new DataTable();

            dataTable.Columns.Add(new DataColumn("Code"));
            dataTable.Columns.Add(new DataColumn("Product"));
            dataTable.Columns.Add(new DataColumn("Customer"));
            dataTable.Columns.Add(new DataColumn("Plate"));
            dataTable.Columns.Add(new DataColumn("PresetWeight"));
            dataTable.Columns.Add(new DataColumn("MaxWeight"));
            dataTable.Columns.Add(new DataColumn("WeighingDate"));
            dataTable.Columns.Add(new DataColumn("CoeffCode"));

            foreach (PDR item in dataList)
            {
                dataTable.LoadDataRow(item.ValuesToArray(), true);
            }

            // Select with no filter returns every row loaded above.
            return dataTable.Select();
        }

        /// <summary>
        /// Each column is read only when it is not DBNull, so a NULL column leaves that property at
        /// its default on the new PDR. Text columns are cast straight to string, while the date and
        /// coefficient go through the base helpers.
        /// </summary>
        protected override PDR GetItem(IDataReader reader)
        {
            PDR item = new PDR();

            if (reader["Code"] != DBNull.Value)
            {
                item.Code = (string)reader["Code"];
            }

            if (reader["Product"] != DBNull.Value)
            {
                item.Product = (string)reader["Product"];
            }

            if (reader["Customer"] != DBNull.Value)
            {
                item.Customer = (string)reader["Customer"];
            }

            if (reader["Plate"] != DBNull.Value)
            {
                item.Plate = (string)reader["Plate"];
            }

            if (reader["PresetWeight"] != DBNull.Value)
            {
                item.PresetWeight = (string)reader["PresetWeight"];
            }

            if (reader["MaxWeight"] != DBNull.Value)
            {
                item.MaxWeight = (string)reader["MaxWeight"];
            }

            if (reader["WeighingDate"] != DBNull.Value)
            {
                item.WeighingDate = GetDateTimeField(reader["WeighingDate"]);
            }

            if (reader["CoeffCode"] != DBNull.Value)
            {
                item.CoeffCode = GetIntField(reader["CoeffCode"]);
            }

            return item;
        }

        /// <summary>
        /// Lets other code in the assembly use the protected GetItem on a reader it already holds.
        /// </summary>
        internal PDR GetPDR(IDataReader reader)
        {
            return GetItem(reader);
        }

        /// <summary>
        /// Returns 0 without touching the database when item or command is null, otherwise the row
        /// count from ExecuteNonQuery. Null strings are written as empty strings, but a null date
        /// or coefficient becomes SQL NULL through AddParameter.
        /// </summary>
        public override int Create(PDR item, IDbCommand command)
        {
            if (item == null || command == null)
            {
                return 0;
            }

            // Parameters left on the command by an earlier call would otherwise stay next to the
            // new ones.
            command.Parameters.Clear();
            command.CommandText = string.Format("INSERT INTO [{0}] " +
                "(Code, Product, Customer, Plate, PresetWeight, MaxWeight, WeighingDate, CoeffCode) " +
                "VALUES (@Code, @Product, @Customer, @Plate, @PresetWeight, @MaxWeight, @WeighingDate, @CoeffCode)",
                TableName);
            AddParameter(command, "@Code", item.Code ?? string.Empty);
            AddParameter(command, "@Product", item.Product ?? string.Empty);
            AddParameter(command, "@Customer", item.Customer ?? string.Empty);
            AddParameter(command, "@Plate", item.Plate ?? string.Empty);
            AddParameter(command, "@PresetWeight", item.PresetWeight ?? string.Empty);
            AddParameter(command, "@MaxWeight", item.MaxWeight ?? string.Empty);
            AddParameter(command, "@WeighingDate", item.WeighingDate);
            AddParameter(command, "@CoeffCode", item.CoeffCode);

            return command.ExecuteNonQuery();
        }

        /// <summary>
        /// Matches the row by Code and overwrites every other column. A null Code is sent as an
        /// empty string, so it only updates a row whose code is empty.
        /// </summary>
        public override int Update(PDR item, IDbCommand command)
        {
            if (item == null || command == null)
            {
                return 0;
            }

            command.Parameters.Clear();
            command.CommandText = string.Format("UPDATE [{0}] SET Product = @Product, Customer = @Customer, Plate = @Plate, "
                + "PresetWeight = @PresetWeight, MaxWeight = @MaxWeight, WeighingDate = @WeighingDate, CoeffCode = @CoeffCode WHERE Code = @Code",
                TableName);
            AddParameter(command, "@Product", item.Product ?? string.Empty);
            AddParameter(command, "@Customer", item.Customer ?? string.Empty);
            AddParameter(command, "@Plate", item.Plate ?? string.Empty);
            AddParameter(command, "@PresetWeight", item.PresetWeight ?? string.Empty);
            AddParameter(command, "@MaxWeight", item.MaxWeight ?? string.Empty);
            AddParameter(command, "@WeighingDate", item.WeighingDate);
            AddParameter(command, "@CoeffCode", item.CoeffCode);
            AddParameter(command, "@Code", item.Code ?? string.Empty);

            return command.ExecuteNonQuery();
        }

        /// <summary>
        /// A null value is replaced with DBNull.Value so the provider binds SQL NULL instead of
        /// treating the parameter as having no value.
        /// </summary>
        private static void AddParameter(IDbCommand command, string name, object value)
        {
            IDbDataParameter parameter = command.CreateParameter();
            parameter.ParameterName = name;
            parameter.Value = value ?? DBNull.Value;
            command.Parameters.Add(parameter);
        }

        protected override int CheckTable(IDbCommand command)
        {
            return 0;
        }

        /// <summary>
        /// Placeholder 1 is the PDR code length, 2 to 4 are the product, customer and plate code
        /// lengths, and 5 and 6 are the preset and maximum weight lengths. Code is the primary key,
        /// so inserting an existing code is rejected by the database; PresetWeight is NOT NULL,
        /// which Create satisfies by sending an empty string for null.
        /// </summary>
        protected override int CreateTable(IDbCommand command)
        {
            if (command == null)
            {
                return 0;
            }

            command.CommandText = string.Format("CREATE TABLE [{0}](Code NVARCHAR({1}) PRIMARY KEY NOT NULL, "
                + "Product NVARCHAR({2}), Customer NVARCHAR({3}), Plate NVARCHAR({4}), PresetWeight NVARCHAR({5}) NOT NULL, "
                + "MaxWeight NVARCHAR({6}), WeighingDate DATETIME, CoeffCode INT)",
                TableName,
                PDRDbManager.PDRDbMgr.Code_Max_Length, ProductDbManager.ProductDbMgr.Code_Max_Length,
                CustomerDbManager.CustomerDbMgr.Code_Max_Length, PlateDbManager.PlateDbMgr.Code_Max_Length,
                PDRDbManager.PDRDbMgr.PresetWeight_Max_Length,
                PDRDbManager.PDRDbMgr.MaxWeight_Max_Length);
            
            return command.ExecuteNonQuery();
        }
    }
}
