/*
 * Generic base for table repositories that build SQL text over the table named by TableName and
 * turn rows into items through the subclass's GetItem. Most operations come in pairs: one runs on
 * a caller's command, and the other gets a command from pConnectionManager and closes it in
 * finally. Queries need the table to exist, which InitTable ensures by creating it or updating it
 * and then registering its schema with the connection manager. ToList chooses its paging SQL from
 * the command's concrete type. Count and the SQLite path of ToList both write the row count into
 * _OptimizedNavigationSize, which LastSize returns.
 */
using System;
using System.Data;
using System.Collections.Generic;
using DesignPatterns;
using System.Linq;


namespace DBLib
{
    public abstract class Repository<T> : IRepository<T> where T : EditableObject
    {
        /// <summary>
        /// Supplies commands for the wrapper overloads, which hand them back through Close, and
        /// reports the connection type that InitTable and ToList check.
        /// </summary>
        protected readonly DispatcherConnection pConnectionManager;

        /// <summary>
        /// pTableInitialized limits InitTable's schema work to one run per repository instance;
        /// pTableInitalizing stops a nested call from starting that work again while it is still in
        /// progress.
        /// </summary>
        private bool pTableInitialized;
        private bool pTableInitalizing;

        /// <summary>
        /// Placed inside [ ] in every statement built here, so it must be a bare table name.
        /// </summary>
        public abstract string TableName
        {
            get;
        }

        protected Repository(DispatcherConnection connection)
        {
            pConnectionManager = connection;
        }

        #region Abstracts Methods (Implemented by difference db manager)
        public abstract int Create(T item, IDbCommand command);

        public abstract int Update(T item, IDbCommand command);

        public abstract int Delete(T item, IDbCommand command);

        public abstract int? GetPosition(T item, string sortBy, bool ascending, string where, IDbCommand command);

        /// <summary>
        /// Builds one item from the reader's current row; every read path in this class calls it.
        /// </summary>
        protected abstract T GetItem(IDataReader reader);

        /// <summary>
        /// InitTable calls CreateTable when InfoSchema reports the table missing and CheckTable
        /// when it exists, passing the same command to either.
        /// </summary>
        protected abstract int CreateTable(IDbCommand command);

        protected abstract int CheckTable(IDbCommand command);

        #endregion

        /// <summary>
        /// Returns without schema work for a null command and for legacy-device or dispatcher
        /// connections.
        /// </summary>
        public void InitTable(IDbCommand command)
        {
            if (command == null)
                return;

            if (pConnectionManager.ConnectionType == ConnectionTypeEnum.REMOTE_LEGACY_DEVICE
                || pConnectionManager.ConnectionType == ConnectionTypeEnum.REMOTE_DISPATCHER)
            {
                return;
            }
            
            if (!pTableInitialized && !pTableInitalizing)
            {
                pTableInitalizing = true;
                if (!InfoSchema.ExistsTable(command, TableName))
                {
                    CreateTable(command);
                }
                else
                {
                    CheckTable(command);
                }
                // The schema is registered whether the table was just created or only checked.
                pConnectionManager.AddSchema(TableName, command);
                pTableInitialized = true;
                pTableInitalizing = false;
            }
        }

        #region Virtual Manager Methods
        /// <summary>
        /// filter is raw SQL appended after the table name, e.g. "WHERE Active = 1"; an empty
        /// filter counts every row. The count is also stored in _OptimizedNavigationSize, so
        /// LastSize returns it afterwards.
        /// </summary>
        public virtual int Count(string filter, IDbCommand command)
        {
            if (command == null)
                return 0;

            command.CommandText = string.Format("SELECT COUNT(1) FROM [{0}] {1}", this.TableName, filter);
            int rc = Convert.ToInt32(command.ExecuteScalar());
            this._OptimizedNavigationSize = rc;
            return rc;
        }

        /// <summary>
        /// Holds the latest count from Count or from the SQLite path of ToList.
        /// _EnableOptimizedNavigation stays null until the first SQLite ToList call decides it from
        /// the unfiltered count.
        /// </summary>
        protected int _OptimizedNavigationSize;
        protected bool? _EnableOptimizedNavigation = null;
        public int LastSize { get { return _OptimizedNavigationSize; } }
        public virtual int Count(string filter)
        {
            IDbCommand cmd = this.pConnectionManager.CreateCommand();

            try
            {
                return this.Count(filter, cmd);
            }
            finally
            {
                this.pConnectionManager.Close(cmd);
            }
        }

        /// <summary>
        /// Deletes every row of the table and returns how many were removed; returns 0 for a null
        /// command.
        /// </summary>
        public virtual int Purge(IDbCommand command)
        {
            if (command == null)
                return 0;

            command.CommandText = string.Format("DELETE FROM [{0}]", this.TableName);
            return command.ExecuteNonQuery();
        }
        public virtual int Purge()
        {
            IDbCommand cmd = this.pConnectionManager.CreateCommand();

            try
            {
                return this.Purge(cmd);
            }
            finally
            {
                this.pConnectionManager.Close(cmd);
            }
        }

        /// <summary>
        /// A null item returns 0 without opening a command.
        /// </summary>
        public virtual int Update(T item)
        {
            if (item == null)
                return 0;

            IDbCommand cmd = this.pConnectionManager.CreateCommand();

            try
            {
                return this.Update(item, cmd);
            }
            finally
            {
                this.pConnectionManager.Close(cmd);
            }
        }

        public virtual int Delete(T item)
        {
            if (item == null)
                return 0;

            IDbCommand cmd = this.pConnectionManager.CreateCommand();

            try
            {
                return this.Delete(item, cmd);
            }
            finally
            {
                this.pConnectionManager.Close(cmd);
            }
        }

        /// <summary>
        /// An empty filter returns 0 without deleting anything, whereas Delete(filter, command)
        /// with an empty filter removes every row.
        /// </summary>
        public virtual int Delete(string filter)
        {
            if (string.IsNullOrEmpty(filter))
                return 0;

            IDbCommand command = this.pConnectionManager.CreateCommand();

            try
            {
                return this.Delete(filter, command);
            }
            finally
            {
                this.pConnectionManager.Close(command);
            }
        }

        public virtual int Delete(string filter, IDbCommand command)
        {
            if (command == null)
                return 0;

            command.CommandText = string.Format("DELETE FROM [{0}] {1}", this.TableName, filter);
            return command.ExecuteNonQuery();
        }

        /// <summary>
        /// A null list returns 0 before any command is created.
        /// </summary>
        public virtual int Delete(List<T> itemList)
        {
            if (itemList == null)
                return 0;

            IDbCommand command = null;

            try
            {
                command = this.pConnectionManager.CreateCommand();
                return this.Delete(itemList, command);
            }
            finally
            {
                this.pConnectionManager.Close(command);
            }
        }

        /// <summary>
        /// Deletes item by item on the shared command and sums the affected counts, e.g. three
        /// items that each remove one row return 3.
        /// </summary>
        public virtual int Delete(List<T> itemList, IDbCommand command)
        {
            if (itemList != null)
                return itemList.Sum(item => this.Delete(item, command));

            return 0;
        }

        #endregion

        public virtual DataRow[] GetRows(string orderBy, bool ascOrder, string filter)
        {
            IDbCommand command = null;

            try 
            {
                command = this.pConnectionManager.CreateCommand();

                return GetRows(orderBy, ascOrder, filter, command);
            }
            finally
            {
                this.pConnectionManager.Close(command);
            }

        }

        /// <summary>
        /// Apart from the null check, the given command is not used. The query runs on a separate
        /// command from pConnectionManager, which is closed in finally, and all rows are loaded
        /// into a DataTable and returned by Select("1=1") as an array.
        /// </summary>
        public virtual DataRow[] GetRows(string orderBy, bool ascOrder, string filter, IDbCommand command)
        {
            if (command == null)
                return null;

            DataTable table = new DataTable();
            IDbCommand commandAux = this.pConnectionManager.CreateCommand();

            try
            {
                String orderByFilter = this.ComposeOrderBy(orderBy, ascOrder);

                commandAux.CommandText = string.Format("SELECT * FROM [{0}] {1} {2}",
                    this.TableName, filter, orderByFilter);

                using (IDataReader reader = commandAux.ExecuteReader())
                {
                    table.Load(reader);
                }

                return table.Select("1=1");
            }
            finally
            {
                this.pConnectionManager.Close(commandAux);
            }
        }

        /// <summary>
        /// Returns an empty string when there is no column; otherwise, e.g., ("Name", false) gives
        /// "ORDER BY Name DESC". A list such as "A, B" gets the direction only after its last
        /// column.
        /// </summary>
        protected string ComposeOrderBy(string orderBy, bool ascOrder)
        {
            if (string.IsNullOrEmpty(orderBy))
                return string.Empty;

            return "ORDER BY " + orderBy + (ascOrder ? " ASC" : " DESC");
        }

        #region virtual CRUD Methods

        /// <summary>
        /// Reads the whole table. A RemoteDeviceCommand is first told to start at 0 with no record
        /// limit. An empty table returns null rather than an empty list, so callers must test for
        /// null.
        /// </summary>
        public virtual List<T> ToList(IDbCommand command)
        {
            if(command == null)
                return null;

            List<T> itemList = new List<T>();

            if (command is DBLib.RemoteDevice.RemoteDeviceCommand)
            {
                DBLib.RemoteDevice.RemoteDeviceCommand rdc = command as DBLib.RemoteDevice.RemoteDeviceCommand;
                rdc.StartIndex = 0;
                rdc.RecordsNumber = int.MaxValue;
            }

            command.CommandText = string.Format("SELECT * FROM [{0}]", this.TableName);
            using (IDataReader reader = command.ExecuteReader())
            {
                if (reader != null)
                {
                    while (reader.Read())
                    {
                        itemList.Add(this.GetItem(reader));
                    }
                }
            }

            if (itemList.Count > 0)
                return itemList;
            return null;
        }

        public virtual List<T> ToList()
        {
            IDbCommand command = null;

            try
            {
                command = this.pConnectionManager.CreateCommand();
                return this.ToList(command);
            }
            finally
            {
                this.pConnectionManager.Close(command);
            }
        }

        /// <summary>
        /// Returns one page. startIndex is the zero-based first row and numOfRecords the page size,
        /// with 0 meaning no limit; filter and fields are raw SQL fragments. A null command or a
        /// negative index or size returns null. Unlike ToList(command), an empty result here is an
        /// empty list.
        /// </summary>
        public virtual List<T> ToList(long startIndex, int numOfRecords, string orderBy, bool ascendingOrder,
            string filter, string fields, IDbCommand command)
        {
            if (command == null || startIndex < 0 || numOfRecords < 0)
                return null;

            string sql;

            List<T> itemList = new List<T>();

            String orderByFilter = this.ComposeOrderBy(orderBy, ascendingOrder);

            ConnectionTypeEnum ct =  ConnectionTypeEnum.NOT_VALID;

            // The SQL dialect is chosen from the command's concrete class. A dispatcher command
            // reports the type of the connection beneath it, and anything unrecognised falls to
            // the default case.
            if(command is System.Data.SQLite.SQLiteCommand)
            {
                ct = ConnectionTypeEnum.LOCAL_SQLITE;
            }
            else if(command is System.Data.SqlClient.SqlCommand)
            {
                ct = ConnectionTypeEnum.REMOTE_SQLSERVER;
            }
            else if(command is System.Data.SqlServerCe.SqlCeCommand 
                || command is DBLib.RemoteDevice.RemoteDeviceCommand)
            {
                ct = ConnectionTypeEnum.LOCAL_SQLCE;
            }
            else if(command is DBLib.Dispatcher.DispatcherDbCommand)
            {
                ct = (command as DBLib.Dispatcher.DispatcherDbCommand).UnderlayConnectionType;
            }
            else
            {
                ct = ConnectionTypeEnum.NOT_VALID;
            }

            switch (ct)
            {
                case ConnectionTypeEnum.LOCAL_SQLITE:

                    // optimizacion NEW_ROUT
                    if(!this._EnableOptimizedNavigation.HasValue)
                    {
                        command.CommandText = string.Format("SELECT COUNT(1) FROM [{0}]", this.TableName);
                        this._OptimizedNavigationSize = Convert.ToInt32(command.ExecuteScalar());
                        this._EnableOptimizedNavigation = _OptimizedNavigationSize > 50000;
                    }
                    long navigationSize = this._OptimizedNavigationSize;
                    // With reverse paging on and a bounded page, the rows are counted again with
                    // the filter so the half-way test below uses the filtered total.
                    if (this._EnableOptimizedNavigation.GetValueOrDefault() && numOfRecords > 0)
                    {
                        command.CommandText = string.Format("SELECT COUNT(1) FROM [{0}] {1}", this.TableName, filter);
                        navigationSize = Convert.ToInt64(command.ExecuteScalar());
                    }
                    // For a page past the middle, rows are fetched in the opposite order from the
                    // end and then put back in order. With navigationSize 100000, startIndex 90000
                    // and numOfRecords 50: invertedOffset = 100000 - 90000 - 50 = 9950 and
                    // invertedLimit = min(50, 10000) = 50. The inner query takes rowids 9950 to
                    // 9999 counted from the end, which are rows 90049 down to 90000, and the outer
                    // ORDER BY restores the requested order.
                    if (this._EnableOptimizedNavigation.GetValueOrDefault() && numOfRecords > 0 && startIndex > (navigationSize / 2))
                    {
                        var orderByFilterInverted = this.ComposeOrderBy(orderBy, !ascendingOrder);
                        long invertedOffset = Math.Max(0, navigationSize - startIndex - numOfRecords);
                        long invertedLimit = Math.Max(0, Math.Min(numOfRecords, navigationSize - startIndex));

                        command.CommandText = string.Format("SELECT {7} FROM [{0}] WHERE rowid IN " +
                            "(SELECT rowid FROM [{0}] {1} {2} LIMIT {3} OFFSET {4}) {5}",
                            this.TableName, filter, orderByFilterInverted, invertedLimit, invertedOffset, orderByFilter, navigationSize, fields);
                    }
                    else
                    {
                        // SQLite treats LIMIT -1 as no limit, which is used when numOfRecords is
                        // 0. Otherwise, e.g., startIndex 20 and numOfRecords 10 give LIMIT 10
                        // OFFSET 20.
                        command.CommandText = string.Format("SELECT {5} FROM [{0}] {1} {2} LIMIT {3} OFFSET {4}",
                        this.TableName, filter, orderByFilter, numOfRecords == 0? -1 : numOfRecords, startIndex, fields);
                    }
                    // fin optimizacion NEW_ROUT

                    using (IDataReader reader = command.ExecuteReader())
                    {
                        while (reader.Read())
                        {
                            itemList.Add(this.GetItem(reader));
                        }
                    }    

                    break;
                case ConnectionTypeEnum.REMOTE_SQLSERVER:

                    // SQL Server accepts OFFSET only after ORDER BY, so any page that does not
                    // start at 0 needs orderBy.
                    if (startIndex != 0 && string.IsNullOrEmpty(orderBy))
                        throw new Exception("SqlCommand-ToList without ORDER BY!");

                    // Three forms are built. A page from row 0 uses TOP(n), or no TOP when
                    // numOfRecords is 0. An open-ended page uses OFFSET alone. A bounded page uses
                    // OFFSET with FETCH NEXT, e.g. startIndex 20 and 10 records give OFFSET 20
                    // ROWS FETCH NEXT 10 ROWS ONLY.
                    if (startIndex == 0)
                    {
                        string top = numOfRecords == 0 ? "" : string.Format("TOP({0})", numOfRecords);
                        sql = string.Format("SELECT {0} {4} FROM [{1}] {2} {3}", top, this.TableName, filter, orderByFilter, fields);
                    }
                    else if (numOfRecords == 0)
                    {
                        sql = string.Format("SELECT {4} FROM [{1}] {2} {3} OFFSET {0} ROWS",
                        startIndex, this.TableName, filter, orderByFilter, fields);            
                    }
                    else
                    {
                        sql = string.Format("SELECT {5} FROM [{1}] {2} {3} OFFSET {0} ROWS FETCH NEXT {4} ROWS ONLY",
                        startIndex, this.TableName, filter, orderByFilter, numOfRecords, fields);
                    }
                    
                    command.CommandText = sql;
                    using (IDataReader reader = command.ExecuteReader())
                    {
                        while (reader.Read())
                        {
                            itemList.Add(this.GetItem(reader));
                        }
                    }
                    break;
                // Covers SQL CE commands, remote-device commands, dispatcher commands over neither
                // SQLite nor SQL Server, and unrecognised commands. numOfRecords 0 becomes
                // int.MaxValue, which means no TOP.
                default: // REMOTE SQLCE y Dispatcher
                    if (numOfRecords == 0)
                        numOfRecords = int.MaxValue;

                    // A RemoteDeviceCommand also receives the page bounds directly.
                    if (command is DBLib.RemoteDevice.RemoteDeviceCommand)
                    {
                        DBLib.RemoteDevice.RemoteDeviceCommand rdc = command as DBLib.RemoteDevice.RemoteDeviceCommand;
                        rdc.StartIndex = startIndex;
                        rdc.RecordsNumber = numOfRecords;
                    }
                    
                    // TOP takes the page's end rather than its size, because the loop below skips
                    // the leading rows: startIndex 20 and 10 records give TOP(30).
                    string top2 = numOfRecords == int.MaxValue ? "" : string.Format("TOP({0})", startIndex + numOfRecords);

                    sql = string.Format("SELECT {3} {4} FROM [{0}] {1} {2}",
                        this.TableName, filter, orderByFilter, top2, fields);

                    command.CommandText = sql;
                    using (IDataReader reader = command.ExecuteReader())
                    {
                        if (reader != null)
                        {
                            // For a legacy-device connection, every row the reader yields is added
                            // without skipping or counting.
                            if (this.pConnectionManager.ConnectionType == ConnectionTypeEnum.REMOTE_LEGACY_DEVICE)
                            {
                                while (reader.Read())
                                {
                                    itemList.Add(this.GetItem(reader));
                                }
                            }
                            else
                            {
                                while (reader.Read() && numOfRecords > 0)
                                {
                                    // The post-decrement skips exactly startIndex rows: with
                                    // startIndex 2 the tests see 2, 1, 0, so the third row is the
                                    // first one added. The loop stops once numOfRecords rows are
                                    // taken.
                                    if (startIndex-- <= 0)
                                    {
                                        itemList.Add(this.GetItem(reader));
                                        numOfRecords--;
                                    }
                                }
                            }
                        }
                    }    
                
                    break;
            }

            return itemList;
        }

        public virtual List<T> ToList(long startIndex, int numOfRecords, string orderBy, bool ascendingOrder,
            string filter, string fields)
        {
            IDbCommand command = null;

            try
            {
                command = this.pConnectionManager.CreateCommand();
                return this.ToList(startIndex, numOfRecords, orderBy, ascendingOrder, filter, fields, command);
            }
            finally
            {
                this.pConnectionManager.Close(command);
            }
        }

        /// <summary>
        /// These two overloads request every column by passing "*" as fields.
        /// </summary>
        public List<T> ToList(long startIndex, int itemNumber, string sortBy,
            bool ascending, string where)
        {
            return this.ToList(startIndex, itemNumber, sortBy, ascending, where, "*");
        }

        public List<T> ToList(long startIndex, int itemNumber, string sortBy,
            bool ascending, string where, IDbCommand command)
        {
            return this.ToList(startIndex, itemNumber, sortBy, ascending, where, "*", command);
        }

        /// <summary>
        /// Returns the zero-based position, in the given order, of the first row whose fieldName
        /// value, passed through Utility.GetValue, equals fieldValue; returns null when no row
        /// matches. Rows are read one by one, so the cost grows with the position. orderBy goes
        /// straight after ORDER BY and so must name at least one column.
        /// </summary>
        public int? GetPosition(string fieldName, string fieldValue, string orderBy, bool ascendingOrder, string filter,
           IDbCommand command)
        {
            if (command == null)
                return null;

            int? position = null;

            command.CommandText = string.Format("SELECT {0} FROM [{1}] {2} ORDER BY {3} {4}",
                fieldName, this.TableName, filter, orderBy, ascendingOrder ? "ASC" : "DESC");
            using (IDataReader reader = command.ExecuteReader())
            {
                if (reader != null)
                {
                    while (reader.Read())
                    {
                        // The first row read gets position 0, and each later row adds 1.
                        if (!position.HasValue)
                            position = 0;
                        else
                            position = position + 1;

                        if (Utility.GetValue(reader[fieldName].ToString()) == fieldValue)
                            return position;
                    }
                }

            }

            return null;
        }

        public int? GetPosition(string fieldName, string fieldValue, string orderBy, bool ascendingOrder, string filter)
        {
            IDbCommand command = null;

            try
            {
                command = this.pConnectionManager.CreateCommand();

                return this.GetPosition(fieldName, fieldValue, orderBy, ascendingOrder, filter, command);
            }
            finally
            {
                this.pConnectionManager.Close(command);
            }
        }

        public int? GetPosition(T item, string sortBy, bool ascending, string where)
        {
            IDbCommand command = null;

            try
            {
                command = this.pConnectionManager.CreateCommand();

                return this.GetPosition(item, sortBy, ascending, where, command);
            }
            finally 
            {
                this.pConnectionManager.Close(command);
            }
        }

        #endregion

        #region Access methods

        /// <summary>
        /// These helpers pass a reader column value to the matching Utility converter for use in
        /// subclasses' GetItem.
        /// </summary>
        protected DateTime? GetDateTimeField(object field)
        {
            return Utility.GetDateTimeField(field);
        }

        protected int? GetIntField(object field)
        {
            return Utility.GetIntField(field);
        }

        protected double? GetDoubleField(object field)
        {
            return Utility.GetDoubleField(field);
        }

        protected decimal? GetDecimalField(object field)
        {
            return Utility.GetDecimalField(field);
        }

        protected bool? GetBoolField(object field)
        {
            return Utility.GetBoolField(field);
        }

        protected string GetStringField(object field)
        {
            return Utility.GetStringField(field);
        }

        #endregion

        /// <summary>
        /// Unlike Update and Delete, a null item is not rejected here and goes straight to the
        /// subclass's Create.
        /// </summary>
        public virtual int Create(T item)
        {
            IDbCommand cmd = this.pConnectionManager.CreateCommand();

            try
            {
                return this.Create(item, cmd);
            }
            finally
            {
                this.pConnectionManager.Close(cmd);
            }
        }

        public T Select(string where)
        {
            IDbCommand command = this.pConnectionManager.CreateCommand();

            try
            {
                return this.Select(where, command);
            }
            finally
            {
                this.pConnectionManager.Close(command);
            }
        }

        /// <summary>
        /// Returns the first item matching where, in no particular order, or null for a null
        /// command or no match. It asks ToList for page 0 of size 1, which on SQL Server uses
        /// TOP(1) and so needs no ORDER BY.
        /// </summary>
        public T Select(string where, IDbCommand command)
        {
            if (command == null)
                return null;

            List<T> itemList = this.ToList(0, 1, string.Empty, true, where, command);

            if (itemList != null)
            {
                if (itemList.Count > 0)
                {
                    return itemList[0];
                }
            }

            return null;
        }
    }
}
