using System;
using System.Data.SQLite;
using System.Data.SqlClient;
using System.Data.SqlServerCe;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Runtime.InteropServices;

using DorteTor.AdvUIControls.Messagebox;
using JalroLor.Annotations;

namespace Log
{
    /// <summary>
    /// Static logger shared by the whole app. Every write is gated by the current config: with no
    /// config, or no file level set, nothing is written and the store methods return false.
    /// </summary>
    public static class LogFile
    {
        /// <summary>
        /// The log file name. It is joined to the configured folder, or to the external folder when
        /// that folder cannot be used.
        /// </summary>
        const string LOG_FILE_NAME = "MF_ErrorLOG.txt";
        // Max log length sums up to 2mb
        const int MaxLogLengthInBytes = 2000000;

        /// <summary>
        /// Gets the free space on a device
        /// </summary>
        /// <param name="directoryName">The device folder to check the space on.</param>
        /// <returns></returns>
        [DllImport("coredll.dll")]
        private static extern int GetDiskFreeSpaceEx(string directoryName, ref long freeBytesAvailable, ref long totalBytes, ref long totalFreeBytes);

        /// <summary>
        /// Gets the local time.
        /// </summary>
        /// <param name="lpSystemTime">The LP system time.</param>
        /// <returns></returns>
        [DllImport("coredll.dll")]
        private static extern uint GetLocalTime(ref SYSTEMTIME lpSystemTime);

        /// <summary>
        /// Must keep the three longs in this order, because each one is passed by ref straight into
        /// GetDiskFreeSpaceEx.
        /// </summary>
        private struct DiskFreeSpace
        {
            /// <summary>
            /// The free bytes available
            /// </summary>
            public long FreeBytesAvailable;

            /// <summary>
            /// The total bytes
            /// </summary>
            public long TotalBytes;

            /// <summary>
            /// The total free bytes
            /// </summary>
            public long TotalFreeBytes;
        }

        /// <summary>
        /// Gets the disk free space.
        /// </summary>
        /// <param name="directoryName">The device folder to check the space on.</param>
        /// <returns>free space</returns>
        private static long GetDiskFreeSpace(string directoryName)
        {
            // Starts all three counts at zero, so they stay zero if the native call fails.
            var diskSpace = default(DiskFreeSpace);

            // A nonzero return means success. Only the bytes free to the caller are used; the
            // total and total-free values are read and then ignored.
            int retval = GetDiskFreeSpaceEx(directoryName, ref diskSpace.FreeBytesAvailable, ref diskSpace.TotalBytes, ref diskSpace.TotalFreeBytes);

            if (retval != 0)
            {
                return diskSpace.FreeBytesAvailable;
            }

            // On failure this reports zero free space. The caller then acts as if the disk is
            // full: it prunes the archive, and it stops logging if nothing was pruned.
            return 0;
        }

        /// <summary>
        /// Layout matches the native SYSTEMTIME: eight ushorts in this exact order. Reordering the
        /// fields would scramble the date that is read back.
        /// </summary>
        private struct SYSTEMTIME
        {
            /// <summary>
            /// The year
            /// </summary>
            [UsedImplicitly]
            public ushort Year;

            /// <summary>
            /// The month
            /// </summary>
            [UsedImplicitly]
            public ushort Month;

            /// <summary>
            /// The day of week
            /// </summary>
            [UsedImplicitly]
            public ushort DayOfWeek;

            /// <summary>
            /// The day
            /// </summary>
            [UsedImplicitly]
            public ushort Day;

            /// <summary>
            /// The hour
            /// </summary>
            [UsedImplicitly]
            public ushort Hour;

            /// <summary>
            /// The minute
            /// </summary>
            [UsedImplicitly]
            public ushort Minute;

            /// <summary>
            /// The second
            /// </summary>
            [UsedImplicitly]
            public ushort Second;

            /// <summary>
            /// The milliseconds
            /// </summary>
            [UsedImplicitly]
            public ushort Milliseconds;
        }

        /// <summary>
        /// Gets the time.
        /// </summary>
        /// <returns>current time</returns>
        private static DateTime GetTime()
        {
            // Gets device local time through the native call instead of DateTime.Now.
            var systemTime = default(SYSTEMTIME);
            GetLocalTime(ref systemTime);

            // DayOfWeek is skipped here. Milliseconds is always 0 to 999, so it is a valid
            // DateTime argument.
            return new DateTime(systemTime.Year, systemTime.Month, systemTime.Day, systemTime.Hour, systemTime.Minute, systemTime.Second, systemTime.Milliseconds);
        }

        /// <summary>
        /// Single lock shared by ReportError and StoreMessage, so that writes from several threads
        /// do not interleave within the file.
        /// </summary>
        private static readonly object syncObject = new object();
        private static string pLogFilePath = null;
        /// <summary>
        /// Resolved again on each access. A configured path is replaced by the external folder when
        /// it is empty, when it contains the root folder anywhere (case-insensitive), or when its
        /// parent directory does not exist. Example: "\Data\Logs\MF_ErrorLOG.txt" is kept only if
        /// "\Data\Logs" exists.
        /// </summary>
        private static string LogFilePath
        {
            get
            {
                if (LogCfgManager.Instance.CurrentCfg != null)
                {
                    // Overwrites the cached path on every read while a config exists. With no
                    // config, the last value seen is reused.
                    pLogFilePath = string.Format("{0}\\{1}", LogCfgManager.Instance.CurrentCfg.param_FilePath, LOG_FILE_NAME);
                }
                if (string.IsNullOrEmpty(pLogFilePath))
                {
                    return (Path.EnvironmentInfo.Instance.ExternFolder) + (LOG_FILE_NAME);
                }
                else if (pLogFilePath.IndexOf(Path.EnvironmentInfo.Instance.RootFolder, StringComparison.OrdinalIgnoreCase) != -1)
                {
                    return (Path.EnvironmentInfo.Instance.ExternFolder) + (LOG_FILE_NAME);
                }
                else if (!Directory.Exists(pLogFilePath.Substring(0, pLogFilePath.LastIndexOf('\\'))))
                {
                    return (Path.EnvironmentInfo.Instance.ExternFolder) + (LOG_FILE_NAME);
                }
                return pLogFilePath;
            }
        }

        /// <summary>
        /// Shows the message.
        /// </summary>
        /// <param name="message">The message.</param>
        public static void ShowMessage(string message)
        {
            ShowMessage(message, DebugLVL.ERROR);
        }

        /// <summary>
        /// Shows the message.
        /// </summary>
        /// <param name="message">The message.</param>
        /// <param name="debugLvl">The debug LVL.</param>
        public static void ShowMessage(string message, DebugLVL? debugLvl)
        {
            // Stores first, so the message is logged even if showing the box throws or blocks.
            StoreMessage(message, debugLvl);

            // The box is shown only when a config exists and both levels are set. A null debugLvl
            // means the message is neither stored nor shown.
            if (LogCfgManager.Instance.CurrentCfg != null && debugLvl.HasValue && LogCfgManager.Instance.CurrentCfg.DisplayLvl.HasValue)
            {
                // Levels are compared as enum values: anything at or above DisplayLvl is shown.
                if (debugLvl.Value >= LogCfgManager.Instance.CurrentCfg.DisplayLvl.Value)
                {
                    MessageBoxEx.AutoColors = true;
                    // Passes null for the title and the details, so the box has only the message
                    // text.
                    MessageBoxEx.Show(message, null, null,
                                    System.Windows.Forms.MessageBoxButtons.OK,
                                    System.Windows.Forms.MessageBoxIcon.Warning,
                                    System.Windows.Forms.MessageBoxDefaultButton.Button1);
                }
            }
        }

        /// <summary>
        /// Shows the error.
        /// </summary>
        /// <param name="ex">The exception to store</param>
        public static void ShowError(Exception ex)
        {
            ShowError(ex, DebugLVL.ERROR, null);
        }

        /// <summary>
        /// Shows the error.
        /// </summary>
        /// <param name="ex">The exception to store</param>
        /// <param name="customMessage">A custom message to store</param>
        public static void ShowError(Exception ex, string customMessage)
        {
            ShowError(ex, DebugLVL.ERROR, customMessage);
        }

        /// <summary>
        /// Shows the error.
        /// </summary>
        /// <param name="ex">The exception to store in log</param>
        /// <param name="debugLvl">The debug LVL.</param>

        public static void ShowError(Exception ex, DebugLVL? debugLvl, string customMessage)
        {
            // Logs before showing, so the file entry exists even if the dialog never returns.
            ReportError(ex, debugLvl, customMessage);
            if (LogCfgManager.Instance.CurrentCfg != null && debugLvl.HasValue && LogCfgManager.Instance.CurrentCfg.DisplayLvl.HasValue)
            {
                if (debugLvl.Value >= LogCfgManager.Instance.CurrentCfg.DisplayLvl.Value)
                {
                    string messageData = ex.Message;
                    // Uses the exception's short type name as the dialog title.
                    string messageTitle = ex.GetType().Name;
                    // SQLite and SqlCe errors show a single message plus one code. SqlException
                    // instead lists each inner error line and then its top-level Number.
                    if (ex is SQLiteException)
                    {
                        SQLiteException sEx = ex as SQLiteException;
                        System.Text.StringBuilder sb = new System.Text.StringBuilder();
                        sb.Append(sEx.Message + "\n");
                        sb.Append("\nNumber: " + string.Format("{0}", sEx.ResultCode));
                        messageData = sb.ToString();
                    }
                    else if (ex is SqlCeException)
                    {
                        SqlCeException sEx = ex as SqlCeException;
                        System.Text.StringBuilder sb = new System.Text.StringBuilder();
                        sb.Append(sEx.Message + "\n");
                        sb.Append("\nNumber: " + string.Format("{0}", sEx.NativeError));
                        messageData = sb.ToString();
                    }
                    else if (ex is SqlException)
                    {
                        SqlException sEx = ex as SqlException;
                        System.Text.StringBuilder sb = new System.Text.StringBuilder();
                        foreach (SqlError sErr in sEx.Errors)
                        {
                            sb.Append(sErr.Message + "\n");
                        }
                        sb.Append("\nNumber: " + string.Format("{0}", sEx.Number));
                        messageData = sb.ToString();
                    }

                    // Custom text is put first, with a blank line before the exception text.
                    if (!string.IsNullOrEmpty(customMessage))
                    {
                        messageData = customMessage + "\n\n" + messageData;
                    }

                    MessageBoxEx.AutoColors = true;
                    // The stack trace is passed as the detail text of the box.
                    MessageBoxEx.Show(messageData, messageTitle, ex.StackTrace,
                                    System.Windows.Forms.MessageBoxButtons.OK,
                                    System.Windows.Forms.MessageBoxIcon.Error,
                                    System.Windows.Forms.MessageBoxDefaultButton.Button1);
                }
            }
        }

        /// <summary>
        /// Reports the error.
        /// This method will not try to show any messages
        /// </summary>
        /// <param name="ex">The exception to store in log</param>
        public static bool ReportError(Exception ex)
        {
            // Defaults to ERROR. Whether it is written still depends on FileLvl.
            return ReportError(ex, DebugLVL.ERROR, null);
        }

        /// <summary>
        /// Stores the error.
        /// </summary>
        /// <param name="ex">The error.</param>
        public static bool StoreError(Exception ex)
        {
            // StoreError is only an alias for ReportError. Both write to the file and neither
            // shows a box.
            return StoreError(ex, DebugLVL.ERROR, null);
        }

        /// <summary>
        /// Reports the error.
        /// This method will not try to show any messages
        /// </summary>
        /// <param name="ex">The exception to store in log</param>
        /// <param name="customMessage">A custom message to store</param>
        public static bool ReportError(Exception ex, string customMessage)
        {
            return ReportError(ex, DebugLVL.ERROR, customMessage);
        }

        /// <summary>
        /// Stores the specified exception.
        /// </summary>
        /// <param name="ex">The exception to store</param>
        /// <param name="customMessage">A custom message to store</param>
        public static bool StoreError(Exception ex, string customMessage)
        {
            return StoreError(ex, DebugLVL.ERROR, customMessage);
        }

        /// <summary>
        /// Stores the specified exception.
        /// </summary>
        /// <param name="ex">The exception.</param>
        /// <param name="debugLvl">The debug LVL.</param>
        public static bool StoreError(Exception ex, DebugLVL? debugLvl, string customMessage)
        {
            return ReportError(ex, debugLvl, customMessage);
        }

        /// <summary>
        /// Reports the error.
        /// This method will not try to show any messages
        /// </summary>
        /// <param name="ex">The exception to store in log</param>
        /// <param name="customMessage">A custom message to store</param>
        public static bool ReportError(Exception ex, DebugLVL? debugLvl, string customMessage)
        {
            // Holds the lock across opening the file, archiving, writing and disposing, so that
            // archiving and writing never race.
            lock (syncObject)
            {
                // Returns false only when config is missing or a level is null. A level below
                // FileLvl is skipped but still returns true.
                if (LogCfgManager.Instance.CurrentCfg != null && debugLvl.HasValue && LogCfgManager.Instance.CurrentCfg.FileLvl.HasValue)
                {
                    if (debugLvl.Value >= LogCfgManager.Instance.CurrentCfg.FileLvl.Value)
                    {
                        // The writer is disposed on return, so the file is closed after every
                        // entry.
                        using (StreamWriter stream = openLogStream(LogFilePath))
                        {
                            if (stream == null)
                            {
                                // A null stream means the file could not be opened, or space is
                                // too low. This entry is dropped.
                                return false;
                            }

                            stream.WriteLine("###############################################");
                            // The header holds the local time, the level and the full type name of
                            // the exception.
                            stream.WriteLine("    {0} - {1} - EXCEPTION {2}", GetTime().ToString(CultureInfo.CurrentCulture), debugLvl.Value.ToString(), ex.GetType().ToString());
                            if (!string.IsNullOrEmpty(customMessage))
                            {
                                stream.WriteLine(customMessage);
                            }
                            if (ex is SQLiteException)
                            {
                                SQLiteException sEx = ex as SQLiteException;
                                stream.WriteLine(string.Format("{0} ({1})", sEx.Message, sEx.ResultCode));
                            }
                            else if (ex is SqlCeException)
                            {
                                SqlCeException sEx = ex as SqlCeException;
                                // SqlCe lists every inner error with its native code, not just the
                                // top-level message.
                                foreach (SqlCeError sErr in sEx.Errors)
                                {
                                    stream.WriteLine(string.Format("{0} ({1})", sErr.Message, sErr.NativeError));
                                }
                            }
                            else if (ex is SqlException)
                            {
                                SqlException sEx = ex as SqlException;
                                foreach (SqlError sErr in sEx.Errors)
                                {
                                    // Each SqlError is written as message, number and state, for
                                    // example "Timeout (-2)(0)".
                                    stream.WriteLine(string.Format("{0} ({1})({2})", sErr.Message, sErr.Number, sErr.State));
                                }
                            }
                            else
                            {
                                stream.WriteLine(ex.Message);
                            }
                            if (!string.IsNullOrEmpty(ex.StackTrace))
                            {
                                stream.WriteLine(ex.StackTrace);
                            }

                            // A blank line separates the entries.
                            stream.WriteLine();
                        }
                    }
                    return true;
                }
                return false;
            }
        }

        /// <summary>
        /// Stores the message.
        /// </summary>
        /// <param name="message">The message.</param>
        public static bool StoreMessage(string message)
        {
            // A plain message with no level is logged at ERROR, so it passes most file thresholds.
            return StoreMessage(message, DebugLVL.ERROR);
        }

        /// <summary>
        /// Stores the message.
        /// </summary>
        /// <param name="message">The message.</param>
        public static bool StoreMessage(string format, params object[] args)
        {
            // Each format overload formats eagerly, even when the level will be filtered out. A
            // bad format throws here, before any lock is taken.
            return StoreMessage(string.Format(format, args), DebugLVL.ERROR);
        }

        /// <summary>
        /// Stores the message.
        /// </summary>
        /// <param name="message">The message.</param>
        public static bool StoreMessage(string format, object arg0)
        {
            return StoreMessage(string.Format(format, arg0), DebugLVL.ERROR);
        }

        /// <summary>
        /// Stores the message.
        /// </summary>
        /// <param name="message">The message.</param>
        public static bool StoreMessage(string format, object arg0, object arg1)
        {
            return StoreMessage(string.Format(format, arg0, arg1), DebugLVL.ERROR);
        }

        /// <summary>
        /// Stores the message.
        /// </summary>
        /// <param name="message">The message.</param>
        public static bool StoreMessage(string format, object arg0, object arg1, object arg2)
        {
            return StoreMessage(string.Format(format, arg0, arg1, arg2), DebugLVL.ERROR);
        }

        /// <summary>
        /// Stores the message.
        /// </summary>
        /// <param name="message">The message.</param>
        /// <param name="debugLvl">The debug LVL.</param>
        public static bool StoreMessage(string message, DebugLVL? debugLvl)
        {
            // Same gate and return rules as ReportError.
            lock (syncObject)
            {
                if (LogCfgManager.Instance.CurrentCfg != null && debugLvl.HasValue && LogCfgManager.Instance.CurrentCfg.FileLvl.HasValue)
                {
                    if (debugLvl.Value >= LogCfgManager.Instance.CurrentCfg.FileLvl.Value)
                    {
                        using (StreamWriter stream = openLogStream(LogFilePath))
                        {
                            if (stream == null)
                            {
                                return false;
                            }

                            // This separator is two '#' shorter than the exception separator,
                            // which tells message and exception entries apart.
                            stream.WriteLine("#############################################");
                            stream.WriteLine("    {0} - {1} - MESSAGE", GetTime().ToString(CultureInfo.CurrentCulture), debugLvl.Value.ToString());
                            stream.WriteLine(message);
                            stream.WriteLine();
                        }
                    }
                    return true;
                }
                return false;
            }
        }

        /// <summary>
        /// Stores the debug message.
        /// </summary>
        /// <param name="message">The message.</param>
        public static bool StoreDebugMessage(string message)
        {
            // Debug messages use the DEBUG level, so they are written only when FileLvl allows it.
            return StoreMessage(message, DebugLVL.DEBUG);
        }

        /// <summary>
        /// Stores the message.
        /// </summary>
        /// <param name="message">The message.</param>
        public static bool StoreDebugMessage(string format, params object[] args)
        {
            return StoreMessage(string.Format(format, args), DebugLVL.DEBUG);
        }

        /// <summary>
        /// Stores the message.
        /// </summary>
        /// <param name="message">The message.</param>
        public static bool StoreDebugMessage(string format, object arg0)
        {
            return StoreMessage(string.Format(format, arg0), DebugLVL.DEBUG);
        }

        /// <summary>
        /// Stores the message.
        /// </summary>
        /// <param name="message">The message.</param>
        public static bool StoreDebugMessage(string format, object arg0, object arg1)
        {
            return StoreMessage(string.Format(format, arg0, arg1), DebugLVL.DEBUG);
        }

        /// <summary>
        /// Stores the message.
        /// </summary>
        /// <param name="message">The message.</param>
        public static bool StoreDebugMessage(string format, object arg0, object arg1, object arg2)
        {
            return StoreMessage(string.Format(format, arg0, arg1, arg2), DebugLVL.DEBUG);
        }

        /// <summary>
        /// Opens the stream to the log file
        /// </summary>
        /// <param name="logPath"></param>
        /// <returns></returns>
        private static StreamWriter openLogStream(string logPath)
        {
            // Any failure in creating, archiving or opening becomes null, so logging never throws
            // to the caller.
            try
            {

                // The path must contain a backslash; otherwise Substring gets -1 and throws, and
                // the catch returns null.
                string logDir = logPath.Substring(0, logPath.LastIndexOf('\\'));

                if (!Directory.Exists(logDir))
                {
                    Directory.CreateDirectory(logDir);
                }

                // Example: 8,000,000 bytes free is under the 10 MB threshold, so one archived file
                // is pruned before the write.
                long freeSpace = GetDiskFreeSpace(logDir);

                // Log archiving
                // If free space is less than 10 mb clean up archive and/or archive current log file if it is too large
                if (freeSpace < 10000000)
                {
                    // Stays empty unless an archive file is actually deleted. It is later used as
                    // the flag "something was freed".
                    string dirToDelete = string.Empty;

                    // Delete old archived logs in Archive folders
                    string archiveDir = logDir + "\\LogArchive";
                    if (Directory.Exists(archiveDir))
                    {
                        // Directory names are sorted as text. The month folders are not
                        // zero-padded, so "10" sorts before "2" and is not always the oldest.
                        string yearDir = Directory.GetDirectories(archiveDir).OrderBy(q => q).FirstOrDefault();
                        if (!string.IsNullOrEmpty(yearDir))
                        {
                            string monDir = Directory.GetDirectories(yearDir).OrderBy(q => q).FirstOrDefault();
                            if (!string.IsNullOrEmpty(monDir))
                            {
                                string[] filesInDir = Directory.GetFiles(monDir);
                                if (filesInDir != null && filesInDir.Any())
                                {
                                    // Removes only one file per call: the first file name in text
                                    // order in the first month folder.
                                    dirToDelete = filesInDir.OrderBy(q => q).FirstOrDefault();
                                    if (!string.IsNullOrEmpty(dirToDelete))
                                    {
                                        File.Delete(dirToDelete);
                                        // Uses the count from before the delete, so a value of 1
                                        // means the folder is now empty and can be removed.
                                        if (filesInDir.Count() <= 1)
                                        {
                                            Directory.Delete(monDir);
                                        }
                                    }
                                }
                            }
                        }
                    }

                    // If there was no file to delete in archives stop logging when space is almost gone
                    if (string.IsNullOrEmpty(dirToDelete))
                    {
                        // With nothing pruned and less than 2,000,000 bytes free, the entry is
                        // dropped. Between 2 MB and 10 MB it is still written.
                        if (freeSpace < MaxLogLengthInBytes)
                        {
                            return null;
                        }
                    }
                }

                // Archive the old log file if it is to large
                if (File.Exists(logPath) && new FileInfo(logPath).Length > MaxLogLengthInBytes)
                {
                    // Try and create an archive folder
                    string archiveDir = logDir + "\\LogArchive";
                    // Creates each level of the archive tree in turn, since every step adds to the
                    // path.
                    if (!Directory.Exists(archiveDir)) Directory.CreateDirectory(archiveDir);
                    // Try and create a folder by the year of the last update (probably today)
                    archiveDir += "\\" + GetTime().Year;
                    if (!Directory.Exists(archiveDir)) Directory.CreateDirectory(archiveDir);
                    // Try and create a folder by the month of the last update (probably today)
                    archiveDir += "\\" + GetTime().Month;
                    if (!Directory.Exists(archiveDir)) Directory.CreateDirectory(archiveDir);
                    // Archive current log file into new archives
                    File.Copy(logPath, archiveDir + string.Format("\\LogArchive_{0}.txt", GetTime().ToString("yyyyMMdd_hhmm")));
                    // Deletes only after the copy succeeds, so a failed copy keeps the log in
                    // place.
                    File.Delete(logPath);
                }

                // Create the log file or append to the existing one
                StreamWriter stream = (!File.Exists(logPath)) ? File.CreateText(logPath) : File.AppendText(logPath);

                // Below 20 MB free, a warning line goes before every entry, because the stream is
                // reopened on each write.
                if (freeSpace < 20000000)
                {
                    stream.WriteLine("\n!!! {0} - WARNING - SYSTEM RUNNING OUT OF SPACE !!!\n", GetTime().ToString(CultureInfo.CurrentCulture));
                }

                // Flushes on each write so that entries reach the file even if the process dies
                // before Dispose.
                stream.AutoFlush = true;
                return stream;
            }
            catch
            {
                return null;
            }
        }
    }
}
