/*
 * Base for data managers that have no table of their own. Subclasses build the complete list
 * through init and write CSV lines through writeCSVHeader and writeCSVItem. Load pages that
 * in-memory list. ExportCSV checks the target file and queues exportCSV on a thread-pool thread,
 * and that call reports progress with onLoading. The export always closes its command and file and
 * raises onEndLoading when it finishes, fails or is cancelled.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
using System.Threading;
using System.Data.SqlClient;
using Log;
using JalroLor;
using System.Data.Common;

namespace DBLib.DataManager
{
    public abstract class ATotalDataManager<T> : AManager<T>, IDataManager<T>
        where T : DesignPatterns.EditableObject
    {
        #region populate

        /// <summary>
        /// Must return the full result for the given sort and filter; exportCSV calls it with
        /// TableKey as the sort column, ascending, and the caller's filter.
        /// </summary>
        protected abstract List<T> init(string sortBy, bool ascending, string where, IDbCommand command );

        protected abstract void writeCSVHeader(StreamWriter sw);
        protected abstract void writeCSVItem(StreamWriter sw, T item);

        #endregion

        #region loadingset

        public abstract List<T> Select(long startIndex, int itemNumber, string sortBy, bool ascending, string where, System.Data.IDbCommand command);

        public abstract int Count(string where, System.Data.IDbCommand command);

        public abstract int LastSize { get;}

        #endregion
        
        #region IRepository

        #region IForkDataManager

        public abstract int Print(T item, IDbCommand command);
        public abstract int Print(string sortBy, bool ascending, string where, IDbCommand command);
        #endregion

        #endregion

        #region IDataManager
        /// <summary>
        /// An itemNumber of 0 means no limit; for example startIndex 10 with itemNumber 0 becomes
        /// Skip(10).Take(int.MaxValue), which returns every item from the eleventh on. A null list
        /// raises onEndLoading(null) and returns null instead of throwing.
        /// </summary>
        protected List<T> Load(IEnumerable<T> list, int startIndex, int itemNumber)
        {
            int itemCount = itemNumber;
            if (itemNumber == 0)
            {
                itemCount = int.MaxValue;
            }

            if (list != null)
            {
                //------------------------------------------------------------------
                return list.Skip(startIndex).Take(itemCount).ToList<T>();
                //------------------------------------------------------------------
            }

            onEndLoading(null);
            return null ;
            
        }

        /// <summary>
        /// Reports no own table and no repository, so callers must not route persistence through
        /// this manager.
        /// </summary>
        public override bool HasOwnTable
        {
            get { return false; }
        }

        public override IRepository<T> IRepository
        {
            get { return null; }
        }

        /// <summary>
        /// The target path is root combined with TextHeader. A null result from CheckFile is
        /// reported as false, and false ends the loading at once. True only means the export was
        /// queued; completion is signalled later by onEndLoading from exportCSV.
        /// </summary>
        public override bool? ExportCSV(string root, string filter)
        {
            string filename = System.IO.Path.Combine(root, TextHeader);
            bool? ret = CheckFile(ref filename, false);

            if (ret == null) return false;
           
            if (ret == false)
            {
                onEndLoading(null);
                return ret;
            }

            try
            {
                // The state array order, filename then filter, must match the casts at index 0 and
                // 1 in exportCSV.
                ThreadPool.QueueUserWorkItem(exportCSV, new object[] { filename, filter });
            }
            catch (Exception ex)
            {
                // If queueing throws, onEndLoading is still raised so listeners waiting for the
                // end of the export are released.
                onEndLoading(null);
                LogFile.StoreError(ex);
                return false;
            }

            return true;
        }


        /// <summary>
        /// Export list to a csv file. Progress loading event is raised.
        /// </summary>
        /// <param name="root">File name</param>
        /// <returns></returns>
        public override bool? ExportCSV(string root)
        {
            // Passes a null filter, which exportCSV forwards unchanged to init.
            return ExportCSV(root,null);
        }

        /// <summary>
        /// The header is written before the list is loaded, so the file holds a header even when
        /// init returns null or an empty list. Those early returns still pass through the finally
        /// block.
        /// </summary>
        protected virtual void exportCSV(object state)
        {
            StreamWriter sw = null;
            IDbCommand command = null;

            try
            {
                command = pConnectionManager.CreateCommand();
          
                sw = new StreamWriter((state as object[])[0] as string);
                
                writeCSVHeader(sw);

                IEnumerable<T> list = init(TableKey, true, (state as object[])[1] as string, command);

                if (list == null) return; 
                int count = list.Count();
                if (count == 0) return;
                int i = 1;

                foreach (T item in list)
                {
                    writeCSVItem(sw, item);
                    // Progress is reported as the 1-based item number out of the total; for
                    // example the third of 10 items reports (3, 10).
                    onLoading(i, count);
                    i++;
                    // The stop flag is checked after each item and reset to false, so the next
                    // export does not stop at once. Lines already written stay in the file.
                    if (pStopLoad)
                    {
                        pStopLoad = false;
                        break;
                    }
                }
            }
            catch (Exception ex)
            {
                // Errors are shown and swallowed; the caller already got true from ExportCSV and
                // learns of the end only through onEndLoading.
                LogFile.ShowError(ex);
            }
            finally
            {
                // Runs on every path, including the early returns and the cancel, so the command
                // and file are released and onEndLoading is raised exactly once per export.
                pConnectionManager.Close(command);
                if (sw != null)
                    sw.Close();

                onEndLoading(null);
            }
        }

        #endregion



        #region NOT IMPLEMENTED
        public override bool? ImportCSV(string csvFileName)
        {
            return false;
        }

      

        public virtual T Create()
        {
            throw new NotImplementedException();
        }
        public virtual int Delete(string from, string to, IDbCommand command)
        {
            throw new NotImplementedException();
        }
        public virtual int Delete(T item, IDbCommand command)
        {
            throw new NotImplementedException();
        }
        public virtual int? GetPosition(T item, string sortBy, bool ascending, string where,IDbCommand command)
        {
            throw new NotImplementedException();
        }

        public virtual int Insert(T item)
        {
            throw new NotImplementedException();
        }
        public virtual int Insert(T item, IDbCommand command)
        {
            throw new NotImplementedException();
        }
        public int Update(T item)
        {
            throw new NotImplementedException();
        }
        public int Update(T item, IDbCommand command)
        {
            throw new NotImplementedException();
        }
        public virtual int Delete(string filter, IDbCommand command)
        {
            throw new NotImplementedException();
        }

        public virtual void SaveEmpty(T item)
        {
            throw new NotImplementedException();
        }
        #endregion
    }

}
