/*
 * Stores Generic entries in the Generic table. CheckTable does nothing and returns 0, and
 * CreateTable builds the table from the data manager's column widths.
 */
using DBLib;
using Renvaren.Data.SmartClient;
using System.Data;

namespace Catalogue.Generic
{
    public class GenericRepository : Catalogue.CodeDescImg.CodeDescImgRepository<Generic>
    {
        public override string TableName
        {
            get { return "Generic"; }
        }

        internal GenericRepository(DispatcherConnection manager)
            : base(manager)
        {
        }

        protected override Generic CreateItem()
        {
            return new Generic();
        }

        protected override int CheckTable(IDbCommand command)
        {
            return 0;
        }

        /// <summary>
        /// Returns 0 without running anything when no command is given; otherwise returns the
        /// result of the CREATE statement. Unlike the Fields table, no rows are seeded.
        /// </summary>
        protected override int CreateTable(IDbCommand command)
        {
            if (command == null)
            {
                return 0;
            }

            // Widths are taken from the data manager at creation. On desktop Windows, Manager is null
            // and this throws.
            command.CommandText = string.Format("CREATE TABLE [{0}](Code NVARCHAR({1}) PRIMARY KEY NOT NULL, Description NVARCHAR({2}), Image NVARCHAR({3}))", TableName, GenericDbManager.Manager.Code_Max_Length, GenericDbManager.Manager.Description_Max_Length, GenericDbManager.Manager.Image_Max_Length);
            return command.ExecuteNonQuery();
        }
    }
}
