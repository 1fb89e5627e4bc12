/*
 * Writes Coefficient rows to the Coeff table as SQL text and maps reader rows back into
 * Coefficient objects. Create and Update format every value with Utility.GetValue; only Operation
 * is quoted, with its single quotes doubled. Both return 0 without touching the database when item
 * or command is null; otherwise they return the count from ExecuteNonQuery. GetItem copies only
 * the columns that are not DBNull into a new Coefficient.
 */
using System;
using System.Data;
using DBLib;
using DBLib.DataManager;

namespace Catalogue.Coefficient
{
    public class CoefficientRepository : CodeRepository<Coefficient>
    {
        /// <summary>
        /// Matches CoefficientDbManager.TableName and the name used in the SQL below.
        /// </summary>
        public override string TableName { get { return "Coeff"; } }

        /// <summary>
        /// Internal; CoefficientDbManager.Init creates it with the connection it receives.
        /// </summary>
        internal CoefficientRepository(DispatcherConnection manager)
            : base(manager)
        {
        }

        /// <summary>
        /// Doubling each single quote keeps the value inside its '...' literal: O'Neil becomes
        /// O''Neil, and null stays null.
        /// </summary>
        private static string escapeQuotes(string value)
        {
            return value == null ? null : value.Replace("'", "''");
        }

        public override int Create(Coefficient item, IDbCommand command)
        {
            if (item == null || command == null)
            {
                return 0;
            }

            command.CommandText = string.Format("INSERT INTO [Coeff] (Code, Value, Operation, Round)  VALUES ({0}, {1}, '{2}', {3})",
                Utility.GetValue(item.Code),
                Utility.GetValue(item.Value),
                escapeQuotes(Utility.GetValue(item.Operation)),
                Utility.GetValue(item.Round)
                );
            return command.ExecuteNonQuery();
        }

        protected override Coefficient GetItem(IDataReader reader)
        {
            Coefficient c = new Coefficient();

            // Columns holding DBNull are skipped, so the matching properties stay null.
            if (reader["Code"] != System.DBNull.Value)
            {
                c.Code = GetIntField(reader["Code"]);
            }
            if (reader["Value"] != System.DBNull.Value)
            {
                c.Value = GetDoubleField(reader["Value"]);
            }
            if (reader["Operation"] != System.DBNull.Value)
            {
                c.Operation = GetStringField(reader["Operation"]);
            }
            if (reader["Round"] != System.DBNull.Value)
            {
                c.Round = GetDoubleField(reader["Round"]);
            }
            return c;
        }

        public override int Update(Coefficient item, IDbCommand command)
        {
            if (item == null || command == null)
            {
                return 0;
            }
            // Code appears only in WHERE, so Update never changes the key; a code missing from the
            // table updates 0 rows.
            command.CommandText = string.Format("UPDATE [Coeff] SET Value = {0}, Operation = '{1}', Round = {2} WHERE Code = {3}",
                Utility.GetValue(item.Value),
                escapeQuotes(Utility.GetValue(item.Operation)),
                Utility.GetValue(item.Round),
                Utility.GetValue(item.Code));
            return command.ExecuteNonQuery();
        }

        protected override int CheckTable(IDbCommand command)
        {
            // Always reports 0.
            return 0;
        }
        protected override int CreateTable(IDbCommand command)
        {
            if (command == null)
            {
                return 0;
            }

            // Code is the primary key, and Operation is NOT NULL and limited to
            // Operation_Max_Length (20) characters.
            command.CommandText = string.Format("CREATE TABLE [Coeff](Code INT PRIMARY KEY NOT NULL, Value FLOAT, Operation NVARCHAR({0}) NOT NULL, Round FLOAT)", Coefficient.Operation_Max_Length);
            return command.ExecuteNonQuery();
        }
    }
}
