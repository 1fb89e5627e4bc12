/*
 * Reads and writes HeaderText rows with SQL text built by String.Format, each value passed through
 * Utility.GetValue. Create and Update reject texts longer than the HeaderTextCfg max-length
 * constants before any SQL runs. A null item or command makes each write return 0 without touching
 * the database. CreateTable defines the column names that GetItem reads back.
 */
using System;
using DBLib;
using System.Data;

namespace SyneRia.NativePrinter.HeaderText.Configuration
{
    public class HeaderTextCfgRepository : InstanceRepository<HeaderTextCfg>
    {
        public override string TableName
        {
            get { return "HeaderText"; }
        }

        internal HeaderTextCfgRepository(DispatcherConnection manager)
            : base(manager)
        {
        }

        /// <summary>
        /// Deletes by Instance and returns 0 when the item, its Instance or the command is null.
        /// </summary>
        public override int Delete(HeaderTextCfg item, IDbCommand command)
        {
            if (item == null || item.Instance == null || command == null)
            {
                return 0;
            }

            return Delete(String.Format("WHERE Instance='{0}'", Utility.GetValue(item.Instance)), command);
        }

        /// <summary>
        /// Returns 0 rather than null when the item or command is missing.
        /// </summary>
        public override int? GetPosition(HeaderTextCfg item, string orderBy, bool ascendingOrder, string filter, IDbCommand command)
        {
            if (item == null || command == null)
            {
                return 0;
            }

            return GetPosition("Instance", Utility.GetValue(item.Instance), orderBy,
                ascendingOrder, filter, command);
        }

        /// <summary>
        /// Returns the affected-row count from ExecuteNonQuery. A text longer than its limit, such
        /// as a 43-character Text2, throws ArgumentException before the INSERT is built.
        /// </summary>
        public override int Create(HeaderTextCfg item, IDbCommand command)
        {
            if (item == null || command == null)
                return 0;

            if (item.Text1 != null && item.Text1.Length > HeaderTextCfg.Text1_Max_Length)
                throw new ArgumentException("Max length for Text1 is 42");
            if (item.Text2 != null && item.Text2.Length > HeaderTextCfg.Text2_Max_Length)
                throw new ArgumentException("Max length for Text2 is 42");
            if (item.Text3 != null && item.Text3.Length > HeaderTextCfg.Text3_Max_Length)
                throw new ArgumentException("Max length for Text3 is 42");
            if (item.Text4 != null && item.Text4.Length > HeaderTextCfg.Text4_Max_Length)
                throw new ArgumentException("Max length for Text4 is 42");
            if (item.Text5 != null && item.Text5.Length > HeaderTextCfg.Text5_Max_Length)
                throw new ArgumentException("Max length for Text5 is 42");

            // Placeholders {0}–{6} follow the column list in order, and every value, including the
            // flag, is written inside quotes.
            command.CommandText = String.Format("INSERT INTO [HeaderText] (Instance, Text1, Text2, Text3, Text4, Text5, TotalTicketEnabled)" +
                "  VALUES ('{0}', '{1}', '{2}', '{3}', '{4}', '{5}', '{6}')",
                Utility.GetValue(item.Instance),
                Utility.GetValue(item.Text1),
                Utility.GetValue(item.Text2),
                Utility.GetValue(item.Text3),
                Utility.GetValue(item.Text4),
                Utility.GetValue(item.Text5),
                Utility.GetValue(item.TotalTicketEnabled));
            return command.ExecuteNonQuery();
        }

        /// <summary>
        /// Column names must match those in CreateTable, and the totals flag comes back through
        /// GetBoolField.
        /// </summary>
        protected override HeaderTextCfg GetItem(IDataReader reader)
        {
            return new HeaderTextCfg()
            {
                Instance = GetStringField(reader["Instance"]),

                Text1 = GetStringField(reader["Text1"]),
                Text2 = GetStringField(reader["Text2"]),
                Text3 = GetStringField(reader["Text3"]),
                Text4 = GetStringField(reader["Text4"]),
                Text5 = GetStringField(reader["Text5"]),

                TotalTicketEnabled = GetBoolField(reader["TotalTicketEnabled"])
            };
        }

        /// <summary>
        /// Uses the same length checks as Create. The row is found by Instance, which is never
        /// changed, so an unknown Instance updates 0 rows.
        /// </summary>
        public override int Update(HeaderTextCfg item, IDbCommand command)
        {
            if (item == null || command == null)
                return 0;

            if (item.Text1 != null && item.Text1.Length > HeaderTextCfg.Text1_Max_Length)
                throw new ArgumentException("Max length for Text1 is 42");
            if (item.Text2 != null && item.Text2.Length > HeaderTextCfg.Text2_Max_Length)
                throw new ArgumentException("Max length for Text2 is 42");
            if (item.Text3 != null && item.Text3.Length > HeaderTextCfg.Text3_Max_Length)
                throw new ArgumentException("Max length for Text3 is 42");
            if (item.Text4 != null && item.Text4.Length > HeaderTextCfg.Text4_Max_Length)
                throw new ArgumentException("Max length for Text4 is 42");
            if (item.Text5 != null && item.Text5.Length > HeaderTextCfg.Text5_Max_Length)
                throw new ArgumentException("Max length for Text5 is 42");

            // SET starts at {1} because {0}, the Instance, is used only in the WHERE clause.
            command.CommandText = String.Format("UPDATE [HeaderText] SET Text1 = '{1}', Text2 = '{2}', " +
                "Text3 = '{3}', Text4 = '{4}', Text5 = '{5}', TotalTicketEnabled = '{6}' WHERE Instance = '{0}'",
                Utility.GetValue(item.Instance),
                Utility.GetValue(item.Text1),
                Utility.GetValue(item.Text2),
                Utility.GetValue(item.Text3),
                Utility.GetValue(item.Text4),
                Utility.GetValue(item.Text5),
                Utility.GetValue(item.TotalTicketEnabled));

            return command.ExecuteNonQuery();
        }

        /// <summary>
        /// Runs no query and always reports 0.
        /// </summary>
        protected override int CheckTable(IDbCommand command)
        {
            return 0;
        }

        /// <summary>
        /// Instance is at most 20 characters and is the primary key, and TotalTicketEnabled is NOT
        /// NULL, so every insert must supply the flag.
        /// </summary>
        protected override int CreateTable(IDbCommand command)
        {
            if (command == null)
                return 0;

            command.CommandText = "CREATE TABLE [HeaderText](Instance NVARCHAR(20) PRIMARY KEY NOT NULL, Text1 NVARCHAR(42), Text2 NVARCHAR(42), Text3 NVARCHAR(42), Text4 NVARCHAR(42), Text5 NVARCHAR(42)," +
                " TotalTicketEnabled BIT NOT NULL)";
            return command.ExecuteNonQuery();
        }
    }
}
