namespace DBLib.DataManager {
    using System;
    using System.Collections.Generic;
    using System.Data;
    using System.Linq;
    using DBLib;

    /// <summary>
    /// Base for entity managers. Mutating calls keep _LastRecord in step: inserts and updates that
    /// report more than zero rows set it to the item, deletes always clear it, and SelectSingle
    /// replaces it with whatever was read.
    /// </summary>
    public abstract class ADataManager<T> : AManager<T>, IDataManager<T>, IManager, IDataLoader
        where T : DesignPatterns.EditableObject {
#region DataManager
        /// <summary>
        /// Create a new entity of data object
        /// </summary>        
        /// <returns></returns>        
        public abstract T Create();

        /// <summary>
        /// Stampe object to windows device (desktop)
        /// </summary>
        /// <param name="item">Object</param>
        /// <returns>Outcome</returns>        
        public virtual int Print(T item, IDbCommand command) {
            // Does nothing and returns 0 unless a subclass overrides it.
            return 0;
        }

        /// <summary>
        /// Stampe collection to windows device (desktop)
        /// </summary>
        /// <param name="sortBy">Sort by</param>
        /// <param name="ascending">Ascending</param>
        /// <param name="where">Filter</param>
        /// <returns>Outcome</returns>        
        public virtual int Print(String sortBy, Boolean ascending, String where, IDbCommand command) {
            return 0;
        }


        /// <summary>
        /// Return number of items selected
        /// </summary>
        /// <returns></returns> 
        public virtual int Count() {
            // Counts using the Filter of the base manager, not a caller-supplied where clause.
            return IRepository.Count(Filter);
        }

        /// <summary>
        /// Delete data
        /// </summary>
        /// <param name="item">Object</param>
        public virtual void SaveEmpty(T item) {
            // Deletes without a command, so the table-empty check and PurgeExecuted are not run
            // here, and _LastRecord is left as it was.
            IRepository.Delete(item);
        }

        /// <summary>
        /// Return pieces count of where query
        /// </summary>
        /// <returns>Count</returns> 
        public virtual int Count(String where, IDbCommand command) {
            return IRepository.Count(where, command);
        }

        /// <summary>
        /// Return number of rows affected by last Select or LoadAll
        /// </summary>
        public int LastSize {
            get {
                return IRepository.LastSize;
            }
        }

        #region Eventi Purge

        /// <summary>
        /// Handlers receive the command that did the delete or purge, or null when the change ran
        /// without one.
        /// </summary>
        public delegate void PurgeExecutedHandler(IDbCommand command);
        private PurgeExecutedHandler PurgeExecutedEvent;
       
        /// <summary>
        /// Event purge
        /// </summary>
        public event PurgeExecutedHandler PurgeExecuted {
            add {
                PurgeExecutedEvent += value;
            }
            remove {
                PurgeExecutedEvent -= value;
            }
        }
        #endregion
        #region Delete

        /// <summary>
        /// Delete from table
        /// </summary>
        /// <param name="filter">Filter</param>
        /// <returns>Outcome</returns>        
        public virtual int Delete(String filter, IDbCommand command) {
            // The return value is passed back as the repository gives it. The cache is cleared and
            // the emptiness check runs even when no rows were deleted.
            int binReturn = IRepository.Delete(filter, command);

            _LastRecord = null;
            // An empty filter counts every row, so the event fires only when the whole table is
            // empty, not just the filtered rows. Deleting from an already empty table fires it
            // again.
            if (IRepository.Count(String.Empty, command) == 0) {
                OnPurgeExecuted(command);
            }

            return binReturn;
        }

        /// <summary>
        /// Delete the specified item
        /// </summary>
        /// <param name="item">Element to delete</param>
        /// <returns>Number of items deleted</returns>
        public virtual int Delete(T item, IDbCommand command) {
            int binReturn = IRepository.Delete(item, command);

            _LastRecord = null;
            if (IRepository.Count(String.Empty, command) == 0) {
                OnPurgeExecuted(command);
            }

            return binReturn;
        }

        /// <summary>
        /// This overload has no command, so the emptiness count runs without one and handlers
        /// receive null.
        /// </summary>
        public virtual int Delete(List<T> itemList) {
            int binReturn = IRepository.Delete(itemList);

            _LastRecord = null;
            if (IRepository.Count(String.Empty) == 0) {
                OnPurgeExecuted(null);
            }

            return binReturn;
        }

        /// <summary>
        /// Call delegates of PurgeExecuted
        /// </summary>
        /// <param name="command">DbCommand</param>
        public void OnPurgeExecuted(IDbCommand command) {
            // Null check guards against raising the event with no subscribers attached.
            if (PurgeExecutedEvent != null) {
                PurgeExecutedEvent(command);
            }
        }

#endregion
        #region GetPosition
        /// <summary>
        /// Return position of item
        /// </summary>
        /// <param name="item">Item of interest</param>
        /// <param name="sortBy">Sorting by</param>
        /// <param name="ascending">Ascending o Descending</param>
        /// <returns>Position</returns>
        public virtual int? GetPosition(T item, String sortBy, Boolean ascending, String where, IDbCommand command) {
            return IRepository.GetPosition(item, sortBy, ascending, where, command);
        }

        #endregion

        #region Insert Data
        /// <summary>
        /// Insert event
        /// </summary>
        public event EventHandler InsertExecuted;

        /// <summary>
        /// Insert entity
        /// </summary>
        /// <param name="item">Object</param>
        /// <returns>Outcome</returns>        
        public virtual int Insert(T item) {
            // The event and the cache update happen only when the repository reports more than
            // zero. On zero the previous _LastRecord stays.
            int binReturn = IRepository.Create(item);
            if (binReturn > 0) {
                // InsertExecuted is raised with null event args. It fires before _LastRecord is
                // set, so handlers reading LastRecord still see the earlier record.
                if (InsertExecuted != null)
                    InsertExecuted(this, null);
                _LastRecord = item;
            }
            return binReturn;
        }

        public virtual int Insert(T item, IDbCommand command) {
            int binReturn = IRepository.Create(item, command);
            if (binReturn > 0) {
                if (InsertExecuted != null)
                    InsertExecuted(this, null);
                _LastRecord = item;
            }
            return binReturn;
        }
        #endregion

        /// <summary>
        /// Execute a purge of the table. If count is 0 Purge Event is executed
        /// </summary>
        public virtual int Purge(IDbCommand command) {
            // The count below receives the command, like the count in Delete. Unlike
            // Delete, Purge leaves _LastRecord as it was.
            int binReturn = IRepository.Purge(command);

            // Se la tabella è vuota Scateno l'evento Purge
            if (IRepository.Count(String.Empty, command) == 0) {
                OnPurgeExecuted(command);
            }

            return binReturn;
        }

        /// <summary>
        /// Load from Table on specific index
        /// </summary> 
        /// <param name="startIndex">start index</param>
        /// <param name="itemNumber">length</param>
        /// <param name="sortBy">Field for order</param>
        /// <param name="ascending">Versus ascending or descending</param>
        /// <param name="where">Filter</param>
        /// <returns>Loaded list</returns>
        public virtual List<T> Select(long startIndex, int itemNumber, String sortBy, Boolean ascending, String where, IDbCommand command) {
            return IRepository.ToList(startIndex, itemNumber, sortBy, ascending, where, command);
        }

        /// <summary>
        /// Load the first line of where indicated
        /// </summary>
        /// <param name="where">Filter</param>
        /// <returns>Object</returns>
        public virtual T SelectSingle(String where, IDbCommand command) {
            // Whatever is returned, including default(T) when nothing matches, replaces the cached
            // record.
            _LastRecord = IRepository.Select(where, command);
            return _LastRecord;
        }
        /// <summary>
        /// Load the first line of where indicated
        /// </summary>
        /// <param name="where">Filter</param>
        /// <returns>Object</returns>
        public virtual T SelectSingle(String where) {
            _LastRecord = IRepository.Select(where);
            return _LastRecord;
        }
        #region Update Data
        public delegate void UpdateExecutedHandler(IDbCommand command);
        private UpdateExecutedHandler UpdateExecutedEvent;
        /// <summary>
        /// Update event
        /// </summary>
        public event UpdateExecutedHandler UpdateExecuted {
            add {
                UpdateExecutedEvent += value;
            }
            remove {
                UpdateExecutedEvent -= value;
            }
        }

        /// <summary>
        /// Update entity
        /// </summary>
        /// <param name="item">Object</param>
        /// <returns>Outcome</returns>        
        public virtual int Update(T item) {
            int binReturn = IRepository.Update(item);
            if (binReturn > 0) {
                // The overload without a command raises UpdateExecuted with null. The event fires
                // before _LastRecord is set.
                OnUpdateExecuted(null);
                _LastRecord = item;
            }
            return binReturn;
        }

        /// <summary>
        /// Update entity
        /// </summary>
        /// <param name="item">Object</param>
        /// <returns>Outcome</returns>        
        public virtual int Update(T item, IDbCommand command) {
            int binReturn = IRepository.Update(item, command);
            if (binReturn > 0) {
                OnUpdateExecuted(command);
                _LastRecord = item;
            }
            return binReturn;
        }

        public void OnUpdateExecuted(IDbCommand command) {
            if (UpdateExecutedEvent != null) {
                UpdateExecutedEvent(command);
            }
        }
        #endregion

        #region Public Properties
        /// <summary>
        /// Last record recalled
        /// </summary>
        /// <returns>Last record</returns>
        public T LastRecord {
            get {
                return _LastRecord;
            }
        }
#endregion
#region Protected Properties
        /// <summary>
        /// Memory of last record loaded
        /// </summary>
        protected T _LastRecord = default(T);
#endregion

#endregion
	}
}
