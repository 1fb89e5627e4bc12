/*
 * Mails scheduled reports from a timer that ticks every minute while started. RunDue reads the
 * enabled [Schedule] rows of the repository session and works out today's due moment from each
 * row's time of day. It sends a row at most once per due moment, remembering the send time by Oid
 * in lastRun. Send exports the report to a CSV in the Reports folder under
 * ScaleManager.ExternFolder and mails it if the file exists.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Diagnostics;
using System.IO;
using System.Windows.Forms;
using SeltaTro.Garvevo;

namespace SeltaTro.Template.Application
{
    /// <summary>
    /// Sends the scheduled reports: once a minute, every enabled [Schedule] row of the repository
    /// whose time of day has come is exported to \FlashDisk\Extern\Reports and mailed to SendTo,
    /// once a day.
    /// </summary>
    public static class Scheduler
    {
        /// <summary>
        /// A Windows Forms timer raises Tick through the message loop, so RunDue runs on the UI
        /// thread and never overlaps itself.
        /// </summary>
        static readonly Timer timer = new Timer { Interval = 60000 };
        /// <summary>
        /// Holds the last send time per schedule Oid, in memory only, so after a restart a row
        /// already past its time is sent again.
        /// </summary>
        static readonly Dictionary<Guid, DateTime> lastRun = new Dictionary<Guid, DateTime>();

        static Scheduler()
        {
            timer.Tick += delegate { RunDue(DateTime.Now); };
        }

        public static void Start()
        {
            timer.Enabled = true;
        }

        public static void Stop()
        {
            timer.Enabled = false;
        }

        public static void RunDue(DateTime Now)
        {
            try
            {
                using (DataTable schedule = ZendaliaApplication.Repository.session.GetRecords("SELECT * FROM [Schedule] WHERE [Enabled]=@Param1", true))
                    foreach (DataRow row in schedule.Rows)
                    {
                        Guid oid = (Guid)row["Oid"];
                        // For a row at 07:30 checked at 08:00, due is 07:30 that day; on the next
                        // day due moves on, so the previous lastRun falls before it and the row
                        // sends again.
                        DateTime due = Now.Date + ((DateTime)row["Time"]).TimeOfDay;
                        DateTime last;
                        if (Now < due || (lastRun.TryGetValue(oid, out last) && last >= due)) continue;
                        // Recorded before sending, so a failed send is not retried for that due
                        // moment; an exception in Send also ends this tick's loop, and the
                        // remaining rows wait for the next tick.
                        lastRun[oid] = Now;
                        Send((Guid)row["Report"], row["SendTo"].ToString(), Now);
                    }
            }
            catch (Exception ex)
            {
                // Errors are only traced, so the timer keeps running.
                Trace.WriteLine(ex.ToString());
            }
        }

        static void Send(Guid Report, string SendTo, DateTime Now)
        {
            DataRow report = ZendaliaApplication.Session.FindRecord("Reports", "Oid", Report);
            // Nothing is exported for an unknown report or an empty address.
            if (report == null || string.IsNullOrEmpty(SendTo)) return;
            string folder = Path.Combine(ScaleManager.ExternFolder, "Reports");
            Directory.CreateDirectory(folder);
            // The name is the report name and the time with a .csv extension; hh is the 12-hour
            // clock, so 14:05 gives a time part of 0205.
            string path = Path.Combine(folder, Path.ChangeExtension(string.Format("{0} {1:MMddyyyy-hhmm}", report["Name"], Now), ".csv"));
            Reports.Exporter.SilentExport(report, path);
            // Mails only when the export produced the file.
            if (File.Exists(path))
                ScaleManager.SendMail(SendTo, report["Name"].ToString(), "See attached.", new List<string> { path });
        }
    }
}
