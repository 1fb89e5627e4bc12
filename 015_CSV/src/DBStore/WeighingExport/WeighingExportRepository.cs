/*
 * Maps rows of the WeighingExport SQLite table to WeighingExport objects and writes them back.
 * Every method builds its command through EntityBase.CreateCommand with the shared Transaction
 * property, so callers set that property first when several calls must commit or roll back
 * together. Reads (ToList, SelectById) pass each row through createItem, which turns database
 * NULLs into false for flags and null for the rest. Writes (Create, Update) bind all nineteen
 * columns as typed parameters and turn null values into DBNull. UpdateItem wraps Update and resets
 * the item's State, and Count reports the row total.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SQLite;

namespace CSV.DBStore.WeighingExport
{
    public class WeighingExportRepository
    {
        /// <summary>
        /// Handed to every command this instance creates, so one value is shared by all methods;
        /// change it only between calls, not while a reader from an earlier call is still open.
        /// </summary>
        public SQLiteTransaction Transaction { get; set; }

        /// <summary>
        /// Converts the current reader row into a new WeighingExport. The NULL checks use column
        /// positions 1 to 18 while values are read by name, so it relies on SELECT * returning the
        /// columns in the same order as the INSERT column list. Id is read without a NULL check, so
        /// a NULL Id makes the cast throw.
        /// </summary>
        private static WeighingExport createItem(IDataReader reader)
        {
            var item = new WeighingExport();
            item.Id = (int)reader["Id"];
            // Flag columns fall back to false on NULL, so after a round trip a stored NULL and a
            // stored false cannot be told apart.
            item.Enabled = reader.IsDBNull(1) ? false : (bool)reader["Enabled"];
            item.ExportType = reader.IsDBNull(2) ? null : (int?)reader["ExportType"];
            item.Weighing = reader.IsDBNull(3) ? null : (int?)reader["Weighing"];
            item.Hour = reader.IsDBNull(4) ? null : (int?)reader["Hour"];
            item.EnableMail = reader.IsDBNull(5) ? false : (bool)reader["EnableMail"];
            // String columns use "as string", which gives null for a value of another type instead
            // of throwing; the int, bool and DateTime casts above and below throw
            // InvalidCastException on a type mismatch instead.
            item.MailTo = reader.IsDBNull(6) ? null : reader["MailTo"] as string;
            item.MailCc = reader.IsDBNull(7) ? null : reader["MailCc"] as string;
            item.MailBcc = reader.IsDBNull(8) ? null : reader["MailBcc"] as string;
            item.Subject = reader.IsDBNull(9) ? null : reader["Subject"] as string;
            item.Text = reader.IsDBNull(10) ? null : reader["Text"] as string;
            item.Path = reader.IsDBNull(11) ? null : reader["Path"] as string;
            item.Time = reader.IsDBNull(12) ? null : reader["Time"] as string;
            item.DeleteAfterExport = reader.IsDBNull(13) ? false : (bool)reader["DeleteAfterExport"];
            item.LastExportTime = reader.IsDBNull(14) ? null : (DateTime?)reader["LastExportTime"];
            item.ExportNumbersToSplit = reader.IsDBNull(15) ? null : (int?)reader["ExportNumbersToSplit"];
            item.CountExportNumbersForSplit = reader.IsDBNull(16) ? null : (int?)reader["CountExportNumbersForSplit"];
            item.ColumnExclusions = reader.IsDBNull(17) ? null : reader["ColumnExclusions"] as string;
            item.DelWeighingOlderThan = reader.IsDBNull(18) ? null : (int?)reader["DelWeighingOlderThan"];

            return item;
        }

        /// <summary>
        /// Reads every row, with no filter or ORDER BY, and builds one object per row through
        /// createItem.
        /// </summary>
        public List<WeighingExport> ToList()
        {
            var items = new List<WeighingExport>();

            using (var cmd = EntityBase.CreateCommand(Transaction))
            {
                cmd.CommandText = @"SELECT * FROM WeighingExport";
                using (var reader = cmd.ExecuteReader())
                {
                    while (reader.Read())
                    {
                        items.Add(createItem(reader));
                    }
                }
            }
            // Returns null rather than an empty list when the table has no rows, so callers must
            // check for null before iterating; with three rows the result is a list of three
            // items.
            return items.Count > 0 ? items : null;
        }

        /// <summary>
        /// Looks up one row by its key and returns null when nothing matches. Only the first row
        /// the reader yields is used, so any further rows with the same Id are ignored.
        /// </summary>
        public WeighingExport SelectById(int Id)
        {
            WeighingExport item = null;

            using (var cmd = EntityBase.CreateCommand(Transaction))
            {
                cmd.CommandText = @"SELECT * FROM WeighingExport WHERE Id = @Id";
                // The Id goes in as a typed parameter rather than being spliced into the SQL text.
                cmd.Parameters.Add("@Id", DbType.Int32);
                cmd.Parameters["@Id"].Value = Id;

                using (var reader = cmd.ExecuteReader())
                {
                    if (reader.Read())
                    {
                        item = createItem(reader);
                    }
                }
            }

            return item;
        }
        /// <summary>
        /// Inserts one row using the item's own Id rather than a generated one, so the caller must
        /// assign a suitable Id before calling.
        /// </summary>
        public void Create(WeighingExport item)
        {
            using (var cmd = EntityBase.CreateCommand(Transaction))
            {
                // Each @name placeholder here must have a matching parameter added below; adding a
                // column means changing the column list, the VALUES list and the parameter block
                // together, and the column order here is the order createItem's ordinal NULL
                // checks depend on.
                cmd.CommandText = @"INSERT INTO [WeighingExport] (Id, Enabled, ExportType, Weighing, Hour, EnableMail, MailTo, MailCc, MailBcc, Subject, Text, Path, Time, DeleteAfterExport, LastExportTime, ExportNumbersToSplit, CountExportNumbersForSplit, ColumnExclusions, DelWeighingOlderThan)  VALUES (@Id, @Enabled, @ExportType, @Weighing, @Hour, @EnableMail, @MailTo, @MailCc, @MailBcc, @Subject, @Text, @Path, @Time, @DeleteAfterExport, @LastExportTime, @ExportNumbersToSplit, @CountExportNumbersForSplit, @ColumnExclusions, @DelWeighingOlderThan)";

                cmd.Parameters.Add("@Id", DbType.Int32);
                cmd.Parameters["@Id"].Value = item.Id;
                cmd.Parameters.Add("@Enabled", DbType.Boolean);
                // Flags are always written as true or false, never NULL.
                cmd.Parameters["@Enabled"].Value = item.Enabled;
                cmd.Parameters.Add("@ExportType", DbType.Int32);
                // Nullable ints are boxed when set and replaced by DBNull when empty: Hour = 6
                // stores 6, while Hour = null stores NULL, which createItem reads back as null.
                cmd.Parameters["@ExportType"].Value = item.ExportType.HasValue ? (object)item.ExportType : System.DBNull.Value;
                cmd.Parameters.Add("@Weighing", DbType.Int32);
                cmd.Parameters["@Weighing"].Value = item.Weighing.HasValue ? (object)item.Weighing : System.DBNull.Value;
                cmd.Parameters.Add("@Hour", DbType.Int32);
                cmd.Parameters["@Hour"].Value = item.Hour.HasValue ? (object)item.Hour : System.DBNull.Value;
                cmd.Parameters.Add("@EnableMail", DbType.Boolean);
                cmd.Parameters["@EnableMail"].Value = item.EnableMail;
                cmd.Parameters.Add("@MailTo", DbType.String);
                // Reference strings use the null-coalescing form of the same rule, so a null
                // MailTo is stored as NULL; an empty string is stored as-is.
                cmd.Parameters["@MailTo"].Value = (object)item.MailTo ?? System.DBNull.Value;
                cmd.Parameters.Add("@MailCc", DbType.String);
                cmd.Parameters["@MailCc"].Value = (object)item.MailCc ?? System.DBNull.Value;
                cmd.Parameters.Add("@MailBcc", DbType.String);
                cmd.Parameters["@MailBcc"].Value = (object)item.MailBcc ?? System.DBNull.Value;
                cmd.Parameters.Add("@Subject", DbType.String);
                cmd.Parameters["@Subject"].Value = (object)item.Subject ?? System.DBNull.Value;
                cmd.Parameters.Add("@Text", DbType.String);
                cmd.Parameters["@Text"].Value = (object)item.Text ?? System.DBNull.Value;
                cmd.Parameters.Add("@Path", DbType.String);
                cmd.Parameters["@Path"].Value = (object)item.Path ?? System.DBNull.Value;
                cmd.Parameters.Add("@Time", DbType.String);
                cmd.Parameters["@Time"].Value = (object)item.Time ?? System.DBNull.Value;
                cmd.Parameters.Add("@DeleteAfterExport", DbType.Boolean);
                cmd.Parameters["@DeleteAfterExport"].Value = item.DeleteAfterExport;
                cmd.Parameters.Add("@LastExportTime", DbType.DateTime);
                // LastExportTime follows the same rule as the nullable ints, stored as NULL when
                // the item has no value.
                cmd.Parameters["@LastExportTime"].Value = item.LastExportTime.HasValue ? (object)item.LastExportTime : System.DBNull.Value;
                cmd.Parameters.Add("@ExportNumbersToSplit", DbType.Int32);
                cmd.Parameters["@ExportNumbersToSplit"].Value = item.ExportNumbersToSplit.HasValue ? (object)item.ExportNumbersToSplit : System.DBNull.Value;
                cmd.Parameters.Add("@CountExportNumbersForSplit", DbType.Int32);
                cmd.Parameters["@CountExportNumbersForSplit"].Value = item.CountExportNumbersForSplit.HasValue ? (object)item.CountExportNumbersForSplit : System.DBNull.Value;
                cmd.Parameters.Add("@ColumnExclusions", DbType.String);
                cmd.Parameters["@ColumnExclusions"].Value = (object)item.ColumnExclusions ?? System.DBNull.Value;
                cmd.Parameters.Add("@DelWeighingOlderThan", DbType.Int32);
                cmd.Parameters["@DelWeighingOlderThan"].Value = item.DelWeighingOlderThan.HasValue ? (object)item.DelWeighingOlderThan : System.DBNull.Value;

                cmd.ExecuteNonQuery();
            }
        }

        /// <summary>
        /// Overwrites every non-key column of the row whose Id matches the item, so any field left
        /// null on the item becomes NULL in the table. Id itself is only used to find the row and
        /// is never changed.
        /// </summary>
        public void Update(WeighingExport item)
        {
            using (var cmd = EntityBase.CreateCommand(Transaction))
            {
                // The SET list must stay in step with the parameter block and with the columns
                // written by Create.
                cmd.CommandText = @"UPDATE [WeighingExport] SET Enabled = @Enabled, ExportType = @ExportType, Weighing = @Weighing, Hour = @Hour, EnableMail = @EnableMail, MailTo = @MailTo, MailCc = @MailCc, MailBcc = @MailBcc, Subject = @Subject, Text = @Text, Path = @Path, Time = @Time, DeleteAfterExport = @DeleteAfterExport, LastExportTime = @LastExportTime, ExportNumbersToSplit = @ExportNumbersToSplit, CountExportNumbersForSplit = @CountExportNumbersForSplit, ColumnExclusions = @ColumnExclusions, DelWeighingOlderThan = @DelWeighingOlderThan WHERE Id = @Id";

                cmd.Parameters.Add("@Id", DbType.Int32);
                cmd.Parameters["@Id"].Value = item.Id;
                cmd.Parameters.Add("@Enabled", DbType.Boolean);
                cmd.Parameters["@Enabled"].Value = item.Enabled;
                cmd.Parameters.Add("@ExportType", DbType.Int32);
                cmd.Parameters["@ExportType"].Value = item.ExportType.HasValue ? (object)item.ExportType : System.DBNull.Value;
                cmd.Parameters.Add("@Weighing", DbType.Int32);
                cmd.Parameters["@Weighing"].Value = item.Weighing.HasValue ? (object)item.Weighing : System.DBNull.Value;
                cmd.Parameters.Add("@Hour", DbType.Int32);
                cmd.Parameters["@Hour"].Value = item.Hour.HasValue ? (object)item.Hour : System.DBNull.Value;
                cmd.Parameters.Add("@EnableMail", DbType.Boolean);
                cmd.Parameters["@EnableMail"].Value = item.EnableMail;
                cmd.Parameters.Add("@MailTo", DbType.String);
                cmd.Parameters["@MailTo"].Value = (object)item.MailTo ?? System.DBNull.Value;
                cmd.Parameters.Add("@MailCc", DbType.String);
                cmd.Parameters["@MailCc"].Value = (object)item.MailCc ?? System.DBNull.Value;
                cmd.Parameters.Add("@MailBcc", DbType.String);
                cmd.Parameters["@MailBcc"].Value = (object)item.MailBcc ?? System.DBNull.Value;
                cmd.Parameters.Add("@Subject", DbType.String);
                cmd.Parameters["@Subject"].Value = (object)item.Subject ?? System.DBNull.Value;
                cmd.Parameters.Add("@Text", DbType.String);
                cmd.Parameters["@Text"].Value = (object)item.Text ?? System.DBNull.Value;
                cmd.Parameters.Add("@Path", DbType.String);
                cmd.Parameters["@Path"].Value = (object)item.Path ?? System.DBNull.Value;
                cmd.Parameters.Add("@Time", DbType.String);
                cmd.Parameters["@Time"].Value = (object)item.Time ?? System.DBNull.Value;
                cmd.Parameters.Add("@DeleteAfterExport", DbType.Boolean);
                cmd.Parameters["@DeleteAfterExport"].Value = item.DeleteAfterExport;
                cmd.Parameters.Add("@LastExportTime", DbType.DateTime);
                cmd.Parameters["@LastExportTime"].Value = item.LastExportTime.HasValue ? (object)item.LastExportTime : System.DBNull.Value;
                cmd.Parameters.Add("@ExportNumbersToSplit", DbType.Int32);
                cmd.Parameters["@ExportNumbersToSplit"].Value = item.ExportNumbersToSplit.HasValue ? (object)item.ExportNumbersToSplit : System.DBNull.Value;
                cmd.Parameters.Add("@CountExportNumbersForSplit", DbType.Int32);
                cmd.Parameters["@CountExportNumbersForSplit"].Value = item.CountExportNumbersForSplit.HasValue ? (object)item.CountExportNumbersForSplit : System.DBNull.Value;
                cmd.Parameters.Add("@ColumnExclusions", DbType.String);
                cmd.Parameters["@ColumnExclusions"].Value = (object)item.ColumnExclusions ?? System.DBNull.Value;
                cmd.Parameters.Add("@DelWeighingOlderThan", DbType.Int32);
                cmd.Parameters["@DelWeighingOlderThan"].Value = item.DelWeighingOlderThan.HasValue ? (object)item.DelWeighingOlderThan : System.DBNull.Value;

                // The affected-row count is discarded, so an Id with no matching row changes
                // nothing and raises no error.
                cmd.ExecuteNonQuery();
            }
        }

        /// <summary>
        /// Always writes the item through Update, whatever its State, and then reports whether it
        /// had been marked CHANGED. For a CHANGED item the row is written, State becomes UNCHANGED
        /// and CHANGED is returned; for any other State the row is still written, State is left as
        /// it was and UNCHANGED is returned.
        /// </summary>
        public ItemState UpdateItem(WeighingExport item)
        {

            // Update runs before State is touched, so if the write throws, the item keeps its
            // CHANGED mark and can be saved again later.
            this.Update(item);
            var state = item.State;
            if (state == ItemState.CHANGED)
            {
                item.State = ItemState.UNCHANGED;
                return ItemState.CHANGED;
            }
            else
            {
                return ItemState.UNCHANGED;
            }
        }
        
        /// <summary>
        /// Counts all rows in the table within the current Transaction.
        /// </summary>
        public int Count()
        {
            using (var cmd = EntityBase.CreateCommand(Transaction))
            {
                cmd.CommandText = @"SELECT COUNT(*) FROM WeighingExport";

                // Convert.ToInt32 accepts whatever numeric type the provider returns for COUNT(*)
                // and narrows it to int.
                return System.Convert.ToInt32(cmd.ExecuteScalar());
            }
        }        
    }
}
