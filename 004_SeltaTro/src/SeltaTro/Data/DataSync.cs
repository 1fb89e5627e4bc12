/*
 * Copies rows between a local and a remote session on a background worker, in repeated passes
 * until cancelled. Start checks both sessions and launches the worker. The worker builds jobs from
 * the local schema if the list is empty, then runs each active job in turn. A job loads both
 * tables, merges rows by primary key in the job's direction, writes the resulting changes back
 * through each session, optionally removes or deletes rows, and sleeps Interval seconds. Handlers
 * on the job and row events can set Skip or Abort. _CopiedRows is shared between SyncTables and
 * DoDeleteAfterCopy.
 */
using System;
using System.Collections.Generic;
using System.Data;
using SeltaTro.Utility;
using System.ComponentModel;
using System.Windows.Forms;
using System.Threading;

namespace SeltaTro.Data {
    public class DataSync : Component {
        /// <summary>
        /// Jobs run in list order on every pass. If the list is empty when the worker starts, it
        /// gets one job per local table that has a primary key.
        /// </summary>
        private List<DataSyncJob> _Jobs = new List<DataSyncJob>();
        /// <summary>
        /// Set after the worker is launched and cleared only by the WorkComplete handler, so it
        /// stays true after Stop until the worker reports completion.
        /// </summary>
        private bool _Started;
        /// <summary>
        /// Seconds to sleep after each job that was not skipped. DoJob multiplies it by 1000, so
        /// 2.5 gives a 2500 ms pause.
        /// </summary>
        private double _Interval = 1;
        /// <summary>
        /// Source rows that passed through the most recent SyncTables call, including rows that
        /// needed no update. SyncTables clears the list at its start, and DoDeleteAfterCopy reads
        /// it.
        /// </summary>
        private List<DataRow> _CopiedRows = new List<DataRow>();
        private SeltaTro.Utility.BackgroundWorker backgroundWorker1;
        private IContainer components = null;

        public DataSync() {
            InitializeComponent();
        }
        public DataSync(IContainer container) {
            container.Add(this);
            InitializeComponent();
        }
        public double Interval {
            get { return _Interval; }
            set {
                // Zero or negative values fall back to 1, so setting -3 gives a one-second pause.
                if (value > 0)
                    _Interval = value;
                else
                    _Interval = 1;
            }
        }

        /// <summary>
        /// Copied to the worker only in Start, so a change made while running takes effect on the
        /// next Start.
        /// </summary>
        public Control InvokeThrough { get; set; }

        /// <summary>
        /// Returns the same list the worker iterates, not a copy.
        /// </summary>
        public List<DataSyncJob> Jobs {
            get { return _Jobs; }
        }

        public Session Local { get; set; }

        public Session Remote { get; set; }

        public bool Started {
            get { return _Started; }
        }


        /// <summary>
        /// Each sync pass creates one args object and reuses it for every row, so values set by a
        /// handler carry over unless the code resets them.
        /// </summary>
        public delegate void SyncRowEventHandler(DataSyncRowEventArgs args);
        public event SyncRowEventHandler AfterDelete;
        public delegate void SyncJobEventHandler(DataSyncJobEventArgs args);
        public event SyncJobEventHandler AfterJob;
        public event SyncRowEventHandler AfterRow;
        public event SyncRowEventHandler BeforeDelete;
        public event SyncJobEventHandler BeforeJob;
        public event SyncRowEventHandler BeforeRow;
        public event SyncRowEventHandler OnDataError;
        public event SyncJobEventHandler OnJobError;

        /// <summary>
        /// Forwards the worker's percentage and drops its userState argument.
        /// </summary>
        public delegate void SyncProgressEventHandler(DataSync sync, int progress);
        public event SyncProgressEventHandler ProgressChanged;

        /// <summary>
        /// Throws DBException if either session is null. A call while Started is true does nothing.
        /// </summary>
        public void Start() {
            if (!Started) {
                if (Local == null) throw new DBException("Local session cannot be empty");
                if (Remote == null) throw new DBException("Remote session cannot be empty");
                backgroundWorker1.InvokeThrough = InvokeThrough;
                backgroundWorker1.RunWorkerAsync();
                _Started = true;
            }
        }

        /// <summary>
        /// Only requests cancellation. The loops check CancellationPending between jobs and between
        /// rows, so a job whose SyncTables returns early still applies its changes and sleeps
        /// before the worker stops.
        /// </summary>
        public void Stop() {
            if (Started) {
                backgroundWorker1.CancelAsync();
            }
        }

        /// <summary>
        /// Runs on the worker. The outer loop repeats until cancellation, and the only pause
        /// between passes is the sleep inside DoJob.
        /// </summary>
        private void backgroundWorker1_DoWork() {
            if (Jobs.Count < 1) {
                using (DataSet schema = Local.GetSchema()) {
                    foreach (DataTable table in schema.Tables) {
                        if (table.PrimaryKey.Length > 0)
                            Jobs.Add(new DataSyncJob(table));
                    }
                }
            }

            Local.KeepOpen = true;
            Remote.KeepOpen = true;

            while (!backgroundWorker1.CancellationPending) {
                System.Diagnostics.Trace.WriteLine("********************");
                try {
                    // Both sessions are opened at the start of every pass. A failure here skips
                    // the whole pass and is only traced.
                    Local.Open();
                    Remote.Open();
                    for (int i = 0; i < Jobs.Count; i++) {
                        if (backgroundWorker1.CancellationPending) {
                            break;
                        }
                        DataSyncJob job = Jobs[i];
                        if (job.Active) {
                            DoJob(job);
                        }
                    }
                } catch (Exception e) {
                    System.Diagnostics.Trace.WriteLine(e.Message);
                }
            }
        }

        protected enum DataSource { Local, Remote }
        /// <summary>
        /// A job with an empty select command loads the whole table named by TableName. Otherwise
        /// the command's result is used. Because the method is virtual, a subclass can supply the
        /// tables instead.
        /// </summary>
        protected virtual DataTable GetRecords(DataSyncJob job, DataSource source) {
            if (source == DataSource.Local) {
                System.Diagnostics.Trace.WriteLine(string.Format("Local: '{0}'", job.LocalSelectCommand));
                if (string.IsNullOrEmpty(job.LocalSelectCommand))
                    return Local.GetAllRecords(job.TableName);
                else
                    return Local.GetRecords(job.LocalSelectCommand);
            } else {
                System.Diagnostics.Trace.WriteLine(string.Format("Remote: '{0}'", job.RemoteSelectCommand));
                if (string.IsNullOrEmpty(job.RemoteSelectCommand))
                    return Remote.GetAllRecords(job.TableName);
                else
                    return Remote.GetRecords(job.RemoteSelectCommand);
            }
        }

        protected void DoAfterJob(DataSyncJobEventArgs args) {
            if (AfterJob != null) AfterJob(args);
        }

        protected void DoBeforeJob(DataSyncJobEventArgs args) {
            if (BeforeJob != null) BeforeJob(args);
        }

        protected void DoJobError(DataSyncJobEventArgs args) {
            if (OnJobError != null) OnJobError(args);
        }

        protected void DoJobError(DataSyncJob job, string errorMessage) {
            DataSyncJobEventArgs args = new DataSyncJobEventArgs(this);
            args.Job = job;
            args.Error = new DBException(errorMessage);
            DoJobError(args);
        }

        /// <summary>
        /// Order matters: local-to-remote merge, remote changes applied, then remote-to-local
        /// merge, local changes applied. In Both mode local values win on conflicts. For example,
        /// with local A=1 and remote A=2, the first pass sets remote A to 1, and the second pass
        /// then finds them equal.
        /// </summary>
        private void DoJob(DataSyncJob job) {
            DataSyncJobEventArgs args = new DataSyncJobEventArgs(this);
            try {
                args.Job = job;
                DoBeforeJob(args);
                if (!args.Skip) {
                    System.Diagnostics.Trace.WriteLine(string.Format("Starting Job '{0}'", job.TableName));
                    try {
                        args.Local = this.GetRecords(job, DataSource.Local);
                        // Accepting changes right after loading makes the later GetChanges return
                        // only the rows that the sync added, modified or deleted.
                        if (args.Local != null)
                            args.Local.AcceptChanges();
                    } catch (Exception e) {
                        string msg = string.Format("Local: {0}", e.Message);
                        throw new DBException(msg);
                    }
                    try {
                        args.Remote = this.GetRecords(job, DataSource.Remote);
                        if (args.Remote != null)
                            args.Remote.AcceptChanges();
                    } catch (Exception e) {
                        string msg = string.Format("Remote: {0}", e.Message);
                        throw new DBException(msg);
                    }

                    // RemoveDeletedRecords runs only in this direction. It marks remote rows with
                    // no matching local key as deleted, and those deletions go out with the remote
                    // changes below.
                    if ((job.Direction == DataSyncDirection.Both) || (job.Direction == DataSyncDirection.DatabaseToServer)) {
                        System.Diagnostics.Trace.WriteLine("-- >> Local To Remote << --");
                        this.SyncTables(job, args.Local, args.Remote, DataSyncDirection.DatabaseToServer);
                        if (job.RemoveDeletedRecords)
                            RemoveDeletedRecords(job, args.Local, args.Remote);
                    }
                    // If the remote load returned null, this call throws. The outer catch then
                    // reports the exception through OnJobError.
                    DataTable remoteChanges = args.Remote.GetChanges();
                    if (remoteChanges != null) {
                        System.Diagnostics.Trace.WriteLine("--> Apply changes to remote table <--");
                        Remote.ApplyUpdates(remoteChanges);
                    }


                    if ((job.Direction == DataSyncDirection.Both) || (job.Direction == DataSyncDirection.ServerToDatabase)) {
                        System.Diagnostics.Trace.WriteLine("-- >> Remote To Local << --");
                        this.SyncTables(job, args.Remote, args.Local, DataSyncDirection.ServerToDatabase);
                    }
                    DataTable localChanges = args.Local.GetChanges();
                    if (localChanges != null) {
                        System.Diagnostics.Trace.WriteLine("--> Apply changes to local table <--");
                        Local.ApplyUpdates(localChanges);

                    }
                    // Delete-after-copy runs only for the two single directions. It relies on
                    // _CopiedRows still holding the rows from that direction's single SyncTables
                    // call.
                    if (job.DeleteAfterCopy) {
                        if (job.Direction == DataSyncDirection.DatabaseToServer) DoDeleteAfterCopy(job, args.Local, Local);
                        if (job.Direction == DataSyncDirection.ServerToDatabase) DoDeleteAfterCopy(job, args.Remote, Remote);
                    }

                    DoAfterJob(args);

                }
            } catch (Exception e) {
                System.Diagnostics.Trace.WriteLine(string.Format("Job '{0}': {1}", job.TableName, e.Message));
                args.Error = e;
                DoJobError(args);
            } finally {
                if (args.Local != null) {
                    args.Local.Dispose();
                }
                if (args.Remote != null) {
                    args.Remote.Dispose();
                }
                if (!args.Skip) {
                    System.Diagnostics.Trace.WriteLine(string.Format("Job '{0}' ended", job.TableName));
                    Thread.Sleep((int)(Interval * 1000));
                }
            }
        }


        /// <summary>
        /// Clearing the flag here is what lets Start launch the worker again.
        /// </summary>
        private void backgroundWorker1_WorkComplete() {
            _Started = false;
        }
        private void backgroundWorker1_ProgressChanged(int progressPercentage, object userState) {
            if (ProgressChanged != null) {
                ProgressChanged(this, progressPercentage);
            }
        }


        /// <summary>
        /// Walks the destination rows backwards and looks up each one's key columns in the source;
        /// destination rows with no source match are deleted. Skip is never reset between rows, so
        /// a Skip set by a handler applies to every later candidate until a handler clears it.
        /// Abort is not checked here.
        /// </summary>
        private void RemoveDeletedRecords(DataSyncJob job, DataTable source, DataTable destination) {
            DataSyncRowEventArgs args = new DataSyncRowEventArgs(this);
            args.Job = job;
            for (int i = destination.Rows.Count - 1; i >= 0; i--) {
                if (backgroundWorker1.CancellationPending) return;
                DataRow row = destination.Rows[i];
                // Key values are read from the destination row using the source's primary key
                // column names. The values must line up with the source key order for Find to
                // work.
                object[] keys = new object[source.PrimaryKey.Length];
                for (int c = 0; c < source.PrimaryKey.Length; c++) {
                    DataColumn pkc = source.PrimaryKey[c];
                    keys[c] = row[pkc.ColumnName];
                }
                DataRow sourceRow = source.Rows.Find(keys);
                if (sourceRow == null) {
                    args.Destination = row;
                    if (BeforeDelete != null) BeforeDelete(args);
                    if (!args.Skip) {
                        // Rows loaded earlier are only marked Deleted, so DoJob's GetChanges picks
                        // them up for ApplyUpdates.
                        row.Delete();
                        if (AfterDelete != null) AfterDelete(args);
                    }
                }
            }
        }

        protected void DoAfterDelete(DataSyncRowEventArgs args) {
            if (AfterDelete != null) AfterDelete(args);
        }

        protected void DoAfterRow(DataSyncRowEventArgs args) {
            if (AfterRow != null) {
                AfterRow(args);
            }
        }

        protected void DoBeforeDelete(DataSyncRowEventArgs args) {
            if (BeforeDelete != null) BeforeDelete(args);
        }

        protected void DoBeforeRow(DataSyncRowEventArgs args) {
            if (BeforeRow != null) {
                BeforeRow(args);
            }
        }

        protected void DoDataError(DataSyncRowEventArgs args) {
            if (OnDataError != null) OnDataError(args);
        }

        /// <summary>
        /// Returns the key column names in primary key order, matching GetKeyValues position by
        /// position.
        /// </summary>
        private string[] GetKeyColumns(DataTable Table) {
            List<string> columns = new List<string>();
            foreach (DataColumn c in Table.PrimaryKey) {
                columns.Add(c.ColumnName);
            }
            return columns.ToArray();
        }

        private object[] GetKeyValues(DataRow row) {
            List<object> values = new List<object>();
            foreach (DataColumn c in row.Table.PrimaryKey) {
                values.Add(row[c]);
            }
            return values.ToArray();
        }

        /// <summary>
        /// Deletes every loaded source row that the last SyncTables pass copied through the session,
        /// one DeleteRecords call per row keyed by primary key. Abort stops the whole pass while
        /// Skip passes over one row.
        /// </summary>
        protected void DoDeleteAfterCopy(DataSyncJob job, DataTable source, Session session) {
            if (job.Direction == DataSyncDirection.Both) {
                DoJobError(job, "DeleteAfterCopy not valid with bidirectional copy");
            } else if (source == null) {
                DoJobError(job, "Source is null");
            } else {
                DataSyncRowEventArgs args = new DataSyncRowEventArgs(this);
                args.Job = job;
                args.Direction = job.Direction;
                // Skip is reset for each row. Abort ends the whole pass, while Skip moves to the
                // next row.
                foreach (DataRow sourceRow in source.Rows) {
                    if (backgroundWorker1.CancellationPending) {
                        break;
                    }
                    // Contains compares DataRow references, so only rows from this same source
                    // table object match. Rows that failed or were skipped in SyncTables were
                    // never recorded and are kept.
                    if (!_CopiedRows.Contains(sourceRow))
                        continue;
                    args.Source = sourceRow;
                    args.Skip = false;
                    this.DoBeforeDelete(args);
                    if (args.Abort) return;
                    if (args.Skip)
                        continue;

                    System.Diagnostics.Trace.WriteLine("-->> DELETE AFTER COPY <<--");
                    //use prymary keys to find corresponding row in destination
                    string[] keyColumns = this.GetKeyColumns(source);
                    object[] keyValues = this.GetKeyValues(sourceRow);
                    // Deletes through the session directly rather than through the table. This
                    // runs after DoJob has already applied the table's changes.
                    session.DeleteRecords(source.TableName, keyColumns, keyValues);
                    this.DoAfterDelete(args);
                }
            }

        }

        /// <summary>
        /// Walks source rows backwards and finds the matching destination row by primary key. A
        /// missing row is appended; a row that differs in any column is overwritten whole. Every
        /// processed row is recorded in _CopiedRows and followed by a 100 ms sleep, so 500 rows
        /// take at least 50 seconds.
        /// </summary>
        protected void SyncTables(DataSyncJob job, DataTable source, DataTable destination, DataSyncDirection direction) {
            if (source == null) {
                DoJobError(job, "Source is null");
            } else if (destination == null) {
                DoJobError(job, "Destination is null");
            } else {
                _CopiedRows.Clear();
                DataSyncRowEventArgs args = new DataSyncRowEventArgs(this);
                args.Job = job;
                args.Direction = direction;
                for (int i = source.Rows.Count - 1; i >= 0; i--) {
                    if (backgroundWorker1.CancellationPending) return;
                    DataRow sourceRow = source.Rows[i];
                    try {
                        //use prymary keys to find corresponding row in destination
                        object[] keys = new object[source.PrimaryKey.Length];
                        for (int c = 0; c < source.PrimaryKey.Length; c++) {
                            DataColumn pkc = source.PrimaryKey[c];
                            keys[c] = sourceRow[pkc];
                        }
                        DataRow destRow = destination.Rows.Find(keys);

                        args.Source = sourceRow;
                        args.Destination = destRow;
                        args.Error = null;
                        args.Skip = false;
                        DoBeforeRow(args);
                        if (args.Abort) {
                            System.Diagnostics.Trace.WriteLine("-- >> Aborted << --");
                            return;
                        }
                        if (args.Skip) {
                            System.Diagnostics.Trace.WriteLine("-- >> Skipped << --");
                            continue;
                        }

                        if (destRow == null) {
                            System.Diagnostics.Trace.WriteLine("-- >> Append << --");
                            destRow = destination.NewRow();
                            // ItemArray copies values by position, so the source and destination
                            // column layouts must match in order.
                            destRow.ItemArray = sourceRow.ItemArray;
                            destination.Rows.Add(destRow);
                            args.Destination = destRow;
                        } else {
                            //Item by Item comparison
                            for (int c = 0; c < source.Columns.Count; c++) {
                                DataColumn column = source.Columns[c];
                                object v1 = sourceRow[column.ColumnName];
                                object v2 = destRow[column.ColumnName];
                                // Decimal and double are compared as double, so 1.50m and 1.5
                                // count as equal; a DBNull on either side is compared as it is.
                                if (((column.DataType == typeof(decimal)) || (column.DataType == typeof(double))) && !(v1 is DBNull) && !(v2 is DBNull)) {
                                    v1 = Convert.ToDouble(v1);
                                    v2 = Convert.ToDouble(v2);
                                }
                                // For strings, DBNull counts as empty, so a null on one side and
                                // "" on the other does not cause an update.
                                if (column.DataType == typeof(string)) {
                                    if (v1 is DBNull) {
                                        v1 = string.Empty;
                                    }
                                    if (v2 is DBNull) {
                                        v2 = string.Empty;
                                    }
                                }
                                // object.Equals also compares the boxed types, so an int 5 against
                                // a long 5 counts as different and triggers an update.
                                if (!object.Equals(v1, v2)) {
                                    System.Diagnostics.Trace.WriteLine("-- >> Update << --");
                                    // The first difference copies the whole row and stops the
                                    // comparison.
                                    destRow.ItemArray = sourceRow.ItemArray;
                                    break;
                                }
                            }
                        }

                        DoAfterRow(args);
                        // The row is recorded even if AfterRow then sets Abort, and whether or not
                        // anything changed.
                        _CopiedRows.Add(sourceRow);
                        if (args.Abort) return;
                    } catch (Exception e) {

                        // A failing row is not recorded in _CopiedRows. Unless OnDataError sets
                        // Abort, the loop moves to the next row without the 100 ms sleep.
                        args.Error = e;
                        DoDataError(args);
                        if (args.Abort) return;
                        continue;
                    }
                    Thread.Sleep(100);
                }
            }
        }

        /// <summary>
        /// Disposing the container also disposes the background worker created in
        /// InitializeComponent.
        /// </summary>
        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Creates the worker inside components and wires its DoWork, WorkComplete and
        /// ProgressChanged events. InvokeThrough stays null until Start copies it in.
        /// </summary>
        private void InitializeComponent() {
            this.components = new System.ComponentModel.Container();
            this.backgroundWorker1 = new SeltaTro.Utility.BackgroundWorker(this.components);
            this.backgroundWorker1.InvokeThrough = null;
            this.backgroundWorker1.DoWork += new SeltaTro.Utility.BackgroundWorker.ThreadEventHandler(this.backgroundWorker1_DoWork);
            this.backgroundWorker1.WorkComplete += new SeltaTro.Utility.BackgroundWorker.ThreadEventHandler(this.backgroundWorker1_WorkComplete);
            this.backgroundWorker1.ProgressChanged += new SeltaTro.Utility.BackgroundWorker.ProgressEventHandler(this.backgroundWorker1_ProgressChanged);
        }
    }
}
