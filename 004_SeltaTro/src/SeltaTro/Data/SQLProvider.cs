/*
 * Provides SQL Server storage for the DataProvider API through one SqlConnection that lives as
 * long as the object. Most data methods call Open before running their command and Close in a
 * finally block. On a WinCE platform, Open validates the settings and lets CreateDatabase create
 * the catalog over a separate master connection and sync the table layout from Session.Dictionary;
 * it then builds the connection string and connects, and Close keeps the connection open when
 * KeepOpen is set. Schema sync reads the live layout with GetSchema, drops tables and columns that
 * the target lacks or retypes, then creates tables and adds columns. ApplyUpdates turns each
 * added, deleted or modified DataRow into an INSERT, DELETE or UPDATE whose values are bound by
 * position as @Param1, @Param2 and so on.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Data;
using System.Data.Sql;
using System.Data.SqlClient;
using System.Diagnostics;

namespace SeltaTro.Data
{
    /// <summary>
    /// One SqlConnection serves every command built here. The constructor creates it with no
    /// connection string, and Open supplies one the first time it reaches the connect step.
    /// </summary>
    public class SQLProvider : DataProvider, IDisposable
    {
    #region Fields

        /// <summary>
        /// Shared by ExecSQL, GetRecords, AppendRecord, UpdateRecords and GetIdentity. Its
        /// ConnectionString is rebuilt on each Open that gets past the "already open" checks, and
        /// IDisposable.Dispose disposes it.
        /// </summary>
        private SqlConnection connection;
        /// <summary>
        /// True only while CreateDatabase runs CreateUpdateSchema. The sync's own ExecSQL and
        /// GetRecords calls go back through Open and CreateDatabase, and this flag makes those
        /// nested calls skip starting another sync.
        /// </summary>
        private bool updatingSchema;

    #endregion

        public SQLProvider()
        {
            connection = new SqlConnection();
        }

        /// <summary>
        /// Explicit interface member, so it runs only through an IDisposable reference such as a
        /// using block. It calls the inherited Dispose first and then disposes the connection.
        /// </summary>
        void IDisposable.Dispose()
        {
            Dispose();
            connection.Dispose();
        }

        /// <summary>
        /// Acts only on a WinCE platform; on any other platform it does nothing. It closes only an
        /// open connection, and only when KeepOpen is false, so with KeepOpen set the connection
        /// survives between calls and the next Open returns at its "already open" check.
        /// </summary>
        public override void Close()
        {
            if (System.Environment.OSVersion.Platform == PlatformID.WinCE)
            {
                if (connection.State == ConnectionState.Open && !KeepOpen)
                {
                    Trace.WriteLine("Close SQL Connection");
                    connection.Close();
                }
            }
        }

        /// <summary>
        /// On platforms other than WinCE this throws a plain Exception, so every path that calls
        /// Open fails there. On WinCE the order matters: settings are checked first, then
        /// CreateDatabase ensures the catalog exists and may sync the schema, and only then is the
        /// connection string built.
        /// </summary>
        public override void Open()
        {
            if (System.Environment.OSVersion.Platform == PlatformID.WinCE)
            {
                // A broken connection cannot be reused, so it is closed here. The method then
                // falls through to the validation steps and reconnects.
                if (connection.State == ConnectionState.Broken)
                    connection.Close();

                if (connection.State == ConnectionState.Open)
                    return;

                Trace.WriteLine("Open SQL Connection");

                if (String.IsNullOrEmpty(DataSource))
                    throw new DBException("DataSource cannot be empty on a SQL Server connection");

                if (String.IsNullOrEmpty(Catalog))
                    throw new DBException("Catalog cannot be empty on a SQL Server connection");

                // Zero means no port is added to Data Source; only negative values are rejected.
                if (Port < 0)
                    throw new DBException(String.Format("Invalid SQL Server port: {0}", Port));

                if (System.Environment.OSVersion.Platform == PlatformID.WinCE)
                {
                    if (String.IsNullOrEmpty(UserID))
                        throw new DBException("UserID cannot be empty on a SQL Server connection");

                    if (String.IsNullOrEmpty(Password))
                        throw new DBException("Password cannot be empty on a SQL Server connection");
                }

                // The catalog must exist before this connection can name it as Initial Catalog, so
                // CreateDatabase runs first over its own master connection. The sync it may start
                // calls ExecSQL and GetRecords, which call Open on this same connection.
                CreateDatabase();

                // The schema sync may already have opened the connection.
                if (connection.State == ConnectionState.Open)
                    return;

                // Example: DataSource "srv", Port 1433, Catalog "App", UserID "u" and Password "p"
                // give "Connection Timeout=5;Data Source=srv,1433;Initial Catalog=App;User
                // ID=u;Password=p".
                String strConn = "Connection Timeout=5";

                if (Port > 0)
                    strConn = String.Format("{0};Data Source={1},{2}", strConn, DataSource, Port);
                else
                    strConn = String.Format("{0};Data Source={1}", strConn, DataSource);

                strConn = String.Format("{0};Initial Catalog={1}", strConn, Catalog);

                // With no UserID the connection uses Windows authentication with pooling turned
                // off; otherwise it uses a SQL login with the given password.
                if (String.IsNullOrEmpty(UserID))
                    strConn = String.Format("{0};Integrated Security=SSPI;Pooling=false", strConn);
                else
                    strConn = String.Format("{0};User ID={1};Password={2}", strConn, UserID, Password);

                connection.ConnectionString = strConn;

                if (connection.State != ConnectionState.Open)
                {
                    Trace.WriteLine("Opening connection");
                    connection.Open();
                    Trace.WriteLine("Connection open");
                }
            }
            else
            {
                throw new Exception("Oopsie");
            }
        }

        /// <summary>
        /// Linear scan of the table's key columns using case-sensitive name equality. A table with
        /// no primary key gives false for every column.
        /// </summary>
        private bool IsPrimaryKey(DataTable table, string column)
        {
            foreach (DataColumn col in table.PrimaryKey)
                if (col.ColumnName == column)
                    return true;

            return false;
        }

        /// <summary>
        /// Maps a DataColumn's CLR type to the SQL Server type text used by CREATE TABLE and ALTER
        /// TABLE ADD, and to compare columns in CreateUpdateSchema. A type with no branch returns
        /// String.Empty.
        /// </summary>
        private string GetTypeName(DataColumn column)
        {
            string type = String.Empty;

            if (column.DataType == typeof(Byte ))
                type = "tinyint";

            if (column.DataType == typeof(Int16))
                type = "smallint";

            if (column.DataType == typeof(int))
                type = "int";

            if (column.DataType == typeof(Int64))
                type = "bigint";

            if (column.DataType == typeof(Guid  ))
                type = "uniqueidentifier";

            // float, double and TimeSpan share one SQL type, and GetSchema reads "numeric" back as
            // double. Changing a column among these three types is therefore not seen as a type
            // change.
            if (column.DataType == typeof(float   ) ||
                column.DataType == typeof(double  ) ||
                column.DataType == typeof(TimeSpan)  )
                type = "numeric(19, 5)";

            if (column.DataType == typeof(decimal ))
                type = "money";

            if (column.DataType == typeof(bool    ))
                type = "bit";

            if (column.DataType == typeof(DateTime))
                type = "datetime";

            // MaxLength -1 (the DataColumn default, meaning no limit) becomes nvarchar(4000); a
            // MaxLength of 50 becomes nvarchar(50).
            if (column.DataType == typeof(string  ))
                if (column.MaxLength == -1)
                    type = "nvarchar(4000)";
                else
                    type = String.Format("nvarchar({0})", column.MaxLength);
            
            return type;
        }

        /// <summary>
        /// Counts the columns that belong to the primary key. CreateUpdateSchema uses the count to
        /// choose between an inline PRIMARY KEY (exactly one key column) and a table-level
        /// constraint (more than one).
        /// </summary>
        private int KeyFieldCount(DataTable table)
        {
            int count = 0;
            for (Int32 i = 0; i < table.Columns.Count; i++)
            {
                DataColumn column = table.Columns[i];
                if (IsPrimaryKey(table, column.ColumnName))
                    count++;
            }

            return count;
        }

        /// <summary>
        /// Makes the database match the target DataSet in two passes. The first pass walks the live
        /// layout and drops tables and columns that are absent from the target or changed in type.
        /// The second pass re-reads the live layout, then creates missing tables and adds missing
        /// columns. A retyped column is dropped in the first pass and added back empty under its
        /// new type in the second, so its stored values are not carried over.
        /// </summary>
        public override void CreateUpdateSchema(DataSet schema)
        {
            Trace.WriteLine("Creating / update schema");

            // GetSchema runs several GetRecords calls, and each of them goes through Open and
            // Close.
            DataSet dbschema = GetSchema ();

            foreach (DataTable table in dbschema.Tables)
            {
                if (schema.Tables.IndexOf(table.TableName) == -1)
                {
                    String sql = String.Format("DROP TABLE [{0}]", table.TableName);
                    ExecSQL(sql);
                }
                else
                {
                    DataTable found = schema.Tables[table.TableName];
                    // A column is dropped when the target table lacks it, or when both its
                    // DataType and its SQL type name differ. Example: live int vs target Int64
                    // gives "int" vs "bigint", so the column is dropped; live double vs target
                    // float both give "numeric(19, 5)", so it is kept.
                    foreach (DataColumn column in table.Columns)
                        if (found.Columns.IndexOf(column.ColumnName) == -1 || (column.DataType != found.Columns[column.ColumnName].DataType && GetTypeName(column) != GetTypeName(found.Columns[column.ColumnName])))
                        {
                            String sql = String.Format("ALTER TABLE [{0}] DROP COLUMN [{1}]", table.TableName, column.ColumnName);
                            ExecSQL(sql);
                        }
                }
            }

            // Reading the layout again after the drops makes the second pass see the removed
            // tables and columns as missing, so it recreates them from the target definition.
            dbschema = GetSchema ();
            foreach (DataTable table in schema.Tables )
            {
                if (dbschema.Tables.IndexOf(table.TableName) == -1)
                {
                    int keyCount = KeyFieldCount(table);
                    StringBuilder sb = new StringBuilder();
                    // Example: a table Items with a non-null auto-increment int key Id (seed 1,
                    // step 1) and a nullable string Name of MaxLength 50 yields "CREATE TABLE
                    // [Items] ( [Id] int NOT NULL PRIMARY KEY IDENTITY(1,1), [Name] nvarchar(50)
                    // );".
                    sb.AppendLine( String.Format("CREATE TABLE [{0}]", table.TableName));
                    sb.AppendLine("(");
                
                    for (Int32 i = 0; i < table.Columns.Count; i++)
                    {
                        DataColumn column = table.Columns[i];
                        String colType = GetTypeName(column);

                        if (!column.AllowDBNull)
                        {
                            colType += " NOT NULL";
                        }
                    
                        // The inline key is written only for a single-column key; composite keys
                        // are added as a separate clause after the column list.
                        if (IsPrimaryKey (table, column.ColumnName) && keyCount == 1)
                        {
                            colType += " PRIMARY KEY";
                        }
                    
                        // IDENTITY is appended after NOT NULL and PRIMARY KEY, taking its seed and
                        // step from the DataColumn's AutoIncrementSeed and AutoIncrementStep.
                        if (column.AutoIncrement)
                        {
                            colType = String.Format("{0} IDENTITY({1},{2})", colType, column.AutoIncrementSeed, column.AutoIncrementStep);
                        }

                        sb.AppendFormat("  [{0}] {1}", column.ColumnName, colType);
                        // A comma follows every column except the last. The final line break is
                        // added after the optional key clause.
                        if (i < table.Columns.Count - 1)
                            sb.AppendLine (",");
                        
                    }

                    // Key names are joined in column order. Example: key columns OrderId and
                    // LineNo produce "PRIMARY KEY (OrderId, LineNo)".
                    if (keyCount > 1)
                    {
                        string keyField = String.Empty;
                        for (Int32 i = 0; i < table.Columns.Count; i++)
                        {
                            DataColumn column = table.Columns[i];
                            if (IsPrimaryKey (table, column.ColumnName))
                            {
                                if (keyField == String.Empty)
                                    keyField = column.ColumnName;
                                else
                                    keyField = String.Format("{0}, {1}", keyField, column.ColumnName);
                            }
                        }

                        if (!String.IsNullOrEmpty (keyField))
                        {
                            sb.AppendLine (",");
                            sb.AppendFormat("  PRIMARY KEY ({0})", keyField);
                        }
                    }
                
                    sb.AppendLine("");
                    sb.AppendLine(");");
                    
                    String sql = sb.ToString();
                    ExecSQL(sql);
                }
                else
                {
                    // For an existing table, only columns missing from the live table are added.
                    // This path applies NOT NULL but no PRIMARY KEY or IDENTITY.
                    DataTable temp = dbschema.Tables[table.TableName];
                    foreach (DataColumn column in table.Columns)
                    {
                        if (temp.Columns.IndexOf(column.ColumnName) == -1)
                        {
                            String sql = String.Format("ALTER TABLE [{0}] ADD [{1}] {2}", 
                                                       table.TableName, 
                                                       column.ColumnName, 
                                                       GetTypeName (column));
                            
                            if (!column.AllowDBNull)
                            {
                                sql += " NOT NULL";
                            }
                        
                            ExecSQL(sql);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Used by CreateDatabase with "master". It uses the Server and Database keywords with a
        /// 3-second timeout and makes the same credential choice as Open.
        /// </summary>
        private String BuildConnectionString(String catalog)
        {
            String conn = String.Format("Connection Timeout=3;Database={0}", catalog );
                  
            // This form separates the port with a comma, as in Open().
            if (Port > 0)
                conn = String.Format("{0};Server={1},{2}", conn, DataSource, Port);
            else
                conn = String.Format("{0};Server={1}", conn, DataSource);

            if (String.IsNullOrEmpty(UserID))
                conn = String.Format("{0};Integrated Security=SSPI;Pooling=false", conn);
            else
                conn = String.Format("{0};User ID={1};Password={2}", conn, UserID, Password);

            return conn;
        }

        /// <summary>
        /// Runs on every Open that reaches it, so each connect first checks whether the catalog
        /// exists over a short-lived master connection. When the catalog is missing, the method
        /// creates it and applies the database options. The master connection is closed and
        /// disposed before the schema sync starts.
        /// </summary>
        private void CreateDatabase()
        {
            using (SqlConnection conn = new SqlConnection(BuildConnectionString("master")))
            {
                conn.Open();

                if (!DatabaseExists (conn))
                {
                    Trace.WriteLine("Creating database");

                    // These statements go through the private ExecSQL overload on the master
                    // connection. The public overload would call Open on the shared connection and
                    // re-enter this method.
                    ExecSQL(conn, "USE [master]");
                    ExecSQL(conn, String.Format("CREATE DATABASE [{0}]", Catalog));
                    ExecSQL(conn, String.Format("ALTER DATABASE [{0}] SET COMPATIBILITY_LEVEL = 100", Catalog));

                    // The IF makes full-text enabling run only when the server reports full-text
                    // as installed; otherwise the statement does nothing.
                    ExecSQL(conn, String.Format(@"IF (1 = FULLTEXTSERVICEPROPERTY('IsFullTextInstalled'))
                    begin
                    EXEC [{0}].[dbo].[sp_fulltext_database] @action = 'enable'
                    end", Catalog));
                    ExecSQL(conn, String.Format("ALTER DATABASE [{0}] SET ANSI_NULL_DEFAULT OFF", Catalog));
                    ExecSQL(conn, String.Format("ALTER DATABASE [{0}] SET ANSI_NULLS OFF", Catalog));
                    ExecSQL(conn, String.Format("ALTER DATABASE [{0}] SET ANSI_PADDING OFF", Catalog));
                    ExecSQL(conn, String.Format("ALTER DATABASE [{0}] SET ANSI_WARNINGS OFF", Catalog));
                    ExecSQL(conn, String.Format("ALTER DATABASE [{0}] SET ARITHABORT OFF", Catalog));
                    ExecSQL(conn, String.Format("ALTER DATABASE [{0}] SET AUTO_CLOSE ON", Catalog));
                    ExecSQL(conn, String.Format("ALTER DATABASE [{0}] SET AUTO_CREATE_STATISTICS ON", Catalog));
                    ExecSQL(conn, String.Format("ALTER DATABASE [{0}] SET AUTO_SHRINK OFF", Catalog));
                    ExecSQL(conn, String.Format("ALTER DATABASE [{0}] SET AUTO_UPDATE_STATISTICS ON", Catalog));
                    ExecSQL(conn, String.Format("ALTER DATABASE [{0}] SET CURSOR_CLOSE_ON_COMMIT OFF", Catalog));
                    ExecSQL(conn, String.Format("ALTER DATABASE [{0}] SET CURSOR_DEFAULT  GLOBAL", Catalog));
                    ExecSQL(conn, String.Format("ALTER DATABASE [{0}] SET CONCAT_NULL_YIELDS_NULL OFF", Catalog));
                    ExecSQL(conn, String.Format("ALTER DATABASE [{0}] SET NUMERIC_ROUNDABORT OFF", Catalog));
                    ExecSQL(conn, String.Format("ALTER DATABASE [{0}] SET QUOTED_IDENTIFIER OFF", Catalog));
                    ExecSQL(conn, String.Format("ALTER DATABASE [{0}] SET RECURSIVE_TRIGGERS OFF", Catalog));
                    ExecSQL(conn, String.Format("ALTER DATABASE [{0}] SET  ENABLE_BROKER", Catalog));
                    ExecSQL(conn, String.Format("ALTER DATABASE [{0}] SET AUTO_UPDATE_STATISTICS_ASYNC OFF", Catalog));
                    ExecSQL(conn, String.Format("ALTER DATABASE [{0}] SET DATE_CORRELATION_OPTIMIZATION OFF", Catalog));
                    ExecSQL(conn, String.Format("ALTER DATABASE [{0}] SET TRUSTWORTHY OFF", Catalog));
                    ExecSQL(conn, String.Format("ALTER DATABASE [{0}] SET ALLOW_SNAPSHOT_ISOLATION OFF", Catalog));
                    ExecSQL(conn, String.Format("ALTER DATABASE [{0}] SET PARAMETERIZATION SIMPLE", Catalog));
                    ExecSQL(conn, String.Format("ALTER DATABASE [{0}] SET READ_COMMITTED_SNAPSHOT OFF", Catalog));
                    ExecSQL(conn, String.Format("ALTER DATABASE [{0}] SET HONOR_BROKER_PRIORITY OFF", Catalog));
                    ExecSQL(conn, String.Format("ALTER DATABASE [{0}] SET  READ_WRITE", Catalog));
                    ExecSQL(conn, String.Format("ALTER DATABASE [{0}] SET RECOVERY SIMPLE", Catalog));
                    ExecSQL(conn, String.Format("ALTER DATABASE [{0}] SET  MULTI_USER", Catalog));
                    ExecSQL(conn, String.Format("ALTER DATABASE [{0}] SET PAGE_VERIFY CHECKSUM", Catalog));
                    ExecSQL(conn, String.Format("ALTER DATABASE [{0}] SET DB_CHAINING OFF", Catalog));
                    ExecSQL(conn, String.Format("USE [{0}]", Catalog));              
                }
            
                conn .Close();
            }

            // The schema sync runs on every Open that actually connects, except the ones made by
            // the sync itself, not only after the database is created. It calls back into ExecSQL
            // and GetRecords, which call Open again.
            if (Session != null && Session.Dictionary != null && !updatingSchema)
            {
                // The flag is cleared in finally, so a failing sync does not leave it set and
                // block syncs on later Opens.
                updatingSchema = true;
                try
                {
                    CreateUpdateSchema(Session.Dictionary);
                }
                finally
                {
                    updatingSchema = false;
                }
            }
        }

        /// <summary>
        /// The argument is cast to SqlConnection; any other type throws InvalidCastException, which
        /// the general catch rethrows as DBException. ExecuteScalar returns null when no row
        /// matches, so any returned database_id means the catalog exists.
        /// </summary>
        protected bool DatabaseExists(Object connection)
        {
            try
            {
                SqlConnection conn = (SqlConnection)connection;
                String sql = "SELECT database_id FROM sys.databases WHERE Name = @Name";

                using (SqlCommand cmd = new SqlCommand(sql, conn))
                {
                    cmd.Parameters.Add(new SqlParameter("@Name", (object)Catalog ?? DBNull.Value));
                    Object result = cmd.ExecuteScalar();
                    return (result != null);
                }
            }
            catch (SqlException se)
            {
                // Only the message text is kept: the inner exception's message when there is one,
                // otherwise the SqlException's own message.
                if (se.InnerException == null)
                    throw new DBException (se.Message);
                else
                    throw new DBException (se.InnerException.Message);
            }
            catch (Exception ex)
            {
                throw new DBException (ex.Message);
            }
        }

        /// <summary>
        /// Runs a statement on a connection the caller owns and returns ExecuteNonQuery's count,
        /// which is -1 for statements such as CREATE DATABASE. There is no Open, Close, tracing or
        /// wrapping here, so a SqlException reaches the caller unchanged.
        /// </summary>
        private int ExecSQL(SqlConnection conn, String sql)
        {
            using (SqlCommand cmd = new SqlCommand(sql, conn))
                return cmd.ExecuteNonQuery();
        }

        public override int ExecSQL(String sql, params Object[] parameters)
        {
            if (String.IsNullOrEmpty(sql))
                throw new DBException("Empty sql");

            Open();

            StringBuilder msg = new StringBuilder();
            msg.AppendLine("ExecSQL");
            msg.AppendLine(" ");
            msg.AppendLine(sql);
            msg.AppendLine(" ");

            SqlCommand cmd = new SqlCommand(sql, connection);
            int rowsAffected = 0;

            try
            {
                // A null parameters array and an empty one both run the statement with no
                // parameters.
                if (parameters != null && parameters.Length > 0)
                {
                    for (int i = 0; i < parameters.Length; i++)
                    {
                    	// A null argument is only marked as NULL in the trace text; the parameter
                    	// below is created with DBNull.Value in its place.
                    	if (parameters[i] == null)
                    	{
		                    msg.AppendFormat("@Param{0}=NULL\r\n", i + 1);
                    	}
                    	else
                    	{
		                    msg.AppendFormat("@Param{0}={1}\r\n", i + 1, parameters[i]);
                        }
                        SqlParameter  param = cmd.Parameters.Add(new SqlParameter(String.Format("@Param{0}", i + 1), parameters[i] ?? DBNull.Value));
                    }
                }
            
                rowsAffected = cmd.ExecuteNonQuery();
            
                return rowsAffected;
            }
            catch (Exception ex)
            {
                // The DBException carries the full ToString text of the inner exception when there
                // is one, otherwise of the caught exception, stack trace included. GetRecords
                // keeps only the Message.
                if (ex.InnerException != null)
                {
                    Trace.WriteLine(ex.InnerException.ToString());
                    throw new DBException(ex.InnerException.ToString());
                }
                else
                {
                    Trace.WriteLine(ex.ToString());
                    throw new DBException(ex.ToString());
                }
            }
            finally
            {
                // On failure rowsAffected is still 0, so the trace reports "0 records affected".
                msg.AppendFormat("{0} records affected\r\n", rowsAffected);
                Trace.WriteLine(msg.ToString());
                cmd.Dispose();
                Close();
            }
        }

        /// <summary>
        /// Refills a caller-supplied table: its existing rows are removed first, then the query
        /// result is loaded. FillSchema runs after Fill and adds the source's key and constraint
        /// information to the table. A null parameters array fails at parameters.Length and
        /// surfaces as DBException. The inner finally disposes the command and adapter; the outer
        /// one closes the connection even when an exception is thrown.
        /// </summary>
        public override void GetRecords(DataTable table, String sql, params Object[] parameters)
        {
            Open();

            try
            {
                table.Rows.Clear();
                SqlCommand command = new SqlCommand(sql, connection);
                SqlDataAdapter sda = new SqlDataAdapter(command);

                try
                {
                    if (parameters.Length > 0)
                    {
                        for (int i = 0; i < parameters.Length; i++)
                        {
                            String param = String.Format("@Param{0}", i + 1);
                            command.Parameters.Add(new SqlParameter(param, parameters[i]));
                        }
                    }

                    sda.Fill(table);
                    sda.FillSchema(table, SchemaType.Source);
                }

                catch (SqlException se)
                {
                    if (se.InnerException == null)
                        throw new DBException (se.Message);
                    else
                        throw new DBException (se.InnerException.Message);
                }
                catch (Exception ex)
                {
                    throw new DBException (ex.Message);
                }
                finally
                {
                    sda.Dispose();
                    command.Dispose();
                }
            }
            finally
            {
                Close();
            }
        }

        /// <summary>
        /// Same flow as the overload above, but it fills and returns a new DataTable. GetSchema and
        /// FindRecord read through this overload.
        /// </summary>
        public override DataTable GetRecords(String sql, params Object[] parameters)
        {
            Open();

            try
            {
                DataTable table = new DataTable();
                SqlCommand command = new SqlCommand(sql, connection);
                SqlDataAdapter sda = new SqlDataAdapter(command);

                try
                {
                    if (parameters.Length > 0)
                    {
                        for (int i = 0; i < parameters.Length; i++)
                        {
                            String param = String.Format("@Param{0}", i + 1);
                            command.Parameters.Add(new SqlParameter(param, parameters[i]));
                        }
                    }

                    sda .Fill(table);
                    sda .FillSchema(table, SchemaType.Source);
                }
                catch (SqlException se)
                {
                    if (se.InnerException == null)
                        throw new DBException (se.Message);
                    else
                        throw new DBException (se.InnerException.Message);
                }
                catch (Exception ex)
                {
                    throw new DBException (ex.Message);
                }
                finally
                {
                    sda.Dispose();
                    command.Dispose();
                }

                return table;
            }
            finally
            {
                Close();
            }
        }

        /// <summary>
        /// Builds a DataSet that mirrors the live database. One query lists the tables (views
        /// excluded); then, for each table, one query reads its columns and one reads its primary
        /// key columns. Each query opens and closes the connection through GetRecords.
        /// </summary>
        public override DataSet GetSchema()
        {
            DataSet schema = new DataSet();
            String sql;
        
            DataTable tables = GetRecords("SELECT TABLE_NAME FROM INFORMATION_SCHEMA.TABLES WHERE TABLE_TYPE <> 'VIEW'");
            foreach (DataRow row in tables .Rows )
            {
                if (!row.IsNull("TABLE_NAME"))
                {
                    String tableName = (String)row ["TABLE_NAME"];
                    DataTable colInfo = GetRecords ("SELECT * FROM INFORMATION_SCHEMA.COLUMNS WHERE TABLE_NAME=@Param1", tableName);
                    DataTable newTable = new DataTable(tableName);
                    schema.Tables.Add(newTable);

                    foreach (DataRow colRow in colInfo.Rows)
                    {
                        if (!colRow.IsNull("TABLE_NAME"))
                        {
                            if (tableName == (String)colRow["TABLE_NAME"])
                            {
                                DataColumn col = new DataColumn();
                                newTable.Columns.Add (col);
                                col.ColumnName = (String)colRow ["COLUMN_NAME"];

                                // The mapping is the inverse of GetTypeName for the types it
                                // emits: "numeric" reads back as double and "money" as decimal.
                                // SQL "float" maps to the CLR float type. Any type not listed,
                                // such as nvarchar, becomes String with the reported maximum
                                // length; nvarchar(max) reports -1, which DataColumn treats as no
                                // limit.
                                switch ((String)colRow ["DATA_TYPE"])
                                {
                                    case "tinyint":
                                        col.DataType = typeof(Byte);
                                        break;
                                    case "smallint":
                                        col.DataType = typeof(Int16);
                                        break;
                                    case "int":
                                        col.DataType = typeof(int);
                                        break;
                                    case "bigint":
                                        col.DataType = typeof(Int64);
                                        break;
                                    case "datetime":
                                        col.DataType = typeof(DateTime);
                                        break;
                                    case "float":
                                        col.DataType = typeof(float);
                                        break;
                                    case "uniqueidentifier":
                                        col.DataType = typeof(Guid);
                                        break;
                                    case "bit":
                                        col.DataType = typeof(bool);
                                        break;
                                    case "numeric":
                                        col.DataType = typeof(double);
                                        break;
                                    case "money":
                                        col.DataType = typeof(decimal);
                                        break;
                                    default:
                                        col.DataType = typeof(String);
                                        if (!colRow.IsNull ("CHARACTER_MAXIMUM_LENGTH"))
                                            col.MaxLength = (int)colRow ["CHARACTER_MAXIMUM_LENGTH"];
                                        break;
                                }
                            }
                        }
                    }

                    // Returns one row per column of the table's primary key index, ordered by
                    // index_column_id so the key keeps its declared column order. Only the
                    // ColumnName field is read below.
                    sql = @"SELECT 
                            TableName = t.name,
                            IndexName = ind.name,
                            IndexId = ind.index_id,
                            ColumnId = ic.index_column_id,
                            ColumnName = col.name,
                            ind.*,
                            ic.*,
                            col.* 
                        FROM 
                            sys.indexes ind 
                        INNER JOIN 
                            sys.index_columns ic ON  ind.object_id = ic.object_id and ind.index_id = ic.index_id 
                        INNER JOIN 
                            sys.columns col ON ic.object_id = col.object_id and ic.column_id = col.column_id 
                        INNER JOIN 
                            sys.tables t ON ind.object_id = t.object_id 
                        WHERE 
                            ind.is_primary_key = 1
                            AND t.name = @Param1 
                        ORDER BY 
                            t.name, ind.name, ind.index_id, ic.index_column_id ";

                    DataTable keyInfo = GetRecords (sql, tableName);
                    List<DataColumn> primaryKey = new List<DataColumn>();
                    foreach (DataRow colRow in keyInfo.Rows)
                    {
                        String colName = (String)colRow["ColumnName"];
                        int idx = newTable.Columns.IndexOf (colName);
                        // A key column name that is not among the table's read columns is skipped
                        // rather than raising an error.
                        if (idx >= 0)
                            primaryKey.Add ( newTable .Columns [idx] );
                    }

                    // A table without a primary key index gets an empty key array, and
                    // IsPrimaryKey then reports false for all its columns.
                    newTable.PrimaryKey = primaryKey.ToArray();
                }
            }

            return schema;
        }

        public override Object AppendRecord(String TableName, String [] Columns, params Object [] values)
        {
            StringBuilder cmdText = new StringBuilder();
            cmdText.AppendFormat("INSERT INTO [{0}](", TableName );

            if (Columns != null && Columns.Length > 0)
            {
                for (int i = 0; i < Columns.Length; i++)
                {
                    cmdText.AppendFormat("[{0}]", Columns[i]);
                    if (i < Columns.Length - 1)
                        cmdText.Append(",");
                }
            }

            cmdText.Append(") VALUES (");

            for (int i = 0; i < values.Length; i++)
            {
                cmdText.Append(String.Format("@Param{0}", i + 1));
                if (i < Columns.Length - 1)
                    cmdText.Append(",");
            }

            cmdText.Append(")");
        
                    // The connection is opened only after the statement text is complete and is
                    // closed in finally, after the command and adapter are disposed.
                    Open(); 
            String sql = cmdText.ToString();
            SqlCommand command = new SqlCommand(sql, connection);
            SqlDataAdapter adapter = new SqlDataAdapter();
            try
            {
                if (values != null && values.Length > 0)
                {
                    for (int i = 0; i < values.Length; i++)
                    {
                        command.Parameters.Add(new SqlParameter(String.Format("@Param{0}", i + 1), values[i]));
                    }
                }

                return command.ExecuteNonQuery();
            }
            catch (SqlException se)
            {
                if (se.InnerException == null)
                {
                    Trace.WriteLine(se.Message);
                    throw new DBException (se.Message);
                }
                else
                {
                    Trace.WriteLine(se.InnerException.Message);
                    throw new DBException(se.InnerException.Message);
                }
            }
            catch (Exception ex)
            {
                Trace.WriteLine(ex.Message);
                throw new DBException(ex.Message);
            }
            finally
            {
                adapter.Dispose();
                command.Dispose();
                Close();
            }
        }

        public override int GetIdentity()
        {
            SqlCommand cmd = new SqlCommand ("SELECT @@IDENTITY", connection);
            SqlDataAdapter adapter = new SqlDataAdapter();
            DataTable result = new DataTable();
        
            try
            {
                adapter.SelectCommand = cmd;
                adapter.Fill (result);
                if (result.Rows.Count > 0)
                {
                    DataRow row = result.Rows[0];
                    if (!row.IsNull (0))
                        return Convert.ToInt32(row[0]);
                }
                return -1;
            }
            catch (Exception ex)
            {
                throw new DBException (ex.Message);
            }
            finally
            {
                result.Dispose();
                adapter.Dispose();
                cmd.Dispose();
                Close();
            }
        }

        public override int DeleteRecords(String TableName, String[] KeyColumns, params Object[] values)
        {
            try
            {
                StringBuilder cmdText = new StringBuilder();
                cmdText.AppendFormat("DELETE FROM [{0}]", TableName);
                if (KeyColumns != null && KeyColumns.Length > 0)
                {
                    cmdText.Append(" WHERE ");
                    for (int i = 0; i < KeyColumns.Length; i++)
                    {
                        cmdText.AppendFormat(" {0}=@Param{1}", KeyColumns[i], i + 1);
                        if (i < KeyColumns.Length - 1)
                            cmdText.Append(" AND ");
                    }
                }

                String sql = cmdText.ToString();
                return ExecSQL(sql, values);
            }
            catch (SqlException se)
            {
                if (se.InnerException == null)
                    Trace.WriteLine(se.Message);
                else
                    Trace.WriteLine(se.InnerException.Message);
            }
            catch (Exception ex)
            {
                Trace.WriteLine(ex.Message);
            }

            return -1;
        }

        /// <summary>
        /// KeyColumns must not be null, since its Length is read directly. The comparison is
        /// case-sensitive.
        /// </summary>
        private bool IsKeyColumn(String[] KeyColumns, string ColumnName)
        {
            for (int i = 0; i < KeyColumns.Length; i++)
            {
                if (ColumnName == KeyColumns [i])
                {	
                    return true;
                }
            }

            return false;
        }

        public override int UpdateRecords(String TableName, DataRow row, String[] KeyColumns, params Object[] values)
        {
            try
            {
                Open();

                DataTable table = row.Table;
                StringBuilder cmdText = new StringBuilder();
                Int32 parameterCount = 0;
                Int32 nullCount = 0;
                
                cmdText.AppendFormat("UPDATE [{0}] SET ", TableName);
                for (int i = 0; i < table.Columns.Count; i++)
                {
                	DataColumn column = table.Columns [i];

                	if (  !IsKeyColumn(KeyColumns, column.ColumnName)
                	   && !column.ReadOnly
                	   )
                	{
		                // A comma is needed before every assignment after the first, whether the
		                // earlier ones were NULL literals or parameters, so both counters are
		                // checked.
		                if (parameterCount > 0 || nullCount > 0)
		                    cmdText .Append(",");
		                
                        if (row.IsNull(column))
                        {
			                cmdText.AppendFormat("[{0}]=NULL", column.ColumnName);  
			                nullCount ++;
		                }
		                else
		                {
			                cmdText.AppendFormat("[{0}]=@Param{1}", column.ColumnName, i +1);  
			                parameterCount ++;
		                }
		            }
                }
                
                if (KeyColumns != null && KeyColumns.Length > 0)
                {
                    cmdText.Append(" WHERE ");
                    for (int i = 0; i < KeyColumns.Length; i++)
                    {
                        cmdText.AppendFormat(" [{0}]=@KeyParam{1}", KeyColumns[i], i + 1);
                        if (i < KeyColumns.Length - 1)
                            cmdText.Append(" AND ");
                    }
                }
            
                String sql = cmdText.ToString();
                SqlCommand command = new SqlCommand(sql, connection);
                try
                {
                    // Uses the same filter and the same i + 1 numbering as the SET loop, so each
                    // @ParamN placeholder gets exactly one matching parameter and NULL columns get
                    // none.
                    for (int i = 0; i < table.Columns.Count; i++)
                    {
                        DataColumn column = table.Columns [i];
                        if (  !row.IsNull (column)
                           && !IsKeyColumn (KeyColumns, column.ColumnName)
                           && !column.ReadOnly
                           )
                        {
                            SqlParameter param = command.Parameters.Add(new SqlParameter(String.Format("@Param{0}", i+1), row [column]));
                        }
                    }

                    // Key values bind to @KeyParam1, @KeyParam2 and so on in the order of
                    // KeyColumns.
                    for (int i = 0; i < values.Length; i++)
                    {
                        SqlParameter param = command.Parameters.Add(new SqlParameter(String.Format("@KeyParam{0}", i+1), values [i]));
                    }
                
                    return command.ExecuteNonQuery();
                }
                finally
                {
                    command.Dispose ();
                }
            }
            finally
            {
                Close ();
            }
        }

        /// <summary>
        /// Returns the only row matching the key values, or null when nothing matches. The
        /// DBException for more than one match is raised inside the try and caught by the general
        /// catch, so that case also ends as a traced null. With no key columns it reads the whole
        /// table and returns a row only when the table holds exactly one.
        /// </summary>
        public override DataRow FindRecord(String TableName, String[] KeyColumns, params Object[] keys)
        {
            try
            {
                StringBuilder cmdText = new StringBuilder();
                cmdText.AppendFormat("SELECT * FROM [{0}]", TableName);
                if (KeyColumns != null && KeyColumns.Length > 0)
                {
                    cmdText.Append(" WHERE");
                    for (int i = 0; i < KeyColumns.Length; i++)
                    {
                        cmdText.AppendFormat(" [{0}]=@Param{1}", KeyColumns[i], i + 1);
                        if (i < KeyColumns.Length - 1)
                            cmdText.Append(" AND ");
                    }
                }

                DataTable table = GetRecords(cmdText.ToString (), keys);

                if (table != null)
                {
                    if (table.Rows.Count == 1)
                        return table.Rows[0];

                    if (table.Rows.Count > 1)
                        throw new DBException ("More than one row matched the given criteria");
                }

                return null; 
            }
            catch (SqlException se)
            {
                if (se.InnerException == null)
                    Trace.WriteLine(se.Message);
                else
                    Trace.WriteLine(se.InnerException.Message);
                return null;
            }
            catch (Exception ex)
            {
                Trace.WriteLine(ex.Message);
                return null;
            }
        }

        /// <summary>
        /// Dispatches each row by RowState; since no branch changes the state, at most one branch
        /// runs per row. AcceptChanges is not called, so rows keep their Added, Deleted or Modified
        /// state after this method. Each row is a separate statement with its own Open and Close
        /// and no enclosing transaction, so a failure partway through leaves the earlier rows
        /// applied.
        /// </summary>
        public override void ApplyUpdates(DataTable table)
        {
            if (table == null)
                return;

            foreach (DataRow row in table.Rows)
            {
                if (row.RowState == DataRowState.Added)
                    AppendRow(table, row);
                if (row.RowState == DataRowState.Deleted)
                    DeleteRow(table, row);
                if (row.RowState == DataRowState.Modified)
                    UpdateRow(table, row);
            }
        }

        private void DeleteRow(DataTable table, DataRow row)
        {
            List<String> keyColumns = new List<string>();
            List<Object> keyVals = new List<object>();
            foreach (DataColumn col in table.PrimaryKey)
            {
                if (row.IsNull(col, DataRowVersion.Original))
                    throw new Exception(String.Format("Key column '{0}] of table '{1}' cannot be null", col.ColumnName, table.TableName));

                keyColumns.Add(col.ColumnName);
                keyVals.Add(row[col, DataRowVersion.Original]);
            }

            StringBuilder cmdText = new StringBuilder();
            cmdText.AppendFormat("DELETE FROM [{0}] WHERE ", table.TableName);
            for (int i = 0; i < keyColumns.Count; i++)
            {
                if (i > 0)
                    cmdText.Append(" AND ");
                cmdText.AppendFormat ("[{0}]=@Param{1}", keyColumns[i], i + 1);
            }

            String sql = cmdText.ToString();
            ExecSQL(sql, keyVals.ToArray());
        }

        private void AppendRow(DataTable table, DataRow row)
        {
            List<String> columnNames = new List<string>();
            List<Object> values = new List<object>();
            foreach (DataColumn col in table.Columns)
            {
                if (row.IsNull(col) || col.AutoIncrement)
                    continue;

                columnNames.Add(col.ColumnName);
                values.Add(row[col]);
            }

            AppendRecord(table.TableName, columnNames.ToArray(), values.ToArray());
        }

        private void UpdateRow(DataTable table, DataRow row)
        {
            List<String> columnNames = new List<string>();
            List<Object> values = new List<object>();
            List<String> keyColumns = new List<string>();
            List<Object> keyVals = new List<object>();
            List<Object> param = new List<object>();


            foreach (DataColumn col in table.PrimaryKey)
            {
                // The key is read from the original version. A row whose key value was edited
                // therefore updates the row with the key it had before.
                if (row.IsNull(col, DataRowVersion.Original))
                    throw new Exception(String.Format("Key column '{0}] of table '{1}' cannot be null", col.ColumnName, table.TableName));

                keyColumns.Add(col.ColumnName);
                keyVals.Add(row[col, DataRowVersion.Original]);
            }

            foreach (DataColumn col in table.Columns)
            {
                if (keyColumns.IndexOf(col.ColumnName) >= 0)
                    continue;
                
                    if (col.AutoIncrement )
                    {
                        continue;
                    }

                columnNames.Add(col.ColumnName);
                if (row.IsNull(col))
                {
                    values.Add(DBNull.Value);
                }
                else
                {
                    values.Add(row[col]);
                }
            }

            StringBuilder cmdText = new StringBuilder();
            cmdText.AppendFormat("UPDATE [{0}] SET ", table.TableName);
            for (int i = 0; i < columnNames.Count; i++)
            {
                String col = columnNames[i];
                if (i > 0)
                    cmdText.Append(",");
                cmdText.AppendFormat("[{0}]=@Param{1}", col, i + 1);
                param.Add(values[i]);
            }

            cmdText.AppendFormat(" WHERE ");
            for (int i = 0; i < keyColumns.Count; i++)
            {
                String col = keyColumns[i];
                if (i > 0)
                    cmdText.Append(" AND ");
                // WHERE placeholders continue after the SET ones, so the combined param list lines
                // up with @Param1..n by position.
                cmdText.AppendFormat("[{0}]=@Param{1}", col, columnNames.Count + i + 1);
                param.Add(keyVals[i]);
            }

            String sql = cmdText.ToString();
            ExecSQL(sql, param.ToArray());
        }
    }
}
