/*
 * An admin panel edits how printer status is emailed: two on/off flags, a recipient list and a
 * device name. All four are kept in the "PrinterStatusEmail" section of Utility.LocalSettings,
 * behind static properties that other code can read. Each getter reads the settings again on every
 * access. OnShown loads the stored values into the switches, list box and edit box. Add and Remove
 * change only the list box, and OnSave writes every control back to the settings. The test button
 * mails the current list box contents, so unsaved changes are used.
 */
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Forms;
using System.Drawing;
using SeltaTro.Controls;
using SeltaTro.Forms;
using System.Resources;
using SeltaTro.Template.Forms;
using SeltaTro.Garvevo;
using SeltaTro.Serial;

namespace SeltaTro.Serial
{
    public partial class PrinterStatusEmail : AdminPanel
    {
        /// <summary>
        /// True when nothing is stored. Only OnSave writes it, through the private setter.
        /// </summary>
        public static bool EmailPaperLow
        {
            get { return Utility.LocalSettings.ReadBool("PrinterStatusEmail", "EmailPaperLow", true); }
            private set { Utility.LocalSettings.WriteBool("PrinterStatusEmail", "EmailPaperLow", value); }
        }

        public static bool EmailPaperOut
        {
            get { return Utility.LocalSettings.ReadBool("PrinterStatusEmail", "EmailPaperOut", true); }
            private set { Utility.LocalSettings.WriteBool("PrinterStatusEmail", "EmailPaperOut", value); }
        }

        /// <summary>
        /// Stored as one string joined by '|'. An empty or missing value gives an empty list. An
        /// address that contains '|' is read back as two entries.
        /// </summary>
        public static List<string> EmailList
        {
            get
            {
                List<string> lst = new List<string>();
                string data = Utility.LocalSettings.ReadString("PrinterStatusEmail", "SendTo", string.Empty);

                if (!string.IsNullOrEmpty(data))
                {
                    string[] parts = data.Split(new char[] { '|' });

                    foreach (string s in parts)
                        lst.Add(s);
                }

                return lst;
            }
            private set
            {
                string data = string.Empty;
                if (value.Count > 0)
                {
                    foreach (string s in value)
                    {
                        // Each entry gets a leading '|'. For ["a@x", "b@y"] this builds
                        // "|a@x|b@y".
                        data += "|" + s;
                    }

                    // Drops the first '|', giving "a@x|b@y". This runs only when the list is
                    // non-empty, so an empty list stores an empty string.
                    data = data.Substring(1, data.Length - 1);
                }

                Utility.LocalSettings.WriteString("PrinterStatusEmail", "SendTo", data);
            }
        }

               public static string DeviceName
        {
            // This default is returned when no name has been saved.
            get { return Utility.LocalSettings.ReadString("PrinterStatusEmail", "DeviceName", "2050"); }
            private set { Utility.LocalSettings.WriteString("PrinterStatusEmail", "DeviceName", value); }
        }

        /// <summary>
        /// Callback registered in the constructor that opens the mail server settings; the item
        /// argument is not read.
        /// </summary>
        private void diade_ExecuteAction(AdminPageItem item)
        {
            ScaleManager.ShowEmailSettings();
        }

        public PrinterStatusEmail()
        {
            InitializeComponent();

            // The shortcut to the mail server settings is only registered on the device (Windows
            // CE, or this build with its stand-ins).
            if (Environment.OSVersion.Platform != PlatformID.Win32NT)
            {
                // Adds a "Server" entry under the "E-Mail" group that calls diade_ExecuteAction.
                AdminDialog.RegisterCallback("E-Mail", "Server", AdminGroup.Both, null, diade_ExecuteAction);

            }
        }

        private void btnTest_Click(object sender, EventArgs e)
        {
            try
            {
                List<string> lst = new List<string>();

                // Takes the recipients from the list box, not from EmailList, so added or removed
                // entries take effect before saving.
                foreach (string s in listBoxEmailTo.Items)
                    lst.Add(s);

                // Any failure in sending or showing the message goes to ErrorDialog.
                ScaleManager.SendMail(lst, "Test", "This is a test", null);
                frmDialog.Instance.ShowMessage("Email Sent",
                                     "The test e-mail has been sent to the listed recipients.");
            }
            catch (Exception ex)
            {
                ErrorDialog.ShowException(ex);
            }
        }

        private void btnRemove_Click(object sender, EventArgs e)
        {
            try
            {
                // The removal runs only when the dialog returns exactly "YES". Any exception is
                // written to the trace only.
                if (frmDialog.Instance.ShowMessage("Confirm",
                    "Are You Sure You Want To Remove Selected From Getting Emails?", new string[] {"YES", "NO"}) == "YES")
                {
                    listBoxEmailTo.Items.RemoveAt(listBoxEmailTo.SelectedIndex);

                    frmDialog.Instance.ShowMessage("Deleted...",
                                                   "Email(s) Successfully Deleted");
                }
            }
            catch (Exception ex)
            {
                System.Diagnostics.Trace.WriteLine(ex.Message);
            }
        }

        private void btnAdd_Click(object sender, EventArgs e)
        {
            try
            {
                string newEmail = string.Empty;
                // Cancel leaves the list untouched.
                if (frmDialog.Instance.GetStringValue("Enter Email Address", ref newEmail) == DialogResult.Cancel)
                {
                    return;
                }

                // Empty input is ignored. No duplicate check is made, so an address entered twice
                // is listed and saved twice.
                if (!string.IsNullOrEmpty(newEmail))
                {
                    listBoxEmailTo.Items.Add(newEmail);

                    frmDialog.Instance.ShowMessage("Added...",
                                                      "Email Successfully Added To Database");
                }
            }
            catch (Exception ex)
            {
                System.Diagnostics.Trace.WriteLine(ex.Message);
            }
        }

        void PrinterStatusEmail_OnShown()
        {
            try
            {
                // Each switch gets both its state and its colour: green for ON, red for OFF.
                if(EmailPaperLow)
                {
                    switchPaperLow.State = SeltaTro.Controls.SlideSwitch.SwitchState.ON;
                    switchPaperLow.ButtonColor = Color.Green;
                }
                else
                {
                    switchPaperLow.State = SeltaTro.Controls.SlideSwitch.SwitchState.OFF;
                    switchPaperLow.ButtonColor = Color.Red;
                }

                if(EmailPaperOut)
                {
                    SwitchPaperOut.State = SeltaTro.Controls.SlideSwitch.SwitchState.ON;
                    SwitchPaperOut.ButtonColor = Color.Green;
                }
                else
                {
                    SwitchPaperOut.State = SeltaTro.Controls.SlideSwitch.SwitchState.OFF;
                    SwitchPaperOut.ButtonColor = Color.Red;
                }

                // The list box is replaced only when at least one address is stored. With none
                // stored, its current items stay.
                if(EmailList.Count > 0)
                {
                    listBoxEmailTo.Items.Clear();
                    foreach (string s in EmailList)
                        listBoxEmailTo.Items.Add(s);
                }

                editBoxname.Text = DeviceName;

            }
            catch (Exception ex)
            {
                System.Diagnostics.Trace.WriteLine(ex.Message);
            }

        }

        /// <summary>
        /// Saves what the controls currently show, overwriting all four settings. The list order in
        /// the list box becomes the stored order.
        /// </summary>
        void PrinterStatusEmail_OnSave()
        {
            DeviceName = editBoxname.Text;

            EmailPaperLow = switchPaperLow.State == SeltaTro.Controls.SlideSwitch.SwitchState.ON;
            EmailPaperOut = SwitchPaperOut.State == SeltaTro.Controls.SlideSwitch.SwitchState.ON;

            List<string> lst = new List<string>();
            foreach (string s in listBoxEmailTo.Items)
                lst.Add(s);

            EmailList = lst;
        }
    }
}
