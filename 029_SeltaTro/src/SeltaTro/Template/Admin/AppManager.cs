/*
 * Admin panel that lists the stored applications and offers create, delete, clone and edit actions
 * through its four image buttons. Each action checks the list selection or the new name, calls
 * ZendaliaApplication, and then rebuilds the list with RefreshApplicationList so the display
 * matches what is stored. Exceptions from any action are caught and shown in an error dialog. The
 * list is first filled when the panel's OnShown event fires.
 */
using System;
using System.Windows.Forms;
using System.IO;
using SeltaTro;
using SeltaTro.Controls;
using SeltaTro.Forms;
using SeltaTro.Template.Forms;
using SeltaTro.Template.Styles;
using SeltaTro.Template.Application;

namespace SeltaTro.Template.Admin {
  public partial class AppManager : AdminPanel {

    public AppManager() {
      InitializeComponent();
    }

    /// <summary>
    /// Each entry is a file name with its folder and extension removed: a path ending in Sales.xml
    /// becomes Sales. and then Sales after the dot is trimmed. The startup application is
    /// preselected; if it is not in the list, IndexOf gives -1 and nothing is selected. EndUpdate
    /// sits in finally so the list redraws even when loading fails.
    /// </summary>
    private void RefreshApplicationList() {
      try {
        listBox1.BeginUpdate();
        listBox1.Items.Clear();
        string[] apps = ZendaliaApplication.GetApplications();
        string name, sName;
        foreach (string app in apps) {
          name = Path.GetFileName(app);
          sName = Path.ChangeExtension(name, "").Trim('.');
          listBox1.Items.Add(sName);
        }
        listBox1.SelectedIndex = listBox1.Items.IndexOf(AppPicker.StartApplication);
      } finally {
        listBox1.EndUpdate();
      }
    }

    private void pictureBox1_Click(object sender, EventArgs e) {
      try {
        string NewAppName = string.Empty;
        if (frmDialog.Instance.GetStringValue("Application Name", ref NewAppName) == DialogResult.OK) {
          // The duplicate check is an exact, case-sensitive string match against the names now
          // shown.
          foreach (string fName in listBox1.Items) { if (fName == NewAppName) { ErrorDialog.ShowError(string.Format("There is already an application named '{0}'", NewAppName)); return; } }
          ZendaliaApplication.OpenApplication(NewAppName);
          RefreshApplicationList();
        }
      } catch (Exception ex) {
        ErrorDialog.ShowException(ex);
      }
    }

    private void AppManager_OnShown() {
      RefreshApplicationList();
    }

    private void pictureBox3_Click(object sender, EventArgs e) {
      try {
        if (listBox1.SelectedIndex < 0) { ErrorDialog.ShowError("Please select an application first"); return; }

        string EditAppName = listBox1.Text;
        string message = string.Format("Make a clone of '{0}'?", EditAppName);
        string result = frmDialog.Instance.ShowMessage("Clone Application", message, new string[] { "Yes", "No" });
        // Only the answer No cancels; any other result goes on to the name prompt.
        if (result == "No") return;
        string NewAppName = string.Empty;
        DialogResult r = frmDialog.Instance.GetStringValue("Application Name", ref NewAppName);
        // Cancelling the name prompt or entering nothing skips the clone, but the list is still
        // refreshed below.
        if ((r == DialogResult.OK) && (!string.IsNullOrEmpty(NewAppName))) {
          foreach (string fName in listBox1.Items) { if (fName == NewAppName) { ErrorDialog.ShowError(string.Format("There is already an application named '{0}'", NewAppName)); return; } }
          ZendaliaApplication.CloneApplication(EditAppName, NewAppName);
        }
        RefreshApplicationList();
      } catch (Exception ex) {
        ErrorDialog.ShowException(ex);
      }
    }

    private void pictureBox2_Click(object sender, EventArgs e) {
      try {
        if (listBox1.SelectedIndex < 0) { ErrorDialog.ShowError("Please select an application first"); return; }
        string AppName = listBox1.Text;
        // The startup application cannot be removed through this panel.
        if (AppName == AppPicker.StartApplication) { ErrorDialog.ShowError("You cannot delete the startup application."); return; }
        string message = string.Format("Permanently delete '{0}'?", AppName);

        string result = frmDialog.Instance.ShowMessage("Delete Application", message, new string[] { "Yes", "No" });
        if (result == "No") return;
        ZendaliaApplication.DeleteApplication(AppName);
        RefreshApplicationList();
      } catch (Exception ex) {
        ErrorDialog.ShowException(ex);
      }
    }

    private void pictureBox4_Click(object sender, EventArgs e) {

      try {
        if (listBox1.SelectedIndex < 0) { ErrorDialog.ShowError("Please select an application first"); return; }
        // The selected application is opened before the editor is shown, unless it is the startup
        // one. After the editor closes, the startup application is reopened if another one is
        // open, which leaves the startup application open again.
        if (listBox1.Text != AppPicker.StartApplication)  ZendaliaApplication.OpenApplication( listBox1.Text);

        using (AppEditor dlgPanel = new AppEditor()) {
          dlgPanel.AppName = listBox1.Text;
          PopupDlg.ShowPanel(dlgPanel);
        }
        if (ZendaliaApplication.Name != AppPicker.StartApplication) ZendaliaApplication.OpenApplication(AppPicker.StartApplication);

        RefreshApplicationList();

      } catch (Exception ex) {
        ErrorDialog.ShowException(ex);
      }

    }



  }
}
