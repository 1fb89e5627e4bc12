/*
 * Runs a paged, sorted and filtered Select of T on a thread-pool thread and hands the rows to
 * EndDataLoading. Init packs its arguments into an object array in a fixed order, and dataLoad
 * unpacks that array by index, so the two must change together. dataLoad creates a command from
 * the manager's connection and closes it in finally. The event is also raised in finally, so
 * subscribers run on the worker thread rather than the UI thread, and they get null when the query
 * throws.
 */
using System;
using System.Collections.Generic;
using System.Threading;
using DesignPatterns;
using DBLib.DataManager;
using System.Data;

namespace AdvUIDataManager.List
{
    public class DataLoadingManager<T> where T : EditableObject
    {
        #region EndDataLading

        public delegate void EndDataLoadingHandler(List<T> result);
        private EndDataLoadingHandler pEndDataLoading;
        public event EndDataLoadingHandler EndDataLoading
        {
            add { pEndDataLoading += value; }
            remove { pEndDataLoading -= value; }
        }


        /// <summary>
        /// Raises EndDataLoading; when there are no subscribers the result is simply dropped.
        /// </summary>
        public void onEndLoading(List<T> result)
        {
            if (pEndDataLoading != null)
            {
                pEndDataLoading(result);
            }
        }

        #endregion

        public void Init(string caption, IDataManager<T> dataManager, long startIndex, int itemNumber, string sortBy, bool ascending, string where)
        {
            // A null manager queues nothing, so EndDataLoading is never raised for that call.
            if (dataManager != null)
            {
                ThreadPool.QueueUserWorkItem(dataLoad, new object[] { dataManager, startIndex, itemNumber, sortBy, ascending, where });
            }
        }

        private void dataLoad(object state)
        {
            IDbCommand cmd = null;
            IDataManager<T> dataManager = null;
            List<T> result = null;
            try
            {
                // Index order: 0 manager, 1 start index, 2 item count, 3 sort column, 4 ascending
                // flag, 5 where clause, matching the array built in Init.
                object[] loadInfo = (object[])state;
                dataManager = (IDataManager<T>)loadInfo[0];
                cmd = dataManager.ConnectionManager.CreateCommand();

                result = dataManager.Select((long)loadInfo[1], (int)loadInfo[2], (string)loadInfo[3], (bool)loadInfo[4], (string)loadInfo[5], cmd);
            }
            catch (Exception ex)
            {
                // Errors are only stored in the log here, and result stays null, yet it is still
                // passed to subscribers.
                Log.LogFile.StoreError(ex);
            }
            finally
            {
                if (dataManager != null && dataManager.ConnectionManager != null)
                {
                    dataManager.ConnectionManager.Close(cmd);
                }
                this.onEndLoading(result);
            }
        }

    }
}
