namespace ManagedFramework.Device.Range
{
    using System;
    using System.Data;
    using ManagedFramework.Localization.Resources;

    /// <summary>
    /// One row of the "CbSetpoint.Range" configuration component: the output switched while the
    /// weight of a scale stays between a lower and an upper limit. The limits are copied out of
    /// the row, so edits reach it only through AcceptChanges (as for Setpoint).
    /// </summary>
    public class Range
    {
        private DataRow pItem;

        private string pWeightMin;

        private string pWeightMax;

        public Range(DataRow item)
        {
            this.pItem = item;
            this.pWeightMin = Convert.ToString(item["WeightMin"]);
            this.pWeightMax = Convert.ToString(item["WeightMax"]);
        }

        public int OutputNumber
        {
            get { return Convert.ToInt32(this.pItem["param_OutputNumber"]); }
        }

        public string Instance
        {
            get { return Convert.ToString(this.pItem["Instance"]); }
        }

        public string ScaleAlias
        {
            get { return Convert.ToString(this.pItem["param_ScaleAlias"]); }
        }

        /// <summary>
        /// Null or empty shows as "0", as the setpoint threshold does.
        /// </summary>
        public string WeightMin
        {
            get { return string.IsNullOrEmpty(this.pWeightMin) ? "0" : this.pWeightMin; }
            set { this.pWeightMin = value; }
        }

        public string WeightMax
        {
            get { return string.IsNullOrEmpty(this.pWeightMax) ? "0" : this.pWeightMax; }
            set { this.pWeightMax = value; }
        }

        public string Description
        {
            get
            {
                return string.Format("{0}    {1}: {2}    {3}: {4}\n{5}: {6}    {7}: {8}", this.Instance, Resource.Scale, this.ScaleAlias, Resource.uiLabelOutputNumber, this.OutputNumber,
                    Resource.uiLabelLowerWeight, this.WeightMin, Resource.uiLabelUpperWeight, this.WeightMax);
            }
        }

        internal void RejectChanges()
        {
            this.pItem.RejectChanges();
        }

        internal void AcceptChanges()
        {
            this.pItem["WeightMin"] = this.WeightMin;
            this.pItem["WeightMax"] = this.WeightMax;
            this.pItem.AcceptChanges();
        }
    }
}
