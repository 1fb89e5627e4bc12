/*
 * Wraps one setpoint DataRow and exposes its columns as read-only properties, except Threshold,
 * which is edited in memory. Threshold is read from the row once in the constructor and kept in
 * pThreshold. Edits stay there until AcceptChanges writes them into the row and commits it. A null
 * row makes every getter return an empty or zero default and makes both commit methods do nothing.
 */
namespace ManagedFramework.Device.Setpoint
{
    using System;
    using System.Data;
    using ManagedFramework.Localization.Resources;

    public class Setpoint
    {
        private DataRow pItem;

        private string pThreshold;

        public Setpoint(DataRow item)
        {
            this.pItem = item;

            if (this.pItem == null)
            {
                return;
            }

            // A DBNull cell passes this check and converts to an empty string, which the Threshold
            // getter then reports as "0".
            if (this.pItem["Threshold"] != null)
            {
                this.pThreshold = Convert.ToString(this.pItem["Threshold"]);
            }
        }

        public int OutputNumber
        {
            get
            {
                if (this.pItem != null)
                {
                    return Convert.ToInt32(this.pItem["param_OutputNumber"]);
                }

                return 0;
            }
        }

        public string Threshold
        {
            get
            {
                // An unset or empty edit reads as "0", so bound controls never show a blank
                // threshold.
                if (!string.IsNullOrEmpty(this.pThreshold))
                {
                    return this.pThreshold;
                }

                return "0";
            }

            set
            {
                this.pThreshold = value;
            }
        }

        public string Instance
        {
            get
            {
                if (this.pItem != null)
                {
                    return Convert.ToString(this.pItem["Instance"]);
                }

                return string.Empty;
            }
        }

        public string ScaleAlias
        {
            get
            {
                if (this.pItem != null)
                {
                    return Convert.ToString(this.pItem["param_ScaleAlias"]);
                }

                return string.Empty;
            }
        }

        public string Description
        {
            get
            {
                if (this.pItem == null)
                {
                    return string.Empty;
                }

                // With Instance "7", alias "S1" and output 2 this gives "7    Scale: S1    Output
                // number: 2", where the labels are the localized resource texts.
                return string.Format("{0}    {1}: {2}    {3}: {4}", Convert.ToString(this.pItem["Instance"]), Resource.Scale, Convert.ToString(this.pItem["param_ScaleAlias"]), Resource.uiLabelOutputNumber, Convert.ToString(this.pItem["param_OutputNumber"]));
            }
        }

        internal void RejectChanges()
        {
            if (this.pItem == null)
            {
                return;
            }

            // Only the row is reverted; pThreshold keeps whatever was last assigned to it.
            this.pItem.RejectChanges();
        }

        internal void AcceptChanges()
        {
            if (this.pItem == null)
            {
                return;
            }

            // Normalising to "0" here matches what the getter reports, so the row never stores an
            // empty threshold.
            if (string.IsNullOrEmpty(this.pThreshold))
            {
                this.pThreshold = "0";
            }
            // The threshold is written first so that AcceptChanges also commits it along with any
            // other pending row edits.
            this.pItem["Threshold"] = this.pThreshold;

            this.pItem.AcceptChanges();
        }
    }
}
