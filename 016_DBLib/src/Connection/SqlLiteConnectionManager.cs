/*
 * Manages a local SQLite database file and moves data into it from an older SQL Server Compact
 * (.sdf) file found at the same base path. When the .sqlite file is missing, the constructor
 * creates it. CopyBySDF then reads every table of the matching .sdf into lstTables as rows of text
 * values tagged with their CLR type name. RestoreDBData later writes those rows into existing
 * SQLite tables in one transaction and, after a commit, moves the .sdf aside so a later CopyBySDF
 * finds nothing to copy. CreateConnectionString derives both the database path and the connection
 * string, and OpenNewConnection opens a fresh connection from that string under pLockObject.
 */
using System;
using System.Collections.Generic;
using System.Data.SQLite;
using System.Globalization;
using System.IO;
using System.Data;
using System.Data.SqlServerCe;
using Path;
using DBLib.DB;


namespace DBLib.Connection
{
    class SqlLiteConnectionManager : AConnectionManager
    {
        /// <summary>
        /// Keeps the name exactly as passed, without the lowercasing or .sqlite extension that
        /// CreateConnectionString applies; RestoreDBData appends .sdf to it to find the source file
        /// it moves aside.
        /// </summary>
        public string fullName = string.Empty;

        public SqlLiteConnectionManager(string sqlFullName, bool permanent)
            : base(sqlFullName, permanent)
        {
            // pDatabaseFile is the .sqlite path that CreateConnectionString builds. The file has
            // to exist before any connection opens, because the connection string sets
            // FailIfMissing=True.
            if (!File.Exists(pDatabaseFile))
            {
                SQLiteConnection.CreateFile(pDatabaseFile.ToLower());

                // Migration only happens for a newly created SQLite file, looking for sqlFullName
                // plus ".sdf", e.g. "c:\db\shop" is looked up as "c:\db\shop.sdf". If reading
                // fails partway, lstTables is cleared so RestoreDBData finds no tables and writes
                // nothing partial.
                if (!CopyBySDF(sqlFullName))
                    this.lstTables.Clear();
            }

            // When the database lives under the store directory, its full name is written back as
            // the Path of the DB configuration entry through DBCfgDbManager's repository Update.
            if (sqlFullName.Contains(EnvironmentInfo.Instance.DBStoreDir))
            {
                DBCfg dbCfg = DBCfgDbManager.DBCfgDbMgr.Configuration;
                dbCfg.Path = sqlFullName;
                DBCfgDbManager.DBCfgDbMgr.Repository.Update(dbCfg);
            }

            fullName = sqlFullName;
        }

        /// <summary>
        /// Each call opens a new connection and hands it to the caller open; the lock serialises
        /// creating and opening it across threads.
        /// </summary>
        protected override IDbConnection OpenNewConnection()
        {
            IDbConnection result;
            lock (pLockObject)
            {
                IDbConnection connection = new SQLiteConnection(pConnectionString);
                connection.Open();
                result = connection;
            }
            return result;
        }

        public override IDbDataAdapter CreateDataAdapter()
        {
            return new SQLiteDataAdapter();
        }

        /// <summary>
        /// Runs once: an already-set connection string is kept and sqlFullName is ignored. The name
        /// is lowercased, .sdf becomes .sqlite, and .sqlite is appended when missing, e.g.
        /// "C:\Data\Shop.sdf" and "C:\Data\Shop" both become "c:\data\shop.sqlite".
        /// </summary>
        protected override void CreateConnectionString(string sqlFullName)
        {
            if (!string.IsNullOrEmpty(pConnectionString))
                return;

            if (string.IsNullOrEmpty(sqlFullName))
                throw new Exception("(SqlLiteConnectionManager) SQLFullName must be specified.");

            // establecemos las cadenas de conexion

            sqlFullName = sqlFullName.ToLower();
            sqlFullName = sqlFullName.Replace(".sdf", ".sqlite");

            if (!sqlFullName.EndsWith(".sqlite"))
                sqlFullName = sqlFullName + ".sqlite";

            pDatabaseFile = sqlFullName;

            // FailIfMissing=True makes opening fail instead of creating an empty file.
            // Foreign_Keys=True turns on SQLite foreign key checks for the connection, and
            // Synchronous=Full with a truncate journal favours durability over write speed.
            pConnectionString = string.Format("Data Source={0}; Version=3; FailIfMissing=True; Journal Mode=Truncate; Synchronous=Full; Foreign_Keys=True;", sqlFullName);
        }

        public override ConnectionTypeEnum ConnectionType
        {
            get
            {
                return ConnectionTypeEnum.LOCAL_SQLITE;
            }
        }

        public override ConnectionTypeEnum RealConnectionType
        {
            get
            {
                return ConnectionTypeEnum.LOCAL_SQLITE;
            }
        }

        /// <summary>
        /// Returns true when no .sdf exists. It returns false when opening or reading the file
        /// throws; the error is shown through Log.LogFile.ShowError. Tables are appended to
        /// whatever lstTables already holds.
        /// </summary>
        public override bool CopyBySDF(string sourceDB)
        {
            string fileName = string.Format("{0}.sdf", sourceDB);
            if (!File.Exists(fileName))
            {
                // no hay nada para copiar
                return true;
            }

            bool result = false;

            IDbConnection cn = null;

            try
            {
                string connString = string.Format("Data Source={0}; Case Sensitive=false; autoshrink threshold=100;", fileName);

                cn = new SqlCeConnection(connString);
                cn.Open();

                IDbCommand command = cn.CreateCommand();
                // Lists user tables only, those whose INFORMATION_SCHEMA entry has TABLE_TYPE
                // 'TABLE'.
                command.CommandText = "SELECT TABLE_NAME FROM INFORMATION_SCHEMA.TABLES WHERE TABLE_TYPE = 'TABLE'";

                IDataReader reader = command.ExecuteReader();

                while (reader.Read())
                {
                    this.lstTables.Add(new TableDB() { TableName = reader[0].ToString() });
                }

                foreach (TableDB table in this.lstTables)
                {
                    command.CommandText = string.Format("SELECT * FROM [{0}]", table.TableName);
                    reader = command.ExecuteReader();

                    while (reader.Read())
                    {
                        RowsDB row = new RowsDB();
                        for (int i = 0; i < reader.FieldCount; i++)
                        {
                            // Each value is kept as its ToString text plus its CLR type name (such
                            // as Int32, Decimal, Boolean or String), which RestoreDBData uses to
                            // choose how to write it back. A DBNull value becomes an empty string.
                            row.lstFields.Add(new FieldDB() { Name = reader.GetName(i), Value = reader[i].ToString(), Type = reader.GetFieldType(i).Name });
                        }
                        table.lstRows.Add(row);
                    }
                }

                result = true;
            }
            catch (Exception e)
            {
                Log.LogFile.ShowError(e);
            }
            finally
            {
                // The connection is closed whether the copy succeeded or threw, but only if it
                // reached the open state.
                if (cn != null)
                {
                    if (cn.State == ConnectionState.Open)
                    {
                        cn.Close();
                    }
                }
            }

            return result;
        }

        /// <summary>
        /// Replays lstTables into the SQLite tables through the command returned by
        /// BeginTransaction, whose Transaction is committed once all tables are written or rolled
        /// back on any exception. Returns true on commit.
        /// </summary>
        public override bool RestoreDBData()
        {
            // Nothing was loaded, either because there was no .sdf or because CopyBySDF failed and
            // the list was cleared, so there is nothing to write and no file to move.
            if (this.lstTables.Count == 0)
            {
                return true;
            }

            bool result = false;
            string sdf = this.fullName + ".sdf";
            // Example: fullName "c:\db\shop" gives sdf "c:\db\shop.sdf" and sdf_old
            // "c:\db\shop_old.sdf".
            string sdf_old = sdf.Replace(".sdf", "_old.sdf");

            IDbCommand command = null;

            try
            {
                command = this.BeginTransaction();
                foreach (TableDB table in this.lstTables)
                {
                    // borramos la tabla
                    if (table.lstRows.Count > 0)
                    {
                        command.CommandText = string.Format("DELETE FROM [{0}]", table.TableName);
                        command.ExecuteNonQuery();
                    }

                    foreach (RowsDB row in table.lstRows)
                    {
                        string fields = string.Empty;
                        string values = string.Empty;
                        foreach (FieldDB field in row.lstFields)
                        {
                            fields += string.Format("{0},", field.Name);

                            // Type is the CLR type name stored by CopyBySDF, compared lowercased.
                            // For the three typed cases an empty Value, which came from DBNull, is
                            // written as NULL, and a conversion error is logged through
                            // StoreError.
                            switch (field.Type.ToLower())
                            {
                                case "int32":
                                    try
                                    {
                                        if (string.IsNullOrEmpty(field.Value))
                                        {
                                            values += "NULL,";
                                        }
                                        else
                                        {
                                            int value = Convert.ToInt32(field.Value);
                                            values += string.Format("{0},", value);
                                        }
                                    }
                                    catch (Exception e)
                                    {
                                        Log.LogFile.StoreError(e);
                                    }
                                    break;
                                case "decimal":
                                    try
                                    {
                                        if (string.IsNullOrEmpty(field.Value))
                                        {
                                            values += "NULL,";
                                        }
                                        else
                                        {
                                            // Parsing uses the current culture, matching the
                                            // ToString that produced the text, and formatting uses
                                            // the invariant culture so the SQL gets a dot: under a
                                            // comma-decimal culture "3,5" parses to 3.5 and
                                            // appends "3.5,".
                                            decimal value = Convert.ToDecimal(field.Value);
                                            values += string.Format(CultureInfo.InvariantCulture, "{0},", value);
                                        }
                                    }
                                    catch (Exception e)
                                    {
                                        Log.LogFile.StoreError(e);
                                    }
                                    break;
                                case "boolean":
                                    try
                                    {
                                        if (string.IsNullOrEmpty(field.Value))
                                        {
                                            values += "NULL,";
                                        }
                                        else
                                        {
                                            bool value = Convert.ToBoolean(field.Value);
                                            // Written as quoted text, e.g. "True" appends 'True',.
                                            values += string.Format("'{0}',", value.ToString());
                                        }
                                    }
                                    catch (Exception e)
                                    {
                                        Log.LogFile.StoreError(e);
                                    }
                                    break;
                                default:
                                    // Any other type, strings and dates included, is formatted by
                                    // Utility.GetValueNullable.
                                    values += string.Format("{0},", Utility.GetValueNullable(field.Value));
                                    break;
                            }
                        }
                        // Drops the trailing comma from both lists, e.g. "Id,Active," and
                        // "5,'True'," become "Id,Active" and "5,'True'".
                        if (fields.EndsWith(","))
                        {
                            fields = fields.Remove(fields.Length - 1, 1);
                            values = values.Remove(values.Length - 1, 1);
                        }
                        // A row with no fields produces no INSERT.
                        if (!string.IsNullOrEmpty(fields))
                        {
                            command.CommandText = string.Format("INSERT INTO [{0}] ({1}) VALUES ({2})",
                                table.TableName, fields, values);

                            command.ExecuteNonQuery();
                        }
                    }
                }

                command.Transaction.Commit();

                result = true;
            }
            catch (Exception e)
            {
                // Rollback needs the command from BeginTransaction; if BeginTransaction itself
                // threw, command is still null and only the two log entries are written.
                if (command != null)
                {
                    command.Transaction.Rollback();
                }

                Log.LogFile.StoreMessage("Rollback RestoreDBData!");
                Log.LogFile.StoreError(e);
            }
            finally
            {
                // Only after a commit is the .sdf copied to the _old name and then deleted.
                // File.Copy without overwrite throws if the _old file already exists, and that
                // exception leaves the finally block.
                if (result)
                {
                    File.Copy(sdf, sdf_old);
                    File.Delete(sdf);
                }
            }

            return result;
        }

    }
}
