/*
 * A full-screen wizard that walks the user through a software update: an optional backup of chosen
 * items, an optional deletion of customized elements, the choice and check of an update archive,
 * the update itself, an optional restore from the backup and an optional follow-up step run from
 * the same archive. The Back and Next handlers switch on the single field pStatusUpdate, and each
 * step method sets the next state when it finishes. All content panels share one grid cell, so the
 * ShowPnl helpers hide every panel but one. Two values pass between steps: backupFileName, written
 * by the backup and read by the restore, and startVersion, written by the update and compared with
 * the running assembly to decide whether to offer the final step.
 */
using System;
using System.ComponentModel;
using System.IO;
using System.Reflection;
using System.Windows.Forms;
using System.Xml;
using Ionic.Zip;
using Renvaren.Controls.MessageBox;
using Renvaren.Drawing;
using Renvaren.UIElements;
using Renvaren.UIElements.Controls;
using Start.GUI.Panel;
using Start.TaskManager;

namespace Start.GUI
{
	public class UpdateForm : Form
    {
		#region Variabili
		
		/// <summary>
		/// Wizard states read by both button handlers; a state with no case in a handler makes that
		/// button do nothing.
		/// </summary>
		private enum ProcedureStatus
        {
            BackupRequest,
            Backup,
            Restore,
            RestoreRequest,
            Update,
            UpdateEnd,
            Updating,
            UpdateStart,
            ClearCustomized,
            UpdateStartProgramRequest,
            UpdateStartProgram,
            End
        }

        /// <summary>
        /// Current wizard step; set by the step methods, never by the panels.
        /// </summary>
        ProcedureStatus pStatusUpdate;
        /// <summary>
        /// Name and version read from the chosen archive by checkSoftware; they are stored before
        /// validation so the progress message in Updating can show them.
        /// </summary>
        string pNewName;
        string pNewVersion;
        /// <summary>
        /// Output of BackupCreation, passed to BackupRestore later; it stays unset when no backup
        /// ran.
        /// </summary>
        string backupFileName;
        /// <summary>
        /// Set only when BackupCreation returns without throwing; at UpdateEnd it decides whether
        /// the restore question is asked.
        /// </summary>
        bool pBackupExecuted;
        /// <summary>
        /// Output of UpdateManager.Update; ToUpdateStartProgramRequest compares it with the running
        /// assembly's version.
        /// </summary>
        Version startVersion;

		private IContainer components;
        private UIGridPanel uiGridPanel1;
        private UIGridPanel uiGridPanel2;
        private UIButton pBtnBack;
        private UIButton pBtnNext;
        private UIUpdatePanel pPnlUpdate;   //< Pannello per la scelta del file di aggiornamento.
        private UIYesNoPanel pPnlYesNo;     //< Pannello per la domanda di backup.
        private UIBackupPanel pPnlBkp;      //< Pannello per la selezione dello storage device su cui fare il backup pre-aggiornamento.
        private UIRestoreTmpPanel pPnlRestore;  //< Pannello per la scelta delle modifiche da ripristinare dopo l'aggiornamento.
        private UIClearCustomizedPanel pClearCustomizedPanel;   //< Pannello per la cancellazione dei file e directory customizzate.
        private UIElementPanelControl uiElementPanelControl1;   //< Contenitore dei pannelli.
        private UIMessagePanel pPnlMsg;			//< pannello dei messaggi di warnings e degli errori di aggiornamento.

        #endregion

		#region Costruttore
		/// <summary>
		/// Sizes the form to the primary screen's working area, sets all titles and button texts
		/// from resources, then enters the first step; InitializeComponent must run first because
		/// it creates every panel used here.
		/// </summary>
		public UpdateForm()
        {
            this.InitializeComponent();
            Bounds = Screen.PrimaryScreen.WorkingArea;
            
            pPnlRestore.Visible = false;
            pPnlBkp.Visible = false;
            pPnlUpdate.Visible = false;
            pPnlMsg.Visible = false;
            pPnlYesNo.Visible = false;
            pPnlRestore.Title = StartResourceManager.Instance.GetString("SwUpdate");
            pPnlBkp.Title = StartResourceManager.Instance.GetString("SwUpdate");
            pPnlUpdate.Title = StartResourceManager.Instance.GetString("SwUpdate");
            pPnlMsg.Title = StartResourceManager.Instance.GetString("SwUpdate");
            pPnlYesNo.Title = StartResourceManager.Instance.GetString("SwUpdate");
            pBtnBack.Text = StartResourceManager.Instance.GetString("Back");
            pBtnNext.Text = StartResourceManager.Instance.GetString("Next");
            // The clear-customized panel is not hidden above; ShowPnlYesNo, called from InitState,
            // hides it.
            InitState();
        }

        /// <summary>
        /// Shows the backup question and sets BackupRequest; used at startup and when Back is
        /// pressed on the backup panel.
        /// </summary>
        private void InitState()
        {
            ShowPnlYesNo(StartResourceManager.Instance.GetString("Bkp_request"));
            pStatusUpdate = ProcedureStatus.BackupRequest;
        }
		#endregion
		
		#region Eventi
        /// <summary>
        /// Back either closes the form (first question, file choice, clear-customized) or returns
        /// one question; in every other state it does nothing.
        /// </summary>
        private void pBtnBack_Click(object sender, UIMouseEventArgs e)
        {
            switch(pStatusUpdate)
            {
                case ProcedureStatus.BackupRequest:
                    this.End();
                    break;
                case ProcedureStatus.Backup:
                    this.InitState();
                    break;
                case ProcedureStatus.Updating:
                    this.End();
                    break;
                case ProcedureStatus.Restore:
                    this.ToRestoreRequest();
                    break;
                case ProcedureStatus.ClearCustomized:
                    this.End();
                    break;
            }
        }

        /// <summary>
        /// Next reads the yes/no panel's choice in the question states and runs the step work in
        /// the others; steps that finish at once call the next step method themselves.
        /// </summary>
        private void pBtnNext_Click(object sender, UIMouseEventArgs e)
        {
            switch (pStatusUpdate)
            {
                case ProcedureStatus.BackupRequest:
                    // On "no" the backup is skipped and the flow goes straight to clearing
                    // customized elements, or to the archive choice when there are none.
                    if (pPnlYesNo.GetChoice())
                    {
                        ShowPnlBkp();
                        pStatusUpdate = ProcedureStatus.Backup;
                    }
                    else
                    {
                        if (!pClearCustomizedPanel.IsCustomizedNullOrEmpty)
                        {
                            this.showPnlClearCustomized();
                            pStatusUpdate = ProcedureStatus.ClearCustomized;
                            // This break leaves the switch, so ToUpdate is not called while the
                            // clear panel is shown.
                            break;
                        }

                        ToUpdate();
                    }
                    break;
                case ProcedureStatus.Backup:
                    BackupStatus();
                    break;
                case ProcedureStatus.Restore:
                    RestoreStatus();
                    break;
                case ProcedureStatus.RestoreRequest:
                    if (pPnlYesNo.GetChoice())
                    {
                        ShowPnlRestore();
                        pStatusUpdate = ProcedureStatus.Restore;
                    }
                    else
                        this.ToUpdateStartProgramRequest();
                    break;
                case ProcedureStatus.UpdateStartProgramRequest:
                    if (pPnlYesNo.GetChoice())
                    {
                        pStatusUpdate = ProcedureStatus.UpdateStartProgram;
                        this.ToUpdateStartProgram();
                    }
                    else
                        this.End();
                    break;
                case ProcedureStatus.UpdateEnd:
                    // After an update the restore question is offered only if a backup succeeded
                    // in this session.
                    if (pBackupExecuted)
                        this.ToRestoreRequest();
                    else
                        this.ToUpdateStartProgramRequest();
                    break;
                case ProcedureStatus.UpdateStart:
                    ToUpdate();
                    break;
                case ProcedureStatus.Update:
                    UpdateStatus();
                    break;
                case ProcedureStatus.Updating:
                    // Updating validates the chosen archive and, on success, re-enters this
                    // handler with state Update, so the update starts without a second click.
                    Updating();
                    break;
                case ProcedureStatus.ClearCustomized:
                    this.ClearCustomized();
                    // The file choice follows even when deletion failed, since ClearCustomized
                    // catches and only logs its exception.
                    this.ToUpdate();
                    break;
                case ProcedureStatus.End:
                    this.End();
                    break;
            }
        }
		#endregion

		#region Metodi
        /// <summary>
        /// Hides the buttons and repaints before the blocking delete. If deletion throws,
        /// EnableButton is skipped, but ToUpdate, which always follows, shows the buttons again
        /// through ShowPnlUpdate.
        /// </summary>
        private void ClearCustomized()
        {
            try
            {
                this.DisableButton();
                this.Refresh();
                this.pClearCustomizedPanel.DeleteElements();
                this.EnableButton();
                ApplicationLogger.WriteLog("Delete Customized success!");
            }
            catch (Exception exc)
            {
                ApplicationLogger.WriteLog("Delete Customized error: " + exc.Message);
            }
        }

        /// <summary>
        /// With no file chosen, Next does nothing and the state stays Updating.
        /// </summary>
        private void Updating()
        {
            if (String.IsNullOrEmpty(pPnlUpdate.GetFileName()))
            {
                return;
            }

            this.DisableButton();
            ShowPnlMsg(StartResourceManager.Instance.GetString("ExtractVersion"));
            // Both Refresh calls paint the message before checkSoftware blocks the UI thread.
            this.pPnlMsg.Refresh();
            this.Refresh();

            try
            {
                // A false result or an exception returns to the file panel with the state still
                // Updating, so the user can pick another file and press Next again.
                if (!this.checkSoftware(this.pPnlUpdate.GetFileName()))
                {
                    ShowPnlUpdate();
                    return;
                }
            }
            catch (Exception exc)
            {
                ApplicationLogger.WriteLog("Error checking software before update: " + exc.Message);

                ShowPnlUpdate();
                return;
            }

            ShowPnlMsg(StartResourceManager.Instance.GetString("Update_progress") + "\n" + StartResourceManager.Instance.GetString("NewCode") + this.pNewName + "\n"
                            + StartResourceManager.Instance.GetString("NewVersion") + this.pNewVersion);
            pPnlMsg.ProgressInfo = StartResourceManager.Instance.GetString("Extraction_progress");
            this.pPnlMsg.Refresh();
            this.pPnlMsg.ProgressBarValue = 0;
            pStatusUpdate = ProcedureStatus.Update;
            this.Refresh();
            // Passing null is possible because the handler reads neither sender nor e; with the
            // state now Update, this call runs UpdateStatus at once.
            this.pBtnNext_Click(null, null);
        }

        /// <summary>
        /// Returns true if the archive may be installed. A name or version missing from the archive
        /// stops it; otherwise a key check decides between a silent version comparison and a
        /// warning the user must accept.
        /// </summary>
        private bool checkSoftware(string zipFileName)
        {
            bool keyFound = false;
            UpdateInformation newInfos = UpdateManager.GetUpdateArchiveInformation(zipFileName);
            this.pNewName = newInfos.Name;
            this.pNewVersion = newInfos.Version;

            if (String.IsNullOrEmpty(newInfos.Name) || String.IsNullOrEmpty(newInfos.Version))
            {
                MessageBoxEx.Show(StartResourceManager.Instance.GetString("Update_zipVersionMissing"));
                return false;
            }

            if (Directory.Exists(EnvInfo.PRIVATE + "Keys"))
            {
                // Each file whose full path contains the archive's name triggers a key check for
                // that name, and any single success is enough, so the match is a substring test: a
                // name "AB" also matches a file "AB2.key".
                foreach (string s in Directory.GetFiles(EnvInfo.PRIVATE + "Keys"))
                {
                    if (s.Contains(newInfos.Name))
                    {
                        keyFound |= SoftwareProtection.CheckKey(newInfos.Name);
                    }
                }
            }

            if (keyFound)
            {
                return this.checkVersion(newInfos);
            }
            else
            {
                // Without a valid key the install goes ahead only if the user answers yes to the
                // warning.
                return Message.ShowYesNo(StartResourceManager.Instance.GetString("UpdateWarning"));
            }
        }

        /// <summary>
        /// Compares the archive with the installed platform described in build.xml, read through a
        /// path relative to the current directory. With no such file it allows the update without
        /// asking.
        /// </summary>
        private bool checkVersion(UpdateInformation newInfos)
        {
            bool result = true;

            string newName = newInfos.Name;
            string newVersion = newInfos.Version;

            if (!File.Exists("FlashDisk\\Public\\build.xml"))
            {
                return true;
            }

            XmlReaderSettings settings = new XmlReaderSettings();
            settings.IgnoreComments = true;
            settings.IgnoreWhitespace = true;
            using (StreamReader reader = new StreamReader("FlashDisk\\Public\\build.xml"))
            {
                using (XmlReader xmlReader = XmlReader.Create(reader, settings))
                {
                    // Only the first PlatformVersion element is read; its Name and Version
                    // attributes describe the installed software.
                    xmlReader.ReadToFollowing("PlatformVersion");
                    string currentName = xmlReader.GetAttribute("Name");
                    string currentVersion = xmlReader.GetAttribute("Version");
                    string versionDifference = StartResourceManager.Instance.GetString("SWcode") + " " + currentName + " " + currentVersion + "\r\n"
                                               + StartResourceManager.Instance.GetString("Update_SWcode") + " " + newName + " " + newVersion + ". ";

                    string[] choices = new string[2] { StartResourceManager.Instance.GetString("Update_Yes"), StartResourceManager.Instance.GetString("Update_No") };
                    // A different code always asks for confirmation; with the same code only the
                    // first character of the versions is compared, so "2.5" to "2.9" passes
                    // silently while "2.5" to "3.0" asks.
                    if (currentName != newName)
                    {
                        if (!MessageBoxEx.ShowYesCancel(StartResourceManager.Instance.GetString("Update_zipDifferentCode") + ". " +
                            StartResourceManager.Instance.GetString("Update_Continue") + "\r\n" + versionDifference, true, choices))
                        {
                            result = false;
                        }
                    }
                    else if (currentVersion[0] != newVersion[0])
                    {

                        if (!MessageBoxEx.ShowYesCancel(StartResourceManager.Instance.GetString("Update_zipDifferentVersion") + ". " +
                            StartResourceManager.Instance.GetString("Update_Continue") + "\r\n" + versionDifference, true, choices))
                        {
                            result = false;
                        }
                    }
                }
            }
            return result;
        }

        /// <summary>
        /// Restores the checked items from backupFileName into "\FlashDisk". Whether it succeeds or
        /// fails, finally moves on to the start-program question, so a failed restore never blocks
        /// the rest of the wizard.
        /// </summary>
        private void RestoreStatus()
        {
            this.pBtnBack.Visible = false;

            ShowPnlMsg(StartResourceManager.Instance.GetString("Restore_progress"));
            try
            {
                this.DisableButton();
                UpdateManager.BackupRestore(pPnlRestore.GetCheckedItems(), backupFileName, "\\FlashDisk", pPnlMsg.ProgressDelegate);
                pPnlMsg.Message = StartResourceManager.Instance.GetString("Restore_ok");
                ConfigurationLogger.WriteLog("Configuration restored", true);
            }
            catch (Exception ex) 
            {
                pPnlMsg.Message = StartResourceManager.Instance.GetString("Restore_err") + ex.Message;
                ApplicationLogger.WriteLog("Configuration restored error: " + ex.Message);
            }
            finally
            {
                this.ToUpdateStartProgramRequest();
                pBtnNext.Visible = true;
            }
        }

        /// <summary>
        /// Both helpers toggle visibility rather than enabled state, so a hidden button cannot be
        /// clicked during a long operation.
        /// </summary>
        private void EnableButton()
        {
            this.pBtnBack.Visible = true;
            this.pBtnNext.Visible = true;
        }

        private void DisableButton()
        {
            this.pBtnBack.Visible = false;
            this.pBtnNext.Visible = false;
        }

        private void End()
        {
            this.Close();
        }

        /// <summary>
        /// Runs the update from the chosen archive and directory. The state becomes UpdateEnd in
        /// finally, so even after a failure Next continues to the restore or start-program
        /// question, with the error shown in the message panel.
        /// </summary>
        private void UpdateStatus()
        {
            try
            {
                this.DisableButton();
                this.pPnlMsg.ProgressBarValue = 0;

                string zipFileName = pPnlUpdate.GetFileName();
                string directoryName = pPnlUpdate.GetDirName();

                if (String.IsNullOrEmpty(zipFileName) || String.IsNullOrEmpty(directoryName))
                {
                    throw new Exception("Update filename or dir not valid!");
                }
                // The update is refused while either framework process is running.
                if (TaskManager.TaskManager.IsRunning("nativeframework.exe") || TaskManager.TaskManager.IsRunning("managedframework.exe"))
                {
                    throw new Exception("A framework is running!");
                }

                UpdateManager.Update(zipFileName, directoryName, pPnlMsg.ProgressDelegate, out startVersion);

                ShowPnlMsg(StartResourceManager.Instance.GetString("Update_ok"));
                ConfigurationLogger.WriteLog("Software updated", true);

                // After a successful update the free count is reset to 10, and the registry is
                // flushed only if installed patch keys were actually removed.
                SoftwareProtection.FreeCountRemaining = 10;
                if(ProcessManager.removeInstalledPatchKeys())
                {
                    Program.RegistryFlush();
                    ApplicationLogger.WriteLog("Patch RegKey removed");
                }
                
            }
            catch (Exception ex)
            {
                ShowPnlMsg(StartResourceManager.Instance.GetString("Update_err") + ex.Message);
                ApplicationLogger.WriteLog("Software updated error: " + ex.Message);
            }
            finally
            {
                this.pBtnNext.Visible = true;
                this.pStatusUpdate = ProcedureStatus.UpdateEnd;
            }
        }

        /// <summary>
        /// With nothing checked, Next does nothing and the state stays Backup.
        /// </summary>
        private void BackupStatus()
        {
            if (pPnlBkp.GetCheckedItems().Count <= 0)
                return;

            this.pBtnBack.Visible = false;
            ShowPnlMsg(StartResourceManager.Instance.GetString("Bkp_progress"));
            this.DisableButton();
            this.Refresh();
            try
            {
                int addedRecords = UpdateManager.BackupCreation(pPnlBkp.GetCheckedItems(), pPnlBkp.GetStorageDevice(), pPnlMsg.ProgressDelegate, pPnlMsg.ProgressDelegate, out backupFileName);
                // Reports saved against requested items, for example "[3/4]" when one of four
                // checked items was not added.
                pPnlMsg.Message = String.Format("[{0}/{1}] {2}", addedRecords, pPnlBkp.GetCheckedItems().Count, StartResourceManager.Instance.GetString("Bkp_ok"));
                ApplicationLogger.WriteLog(String.Format("Configuration backup [UpdateForm - {0}/{1}]", addedRecords, pPnlBkp.GetCheckedItems().Count));
                pBackupExecuted = true;
            }

            catch (Exception ex)
            {
                pPnlMsg.Message = StartResourceManager.Instance.GetString("Bkp_err") + ex.Message;
                ApplicationLogger.WriteLog("Configuration backup error: " + ex.Message);
            }
            finally
            {
                // Runs whether the backup succeeded or failed: clear-customized if there are
                // customized elements, else the archive choice.
                if (!pClearCustomizedPanel.IsCustomizedNullOrEmpty)
                {
                    this.showPnlClearCustomized();
                    pStatusUpdate = ProcedureStatus.ClearCustomized;
                }
                else
                {
                    ToUpdate();
                }

                pBtnNext.Visible = true;
            }
        }

        /// <summary>
        /// ShowPnlYesNo shows Back, so it is hidden again afterwards; once the update has run there
        /// is no going back.
        /// </summary>
        private void ToRestoreRequest()
        {
            ShowPnlYesNo(StartResourceManager.Instance.GetString("Restore_request"));
            pStatusUpdate = ProcedureStatus.RestoreRequest;
            this.pBtnBack.Visible = false;
        }

        /// <summary>
        /// When the version from the update equals the running assembly's version the question is
        /// skipped and the next Next closes the form; otherwise the user is asked whether to run
        /// the start step.
        /// </summary>
        private void ToUpdateStartProgramRequest()
        {
            if (startVersion == Assembly.GetExecutingAssembly().GetName().Version)
            {
                this.pBtnNext.Visible = true;
                this.pStatusUpdate = ProcedureStatus.End;
            }
            else
            {
                this.pPnlYesNo.DetailText = StartResourceManager.Instance.GetString("UpdateStartProgramWarning");
                ShowPnlYesNo(StartResourceManager.Instance.GetString("UpdateStartProgram_request"));
                pStatusUpdate = ProcedureStatus.UpdateStartProgramRequest;
                this.pBtnBack.Visible = false;
            }
        }

        /// <summary>
        /// Runs UpdateStart on the same archive chosen earlier. State becomes End in finally, so
        /// the next Next closes the form whatever the outcome.
        /// </summary>
        private void ToUpdateStartProgram()
        {
            this.pBtnBack.Visible = false;
            this.pPnlUpdate.Visible = false;
            this.pPnlMsg.Visible = true;
            pPnlMsg.Message = StartResourceManager.Instance.GetString("StartUpdate_progress");
            this.Refresh();

            try
            {
                ConfigurationLogger.WriteLog("Start_update", true);
                UpdateManager.UpdateStart(this.pPnlUpdate.GetFileName(), this.pPnlMsg.ProgressDelegate);
                this.pPnlMsg.ForceCompleteView();                
            }
            catch (Exception exc)
            {
                pPnlMsg.Message = StartResourceManager.Instance.GetString("StartUpdate_err") + "\n" + exc.Message;
                ApplicationLogger.WriteLog("Start_update error: " + exc.Message);
            }
            finally
            {
                this.pBtnNext.Visible = true;
                pStatusUpdate = ProcedureStatus.End;
            }
        }

        /// <summary>
        /// Unlike ShowPnlYesNo, this helper and ShowPnlRestore leave Next's visibility as they find
        /// it.
        /// </summary>
        private void ShowPnlBkp()
        {
            this.pPnlRestore.Visible = false;
            this.pPnlYesNo.Visible = false;
            this.pPnlBkp.Visible = true;
            this.pPnlMsg.Visible = false;
            this.pPnlUpdate.Visible = false;
            this.pBtnBack.Visible = true;
            this.pClearCustomizedPanel.Visible = false;
        }

        private void ShowPnlRestore()
        {
            this.pPnlRestore.Visible = true;
            this.pPnlYesNo.Visible = false;
            this.pPnlBkp.Visible = false;
            this.pPnlMsg.Visible = false;
            this.pPnlUpdate.Visible = false;
            this.pBtnBack.Visible = true;
            this.pClearCustomizedPanel.Visible = false;
        }

        /// <summary>
        /// Shows the archive panel with its warning text and sets Updating, the state whose Next
        /// triggers the archive check.
        /// </summary>
        private void ToUpdate()
        {
            ShowPnlUpdate();
            this.pPnlUpdate.DetailText = StartResourceManager.Instance.GetString("Warning");
            pStatusUpdate = ProcedureStatus.Updating;
        }

        private void showPnlClearCustomized()
        {
            this.pClearCustomizedPanel.Visible = true;
            this.pPnlRestore.Visible = false;
            this.pPnlYesNo.Visible = false;
            this.pPnlBkp.Visible = false;
            this.pPnlMsg.Visible = false;
            this.pPnlUpdate.Visible = false;
            this.pBtnBack.Visible = true;
            this.pBtnNext.Visible = true;
        }

        private void ShowPnlYesNo(string text)
        {
            this.pPnlYesNo.ChoiceText = text;
            this.pPnlRestore.Visible = false;
            this.pPnlYesNo.Visible = true;
            this.pPnlBkp.Visible = false;
            this.pPnlMsg.Visible = false;
            this.pPnlUpdate.Visible = false;
            this.pBtnBack.Visible = true;
            this.pBtnNext.Visible = true;
            this.pClearCustomizedPanel.Visible = false;
        }

        /// <summary>
        /// Hides Back but leaves Next as it was; callers that run long work hide Next themselves
        /// through DisableButton.
        /// </summary>
        private void ShowPnlMsg(string text)
        {
            this.pPnlMsg.Message = text;
            this.pPnlRestore.Visible = false;
            this.pPnlYesNo.Visible = false;
            this.pPnlBkp.Visible = false;
            this.pPnlMsg.Visible = true;
            this.pPnlUpdate.Visible = false;
            this.pBtnBack.Visible = false;
            this.pClearCustomizedPanel.Visible = false;
        }

        /// <summary>
        /// The only ShowPnl helper that calls EnableButton, which is why returning to the file
        /// panel after an error or after ClearCustomized always makes both buttons visible again.
        /// </summary>
        private void ShowPnlUpdate()
        {
            this.pPnlRestore.Visible = false;
            this.pPnlYesNo.Visible = false;
            this.pPnlBkp.Visible = false;
            this.pPnlMsg.Visible = false;
            this.pPnlUpdate.Visible = true;
            this.pBtnBack.Visible = true;
            this.pClearCustomizedPanel.Visible = false;
            this.EnableButton();
        }

        #endregion

		#region Dichiarazione codice di Windows Form
		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			// components is disposed only when disposing is true and the container exists; the
			// base call runs in every case.
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(UpdateForm));
            this.uiGridPanel1 = new Renvaren.UIElements.UIGridPanel();
            this.uiGridPanel2 = new Renvaren.UIElements.UIGridPanel();
            this.pBtnBack = new Renvaren.UIElements.UIButton();
            this.pBtnNext = new Renvaren.UIElements.UIButton();
            this.pPnlUpdate = new Start.GUI.UIUpdatePanel();
            this.pPnlYesNo = new Start.GUI.Panel.UIYesNoPanel();
            this.pPnlBkp = new Start.GUI.Panel.UIBackupPanel();
            this.pPnlRestore = new Start.GUI.Panel.UIRestoreTmpPanel();
            this.pClearCustomizedPanel = new Start.GUI.Panel.UIClearCustomizedPanel();
            this.pPnlMsg = new Start.GUI.Panel.UIMessagePanel();
            this.uiElementPanelControl1 = new Renvaren.UIElements.Controls.UIElementPanelControl();
            this.pPnlUpdate.SuspendLayout();
            this.pPnlYesNo.SuspendLayout();
            this.pPnlBkp.SuspendLayout();
            this.pPnlRestore.SuspendLayout();
            this.pClearCustomizedPanel.SuspendLayout();
            this.pPnlMsg.SuspendLayout();
            this.uiElementPanelControl1.SuspendElementLayout();
            this.SuspendLayout();
            // 
            // uiGridPanel1
            // 
            this.uiGridPanel1.Children.Add(this.uiGridPanel2, 0, 1);
            this.uiGridPanel1.Children.Add(this.pPnlUpdate, 0, 0);
            this.uiGridPanel1.Children.Add(this.pPnlYesNo, 0, 0);
            this.uiGridPanel1.Children.Add(this.pPnlBkp, 0, 0);
            this.uiGridPanel1.Children.Add(this.pPnlRestore, 0, 0);
            this.uiGridPanel1.Children.Add(this.pClearCustomizedPanel, 0, 0);
            this.uiGridPanel1.Children.Add(this.pPnlMsg, 0, 0);
            this.uiGridPanel1.Columns.Add(new Renvaren.UIElements.GridLinePosition(100D, Renvaren.UIElements.GridLineValueType.Percentage, true));
            this.uiGridPanel1.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Stretch, Renvaren.UIElements.VAlignment.Stretch, 0, 0, 0, 0, 640, 480);
            this.uiGridPanel1.Name = "uiGridPanel1";
            this.uiGridPanel1.Rows.Add(new Renvaren.UIElements.GridLinePosition(100D, Renvaren.UIElements.GridLineValueType.Percentage, true));
            this.uiGridPanel1.Rows.Add(new Renvaren.UIElements.GridLinePosition(60D, Renvaren.UIElements.GridLineValueType.Absolute, true));

            // 
            // uiGridPanel2
            // 
            this.uiGridPanel2.Children.Add(this.pBtnBack, 0, 0);
            this.uiGridPanel2.Children.Add(this.pBtnNext, 2, 0);
            this.uiGridPanel2.Columns.Add(new Renvaren.UIElements.GridLinePosition(200D, Renvaren.UIElements.GridLineValueType.Absolute, true));
            this.uiGridPanel2.Columns.Add(new Renvaren.UIElements.GridLinePosition(100D, Renvaren.UIElements.GridLineValueType.Percentage, true));
            this.uiGridPanel2.Columns.Add(new Renvaren.UIElements.GridLinePosition(200D, Renvaren.UIElements.GridLineValueType.Absolute, true));
            this.uiGridPanel2.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Stretch, Renvaren.UIElements.VAlignment.Stretch, 0, 0, 0, 0, 640, 60);
            this.uiGridPanel2.Name = "uiGridPanel2";
            this.uiGridPanel2.Rows.Add(new Renvaren.UIElements.GridLinePosition(100D, Renvaren.UIElements.GridLineValueType.Percentage, true));
            ((Renvaren.UIElements.UIGridPanel)(this.uiGridPanel2)).TabIndex = 3;

            // 
            // pBtnBack
            // 
            this.pBtnBack.BackColor = System.Drawing.Color.Transparent;
            this.pBtnBack.BorderColor = System.Drawing.Color.Transparent;
            this.pBtnBack.BorderThickness = 0;
            this.pBtnBack.FocusedBackground.BorderColor = System.Drawing.Color.Transparent;
            this.pBtnBack.FocusedBackground.BorderThickness = 0;
            this.pBtnBack.Font = new System.Drawing.Font("Roboto", 12F, System.Drawing.FontStyle.Bold);
            this.pBtnBack.ForeColor = System.Drawing.Color.LightSteelBlue;
            this.pBtnBack.Image = ((System.Drawing.Image)(resources.GetObject("pBtnBack.Image")));
            this.pBtnBack.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.pBtnBack.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Stretch, Renvaren.UIElements.VAlignment.Stretch, 0, 0, 0, 0, 200, 60);
            this.pBtnBack.Name = "pBtnBack";
            this.pBtnBack.PressedBackground.BackColor = System.Drawing.Color.Transparent;
            this.pBtnBack.Text = "Indietro";
            this.pBtnBack.TextAlignment = Renvaren.Drawing.Alignment.MiddleLeft;
            this.pBtnBack.TextImageSpacing = 5;
            this.pBtnBack.Click += new Renvaren.UIElements.UIMouseEventHandler(this.pBtnBack_Click);

            // 
            // pBtnNext
            // 
            this.pBtnNext.BackColor = System.Drawing.Color.Transparent;
            this.pBtnNext.BorderColor = System.Drawing.Color.Transparent;
            this.pBtnNext.BorderThickness = 0;
            this.pBtnNext.FocusedBackground.BorderColor = System.Drawing.Color.Transparent;
            this.pBtnNext.FocusedBackground.BorderThickness = 0;
            this.pBtnNext.Font = new System.Drawing.Font("Roboto", 12F, System.Drawing.FontStyle.Bold);
            this.pBtnNext.ForeColor = System.Drawing.Color.LightSteelBlue;
            this.pBtnNext.Image = ((System.Drawing.Image)(resources.GetObject("pBtnNext.Image")));
            this.pBtnNext.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.pBtnNext.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Stretch, Renvaren.UIElements.VAlignment.Stretch, 0, 0, 0, 0, 200, 60);
            this.pBtnNext.Name = "pBtnNext";
            this.pBtnNext.PressedBackground.BackColor = System.Drawing.Color.Transparent;
            ((Renvaren.UIElements.UIButton)(this.pBtnNext)).TabIndex = 1;
            this.pBtnNext.Text = "Avanti";
            this.pBtnNext.TextAlignment = Renvaren.Drawing.Alignment.MiddleRight;
            this.pBtnNext.TextImageRelation = Renvaren.UIElements.TextImageRelation.TextBeforeImage;
            this.pBtnNext.TextImageSpacing = 5;
            this.pBtnNext.Click += new Renvaren.UIElements.UIMouseEventHandler(this.pBtnNext_Click);
            
            // 
            // pPnlUpdate
            // 
            this.pPnlUpdate.DetailText = "";
            this.pPnlUpdate.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Stretch, Renvaren.UIElements.VAlignment.Stretch, 0, 0, 0, 0, 640, 420);
            this.pPnlUpdate.Name = "pPnlUpdate";
            ((Start.GUI.UIUpdatePanel)(this.pPnlUpdate)).TabIndex = 4;
            // 
            // pPnlYesNo
            // 
            this.pPnlYesNo.ChoiceText = "pLblText";
            this.pPnlYesNo.DetailText = "";
            this.pPnlYesNo.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Stretch, Renvaren.UIElements.VAlignment.Stretch, 0, 0, 0, 0, 640, 420);
            this.pPnlYesNo.Name = "pPnlYesNo";
            ((Start.GUI.Panel.UIYesNoPanel)(this.pPnlYesNo)).TabIndex = 5;
            // 
            // pPnlBkp
            // 
            this.pPnlBkp.DetailText = "";
            this.pPnlBkp.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Stretch, Renvaren.UIElements.VAlignment.Stretch, 0, 0, 0, 0, 640, 420);
            this.pPnlBkp.Name = "pPnlBkp";
            ((Start.GUI.Panel.UIBackupPanel)(this.pPnlBkp)).TabIndex = 6;
            // 
            // pPnlRestore
            // 
            this.pPnlRestore.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Stretch, Renvaren.UIElements.VAlignment.Stretch, 0, 0, 0, 0, 640, 420);
            this.pPnlRestore.Name = "pPnlRestore";
            ((Start.GUI.Panel.UIRestoreTmpPanel)(this.pPnlRestore)).TabIndex = 7;
            // 
            // pClearCustomizedPanel
            // 
            this.pClearCustomizedPanel.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Stretch, Renvaren.UIElements.VAlignment.Stretch, 0, 0, 0, 0, 640, 420);
            this.pClearCustomizedPanel.Name = "pClearCustomizedPanel";
            ((Start.GUI.Panel.UIClearCustomizedPanel)(this.pClearCustomizedPanel)).TabIndex = 8;
            // 
            // pPnlMsg
            // 
            this.pPnlMsg.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Stretch, Renvaren.UIElements.VAlignment.Stretch, 0, 0, 0, 0, 640, 420);
            this.pPnlMsg.Message = "pLblMessage";
            this.pPnlMsg.Name = "pPnlMsg";
            ((Start.GUI.Panel.UIMessagePanel)(this.pPnlMsg)).TabIndex = 9;


            // 
            // uiElementPanelControl1
            // 
            this.uiElementPanelControl1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(33)))), ((int)(((byte)(60)))), ((int)(((byte)(89)))));
            this.uiElementPanelControl1.Children.Add(this.uiGridPanel1);
            this.uiElementPanelControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.uiElementPanelControl1.Name = "uiElementPanelControl1";
            this.uiElementPanelControl1.Size = new System.Drawing.Size(640, 480);

            // 
            // UpdateForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.AutoScroll = true;
            this.BackColor = System.Drawing.SystemColors.Window;
            this.ClientSize = new System.Drawing.Size(640, 480);
            this.ControlBox = false;
            this.Controls.Add(this.uiElementPanelControl1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.MinimizeBox = false;
            this.Name = "UpdateForm";
            this.Text = "UpdateForm";
            this.pPnlUpdate.ResumeLayout();
            this.pPnlYesNo.ResumeLayout();
            this.pPnlBkp.ResumeLayout();
            this.pPnlRestore.ResumeLayout();
            this.pClearCustomizedPanel.ResumeLayout();
            this.pPnlMsg.ResumeLayout();
            this.uiElementPanelControl1.ResumeElementLayout(false);
            this.ResumeLayout(false);

        }
        #endregion
    }
}
