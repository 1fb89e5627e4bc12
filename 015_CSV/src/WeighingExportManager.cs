/*
 * Runs the automatic CSV export of weighing records on a background thread, in one of three modes:
 * after a set number of weighings, every few hours, or at a fixed time of day. Start calls Setup
 * to read the export, mail and FTP settings into private fields, then starts a worker that loops
 * on a ManualResetEvent. Export loads the records newer than the last export time, writes one or
 * more CSV files, and records the new export time. It can then delete the exported rows, mail the
 * file and send it by FTP. FTP progress raised by Ftp.Manager is passed on through this manager's
 * own events.
 */
using System;
using System.Collections.Generic;
using DBLib;
using System.Data;
using System.Threading;
using CSV.DBStore.WeighingExport;
using DesignPatterns;
using CSV.Resources;
using AdvUIControls.Messagebox;
using System.Windows.Forms;
using Log;
using System.Linq;

namespace CSV
{
    public class WeighingExportManager<T> where T : EditableObject
    {
        /// <summary>
        /// One shared instance exists for each closed type T. It is created by the static field
        /// initializer, which runs before the static constructor body.
        /// </summary>
        public static WeighingExportManager<T> Instance { get { return instance; } }

        /// <summary>
        /// Subscribes to the FTP manager once for each T, so the handlers below can forward to the
        /// instance, which already exists at that point.
        /// </summary>
        static WeighingExportManager()
        {
            CSV.Ftp.Manager.FileSended += new EventHandler(ftp_FileSended);
            CSV.Ftp.Manager.SendingFile += new EventHandler(ftp_SendingFile);
        }

        #region EMail Events
        public event EventHandler EMailInProgress;
        public event EventHandler EMailCompleted;
        private static void SendingEMail(object sender, EventArgs e)
        {
            if (instance.EMailInProgress != null)
                instance.EMailInProgress(sender, e);
        }
        private static void EMailSended(object sender, EventArgs e)
        {
            if (instance.EMailCompleted != null)
                instance.EMailCompleted(sender, e);
        }
        #endregion

        #region Ftp Events

        public event EventHandler FtpInProgress;
        public event EventHandler FtpCompleted;

        /// <summary>
        /// Forwards only when someone has subscribed; otherwise the FTP notification is dropped.
        /// </summary>
        private static void ftp_SendingFile(object sender, EventArgs e)
        {
            if (instance.FtpInProgress != null)
            {
                instance.FtpInProgress(sender, e);
            }
        }

        private static void ftp_FileSended(object sender, EventArgs e)
        {
            if (instance.FtpCompleted != null)
            {
                instance.FtpCompleted(sender, e);
            }
        }
        #endregion


        public bool EnableFTP { get { return pEnableFTP; } set { pEnableFTP = value; } }

        /// <summary>
        /// Setup must run first so that the mode, enabled flag and event state are set before the
        /// worker reads them.
        /// </summary>
        public void Start()
        {
            Setup();
            startCounter();
        }

        private void startCounter()
        {
            Thread t = new Thread(new ThreadStart(Counter));
            t.Name = "Weighing Export Thread";
            // As a background thread it does not keep the process alive when the application
            // closes.
            t.IsBackground = true;
            t.Start();
        }

        /// <summary>
        /// Worker loop. While the event is set it makes one pass every 5 seconds; when the event is
        /// reset it blocks in WaitOne.
        /// </summary>
        private void Counter()
        {
            while (pEvent.WaitOne())
            {
                if (!pEnabled)
                {
                    // When disabled, resetting the event parks the thread until Setup or
                    // IncrementCounter sets it again.
                    pEvent.Reset();
                    continue;
                }

                try
                {
                    switch (pMode)
                    {
                        case DBStore.WeighingExport.Manager.FIXED_WEIGHING_NUMBER:
                            if (pWeighingNumber > 0)
                                Export();
                            // The reset makes this mode event-driven: the next pass happens only
                            // after IncrementCounter.
                            pEvent.Reset();
                            break;
                        case DBStore.WeighingExport.Manager.EVERY_X_HOURS:
                            // Exports when there has never been an export or when at least
                            // pExportHours have passed. Example: pExportHours 4, last export
                            // 10:00; at 13:59 the elapsed 3.98 h is skipped, and at 14:00 the
                            // export runs.
                            if (pLastExportTime.HasValue && (DateTime.Now - (DateTime)pLastExportTime).TotalHours < pExportHours)
                            {
                                //Do Nothing...
                            }
                            else
                            {
                                Export();
                                // Sleeping just over a minute after an export keeps the
                                // minute-precision checks from firing again within the same
                                // minute.
                                Thread.Sleep(65000);
                            }
                            break;
                        case DBStore.WeighingExport.Manager.FIXED_TIME:
                            // The "t" format gives the short time, so the match holds for the
                            // whole minute. DateTime.Parse of a time-only string gives today at
                            // that time, which makes the third test a catch-up. Example: time
                            // 18:00 and last export yesterday; at 20:00 the last export is before
                            // today 18:00 and now is after it, so it exports.
                            if (DateTime.Now.ToString("t") == pExportTime || !pLastExportTime.HasValue ||
                                (pLastExportTime.Value < DateTime.Parse(pExportTime) && DateTime.Now > DateTime.Parse(pExportTime)))
                            {
                                Export();
                                Thread.Sleep(65000);
                            }
                            break;
                    }

                }
                catch (Exception e)
                {
                    LogFile.ReportError(e);
                }
                // Polling interval for the modes that leave the event set.
                Thread.Sleep(5000);
            }
        }

        /// <summary>
        /// Wakes the worker only in the weighing-count mode; Export itself then checks whether
        /// enough records have built up.
        /// </summary>
        public void IncrementCounter()
        {
            if (pEnabled)
                if (pMode == DBStore.WeighingExport.Manager.FIXED_WEIGHING_NUMBER && pWeighingNumber > 0)
                    pEvent.Set();
        }

        public event EventHandler ExportInProgress;
        public event EventHandler ExportCompleted;

        public DBLib.DataManager.AWeighingDataManager<T> DataManager;

        public DispatcherConnection CSVConnectionManager;

        public ConnectionTypeEnum CurrentConnectionType
        {
            // A missing remote setting means the local database.
            get { return (DBLib.DB.DBCfgDbManager.DBCfgDbMgr.Configuration.param_Remote != null) ? (ConnectionTypeEnum)DBLib.DB.DBCfgDbManager.DBCfgDbMgr.Configuration.param_Remote.Value : ConnectionTypeEnum.LOCALDB; }
        }

        private string DbPath
        {
            // Falls back to the application's store directory when the configured path is empty or
            // does not exist.
            get
            {
                string dir = DBLib.DB.DBCfgDbManager.DBCfgDbMgr.Configuration.Path;
                if (string.IsNullOrEmpty(dir) || !System.IO.Directory.Exists(dir))
                    dir = Path.EnvironmentInfo.Instance.DBStoreDir;
                return dir;
            }
        }

        private void Export()
        {
            // Keeps the cached connection unless it is missing or its type differs from the data
            // manager's connection type.
            if (CSVConnectionManager == null ||
                CSVConnectionManager.ConnectionType != DataManager.ConnectionManager.ConnectionType)
                CSVConnectionManager = DispatcherManager.Instance.AddConnection("csv", CurrentConnectionType, DbPath + "\\app", true, true);

            IDbCommand cmd = CSVConnectionManager.CreateCommand();
            // Loads records newer than pLastExportTime; a null time is passed through unchanged.
            List<T> dataList = DataManager.Load(pLastExportTime, cmd);

            // In the count mode nothing happens, not even ExportInProgress, until at least
            // pWeighingNumber records are waiting.
            if (pMode == DBStore.WeighingExport.Manager.FIXED_WEIGHING_NUMBER && (dataList == null || dataList.Count < pWeighingNumber))
                return;

            if (ExportInProgress != null)
                ExportInProgress(this, null);


            string Path = pPath;
            // If the target folder is missing, the user chooses between cancelling and writing to
            // the external folder instead.
            if (!System.IO.Directory.Exists(pPath))
                if (YesNoMessage.ShowDialog(Resource.err_device_not_found) != DialogResult.Yes)
                    return;
                else
                    Path = global::Path.EnvironmentInfo.Instance.ExternFolder;

            string name;
            int? exportNumbersToSplit = DBStore.WeighingExport.Manager.Record.ExportNumbersToSplit;
            // A null or 1 setting writes a single file and 0 splits with a false flag. Any other
            // value splits with a flag that is true once CountExportNumbersForSplit has reached
            // ExportNumbersToSplit.
            if (!exportNumbersToSplit.HasValue || exportNumbersToSplit.Value == 1)
                name = DataManager.AutomaticExportCSV(Path, dataList, cmd);
            else if (exportNumbersToSplit.Value == 0)
                name = DataManager.AutomaticExportCSV_Split(Path, dataList, false, cmd);
            else
                name = DataManager.AutomaticExportCSV_Split(Path, dataList, DBStore.WeighingExport.Manager.Record.CountExportNumbersForSplit >= DBStore.WeighingExport.Manager.Record.ExportNumbersToSplit, cmd);
            // A non-empty file name is taken as success; only then are rows deleted, the time
            // saved, and mail and FTP sent.
            if (!string.IsNullOrEmpty(name))
            {
                if (pDeleteAfterExport && dataList != null)
                    DataManager.DeleteExported(dataList, cmd);

                // The next Load call uses this value as its lower bound; it is also saved together
                // with the export counter.
                pLastExportTime = DateTime.Now.AddSeconds(1);
                DBStore.WeighingExport.Manager.SaveLastExportTime_IncreaseExportsNumber(pLastExportTime);

                if (ExportCompleted != null)
                    ExportCompleted(this, null);

                if (pEnableMail)
                {
                    EMail.Client.Manager.SendEmail(pMailTo, pMailCc, pMailBcc, pSubject, pText, new List<string> { name });
                }

                if (pEnableFTP)
                {
                    // The FTP configuration is reloaded right before each send.
                    FtpClient.Config.Manager.Load();
                    Ftp.Manager.SendFileFTP(name);
                }
            }
            else if (ExportCompleted != null)
                ExportCompleted(this, null);

            if (cmd != null)
                cmd.Dispose();
        }

        /// <summary>
        /// The worker finishes its current pass and then blocks at WaitOne until Setup or
        /// IncrementCounter sets the event.
        /// </summary>
        public void Stop()
        {
            pEvent.Reset();
        }

        string pPath = string.Empty;
        List<string> pMailTo = new List<string>();
        List<string> pMailCc = new List<string>();
        List<string> pMailBcc = new List<string>();
        string pSubject = string.Empty;
        string pText = string.Empty;


        /// <summary>
        /// Reads the configuration into the fields; it can be called again to apply new settings.
        /// Catching the exception logs it and carries on to the remaining assignments.
        /// </summary>
        public void Setup()
        {
            DBStore.WeighingExport.WeighingExport config = Config.Instance.ConfigWeighingExport;
            DBStore.SentFileOptions.SentFileOptions configFTP = Config.Instance.ConfigSentFileOptions;
            try
            {
                // Export needs the enabled flag, a non-empty path and an export type. Without them
                // the method returns here, and the delete, last-time and FTP fields below keep
                // their earlier values.
                pEnabled = config.Enabled && !string.IsNullOrEmpty(config.Path) && config.ExportType != null;
                if (!pEnabled)
                    return;

                pPath = config.Path;

                if (config.ExportType != null)
                    pMode = config.ExportType.Value;

                switch (pMode)
                {
                    case DBStore.WeighingExport.Manager.FIXED_WEIGHING_NUMBER:
                        // The count mode starts with the event reset, so the worker waits for
                        // IncrementCounter. The two timed modes set it so the worker polls.
                        pEvent.Reset();
                        if (config.Weighing == null || config.Weighing.Value <= 0)
                            pEnabled = false;
                        else
                            pWeighingNumber = config.Weighing.Value;
                        break;
                    case DBStore.WeighingExport.Manager.EVERY_X_HOURS:
                        if (config.Hour == null || config.Hour.Value <= 0)
                            pEnabled = false;
                        else
                        {
                            pExportHours = config.Hour.Value;
                            pEvent.Set();
                        }
                        break;
                    case DBStore.WeighingExport.Manager.FIXED_TIME:
                        if (string.IsNullOrEmpty(config.Time))
                            pEnabled = false;
                        else
                        {
                            pExportTime = config.Time;
                            pEvent.Set();
                        }
                        break;
                }

                // Mail settings are read only when export stayed enabled after the mode checks.
                pEnableMail = (pEnabled) ? config.EnableMail : false;
                if (pEnableMail)
                {
                    if (!string.IsNullOrEmpty(config.MailTo))
                        pMailTo = config.MailTo.Split(';', ',').ToList();
                    else
                        pMailTo = new List<string>();
                    if (!string.IsNullOrEmpty(config.MailBcc))
                        pMailBcc = config.MailBcc.Split(';', ',').ToList();
                    else
                        pMailBcc = new List<string>();
                    if (!string.IsNullOrEmpty(config.MailCc))
                        pMailCc = config.MailCc.Split(';', ',').ToList();
                    else
                        pMailCc = new List<string>();
                    pSubject = config.Subject;
                    pText = config.Text;
                }

                Config.updateWeighingDeletion();
            }
            catch (Exception ex)
            {
                LogFile.ShowError(ex);
            }
            pDeleteAfterExport = config.DeleteAfterExport;
            pLastExportTime = config.LastExportTime;

            // FTP is on only when export is enabled and the FTP option is true; a null option
            // counts as off.
            EnableFTP = pEnabled?configFTP.Enabled==null ? false : configFTP.Enabled.Value :false;
        }       
    
        
        static readonly WeighingExportManager<T> instance = new WeighingExportManager<T>();

        /// <summary>
        /// Starts signaled, so the worker makes a first pass before any mode-specific reset.
        /// </summary>
        ManualResetEvent pEvent = new ManualResetEvent(true);

        /// <summary>
        /// Null means no export has been recorded; the timed modes then export at once.
        /// </summary>
        DateTime? pLastExportTime;

        bool pEnabled;

        /// <summary>
        /// Holds one of the three mode constants from DBStore.WeighingExport.Manager.
        /// </summary>
        int pMode;

        int pWeighingNumber;

        int pExportHours;

        string pExportTime;

        bool pDeleteAfterExport;

        bool pEnableMail;

        bool pEnableFTP;
    }
}
