/*
 * Exposes a database service whose public methods each take a catalog path, open or reuse a pooled
 * session for it, and run record, SQL, schema or object operations against that session. Parameter
 * arrays arrive as name, type-name and text triples and are turned into column-name and
 * typed-value arrays before they reach the session. Failures are caught in every public method:
 * the record methods report them in a ServerResponse, and the AJAX and business-logic methods
 * return them as strings. Query results leave either as XML written into a Binary or as JSON
 * strings built by hand, and incoming JSON is split by a small hand-written parser into typed
 * business objects.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Data;
using System.ComponentModel;
using System.Diagnostics;
using SeltaTro.Data;
using BranoMex.SDK;
using BranoMex.SDK.Server;
using BranoMex.SDK.Server.ClassFactories;
using BranoMex.SDK.Types;
using System.Reflection;
using System.IO;
using System.Collections;

namespace SeltaTro
{
  /// <summary>
  /// Each public method resolves its session through GetConnection first, so every caller naming
  /// the same catalog shares one session object.
  /// </summary>
  [Service(Name = "DatabaseService", InvokerClass = typeof(DatabaseService_Invoker), ActivatorClass = typeof(DatabaseService_Activator))]
  [StandardClassFactory]
  public class DatabaseService : Service, IDatabaseService
  {
    public DatabaseService()
    {
      InitializeComponent();
    }

    private Container components = null;

    private void InitializeComponent()
    {
    }

    /// <summary>
    /// Disposes the component container only on an explicit dispose, and then always lets the base
    /// service release its own resources.
    /// </summary>
    protected override void Dispose(bool aDisposing)
    {
      if (aDisposing)
      {
        if (components != null)
        {
          components.Dispose();
        }
      }

      base.Dispose(aDisposing);
    }

    /// <summary>
    /// Static, so the pool is shared by all service instances and lives as long as the process;
    /// every access goes through the lock in GetConnection.
    /// </summary>
    private static List<Session> ConnectionPool = new List<Session>();

    /// <summary>
    /// Returns the pooled session whose catalog matches, or creates, pools and opens a new one; the
    /// whole lookup-or-create runs under one lock, so two concurrent first calls for a catalog
    /// cannot both add a session.
    /// </summary>
    private Session GetConnection(string Catalog)
    {
      lock (ConnectionPool)
      {
      Trace.WriteLine(string.Format("Connections: {0}", ConnectionPool.Count));
      //Locate existing connection
      foreach (Session connection in ConnectionPool)
      {
        Trace.WriteLine(string.Format("Catalog: {0}, {1}", Catalog, connection.Catalog));
        // Matching ignores case, so "Shop.sdf" and "SHOP.SDF" share one session.
        if (connection.Catalog.ToUpper() == Catalog.ToUpper())
        {
          Trace.WriteLine("Connection found");
          return connection;
        }
      }

      //Create a new connection
      Trace.WriteLine("Create Connection");
      Session session = new Session();
      try
      {
        // The session joins the pool before Open runs, so a session whose Open throws is still
        // pooled and returned, and later calls for that catalog get the same session.
        ConnectionPool.Add(session);
        //Database configuration
        string ext = Path.GetExtension(Catalog).ToUpper();
        // The provider is chosen by file extension: "orders.db" gives ".DB" and the SQLite
        // provider, while any other extension, or none, selects SQLCe.
        if (ext == ".DB")
          session.Provider = SeltaTro.Data.Session.Providers.SQLite;
        else
          session.Provider = SeltaTro.Data.Session.Providers.SQLCe;
        session.Catalog = Catalog;
        session.KeepOpen = false;
        session.Open();
      }
      catch (Exception error)
      {
        // Open failures only reach the trace output; the caller still receives the session.
        Trace.WriteLine(error.ToString());
      }
      return session;
      }
    }

    /// <summary>
    /// Produces the names in the same order GetParamValues produces values, so index i of each
    /// array describes one column; a null array is not accepted here.
    /// </summary>
    private string[] GetColumnNames(Parameter[] Values)
    {
      string[] names = new string[Values.Length];
      for (int index = 0; index < Values.Length; index++)
      {
        names[index] = Values[index].Name;
      }
      return names;
    }

    /// <summary>
    /// Converts each parameter's text into an object of the type named by its DataType; for example
    /// DataType "System.Int32" with Value "42" gives the boxed int 42, and an empty Value gives
    /// DBNull.Value. A null array yields null, while a null element or an unknown type name throws.
    /// </summary>
    private object[] GetParamValues(Parameter[] Values)
    {
      if (Values == null)
        return null;
      object[] objects = new object[Values.Length];
      for (int index = 0; index < Values.Length; index++)
      {
        Parameter value = Values[index];
        if (value != null)
        {
          string typeName = Values[index].DataType;
          // Type.GetType only resolves names of types it can find without a full assembly name,
          // such as those in mscorlib, or assembly-qualified names.
          Type type = Type.GetType(typeName);
          if (type != null)
          {
            object element;
            if (string.IsNullOrEmpty(Values[index].Value))
              element = DBNull.Value;
            else
            {
              // Guid has its own branch because Convert.ChangeType cannot turn a string into a
              // Guid.
              if (type == typeof(Guid))
                element = new Guid(Values[index].Value);
              else
                element = Convert.ChangeType(Values[index].Value, type);
            }
            objects[index] = element;
          }
          else
            throw new Exception(string.Format("Parameter '{0}' data type '{1}' not found", value.Name, value.TypeName));
        }
        else
          throw new Exception("Parameter cannot be null");
      }
      return objects;
    }

    /// <summary>
    /// Lists the table's primary-key column names in key order; a table without a key gives an
    /// empty array.
    /// </summary>
    private string[] GetKeyColumns(DataTable table)
    {
      string[] keycolumns = new string[table.PrimaryKey.Length];
      for (int index = 0; index < table.PrimaryKey.Length; index++)
      {
        DataColumn column = table.PrimaryKey[index];
        keycolumns[index] = column.ColumnName;
      }
      return keycolumns;
    }

    /// <summary>
    /// Collects the row's values for the given key columns in the same order, throwing if a column
    /// is absent or holds null, since a null key could not locate a stored record.
    /// </summary>
    private object[] GetKeyValues(string[] KeyColumns, DataRow row)
    {
      List<object> KeyValues = new List<object>();
      foreach (string columnname in KeyColumns)
      {
        if (row.Table.Columns.IndexOf(columnname) >= 0)
        {
          if (row.IsNull(columnname))
            throw new Exception(string.Format("Key column {0} is null", columnname));
          KeyValues.Add(row[columnname]);
        }
        else
          throw new Exception(string.Format("Key column {0} not found", columnname));
      }
      return KeyValues.ToArray();
    }

    /// <summary>
    /// Column names come out in table order, which is the order of row.ItemArray, so the two can be
    /// passed together as names and values.
    /// </summary>
    private string[] GetColumns(DataRow row)
    {
      List<string> columns = new List<string>();
      foreach (DataColumn column in row.Table.Columns)
      {
        columns.Add(column.ColumnName);
      }
      return columns.ToArray();
    }

    /// <summary>
    /// Appends one row built from the parameters; the session's result is cast to int and placed in
    /// Result, and any failure's message goes to Error instead.
    /// </summary>
    public ServerResponse AppendRecord(string Catalog, string TableName, Parameter[] Values)
    {
      ServerResponse serverReponse = new ServerResponse();
      Session session = GetConnection(Catalog);
      try
      {
        try
        {
          serverReponse.Result = (int)session.AppendRecord(
            TableName, GetColumnNames(Values), GetParamValues(Values));
        }
        catch (Exception error)
        {
          serverReponse.Error = error.Message;
        }
      }
      finally
      {
      }
      return serverReponse;
    }

    public ServerResponse AppendRecord(string Catalog, string Data)
    {
      List<Parameter> customers = new List<Parameter>();
      ServerResponse serverReponse = new ServerResponse();
      Session session = GetConnection(Catalog);
      try
      {
        try
        {
          string tableName = "CUSTOMER";
          Parameter parameter = new Parameter();
          parameter.Name = "Name";
          parameter.Value = "Stan's Mighty Mart";
          customers.Add(parameter);
          serverReponse.Result = (int)session.AppendRecord(
            tableName, GetColumnNames(customers.ToArray()), GetParamValues(customers.ToArray()));
        }
        catch (Exception error)
        {
          serverReponse.Error = error.Message;
        }
      }
      finally
      {
      }
      return serverReponse;
    }

    /// <summary>
    /// Deletes the rows of the table whose columns equal the parameter values and returns the
    /// session's result.
    /// </summary>
    public ServerResponse DeleteRecords(string Catalog, string TableName, Parameter[] Params)
    {
      ServerResponse serverReponse = new ServerResponse();
      Session session = GetConnection(Catalog);
      try
      {
        try
        {
          serverReponse.Result = session.DeleteRecords(
            TableName, GetColumnNames(Params), GetParamValues(Params));
        }
        catch (Exception error)
        {
          serverReponse.Error = error.Message;
        }
      }
      finally
      {
      }
      return serverReponse;
    }

    /// <summary>
    /// Runs arbitrary SQL with positional values from Params; a null Params passes null through to
    /// the session.
    /// </summary>
    public ServerResponse ExecSQL(string Catalog, string sql, Parameter[] Params)
    {
      ServerResponse serverReponse = new ServerResponse();
      Session session = GetConnection(Catalog);
      try
      {
        try
        {
          serverReponse.Result = session.ExecSQL(
            sql, GetParamValues(Params));
        }
        catch (Exception error)
        {
          serverReponse.Error = error.Message;
        }
      }
      finally
      {
      }
      return serverReponse;
    }

    /// <summary>
    /// Runs a query and serialises the resulting rows to XML in the response's Data.
    /// </summary>
    public ServerResponse GetRecords(string Catalog, string sql, Parameter[] Params)
    {
      ServerResponse serverReponse = new ServerResponse();
      Session session = GetConnection(Catalog);
      DataTable table = null;
      try
      {
        try
        {
          table = session.GetRecords(sql, GetParamValues(Params));
          // Both a null table and a table with no rows leave Data null, so callers cannot tell an
          // empty result from a missing table.
          if ((table != null) && (table.Rows.Count > 0))
          {
            //Give table a name if not specified
            if (string.IsNullOrEmpty(table.TableName))
              table.TableName = "Data";
            serverReponse.Data = new Binary();
            // IgnoreSchema writes only the row elements, so the receiver must already know the
            // column types.
            table.WriteXml(serverReponse.Data, XmlWriteMode.IgnoreSchema);
          }
          else
          {
            serverReponse.Data = null;
          }
        }
        catch (Exception error)
        {
          serverReponse.Error = error.Message;
        }
      }
      finally
      {
        // The table is disposed here whether the query succeeded or threw.
        if (table != null)
        {
          table.Dispose();
          GC.Collect();
        }
      }
      return serverReponse;

    }

    /// <summary>
    /// Always returns true and touches no session, so callers can probe that the service answers at
    /// all.
    /// </summary>
    public bool Ping()
    {
      return true;
    }

    /// <summary>
    /// Finds one row by the Params key, copies the Values onto it and writes it back, reporting
    /// "Original row not found" when the lookup fails.
    /// </summary>
    public ServerResponse UpdateRecords(string Catalog, string TableName, Parameter[] Values, Parameter[] Params)
    {
      ServerResponse serverReponse = new ServerResponse();
      Session session = GetConnection(Catalog);
      try
      {
        try
        {
          DataRow row = session.FindRecord(TableName,
            GetColumnNames(Params), GetParamValues(Params));
          if (row == null)
            serverReponse.Error = "Original row not found";
          else
          {
            string[] changecolumns = GetColumnNames(Values);
            object[] changedvalues = GetParamValues(Values);
            for (int index = 0; index < changecolumns.Length; index++)
            {
              string columnname = changecolumns[index];
              DataColumn column = row.Table.Columns[columnname];
              // Auto-increment and read-only columns are left as they are, so values sent for them
              // are silently dropped rather than raising an error.
              if (column.AutoIncrement || column.ReadOnly)
              {
              }
              else
              {
                row[column] = changedvalues[index];
              }
            }
            // The original key parameters are passed again so the session can find the stored row
            // even if a key column was changed in the loop above.
            serverReponse.Result = session.UpdateRecords(
              TableName, row, GetColumnNames(Params), GetParamValues(Params));
          }
        }
        catch (Exception error)
        {
          // Unlike the other record methods, this reports the full exception text, stack trace
          // included.
          serverReponse.Error = error.ToString();
        }
      }
      finally
      {
      }
      return serverReponse;
    }

    /// <summary>
    /// Merges a client-side DataTable, sent as XML, into the catalog: deleted rows are removed
    /// first, then every remaining row is inserted or updated by its primary key.
    /// </summary>
    public ServerResponse ApplyUpdates(string Catalog, Binary Table)
    {
      ServerResponse serverReponse = new ServerResponse();
      Session session = GetConnection(Catalog);
      DataTable table = new DataTable();
      try
      {
        // A null or zero-length payload is rejected before any XML parsing.
        if ((Table == null) || (Table.Length < 1))
        {
          serverReponse.Error = "Empty table";
          return serverReponse;
        }
        // The table name and primary key are only set when the XML carries that information, which
        // the two checks below depend on.
        table.ReadXml(Table);
        if (string.IsNullOrEmpty(table.TableName))
        {
          serverReponse.Error = "Missing table name";
          return serverReponse;
        }
        if (table.PrimaryKey.Length < 1)
        {
          serverReponse.Error = "Primary key missing";
          return serverReponse;
        }
        // Rows deleted on the client are deleted here by their original key; AcceptChanges then
        // drops them from the table.
        foreach (DataRow row in table.Select(null, null, DataViewRowState.Deleted))
        {
          // A deleted row's current values cannot be read, so the key is taken from the Original
          // version.
          object[] keyvalues = new object[table.PrimaryKey.Length];
          for (int index = 0; index < keyvalues.Length; index++)
            keyvalues[index] = row[table.PrimaryKey[index], DataRowVersion.Original];
          session.DeleteRecords(table.TableName, GetKeyColumns(table), keyvalues);
        }
        table.AcceptChanges();
        Trace.WriteLine(string.Format("Update table '{0}'", table.TableName));
        // After AcceptChanges every remaining row is sent, including rows the client never
        // changed.
        string[] keycolumns = GetKeyColumns(table);
        foreach (DataRow row in table.Rows)
        {
          object[] keyvalues = GetKeyValues(keycolumns, row);

          // A row absent from the catalog is appended, otherwise it overwrites the stored row
          // found by the same key.
          DataRow sourcerow = session.FindRecord(table.TableName, keycolumns, keyvalues);
          if (sourcerow == null)
            session.AppendRecord(table.TableName, GetColumns(row), row.ItemArray);
          else
            session.UpdateRecords(table.TableName, row, keycolumns, keyvalues);
        }
      }
      catch (Exception error)
      {
        serverReponse.Error = error.ToString();
      }
      finally
      {
        // The DataTable is disposed on every path, including the early returns above.
        table.Dispose();
      }
      return serverReponse;
    }

    /// <summary>
    /// Writes every table of the catalog's schema DataSet to XML, again without the schema block.
    /// </summary>
    public ServerResponse GetSchema(string Catalog)
    {
      ServerResponse serverReponse = new ServerResponse();
      Session session = GetConnection(Catalog);
      try
      {
        try
        {
          DataSet schema = session.GetSchema();
          serverReponse.Data = new Binary();
          schema.WriteXml(serverReponse.Data, XmlWriteMode.IgnoreSchema);
        }
        catch (Exception error)
        {
          serverReponse.Error = error.Message;
        }
      }
      finally
      {
      }
      return serverReponse;
    }

    #region ** AJAX 
    /*First parameter is the session identifier sent by the web server*/

    public string GetData(string Catalog, string sql)
    {
      // Returns the query result as a JSON array of row objects, or an error object when anything
      // throws.
      Session session = GetConnection(Catalog);
      try
      {
        // An empty array is passed, so the SQL cannot use parameters.
        DataTable table = session.GetRecords(sql, new object[0]);
        return FormatDataRows(table);
      }
      catch (Exception error)
      {
        // The error shape is {"Error":[{"Message": "..."}]}, with the message inserted as it is.
        return string.Format(
          "{{\"Error\":[\r\n" +
          "{{\r\n" +
          "\"Message\": \"{0}\"\r\n" +
          "}}\r\n" +
          "]}}", error.Message);
      }
      finally
      {
      }
    }

    /// <summary>
    /// Wraps the row objects in square brackets, one object per block of lines; zero rows give "["
    /// and "]" on separate lines.
    /// </summary>
    private string FormatDataRows(DataTable table)
    {
      StringBuilder json = new StringBuilder();
      string tablename = "[";
      json.AppendLine(tablename);
      for (int index = 0; index < table.Rows.Count; index++)
      {
        DataRow row = table.Rows[index];
        string jsonitem = FormatDataRow(row);
        // Only rows before the last get a trailing comma, which keeps the array valid JSON.
        if (index < (table.Rows.Count - 1))
          json.AppendLine(jsonitem + ",");
        else
          json.AppendLine(jsonitem);
      }
      json.AppendLine("]");
      return json.ToString();
    }

    /// <summary>
    /// Builds one JSON object with a "Column": value pair per column, each on its own
    /// CRLF-terminated line.
    /// </summary>
    private string FormatDataRow(DataRow row)
    {
      string json = "{\r\n";
      DataTable table = row.Table;
      for (int index = 0; index < table.Columns.Count; index++)
      {
        DataColumn column = table.Columns[index];
        string value = FormatCell(row, column);
        if (index < (table.Columns.Count - 1))
        {
          json = string.Format("{0}\"{1}\": {2},\r\n", json, column.ColumnName, value);
        }
        else
        {
          json = string.Format("{0}\"{1}\": {2}\r\n", json, column.ColumnName, value);
        }
      }
      return json + "}\r\n";
    }

    /// <summary>
    /// Renders one cell as JSON text: null becomes the bare literal null, and the other types are
    /// chosen in order below.
    /// </summary>
    private string FormatCell(DataRow row, DataColumn column)
    {
      if (row.IsNull(column))
      {
        return "null";
      }
      // Dates use a 12-hour clock with an AM/PM designator, formatted under the current culture.
      if (column.DataType == typeof(DateTime))
        return string.Format("\"{0:MM/dd/yyyy hh:mm tt}\"", row[column]);
      else
      {
        string value = row[column].ToString();
        // Booleans are lowercased because bool.ToString gives "True" and "False", which JSON does
        // not accept.
        if (column.DataType == typeof(bool))
          return value.ToLower();
        if (column.DataType == typeof(TimeSpan))
          return string.Format("\"{0}\"", value);
        // CR and LF inside strings and Guids become spaces so the value stays on one JSON line;
        // numbers and other types fall through unquoted.
        if (column.DataType == typeof(string) || column.DataType == typeof(Guid))
          return string.Format("\"{0}\"", value.Replace('\r', ' ').Replace('\n', ' ').Replace('\"', '9'));
        else
          return string.Format("{0}", value);
      }
    }

    /// <summary>
    /// Returns the schema's table names as {"Tables":[{"TableName": "A"},{"TableName": "B"}]}; a
    /// catalog with no tables gives {"Tables":[]}.
    /// </summary>
    public string GetTableNames(string Catalog)
    {
      Session session = GetConnection(Catalog);
      try
      {
        DataSet schema = session.GetSchema();
        string json = "{\"Tables\":[";
        for (int index = 0; index < schema.Tables.Count; index++)
        {
          DataTable table = schema.Tables[index];
          if (index < (schema.Tables.Count - 1))
          {
            json = string.Format("{0}{1}\"TableName\": \"{2}\"{3},", json, '{', table.TableName, '}');
          }
          else
          {
            json = string.Format("{0}{1}\"TableName\": \"{2}\"{3}", json, '{', table.TableName, '}');
          }
        }
        return json + "]}";
      }
      catch (Exception error)
      {
        return string.Format(
          "{{\"Error\":[\r\n" +
          "{{\r\n" +
          "\"Message\": \"{0}\"\r\n" +
          "}}\r\n" +
          "]}}", error.Message);
      }
      finally
      {
      }
    }

    /// <summary>
    /// Describes one table's columns as JSON, adding its primary key when one exists; an unknown
    /// table name throws and comes back as an error object.
    /// </summary>
    public string GetTableSchema(string Catalog, string TableName)
    {
      Session session = GetConnection(Catalog);
      try
      {
        DataSet schema = session.GetSchema();
        DataTable table = schema.Tables[TableName];
        if (table == null)
          throw new Exception(string.Format("Table '{0}' not found in '{1}'", TableName, Catalog));
        string json = "{\"Columns\":[";
        for (int index = 0; index < table.Columns.Count; index++)
        {
          DataColumn column = table.Columns[index];
          string datatype = column.DataType.Name;
          if (column.DataType == typeof(string))
            datatype = string.Format("{0}({1})", datatype, column.MaxLength);
          if (index < (table.Columns.Count - 1))
          {
            json = string.Format("{0}{1}\"{2}\": \"{3}\"{4},",
              json, '{', column.ColumnName, datatype, '}');
          }
          else
          {
            json = string.Format("{0}{1}\"{2}\": \"{3}\"{4}",
              json, '{', column.ColumnName, datatype, '}');
          }
        }
        json += "]";
        // A key over columns A and B is written as "PrimaryKey": "A,B", one string rather than an
        // array.
        if (table.PrimaryKey.Length > 0)
        {
          json += ", \"PrimaryKey\": \"";
          for (int index = 0; index < table.PrimaryKey.Length; index++)
          {
            DataColumn column = table.PrimaryKey[index];
            if (index > 0)
              json += ',';
            json += column.ColumnName;
          }
          json += "\"";
        }
        json += "}";
        return json;
      }
      catch (Exception error)
      {
        return string.Format(
          "{{\"Error\":[\r\n" +
          "{{\r\n" +
          "\"Message\": \"{0}\"\r\n" +
          "}}\r\n" +
          "]}}", error.Message);
      }
      finally
      {
      }
    }

    /// <summary>
    /// Runs unparameterised SQL and returns the session's result as text, or the exception message
    /// alone, so callers must tell the two apart by content.
    /// </summary>
    public string ExecQuery(string Catalog, string sql)
    {
      Session session = GetConnection(Catalog);
      try
      {
        int result = session.ExecSQL(sql, new object[0]);
        return result.ToString();
      }
      catch (Exception error)
      {
        return error.Message;
      }
      finally
      {
      }
    }
    #endregion

    #region ** Business Logic
    /// <summary>
    /// Collects the column names of all properties marked PrimaryKey, in reflection order, using
    /// GetColumnName for each.
    /// </summary>
    public string[] GetKeyColumns(Type objType)
    {
      List<string> keycolumns = new List<string>();
      PropertyInfo[] PropertyInfoList = objType.GetProperties();
      foreach (PropertyInfo pi in PropertyInfoList)
      {
        if (Attribute.IsDefined(pi, typeof(PrimaryKey)))
        {
          keycolumns.Add(GetColumnName(pi));
        }
      }
      return keycolumns.ToArray();
    }

    /// <summary>
    /// A Persistent attribute's Name overrides the property name as the column name; without it the
    /// property name is used.
    /// </summary>
    private string GetColumnName(PropertyInfo pi)
    {
      if (Attribute.IsDefined(pi, typeof(Persistent)))
      {
        object[] attributes = pi.GetCustomAttributes(typeof(Persistent), true);
        if ((attributes != null) && (attributes.Length > 0))
        {
          Persistent Attribute = (Persistent)attributes[0];
          return Attribute.Name;
        }
      }
      return pi.Name;
    }

    /// <summary>
    /// Parses a JSON array into objects of the named type and saves each, returning "OK" or a
    /// message.
    /// </summary>
    public string AppendUpdate(string Catalog, string DataType, string Data)
    {
      if (string.IsNullOrEmpty(Catalog))
        return "Catalog cannot be empty.";
      if (string.IsNullOrEmpty(DataType))
        return "DataType cannot be empty.";
      // The literal "[]" counts as empty, so an empty array is rejected before a session is
      // opened.
      if (string.IsNullOrEmpty(Data) || (Data == "[]"))
        return "Empty data.";
      Session session = GetConnection(Catalog);
      try
      {
        List<Object> objectList = Parse(session, DataType, Data);
        // Saves run one at a time, so objects saved before a failing one stay saved, and the
        // failure message is what is returned.
        foreach (Object obj in objectList)
        {
          SimpleObject BusinessObject = (SimpleObject)obj;
          BusinessObject.Save();
        }
        return "OK";
      }
      catch (Exception error)
      {
        Trace.WriteLine(error.Message);
        return error.Message;
      }
      finally
      {
      }
    }

    /// <summary>
    /// Takes the text before the first dot as the assembly name: "SeltaTro.Customer" resolves as
    /// "SeltaTro.Customer, SeltaTro"; a name without a dot makes Substring throw.
    /// </summary>
    private static Type GetTypeByName(string TypeName)
    {
      int pos = TypeName.IndexOf('.');
      string AssemblyName = TypeName.Substring(0, pos);
      return Type.GetType(string.Format("{0}, {1}", TypeName, AssemblyName));
    }

    /// <summary>
    /// Splits flat JSON objects on '}' and reads "name": value pairs, converting each to its
    /// property's type, then finds the stored object by primary key or creates one and assigns the
    /// parsed values.
    /// </summary>
    private List<Object> Parse(Session session, string DataType, string Data)
    {
      if (string.IsNullOrEmpty(DataType))
        throw new Exception("DataType cannot be empty");
      if (string.IsNullOrEmpty(Data))
        throw new Exception("Data cannot be empty");

      Type type = GetTypeByName(DataType);
      if (type == null)
        throw new Exception(string.Format("Type '{0}' not found", DataType));

      // These characters are trimmed between pairs and around objects; a nested object or a '}'
      // inside a value would end the object early.
      char[] ndelimiters = new char[] { '{', '}', ' ', '\n', '\r', ',' };
      List<Object> ObjectList = new List<Object>();
      string data = Data.Trim(new char[] { '[', ']', '\r', '\n', ' ' });
      // For [{"Id": 3, "Name": "Box"}] the split gives one object's text and one empty piece,
      // which the check below skips.
      string[] objects = data.Split(new char[] { '}' });
      for (int objindex = 0; objindex < objects.Length; objindex++)
      {
        Dictionary<string, Object> attributelist = new Dictionary<string, object>();
        string datarow = objects[objindex].TrimStart(ndelimiters);
        if (string.IsNullOrEmpty(datarow))
          continue;
        while (datarow.Length > 0)
        {
          // For "Id": 3, "Name": "Box" the first pass reads name Id and value 3, the second reads
          // name Name and value Box.
          int Isep = datarow.IndexOf(':');
          string name = datarow.Substring(0, Isep).Trim(new char[] { ' ', '"' });
          datarow = datarow.Remove(0, Isep + 1);
          datarow = datarow.Trim(ndelimiters);
          // A quoted value ends at the next quote followed by a comma, so it may contain commas;
          // an unquoted value ends at the first comma.
          bool haveQuotes = datarow[0] == '"';
          if (haveQuotes)
          {
            datarow = datarow.Remove(0, 1);
            Isep = datarow.IndexOf("\",");
          }
          else
            Isep = datarow.IndexOf(',');
          string value;
          // With no terminator found, the rest of the text is the last value and the loop ends.
          if (Isep > 0)
          {
            value = datarow.Substring(0, Isep);
            datarow = datarow.Remove(0, Isep).Trim(new char[] { '"', ',' });
          }
          else
          {
            value = haveQuotes ? datarow.TrimEnd('"') : datarow;
            datarow = string.Empty;
          }
          Trace.WriteLine(string.Format("{0} == {1}", name, value));
          // Names with no matching public property are dropped, and a repeated name throws when
          // added to the dictionary.
          PropertyInfo attribute = type.GetProperty(name);
          if (attribute != null)
          {
            if (attribute.PropertyType == typeof(Guid))
            {
              attributelist.Add(name, new Guid(value));
            }
            else
            {
              attributelist.Add(name, Convert.ChangeType(value, attribute.PropertyType));
            }
          }
        }
        /*Locate or create object instance*/
        string[] keycolumns = GetKeyColumns(type);
        // Key values are looked up by property name, so every PrimaryKey property must appear in
        // the JSON or the dictionary lookup throws.
        List<object> keyvalues = new List<object>();
        foreach (PropertyInfo keyproperty in type.GetProperties())
        {
          if (Attribute.IsDefined(keyproperty, typeof(PrimaryKey)))
            keyvalues.Add(attributelist[keyproperty.Name]);
        }
        Object BusinessObject = null;
        try
        {
          // Any lookup failure is ignored, so a failed lookup leads to creating a new object
          // instead.
          BusinessObject = session.FindObject(type, keycolumns, keyvalues.ToArray());
        }
        catch { }
        if (BusinessObject == null)
        {
          // New instances are created with the session as their only constructor argument.
          BusinessObject = session.CreateInstance(type, new object[] { session });
        }
        // All parsed values, keys included, are then assigned through their property setters.
        foreach (string name in attributelist.Keys)
        {
          PropertyInfo attribute = type.GetProperty(name);
          if (attribute != null)
          {
            attribute.SetValue(BusinessObject, attributelist[name], null);
          }
        }
        ObjectList.Add(BusinessObject);
      }
      return ObjectList;
    }

    /// <summary>
    /// Parses the JSON like AppendUpdate and deletes each object, returning "OK" or the first
    /// failure's message; deletes done before it stay done.
    /// </summary>
    public string DeleteObject(string Catalog, string DataType, string Data)
    {
      Session session = GetConnection(Catalog);
      try
      {
        List<Object> objectList = Parse(session, DataType, Data);
        foreach (Object obj in objectList)
        {
          SimpleObject BusinessObject = (SimpleObject)obj;
          BusinessObject.Delete();
        }
        return "OK";
      }
      catch (Exception error)
      {
        Trace.WriteLine(error.Message);
        return error.Message;
      }
      finally
      {
      }
    }

    /// <summary>
    /// Loads objects of the named type, filtered by the key parameters when some are given, and
    /// returns them as a JSON array.
    /// </summary>
    public string GetObjects(string Catalog, string DataType, Parameter[] Keys)
    {
      Session session = GetConnection(Catalog);
      try
      {
        Type type = GetTypeByName(DataType);
        if (type == null)
          throw new Exception(string.Format("Type '{0}' not found", DataType));

        List<SimpleObject> BusinessObjects;
        if ((Keys != null) && (Keys.Length > 0))
        {
          string[] columnnames = GetColumnNames(Keys);
          object[] columnvalues = GetParamValues(Keys);
          BusinessObjects = session.GetObjects(type, columnnames, columnvalues);
        }
        else
        {
          BusinessObjects = session.GetObjects(type);
        }
        // A null list, as well as any exception, returns an empty string, so callers cannot tell
        // an error from a missing result.
        if (BusinessObjects == null)
          return string.Empty;

        return FormatObjects(BusinessObjects);
      }
      catch (Exception error)
      {
        Trace.WriteLine(error.Message);
        return string.Empty;
      }
      finally
      {
      }
    }

    /// <summary>
    /// Joins the objects into a compact JSON array with no whitespace; an empty list gives "[]".
    /// </summary>
    private string FormatObjects(List<SimpleObject> BusinessObjects)
    {
      StringBuilder json = new StringBuilder();
      json.Append("[");
      for (int index = 0; index < BusinessObjects.Count; index++)
      {
        SimpleObject BusinessObject = BusinessObjects[index];
        string jsonitem = FormatObject(BusinessObject);
        if (index < (BusinessObjects.Count - 1))
          json.Append(jsonitem + ",");
        else
          json.Append(jsonitem);
      }
      json.Append("]");
      return json.ToString();
    }

    /// <summary>
    /// A property whose getter throws is reported as null, which FormatProperty writes as an empty
    /// array.
    /// </summary>
    private object GetValue(PropertyInfo property, SimpleObject BusinessObject)
    {
      try
      {
        return property.GetValue(BusinessObject, null);
      }
      catch
      {
        return null;
      }
    }
    /// <summary>
    /// Writes each public property as a pair, skipping properties named "this" or "Session" and
    /// every enumerable type except string, so collections never appear.
    /// </summary>
    private string FormatObject(SimpleObject BusinessObject)
    {
      if (BusinessObject == null)
        throw new Exception("Null BusinessObject");
      Type type = BusinessObject.GetType();
      string json = string.Empty;
      PropertyInfo[] propertyList = type.GetProperties();
      foreach (PropertyInfo property in propertyList)
      {
        if ((property.Name == "this") || (property.Name == "Session"))
          continue;
        if ((property.PropertyType != typeof(string)) && typeof(IEnumerable).IsAssignableFrom(property.PropertyType))
          continue;
        object value = GetValue(property, BusinessObject);
        string items = FormatProperty(property.Name, value);
        // The first pair becomes the text itself; later pairs are appended after a comma.
        if (json.Length > 1)
          json = string.Format("{0},{1}", json, items);
        else
          json = items;
      }
      json = string.Format("{{{0}}}", json);
      return json;
    }

    /// <summary>
    /// Formats one property as "Name": value with the same type rules as FormatCell; null becomes
    /// an empty array rather than null.
    /// </summary>
    private static string FormatProperty(string name, object value)
    {
      if (value == null)
        return string.Format("\"{0}\": []", name);
      string jsonvalue;
      object Value = value;
      Type type = value.GetType();
      // A property holding another business object is written as that object's key value, so the
      // reference appears as its key.
      if (typeof(SimpleObject).IsAssignableFrom(type))
      {
        object[] Keyvalues = ((SimpleObject)Value).GetKeyValues();
        // Only single-column keys can be written this way; a composite key throws, which aborts
        // the whole GetObjects call.
        if (Keyvalues.Length > 1)
          throw new Exception("Multi-column keys not supported.");
        Value = Keyvalues[0];
        type = Keyvalues[0].GetType();
      }

      if (type == typeof(DateTime))
        jsonvalue = string.Format("\"{0:MM/dd/yyyy hh:mm tt}\"", Value);
      else
      {
        string strValue = Value.ToString();
        if (type == typeof(bool))
          jsonvalue = strValue.ToLower();
        else if (type == typeof(TimeSpan))
          jsonvalue = string.Format("\"{0}\"", strValue);
        else if (type == typeof(string) || type == typeof(Guid))
          jsonvalue = string.Format("\"{0}\"", strValue.Replace('\r', ' ').Replace('\n', ' ').Replace('\"', '9'));
        else
          jsonvalue = string.Format("{0}", Value);

      }
      jsonvalue = string.Format("\"{0}\": {1}", name, jsonvalue);

      return jsonvalue;
    }
    #endregion



  }
}
