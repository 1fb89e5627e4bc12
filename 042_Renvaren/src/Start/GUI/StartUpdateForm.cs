/*
 * Full-screen two-step update screen. It opens on the update panel with localized texts. The first
 * Next press hides both buttons, swaps in the message panel and runs the update, which reports
 * progress to that panel. Afterwards only Next is shown again, and pressing it closes the form.
 * Back closes the form whenever it is visible.
 */
using System;

using System.Data;
using System.Windows.Forms;

using Renvaren.UIElements;
using Renvaren.UIElements.Controls;

using Start.GUI.Panel;
using Ionic.Zip;



namespace Start.GUI
{
    public sealed partial class StartUpdateForm : Form
    {
        #region Public Methods

        public StartUpdateForm()
        {
            InitializeComponent();

            // Fills the primary screen's working area, replacing the designer's 640x480 size.
            this.Bounds = Screen.PrimaryScreen.WorkingArea;

            this.pPnlUpdate.Visible = true;
            this.pPnlUpdate.Title = StartResourceManager.Instance.GetString("StartUpdate");
            this.pPnlUpdate.DetailText = StartResourceManager.Instance.GetString("Warning");

            this.pPnlMsg.Visible = false;
            this.pPnlMsg.Title = StartResourceManager.Instance.GetString("StartUpdate");

            this.pBtnBack.Text = StartResourceManager.Instance.GetString("Back");
            this.pBtnNext.Text = StartResourceManager.Instance.GetString("Next");

            Refresh();
        }
       
        #endregion

        #region Private Event Handling

        private void pBtnBack_Click(object sender, UIMouseEventArgs e)
        {
            Close();
        }

        private void pBtnNext_Click(object sender, UIMouseEventArgs e)
        {
            // Back is hidden only once an update attempt has run, so its visibility marks which
            // step the form is on.
            if (!this.pBtnBack.Visible)
            {
                Close();
                return;
            }

            this.pBtnNext.Visible = false;
            this.pBtnBack.Visible = false;
            this.pPnlUpdate.Visible = false;
            this.pPnlMsg.Visible = true;
            this.pPnlMsg.Message = StartResourceManager.Instance.GetString("StartUpdate_progress");
            // Repaints so the progress message appears before the update call runs on the UI
            // thread.
            Refresh();

            try
            {
                ConfigurationLogger.WriteLog("Start_update", true);

                UpdateManager.UpdateStart(this.pPnlUpdate.GetFileName(), pPnlMsg.ProgressDelegate);
                pPnlMsg.ForceCompleteView();
            }
            catch (Exception ex)
            {
                this.pPnlMsg.Message = StartResourceManager.Instance.GetString("StartUpdate_err") + "\n" + ex.Message;
                ApplicationLogger.WriteLog("Start_update error: " + ex.Message);
            }
            finally
            {
                // Next returns after both success and failure while Back stays hidden, so the next
                // press takes the close path.
                this.pBtnNext.Visible = true;
            }
        }

        #endregion
    }
}
