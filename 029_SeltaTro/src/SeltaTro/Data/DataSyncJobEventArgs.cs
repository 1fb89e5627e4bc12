using System;
using System.Data;
using System.Data.SqlServerCe;
using System.Linq;

namespace SeltaTro.Data
{
	/// <summary>
	/// Passed to handlers of a sync job event. Handlers set Skip to bypass the job, and read or
	/// replace Local, Remote and Error.
	/// </summary>
	public class DataSyncJobEventArgs
	{
		DataSync _Sync;
		Exception _Error;
		DataSyncJob _Job;
		DataTable _Local;
		DataTable _Remote;
		bool _Skip;

		/// <summary>
		/// Skip starts false and both tables start null, so a job runs unless a handler opts out.
		/// </summary>
		public DataSyncJobEventArgs(DataSync sync)
		{
			_Sync = sync;
			Skip = false;
			Local = null;
			Remote = null;
		}

		/// <summary>
		/// gets the error that occured during a DataSyncJobEvent
		/// </summary>
		public Exception Error
		{
			get { return _Error; }
			set { _Error = value; }
		}

		/// <summary>
		/// gets the job that is being executed
		/// </summary>
		public DataSyncJob Job
		{
			get { return _Job; }
			set { _Job = value; }
		}

		/// <summary>
		/// gets the local DataTable from which the data is pulled
		/// </summary>
		public DataTable Local
		{
			get { return _Local; }
			set { _Local = value; }
		}

		/// <summary>
		/// gets the remote DataTable from which the data is pulled
		/// </summary>
		public DataTable Remote
		{
			get { return _Remote; }
			set { _Remote = value; }
		}

		/// <summary>
		/// set this value to true to indicate that the event should ignore the DataSyncJob and skip it
		/// </summary>
		public bool Skip
		{
			// Only the handler sets this. The args themselves never act on it.
			get { return _Skip; }
			set { _Skip = value; }
		}

		/// <summary>
		/// gets a reference to the calling DataSync object
		/// </summary>
		public DataSync Sync
		{
			get { return _Sync; }
		}
	}
}
