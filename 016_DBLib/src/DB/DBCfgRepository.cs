/*
 * Stores DB configuration entries in the table [DB], one row per Instance, which is its primary
 * key, using SQL text built with string.Format. String values pass through Escape so embedded
 * single quotes are doubled, while param_Remote is written unquoted as a number. GetItem reads a
 * row back into a DBCfg and maps the stored param_Remote code onto ConnectionTypeEnum, falling
 * back to LOCAL_SQLITE. CreateTable builds the table when it is missing, and CheckTable adds the
 * DataSourceRemote column to a table that already exists; the base Repository picks between them
 * in InitTable.
 */
using System;
using System.Data;
using Log;

namespace DBLib.DB
{
    public class DBCfgRepository : InstanceRepository<DBCfg>
    {
        internal DBCfgRepository(DispatcherConnection manager)
            : base(manager)
        {
        }

        /// <summary>
        /// Returns the affected row count. It returns 0 when item or command is null or when the
        /// insert throws, and logs the error. Because Instance is the primary key, an Instance that
        /// already exists makes the insert throw and also yields 0.
        /// </summary>
        public override int Create(DBCfg item, IDbCommand command)
        {
            try 
            {
                if (item == null || command == null)
                    return 0;

                // param_Remote is the only value placed without quotes, matching its INT NOT NULL
                // column.
                command.CommandText = string.Format("INSERT INTO [DB] (Instance, param_DataSource, param_InitCatalog, " +
                    "param_UserId, param_PersistentSecurityInfo, param_Password, param_Provider, param_Remote, Path, DataSourceRemote)" +
                    "VALUES ('{0}', '{1}', '{2}', '{3}', '{4}', '{5}', '{6}', {7}, '{8}', '{9}')",
                    Escape(Utility.GetValue(item.Instance)), Escape(Utility.GetValue(item.param_DataSource)), Escape(Utility.GetValue(item.param_InitCatalog)),
                    Escape(Utility.GetValue(item.param_UserId)), Escape(Utility.GetValue(item.param_PersistentSecurityInfo)), 
                    Escape(Utility.GetValue(item.param_Password)), Escape(Utility.GetValue(item.param_Provider)), Utility.GetValue(item.param_Remote),
                    Escape(Utility.GetValue(item.Path)), Escape(Utility.GetValue(item.DataSourceRemote))
                );

                return command.ExecuteNonQuery();
            }
            catch(System.Exception e)
            {
                LogFile.StoreError(e);
                return 0;
            }
        }

        protected override DBCfg GetItem(System.Data.IDataReader reader)
        {
            DBCfg item = new DBCfg();
            item.Instance = GetStringField(reader["Instance"]);
            item.param_DataSource = GetStringField(reader["param_DataSource"]);
            item.param_InitCatalog = GetStringField(reader["param_InitCatalog"]);
            item.param_UserId = GetStringField(reader["param_UserId"]);
            item.param_PersistentSecurityInfo = GetBoolField(reader["param_PersistentSecurityInfo"]);
            item.param_Password = GetStringField(reader["param_Password"]);
            item.param_Provider = GetStringField(reader["param_Provider"]);
            item.Path = GetStringField(reader["Path"]);
            item.DataSourceRemote = GetStringField(reader["DataSourceRemote"]);
            
            // Stored codes 0 to 4 map one-to-one onto the enum members below, e.g. 1 gives
            // (int)REMOTE_SQLSERVER. Any other code, and a NULL column, give LOCAL_SQLITE.
            if (reader["param_Remote"] != System.DBNull.Value)
            {
                int remote = Convert.ToInt32(reader["param_Remote"]);
                switch (remote)
                {
                    // Como los enum han cambiado, antes de compilar, hay que hacer un convert
                    case 0:
                        item.param_Remote = (int?)ConnectionTypeEnum.REMOTE_DISPATCHER;
                        break;
                    case 1:
                        item.param_Remote = (int?)ConnectionTypeEnum.REMOTE_SQLSERVER;
                        break;
                    case 2:
                        item.param_Remote = (int?)ConnectionTypeEnum.LOCAL_SQLCE;
                        break;
                    case 3:
                        item.param_Remote = (int?)ConnectionTypeEnum.LOCAL_SQLITE;
                        break;
                    case 4:
                        item.param_Remote = (int?)ConnectionTypeEnum.REMOTE_LEGACY_DEVICE;
                        break;
                    default: // Como todo era SQLITE antes, por defecto, es este
                        item.param_Remote = (int?)ConnectionTypeEnum.LOCAL_SQLITE;
                        break;

                }
            }
            else
            {
                item.param_Remote = (int?)ConnectionTypeEnum.LOCAL_SQLITE;
            }

            return item;
        }

        /// <summary>
        /// Matches the row by Instance, which this method never changes. The result is the affected
        /// row count, 0 when no row has that Instance. Unlike Create, there is no null check or
        /// catch, so a null item or command and any database error reach the caller.
        /// </summary>
        public override int Update(DBCfg item, IDbCommand command)
        {
            command.CommandText = string.Format("UPDATE [DB] SET param_DataSource = '{0}', param_InitCatalog = '{1}', " +
                "param_UserId = '{2}', param_PersistentSecurityInfo = '{3}', param_Password = '{4}', " +
                "param_Provider = '{5}', param_Remote = {6}, Path = '{7}', DataSourceRemote = '{8}' WHERE Instance = '{9}'",
                Escape(Utility.GetValue(item.param_DataSource)), Escape(Utility.GetValue(item.param_InitCatalog)),
                Escape(Utility.GetValue(item.param_UserId)), Escape(Utility.GetValue(item.param_PersistentSecurityInfo)),
                Escape(Utility.GetValue(item.param_Password)), Escape(Utility.GetValue(item.param_Provider)), Utility.GetValue(item.param_Remote),
                Escape(Utility.GetValue(item.Path)), Escape(Utility.GetValue(item.DataSourceRemote)), Escape(Utility.GetValue(item.Instance))
            );

            return command.ExecuteNonQuery();
        }

        /// <summary>
        /// Doubles single quotes so the value can sit inside '...' in the SQL, e.g. a'b becomes
        /// a''b. Convert.ToString turns a null value into an empty string.
        /// </summary>
        private static string Escape(object value)
        {
            return Convert.ToString(value).Replace("'", "''");
        }

        public override string TableName
        {
            get { return "DB"; }
        }

        /// <summary>
        /// Runs only for an existing table: it asks InfoSchema to add DataSourceRemote as
        /// NVARCHAR(20), and it always returns 0.
        /// </summary>
        protected override int CheckTable(IDbCommand command)
        {
            InfoSchema.AddColumn(command, TableName, "DataSourceRemote", "NVARCHAR(20)");
            return 0;
        }

        /// <summary>
        /// Any error creating the table is logged and 0 is returned instead of the ExecuteNonQuery
        /// result.
        /// </summary>
        protected override int CreateTable(IDbCommand command)
        {
            try
            {
                command.CommandText = "CREATE TABLE [DB] (Instance NVARCHAR(50) PRIMARY KEY NOT NULL, " +
                    "param_DataSource NVARCHAR(50), param_InitCatalog NVARCHAR(30), param_UserId NVARCHAR(30), " +
                    "param_PersistentSecurityInfo BIT, param_Password NVARCHAR(50), param_Provider NVARCHAR(30), param_Remote INT NOT NULL" +
                    ", Path NVARCHAR(200), DataSourceRemote NVARCHAR(20))";

                return command.ExecuteNonQuery();
            }
            catch(System.Exception e)
            {
                LogFile.StoreError(e);
                return 0;
            }
        }
    }
}
