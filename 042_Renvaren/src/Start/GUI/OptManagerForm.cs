/*
 * Shows a full-screen options panel for optional cards. Saving swaps it for a message panel,
 * passes the panel's serial expansion to the shared OptManager, then either flushes the registry
 * and closes, or updates the registry, logs, shows a completion message and restarts the system
 * when a reboot is required.
 */
using System;
using System.Windows.Forms;
using Start.GUI.Panel;

namespace Start.GUI {
    public partial class OptManagerForm : Form {
        public OptManagerForm() {
            InitializeComponent();
            // Runs after InitializeComponent so it replaces the 640x480 designer size with the
            // primary screen's working area.
            this.Bounds = Screen.PrimaryScreen.WorkingArea;
            
            this.pPnlMsg.Title = StartResourceManager.Instance.GetString("Tool");
            this.pPnlOpt.Title = StartResourceManager.Instance.GetString("Tool");
            this.pPnlOpt.Visible = true;
            this.pPnlMsg.Visible = false;
            this.pBtnBack.Text = StartResourceManager.Instance.GetString("Back");
            this.pBtnSave.Text = StartResourceManager.Instance.GetString("Save");
        }

        private void pBtnNext_Click(object sender, Renvaren.UIElements.UIMouseEventArgs e) {
            pBtnSave.Visible = false;
            this.pPnlOpt.Visible = false;
            this.pPnlMsg.Visible = true;
            this.pPnlMsg.Message = StartResourceManager.Instance.GetString("Opt_install");
            // Repaints now, because the work below runs on the UI thread before the handler
            // returns.
            this.Refresh();

            try {
                OptManager.Instance.SetSerialExpansion(this.pPnlOpt.SerialExpansion);

                // UpdateRegistry and the restart happen only on the reboot path.
                if (!OptManager.Instance.RebootRequired()) {
                    Start.Program.RegistryFlush();
                    this.Close();
                } else {
                    OptManager.Instance.UpdateRegistry();
                    ConfigurationLogger.WriteLog("Optional cards installation", false);
                    this.pPnlMsg.ForceCompleteView();
                    this.pPnlMsg.Message = StartResourceManager.Instance.GetString("Opt_ok");
                    this.Refresh();
                    Start.Program.RegistryFlush();
                    ProcessManager.restartSystem();
                }
            } catch (Exception a) {
                ApplicationLogger.WriteLog("Optional cards installation failed: " + a.Message);
                // The localized prefix is joined directly to the exception message.
                this.pPnlMsg.Message = StartResourceManager.Instance.GetString("Opt_err") + a.Message;
                this.Refresh();
                this.Close();
            } finally {
                // Runs on every path, including after Close.
                pBtnSave.Visible = true;
            }
        }

        private void pBtnBack_Click(object sender, Renvaren.UIElements.UIMouseEventArgs e) {
            this.Close();
        }
    }
}
