/*
 * Provides an admin panel for the automatic restart setting: an on/off flag and a time of day
 * entered in 12-hour form. Both values are stored through LocalSettings under the "Restarter"
 * section. OnShown loads the stored values into the buttons, the click handlers edit the button
 * texts, and OnSave converts the texts back to a 24-hour DateTime and writes it.
 */
using System;
using System.Windows.Forms;
using SeltaTro.Controls;

namespace SeltaTro.Admin
{
    public partial class AutoRestart : AdminPanel
    {
        private Label3D label3D2;
        private Button btnHour;
        private Label3D label3D1;
        private Button btnEnabled;
        private Label3D label3D3;
        private Button btnMinute;
        private Label3D label3D4;
        private Button btnAMPM;
        public AutoRestart()
        {
            InitializeComponent();
        }

        public static bool RestartEnabled
        {
            get { return SeltaTro.Utility.LocalSettings.ReadBool("Enabled", "Restarter", false); }
            set { SeltaTro.Utility.LocalSettings.WriteBool("Enabled", "Restarter", value); }
        }

        public static DateTime Time
        {
            // Falls back to the current time when no time has been stored yet.
            get { return SeltaTro.Utility.LocalSettings.ReadDateTime("Time", "Restarter", DateTime.Now); }
            set { SeltaTro.Utility.LocalSettings.WriteDateTime("Time", "Restarter", value); }
        }

        private void btnAMPM_Click(object sender, EventArgs e)
        {
            if (btnAMPM.Text == "AM")
                btnAMPM.Text = "PM";
            else
                btnAMPM.Text = "AM";
        }

        private void btnMinute_Click(object sender, EventArgs e)
        {
            try
            {
                // Text that is not a number makes Convert throw, and the catch shows that error in
                // the error dialog. A value outside 0–59 is ignored and the old text stays.
                double value = Convert.ToDouble(btnMinute.Text);
                if (Template.Forms.frmDialog.Instance.GetNumericValue("Minute", ref value) == DialogResult.OK)
                {
                    if (value < 0 || value > 59)
                        return;
                    btnMinute.Text = string.Format("{0}", value);
                }
            }
            catch (Exception ex)
            {
                SeltaTro.Forms.ErrorDialog.ShowException(ex);
            }
        }

        private void btnHour_Click(object sender, EventArgs e)
        {
            try
            {
                double value = Convert.ToDouble(btnHour.Text);
                if (Template.Forms.frmDialog.Instance.GetNumericValue("Hour", ref value) == DialogResult.OK)
                {
                    // Only hours 1–12 are accepted, because the AM/PM button carries the half of
                    // the day.
                    if (value < 1 || value > 12)
                        return;
                    btnHour.Text = string.Format("{0}", value);
                }
            }
            catch (Exception ex)
            {
                SeltaTro.Forms.ErrorDialog.ShowException(ex);
            }
        }

        private void btnEnabled_Click(object sender, EventArgs e)
        {
            if (btnEnabled.Text == "ON")
                btnEnabled.Text = "OFF";
            else
                btnEnabled.Text = "ON";
        }

        private void AutoRestart_OnSave()
        {
            RestartEnabled = btnEnabled.Text == "ON";
            // Keeps the stored date and replaces only the hour and minute, with seconds set to
            // zero.
            DateTime dt = Time;
            int hour = Convert.ToInt32(btnHour.Text);
            int minute = Convert.ToInt32(btnMinute.Text);
            // Converts to 24-hour form: 3 PM becomes 15, 12 PM stays 12, and 12 AM becomes 0.
            if (btnAMPM.Text == "PM" && hour < 12)
                hour += 12;
            else if (btnAMPM.Text == "AM" && hour == 12)
                hour = 0;
            Time = new DateTime(dt.Year, dt.Month, dt.Day, hour, minute, 0);
        }

        private void AutoRestart_OnShown()
        {
            if (RestartEnabled)
                btnEnabled.Text = "ON";
            else btnEnabled.Text = "OFF";
            // Reverses the save conversion: 15 is shown as 3 and 0 is shown as 12. The "tt" format
            // below supplies the AM/PM designator.
            int dtHour = Time.Hour;
            if (dtHour > 12)
            {
                dtHour -= 12;
            }
            else if (dtHour == 0)
            {
                dtHour = 12;
            }
            btnHour.Text = dtHour.ToString();
            btnMinute.Text = Time.Minute.ToString();
            btnAMPM.Text = Time.ToString("tt");
        }
    }
}
