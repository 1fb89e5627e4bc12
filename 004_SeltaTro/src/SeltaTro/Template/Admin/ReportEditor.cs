/*
 * Edits a report's definition and its daily mail schedule as FieldsPanel fields bound to
 * properties. The Table picker lists every [Tables] row by name, plus a "(SQL)" entry whose value
 * is Guid.Empty. When Schedule is set, it copies the non-null Time, SendTo and Enabled of a
 * [Schedule] row into the schedule properties, and the fields then show them.
 */
using System;
using System.Data;
using SeltaTro.Controls;
using SeltaTro.Template.Application;

namespace SeltaTro.Template.Admin
{
    /// <summary>A report: its name, the table (or SQL) it reads, its filter, and when and to whom it is mailed.</summary>
    public class ReportEditor : FieldsPanel
    {
        /// <summary>
        /// Holds the row last given to Schedule; edits go to the properties, not to this row.
        /// </summary>
        DataRow _Schedule;

        public ReportEditor()
        {
            Caption = "Report";
            // Default time before any schedule row is set: midnight today, shown as 00:00.
            ScheduleTime = DateTime.Today;
            AddField("Name", () => Report, v => Report = v);
            // Values travel as Guid strings and are parsed back with new Guid, so text not in Guid
            // form throws.
            AddField("Table", () => TableId.ToString(), v => TableId = new Guid(v), false, false, () =>
            {
                DataTable t = new DataTable("Tables");
                t.Columns.Add("Caption", typeof(string));
                t.Columns.Add("Value", typeof(string));
                t.Rows.Add("(SQL)", Guid.Empty.ToString());
                foreach (DataRow row in ZendaliaApplication.Session.GetRecords("SELECT * FROM [Tables] ORDER BY [Name]").Rows)
                    t.Rows.Add(row["Name"].ToString(), row["Oid"].ToString());
                return t;
            });
            AddField("Filter", () => Filter, v => Filter = v);
            AddField("SQL", () => SQL, v => SQL = v);
            // Stored as text: only the exact "YES" sets ScheduleReport, and anything else clears
            // it.
            AddField("Mail Daily", () => ScheduleReport ? "YES" : "NO", v => ScheduleReport = v == "YES", false, false, () =>
            {
                DataTable t = new DataTable("YesNo");
                t.Columns.Add("Caption", typeof(string));
                t.Columns.Add("Value", typeof(string));
                t.Rows.Add("YES", "YES");
                t.Rows.Add("NO", "NO");
                return t;
            });
            // The text is parsed as a TimeSpan and added to today's date, so "14:30" gives today
            // at 14:30; only the time of day is shown back.
            AddField("At (HH:mm)", () => ScheduleTime.ToString("HH:mm"), v => ScheduleTime = DateTime.Today + TimeSpan.Parse(v));
            AddField("Send To", () => SendTo, v => SendTo = v);
        }

        public string Report { get; set; }
        public Guid TableId { get; set; }
        public string Filter { get; set; }
        public string SQL { get; set; }
        public string SendTo { get; set; } = string.Empty;
        public DateTime ScheduleTime { get; set; }
        public bool ScheduleReport { get; set; }

        /// <summary>The report's [Schedule] row, if it has one; its values are shown for editing.</summary>
        public DataRow Schedule
        {
            get { return _Schedule; }
            set
            {
                _Schedule = value;
                // Null clears the stored row but leaves the properties as they were.
                if (value == null) return;
                // Each column is copied only when not null, so a missing value keeps the current
                // property.
                if (!value.IsNull("Time")) ScheduleTime = (DateTime)value["Time"];
                if (!value.IsNull("SendTo")) SendTo = value["SendTo"].ToString();
                if (!value.IsNull("Enabled")) ScheduleReport = (bool)value["Enabled"];
            }
        }
    }
}
