/*
 * Builds one vehicle's axle weighing record in one of two ways: by parsing an XML fragment of
 * readings, or by loading an archived Axles row by id. The string constructor wraps the fragment
 * in a Data root. It reads elements strictly in the order InstanceName, Event, Axle, Total,
 * Direction, and on the way looks up the instance's scale alias in the GestioneAssi configuration
 * table. The id constructor rebuilds the axle list from up to ten numbered weight slots and
 * derives each axle's state and overspeed flag from the stored condition text. The static helpers
 * GetTotalAxles and GetAxlesNumber work on an archive row directly, and the archive panel uses
 * them too.
 */
using System;
using System.Collections.Generic;
using ManagedFramework;
using ManagedFramework.ConfigurationSystem;
using ManagedFramework.Utility;
using Log;
using System.Xml;
using AxleWeighing.AxlesArchive;

namespace AxleWeighing
{
    /// <summary>
    /// AxleWeighing
    /// </summary>
    public class AxleWeighing
    {
        #region Enum

        /// <summary>
        /// Axle Weighing operation type
        /// </summary>
        public enum OperationType
        {
            LOAD,
            UNLOAD,
            
            /// <summary>
            /// NO_DATA makes the string constructor stop after the Event element, so the axle list
            /// stays empty and Total and Direction stay null.
            /// </summary>
            NO_DATA
        }
        #endregion // Enum

        #region Properties

        public string InstanceName
        {
            get;
            private set;
        }

        /// <summary>
        /// LOAD is the enum's default value, so Operation is LOAD whenever a parsed fragment has no
        /// Event element, and also for every record built from an id.
        /// </summary>
        public OperationType Operation
        {
            get;
            private set;
        }

        /// <summary>
        /// Filled in measurement order by either constructor; the print functions and the remote
        /// command index it from zero up to AxleNumber.
        /// </summary>
        public List<Axle> AxlesWeight { get; private set; }

        /// <summary>
        /// Kept as text: either the Total element's Value attribute when parsed, or the MathStr sum
        /// of the ten slots when loaded by id.
        /// </summary>
        public string Total
        {
            get;
            private set;
        }

        /// <summary>
        /// Localized through the resource table when parsed, but copied raw from the archive row by
        /// the id constructor.
        /// </summary>
        public string Direction
        {
            get;
            private set;
        }

        /// <summary>
        /// Set only by the string constructor, and stays null when no GestioneAssi row has a
        /// matching Instance.
        /// </summary>
        public string Scale
        {
            get;
            private set;
        }

        /// <summary>
        /// Derived from the list rather than stored, so it cannot disagree with AxlesWeight.
        /// </summary>
        public int AxleNumber
        {
            get { return AxlesWeight.Count; }
        }

        public string Date
        {
            get;
            private set;
        }

        public string Time
        {
            get;
            private set;
        }

        public DateTime DateTime
        {
            get;
            private set;
        }
        #endregion // Properties

        #region Ctro

        /// <summary>
        /// Itinialize a new instance of the AxleWeighing class
        /// </summary>
        /// <param name="argument">argument</param>
        public AxleWeighing(string argument)
        {
            AxlesWeight = new List<Axle>();
            // The timestamp is taken at parse time. Date uses the current culture's short date
            // pattern "d" and Time its long time pattern "T", so the printed text varies with
            // culture.
            DateTime = DateTime.Now;
            Date = DateTime.ToString("d");
            Time = DateTime.ToString("T");
            
            // Wrapping the fragment in a Data element lets several sibling elements be read as one
            // well-formed document.
            using (Xml xml = new Xml())
            using (XmlReader reader = xml.CreateStringReader("<Data>" + argument + "</Data>"))
            {
                // MoveToContent puts the reader on the Data root, so the loop's first Read steps
                // into its children.
                reader.MoveToContent();
                // Skips forward to the InstanceName element; if the argument has none, the reader
                // hits the end of input without finding it and this loop stops there.
                do { reader.Read(); }
                while (reader.LocalName != "InstanceName" && !reader.EOF);

                // InstanceName
                if (reader.LocalName == "InstanceName")
                {
                    // Read moves to the next node, which the Event check below expects to be the
                    // Event element. Every later step only inspects the current node, so elements
                    // out of this order are not picked up.
                    InstanceName = reader.GetAttribute("Value");
                    reader.Read();
                }

                // Scale Name
                foreach (System.Data.DataRow dr in ConfigurationManager.Instance.GetComponent("GestioneAssi").Rows)
                    if ((string)dr["Instance"] == InstanceName)
                    {
                        // The first matching row wins; with no match Scale stays null.
                        Scale = (string)dr["param_ScaleAlias"];
                        break;
                    }

                // Event
                if (reader.LocalName == "Event")
                {
                    // The Value attribute is matched case-insensitively against the enum names, so
                    // "load" gives LOAD. An unknown or missing value makes Enum.Parse throw, which
                    // aborts the whole construction.
                    Operation = (OperationType)Enum.Parse(typeof(OperationType), reader.GetAttribute("Value"), true);
                    reader.Read();
                }

                // When no Event element was found, Operation keeps its default LOAD, so the axle
                // section is still read.
                if (Operation != OperationType.NO_DATA)
                {
                    // Axles
                    while (reader.LocalName == "Axle")
                    {
                        // Each Axle is built from the reader at the current element. The loop then
                        // advances one node and ends at the first node that is not an Axle.
                        AxlesWeight.Add(new Axle(reader));
                        reader.Read();
                    }

                    // Total
                    if (reader.LocalName == "Total")
                    {
                        Total = reader.GetAttribute("Value");
                        // Skip moves past the whole Total element, including any children, so the
                        // reader lands on the following sibling.
                        reader.Skip();
                    }

                    // Direction
                    if (reader.LocalName == "Direction")
                    {
                        Direction = reader.GetAttribute("Value");
                        if (!string.IsNullOrEmpty(Direction))
                            Direction = Resources.Resource.ResourceManager.GetString(Direction);
                        reader.Skip();
                    }
                }
                xml.Close();
                reader.Close();
            }
        }
        /// <summary>
        /// Rebuilds a record from the archive row with this id. InstanceName, Scale, Date, Time and
        /// DateTime are left unset, and Operation keeps its default LOAD.
        /// </summary>
        public AxleWeighing(int? id)
        {
            Axles item = AxlesDbManager.Manager.Repository.Select(string.Format("WHERE Id = {0}", id));

            AxlesWeight = new List<Axle>();
            // A slot is added only when its weight text is non-empty, and it passes its own slot
            // number as the first argument while list position closes any gap. For example, with
            // slots 1, 2 and 4 filled, the list holds three entries and the slot 4 axle sits at
            // index 2.
            if (!string.IsNullOrEmpty(item.Axle1))
                AxlesWeight.Add(new Axle("1", item.Axle1, getCond(item.OverloadAxle1, item.CondAxle1), item.SpeedAxle1, getOverspeed(item.CondAxle1)));
            if (!string.IsNullOrEmpty(item.Axle2))
                AxlesWeight.Add(new Axle("2", item.Axle2, getCond(item.OverloadAxle2, item.CondAxle2), item.SpeedAxle2, getOverspeed(item.CondAxle2)));
            if (!string.IsNullOrEmpty(item.Axle3))
                AxlesWeight.Add(new Axle("3", item.Axle3, getCond(item.OverloadAxle3, item.CondAxle3), item.SpeedAxle3, getOverspeed(item.CondAxle3)));
            if (!string.IsNullOrEmpty(item.Axle4))
                AxlesWeight.Add(new Axle("4", item.Axle4, getCond(item.OverloadAxle4, item.CondAxle4), item.SpeedAxle4, getOverspeed(item.CondAxle4)));
            if (!string.IsNullOrEmpty(item.Axle5))
                AxlesWeight.Add(new Axle("5", item.Axle5, getCond(item.OverloadAxle5, item.CondAxle5), item.SpeedAxle5, getOverspeed(item.CondAxle5)));
            if (!string.IsNullOrEmpty(item.Axle6))
                AxlesWeight.Add(new Axle("6", item.Axle6, getCond(item.OverloadAxle6, item.CondAxle6), item.SpeedAxle6, getOverspeed(item.CondAxle6)));
            if (!string.IsNullOrEmpty(item.Axle7))
                AxlesWeight.Add(new Axle("7", item.Axle7, getCond(item.OverloadAxle7, item.CondAxle7), item.SpeedAxle7, getOverspeed(item.CondAxle7)));
            if (!string.IsNullOrEmpty(item.Axle8))
                AxlesWeight.Add(new Axle("8", item.Axle8, getCond(item.OverloadAxle8, item.CondAxle8), item.SpeedAxle8, getOverspeed(item.CondAxle8)));
            if (!string.IsNullOrEmpty(item.Axle9))
                AxlesWeight.Add(new Axle("9", item.Axle9, getCond(item.OverloadAxle9, item.CondAxle9), item.SpeedAxle9, getOverspeed(item.CondAxle9)));
            if (!string.IsNullOrEmpty(item.Axle10))
                AxlesWeight.Add(new Axle("10", item.Axle10, getCond(item.OverloadAxle10, item.CondAxle10), item.SpeedAxle10, getOverspeed(item.CondAxle10)));

            // The total is recomputed from the ten slots with GetTotalAxles.
            Total = GetTotalAxles(item);
            Direction = item.Direction;
        }

        /// <summary>
        /// GetTotalAxles
        /// </summary>
        internal static string GetTotalAxles(Axles item)
        {
            // A null row gives an empty total instead of throwing.
            if (item == null)
                return string.Empty;

            // Starts from an empty string and folds the ten slots in with MathStr.Addition in slot
            // order, empty slots included.
            string total = string.Empty;
            total = MathStr.Addition(total, item.Axle1);
            total = MathStr.Addition(total, item.Axle2);
            total = MathStr.Addition(total, item.Axle3);
            total = MathStr.Addition(total, item.Axle4);
            total = MathStr.Addition(total, item.Axle5);
            total = MathStr.Addition(total, item.Axle6);
            total = MathStr.Addition(total, item.Axle7);
            total = MathStr.Addition(total, item.Axle8);
            total = MathStr.Addition(total, item.Axle9);
            total = MathStr.Addition(total, item.Axle10);
            return total;
        }

        /// <summary>
        /// getCond
        /// </summary>
        private Axle.StateType getCond(bool? overload, string condition)
        {
            // Overload wins over low quality: a true flag returns OVERLOAD even if the condition
            // text also reports low quality. A null flag counts as not overloaded.
            if (overload == true)
                return Axle.StateType.OVERLOAD;

            // The condition is matched against the localized low-quality text as a
            // case-insensitive substring, so the stored text is only recognised when it matches
            // the current resource language.
            if (condition != null && condition.IndexOf(Resources.Resource.err_LowQuality, StringComparison.OrdinalIgnoreCase) > -1)
                return Axle.StateType.LOW_QUALITY;

            return Axle.StateType.OK;
        }

        /// <summary>
        /// getOverspeed
        /// </summary>
        private bool getOverspeed(string condition)
        {
            // A null condition means no overspeed; otherwise the localized overspeed text is
            // searched for case-insensitively anywhere in it.
            if (condition == null)
                return false;

            return condition.IndexOf(Resources.Resource.err_Overspeed, StringComparison.OrdinalIgnoreCase) > -1;
        }

        /// <summary>
        /// GetAxlesNumber
        /// </summary>
        internal static int? GetAxlesNumber(Axles item)
        {
            // A null row gives null, which Convert.ToString turns into an empty string in the
            // archive panel.
            if (item == null)
                return null;

            // Counts the same non-empty slots the id constructor turns into axles, so for a given
            // row it equals that record's AxleNumber.
            int axles = 0;
            if (!string.IsNullOrEmpty(item.Axle1))
                axles++;
            if (!string.IsNullOrEmpty(item.Axle2))
                axles++;
            if (!string.IsNullOrEmpty(item.Axle3))
                axles++;
            if (!string.IsNullOrEmpty(item.Axle4))
                axles++;
            if (!string.IsNullOrEmpty(item.Axle5))
                axles++;
            if (!string.IsNullOrEmpty(item.Axle6))
                axles++;
            if (!string.IsNullOrEmpty(item.Axle7))
                axles++;
            if (!string.IsNullOrEmpty(item.Axle8))
                axles++;
            if (!string.IsNullOrEmpty(item.Axle9))
                axles++;
            if (!string.IsNullOrEmpty(item.Axle10))
                axles++;

            return axles;
        }
        #endregion // Ctro
    }
}
