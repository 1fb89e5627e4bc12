/*
 * Reads and writes PartialDate rows by writing SQL text into the IDbCommand it is given. Values
 * are formatted through Utility.GetValue and put into the statement unquoted, except in Count.
 * CreateTable creates the table and seeds row Id 1 with a null reset date. PartialDateManager
 * relies on that seeded row for every read and update.
 */
using System;
using System.Data;
using DBLib;

namespace DoubleWeighingCatalogue.PartialDate
{
    public class PartialDateRepository : Repository<PartialDate>
    {
        internal PartialDateRepository(DispatcherConnection manager)
            : base(manager)
        {
        }

        public override string TableName
        {
            get { return "PartialDate"; }
        }

        protected override PartialDate GetItem(IDataReader reader)
        {
            PartialDate item = new PartialDate();
            // DBNull columns are skipped, so a null reset date stays null instead of passing
            // through the field helper.
            if (reader["Id"] != DBNull.Value) item.Id = GetIntField(reader["Id"]);
            if (reader["LastResetPartialTot"] != DBNull.Value) item.LastResetPartialTot = GetDateTimeField(reader["LastResetPartialTot"]);
            return item;
        }

        public int Count(PartialDate item, IDbCommand command)
        {
            if (item == null) return 0;
            // Unlike Update and Delete, this filter puts the Id in quotes.
            string where = string.Format("WHERE Id = '{0}'", Utility.GetValue(item.Id));
            return Count(where, command);
        }

        public override int Update(PartialDate item, IDbCommand command)
        {
            if (item == null) return 0;

            // Only the reset date changes, and the row is chosen by Id. A null item returns 0.
            command.CommandText = String.Format(
                "UPDATE [PartialDate] SET LastResetPartialTot = {0} WHERE Id = {1}",
                Utility.GetValue(item.LastResetPartialTot),
                Utility.GetValue(item.Id)
                );
            return command.ExecuteNonQuery();
        }

        public override int Delete(PartialDate item, IDbCommand command)
        {
            if (item == null) return 0;
            // Deletes through the base class's filter-based Delete, keyed by Id.
            return Delete(string.Format("WHERE Id = {0}", Utility.GetValue(item.Id)), command);
        }

        public override int? GetPosition(PartialDate item, string sortBy, bool ascending, string where, IDbCommand command)
        {
            // Finds the item's position by its Id under the given sort and filter.
            return GetPosition("Id", Utility.GetValue(item.Id), sortBy, ascending, where, command);
        }

        public override int Create(PartialDate item, IDbCommand command)
        {
            if (item == null) return 0;

            // Both values go into the statement unquoted, as Utility.GetValue formats them.
            command.CommandText = String.Format(
                "INSERT INTO [PartialDate] (Id, LastResetPartialTot) VALUES ({0}, {1})",
                Utility.GetValue(item.Id),
                Utility.GetValue(item.LastResetPartialTot)
                );
            return command.ExecuteNonQuery();
        }

        protected override int CheckTable(IDbCommand command)
        {
            // Makes no schema change and reports 0.
            return 0;
        }

        protected override int CreateTable(IDbCommand command)
        {
            // Creates the table and then seeds the row with Id 1 on the same command, so that
            // PartialDateManager.GetCurrent has a row to find.
            command.CommandText = @"CREATE TABLE [PartialDate](Id INT PRIMARY KEY NOT NULL, LastResetPartialTot DATETIME)";
            int createResult = command.ExecuteNonQuery();

            PartialDate currentPartialDate = Select("WHERE Id = 1", command);
            // Inserts the row only when Select does not find one, so the seed is never added
            // twice.
            if (null == currentPartialDate)
            {
                currentPartialDate = new PartialDate();
                currentPartialDate.Id = 1;
                currentPartialDate.LastResetPartialTot = null;
                Create(currentPartialDate, command);
            }

            // Returns the result of CREATE TABLE, not of the seed insert.
            return createResult;
        }
    }
}
