/*
 * Creates the SQLite database file and its single ConfigDAC table, which holds one row of output
 * settings per slot, keyed by slot number.
 */
namespace DAC.DBStore.DAC_DB
{
    using System.Data.SQLite;

    public static class DatabaseFile
    {
        public static int CreateDatabase()
        {
            int num = 0;
            SQLiteConnection.CreateFile(EntityBase.SQLFullName);
            using (SQLiteTransaction transaction = EntityBase.Connection.BeginTransaction())
            {
                using (SQLiteCommand command = EntityBase.CreateCommand(transaction))
                {
                    command.CommandText = "CREATE TABLE [ConfigDAC](Slot INT PRIMARY KEY NOT NULL, Enabled BIT, Scale NVARCHAR(1), OutputType NVARCHAR(10), WeightType NVARCHAR(10))";
                    // The result is whatever ExecuteNonQuery reports for the CREATE statement, and
                    // the table persists only after Commit.
                    num += command.ExecuteNonQuery();
                    transaction.Commit();
                }
            }
            return num;
        }
    }
}
