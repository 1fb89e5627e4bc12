/*
 * Builds the SQLite store from scratch and brings an existing store up to the current
 * WeighingExport column layout. CreateDatabase creates the file at EntityBase.SQLFullName, then
 * runs three CREATE TABLE statements on the shared connection inside one transaction and returns
 * the summed ExecuteNonQuery counts. CheckTables runs two DBLib.InfoSchema helpers on the same
 * connection, outside any transaction.
 */
using System;
using DBLib;

namespace CSV.DBStore
{
    public static class DatabaseFile
    {
        internal static int CreateDatabase()
        {
            // The file must exist before EntityBase.Connection is first touched, because its
            // connection string sets FailIfMissing=True and opening a missing file would throw.
            int result = 0;
            //create file
            System.Data.SQLite.SQLiteConnection.CreateFile(EntityBase.SQLFullName);

            //create tables
            using (var transaction = EntityBase.Connection.BeginTransaction())
            {
                using (var command = EntityBase.CreateCommand(transaction))
                {
                    #region create SentFile table
                    // Each DDL text goes through DBLib.InfoSchema.Converter together with the
                    // command before it becomes CommandText; one command object is reused for all
                    // three statements, and only its text changes.
                    command.CommandText = DBLib.InfoSchema.Converter(command, "CREATE TABLE [SentFile](Id INT IDENTITY(1,1) PRIMARY KEY NOT NULL, FileName NVARCHAR(100), SentDate NVARCHAR(20), SentByMail BIT, SentByFtp BIT)");
                    result += command.ExecuteNonQuery();
                    #endregion

                    #region create SentFileOptions table
                    command.CommandText = DBLib.InfoSchema.Converter(command, "CREATE TABLE [SentFileOptions](Id INT IDENTITY(1,1) PRIMARY KEY NOT NULL, FtpHostFolder NVARCHAR(100), DelSentFileAfterDays INT, Enabled BIT)");
                    result += command.ExecuteNonQuery();
                    #endregion

                    #region create WeighingExport
                    // Unlike the other two tables, WeighingExport.Id has no IDENTITY, so callers
                    // supply it; Manager.Record writes Id 1 itself.
                    command.CommandText = DBLib.InfoSchema.Converter(command, "CREATE TABLE [WeighingExport](Id INT PRIMARY KEY NOT NULL, Enabled BIT, ExportType INT, Weighing INT, Hour INT, EnableMail BIT, MailTo NVARCHAR(400), MailCc NVARCHAR(400), MailBcc NVARCHAR(400), Subject NVARCHAR(100), Text NVARCHAR(100), Path NVARCHAR(100), Time NVARCHAR(25), DeleteAfterExport BIT, LastExportTime DATETIME, ExportNumbersToSplit INT, CountExportNumbersForSplit INT, ColumnExclusions NVARCHAR(4000), DelWeighingOlderThan INT)");
                    result += command.ExecuteNonQuery();
                    #endregion

                    // If any ExecuteNonQuery throws, Commit is skipped and disposing the
                    // uncommitted transaction rolls it back, so no table is kept, although the
                    // file created above remains.
                    transaction.Commit();
                }
            }
            return result;
        }

        /// <summary>
        /// The column name, type and size used here match the WeighingExport definitions in
        /// CreateDatabase.
        /// </summary>
        internal static void CheckTables()
        {
            // This command is not given a transaction, so each helper's changes stand on their
            // own.
            using (var command = EntityBase.Connection.CreateCommand())
            {
                //Add new column
                DBLib.InfoSchema.AddColumn(command, "WeighingExport", "DelWeighingOlderThan", "INT");
                DBLib.InfoSchema.ResizeColumn(command, "WeighingExport","ColumnExclusions",4000,false);
            }
        }
    }
}
