using System;
using System.Data;

namespace CbWeightViewer
{
    /// <summary>
    /// Events of the weight viewer for the rest of the suite (the printer service prints the
    /// configuration log and the digital cells data).
    /// </summary>
    public static class Events
    {
        /// <summary>
        /// These are static, so subscribers stay referenced for the whole process until they
        /// unsubscribe.
        /// </summary>
        public static event EventHandler SumSettingChanged;

        public static event EventHandler<ScaleEventArgs> PrintDigitalCellsInfos;

        public static event EventHandler<PrintConfigLogEventArgs> PrintConfigLog;

        public static void OnSumSettingChanged()
        {
            if (SumSettingChanged != null)
            {
                // The sender is always null; handlers get their data only from the arguments.
                SumSettingChanged(null, EventArgs.Empty);
            }
        }

        public static void OnPrintDigitalCellsInfos(string scale)
        {
            if (PrintDigitalCellsInfos != null)
            {
                // With no subscriber the request is dropped silently.
                PrintDigitalCellsInfos(null, new ScaleEventArgs(scale));
            }
        }

        public static void OnPrintConfigLog(PrintConfigLogEventArgs e)
        {
            if (PrintConfigLog != null)
            {
                PrintConfigLog(null, e);
            }
        }

        public class ScaleEventArgs : EventArgs
        {
            public ScaleEventArgs(string scale)
            {
                Scale = scale;
            }

            public string Scale { get; private set; }
        }

        public class PrintConfigLogEventArgs : EventArgs
        {
            public PrintConfigLogEventArgs(DataTable headerTable, DataTable detailTable)
            {
                HeaderTable = headerTable;
                DetailTable = detailTable;
            }

            public DataTable HeaderTable { get; private set; }

            public DataTable DetailTable { get; private set; }
        }
    }
}
