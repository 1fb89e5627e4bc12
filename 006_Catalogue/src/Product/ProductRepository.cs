/*
 * Reads and writes product rows, extending the code/description/image repository with a nullable
 * integer CoeffCode column. Insert and update build SQL text from values passed through
 * Utility.GetValue and run it on the given command. The overloads that take no command open one
 * from the connection manager and close it in finally. GetItem maps a reader row back to a
 * Product.
 */
using System;
using DBLib;
using System.Globalization;
using System.Data;

namespace Catalogue.Product
{
	public class ProductRepository : CodeDescImg.CodeDescImgRepository<Product>
	{
        public override string TableName
        {
            get { return ProductDbManager.ProductDbMgr.TableName; }
        }

		internal ProductRepository(DispatcherConnection manager)
			: base(manager)
		{
		}

        public override int Create(Product item, IDbCommand command)
        {
            // A null item or command runs nothing and reports 0 rows. Otherwise the five-argument
            // overload inserts all four columns, including CoeffCode.
            if (item == null || command == null) return 0;
            return Create(item.Code, item.Description, item.Image, item.CoeffCode, command);
        }

        /// <summary>
        /// This path inserts without the CoeffCode column, so that column is left NULL in the new
        /// row.
        /// </summary>
        public override int Create(string Code, string Description, string Image)
        {
            IDbCommand cmd = pConnectionManager.CreateCommand();
            try
            {
                return Create(Code, Description, Image, cmd);
            }
            finally
            {
                pConnectionManager.Close(cmd);
            }
        }

        public int Create(string Code, string Description, string Image, int CoeffCode)
        {
            IDbCommand cmd = pConnectionManager.CreateCommand();
            try
            {
                // The int argument converts to int?, so this call reaches the overload that also
                // writes CoeffCode.
                return Create(Code, Description, Image, CoeffCode, cmd);
            }
            finally
            {
                pConnectionManager.Close(cmd);
            }
        }

        public override int Create(string Code, string Description, string Image, IDbCommand command)
        {
            if (command == null) return 0;
            command.CommandText = string.Format(CultureInfo.InvariantCulture,
            "INSERT INTO [{0}] (Code, Description, Image) " +
            " VALUES ('{1}', '{2}', '{3}')",
            TableName, Utility.GetValue(Code), Utility.GetValue(Description), Utility.GetValue(Image));
            return command.ExecuteNonQuery();
        }

        public int Create(string Code, string Description, string Image, int? CoeffCode, IDbCommand command)
        {
            if (command == null) return 0;
            // CoeffCode is inserted without quotes because the column is INT. InvariantCulture
            // keeps the number formatting independent of the machine's culture.
            command.CommandText = string.Format(CultureInfo.InvariantCulture,
            "INSERT INTO [{0}] (Code, Description, Image, CoeffCode) " +
            " VALUES ('{1}', '{2}', '{3}', {4})",
            TableName, Utility.GetValue(Code), Utility.GetValue(Description), Utility.GetValue(Image), Utility.GetValue(CoeffCode));
            return command.ExecuteNonQuery();
        }


        public override int Update(Product item, IDbCommand command)
        {
            if (item == null || command == null) return 0;
            // Code is the key and appears only in the WHERE clause, so it is never changed. The
            // placeholders are out of order: {3} is the code and {4} is the coefficient. The row
            // count is returned, which is 0 when no product has that code.
            command.CommandText = string.Format(CultureInfo.InvariantCulture,
                "UPDATE [{0}] SET Description = '{1}', Image = '{2}', CoeffCode = {4} " +
                "WHERE Code = '{3}'",
                TableName, Utility.GetValue(item.Description), Utility.GetValue(item.Image),
                Utility.GetValue(item.Code), Utility.GetValue(item.CoeffCode));
            return command.ExecuteNonQuery();
        }

        protected override Product GetItem(IDataReader reader)
        {
            // DBNull columns are skipped, so those properties keep the values CreateItem gave
            // them. CoeffCode is read through GetIntField rather than a direct cast.
            Product item = CreateItem();
            if (reader["Code"] != DBNull.Value)
                item.Code = (string)reader["Code"];
            if (reader["Description"] != DBNull.Value)
                item.Description = (string)reader["Description"];
            if (reader["Image"] != DBNull.Value)
                item.Image = (string)reader["Image"];
            if (reader["CoeffCode"] != DBNull.Value)
                item.CoeffCode = GetIntField(reader["CoeffCode"]);
            return item;
        }

        protected override Product CreateItem()
        {
            return new Product();
        }

		protected override int CheckTable(IDbCommand command)
		{
			return 0;
        }

        protected override int CreateTable(IDbCommand command)
		{
			// Code is the primary key, and CoeffCode is an INT column that accepts NULL. Column
			// widths come from the manager's *_Max_Length values.
			command.CommandText = string.Format(CultureInfo.InvariantCulture,
                "CREATE TABLE [{0}](" +
                "Code NVARCHAR({1}) PRIMARY KEY NOT NULL, " +
                "Description NVARCHAR({2}), " +
                "Image NVARCHAR({3}), " +
                "CoeffCode INT)",
				TableName, ProductDbManager.ProductDbMgr.Code_Max_Length, ProductDbManager.ProductDbMgr.Description_Max_Length, 
                ProductDbManager.ProductDbMgr.Image_Max_Length);
			return command.ExecuteNonQuery();
		}
	}
}
