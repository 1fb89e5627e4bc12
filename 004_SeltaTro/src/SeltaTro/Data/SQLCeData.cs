/*
 * Stores and reads data in a SQL Server Compact file named by Catalog, which defaults to a
 * Databases folder under ScaleManager.ExternFolder. On the first Open the file is created and its
 * tables are built from the session dictionary. CreateUpdateSchema keeps the file in line with a
 * DataSet: it compares the DataSet with what GetSchema reads from INFORMATION_SCHEMA, drops what
 * is gone or changed, then creates what is missing. The record methods build SQL with bracketed
 * names and numbered @ParamN parameters. Most of them call Open first and Close in a finally
 * block, so the connection stays open between calls only while KeepOpen is set. SqlCeExceptions
 * are rethrown as DBException, carrying the inner exception's message when there is one.
 */
namespace SeltaTro.Data {

  using SeltaTro.Garvevo;
  using System;
  using System.Collections.Generic;
  using System.ComponentModel;
  using System.Data;
  using System.Data.SqlServerCe;
  using System.Diagnostics;
  using System.IO;
  using System.Linq;
  using System.Text;
  #region Common Attributes
  /// <summary>
  /// Attribute for properties only, holding a display member, a value member and an optional
  /// display format.
  /// </summary>
  [AttributeUsage(AttributeTargets.Property)]
  public class ExportList : Attribute {
    private string _DisplayFormat;
    private string _DisplayMember;
    private string _ValueMember;
    
    public ExportList(string DisplayMember, string ValueMember, string DisplayFormat)
    {
      _DisplayFormat = DisplayFormat;
      _DisplayMember = DisplayMember;
      _ValueMember = ValueMember;
    }

    /// <summary>
    /// DisplayFormat stays null with this constructor.
    /// </summary>
    public ExportList(string DisplayMember, string ValueMember)
    {
      _DisplayMember = DisplayMember;
      _ValueMember = ValueMember;
    }

    /// <summary>
    /// Leaves all three values null; only a derived attribute can use it, and must then set them
    /// through the properties.
    /// </summary>
    protected ExportList()
    {
    }

    public string DisplayFormat {
      get {
        return _DisplayFormat;
      }
      set {
        _DisplayFormat = value;
      }
    }
    public string DisplayMember {
      get {
        return _DisplayMember;
      }
      set {
        _DisplayMember = value;
      }
    }
    public string ValueMember {
      get {
        return _ValueMember;
      }
      set {
        _ValueMember = value;
      }
    }
  }
  #endregion
  /// <summary>
  /// Each instance owns one SqlCeConnection and reuses it across calls; Open sets its connection
  /// string each time it finds the connection closed.
  /// </summary>
  public class SQLCeProvider : DataProvider , IDisposable {
    SqlCeConnection connection;
    /// <summary>
    /// Static, so it is shared by every instance for the life of the process. Paths are compared as
    /// exact strings, so one file reached through two different path strings counts twice.
    /// </summary>
    static List<String> VerifiedFiles = new List<String>();

    public SQLCeProvider() : base () {
      connection = new SqlCeConnection();
    }

    public override bool IsOpen() {
      return connection.State == ConnectionState.Open;
    }

    /// <summary>
    /// With KeepOpen set the connection stays open, so a caller can run several operations on one
    /// connection even though each of them ends with Close.
    /// </summary>
    public override void Close() {
      if (connection.State == ConnectionState.Open && !KeepOpen)
        connection.Close();
    }

    public override void Open() {
      if (connection.State == ConnectionState.Open)
        return;

      // Throws on Windows NT platforms when the process is not 32-bit, before the file system is
      // touched.
      if (!Is32Bit && Environment.OSVersion.Platform == PlatformID.Win32NT)
        throw new DBException("SQL Ce is 32-bit only");

      Close();
      // A Catalog with no directory part, such as "scale.sdf", becomes
      // ExternFolder\Databases\scale.sdf. A Catalog that has a directory is used as given.
      string filename = Catalog;
      string dir = Path.GetDirectoryName(filename);
      if (string.IsNullOrEmpty(dir)) {
        dir = Path.Combine(ScaleManager.ExternFolder, "Databases");
        filename = string.Format("{0}\\{1}", dir, Catalog);
      }

      // The directory must exist before CreateDatabase can write the file into it.
      if (!Directory.Exists(dir))
        Directory.CreateDirectory(dir);

      // An autoshrink threshold of 100 turns off automatic shrinking of the file.
      connection.ConnectionString = string.Format("DataSource={0};autoshrink threshold=100", filename);

      if (connection.State != ConnectionState.Open) {
        // Building the schema goes through GetRecords and ExecSQL, which call Open again. By then
        // the file exists, so the nested call only opens the connection.
        CreateDatabase(filename);
        connection.Open();
      }
    }

    /// <summary>
    /// Runs at most once per path. An enhanced verify that passes leads to a shrink. One that fails
    /// leads to a repair that keeps all recoverable rows; if the file still fails, it is deleted so
    /// the next Open creates a fresh one. SqlCeExceptions are only traced.
    /// </summary>
    protected virtual void VerifyDatabase(string filename) {
      if (VerifiedFiles.IndexOf(filename) >= 0)
        return;
      VerifiedFiles.Add(filename);
      // The engine takes the current connection string, so Open must already have set it for this
      // file.
      SqlCeEngine engine = new SqlCeEngine(connection.ConnectionString);
      try {
        try {
          if (engine.Verify(VerifyOption.Enhanced)) {
            engine.Shrink();
          } else {
            engine.Repair(null, RepairOption.RecoverAllPossibleRows);
            // repair didn't work, proceeding to delete the file
            // since it is no longer usable
            if (!engine.Verify(VerifyOption.Enhanced)) {
              File.Delete(filename);
            }
          }
        } catch (SqlCeException e) {
          Trace.WriteLine(e.Message);
        }
      } finally {
        engine.Dispose();
      }
    }

    /// <summary>
    /// Acts only when the file does not exist. Tables are built only when Session and its
    /// Dictionary are both non-null; otherwise the new database is empty.
    /// </summary>
    private void CreateDatabase(string filename) {
      if (!File.Exists(filename)) {
        SqlCeEngine engine = new SqlCeEngine(connection.ConnectionString);
        try {
          engine.CreateDatabase();
          if (Session != null) {
            if (Session.Dictionary != null) {
              CreateUpdateSchema(Session.Dictionary);
            }
          }
        } finally {
          engine.Dispose();
        }
      }
    }

    /// <summary>
    /// Matches by column name against the table's PrimaryKey array.
    /// </summary>
    private bool IsPrimaryKey(DataTable table, string column) {
      foreach (DataColumn dk in table.PrimaryKey) {
        if (dk.ColumnName == column)
          return true;
      }
      return false;
    }

    /// <summary>
    /// Maps a column's .NET type to a SQL Server Compact column type. Any type not listed yields an
    /// empty string, so the column definition carries no type. A string column with MaxLength -1
    /// becomes ntext; with MaxLength 50 it becomes nvarchar(50).
    /// </summary>
    private string GetTypeName(DataColumn column) {
      string columntype = string.Empty;
      if (column.DataType == typeof(Byte))
        columntype = "tinyint";
      if (column.DataType == typeof(Int16))
        columntype = "smallint";
      if (column.DataType == typeof(int))
        columntype = "int";
      if (column.DataType == typeof(Int64))
        columntype = "bigint";
      if (column.DataType == typeof(Guid))
        columntype = "uniqueidentifier";
      // Float, double and TimeSpan share numeric(19, 5); GetSchema reads numeric back as double,
      // so the sync compares such columns by the type they are read back as.
      if (column.DataType == typeof(Single) || column.DataType == typeof(Double) || column.DataType == typeof(TimeSpan))
        columntype = "numeric(19, 5)";
      // GetSchema maps money back to decimal, so decimal columns match on both sides.
      if (column.DataType == typeof(decimal))
        columntype = "money";
      if (column.DataType == typeof(bool))
        columntype = "bit";
      if (column.DataType == typeof(DateTime))
        columntype = "datetime";
      if (column.DataType == typeof(System.Drawing.Image) || column.DataType == typeof(Byte[]))
        columntype = "image";
      if (column.DataType == typeof(string)) {
        if (column.MaxLength == -1)
          columntype = "ntext";
        else
          columntype = string.Format("nvarchar({0})", column.MaxLength);
      }
      return columntype;
    }

    /// <summary>
    /// Turns a type into the one GetSchema reads back for its column: Single and TimeSpan become
    /// Double, and Image becomes Byte[]. It is applied to both sides of the comparison, so a float
    /// column in the dictionary is not dropped on every sync. Strings compare equal whatever their
    /// length, so a change of nvarchar size is not detected.
    /// </summary>
    private static Type StoredType(Type t) {
      if (t == typeof(Single) || t == typeof(TimeSpan))
        return typeof(Double);
      if (t == typeof(System.Drawing.Image))
        return typeof(Byte[]);
      return t;
    }

    /// <summary>
    /// The count decides whether the key is declared inline on its one column or as a table-level
    /// constraint.
    /// </summary>
    private int KeyFieldCount(DataTable table) {
      int count = 0;
      for (int i = 0; i < table.Columns.Count; i++) {
        var column = table.Columns[i];
        if (IsPrimaryKey(table, column.ColumnName))
          count++;
      }
      return count;
    }

    /// <summary>
    /// Works in two passes. The first drops tables that are not in the target, and columns that are
    /// missing from it or whose stored type differs; their data is lost. The second pass creates
    /// missing tables and adds missing columns, which re-adds a dropped column with its new type.
    /// Example: Price changes from int to decimal; the first pass drops Price, and the second adds
    /// it back as money.
    /// </summary>
    public override void CreateUpdateSchema(DataSet schema) {
      DataSet currschema = GetSchema();

      foreach (DataTable table in currschema.Tables) {
        if (schema.Tables.IndexOf(table.TableName) == -1) {
          string dropsql = string.Format("DROP TABLE [{0}]", table.TableName);
          this.ExecSQL(dropsql);
          continue;
        }

        var otherTable = schema.Tables[table.TableName];

        foreach (DataColumn dc in table.Columns) {
          // column no longer in schema
          if (otherTable.Columns.IndexOf(dc.ColumnName) == -1
          // or data type changed
            || StoredType(dc.DataType) != StoredType(otherTable.Columns[dc.ColumnName].DataType)) {
            var dropcolumnsql = string.Format("ALTER TABLE [{0}] DROP COLUMN [{1}]", table.TableName, dc.ColumnName);
            this.ExecSQL(dropcolumnsql);
          
          }
        }
      }
      // Read again so that the columns dropped above count as missing and are added back.
      currschema = GetSchema();
      foreach (DataTable table in schema.Tables) {
        if (currschema.Tables.IndexOf(table.TableName) == -1) {
          #region Create Table
          // How much primary keys are created?
          int keyfieldcount = KeyFieldCount(table);

          // Start create table sql statememt
          StringBuilder sb = new StringBuilder();
          sb.AppendLine(string.Format("CREATE TABLE [{0}]", table.TableName));
          sb.AppendLine("(");

          for (int i = 0; i < table.Columns.Count; i++) {
            var column = table.Columns[i];
            string typename = GetTypeName(column);
            if (!column.AllowDBNull) {
              typename += " NOT NULL";
            }

            // A single key column gets PRIMARY KEY inline. With keys Id and Line, a trailing
            // "PRIMARY KEY (Id, Line)" is added after the columns instead.
            if (IsPrimaryKey(table, column.ColumnName) && keyfieldcount == 1) {
              typename += " PRIMARY KEY";
            }

            // IDENTITY goes after the other options, for example "int NOT NULL PRIMARY KEY
            // IDENTITY(1,1)".
            if (column.AutoIncrement) {
              typename = String.Format("{0} IDENTITY({1},{2})", typename, column.AutoIncrementSeed, column.AutoIncrementStep);
            }

            sb.AppendFormat("  [{0}] {1}", column.ColumnName, typename);
            // The comma separates columns only; the composite key clause adds its own leading
            // comma.
            if (i < table.Columns.Count - 1)
              sb.AppendLine(",");
          }
          if (keyfieldcount > 1) {
            string keys = string.Empty;
            for (int i = 0; i < table.Columns.Count; i++) {
              var column = table.Columns[i];
              if (IsPrimaryKey(table, column.ColumnName)) {
                if (keys == string.Empty)
                  keys = column.ColumnName;
                else
                  keys = string.Format("{0}, {1}", keys, column.ColumnName);
              }
            }
            if (!string.IsNullOrEmpty(keys)) {
              sb.AppendLine(",");
              sb.AppendFormat("  PRIMARY KEY ({0})", keys);
            }
          }

          sb.AppendLine("");
          sb.AppendLine(");");
          string sql = sb.ToString();
          #endregion
          this.ExecSQL(sql);
        } else {
          var otherTable = currschema.Tables[table.TableName];
          foreach (DataColumn dc in table.Columns) {
            if (otherTable.Columns.IndexOf(dc.ColumnName) == -1) {
              #region Add New Column
              // An added column gets its type and NOT NULL only, with no key or identity.
              var addcolumnsql = string.Format("ALTER TABLE [{0}] ADD COLUMN [{1}] {2}", table.TableName, dc.ColumnName, GetTypeName(dc));
              if (!dc.AllowDBNull) {
                addcolumnsql += " NOT NULL";
              }
              this.ExecSQL(addcolumnsql);
              #endregion
            }
          }
        }
      }
    }

    public override DataTable GetRecords(string sql, params object[] parameters) {
      Open();
      try {
        DataTable data = new DataTable();
        using (SqlCeCommand cmd = new SqlCeCommand(sql, connection)) {
          using (SqlCeDataAdapter adapter = new SqlCeDataAdapter(cmd)) {
            if (parameters != null && parameters.Length > 0) {
              for (int i = 0; i < parameters.Length; i++) {
                var name = string.Format("@Param{0}", i + 1);
                var value = parameters[i];
                cmd.Parameters.AddWithValue(name, value);
              }
            }
            adapter.Fill(data);
            adapter.FillSchema(data, SchemaType.Source);
          }
        }
        return data;
      } finally {
        Close();
      }
    }

    /// <summary>
    /// Same as the overload above, but it fills the caller's table instead of a new one.
    /// </summary>
    public override void GetRecords(DataTable table, string sql, params object[] parameters) {
      Open();
      try {
        using (SqlCeCommand cmd = new SqlCeCommand(sql, connection)) {
          using (SqlCeDataAdapter adapter = new SqlCeDataAdapter(cmd)) {
            if (parameters != null && parameters.Length > 0) {
              for (int i = 0; i < parameters.Length; i++) {
                var name = string.Format("@Param{0}", i + 1);
                var value = parameters[i];
                cmd.Parameters.AddWithValue(name, value);
              }
            }
            adapter.Fill(table);
            adapter.FillSchema(table, SchemaType.Source);
          }
        }
      } finally {
        Close();
      }
    }

    /// <summary>
    /// Rejects null or empty SQL and returns the affected row count. Every failure reaches the
    /// caller as DBException, after its message is traced.
    /// </summary>
    public override int ExecSQL(string sql, params object[] parameters) {
      if (string.IsNullOrEmpty(sql))
        throw new Exception("Empty sql");
      // Open
      Open();
      // Construct Command      
      try {
        using (SqlCeCommand cmd = new SqlCeCommand(sql, connection)) {
          if (parameters != null && parameters.Length > 0) {
            for (int i = 0; i < parameters.Length; i++) {
              Trace.WriteLine(string.Format("@Param{0}={1}", (i + 1), parameters[i], parameters[i].ToString()));
              cmd.Parameters.Add(new SqlCeParameter(string.Format("@Param{0}", i + 1), parameters[i]));
            }
          }

          return cmd.ExecuteNonQuery();
        }
      } catch (SqlCeException ex) {
        if (ex.InnerException == null) {
          Trace.WriteLine(ex.Message);
          throw new DBException(ex.Message);
        } else {
          Trace.WriteLine(ex.InnerException.Message);
          throw new DBException(ex.InnerException.Message);
        }
      } catch (Exception ex) {
        Trace.WriteLine(ex.Message);
        throw new DBException(ex.Message);
      } finally {
        Close();
      }
    }

    /// <summary>
    /// Builds a DataSet with one DataTable per table, leaving out views, and maps the stored types
    /// back to .NET types. Each GetRecords call opens and closes the connection, and there is one
    /// key query per table.
    /// </summary>
    public override DataSet GetSchema() {
      DataSet schema = new DataSet();

      DataTable tables = this.GetRecords("SELECT TABLE_NAME FROM INFORMATION_SCHEMA.TABLES WHERE TABLE_TYPE <> 'VIEW'");
      DataTable columns = this.GetRecords(
        string.Format("SELECT * FROM INFORMATION_SCHEMA.COLUMNS", Catalog));

      foreach (DataRow trow in tables.Rows) {
        if (!trow.IsNull("TABLE_NAME")) {
          string tablename = (string)trow["TABLE_NAME"];
          DataTable table = new DataTable(tablename);
          schema.Tables.Add(table);
          // The full column list is scanned once for every table.
          foreach (DataRow crow in columns.Rows) {
            if (!crow.IsNull("TABLE_NAME")) {
              if (tablename == (string)crow["TABLE_NAME"]) {
                DataColumn column = new DataColumn();
                table.Columns.Add(column);
                column.ColumnName = (string)crow["COLUMN_NAME"];
                switch ((string)crow["DATA_TYPE"]) {
                  case "tinyint":
                    column.DataType = typeof(Byte);
                    break;
                  case "smallint":
                    column.DataType = typeof(Int16);
                    break;
                  case "int":
                    column.DataType = typeof(int);
                    break;
                  case "bigint":
                    column.DataType = typeof(Int64);
                    break;
                  case "datetime":
                    column.DataType = typeof(DateTime);
                    break;
                  case "float":
                    column.DataType = typeof(float);
                    break;
                  case "image":
                    column.DataType = typeof(Byte[]);
                    break;
                  case "numeric":
                    column.DataType = typeof(double);
                    break;
                  case "money":
                    column.DataType = typeof(decimal);
                    break;
                  case "uniqueidentifier":
                    column.DataType = typeof(Guid);
                    break;
                  case "bit":
                    column.DataType = typeof(bool);
                    break;
                  default:
                    column.DataType = typeof(string);
                    // Any type not listed, such as nvarchar(50), becomes a string whose MaxLength
                    // comes from CHARACTER_MAXIMUM_LENGTH, here 50.
                    column.MaxLength = (int)crow["CHARACTER_MAXIMUM_LENGTH"];
                    break;
                }
              }
            }
          }

          DataTable keys = GetRecords("SELECT * FROM INFORMATION_SCHEMA.INDEXES WHERE PRIMARY_KEY=1 AND TABLE_NAME=@Param1", tablename);

          List<DataColumn> keycols = new List<DataColumn>();
          foreach (DataRow krow in keys.Rows) {
            var colname = (string)krow["COLUMN_NAME"];
            var colindex = table.Columns.IndexOf(colname);
            if (colindex >= 0)
              keycols.Add(table.Columns[colindex]);
          }
          // Key columns are matched by name; index entries with no matching column are skipped.
          table.PrimaryKey = keycols.ToArray();

        }
      }

      return schema;
    }

    /// <summary>
    /// Builds an INSERT with the table and column names in brackets, binds the values in order and
    /// executes it. It then returns the result of GetIdentity.
    /// </summary>
    public override object AppendRecord(string TableName, string[] Columns, params object[] values) {
      StringBuilder sb = new StringBuilder();
      sb.AppendFormat("INSERT INTO [{0}] (", TableName);
      if (Columns != null) {
        if (Columns.Length > 0)
          for (int i = 0; i < Columns.Length; i++) {
            sb.AppendFormat("[{0}]", Columns[i]);
            if (i < Columns.Length - 1)
              sb.Append(",");
          }
      }
      sb.Append(") VALUES (");
      for (int i = 0; i < values.Length; i++) {
        sb.Append("?");
        if (i < Columns.Length - 1)
          sb.Append(",");
      }
      sb.Append(")");
      string sql = sb.ToString();
      Open();
      SqlCeCommand cmd = new SqlCeCommand(sql, connection);
      SqlCeDataAdapter adapter = new SqlCeDataAdapter();
      try {
        if (values != null && values.Length > 0) {
          for (int i = 0; i < values.Length; i++) {
            cmd.Parameters.Add(new SqlCeParameter(string.Format("@Param{0}", i + 1), values[i]));
          }
        }

        cmd.ExecuteNonQuery();
        // @@IDENTITY has to be read on the same connection right after the insert, before Close
        // runs.
        return GetIdentity();
      } catch (SqlCeException ex) {
        if (ex.InnerException == null) {
          Trace.WriteLine(ex.Message);
          throw new DBException(ex.Message);
        } else {
          Trace.WriteLine(ex.InnerException.Message);
          throw new DBException(ex.InnerException.Message);
        }
      } catch (Exception ex) {
        Trace.WriteLine(ex.Message);
        throw new DBException(ex.Message);
      } finally {
        adapter.Dispose();
        cmd.Dispose();
        Close();
      }
    }
    /// <summary>
    /// Returns -1 when there is no row or the value is NULL, for example after an insert into a
    /// table with no identity column. It does not open the connection itself, so the caller must
    /// leave it open; it closes the connection in finally.
    /// </summary>
    public override int GetIdentity() {
      SqlCeCommand cmd = new SqlCeCommand("SELECT @@IDENTITY AS Id", connection);
      SqlCeDataAdapter adapter = new SqlCeDataAdapter();
      DataTable data = new DataTable();
      try {
        adapter.SelectCommand = cmd;
        adapter.Fill(data);
        if (data.Rows.Count > 0) {
          DataRow row = data.Rows[0];
          if (row.IsNull("Id"))
            return -1;
          else
            return Convert.ToInt32(row["Id"]);
        } else
          return -1;
      } catch (Exception ex) {
        throw new DBException(ex.Message);
      } finally {
        data.Dispose();
        adapter.Dispose();
        cmd.Dispose();
        Close();
      }
    }

    /// <summary>
    /// The key conditions are joined with AND. With null or empty KeyColumns there is no WHERE
    /// clause, so every row is deleted. It runs through ExecSQL, so failures come back as
    /// DBException.
    /// </summary>
    public override int DeleteRecords(string TableName, string[] KeyColumns, params object[] values) {
      StringBuilder sb = new StringBuilder();
      sb.AppendFormat("DELETE FROM {0}", TableName);
      if (KeyColumns != null) {
        if (KeyColumns.Length > 0) {
          sb.Append(" WHERE ");
          for (int i = 0; i < KeyColumns.Length; i++) {
            sb.AppendFormat(" {0}=?", KeyColumns[i]);
            if (i < KeyColumns.Length - 1)
              sb.Append(" AND ");
          }
        }
      }
      return ExecSQL(sb.ToString(), values);
    }

    /// <summary>
    /// Compares names exactly; KeyColumns must not be null.
    /// </summary>
    bool IsKeyColumn(string[] KeyColumns, string ColumnName) {
      for (int i = 0; i < KeyColumns.Length; i++)
        if (ColumnName == KeyColumns[i])
          return true;
      return false;
    }

    public override int UpdateRecords(string TableName, DataRow row, string[] KeyColumns, params object[] values) {
      Open();
      DataTable table = row.Table;
      StringBuilder sb = new StringBuilder();
      sb.AppendFormat("UPDATE [{0}] SET ", TableName);
      int count = 0, nullcount = 0;
      for (int i = 0; i < table.Columns.Count; i++) {
        var column = table.Columns[i];
        if (!IsKeyColumn(KeyColumns, column.ColumnName)
          && !column.AutoIncrement
          && !column.ReadOnly) {
          // Both counters together decide the comma, so every entry but the first gets one.
          if (count > 0 || nullcount > 0)
            sb.Append(",");
          if (row.IsNull(column)) {
            sb.AppendFormat("[{0}]=NULL", column.ColumnName);
            nullcount++;
          } else {
            sb.AppendFormat("[{0}]=@Param{1}", column.ColumnName, count + 1);
            count++;
          }
        }
      }
      if (KeyColumns != null) {
        if (KeyColumns.Length > 0) {
          sb.Append(" WHERE ");
          for (int i = 0; i < KeyColumns.Length; i++) {
            sb.AppendFormat(" [{0}]=@KeyParam{1}", KeyColumns[i], i + 1);
            if (i < KeyColumns.Length - 1)
              sb.Append(" AND ");
          }
        }
      }
      string sql = sb.ToString();
      try {
        using (SqlCeCommand cmd = new SqlCeCommand(sql, connection)) {
          // This loop must use the same filter as the SET loop, or the @ParamN numbers would not
          // match the SQL.
          count = 0;
          for (int i = 0; i < table.Columns.Count; i++) {
            var column = table.Columns[i];
            if (!row.IsNull(column) && !IsKeyColumn(KeyColumns, column.ColumnName) && !column.AutoIncrement && !column.ReadOnly) {
              cmd.Parameters.Add(new SqlCeParameter(string.Format("@Param{0}", count + 1), row[column]));
              count++;
            }
          }
          // values holds the key values, in the same order as KeyColumns.
          for (int i = 0; i < values.Length; i++) {
            cmd.Parameters.Add(new SqlCeParameter(string.Format("@KeyParam{0}", i + 1), values[i]));
          }
          return cmd.ExecuteNonQuery();
        }
      } catch (SqlCeException ex) {
        if (ex.InnerException == null) {
          Trace.WriteLine(ex.Message);
          throw new DBException(ex.Message);
        } else {
          Trace.WriteLine(ex.InnerException.Message);
          throw new DBException(ex.InnerException.Message);
        }
      } catch (Exception ex) {
        Trace.WriteLine(ex.Message);
        throw new DBException(ex.Message);
      } finally {
        Close();
      }
    }

    /// <summary>
    /// Returns the single matching row, or null when nothing matches, and throws when more than one
    /// row matches. The row belongs to the new table that GetRecords returns.
    /// </summary>
    public override DataRow FindRecord(string TableName, string[] KeyColumns, params object[] keys) {
      StringBuilder sb = new StringBuilder();
      sb.AppendFormat("SELECT * FROM [{0}]", TableName);
      if (KeyColumns != null) {
        if (KeyColumns.Length > 0) {
          sb.Append(" WHERE ");
          for (int i = 0; i < KeyColumns.Length; i++) {
            sb.AppendFormat(" [{0}]=@Param{1}", KeyColumns[i], (i + 1));
            if (i < KeyColumns.Length - 1)
              sb.Append(" AND ");
          }
        }
      }
      string sql = sb.ToString();
      DataTable data = GetRecords(sql, keys);
      if (data != null) {
        if (data.Rows.Count == 1)
          return data.Rows[0];
        else if (data.Rows.Count > 1)
          throw new Exception("More than one row matched the given criteria");
      }
      return null;
    }

    /// <summary>
    /// SqlCeCommandBuilder derives INSERT, UPDATE and DELETE commands from a SELECT * on the
    /// table's name. Update then sends each added, modified or deleted row. The builder needs a
    /// primary key in the database table to build the update and delete commands.
    /// </summary>
    public override void ApplyUpdates(DataTable table) {
      var command = new SqlCeCommand(string.Format("SELECT * FROM [{0}]", table.TableName), connection);
      var adapter = new SqlCeDataAdapter(command);

      try {
        // Traces each row's state before the update to help with diagnosis.
        foreach (DataRow r in table.Rows)
          Trace.WriteLine(r.RowState.ToString());

        using (SqlCeCommandBuilder cb = new SqlCeCommandBuilder(adapter)) {
          adapter.DeleteCommand = cb.GetDeleteCommand();
          adapter.InsertCommand = cb.GetInsertCommand();
          adapter.UpdateCommand = cb.GetUpdateCommand();
          adapter.Update(table);
        }
      } catch (SqlCeException ex) {
        Trace.WriteLine(ex.ToString());
        throw new DBException(ex.Message);
      } catch (Exception ex) {
        Trace.WriteLine(ex.ToString());
        throw new DBException(ex.Message);
      } finally {
        adapter.Dispose();
        command.Dispose();
      }
    }
  }
}
