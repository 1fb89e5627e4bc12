/*
 * Maps ErrorManagerCfg objects to rows of the ErrorMessage table. Each SQL statement is built by
 * formatting the item's values into text and is run on the command the caller passes in. GetItem
 * turns a read row back into an object, and CreateTable defines the three columns the other
 * statements use.
 */
using System;
using DBLib;
using System.Data;
using System.Data.Common;

namespace Catalogue.ErrorManager.Configuration
{
    public class ErrorManagerCfgRepository : Repository<ErrorManagerCfg>
    {
        public override string TableName
        {
            get
            {
                return "ErrorMessage";
            }
        }

        internal ErrorManagerCfgRepository(DBLib.DispatcherConnection manager)
            : base(manager)
        {
        }


        public override int Delete(ErrorManagerCfg item, System.Data.IDbCommand command)
        {
            // A null item or a null key deletes nothing and returns 0 without touching the
            // database.
            if (item == null) return 0;
            if (item.IdResource == null) return 0;
            return Delete(string.Format("WHERE IdResource='{0}'",
                        Utility.GetValue(item.IdResource)
                    ), command);
        }

        public override int? GetPosition(ErrorManagerCfg item, string orderBy, bool ascendingOrder, string filter, System.Data.IDbCommand command)
        {
            // The position is looked up by the item's IdResource key value.
            return base.GetPosition("IdResource", Utility.GetValue(item.IdResource), orderBy, ascendingOrder, filter, command);
        }

        public override int Create(ErrorManagerCfg item, System.Data.IDbCommand command)
        {
            if (item == null) return 0;


            // IdResource is quoted as a text literal while both numbers go in unquoted. The result
            // is the affected-row count from ExecuteNonQuery.
            command.CommandText = string.Format(
                                    "INSERT INTO [ErrorMessage] (IdResource, CategoryNumber, OutputNumber) " +
                                    @" VALUES ('{0}', {1}, {2})",
                                    Utility.GetValue(item.IdResource),
                                    Utility.GetValue(item.CategoryNumber),
                                    Utility.GetValue(item.OutputNumber)
                                );
            
            return command.ExecuteNonQuery();
           
        }

        protected override ErrorManagerCfg GetItem(IDataReader reader)
        {
            ErrorManagerCfg gp = new ErrorManagerCfg();
            gp.IdResource = base.GetStringField(reader["IdResource"]);
            // A DBNull column leaves the property as the new object set it, so a row with no
            // OutputNumber keeps the object's initial OutputNumber.
            if (reader["CategoryNumber"] != System.DBNull.Value)
            {
                gp.CategoryNumber = base.GetIntField(reader["CategoryNumber"]);
            }
            if (reader["OutputNumber"] != System.DBNull.Value)
            {
                gp.OutputNumber = base.GetIntField(reader["OutputNumber"]);
            }
            return gp;
        }

        public override int Update(ErrorManagerCfg item, System.Data.IDbCommand command)
        {
            if (item == null) return 0;

            // Only the two numbers are rewritten and IdResource selects the row. An id with no row
            // updates nothing and returns 0.
            command.CommandText = string.Format(
                                        "UPDATE [ErrorMessage]" +
                                        " SET CategoryNumber = {1}," +
                                        " OutputNumber = {2}" +
                                        " WHERE IdResource = '{0}'",
                                        Utility.GetValue(item.IdResource),
                                        Utility.GetValue(item.CategoryNumber),
                                        Utility.GetValue(item.OutputNumber)
                                    );

            return command.ExecuteNonQuery();
        }

        protected override int CheckTable(System.Data.IDbCommand command)
        {
            // Reports 0 without querying the database.
            return 0;
        }

        protected override int CreateTable(System.Data.IDbCommand command)
        {
            // IdResource is the key, up to 50 characters. CategoryNumber is required and
            // OutputNumber may be left empty.
            command.CommandText = @"CREATE TABLE [ErrorMessage](" +
                                    @"IdResource NVARCHAR(50) PRIMARY KEY NOT NULL, " +
                                    @"CategoryNumber INT NOT NULL, " +
                                    @"OutputNumber INT)";
            return command.ExecuteNonQuery();
        }
    }
}
