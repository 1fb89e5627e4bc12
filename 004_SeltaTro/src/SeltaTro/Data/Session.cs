/*
 * Wraps a pluggable database provider behind one session object. Open picks a provider type from
 * the Provider setting, creates it, hands it this session and opens it, and the data methods call
 * Open first. Connection settings are stored here and forwarded to the provider whenever one
 * exists. With the SQLCe provider and a "\Storage Card" directory present, a second SQLCe database
 * there gets each write made through ExecSQL, AppendRecord, DeleteRecords and UpdateRecords before
 * the primary does, and its failures are only traced. Reads turn rows into business objects
 * through reflection on (Session, DataRow) constructors, and CreateUpdateSchema builds a DataSet
 * schema from business object properties and attributes.
 */
using System.IO;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Data.Common;
using System.Diagnostics;
using System.Reflection;

namespace SeltaTro.Data
{
	public class Session : System.ComponentModel.Component
	{
		#region ===[ Initialization ]===============================================

		/// <summary>
		/// Backend choices read by Open; Undefined and any unlisted value make Open throw a
		/// DBException.
		/// </summary>
		public enum Providers { Undefined = 0, SQLCe, SQL, Remote, SQLite }

		/// <summary>
		/// Disposes the designer container only on an explicit Dispose (disposing true), not during
		/// finalization.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing && ((object)components != null)) components.Dispose();
			base.Dispose(disposing);
		}

		private void InitializeComponent()
		{
			components = new System.ComponentModel.Container();
		}

		private System.ComponentModel.IContainer components = null;

		#endregion

        Dictionary<String, PropertyInfo[]> _Properties = new Dictionary<string, PropertyInfo[]>();
				
		/// <summary>
		/// A new session records its local creation time and defaults to the SQLCe provider; no
		/// connection is made until Open.
		/// </summary>
		public Session()
		{
			InitializeComponent();

			_Created = DateTime.Now;
			Provider = Providers.SQLCe;
		}
	
		/// <summary>
		/// Same defaults as the parameterless constructor, but the session first registers itself
		/// with the given container so the container disposes it.
		/// </summary>
		public Session(System.ComponentModel.IContainer container)
		{
			///
			/// Required for Windows.Forms Class Composition Designer support
			///
			container.Add(this);
			InitializeComponent();

			_Created = DateTime.Now;
			Provider = Providers.SQLCe;
		}

		#region ===[ Implementation ]===============================================

        public Dictionary<String, PropertyInfo[]> Properties 
        {
            get { return _Properties; }
        }

        String _Catalog, _DataSource, _Password, _UserID;
		int	_Port;
		DateTime _Created;

        /// <summary>
        /// The primary provider; null until Open and again after Close, which is how IsOpen and the
        /// guarded setters detect a closed session.
        /// </summary>
        DataProvider provider = null;
        /// <summary>
        /// Optional secondary SQLCe database that receives writes; it is only created in Open and
        /// only released in Close.
        /// </summary>
        DataProvider mirror = null;

		public string Catalog 
		{ 
			get { return _Catalog; }
			// Each forwarding setter stores the value locally and also pushes it to a live
			// provider, so a change reaches an already created provider at once.
			set { _Catalog = value; if (provider != null) provider.Catalog = value; }
		}

		public DateTime Created 
		{ 
			get { return _Created; }
		}

		public string DataSource 
		{ 
			get { return _DataSource; }
			set { _DataSource = value; if (provider != null) provider.DataSource = value; }
		}

		DataSet _Dictionary;
		public DataSet Dictionary 
		{ 
			get { return _Dictionary; }
			set { _Dictionary = value; }
		}

		public bool IsOpen 
		{ 
			get 
			{ 
				// With no provider the session counts as closed, without asking any connection.
				if (provider != null) 
					return provider.IsOpen(); 
				else
					return false;
			}
		}
		
		/// <summary>
		/// Defaults to true; GetObjects&lt;T&gt;(sql) sets it to true and then false around its
		/// query, so after that call it is false whatever it was before.
		/// </summary>
		bool _KeepOpen = true;
		public bool KeepOpen
		{
			get { return _KeepOpen; }
			set { _KeepOpen = value; if (provider != null) provider.KeepOpen = value; }
		}

		public string Password 
		{ 
			get { return _Password; }
			set { _Password = value; if (provider != null) provider.Password = value; }
		}

		public int Port
		{
			get { return _Port; }
			set { _Port = value; if (provider != null) provider.Port = value; }
		}
		
		Session.Providers _Provider;
		public Session.Providers Provider 
		{ 
			get { return _Provider; }
			// Only stored; an open provider is kept, so a new value takes effect on the next Open
			// after Close.
			set { _Provider = value; }
		}

		public string UserID 
		{ 
			get { return _UserID; }
			set { _UserID = value; if (provider != null) provider.UserID = value; }
		}

		/// <summary>
		/// Does nothing to the primary when it already reports open, so callers can call it before
		/// every operation. When it is closed, any previous provider is disposed and replaced,
		/// receives this session through its Session property, and is opened.
		/// </summary>
		public void Open()
		{
			if (!IsOpen)
			{
                Trace.WriteLine(String.Format("Open database '{0}'", Catalog));
            
				switch (Provider)
				{
					case Session.Providers.SQL:
                        if (provider != null) provider.Dispose();
                        provider = new SQLProvider();							
						break;

					case Session.Providers.SQLite:
                        if (provider != null) provider.Dispose();
                        provider = new SQLCeProvider();							
						break;

					case Session.Providers.SQLCe:
                        if (provider != null) provider.Dispose();
                        provider = new SQLCeProvider();							
						break;

					case Session.Providers.Remote:
                        if (provider != null) provider.Dispose();
                        provider = new RemoteProvider();
						break;

					// Throwing here leaves the old provider disposed but still referenced, so the
					// session stays closed.
					default: throw new DBException("The selected provider is not supported");
				}
                provider.Session = this;
				provider.Open();
			}

            try
            {
                // The mirror check runs on every Open call, even when the primary was already
                // open, so a card inserted later is picked up on the next operation.
                if (Provider == Session.Providers.SQLCe && Directory.Exists(@"\Storage Card"))
                {
                    if (mirror == null)
                    {
                        Trace.WriteLine("Create database mirror");
                        mirror = new SQLCeProvider();
                    }
                    if (!mirror.IsOpen())
                    {
                        // The mirror file keeps the primary's file name but sits in "\Storage
                        // Card\Databases"; for example Catalog "\My Documents\shop.sdf" gives
                        // "\Storage Card\Databases\shop.sdf".
                        mirror.Catalog = String.Format(@"\Storage Card\Databases\{0}", System.IO.Path.GetFileName(Catalog));
                        mirror.KeepOpen = true;
                        mirror.Open();
                    }
                } // DO NOT set mirror to null
            }
            catch (Exception ex)
            {
                Trace.WriteLine(ex.ToString());
            }
		}

		/// <summary>
		/// Only acts when the primary is open; KeepOpen is cleared first so the provider's Close
		/// actually closes. The mirror is closed only in this branch, so on a closed session it is
		/// left as it is.
		/// </summary>
		public void Close()
		{
			if (IsOpen)
			{
                Trace.WriteLine("Close database");
				provider.KeepOpen = false;
				provider.Close();
                provider.Dispose();
                provider = null;

                try
                {
                    if (mirror != null)
                    {
                        Trace.WriteLine("Close database mirror");
                        mirror.KeepOpen = false;
                        mirror.Close();
                        mirror.Dispose();
                        mirror = null;
                    }
                }
                catch (Exception ex)
                {
                    Trace.WriteLine(ex.ToString());
                }
			}
		}

		/// <summary>
		/// Open runs before the null check, so a null table still opens the database before the
		/// DBException. Updates go to the primary only; the mirror does not get them.
		/// </summary>
		public void ApplyUpdates(DataTable table)
		{
			Open();

            if (table == null) throw new DBException("Cannot apply updates: table is null");

			if (provider != null) provider.ApplyUpdates(table);
		}

		/// <summary>
		/// Returns the primary's result; the mirror runs first and its result is discarded.
		/// ClearTable also takes this path, so it is mirrored too.
		/// </summary>
		public int ExecSQL(string sql, params object[] parameters)
		{
			Open();
            if (provider == null) return 0;

            if (string.IsNullOrEmpty(sql))
            {
                // An empty statement throws only after Open, so the connection is established even
                // for rejected input.
                throw new Exception("Empty sql statement");
            }
            
            Trace.WriteLine("Session.ExecSQL: " + sql);

            try
            {
                if (mirror != null)
                {
                    Trace.WriteLine("ExecSQL mirror");
                    mirror.ExecSQL(sql, parameters);
                }
            } // DO NOT set mirror to null
            catch (Exception ex)
            {
                Trace.WriteLine(ex.ToString());
            }

            return provider.ExecSQL(sql, parameters);
        }

		/// <summary>
		/// The table name is wrapped in double quotes, so it is matched as a quoted identifier;
		/// "Orders" gives SELECT * FROM "Orders".
		/// </summary>
		public DataTable GetAllRecords(string TableName)
		{
			return GetRecords(String.Format("SELECT * FROM \"{0}\"", TableName));
		}

        /// <summary>
        /// Fills the caller's table using its own TableName, so the DataTable must be named after
        /// the database table.
        /// </summary>
        public void GetAllRecords(DataTable table)
        {
            GetRecords(table, String.Format("SELECT * FROM \"{0}\"", table.TableName));
        }

        /// <summary>
        /// Returns null when no provider exists. AcceptChanges marks every fetched row Unchanged,
        /// so a later ApplyUpdates on this table sends only the edits made afterwards.
        /// </summary>
        public DataTable GetRecords(string sql, params object[] parameters)
        {
            Open();

            if (string.IsNullOrEmpty(sql))
            {
                throw new Exception("Empty sql statement");
            }

            if (provider == null) return null;

            DataTable table = provider.GetRecords(sql, parameters);
            table.AcceptChanges();
            return table;
        }

        /// <summary>
        /// When no provider exists the caller's table is emptied rather than queried; otherwise it
        /// is filled and its rows are marked Unchanged like the overload above.
        /// </summary>
        public void GetRecords(DataTable table, string sql, params object[] parameters)
        {
            if (string.IsNullOrEmpty(sql))
            {
                throw new Exception("Empty sql statement");
            }

            if (table == null)
            {
                throw new Exception("Please pass a table!");
            }

            if (provider == null) table.Rows.Clear(); else
            {
                Open();
                provider.GetRecords(table, sql, parameters);
                table.AcceptChanges();
            }
        }

		/// <summary>
		/// Goes straight to the primary after Open; the mirror is not involved.
		/// </summary>
		public DataSet GetSchema()
		{
			Open();
			return provider.GetSchema();
		}

        /// <summary>
        /// Columns is a semicolon-separated list, e.g. "Name;Price" becomes ["Name", "Price"],
        /// matched by position to values.
        /// </summary>
        public object AppendRecord(string TableName, string Columns, params object[] values)
        {
            return AppendRecord(TableName, Columns.Split(';'), values);
        }

        /// <summary>
        /// Returns whatever the primary's AppendRecord returns; the mirror's return value is
        /// ignored.
        /// </summary>
        public object AppendRecord(string TableName, string[] Columns, params object[] values)
        {
            Open();

            try
            {
                if (mirror != null)
                {
                    Trace.WriteLine("AppendRecord mirror");
                    mirror.AppendRecord(TableName, Columns, values);
                }
            } // DO NOT set mirror to null
            catch (Exception ex)
            {
                Trace.WriteLine(ex.ToString());
            }

            return provider.AppendRecord(TableName, Columns, values);
        }

        /// <summary>
        /// KeyColumns "Id;Line" splits into two key columns, paired in order with the values.
        /// </summary>
        public int DeleteRecords(string TableName, string KeyColumns, params object[] values)
        {
            return DeleteRecords(TableName, KeyColumns.Split(';'), values);
        }

        public int DeleteRecords(string TableName, string[] KeyColumns, params object[] values)
        {
            Open();

            try
            {
                if (mirror != null)
                {
                    Trace.WriteLine("DeleteRecords mirror");
                    mirror.DeleteRecords(TableName, KeyColumns, values);
                }
            } // DO NOT set mirror to null
            catch (Exception ex)
            {
                Trace.WriteLine(ex.ToString());
            }

            return provider.DeleteRecords(TableName, KeyColumns, values);
        }

        /// <summary>
        /// Goes through ExecSQL, so the mirror's copy of the table is cleared as well.
        /// </summary>
        public int ClearTable(string TableName)
        {
            return ExecSQL(String.Format("DELETE FROM \"{0}\"", TableName));
        }

        public DataRow FindRecord(string TableName, string KeyColumns, params object[] keys)
        {
            return FindRecord(TableName, KeyColumns.Split(';'), keys);
        }

        /// <summary>
        /// Lookups read the primary only.
        /// </summary>
        public DataRow FindRecord(string TableName, string[] KeyColumns, params object[] keys)
        {
            Open();
            return provider.FindRecord(TableName, KeyColumns, keys);
        }

        public int UpdateRecords(string TableName, DataRow row, string KeyColumns, params object[] values)
        {
            return UpdateRecords(TableName, row, KeyColumns.Split(';'), values);
        }

        /// <summary>
        /// The mirror is updated first with the same row, key columns and values, then the
        /// primary's affected count is returned.
        /// </summary>
        public int UpdateRecords(string TableName, DataRow row, string[] KeyColumns, params object[] values)
        {
            Open();

            try
            {
                if (mirror != null)
                {
                    Trace.WriteLine("UpdateRecords mirror");
					mirror.UpdateRecords(TableName, row, KeyColumns, values);
                }
            } // DO NOT set mirror to null
            catch (Exception ex)
            {
                Trace.WriteLine(ex.ToString());
            }

			return provider.UpdateRecords(TableName, row, KeyColumns, values);
        }

        /// <summary>
        /// The ScalarTypes member name is used as the SQL function and the column is quoted, while
        /// the table name is not. The result is -1 when the query does not return exactly one row
        /// or the value is NULL; otherwise the first column is unboxed as Int32.
        /// </summary>
        public int GetScalarValue(string TableName, string ColumnName, ScalarTypes type)
        {
            int value = -1;
            String sql = String.Format("SELECT {0}(\"{1}\") FROM {2}", type.ToString(), ColumnName, TableName);
            DataTable table = GetRecords(sql);
            if (table != null && table.Rows.Count == 1)
            {
                DataRow row = table.Rows[0];
                if (!row.IsNull(0))
                {
                    value = (Int32)row[0];
                }
                // The table is disposed only in the single-row branch.
                table.Dispose();
            }
            return value;
        }

        /// <summary>
        /// Does not call Open; with no provider it throws, since the identity belongs to the
        /// primary's current connection.
        /// </summary>
        public int GetIdentity()
        {
            if (provider == null) throw new Exception("Cannot perform this operation on a closed connection");
            return provider.GetIdentity();
        }

        /// <summary>
        /// Key columns are semicolon-separated, as in FindRecord.
        /// </summary>
        public T FindObject<T>(string KeyColumns, params object[] keys)
        {
            return FindObject<T>(KeyColumns.Split(';'), keys);
        }

        /// <summary>
        /// Types not assignable to SimpleObject, and keys with no matching row, both give
        /// default(T). The table is found through GetTableName and the object is built from the row
        /// with its (Session, DataRow) constructor.
        /// </summary>
        public T FindObject<T>(string[] KeyColumns, params object[] keys)
        {
            Type type = typeof(T);
            if (typeof(SimpleObject).IsAssignableFrom(type))
            {
                DataRow row = FindRecord(GetTableName(type), KeyColumns, keys);
                if (row == null) return default(T);
                return (T)CreateInstance(type, this, row);
            }
            return default(T);
        }

        /// <summary>
        /// Non-generic form of FindObject&lt;T&gt;, returning null where that returns default(T).
        /// </summary>
        public Object FindObject(Type T, string[] KeyColumns, params object[] keys)
        {
            if (typeof(SimpleObject).IsAssignableFrom(T))
            {
                DataRow row = FindRecord(GetTableName(T), KeyColumns, keys);
                if (row == null) return null;
                return CreateInstance(T, this, row);
            }
            return null;
        }

        /// <summary>
        /// Loads every row of the type's table and builds one object per row, in the order the
        /// provider returns them.
        /// </summary>
        public List<SimpleObject> GetObjects(Type type)
        {
            List<SimpleObject> list = new List<SimpleObject>();
            DataTable table = GetAllRecords(GetTableName(type));
            foreach (DataRow row in table.Rows) 
                list.Add((SimpleObject)CreateInstance(type, this, row));
            return list;
        }

        public List<SimpleObject> GetObjects(Type type, string[] KeyColumns, params object[] KeyValues)
        {
            List<SimpleObject> list = new List<SimpleObject>();
            string sql = String.Format("SELECT * FROM \"{0}\" WHERE ", GetTableName(type));
            for (int i = 0; i < KeyColumns.Length; i++)
            {
                if (i == 0)
                    sql = String.Format("{0}{1}=@Param{2}", sql, KeyColumns[i], (i + 1));
                else
                    sql = String.Format("{0} AND {1}=@Param{2}", sql, KeyColumns[i], (i + 1));
            }
            DataTable table = GetRecords(sql, KeyValues);
            foreach (DataRow row in table.Rows)
                list.Add((SimpleObject)CreateInstance(type, this, row));
            return list;
        }

        /// <summary>
        /// The caller's SQL is used as given; only the object type is fixed here.
        /// </summary>
        public List<SimpleObject> GetObjects(Type type, String sql, params object[] KeyValues)
        {
            List<SimpleObject> list = new List<SimpleObject>();
            DataTable table = GetRecords(sql, KeyValues);
            foreach (DataRow row in table.Rows)
                list.Add((SimpleObject)CreateInstance(type, this, row));
            return list;
        }

        public List<T> GetObjects<T>()
        {
            DataTable table = null;
            try
            {
                List<T> list = new List<T>();
                table = GetAllRecords(GetTableName(typeof(T)));
                foreach (DataRow row in table.Rows)
                    list.Add((T)CreateInstance(typeof(T), this, row));
                return list;
            }
            finally
            {
                // The fetched table is disposed on every path, including a failed construction.
                if (table != null) table.Dispose();
            }
        }

        /// <summary>
        /// Holds the connection open for the query and object construction, then turns KeepOpen off
        /// in finally. Every failure comes out as a DBException carrying only the original message.
        /// </summary>
        public List<T> GetObjects<T>(String sql, params object[] parameters)
        {
            DataTable table = null;
            KeepOpen = true;
            try
            {
                Type type = typeof(T);
                // Found once per call and reused for every row; it is null when T has no public
                // (Session, DataRow) constructor.
                ConstructorInfo constructorSessionRow = type.GetConstructor(new Type[] { typeof(Session), typeof(DataRow) });

                List<T> list = new List<T>();
                table = GetRecords(sql, parameters);
                foreach (DataRow row in table.Rows)
                    try
                    {
                        T o = (T)constructorSessionRow.Invoke(new object[] { this, row });
                        list.Add(o);
                    }
                    catch (NullReferenceException)
                    {
                        throw new Exception("Null reference exception when getting constructor information. Verify you have inherited from BaseObject and have the required constructors in your classes.");
                    }
                    catch (Exception ex)
                    {
                        throw new DBException(ex.Message);
                    }

                return list;
            }
            catch (Exception ex)
            {
                throw new DBException(ex.Message);
            }
            finally
            {
                KeepOpen = false;
                if (table != null) table.Dispose();
            }
        }
 
        /// <summary>
        /// Builds a new, unsaved object through T's public (Session) constructor.
        /// </summary>
        public Object CreateObject<T>()
        {
            Type type = typeof(T);
            ConstructorInfo constructorSession = type.GetConstructor(new Type[] { typeof(Session) });
            return constructorSession.Invoke(new object[] { this });
        }

        /// <summary>
        /// Chooses the constructor from the runtime types of the arguments, so the arguments'
        /// actual types must fit a public constructor's parameter list.
        /// </summary>
        public Object CreateInstance(Type t, params Object[] args)
        {
            Type[] types = new Type[args.Length];
            for (int i = 0; i < args.Length; i++) types[i] = (args[i] == null)? null: args[i].GetType();
            
            ConstructorInfo constructorInfo = t.GetConstructor(types);
            if (constructorInfo == null) throw new DBException(String.Format("Type '{0}' does not implement '{0}'(Session session, DataRow row)", t.Name));
            
            return constructorInfo.Invoke(args);
        }
        /// <summary>
        /// Requires at least one table. The schema is applied only when a provider already exists;
        /// this method does not call Open.
        /// </summary>
        public void CreateUpdateSchema(DataSet schema)
        {
            if (schema == null || schema.Tables.Count < 1) throw new DBException("Schema is empty");
            if (provider != null) provider.CreateUpdateSchema(schema);
        }

        /// <summary>
        /// Builds the schema from the business object types unless Dictionary is already set, then
        /// applies it if a provider exists. Dictionary is disposed and cleared at the end whether
        /// or not it was applied, so each call starts from scratch.
        /// </summary>
        public void CreateUpdateSchema(Version databaseVersion, Type[] BusinessObjects)
        {
            Trace.WriteLine(String.Format("Create/update schema version {0}", databaseVersion.ToString()));

            if (Dictionary == null)
            {
                this.Dictionary = new DataSet();

                Type BusinessObject = typeof(SimpleObject);
                foreach (Type objType in BusinessObjects)
                {
                    // Every type must derive from SimpleObject, and a repeated type is rejected,
                    // before any of its columns are added.
                    if (!BusinessObject.IsAssignableFrom(objType)) throw new DBException(String.Format("Type '{0}' is not a business object", objType.Name));
                    if (Dictionary.Tables.IndexOf(objType.Name) >= 0) throw new DBException(String.Format("Type '{0}' appears twice", objType.Name));
                    AddBusinessObjectToSchema(Dictionary, objType);
                }
            }

            if (provider != null)
            {
                Trace.WriteLine(String.Format("Create/update schema using provider '{0}'", provider.GetType().FullName));
                provider.CreateUpdateSchema(Dictionary);
            }

            Dictionary.Dispose();
            Dictionary = null;
        }
        
        /// <summary>
        /// A Persistent attribute, including an inherited one, overrides the table name; otherwise
        /// the class name is used.
        /// </summary>
        public string GetTableName(Type type)
        {
            if (Attribute.IsDefined(type, typeof(Persistent)))
            {
                object[] objs = type.GetCustomAttributes(typeof(Persistent), true);
                if (objs != null && objs.Length > 0)
                {
                    Persistent persistent = (Persistent)objs[0];
                    return persistent.Name;
                }
            }
            return type.Name;
        }


        /// <summary>
        /// Same rule as GetTableName, applied to a property: a Persistent name wins, otherwise the
        /// property name.
        /// </summary>
        private string GetColumnName(PropertyInfo pi)
        {
            if (Attribute.IsDefined(pi, typeof(Persistent)))
            {
                object[] objs = pi.GetCustomAttributes(typeof(Persistent), true);
                if (objs != null && objs.Length > 0)
                {
                    Persistent persistent = (Persistent)objs[0];
                    return persistent.Name;
                }
            }
            return pi.Name;
        }

        /// <summary>
        /// Returns the first public property of the referenced type that carries PrimaryKey, or
        /// null when there is none.
        /// </summary>
        private PropertyInfo GetKeyPropertyInfo(PropertyInfo pi)
        {
            PropertyInfo[] objProps = pi.PropertyType.GetProperties();
            foreach (PropertyInfo objPi in objProps)
            {
                object[] objs1 = objPi.GetCustomAttributes(typeof(PrimaryKey), true);

                if (objs1 != null && objs1.Length > 0)
                {
                    return objPi;
                }
            }
            return null;
        }

        /// <summary>
        /// A property holding another business object maps to the type of that object's key, since
        /// such a column stores the key. TimeSpan is stored as a float column, and types not listed
        /// give null, which the caller reports as unsupported.
        /// </summary>
        private Type GetDataType(PropertyInfo pi)
        {
            if (typeof(SimpleObject).IsAssignableFrom(pi.PropertyType))
            {
                PropertyInfo fkPi = GetKeyPropertyInfo(pi);
                return GetDataType(fkPi);
            }
            if (pi.PropertyType == typeof(string))
                return typeof(string);
            if (pi.PropertyType == typeof(Guid))
                return typeof(Guid);
            if (pi.PropertyType == typeof(bool) || pi.PropertyType == typeof(bool))
                return typeof(bool);

            if (pi.PropertyType == typeof(DateTime))
                return typeof(DateTime);
            if (pi.PropertyType == typeof(float))
                return typeof(float);
            if (pi.PropertyType == typeof(double))
                return typeof(double);
            if (pi.PropertyType == typeof(decimal))
                return typeof(decimal);
            if (pi.PropertyType == typeof(TimeSpan))
                return typeof(float);
            if (pi.PropertyType == typeof(int))
                return typeof(int);
            if (pi.PropertyType == typeof(byte))
                return typeof(byte);
            if (pi.PropertyType == typeof(short))
                return typeof(short);
            if (pi.PropertyType == typeof(int))
                return typeof(int);
            if (pi.PropertyType == typeof(long))
                return typeof(long);
            return null;
        }

        /// <summary>
        /// Adds one column per public property without NonPersistent, then the finished table to
        /// the DataSet. Reference properties become plain key-typed columns and are never the
        /// primary key. Exactly one PrimaryKey property is required.
        /// </summary>
        private void AddBusinessObjectToSchema(DataSet ds, Type objType)
        {
            DataTable table = new DataTable(GetTableName(objType));
 
            PropertyInfo[] objProps = objType.GetProperties();
            for (int i = 0; i < objProps.Length; i++)
            {
                try
                {
                    PropertyInfo objPi = objProps[i];

                    // Properties with NonPersistent get no column at all, so no type check or
                    // attribute lookup is done for them.
                    bool ispersistent = !Attribute.IsDefined(objPi, typeof(NonPersistent));
                    if (ispersistent)
                    {
                        DataColumn col = new DataColumn(GetColumnName(objPi));
                        // The column joins the table before the key check because a DataTable's
                        // primary key may only use its own columns.
                        table.Columns.Add(col);

                        Type type = GetDataType(objPi);
 
                        //default values
                        int MaxLength = -1;
                        int Seed = 1;
                        int Step = 1;
                        bool AutoIncrement = false;

                        // For a reference property the key property of the referenced type is
                        // required; it must exist before any size can be read from it.
                        if (typeof(SimpleObject).IsAssignableFrom(objPi.PropertyType))
                        {
                            PropertyInfo keyPi = GetKeyPropertyInfo(objPi);
                            if (keyPi == null)
                                throw new DBException(String.Format("Type {0} does not have a primary key", objPi.PropertyType.FullName));
                            // From here on Size is read from the referenced key
                            // property, not from the reference property itself.
                            objPi = keyPi;
                        } 
                        else
                        {
                            object[] objs1 = objPi.GetCustomAttributes(typeof(PrimaryKey), true);
                            if (objs1 != null && objs1.Length > 0)
                            {
                                // Only the first PrimaryKey property sets the key; a second one
                                // makes the whole type fail.
                                if (table.PrimaryKey.Length == 0)
                                    table.PrimaryKey = new DataColumn[] { col };
                                else
                                    throw new DBException(String.Format("Business object '{0}' has two primary key fields", objType.Name));
                            }
                        }

                        // Strings get their maximum length from a Size attribute, or 50 when none
                        // is present; other types keep -1, meaning no limit.
                        if (type == typeof(string))
                        {
                            object[] objs1 = objPi.GetCustomAttributes(typeof(Size), true);
                            if (objs1 != null && objs1.Length > 0)
                            {
                                Size a = (Size)objs1[0];
                                MaxLength = a.MaxLength;
                            }
                            else
                                MaxLength = 50;
                        }

                        if (type == typeof(int) || type == typeof(byte) || type == typeof(short) || type == typeof(int) || type == typeof(long))
                        {
                            // AutoIncrement is read from the declared property objProps[i], not
                            // from objPi, so for a reference column it comes from the reference
                            // property itself.
                            object[] objs = objProps[i].GetCustomAttributes(typeof(AutoIncrement), true);
                            if (objs != null && objs.Length > 0)
                            {
                                AutoIncrement a2 = (AutoIncrement)objs[0];
                                AutoIncrement = true;
                                Seed = a2.Seed;
                                Step = a2.Step;
                            }
                        }

                        if (type == null)
                            throw new DBException(String.Format("Business Object '{0}' Property '{1}' type {2} not supported", objType.Name, objPi.Name, objPi.PropertyType.Name));

                        // Type and limits are set after the column was added, while the table is
                        // still empty.
                        col.DataType = type;
                        col.MaxLength = MaxLength;
                        col.AutoIncrement = AutoIncrement;
                        col.AutoIncrementSeed = Seed;
                        col.AutoIncrementStep = Step;
                    }
                }
                catch (Exception ex)
                {
                    // Any failure for one property is traced and raised again as a DBException
                    // with the same message, stopping the whole schema build.
                    Trace.WriteLine(ex.Message);
                    throw new DBException(ex.Message);
                }
            }

            if (table.PrimaryKey == null || table.PrimaryKey.Length == 0)
                throw new DBException(String.Format("Type {0} does not have a primary key", objType.FullName));

            // The table joins the DataSet only after it has passed every check, so a failed type
            // adds nothing.
            ds.Tables.Add(table);
        }

		#endregion
	}
}
