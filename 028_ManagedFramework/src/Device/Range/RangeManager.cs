namespace ManagedFramework.Device.Range
{
    using System;
    using System.Collections;
    using System.Collections.Generic;
    using System.Data;
    using ManagedFramework.ConfigurationSystem;
    using ManagedFramework.Protocol;

    /// <summary>
    /// Singleton over the "CbSetpoint.Range" configuration component, as SetpointManager is over
    /// the setpoints: the rows are read again from ConfigurationManager on each call.
    /// </summary>
    public class RangeManager
    {
        private const string pComponentName = "CbSetpoint.Range";

        private static readonly RangeManager instance = new RangeManager();

        private Range pCurrent;

        private int? pPosition;

        private RangeManager() { }

        public static RangeManager Instance
        {
            get { return instance; }
        }

        public int Count
        {
            get { return ConfigurationManager.Instance.GetComponent(pComponentName).Rows.Count; }
        }

        /// <summary>
        /// Setting a range also finds its row index by its "Instance" column.
        /// </summary>
        public Range Current
        {
            get { return pCurrent; }
            set
            {
                pCurrent = value;
                pPosition = null;
                DataRowCollection rows = ConfigurationManager.Instance.GetComponent(pComponentName).Rows;
                for (int i = 0; pCurrent != null && i < rows.Count; i++)
                {
                    if (Convert.ToString(rows[i]["Instance"]) == pCurrent.Instance)
                        pPosition = i;
                }
            }
        }

        public int? Position
        {
            get { return pPosition; }
        }

        /// <summary>
        /// Up to itemNumber ranges from startIndex.
        /// </summary>
        public ICollection Load(int startIndex, int itemNumber)
        {
            List<Range> loadList = new List<Range>(itemNumber);
            DataRowCollection rows = ConfigurationManager.Instance.GetComponent(pComponentName).Rows;
            for (int j = startIndex; j < startIndex + itemNumber && j < rows.Count; j++)
            {
                loadList.Add(new Range(rows[j]));
            }
            return loadList;
        }

        /// <summary>
        /// Sends instance, lower and upper limit as three Param elements to
        /// "CbSetpoint.SaveRangeThreshold"; on any error the error is logged, the item's pending
        /// changes are rolled back and false is returned.
        /// </summary>
        public bool Update(Range item)
        {
            try
            {
                string param = "<Param Value=\"" + item.Instance + "\"/><Param Value=\"" + item.WeightMin + "\"/><Param Value=\"" + item.WeightMax + "\"/>";
                string result = Sys.Application.Instance.Command("localhost", "UMF", "CbSetpoint.SaveRangeThreshold", param);
                if (ReplyParser.Instance.Error(result) == ReplyParser.ErrorType.Execution)
                {
                    throw new Exception(ReplyParser.Instance.GetData(result));
                }
            }
            catch (Exception ex)
            {
                Log.LogFile.ReportError(ex);
                item.RejectChanges();
                return false;
            }
            item.AcceptChanges();
            return true;
        }
    }
}
