/*
 * Carries the state of one row during a DataSync run: the source and destination rows, the
 * direction, the job, any error, and the Abort and Skip flags. Every property except Sync can be
 * read and set freely, and the class itself never acts on the flags.
 */
using System;
using System.Data;

namespace SeltaTro.Data
{
    public class DataSyncRowEventArgs
    {
        private DataSync _Sync;
        private bool mAbort;
        private DataRow mDestination;
        private DataSyncDirection mDirection;
        private Exception mError;
        private DataSyncJob mJob;
        private bool mSkip;
        private DataRow mSource;

        /// <summary>
        /// The DataSync is fixed here; Sync exposes it read-only, so it cannot change afterwards.
        /// </summary>
        public DataSyncRowEventArgs(DataSync sync)
        {
            _Sync = sync;
            // Skip is set false explicitly, which is also the value a bool field starts with.
            Skip = false;      
        }
        public bool Abort
        {
            get { return mAbort; }
            set { mAbort = value; }
        }
        public DataRow Destination
        {
            get { return mDestination; }
            set { mDestination = value; }
        }

        public DataSyncDirection Direction
        {
            get { return mDirection; }
            set { mDirection = value; }
        }
        public Exception Error
        {
            get { return mError; }
            set { mError = value; }
        }
        public DataSyncJob Job
        {
            get { return mJob; }
            set { mJob = value; }
        }
        
        public bool Skip
        {
            get { return mSkip; }
            set { mSkip = value; }
        }
        public DataRow Source
        {
            get { return mSource; }
            set { mSource = value; }
        }
        public DataSync Sync
        {
            get { return _Sync; }
        }
    }
}
