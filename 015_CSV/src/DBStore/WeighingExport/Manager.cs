/*
 * Owns the single WeighingExport settings record, Id 1, in the config repository. Record loads it
 * on each access, creates a default row when the table is empty, fills in a missing
 * DelWeighingOlderThan, and returns null if anything throws. Update writes an item back and raises
 * DataChanged only when the repository reports CHANGED. SaveLastExportTime_IncreaseExportsNumber
 * reads Record, stamps the export time, advances the split counter and saves through Update.
 */
using System;

namespace CSV.DBStore.WeighingExport
{
    public class Manager
    {
        /// <summary>
        /// The default ExportType of 0 set in Record equals FIXED_WEIGHING_NUMBER.
        /// </summary>
        internal const int FIXED_WEIGHING_NUMBER = 0;
        internal const int EVERY_X_HOURS = 1;
        internal const int FIXED_TIME = 2;
        internal const int WHOLE_ARCHIVE = 3;

        public static WeighingExport Record
        {
            get
            {
                var repository = Config.Instance.ConfigRepository.WeighingExport;
                WeighingExport item = null;
                try
                {
                    if (repository.Count() == 0)
                    {
                        item = new WeighingExport();
                        item.Id = 1;
						item.Enabled = false;
						item.EnableMail = false;
                        item.ExportType = 0;
						item.Hour = 1;
						item.Weighing = 1;
						// The "t" format is the current culture's short time pattern, for example
						// "14:30" or "2:30 PM".
						item.Time = DateTime.Now.ToString("t");
                        item.MailBcc = string.Empty;
                        item.MailCc = string.Empty;
                        item.MailTo = string.Empty;
                        item.Path = Path.EnvironmentInfo.Instance.ExternFolder;
                        item.Subject = string.Empty;
                        item.Text = string.Empty;
                        item.DeleteAfterExport = false;
                        item.ExportNumbersToSplit = 1;
                        item.CountExportNumbersForSplit = 0;
                        item.ColumnExclusions = string.Empty;

                        item.DelWeighingOlderThan = 0;

                        repository.Create(item);
                    }
                    else
                    {
                        item = repository.SelectById(1);
                        // A stored row whose DelWeighingOlderThan is NULL is given 0 and saved
                        // again, so callers always get a value.
                        if (!item.DelWeighingOlderThan.HasValue)
                        {
                            item.DelWeighingOlderThan = 0;
                            repository.Update(item);
                        }
                    }
                }
                catch (Exception ex)
                {
                    Log.LogFile.ShowError(ex);
                    return null;
                }
                // Both a new default item and a loaded one start as UNCHANGED, so change tracking
                // begins from the values just read.
                item.State = ItemState.UNCHANGED;
                return item;
            }
        }

        public static event EventHandler DataChanged;

        public static bool Update(WeighingExport item)
        {
            try
            {
                // A write that the repository reports as not CHANGED still returns true but raises
                // no event.
                if (Config.Instance.ConfigRepository.WeighingExport.UpdateItem(item) == ItemState.CHANGED) //updates and returns result
                    onDataChanged();
                return true;
            }
            catch (Exception ex)
            {
                Log.LogFile.ShowError(ex);
                return false;
            }
        }

        private static void onDataChanged()
        {
            // Handlers receive a null sender and null arguments.
            if (DataChanged != null)
                DataChanged(null, null);
        }

        internal static bool SaveLastExportTime_IncreaseExportsNumber(DateTime? lastExportTime)
        {
            // Record may be null when loading failed, and then nothing is saved.
            var export = Record;
            if (export == null)
                return false;
            export.LastExportTime = lastExportTime;
            
            // The counter restarts at 0 when it is missing or has reached 9999.
            if (export.CountExportNumbersForSplit == null || export.CountExportNumbersForSplit >= 9999)
                export.CountExportNumbersForSplit = 0;

            if (export.ExportNumbersToSplit == null)
                export.ExportNumbersToSplit = 1;

            // With ExportNumbersToSplit 0 or 1 the counter is left alone. With 3, successive calls
            // move the counter 0→1→2→3→1, cycling through 1..3.
            switch (export.ExportNumbersToSplit)
            {
                case 0:
                case 1:
                    break;
                default:
                    if (export.CountExportNumbersForSplit >= export.ExportNumbersToSplit)
                        export.CountExportNumbersForSplit = 1;
                    else
                        export.CountExportNumbersForSplit += 1;
                    break;
            }

            // The result is false when Update caught an exception, and in that case DataChanged is
            // not raised.
            return Update(export);
        }
    }
}
