/*
 * Shows the applications returned by ZendaliaApplication.GetApplications in a list box and lets
 * the user add, clone, delete or edit them through four image buttons wired up in the designer.
 * Each action reads the selection from the list box, asks or confirms through frmDialog, calls
 * ZendaliaApplication, and then rebuilds the list with RefreshApplicationList, which also
 * reselects the startup application named by AppPicker.StartApplication. Exceptions in any handler
 * are caught and shown in an ErrorDialog instead of being passed on. Editing opens the chosen
 * application for the editor and afterwards reopens the startup one.
 */
using System;
using System.Drawing.Drawing2D;
using System.IO;
using System.Windows.Forms;
using SeltaTro.Utility;

namespace SeltaTro.Template.Admin
{
    public partial class AppManager : SeltaTro.Controls.AdminPanel
    {
        public AppManager()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Rebuilds the list from scratch. BeginUpdate and EndUpdate sit in try/finally, so
        /// redrawing stays suspended while items are replaced and resumes even if GetApplications
        /// throws.
        /// </summary>
        void RefreshApplicationList()
        {
            try
            {
                listBox1.BeginUpdate();
                listBox1.Items.Clear();

                string[] appFiles = Application.ZendaliaApplication.GetApplications();
                string fname, appName;

                foreach (string app in appFiles)
                {
                    // ChangeExtension with an empty extension keeps the final dot, and Trim then
                    // strips dots from both ends, so a file 'Demo.ext' becomes 'Demo.' and then
                    // 'Demo'.
                    fname = Path.ChangeExtension(Path.GetFileName(app), "");
                    appName = fname.Trim(new char[] { '.' });
                    listBox1.Items.Add(appName);
                }
                // IndexOf returns -1 when the startup application is not in the list, and setting
                // that leaves nothing selected.
                listBox1.SelectedIndex = listBox1.Items.IndexOf(AppPicker.StartApplication);
            }
            finally { listBox1.EndUpdate(); }
        }

        private void pictureBox1_Click(object sender, EventArgs e)
        {
            //Add New App
            try
            {
                string appName = string.Empty;
                // The duplicate check is an exact, case-sensitive comparison against the names
                // currently shown in the list.
                if (Forms.frmDialog.Instance.GetStringValue("Application Name", ref appName) == DialogResult.OK) 
                {
                    foreach (string name in listBox1.Items)
                    {
                        if (name == appName)
                        {
                            SeltaTro.Forms.ErrorDialog.ShowError(string.Format("There is already an application named '{0}'", appName));
                            return;
                        }
                    }
                   
                    // Adding is done by calling OpenApplication with the new name, and the list is
                    // rebuilt afterwards so the new entry shows up.
                    Application.ZendaliaApplication.OpenApplication(appName);
                    RefreshApplicationList();
                }
            }
            catch (Exception ex) { SeltaTro.Forms.ErrorDialog.ShowException(ex); }
        }

        private void AppManager_OnShown()
        {
            RefreshApplicationList();
        }

        private void pictureBox3_Click(object sender, EventArgs e)
        {
            //clone
            try
            {
                // Clone, delete and edit all need a selection, and listBox1.Text then holds the
                // selected name.
                if (listBox1.SelectedIndex < 0)
                {
                    SeltaTro.Forms.ErrorDialog.ShowError("Please select an application first");
                    return;
                }

                string baseName = listBox1.Text;
                string msg = string.Format("Make a clone of '{0}'?", baseName);
                // Only an answer of exactly "No" cancels, so any other result from ShowMessage
                // goes on to the name prompt.
                if (Forms.frmDialog.Instance.ShowMessage("Clone Application", msg,
                    new string[] { "Yes", "No" }) == "No") return;

                string newAppName = string.Empty;
                // An empty name or a cancelled dialog skips the clone, but control still falls
                // through to the refresh below.
                if (Forms.frmDialog.Instance.GetStringValue("Application Name", ref newAppName) == DialogResult.OK 
                    && !string.IsNullOrEmpty(newAppName))
                {
                    foreach (string name in listBox1.Items)
                    {
                        if (name == newAppName)
                        {
                            SeltaTro.Forms.ErrorDialog.ShowError(string.Format("There is already an application named '{0}'", newAppName));
                            return;
                        }
                    }
                    Application.ZendaliaApplication.CloneApplication(baseName, newAppName);
                }

                RefreshApplicationList();
            }
            catch (Exception ex) { SeltaTro.Forms.ErrorDialog.ShowException(ex); }
        }

        private void pictureBox2_Click(object sender, EventArgs e)
        {
            //delete
            try
            {
                if (listBox1.SelectedIndex < 0)
                {
                    SeltaTro.Forms.ErrorDialog.ShowError("Please select an application first");
                    return;
                }

                string name = listBox1.Text;
                // The application stored as the startup one cannot be deleted from this panel.
                if (name == AppPicker.StartApplication)
                {
                    SeltaTro.Forms.ErrorDialog.ShowError("You cannot delete the startup application.");
                    return;
                }
                string msg = string.Format("Permanently delete '{0}'?", name);
                // As with cloning, only an exact "No" stops the deletion.
                if (Forms.frmDialog.Instance.ShowMessage("Delete Application", msg, 
                    new string[] { "Yes", "No" }) == "No") return;

                Application.ZendaliaApplication.DeleteApplication(name);
                RefreshApplicationList();
            }
            catch (Exception ex) { SeltaTro.Forms.ErrorDialog.ShowException(ex); }
        }

        private void pictureBox4_Click(object sender, EventArgs e)
        {
            //Edit
            try
            {
                if (listBox1.SelectedIndex < 0)
                {
                    SeltaTro.Forms.ErrorDialog.ShowError("Please select an application first");
                    return;
                }
                // Opening is skipped when the selection is the startup application, which this
                // handler reopens at the end of every edit anyway.
                if (listBox1.Text != AppPicker.StartApplication)
                    Application.ZendaliaApplication.OpenApplication(listBox1.Text);

                // The editor is disposed once ShowPanel returns.
                using (AppEditor appEdit = new AppEditor())
                {
                    appEdit.AppName = listBox1.Text;
                    SeltaTro.Forms.PopupDlg.ShowPanel(appEdit);
                }

                // If the edit left a different application open, the startup one is opened again
                // before the list is refreshed.
                if (Application.ZendaliaApplication.Name != AppPicker.StartApplication)
                    Application.ZendaliaApplication.OpenApplication(AppPicker.StartApplication);

                RefreshApplicationList();
            }
            catch (Exception ex) { SeltaTro.Forms.ErrorDialog.ShowException(ex); }
        }
    }
}
