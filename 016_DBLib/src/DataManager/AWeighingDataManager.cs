using System;
using System.Collections.Generic;
using System.Data;
using System.Text;
using System.Data.SqlClient;
using JalroLor;
using ScaleDefinition;
using System.IO;
using Log;
using System.Data.Common;

namespace DBLib.DataManager {
    public abstract class AWeighingDataManager<T> : ADataManager<T>
        where T : DesignPatterns.EditableObject
    {
        /// <summary>
        /// Load
        /// </summary>
        /// <param name="datetime">Assign the date but not the time</param>
        /// <returns></returns>
        public abstract List<T> Load(DateTime? datetime);
        /// <summary>
        /// Load
        /// </summary>
        /// <param name="datetime">Assign the date but not the time</param>
        /// <param name="command">Command</param>
        /// <returns></returns>
        public abstract List<T> Load(DateTime? datetime, IDbCommand command);
        /// <summary>
        /// Load exported items included between from_datetime and to_datetime
        /// </summary>
        /// <param name="from_datetime">From date/time</param>
        /// <param name="from_excluded">If true then exclude the from_datetime for matching</param>
        /// <param name="to_datetime">To date/time</param>
        /// <param name="to_excluded">If true then exclude the to_datetime for matching</param>
        /// <returns></returns>
        public abstract List<T> Load_FromTo(DateTime? from_datetime, bool from_excluded, DateTime? to_datetime, bool to_excluded);

        /// <summary>
        /// creates data string for printer
        /// </summary>
        /// <param name="idWeighing"></param>
        /// <param name="checksum"></param>
        /// <param name="decimalSeparator"></param>
        /// <returns></returns>
        public abstract string CreatePrDataStr(int idWeighing, bool checksum, string decimalSeparator);
        public abstract string CreatePrDataStrFromCurrentWeighing(bool checksum, string decimalSeparator);

        /// <summary>
        /// Write Header of CSV
        /// </summary>
        /// <param name="file"></param>
        /// <param name="command"></param>
        protected abstract void writeCSVHeader(StreamWriter file, IDbCommand command);
        /// <summary>
        /// Write item of CSV
        /// </summary>
        /// <param name="file"></param>
        /// <param name="item"></param>
        /// <param name="command"></param>
        protected abstract void writeCSVItem(StreamWriter file, T item, IDbCommand command);

        /// <summary>
        /// export exported weighting into a CSV file (WITHOUT deleting!!),
        /// default file name is yyyy_MM_dd_HH_mm_ss_Weighing.csv
        /// </summary>
        /// <param name="root">path to save export file at</param>
        /// <returns>file path</returns>
        public virtual string AutomaticExportCSV(string root, List<T> items)
        {
            IDbCommand command = null;
            try
            {
                // Opens its own command and closes it in finally, even when the export fails.
                command = this.pConnectionManager.CreateCommand();
                return AutomaticExportCSV(root, items, command);
            }
            finally
            {
                this.pConnectionManager.Close(command);
            }
        }

        /// <summary>
        /// export exported weighting into a CSV file (WITHOUT deleting!!),
        /// default file name is yyyy_MM_dd_HH_mm_ss_Weighing.csv
        /// </summary>
        /// <param name="root">path to save export file at</param>
        /// <param name="command">Command executing the transaction</param>
        /// <returns>file path</returns>
        public virtual string AutomaticExportCSV(string root, List<T> items, IDbCommand command)
        {
            string filename;
            try
            {
                // With nothing to export, no file is created and an empty string is returned, the
                // same reply as on error.
                if (items == null || items.Count == 0)
                {
                    return string.Empty;
                }

                // GetDefaultName returns a name not yet on disk, so each call writes a new file.
                filename = GetDefaultName(root);

                using (StreamWriter sw = new StreamWriter(filename))
                {
                    this.writeCSVHeader(sw, command);

                    foreach (T item in items)
                    {
                        this.writeCSVItem(sw, item, command);
                    }

                    sw.Close();
                }
            }
            catch (Exception ex)
            {
                // The error is shown and logged. The caller only sees an empty path.
                LogFile.ShowError(ex);
                return string.Empty;
            }

            return filename;
        }
        /// <summary>
        /// export exported weighting into a CSV file (and the file grows by day with date and time in the filename)
        /// default file name is Weighing.csv or if(SplitFile) Weighing_yyyy_MM_dd_HH_mm_ss.csv
        /// </summary>
        /// <param name="root">path to save export file at</param>
        /// <returns>file path</returns>
        public virtual string AutomaticExportCSV_Split(string root, List<T> items, bool SplitFile)
        {
            IDbCommand command = null;
            try
            {
                // Opens its own command and closes it in finally, even when the export fails.
                command = this.pConnectionManager.CreateCommand();
                return AutomaticExportCSV_Split(root, items, SplitFile, command);
            }
            finally
            {
                this.pConnectionManager.Close(command);
            }
        }
        /// <summary>
        /// export exported weighting into a CSV file (and the file grows by day with date and time in the filename)
        /// default file name is Weighing.csv or if(SplitFile) Weighing_yyyy_MM_dd_HH_mm_ss.csv
        /// </summary>
        /// <param name="root">path to save export file at</param>
        /// <param name="command">Command executing the transaction</param>
        /// <returns>file path</returns>
        public virtual string AutomaticExportCSV_Split(string root, List<T> items, bool SplitFile, IDbCommand command)
        {
            string myFile;
            try
            {
                if (items == null || items.Count == 0)
                {
                    return string.Empty;
                }
                // The path uses a backslash separator. The name is TextHeader, or TableName when
                // TextHeader is empty, for example root\Weighing.csv.
                myFile = root + "\\";

                myFile += string.IsNullOrEmpty(TextHeader) ? TableName : TextHeader;
                myFile += ".csv";

                // With SplitFile, an existing file is renamed with the local time appended, for
                // example Weighing_yyyy_MM_dd_HH_mm_ss.csv. A fresh file with a header then starts
                // under the base name, so the returned path always names the current file.
                if (SplitFile && File.Exists(myFile))
                {
                    string old = myFile;
                    // InvariantCulture keeps the timestamp digits the same whatever culture the
                    // machine uses.
                    old = old.Replace(".csv", AdvUIControls.DateTimeComponent.DateTimeManager.GetLocalDateTime().ToString("_yyyy_MM_dd_HH_mm_ss", System.Globalization.CultureInfo.InvariantCulture) + ".csv");
                    File.Move(myFile, old);

                    using (StreamWriter sw = File.CreateText(myFile))
                    {
                        this.writeCSVHeader(sw, command);

                        foreach (T item in items)
                        {
                            this.writeCSVItem(sw, item, command);
                        }
                        sw.Close();
                    }
                }
                else
                {
                    // Existence must be checked before AppendText creates the file. Checked
                    // afterwards, the file would always exist and the header would never be
                    // written.
                    bool fileExists = File.Exists(myFile);

                    using (StreamWriter sw2 = File.AppendText(myFile))
                    {
                        // When appending to an existing file, only items are added, so the header
                        // appears once at the top.
                        if (!fileExists) this.writeCSVHeader(sw2, command);

                        foreach (T item in items)
                        {
                            this.writeCSVItem(sw2, item, command);
                        }

                        sw2.Close();
                    }
                }
            }
            catch (Exception ex)
            {
                LogFile.ShowError(ex);
                return string.Empty;
            }

            return myFile;
        }

        /// <summary>
        /// delete exported records from DB, generally used to delete exported records after export process
        /// </summary>
        /// <returns>number of deleted records</returns>
        public virtual int DeleteExported(List<T> itemList)
        {
            // Returns the number of rows deleted by the repository.
            int ret = IRepository.Delete(itemList);

            // Counts the whole table with an empty filter. The purge event fires only when no
            // records remain at all, not merely when this batch is gone.
            if (this.IRepository.Count(string.Empty) == 0)
            {
                OnPurgeExecuted(null);
            }

            return ret;
        }

        /// <summary>
        /// delete exported records from DB, generally used to delete exported records after export process
        /// </summary>
        /// <param name="command">Command executing the transaction</param>
        /// <returns>number of deleted records</returns>
        public virtual int DeleteExported(List<T> itemList, IDbCommand command)
        {
            int ret = IRepository.Delete(itemList, command);

            // The count runs on the same command as the delete, so both happen in the caller's
            // transaction.
            if (this.IRepository.Count(string.Empty, command) == 0)
            {
                OnPurgeExecuted(null);
            }

            return ret;
        }

        /// <summary>
        /// get default name for exported csv file 
        /// </summary>
        /// <param name="root"></param>
        /// <returns></returns>
        public virtual string GetDefaultName(string root)
        {
            // The name is root\ plus the local timestamp plus TextHeader or TableName.
            StringBuilder filename = new StringBuilder(root + "\\");
            filename.Append(AdvUIControls.DateTimeComponent.DateTimeManager.GetLocalDateTime().ToString("yyyy_MM_dd_HH_mm_ss_", System.Globalization.CultureInfo.InvariantCulture));

            if (string.IsNullOrEmpty(TextHeader))
                filename.Append(TableName);
            else
                filename.Append(TextHeader);

            int count = 1;
            // Suffixes accumulate on clashes. For example, X.csv is taken, so X_1 is tried next,
            // then X_1_2, and ".csv" is added only at the end.
            while (File.Exists(filename + ".csv"))
            {
                filename.Append("_" + count);
                count++;
            }
            filename.Append(".csv");
            
            return filename.ToString();
        }
    }
}
