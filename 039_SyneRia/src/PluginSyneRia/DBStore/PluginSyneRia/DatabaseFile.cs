/*
 * Builds the plugin's SQLite configuration database and imports data left in an older SQL Server
 * Compact (.sdf) file of the same name. CreateDatabase creates the file and its three tables, then
 * calls CopyBySDF and RestoreDBData, while CheckTables runs just those two steps against an
 * existing database. CopyBySDF reads every table and row of the .sdf file into the shared
 * lstTables list as strings. RestoreDBData then turns that list into INSERT statements inside one
 * SQLite transaction. The two must run in that order, because RestoreDBData only sees what
 * CopyBySDF has collected.
 */
namespace PluginSyneRia.DBStore.PluginSyneRia
{
    using System;
    using System.Collections.Generic;
    using System.Globalization;
    using System.IO;
    using System.Data.SqlServerCe;
    using System.Data.SQLite;
    using System.Data;
    using DBLib;
    using DBLib.Connection;
    using Log;

    internal static class DatabaseFile
    {
        /// <summary>
        /// Holds the tables read from the .sdf file, each with its rows and each row's fields as a
        /// name, a text value and a .NET type name. CopyBySDF appends to it and clears it only when
        /// reading fails; RestoreDBData reads it and returns early when it is empty.
        /// </summary>
        private static List<TableDB> lstTables = new List<TableDB>();
        public static int CreateDatabase()
        {
            int retial = 0;
            // The file has to exist before EntityBase.Connection is first used, because the
            // connection string sets FailIfMissing=True.
            SQLiteConnection.CreateFile(EntityBase.SQLFullName);
            using (SQLiteTransaction transaction = EntityBase.Connection.BeginTransaction())
            {
                using (SQLiteCommand cmd = EntityBase.CreateCommand(transaction))
                {
                    cmd.CommandText = "CREATE TABLE [ConfigNetPrinter](Instance NVARCHAR(50) PRIMARY KEY NOT NULL, param_IP NVARCHAR(15), param_Driver NVARCHAR(50), param_Color NVARCHAR(50), param_Port INT, param_PrintDriver NVARCHAR(100))";
                    // retial adds up the results of the ConfigNetPrinter and ConfigPdf statements
                    // only; the TxPdfFile result is not added.
                    retial += cmd.ExecuteNonQuery();

                    cmd.CommandText = "CREATE TABLE [ConfigPdf](Instance NVARCHAR(50) PRIMARY KEY NOT NULL, param_FileName NVARCHAR(30), MemoryDevice NVARCHAR(50), Overwrite BIT, param_MailTo NVARCHAR(400), param_MailCc NVARCHAR(400), param_MailBcc NVARCHAR(400), param_EnableMail BIT, param_Subject NVARCHAR(100), param_Text NVARCHAR(400), param_EnableFtp BIT, param_HostFolder NVARCHAR(100), param_DelTxPdfAfterDays INT, param_PrintDriver NVARCHAR(100))";
                    retial += cmd.ExecuteNonQuery();
                    
                    cmd.CommandText = "CREATE TABLE [TxPdfFile](Id INT IDENTITY(1,1) PRIMARY KEY NOT NULL, PdfFileName NVARCHAR(100), SentDate NVARCHAR(20), SentByMail BIT, SentByFtp BIT)";
                    // Only this statement is passed, together with the command, through
                    // InfoSchema.Converter before it runs; the other two run as written.
                    cmd.CommandText = InfoSchema.Converter(cmd,cmd.CommandText);
                    cmd.ExecuteNonQuery();                    
                    
                    // Committed before the import so the three tables exist when RestoreDBData
                    // inserts into them in its own transaction on the same connection.
                    transaction.Commit();
                    CopyBySDF(EntityBase.SQLFullName);
                    RestoreDBData();
                }
            }
            return retial;
        }

        /// <summary>
        /// Returns true when there is no .sdf file, since there is then nothing to import. Returns
        /// true after a full read and false when the read throws.
        /// </summary>
        private static bool CopyBySDF(string sourceDB)
        {
            // The .sdf path is the SQLite path with the extension swapped, for example
            // PluginSyneRia.sqlite becomes PluginSyneRia.sdf.
            string scrSDF_String = sourceDB.Replace(".sqlite", ".sdf");
            if (!File.Exists(scrSDF_String)) 
                return true;

            bool ok = false;
            IDbConnection sourceConn = null;
            try
            {
                string source_connect = string.Format("Data Source={0}; Case Sensitive=false; autoshrink threshold=100;", scrSDF_String);
                sourceConn = new SqlCeConnection(source_connect);
                using (sourceConn)
                {
                    sourceConn.Open();
                    IDbCommand cmdSource = sourceConn.CreateCommand();
                    // Lists the user tables of the .sdf database; each name becomes an empty
                    // TableDB whose rows are filled in by the next loop.
                    cmdSource.CommandText = "SELECT TABLE_NAME FROM INFORMATION_SCHEMA.TABLES WHERE TABLE_TYPE = 'TABLE'";
                    IDataReader readerTables = cmdSource.ExecuteReader();
                    while (readerTables.Read())
                    {
                        lstTables.Add(new TableDB() { TableName = readerTables[0].ToString() });
                    }

                    foreach (TableDB tab in lstTables)
                    {
                        // The same command object is reused for each table's SELECT *, with the
                        // table name in square brackets.
                        cmdSource.CommandText = string.Format("SELECT * FROM [{0}]", tab.TableName);
                        readerTables = cmdSource.ExecuteReader();
                        while (readerTables.Read())
                        {
                            RowsDB rows = new RowsDB();
                            for (int i = 0; i < readerTables.FieldCount; i++)
                            {
                                // Every value is stored as text from ToString, so a database null
                                // (DBNull) becomes an empty string, which RestoreDBData writes as
                                // NULL in the Int32, Decimal and Boolean cases. Type keeps the
                                // .NET type name, such as Int32 or Boolean, which picks the case
                                // there.
                                rows.lstFields.Add(new FieldDB()
                                {
                                    Name = readerTables.GetName(i),
                                    Value = readerTables[i].ToString(),
                                    Type = readerTables.GetFieldType(i).Name
                                });
                            }
                            tab.lstRows.Add(rows);
                        }
                    }
                }
                ok = true;
            }
            catch (Exception ex)
            {
                LogFile.ShowError(ex);
                // Clearing the list on error makes RestoreDBData return early, so a partial read
                // is not imported.
                lstTables.Clear();
            }
            finally
            {
                if (sourceConn != null && sourceConn.State == ConnectionState.Open)
                    sourceConn.Close();
            }

            return ok;
        }
        
        /// <summary>
        /// Writes every collected row into the SQLite database in one transaction. Returns true
        /// when there is nothing to restore or when all inserts are committed. On any exception the
        /// transaction is rolled back, the error is logged, false is returned and the .sdf file
        /// stays in place.
        /// </summary>
        private static bool RestoreDBData()
        {
            if (lstTables.Count == 0) 
                return true;
            bool ok = false;
            string source_string = EntityBase.SQLFullName.Replace(".sqlite", ".sdf");            
            // For example PluginSyneRia.sdf becomes PluginSyneRia_old.sdf.
            string archivie_source_string = source_string.Replace(".sdf", "_old.sdf");
            SQLiteTransaction transaction = null;
            try
            {
                transaction = EntityBase.Connection.BeginTransaction();
                using (SQLiteCommand newCmd = EntityBase.CreateCommand(transaction))
                {
                    foreach (TableDB tab in lstTables)
                    {
                        // Existing rows are deleted only in tables that have imported rows, so the
                        // imported data replaces them; a table with no rows in the .sdf file keeps
                        // its contents.
                        if (tab.lstRows.Count > 0)
                        {
                            newCmd.CommandText = string.Format("DELETE FROM [{0}]", tab.TableName);
                            newCmd.ExecuteNonQuery();
                        }
                        foreach (RowsDB row in tab.lstRows)
                        {
                            string fields = string.Empty;
                            string values = string.Empty;
                            foreach (FieldDB field in row.lstFields)
                            {
                                fields += string.Format("{0},", field.Name);

                                // Type names are compared in lower case, so Int32 matches "int32"
                                // and Boolean matches "boolean".
                                switch (field.Type.ToLower())
                                {
                                    case "int32":
                                        try
                                        {
                                            if (string.IsNullOrEmpty(field.Value))
                                                values += "NULL,";
                                            else
                                            {
                                                int intValue = Convert.ToInt32(field.Value);
                                                values += string.Format("{0},", intValue);
                                            }
                                        }
                                        catch (Exception ex)
                                        {
                                            LogFile.StoreError(ex);
                                        }
                                        break;
                                    case "decimal":
                                        try
                                        {
                                            if (string.IsNullOrEmpty(field.Value))
                                                values += "NULL,";
                                            else
                                            {
                                                decimal decValue = Convert.ToDecimal(field.Value);
                                                // Invariant culture writes the decimal point as a
                                                // dot, so 12.5 becomes "12.5," in the SQL text
                                                // whatever the current culture is.
                                                values += string.Format(CultureInfo.InvariantCulture, "{0},", decValue);
                                            }
                                        }
                                        catch (Exception ex)
                                        {
                                            LogFile.StoreError(ex);
                                        }
                                        break;
                                    case "boolean":
                                        try
                                        {
                                            if (string.IsNullOrEmpty(field.Value))
                                                values += "NULL,";
                                            else
                                            {
                                                bool boolValue = Convert.ToBoolean(field.Value);
                                                // A boolean goes in as quoted text, so the value
                                                // "True" becomes 'True', in the list.
                                                values += string.Format("'{0}',", boolValue.ToString());
                                            }
                                        }
                                        catch (Exception ex)
                                        {
                                            LogFile.StoreError(ex);
                                        }
                                        break;

                                    default:
                                        values += string.Format("{0},", Utility.GetValueNullable(field.Value));
                                        break;
                                }
                            }
                            // Drops the trailing comma from both lists, for example
                            // "Instance,param_IP," becomes "Instance,param_IP".
                            if (fields.EndsWith(","))
                            {
                                fields = fields.Remove(fields.Length - 1, 1);
                                values = values.Remove(values.Length - 1, 1);
                            }
                            if (!string.IsNullOrEmpty(fields))
                            {
                                // A table or column name that the new schema lacks makes this
                                // statement throw, which rolls back every insert made so far.
                                newCmd.CommandText = string.Format("INSERT INTO [{0}] ({1}) VALUES ({2})", tab.TableName, fields, values);
                                newCmd.ExecuteNonQuery();
                            }
                        }
                    }
                    transaction.Commit();
                    ok = true;
                }
            }
            catch (Exception ex)
            {
                if (transaction != null)
                    transaction.Rollback();
                LogFile.StoreMessage("Rollback RestoreDBData!");
                LogFile.StoreError(ex);
            }
            finally
            {
                if (transaction != null)
                    transaction.Dispose();
                // The .sdf file is archived only after a commit. File.Copy throws if the
                // _old.sdf file already exists.
                if (ok)
                {
                    File.Copy(source_string, archivie_source_string);
                    // Once the .sdf file is gone, a later CopyBySDF finds no file and reads
                    // nothing.
                    File.Delete(source_string);
                }
            }

            return ok;
        }

        /// <summary>
        /// Runs the import against an existing database without creating tables; CopyBySDF returns
        /// at once when no .sdf file exists.
        /// </summary>
        public static void CheckTables()
        {
            CopyBySDF(EntityBase.SQLFullName);
            RestoreDBData();
        }
    }
}
