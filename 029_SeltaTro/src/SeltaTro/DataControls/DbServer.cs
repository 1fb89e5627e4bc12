/*
 * Admin panel that edits the database server's enabled flag and port, which are kept in local
 * settings under "Database". When shown, it loads the stored values into its controls and shows
 * this machine's IPv4 address. Saving writes the controls back to settings. The port is edited
 * through a numeric dialog opened from the port button, whose text holds the current value between
 * show and save.
 */
using System;
using System.Windows.Forms;
using System.Net.Sockets;
using System.Net;

namespace SeltaTro.DataControls
{
    public partial class DbServer : SeltaTro.Controls.AdminPanel
    {
        public DbServer()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Raised when the panel is shown; refreshes the controls from stored settings so unsaved
        /// edits from an earlier showing are discarded.
        /// </summary>
        private void DbServer_OnShown()
        {
            btnPort.Text = DbServer.ServerPort.ToString();
            checkBox1.Checked = DbServer.ServerEnabled;

            // Picks the first IPv4 address the host resolves to; if none is found, the label keeps
            // whatever text it already had.
            IPHostEntry ipEntry = Dns.GetHostEntry(Dns.GetHostName());
            foreach (IPAddress ip in ipEntry.AddressList)
            {
                if (ip.AddressFamily == AddressFamily.InterNetwork)
                {
                    label3D2.Text = ip.ToString();
                    break;
                }
            }

        }

        private void DbServer_OnSave()
        {
            DbServer.ServerEnabled = checkBox1.Checked;
            // The button text is the only copy of the edited port, so it is parsed back here; a
            // non-integer text makes Convert.ToInt32 throw.
            DbServer.ServerPort = Convert.ToInt32(btnPort.Text);
        }

        public override string GetHelp()
        {
            return "The Data Server allows you to share a database with a computer " +
                "or other scale indicator. You will need to enter the IP address and port of the " +
                "data server into the remote's Database settings as the Server and Port respectively. " +
                "You must reboot the scale if you change these settings.";
        }

        private void btnPort_Click(object sender, EventArgs e)
        {
            try
            {
                // The dialog works on a double passed by ref, so the current text is parsed first;
                // a parse failure goes to the catch and is shown as an error.
                double port = Convert.ToDouble(btnPort.Text);

                if (SeltaTro.Template.Forms.frmDialog.Instance.GetNumericValue("Port", ref port) == DialogResult.OK)
                {
                    // The text changes only when the dialog returns OK; cancelling keeps the
                    // previous port.
                    btnPort.Text = port.ToString(); 
                }
            }
            catch (Exception ex)
            {
                SeltaTro.Forms.ErrorDialog.ShowException(ex);
            }
        }

    }
}
