/*
 * Runs a full-screen touch menu for configuring, updating, backing up, restoring and cleaning a
 * device, and then hands control to the main application. The constructor sets every caption
 * through StartResourceManager and reads activation, seal, lock and network state once. It then
 * shows or hides parts of the menu according to EnvInfo.CurrentLevel. Most buttons go through
 * interruptStart, which opens the matching dialog or ProcessManager routine inside one try/catch
 * and, for settings that require it, flushes the registry before restarting the system. The delete
 * buttons act directly on fixed folders after Yes/No confirmation. btnStart leaves the menu by
 * launching the application and killing this process, either after the protection and checksum
 * checks or, when the hidden override kept in pFakeTouchs and pOverride is armed, without them.
 */
namespace Start.GUI
{
    using System;

    using Microsoft.Win32;

    using Renvaren.Controls.MessageBox;
    using Renvaren.UIElements;
    using Renvaren.UIElements.Controls;

    using Start.Properties;

    /// <summary>
    /// Borderless form with no control box, as set in InitializeComponent. At run time it is
    /// resized to the primary screen's working area rather than staying at the 640x480 used at
    /// design time.
    /// </summary>
    public sealed class MainForm : System.Windows.Forms.Form
    {
        #region Private Fields
        /// <summary>
        /// Code of activation
        /// </summary>
        private string pCode = string.Empty;

        /// <summary>
        /// Software version
        /// </summary>
        private string pVersion = string.Empty;

        /// <summary>
        /// Variable representing hidden devices
        /// </summary>
        private int pFakeTouchs = 0;

        /// <summary>
        /// Device enabler
        /// </summary>
        private bool pOverride = false;
        #endregion Private Fields

        #region Public Constructors
        /// <summary>
        /// Constructor
        /// </summary>
        public MainForm()
        {
            // Every setup step runs in one try block. If any step throws, the remaining steps are
            // skipped, so later controls can keep their designer captions, and the failure is
            // reported through the catch below.
            try
            {
                // Must run first, because every control touched below is created here. Using a
                // control before this call would throw, and the catch would report that as an init
                // error.
                this.InitializeComponent();

                // Replaces the designer client size with the working area, so the layout stretches
                // to the real display and not to a fixed 640x480 window.
                this.Bounds = System.Windows.Forms.Screen.PrimaryScreen.WorkingArea;
                // The hidden-override counter starts at zero for each new MainForm. Only
                // pFakeLabel_Click raises it, and only at CB level.
                this.pFakeTouchs = 0;
                // The override is disarmed at construction, so btnStart takes the checked path
                // until btnInfo_Click arms it.
                this.pOverride = false;

                // Captions are fetched by key, so the menu follows the configured language.
                // Designer texts such as "btnRete" are visible only if this block is not reached.
                this.uiTabPage1.Text = StartResourceManager.Instance.GetString("System");
                this.btnNetwork.Text = StartResourceManager.Instance.GetString("Network");
                this.btnCalDisplay.Text = StartResourceManager.Instance.GetString("Display");
                this.btnLanguage.Text = StartResourceManager.Instance.GetString("Language");
                this.btnApplication.Text = StartResourceManager.Instance.GetString("ApplicationCfg");
                this.btnRotate.Text = StartResourceManager.Instance.GetString("DisplayRotation");
                this.btnDateTime.Text = StartResourceManager.Instance.GetString("DateTime");
                // CheckActivation fills pCode and pVersion through out parameters, and
                // btnActivation_Click later hands both to ActivationForm. The button is enabled
                // only when the check returns false.
                this.btnActivation.Enabled = !SoftwareProtection.CheckActivation(out this.pCode, out this.pVersion, false);
                this.btnActivation.Text = StartResourceManager.Instance.GetString("SoftwareActivation");

                this.uiTabPage3.Text = StartResourceManager.Instance.GetString("Update");
                this.btnStartUpdater.Text = StartResourceManager.Instance.GetString("StartUpdate");
                this.btnUpdater.Text = StartResourceManager.Instance.GetString("SwUpdate");
                this.btnUploadLogo.Text = StartResourceManager.Instance.GetString("UploadCustomLogo");

                this.uiTabPage4.Text = StartResourceManager.Instance.GetString("BkpMenu");
                this.btnBackupConf.Text = StartResourceManager.Instance.GetString("Bkp");
                this.btnBackupImage.Text = StartResourceManager.Instance.GetString("Ghost");
                this.btnLog.Text = StartResourceManager.Instance.GetString("Export_Log");
                this.btnEVDELIX.Text = StartResourceManager.Instance.GetString("Export_EVDELIX");

                this.uiTabPage5.Text = StartResourceManager.Instance.GetString("RestoreMenu");
                this.btnRestoreConf.Text = StartResourceManager.Instance.GetString("Restore");
                this.btnRestoreImage.Text = StartResourceManager.Instance.GetString("GhostRestore");
                this.btnRestoreFactory.Text = StartResourceManager.Instance.GetString("Factory");
                this.btnDeleteApp.Text = StartResourceManager.Instance.GetString("Del_Public");
                this.btnDeleteOptions.Text = StartResourceManager.Instance.GetString("Del_Menu");
                this.btnDeleteAccessLvl.Text = StartResourceManager.Instance.GetString("Del_AccessLevel");
                this.btnDeleteConfig.Text = StartResourceManager.Instance.GetString("Del_Config");
                this.btnDeleteArchive.Text = StartResourceManager.Instance.GetString("Del_Database");
                this.btnDeleteFolders.Text = StartResourceManager.Instance.GetString("Del_Folders");
                this.btnBack.Text = StartResourceManager.Instance.GetString("Back");

                this.uiTabPage6.Text = StartResourceManager.Instance.GetString("Utility");
                this.btnOptionalCard.Text = StartResourceManager.Instance.GetString("Tool");
                this.btnPatch.Text = StartResourceManager.Instance.GetString("Startup");
                this.btnHardwareTest.Text = StartResourceManager.Instance.GetString("TestHW");
                this.btnClearEVDELIX.Text = StartResourceManager.Instance.GetString("DelEVDELIX");
                this.btnUpdateBSP.Text = StartResourceManager.Instance.GetString("UpdateBSP");
                this.btnDebugLogger.Text = StartResourceManager.Instance.GetString("DebugLogger");

                // The caption and image show the action a tap will perform. The SEAL case in
                // interruptStart repeats the same test at click time, so the branch actually taken
                // depends on the state then, not on this caption.
                if (ProcessManager.IsDeviceUnlocked())
                {
                    // Unlocked: the button offers to close, using the Lock image and the "Close"
                    // text.
                    this.btnLockUnlock.Image = global::Start.Properties.Resources.Lock;
                    this.btnLockUnlock.Text = StartResourceManager.Instance.GetString("Close");
                }
                else
                {
                    // Locked: the button offers to open, using the Unlock image and the "Open"
                    // text.
                    this.btnLockUnlock.Image = global::Start.Properties.Resources.Unlock;
                    this.btnLockUnlock.Text = StartResourceManager.Instance.GetString("Open");
                }

                // Minute precision is enough, because TimeTimer_Tick rewrites this label with the
                // same format every 30 seconds.
                this.lblDate.Text = ApplicationLogger.GetTime().ToString("dd/MM/yyyy HH:mm");
                // IsSealed is a nullable bool. Null leaves the seal label empty instead of showing
                // the designer text "SEAL".
                if (!UpdateManager.IsSealed.HasValue)
                {
                    this.lblSeal.Text = string.Empty;
                }
                else
                {
                    // Since Value is a bool, "!= false" is the same as true: true shows
                    // Legal_device and false shows NotLegal_device.
                    this.lblSeal.Text = UpdateManager.IsSealed.Value != false ? StartResourceManager.Instance.GetString("Legal_device") : StartResourceManager.Instance.GetString("NotLegal_device");
                }

                // The address is read once here and never refreshed. A network change appears only
                // after the form is created again, and the network dialog restarts the system
                // anyway.
                this.lblIP.Text = "IP: " + NetworkInfo.LocalIpAddress;

                // Chooses what the current password level may see. Visibility is decided only here
                // at construction and is not re-evaluated later.
                switch (EnvInfo.CurrentLevel)
                {
                    case EnvInfo.PwdLevel.None:
                        // With no level, the whole tab panel is hidden. Only the bottom bar
                        // remains, with Info, Start and the seal, IP and date labels.
                        this.uiTabPanel.Visible = false;
                        break;

                    case EnvInfo.PwdLevel.CB:
                        // CB level is marked by a black main panel and is the only level that
                        // shows btnUpdateBSP.
                        this.mainPanel.BackColor = System.Drawing.Color.Black;
                        this.btnUpdateBSP.Visible = true;
                        break;

                    case EnvInfo.PwdLevel.Admin:
                    // Admin and any level without its own case share this branch and hide the BSP
                    // update button.
                    default:
                        this.btnUpdateBSP.Visible = false;
                        break;
                }
            }
            catch (Exception ex)
            {
                // The log gets the exception text, while the user sees only the generic InitError
                // message.
                ApplicationLogger.WriteLog(StartResourceManager.Instance.GetString("InitError") + " " + ex.Message);
                Message.ShowMessage(StartResourceManager.Instance.GetString("InitError"));
            }
        }
        #endregion Public Constructors

        #region Private Methods
        /// <summary>
        /// Launch a function of the menu
        /// </summary>
        /// <param name="action">Action to be performed</param>
        private void interruptStart(Actions action)
        {
            // Central dispatcher for most menu actions. The catch only logs the action and
            // message, so a dialog or routine that throws closes with no on-screen notice.
            try
            {
                // An Actions value with no case here falls through and does nothing.
                switch (action)
                {
                    case Actions.CALIBRATION:
                        // Runs the calibration routine, then flushes the registry once it returns.
                        // No restart follows.
                        ProcessManager.startCalibration();
                        Program.RegistryFlush();
                        break;

                    // Same sequence as CALIBRATION, but calling the capacitive calibration
                    // routine.
                    case Actions.CALIBRATION_CAPACITIVE:
                        ProcessManager.startCapacitiveCalibration();
                        Program.RegistryFlush();
                        break;

                    case Actions.LANGUAGES:
                        var regLanQue = new RegionalLanguageForm();
                        // Flush and restart happen only when ShowForm returns true. The flush
                        // comes first so that what was written is persisted before the system goes
                        // down.
                        if (regLanQue.ShowForm())
                        {
                            Program.RegistryFlush();

                            // It always have to restart to apply changes
                            ProcessManager.restartSystem();
                        }

                        break;

                    case Actions.NETWORK:
                        var netQue = new NetworkForm();
                        // Same confirm, flush, restart order as LANGUAGES. A false result from
                        // ShowForm leaves the system running with nothing flushed.
                        if (netQue.ShowForm())
                        {
                            Program.RegistryFlush();

                            // It always have to restart when change network configuration
                            ProcessManager.restartSystem();
                        }

                        break;

                    case Actions.EXP_LOG: // Export Log
                        // GhostForm serves log export, EVDELIX export and image backup alike. The
                        // Actions value passed to its constructor selects which one it performs.
                        var expLog = new GhostForm(Actions.EXP_LOG);
                        expLog.ShowDialog();

                        break;

                    case Actions.EXP_EVDELIX: // Export EVDELIX
                        var expEVDELIX = new GhostForm(Actions.EXP_EVDELIX);
                        expEVDELIX.ShowDialog();

                        break;

                    case Actions.START_UPD: // Start Auto Update
                        // Plain modal dialogs, as in this and the following update, logo, backup,
                        // restore and factory cases, get no registry flush or restart from here.
                        // Whatever they change is left to the dialog itself.
                        var startUpd = new StartUpdateForm();
                        startUpd.ShowDialog();
                        break;

                    case Actions.SW_UPD: // Start Manual Update
                        var updtQue = new UpdateForm();
                        updtQue.ShowDialog();
                        break;

                    case Actions.UPLOAD_LOGO: // Upload Custom Start Image
                        var ulQue = new UploadLogoForm();
                        ulQue.ShowDialog();
                        break;

                    case Actions.BKP: // Configuration Export
                        var bkpQue = new BkpForm();
                        bkpQue.ShowDialog();

                        break;

                    case Actions.RESTORE: // Configuration Import
                        var rstQue = new RestoreForm();
                        rstQue.ShowDialog();

                        break;

                    case Actions.GHOST_BKP: // Export Image
                        var bkpGhost = new GhostForm(Actions.GHOST_BKP);
                        bkpGhost.ShowDialog();

                        break;

                    case Actions.GHOST_RST: // Import Image
                        // Image import uses its own GhostRestoreForm instead of GhostForm, unlike
                        // the image export above.
                        var rstGhost = new GhostRestoreForm();
                        rstGhost.ShowDialog();

                        break;

                    case Actions.FACTORY: // Import Factory
                        var rstFactory = new FactoryForm();
                        rstFactory.ShowDialog();

                        break;

                    case Actions.OPT_CARDS: // Manage Optional Cards
                        // Shows the Wait caption and forces a repaint, because OptManagerForm's
                        // constructor runs on the UI thread. Without Refresh, the new caption
                        // would not be drawn until the handler returned.
                        btnOptionalCard.Text = StartResourceManager.Instance.GetString("Wait");
                        this.btnOptionalCard.Refresh();

                        var optForm = new OptManagerForm();

                        // The Tool caption is restored once construction finishes but before the
                        // dialog opens, so the button reads normally behind the modal form.
                        btnOptionalCard.Text = StartResourceManager.Instance.GetString("Tool");

                        optForm.ShowDialog();

                        break;

                    case Actions.BSP_PATCH: // BSP Patching
                        var spForm = new DeviceStartUpForm();
                        spForm.ShowDialog();

                        break;

                    case Actions.SEAL: // Lock/Unlock Device
                        // The lock state is re-read at click time. Unlocked takes the CloseForm
                        // path, and locked takes the KeyForm path.
                        if (ProcessManager.IsDeviceUnlocked())
                        {
                            var closeQue = new CloseForm();
                            if (closeQue.ShowForm())
                            {
                                // After confirmation the registry is flushed before the restart,
                                // so the new state is written before the system goes down.
                                Program.RegistryFlush();

                                // It always have to restart after sealing the device
                                ProcessManager.restartSystem();
                            }
                        }
                        else
                        {
                            // The title and numeric argument are passed to KeyForm unchanged. What
                            // counts as a correct entry is decided inside KeyForm.
                            var keyQue = new KeyForm("Unlock Device", 51);
                            if (keyQue.ShowForm())
                            {
                                // AccessManager(true) is called before the flush, so its changes
                                // are covered by the flush and take effect after the restart.
                                ProcessManager.AccessManager(true);
                                Program.RegistryFlush();

                                // It always have to restart after sealing the device
                                ProcessManager.restartSystem();
                            }
                        }

                        break;

                    case Actions.DISPLAY_ROTATION:
                        {
                            // The entry is logged before the dialog opens, so an attempt shows in
                            // the log even when it is cancelled. A confirmed change then gets a
                            // flush and a restart.
                            ApplicationLogger.WriteLog("Display rotation");
                            DisplayRotationForm roatationQuestion = new DisplayRotationForm();
                            if (roatationQuestion.ShowForm())
                            {
                                Program.RegistryFlush();

                                // It always have to restart after changing display rotation
                                ProcessManager.restartSystem();
                            }
                            break;
                        }

                    case Actions.DATETIME:
                        // The clock is logged before and after startDateTime, which records both
                        // the old and new time. The change applies without a restart.
                        ApplicationLogger.WriteLog(string.Format("Current DateTime: {0}", ApplicationLogger.GetTime().ToString("dd/MM/yyyy HH:mm:ss")));
                        ProcessManager.startDateTime();
                        Program.RegistryFlush();

                        // No need to restart when sets date time
                        ApplicationLogger.WriteLog(string.Format("New Current DateTime: {0}", ApplicationLogger.GetTime().ToString("dd/MM/yyyy HH:mm:ss")));
                        break;

                    case Actions.FOLDERS:
                        {
                            // The braces only scope the local variable. The dialog is modal, with
                            // no flush or restart from here.
                            var foldersQue = new FoldersForm();
                            foldersQue.ShowDialog();
                        }

                        break;
                }
            }
            catch (Exception ex)
            {
                // Includes the Actions value, so a log entry identifies which menu item failed.
                ApplicationLogger.WriteLog(string.Format("Menu error! Action:{0}   Message:{1}", action, ex.Message));
            }
        }

        /// <summary>
        /// Timer reset
        /// </summary>
        /// <param name="sender">not used</param>
        /// <param name="e">not used</param>
        private void TimeTimer_Tick(object sender, EventArgs e)
        {
            // Fired every 30000 ms by TimeTimer, as set in InitializeComponent. btnStart_Click
            // detaches this handler before launching the application.
            try
            {
                this.lblDate.Text = ApplicationLogger.GetTime().ToString("dd/MM/yyyy HH:mm");
            }
            catch (Exception ex)
            {
                // Error message
                this.TimeTimer.Enabled = false;
                ApplicationLogger.WriteLog("TimeTimer_Tick error " + ex.Message);
            }
        }

        /// <summary>
        /// Launch network settings form
        /// </summary>
        /// <param name="sender">not used</param>
        /// <param name="e">not used</param>
        private void btnNetwork_Click(object sender, UIMouseEventArgs e)
        {
            interruptStart(Actions.NETWORK);
        }

        /// <summary>
        /// Language modification function
        /// </summary>
        /// <param name="sender">not used</param>
        /// <param name="e">not used</param>
        private void btnLanguage_Click(object sender, UIMouseEventArgs e)
        {
            interruptStart(Actions.LANGUAGES);
        }

        /// <summary>
        /// Access application setting page
        /// </summary>
        /// <param name="sender">not used</param>
        /// <param name="e">not used</param>
        private void btnApplication_Click(object sender, UIMouseEventArgs e)
        {
            // Unlike most buttons, this one opens its dialog directly rather than through
            // interruptStart. An exception from ApplicationCfgForm is therefore not caught in this
            // handler.
            ApplicationCfgForm appCfg = new ApplicationCfgForm();
            appCfg.ShowDialog();
        }

        /// <summary>
        /// Display calibration
        /// </summary>
        /// <param name="sender">not used</param>
        /// <param name="e">not used</param>
        private void btnCalDisplay_Click(object sender, UIMouseEventArgs e)
        {
            // Resistive calibration. btnCalDisplayCapacitive_Click sends CALIBRATION_CAPACITIVE to
            // the same dispatcher.
            interruptStart(Actions.CALIBRATION);
        }

        /// <summary>
        /// Display rotation
        /// </summary>
        /// <param name="sender">not used</param>
        /// <param name="e">not used</param>
        private void btnRotate_Click(object sender, UIMouseEventArgs e)
        {
            interruptStart(Actions.DISPLAY_ROTATION);
        }

        /// <summary>
        /// Date and time system setting
        /// </summary>
        /// <param name="sender">not used</param>
        /// <param name="e">not used</param>
        private void btnDateTime_Click(object sender, UIMouseEventArgs e)
        {
            interruptStart(Actions.DATETIME);
        }

        /// <summary>
        /// Export log information
        /// </summary>
        /// <param name="sender">not used</param>
        /// <param name="e">not used</param>
        private void btnLog_Click(object sender, UIMouseEventArgs e)
        {
            interruptStart(Actions.EXP_LOG);
        }

        /// <summary>
        /// Export offline EVDELIX
        /// </summary>
        /// <param name="sender">not used</param>
        /// <param name="e">not used</param>
        private void btnEVDELIX_Click(object sender, UIMouseEventArgs e)
        {
            interruptStart(Actions.EXP_EVDELIX);
        }

        /// <summary>
        /// Control trough start updater
        /// </summary>
        /// <param name="sender">not used</param>
        /// <param name="e">not used</param>
        private void btnStartUpdater_Click(object sender, UIMouseEventArgs e)
        {
            interruptStart(Actions.START_UPD);
        }

        /// <summary>
        /// Control trough manual updater
        /// </summary>
        /// <param name="sender">not used</param>
        /// <param name="e">not used</param>
        private void btnUpdater_Click(object sender, UIMouseEventArgs e)
        {
            interruptStart(Actions.SW_UPD);
        }

        /// <summary>
        /// Uploads a custom logo
        /// </summary>
        /// <param name="sender">not used</param>
        /// <param name="e">not used</param>
        private void btnUploadLogo_Click(object sender, UIMouseEventArgs e)
        {
            interruptStart(Actions.UPLOAD_LOGO);
        }

        /// <summary>
        /// Export configuration
        /// </summary>
        /// <param name="sender">not used</param>
        /// <param name="e">not used</param>
        private void btnBackupConf_Click(object sender, UIMouseEventArgs e)
        {
            interruptStart(Actions.BKP);
        }

        /// <summary>
        /// Launch function to take a picture
        /// </summary>
        /// <param name="sender">not used</param>
        /// <param name="e">not used</param>
        private void btnBackupImage_Click(object sender, UIMouseEventArgs e)
        {
            // Image export goes through GhostForm with GHOST_BKP, the same form used by the two
            // export buttons.
            interruptStart(Actions.GHOST_BKP);
        }

        /// <summary>
        /// Import configuration
        /// </summary>
        /// <param name="sender">not used</param>
        /// <param name="e">not used</param>
        private void btnRestoreConf_Click(object sender, UIMouseEventArgs e)
        {
            interruptStart(Actions.RESTORE);
        }

        /// <summary>
        /// Launch the restore image
        /// </summary>
        /// <param name="sender">not used</param>
        /// <param name="e">not used</param>
        private void btnRestoreImage_Click(object sender, UIMouseEventArgs e)
        {
            interruptStart(Actions.GHOST_RST);
        }

        /// <summary>
        /// Import factory image
        /// </summary>
        /// <param name="sender">not used</param>
        /// <param name="e">not used</param>
        private void btnRestoreFactory_Click(object sender, UIMouseEventArgs e)
        {
            interruptStart(Actions.FACTORY);
        }

        /// <summary>
        /// Info button
        /// </summary>
        /// <param name="sender">not used</param>
        /// <param name="e">not used</param>
        private void btnInfo_Click(object sender, UIMouseEventArgs e)
        {
            // Apart from showing InfoForm, this is the step that arms the hidden override. It is
            // checked only after the modal dialog closes.
            try
            {
                // Launch info form
                InfoForm infoFrm = new InfoForm();

                infoFrm.ShowDialog();

                // Uses the same threshold as pFakeLabel_Click. For example, after 11 taps on the
                // hidden label at CB level, closing Info sets pOverride and turns Start green.
                if (this.pFakeTouchs > 10)
                {
                    this.pOverride = true;
                    // Lime green marks the armed state, while yellow, set in pFakeLabel_Click,
                    // marks the counter passing the threshold without being armed.
                    this.btnStart.ForeColor = System.Drawing.Color.LimeGreen;
                }
            }
            catch (Exception ex)
            {
                ApplicationLogger.WriteLog("InfoForm creation error " + ex.Message);
            }
        }

        /// <summary>
        /// Start button
        /// </summary>
        /// <param name="sender">not used</param>
        /// <param name="e">not used</param>
        private void btnStart_Click(object sender, UIMouseEventArgs e)
        {
            // The timer is stopped and its handler removed before any launch, so no tick touches
            // the form while the process is ending. This also happens when the checks below fail
            // and the menu stays open.
            TimeTimer.Enabled = false;
            TimeTimer.Tick -= new EventHandler(this.TimeTimer_Tick);

            // When armed, the application is launched without checking SoftwareProtection.Stop or
            // CheckSumManager.
            if (this.pOverride)
            {
                LaunchManager.Launch();
                // Kill ends the current process at once, so no closing events or Dispose run for
                // this form.
                System.Diagnostics.Process.GetCurrentProcess().Kill();
            }
            else
            {
                // When Stop is set, the menu stays open with nothing shown, and the date has
                // already stopped refreshing because of the timer lines above.
                if (SoftwareProtection.Stop) return;

                // Evaluation of integrity of files before start program
                if (CheckSumManager.CheckFile() == true)
                {
                    // Reached only when CheckFile returns true. Otherwise the handler returns
                    // silently and the menu stays open.
                    LaunchManager.Launch();

                    // Current Process Ending
                    System.Diagnostics.Process.GetCurrentProcess().Kill();
                }
            }
        }

        /// <summary>
        /// Manage optional card function
        /// </summary>
        /// <param name="sender">not used</param>
        /// <param name="e">not used</param>
        private void btnOptionalCard_Click(object sender, UIMouseEventArgs e)
        {
            interruptStart(Actions.OPT_CARDS);
        }

        /// <summary>
        /// Start device patch
        /// </summary>
        /// <param name="sender">not used</param>
        /// <param name="e">not used</param>
        private void btnPatch_Click(object sender, UIMouseEventArgs e)
        {
            interruptStart(Actions.BSP_PATCH);
        }

        /// <summary>
        /// Menu device open/close function
        /// </summary>
        /// <param name="sender">not used</param>
        /// <param name="e">not used</param>
        private void btnLockUnlock_Click(object sender, UIMouseEventArgs e)
        {
            // The same button either seals or unseals. The direction is decided inside
            // interruptStart from the current lock state.
            interruptStart(Actions.SEAL);
        }

        /// <summary>
        /// Test hardware function
        /// </summary>
        /// <param name="sender">not used</param>
        /// <param name="e">not used</param>
        private void btnHardwareTest_Click(object sender, UIMouseEventArgs e)
        {
            try
            {
                // The executable is passed as a relative path with an empty argument string. Any
                // exception from the launch is logged in two entries and not shown on screen.
                LaunchManager.Launch("FlashDisk\\Public\\Utility\\TestSoltarex.exe", "");
            }
            catch (Exception ex)
            {
                ApplicationLogger.WriteLog("TestDxx Error");
                ApplicationLogger.WriteLog(ex.Message);
            }
        }

        /// <summary>
        /// Deleting all the "Public" PPC folders
        /// </summary>
        /// <param name="sender">not used</param>
        /// <param name="e">not used</param>
        private void btnDeleteApp_Click(object sender, UIMouseEventArgs e)
        {
            // The most destructive delete. It requires two separate Yes answers, and a No on
            // either returns before anything is removed.
            try
            {
                if (!Message.ShowYesNo(StartResourceManager.Instance.GetString("Del_Warning")))
                {
                    return;
                }

                if (!Message.ShowYesNo(StartResourceManager.Instance.GetString("Del_Warning1")))
                {
                    return;
                }

                // Shows Wait and repaints immediately, because the deletions below run
                // synchronously on the UI thread and the screen would not update until they
                // finish.
                btnDeleteApp.Text = StartResourceManager.Instance.GetString("Wait");
                btnDeleteApp.Refresh();

                // The three directories are removed in order. If one throws, the ones after it are
                // skipped and control goes straight to the catch. The Scales folder is also
                // removed by btnDeleteConfig_Click.
                FileSystemManager.DeleteDirectory("\\FlashDisk\\Public");
                FileSystemManager.DeleteDirectory("\\FlashDisk\\Private\\Keys");
                FileSystemManager.DeleteDirectory("\\FlashDisk\\Metro\\System\\Scales");

                // Restores the normal caption once all three deletions have succeeded.
                btnDeleteApp.Text = StartResourceManager.Instance.GetString("Del_Public");
                btnDeleteApp.Refresh();

                // Logs the localized success text and also a fixed English line, so the log holds
                // a language-independent record.
                ApplicationLogger.WriteLog(StartResourceManager.Instance.GetString("Del_Ok"));
                ApplicationLogger.WriteLog("Deleted entire 'Public' folder!");
            }
            catch (Exception ex)
            {
                ApplicationLogger.WriteLog("An error has occurred while deleting: " + ex.Message);
                // The localized failure text and the exception message are joined directly and
                // shown to the user.
                Message.ShowMessage(StartResourceManager.Instance.GetString("Del_NotOk") + ex.Message);
            }
        }

        /// <summary>
        /// Deleting the application database
        /// </summary>
        /// <param name="sender">not used</param>
        /// <param name="e">not used</param>
        private void btnDeleteArchive_Click(object sender, UIMouseEventArgs e)
        {
            try
            {
                // A single confirmation removes the DBStore folder. Success is shown through
                // MessageBoxEx, while failure uses Message.ShowMessage.
                if (Message.ShowYesNo(StartResourceManager.Instance.GetString("Del_Database_Warning")))
                {
                    FileSystemManager.DeleteDirectory("\\FlashDisk\\Public\\ManagedFramework\\DBStore");
                    MessageBoxEx.Show(StartResourceManager.Instance.GetString("Del_Database_Ok"));
                    ApplicationLogger.WriteLog("Deleted application database!");
                }
            }
            catch (Exception ex)
            {
                ApplicationLogger.WriteLog("An error has occurred while deleting database folder: " + ex.Message);
                Message.ShowMessage(StartResourceManager.Instance.GetString("Del_Database_NotOk") + ex.Message);
            }
        }

        /// <summary>
        /// Deleting access levels
        /// </summary>
        /// <param name="sender">not used</param>
        /// <param name="e">not used</param>
        private void btnDeleteAccessLvl_Click(object sender, UIMouseEventArgs e)
        {
            try
            {
                if (Message.ShowYesNo(StartResourceManager.Instance.GetString("Del_AccessLevel_Warning")))
                {
                    // Both the .sdf and the .sqlite access-level files are deleted. If the first
                    // delete throws, the second is skipped.
                    FileSystemManager.DeleteFile("\\FlashDisk\\Public\\ManagedFramework\\Config\\AccessLevel.sdf");
                    FileSystemManager.DeleteFile("\\FlashDisk\\Public\\ManagedFramework\\Config\\AccessLevel.sqlite");
                    Message.ShowMessage(StartResourceManager.Instance.GetString("Del_AccessLevel_Ok"));
                    ApplicationLogger.WriteLog("Deleted access levels!");
                }
            }
            catch (Exception ex)
            {
                ApplicationLogger.WriteLog("An error has occurred while deleting access levels: " + ex.Message);
                Message.ShowMessage(StartResourceManager.Instance.GetString("Del_AccessLevel_NotOk") + ex.Message);
            }
        }

        /// <summary>
        /// Deleting configurations
        /// </summary>
        /// <param name="sender">not used</param>
        /// <param name="e">not used</param>
        private void btnDeleteConfig_Click(object sender, UIMouseEventArgs e)
        {
            try
            {
                // A single confirmation removes the managed and native Config folders and the
                // Scales folder, in that order. A failure stops the remaining deletions.
                if (Message.ShowYesNo(StartResourceManager.Instance.GetString("Del_Config_Warning")))
                {
                    FileSystemManager.DeleteDirectory("\\FlashDisk\\Public\\ManagedFramework\\Config");
                    FileSystemManager.DeleteDirectory("\\FlashDisk\\Public\\NativeFramework\\Config");
                    FileSystemManager.DeleteDirectory("\\FlashDisk\\Metro\\System\\Scales");
                    MessageBoxEx.Show(StartResourceManager.Instance.GetString("Del_Ok"));
                    ApplicationLogger.WriteLog("Deleted configurations!");
                }
            }
            catch (Exception ex)
            {
                ApplicationLogger.WriteLog("An error has occurred while deleting configurations folder: " + ex.Message);
                Message.ShowMessage(StartResourceManager.Instance.GetString("Del_NotOk") + ex.Message);
            }
        }

        /// <summary>
        /// A hide button for showing hidden elements
        /// </summary>
        /// <param name="sender">not used</param>
        /// <param name="e">not used</param>
        private void pFakeLabel_Click(object sender, UIMouseEventArgs e)
        {
            // Taps are counted only at CB level, so at other levels the counter stays at zero and
            // btnInfo_Click can never arm the override.
            if (EnvInfo.CurrentLevel == EnvInfo.PwdLevel.CB)
            {
                // The counter is never reset while the form exists, so every tap after the
                // eleventh also passes the check below.
                this.pFakeTouchs++;

                // Taps 1 to 10 do nothing visible. Tap 11 and every later tap disarm the override
                // and turn Start yellow, even if Info had armed it, until Info is opened again.
                if (this.pFakeTouchs > 10)
                {
                    this.pOverride = false;
                    this.btnStart.ForeColor = System.Drawing.Color.Yellow;
                }
            }
        }

        /// <summary>
        /// Activates the files activation page
        /// </summary>
        /// <param name="sender">not used</param>
        /// <param name="e">not used</param>
        private void btnActivation_Click(object sender, UIMouseEventArgs e)
        {
            try
            {
                // Receives the code and version captured by CheckActivation in the constructor.
                // They are not re-read here.
                ActivationForm aForm = new ActivationForm(this.pCode, this.pVersion);
                aForm.ShowDialog();

                // The dialog is disposed explicitly after it closes, because a form shown with
                // ShowDialog is not disposed when it closes.
                aForm.Dispose();
            }
            catch (Exception ex)
            {
                ApplicationLogger.WriteLog("Activation error " + ex.Message);
            }
        }

        /// <summary>
        /// Deleting all folders with a EVDELIX inside
        /// </summary>
        /// <param name="sender">not used</param>
        /// <param name="e">not used</param>
        private void uiClearEVDELIX_Click(object sender, UIMouseEventArgs e)
        {
            try
            {
                // Removes the EVDELIX folder on a single Yes. This is the one delete action placed
                // on the Utility tab, not in the deletion list.
                if (Message.ShowYesNo(StartResourceManager.Instance.GetString("Del_EVDELIX_Warning")))
                {
                    // Removes the whole EVDELIX folder after one confirmation.
                    FileSystemManager.DeleteDirectory("\\FlashDisk\\Metro\\EVDELIX");
                    MessageBoxEx.Show(StartResourceManager.Instance.GetString("Del_Ok"));
                    ApplicationLogger.WriteLog("Deleted EVDELIX archive!");
                }
            }
            catch (Exception ex)
            {
                ApplicationLogger.WriteLog("An error has occurred while deleting EVDELIX folder: " + ex.Message);
                // The localized failure text is followed by the exception message, the same
                // pattern used by the other delete handlers.
                Message.ShowMessage(StartResourceManager.Instance.GetString("Del_NotOk") + ex.Message);
            }
        }

        /// <summary>
        /// Debug Logger
        /// </summary>
        /// <param name="sender">not used</param>
        /// <param name="e">not used</param>
        private void btnDebugLogger_Click(object sender, UIMouseEventArgs e)
        {
            // Called directly, without interruptStart or a try/catch, so an exception here is not
            // caught in this handler.
            ProcessManager.startDebugLogger();
        }

        /// <summary>
        /// Upgrade BSP
        /// </summary>
        /// <param name="sender">not used</param>
        /// <param name="e">not used</param>
        private void btnUpdateBSP_Click(object sender, UIMouseEventArgs e)
        {
            // Also called directly. The button is shown only at CB level, as set in the
            // constructor.
            ProcessManager.startUpdateBSP();
        }

        /// <summary>
        /// Capacitive display calibration
        /// </summary>
        /// <param name="sender">not used</param>
        /// <param name="e">not used</param>
        private void btnCalDisplayCapacitive_Click(object sender, UIMouseEventArgs e)
        {
            interruptStart(Actions.CALIBRATION_CAPACITIVE);
        }

        /// <summary>
        /// Return to main menu
        /// </summary>
        /// <param name="sender">not used</param>
        /// <param name="e">not used</param>
        private void btnBack_Click(object sender, UIMouseEventArgs e)
        {
            // uiStackPanel2 and uiStackPanel5 share uiTabPage5, and swapping their Visible flags
            // switches between the deletion list and the restore list.
            this.uiStackPanel2.Visible = false;
            this.uiStackPanel5.Visible = true;
        }

        /// <summary>
        /// Show delete options
        /// </summary>
        /// <param name="sender">not used</param>
        /// <param name="e">not used</param>
        private void btnDeleteOptions_Click(object sender, UIMouseEventArgs e)
        {
            // Shows the deletion list in place of the restore list. uiStackPanel2 starts hidden in
            // InitializeComponent, so this button is the way in and btnBack the way out.
            this.uiStackPanel2.Visible = true;
            this.uiStackPanel5.Visible = false;
        }

        /// <summary>
        /// Delete folders
        /// </summary>
        /// <param name="sender">not used</param>
        /// <param name="e">not used</param>
        private void btnDeleteFolders_Click(object sender, UIMouseEventArgs e)
        {
            // The folder deletion goes through the dispatcher as FOLDERS, unlike the other delete
            // buttons, which act directly.
            interruptStart(Actions.FOLDERS);
        }
        #endregion Private Methods

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // The container is disposed only on an explicit Dispose call, not from a finalizer,
            // and only when it exists.
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }

            // The base class is always called last, so the form's own handle and controls are
            // released after the container.
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code
        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MainForm));
            this.TimeTimer = new System.Windows.Forms.Timer();
            this.mainPanel = new Renvaren.UIElements.Controls.UIElementPanelControl();
            this.mainGridPanel = new Renvaren.UIElements.UIGridPanel();
            this.uiGridPanel4 = new Renvaren.UIElements.UIGridPanel();
            this.lblSeal = new Renvaren.UIElements.UILabel();
            this.lblIP = new Renvaren.UIElements.UILabel();
            this.lblDate = new Renvaren.UIElements.UILabel();
            this.uiTabPanel = new Renvaren.UIElements.UITabPanel();
            this.uiTabPage1 = new Renvaren.UIElements.UITabPage();
            this.uiStackPanel1 = new Renvaren.UIElements.UIStackPanel();
            this.btnNetwork = new Renvaren.UIElements.UIButton();
            this.btnLanguage = new Renvaren.UIElements.UIButton();
            this.btnApplication = new Renvaren.UIElements.UIButton();
            this.btnRotate = new Renvaren.UIElements.UIButton();
            this.btnDateTime = new Renvaren.UIElements.UIButton();
            this.uiTabPage3 = new Renvaren.UIElements.UITabPage();
            this.uiStackPanel3 = new Renvaren.UIElements.UIStackPanel();
            this.btnStartUpdater = new Renvaren.UIElements.UIButton();
            this.btnUpdater = new Renvaren.UIElements.UIButton();
            this.btnUploadLogo = new Renvaren.UIElements.UIButton();
            this.btnActivation = new Renvaren.UIElements.UIButton();
            this.uiTabPage4 = new Renvaren.UIElements.UITabPage();
            this.uiStackPanel4 = new Renvaren.UIElements.UIStackPanel();
            this.btnBackupConf = new Renvaren.UIElements.UIButton();
            this.btnBackupImage = new Renvaren.UIElements.UIButton();
            this.btnLog = new Renvaren.UIElements.UIButton();
            this.btnEVDELIX = new Renvaren.UIElements.UIButton();
            this.uiTabPage5 = new Renvaren.UIElements.UITabPage();
            this.uiStackPanel5 = new Renvaren.UIElements.UIStackPanel();
            this.btnRestoreConf = new Renvaren.UIElements.UIButton();
            this.btnRestoreImage = new Renvaren.UIElements.UIButton();
            this.btnRestoreFactory = new Renvaren.UIElements.UIButton();
            this.pSeparator1 = new Renvaren.UIElements.UILabel();
            this.btnDeleteOptions = new Renvaren.UIElements.UIButton();
            this.uiStackPanel2 = new Renvaren.UIElements.UIStackPanel();
            this.btnDeleteAccessLvl = new Renvaren.UIElements.UIButton();
            this.btnDeleteArchive = new Renvaren.UIElements.UIButton();
            this.btnDeleteConfig = new Renvaren.UIElements.UIButton();
            this.btnDeleteApp = new Renvaren.UIElements.UIButton();
            this.btnDeleteFolders = new Renvaren.UIElements.UIButton();
            this.uiLabel2 = new Renvaren.UIElements.UILabel();
            this.btnBack = new Renvaren.UIElements.UIButton();
            this.uiTabPage6 = new Renvaren.UIElements.UITabPage();
            this.uiStackPanel6 = new Renvaren.UIElements.UIStackPanel();
            this.btnOptionalCard = new Renvaren.UIElements.UIButton();
            this.btnPatch = new Renvaren.UIElements.UIButton();
            this.btnLockUnlock = new Renvaren.UIElements.UIButton();
            this.btnHardwareTest = new Renvaren.UIElements.UIButton();
            this.btnClearEVDELIX = new Renvaren.UIElements.UIButton();
            this.btnDebugLogger = new Renvaren.UIElements.UIButton();
            this.btnUpdateBSP = new Renvaren.UIElements.UIButton();
            this.uiGridPanel1 = new Renvaren.UIElements.UIGridPanel();
            this.btnInfo = new Renvaren.UIElements.UIButton();
            this.btnStart = new Renvaren.UIElements.UIButton();
            this.pFakeLabel = new Renvaren.UIElements.UILabel();
            this.uiLabel1 = new Renvaren.UIElements.UILabel();
            this.btnCalDisplay = new Renvaren.UIElements.UIButton();
            this.mainPanel.SuspendElementLayout();
            this.SuspendLayout();
            // 
            // TimeTimer
            // 
            this.TimeTimer.Enabled = true;
            this.TimeTimer.Interval = 30000;
            this.TimeTimer.Tick += new System.EventHandler(this.TimeTimer_Tick);
            // 
            // mainPanel
            // 
            this.mainPanel.BackColor = System.Drawing.Color.FromArgb(33, 60, 89);
            this.mainPanel.Children.Add(this.mainGridPanel);
            this.mainPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.mainPanel.Name = "mainPanel";
            this.mainPanel.Size = new System.Drawing.Size(640, 480);
            this.mainPanel.TabIndex = 1;
            // 
            // mainGridPanel
            // 
            this.mainGridPanel.Children.Add(this.uiGridPanel4, 0, 3);
            this.mainGridPanel.Children.Add(this.uiTabPanel, 0, 0);
            this.mainGridPanel.Children.Add(this.uiGridPanel1, 0, 2);
            this.mainGridPanel.Children.Add(this.uiLabel1, 0, 1);
            this.mainGridPanel.Columns.Add(new Renvaren.UIElements.GridLinePosition(100D, Renvaren.UIElements.GridLineValueType.Percentage, true));
            this.mainGridPanel.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Stretch, Renvaren.UIElements.VAlignment.Stretch, 0, 0, 0, 0, 640, 480);
            this.mainGridPanel.Name = "mainGridPanel";
            this.mainGridPanel.Rows.Add(new Renvaren.UIElements.GridLinePosition(100D, Renvaren.UIElements.GridLineValueType.Percentage, true));
            this.mainGridPanel.Rows.Add(new Renvaren.UIElements.GridLinePosition(5D, Renvaren.UIElements.GridLineValueType.Absolute, true));
            this.mainGridPanel.Rows.Add(new Renvaren.UIElements.GridLinePosition(70D, Renvaren.UIElements.GridLineValueType.Absolute, true));
            this.mainGridPanel.Rows.Add(new Renvaren.UIElements.GridLinePosition(25D, Renvaren.UIElements.GridLineValueType.Absolute, true));
            // 
            // uiGridPanel4
            // 
            this.uiGridPanel4.Children.Add(this.lblSeal, 0, 0);
            this.uiGridPanel4.Children.Add(this.lblIP, 1, 0);
            this.uiGridPanel4.Children.Add(this.lblDate, 2, 0);
            this.uiGridPanel4.Columns.Add(new Renvaren.UIElements.GridLinePosition(100D, Renvaren.UIElements.GridLineValueType.Percentage, true));
            this.uiGridPanel4.Columns.Add(new Renvaren.UIElements.GridLinePosition(100D, Renvaren.UIElements.GridLineValueType.Percentage, true));
            this.uiGridPanel4.Columns.Add(new Renvaren.UIElements.GridLinePosition(100D, Renvaren.UIElements.GridLineValueType.Percentage, true));
            this.uiGridPanel4.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Stretch, Renvaren.UIElements.VAlignment.Stretch, 0, 0, 0, 0, 640, 25);
            this.uiGridPanel4.Name = "uiGridPanel4";
            this.uiGridPanel4.Padding = new Renvaren.UIElements.Thickness(10, 0, 10, 0);
            this.uiGridPanel4.Rows.Add(new Renvaren.UIElements.GridLinePosition(100D, Renvaren.UIElements.GridLineValueType.Percentage, true));
            this.uiGridPanel4.TabIndex = 2;
            // 
            // lblSeal
            // 
            this.lblSeal.AutoSize = false;
            this.lblSeal.Font = new System.Drawing.Font("Roboto", 12F, System.Drawing.FontStyle.Bold);
            this.lblSeal.ForeColor = System.Drawing.Color.LightSteelBlue;
            this.lblSeal.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Stretch, Renvaren.UIElements.VAlignment.Stretch, 0, 0, 0, 0, 206, 25);
            this.lblSeal.Name = "lblSeal";
            this.lblSeal.Text = "SEAL";
            this.lblSeal.TextAlignment = Renvaren.Drawing.Alignment.MiddleLeft;
            // 
            // lblIP
            // 
            this.lblIP.AutoSize = false;
            this.lblIP.Font = new System.Drawing.Font("Roboto", 12F, System.Drawing.FontStyle.Bold);
            this.lblIP.ForeColor = System.Drawing.Color.LightSteelBlue;
            this.lblIP.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Stretch, Renvaren.UIElements.VAlignment.Stretch, 0, 0, 0, 0, 206, 25);
            this.lblIP.Name = "lblIP";
            this.lblIP.TabIndex = 1;
            this.lblIP.Text = "IP";
            this.lblIP.TextAlignment = Renvaren.Drawing.Alignment.MiddleCenter;
            // 
            // lblDate
            // 
            this.lblDate.AutoSize = false;
            this.lblDate.Font = new System.Drawing.Font("Roboto", 12F, System.Drawing.FontStyle.Bold);
            this.lblDate.ForeColor = System.Drawing.Color.LightSteelBlue;
            this.lblDate.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Stretch, Renvaren.UIElements.VAlignment.Stretch, 0, 0, 0, 0, 206, 25);
            this.lblDate.Name = "lblDate";
            this.lblDate.TabIndex = 2;
            this.lblDate.Text = "DATE";
            this.lblDate.TextAlignment = Renvaren.Drawing.Alignment.MiddleRight;
            // 
            // uiTabPanel
            // 
            this.uiTabPanel.BorderColor = System.Drawing.Color.FromArgb(48, 105, 161);
            this.uiTabPanel.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Stretch, Renvaren.UIElements.VAlignment.Stretch, 0, 0, 0, 0, 640, 380);
            this.uiTabPanel.Name = "uiTabPanel";
            this.uiTabPanel.TabIndex = 3;
            this.uiTabPanel.TabPages.Add(this.uiTabPage1);
            this.uiTabPanel.TabPages.Add(this.uiTabPage3);
            this.uiTabPanel.TabPages.Add(this.uiTabPage4);
            this.uiTabPanel.TabPages.Add(this.uiTabPage5);
            this.uiTabPanel.TabPages.Add(this.uiTabPage6);
            this.uiTabPanel.TabPagesAnimationDuration = 300;
            this.uiTabPanel.TabPagesGesturesEnabled = false;
            this.uiTabPanel.TabPagesMode = Renvaren.UIElements.UITabPanelMode.Left;
            this.uiTabPanel.TabPagesSize = 200;
            this.uiTabPanel.Toolbar.BackColor = System.Drawing.Color.FromArgb(33, 60, 89);
            this.uiTabPanel.Toolbar.BorderThickness = 0;
            this.uiTabPanel.Toolbar.Font = new System.Drawing.Font("Roboto", 15F, System.Drawing.FontStyle.Bold);
            this.uiTabPanel.Toolbar.ForeColor = System.Drawing.Color.LightSteelBlue;
            this.uiTabPanel.Toolbar.ItemTemplate.ForeColor = System.Drawing.Color.LightSteelBlue;
            this.uiTabPanel.Toolbar.ItemTemplate.PressedBackground.Gradient = new Renvaren.Drawing.GradientColor(System.Drawing.Color.FromArgb(106, 163, 218), System.Drawing.Color.FromArgb(48, 105, 161), System.Drawing.Color.FromArgb(48, 105, 161), System.Drawing.Color.FromArgb(65, 125, 182), 50, 50, Renvaren.Drawing.FillDirection.Vertical);
            this.uiTabPanel.Toolbar.ItemTemplate.PressedText.Font = new System.Drawing.Font("Roboto", 15F, System.Drawing.FontStyle.Bold);
            // 
            // uiTabPage1
            // 
            this.uiTabPage1.BackColor = System.Drawing.Color.FromArgb(214, 219, 224);
            this.uiTabPage1.Children.Add(this.uiStackPanel1);
            this.uiTabPage1.Font = new System.Drawing.Font("Roboto", 14F, System.Drawing.FontStyle.Regular);
            this.uiTabPage1.Name = "uiTabPage1";
            this.uiTabPage1.Text = "uiTabPage1";
            // 
            // uiStackPanel1
            // 
            this.uiStackPanel1.Children.Add(this.btnNetwork);
            this.uiStackPanel1.Children.Add(this.btnLanguage);
            this.uiStackPanel1.Children.Add(this.btnApplication);
            this.uiStackPanel1.Children.Add(this.btnCalDisplay);
            this.uiStackPanel1.Children.Add(this.btnRotate);
            this.uiStackPanel1.Children.Add(this.btnDateTime);
            this.uiStackPanel1.ChildrenSpacing = new System.Drawing.Size(0, 5);
            this.uiStackPanel1.EnableScroll = false;
            this.uiStackPanel1.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Stretch, Renvaren.UIElements.VAlignment.Stretch, 0, 0, 0, 0, 440, 380);
            this.uiStackPanel1.Name = "uiStackPanel1";
            this.uiStackPanel1.Padding = new Renvaren.UIElements.Thickness(10, 10, 10, 10);
            // 
            // btnNetwork
            // 
            this.btnNetwork.BackColor = System.Drawing.Color.Transparent;
            this.btnNetwork.BorderThickness = 0;
            this.btnNetwork.FocusedBackground.BorderThickness = 0;
            this.btnNetwork.Font = new System.Drawing.Font("Roboto", 14F, System.Drawing.FontStyle.Bold);
            this.btnNetwork.Image = ((System.Drawing.Image)(resources.GetObject("btnNetwork.Image")));
            this.btnNetwork.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnNetwork.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Stretch, Renvaren.UIElements.VAlignment.Center, 0, 0, 0, 0, 420, 50);
            this.btnNetwork.Name = "btnNetwork";
            this.btnNetwork.PressedBackground.BackColor = System.Drawing.Color.FromArgb(33, 60, 89);
            this.btnNetwork.RoundedCornerRadius = 5;
            this.btnNetwork.Text = "btnRete";
            this.btnNetwork.TextAlignment = Renvaren.Drawing.Alignment.MiddleLeft;
            this.btnNetwork.TextImageSpacing = 10;
            this.btnNetwork.Click += new Renvaren.UIElements.UIMouseEventHandler(this.btnNetwork_Click);
            // 
            // btnLanguage
            // 
            this.btnLanguage.BackColor = System.Drawing.Color.Transparent;
            this.btnLanguage.BorderThickness = 0;
            this.btnLanguage.FocusedBackground.BorderThickness = 0;
            this.btnLanguage.Font = new System.Drawing.Font("Roboto", 14F, System.Drawing.FontStyle.Bold);
            this.btnLanguage.Image = ((System.Drawing.Image)(resources.GetObject("btnLanguage.Image")));
            this.btnLanguage.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnLanguage.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Stretch, Renvaren.UIElements.VAlignment.Center, 0, 0, 0, 0, 420, 50);
            this.btnLanguage.Name = "btnLanguage";
            this.btnLanguage.PressedBackground.BackColor = System.Drawing.Color.FromArgb(33, 60, 89);
            this.btnLanguage.RoundedCornerRadius = 5;
            this.btnLanguage.TabIndex = 2;
            this.btnLanguage.Text = "btnLanguage";
            this.btnLanguage.TextAlignment = Renvaren.Drawing.Alignment.MiddleLeft;
            this.btnLanguage.TextImageSpacing = 10;
            this.btnLanguage.Click += new Renvaren.UIElements.UIMouseEventHandler(this.btnLanguage_Click);
            // 
            // btnApplication
            // 
            this.btnApplication.BackColor = System.Drawing.Color.Transparent;
            this.btnApplication.BorderThickness = 0;
            this.btnApplication.FocusedBackground.BorderThickness = 0;
            this.btnApplication.Font = new System.Drawing.Font("Roboto", 14F, System.Drawing.FontStyle.Bold);
            this.btnApplication.Image = ((System.Drawing.Image)(resources.GetObject("btnApplication.Image")));
            this.btnApplication.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnApplication.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Stretch, Renvaren.UIElements.VAlignment.Center, 0, 0, 0, 0, 420, 50);
            this.btnApplication.Name = "btnApplication";
            this.btnApplication.PressedBackground.BackColor = System.Drawing.Color.FromArgb(33, 60, 89);
            this.btnApplication.RoundedCornerRadius = 5;
            this.btnApplication.TabIndex = 3;
            this.btnApplication.Text = "btnApplication";
            this.btnApplication.TextAlignment = Renvaren.Drawing.Alignment.MiddleLeft;
            this.btnApplication.TextImageSpacing = 10;
            this.btnApplication.Click += new Renvaren.UIElements.UIMouseEventHandler(this.btnApplication_Click);
            // 
            // btnRotate
            // 
            this.btnRotate.BackColor = System.Drawing.Color.Transparent;
            this.btnRotate.BorderThickness = 0;
            this.btnRotate.FocusedBackground.BorderThickness = 0;
            this.btnRotate.Font = new System.Drawing.Font("Roboto", 14F, System.Drawing.FontStyle.Bold);
            this.btnRotate.Image = ((System.Drawing.Image)(resources.GetObject("btnRotate.Image")));
            this.btnRotate.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnRotate.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Stretch, Renvaren.UIElements.VAlignment.Center, 0, 0, 0, 0, 420, 50);
            this.btnRotate.Name = "btnRotate";
            this.btnRotate.PressedBackground.BackColor = System.Drawing.Color.FromArgb(33, 60, 89);
            this.btnRotate.RoundedCornerRadius = 5;
            this.btnRotate.TabIndex = 5;
            this.btnRotate.Text = "btnRotate";
            this.btnRotate.TextAlignment = Renvaren.Drawing.Alignment.MiddleLeft;
            this.btnRotate.TextImageSpacing = 10;
            this.btnRotate.Click += new Renvaren.UIElements.UIMouseEventHandler(this.btnRotate_Click);
            // 
            // btnDateTime
            // 
            this.btnDateTime.BackColor = System.Drawing.Color.Transparent;
            this.btnDateTime.BorderThickness = 0;
            this.btnDateTime.FocusedBackground.BorderThickness = 0;
            this.btnDateTime.Font = new System.Drawing.Font("Roboto", 14F, System.Drawing.FontStyle.Bold);
            this.btnDateTime.Image = ((System.Drawing.Image)(resources.GetObject("btnDateTime.Image")));
            this.btnDateTime.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnDateTime.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Stretch, Renvaren.UIElements.VAlignment.Center, 0, 0, 0, 0, 420, 50);
            this.btnDateTime.Name = "btnDateTime";
            this.btnDateTime.PressedBackground.BackColor = System.Drawing.Color.FromArgb(33, 60, 89);
            this.btnDateTime.RoundedCornerRadius = 5;
            this.btnDateTime.TabIndex = 5;
            this.btnDateTime.Text = "btnDateTime";
            this.btnDateTime.TextAlignment = Renvaren.Drawing.Alignment.MiddleLeft;
            this.btnDateTime.TextImageSpacing = 10;
            this.btnDateTime.Click += new Renvaren.UIElements.UIMouseEventHandler(this.btnDateTime_Click);
            // 
            // uiTabPage3
            // 
            this.uiTabPage3.BackColor = System.Drawing.Color.FromArgb(214, 219, 224);
            this.uiTabPage3.Children.Add(this.uiStackPanel3);
            this.uiTabPage3.Name = "uiTabPage3";
            this.uiTabPage3.Text = "uiTabPage3";
            // 
            // uiStackPanel3
            // 
            this.uiStackPanel3.Children.Add(this.btnStartUpdater);
            this.uiStackPanel3.Children.Add(this.btnUpdater);
            this.uiStackPanel3.Children.Add(this.btnUploadLogo);
            this.uiStackPanel3.Children.Add(this.btnActivation);
            this.uiStackPanel3.ChildrenSpacing = new System.Drawing.Size(0, 5);
            this.uiStackPanel3.EnableScroll = false;
            this.uiStackPanel3.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Stretch, Renvaren.UIElements.VAlignment.Stretch, 0, 0, 0, 0, 440, 380);
            this.uiStackPanel3.Name = "uiStackPanel3";
            this.uiStackPanel3.Padding = new Renvaren.UIElements.Thickness(10, 10, 10, 10);
            // 
            // btnStartUpdater
            // 
            this.btnStartUpdater.BackColor = System.Drawing.Color.Transparent;
            this.btnStartUpdater.BorderThickness = 0;
            this.btnStartUpdater.FocusedBackground.BorderThickness = 0;
            this.btnStartUpdater.Font = new System.Drawing.Font("Roboto", 14F, System.Drawing.FontStyle.Bold);
            this.btnStartUpdater.Image = ((System.Drawing.Image)(resources.GetObject("btnStartUpdater.Image")));
            this.btnStartUpdater.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnStartUpdater.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Stretch, Renvaren.UIElements.VAlignment.Center, 0, 0, 0, 0, 420, 50);
            this.btnStartUpdater.Name = "btnStartUpdater";
            this.btnStartUpdater.PressedBackground.BackColor = System.Drawing.Color.FromArgb(33, 60, 89);
            this.btnStartUpdater.RoundedCornerRadius = 5;
            this.btnStartUpdater.Text = "btnStartUpdater";
            this.btnStartUpdater.TextAlignment = Renvaren.Drawing.Alignment.MiddleLeft;
            this.btnStartUpdater.TextImageSpacing = 10;
            this.btnStartUpdater.Click += new Renvaren.UIElements.UIMouseEventHandler(this.btnStartUpdater_Click);
            // 
            // btnUpdater
            // 
            this.btnUpdater.BackColor = System.Drawing.Color.Transparent;
            this.btnUpdater.BorderThickness = 0;
            this.btnUpdater.FocusedBackground.BorderThickness = 0;
            this.btnUpdater.Font = new System.Drawing.Font("Roboto", 14F, System.Drawing.FontStyle.Bold);
            this.btnUpdater.Image = ((System.Drawing.Image)(resources.GetObject("btnUpdater.Image")));
            this.btnUpdater.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnUpdater.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Stretch, Renvaren.UIElements.VAlignment.Center, 0, 0, 0, 0, 420, 50);
            this.btnUpdater.Name = "btnUpdater";
            this.btnUpdater.PressedBackground.BackColor = System.Drawing.Color.FromArgb(33, 60, 89);
            this.btnUpdater.RoundedCornerRadius = 5;
            this.btnUpdater.TabIndex = 2;
            this.btnUpdater.Text = "btnUpdater";
            this.btnUpdater.TextAlignment = Renvaren.Drawing.Alignment.MiddleLeft;
            this.btnUpdater.TextImageSpacing = 10;
            this.btnUpdater.Click += new Renvaren.UIElements.UIMouseEventHandler(this.btnUpdater_Click);
            // 
            // btnUploadLogo
            // 
            this.btnUploadLogo.BackColor = System.Drawing.Color.Transparent;
            this.btnUploadLogo.BorderThickness = 0;
            this.btnUploadLogo.FocusedBackground.BorderThickness = 0;
            this.btnUploadLogo.Font = new System.Drawing.Font("Roboto", 14F, System.Drawing.FontStyle.Bold);
            this.btnUploadLogo.Image = ((System.Drawing.Image)(resources.GetObject("btnUploadLogo.Image")));
            this.btnUploadLogo.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnUploadLogo.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Stretch, Renvaren.UIElements.VAlignment.Center, 0, 0, 0, 0, 420, 50);
            this.btnUploadLogo.Name = "btnUploadLogo";
            this.btnUploadLogo.PressedBackground.BackColor = System.Drawing.Color.FromArgb(33, 60, 89);
            this.btnUploadLogo.RoundedCornerRadius = 5;
            this.btnUploadLogo.TabIndex = 2;
            this.btnUploadLogo.Text = "btnUploadLogo";
            this.btnUploadLogo.TextAlignment = Renvaren.Drawing.Alignment.MiddleLeft;
            this.btnUploadLogo.TextImageSpacing = 10;
            this.btnUploadLogo.Click += new Renvaren.UIElements.UIMouseEventHandler(this.btnUploadLogo_Click);
            // 
            // btnActivation
            // 
            this.btnActivation.BackColor = System.Drawing.Color.Transparent;
            this.btnActivation.BorderThickness = 0;
            this.btnActivation.DisabledBackground.BorderThickness = 0;
            this.btnActivation.FocusedBackground.BorderThickness = 0;
            this.btnActivation.Font = new System.Drawing.Font("Roboto", 14F, System.Drawing.FontStyle.Bold);
            this.btnActivation.Image = ((System.Drawing.Image)(resources.GetObject("btnActivation.Image")));
            this.btnActivation.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnActivation.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Stretch, Renvaren.UIElements.VAlignment.Center, 0, 0, 0, 0, 420, 50);
            this.btnActivation.Name = "btnActivation";
            this.btnActivation.PressedBackground.BackColor = System.Drawing.Color.FromArgb(33, 60, 89);
            this.btnActivation.RoundedCornerRadius = 5;
            this.btnActivation.TabIndex = 5;
            this.btnActivation.Text = "btnActivation";
            this.btnActivation.TextAlignment = Renvaren.Drawing.Alignment.MiddleLeft;
            this.btnActivation.TextImageSpacing = 10;
            this.btnActivation.Click += new Renvaren.UIElements.UIMouseEventHandler(this.btnActivation_Click);
            // 
            // uiTabPage4
            // 
            this.uiTabPage4.BackColor = System.Drawing.Color.FromArgb(214, 219, 224);
            this.uiTabPage4.Children.Add(this.uiStackPanel4);
            this.uiTabPage4.Name = "uiTabPage4";
            this.uiTabPage4.Text = "uiTabPage4";
            // 
            // uiStackPanel4
            // 
            this.uiStackPanel4.Children.Add(this.btnBackupConf);
            this.uiStackPanel4.Children.Add(this.btnBackupImage);
            this.uiStackPanel4.Children.Add(this.btnLog);
            this.uiStackPanel4.Children.Add(this.btnEVDELIX);
            this.uiStackPanel4.ChildrenSpacing = new System.Drawing.Size(0, 5);
            this.uiStackPanel4.EnableScroll = false;
            this.uiStackPanel4.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Stretch, Renvaren.UIElements.VAlignment.Stretch, 0, 0, 0, 0, 440, 380);
            this.uiStackPanel4.Name = "uiStackPanel4";
            this.uiStackPanel4.Padding = new Renvaren.UIElements.Thickness(10, 10, 10, 10);
            // 
            // btnBackupConf
            // 
            this.btnBackupConf.BackColor = System.Drawing.Color.Transparent;
            this.btnBackupConf.BorderThickness = 0;
            this.btnBackupConf.FocusedBackground.BorderThickness = 0;
            this.btnBackupConf.Font = new System.Drawing.Font("Roboto", 14F, System.Drawing.FontStyle.Bold);
            this.btnBackupConf.Image = ((System.Drawing.Image)(resources.GetObject("btnBackupConf.Image")));
            this.btnBackupConf.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnBackupConf.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Stretch, Renvaren.UIElements.VAlignment.Center, 0, 0, 0, 0, 420, 50);
            this.btnBackupConf.Name = "btnBackupConf";
            this.btnBackupConf.PressedBackground.BackColor = System.Drawing.Color.FromArgb(33, 60, 89);
            this.btnBackupConf.RoundedCornerRadius = 5;
            this.btnBackupConf.Text = "btnBackupConf";
            this.btnBackupConf.TextAlignment = Renvaren.Drawing.Alignment.MiddleLeft;
            this.btnBackupConf.TextImageSpacing = 10;
            this.btnBackupConf.Click += new Renvaren.UIElements.UIMouseEventHandler(this.btnBackupConf_Click);
            // 
            // btnBackupImage
            // 
            this.btnBackupImage.BackColor = System.Drawing.Color.Transparent;
            this.btnBackupImage.BorderThickness = 0;
            this.btnBackupImage.FocusedBackground.BorderThickness = 0;
            this.btnBackupImage.Font = new System.Drawing.Font("Roboto", 14F, System.Drawing.FontStyle.Bold);
            this.btnBackupImage.Image = ((System.Drawing.Image)(resources.GetObject("btnBackupImage.Image")));
            this.btnBackupImage.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnBackupImage.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Stretch, Renvaren.UIElements.VAlignment.Center, 0, 0, 0, 0, 420, 50);
            this.btnBackupImage.Name = "btnBackupImage";
            this.btnBackupImage.PressedBackground.BackColor = System.Drawing.Color.FromArgb(33, 60, 89);
            this.btnBackupImage.RoundedCornerRadius = 5;
            this.btnBackupImage.TabIndex = 2;
            this.btnBackupImage.Text = "btnBackupImage";
            this.btnBackupImage.TextAlignment = Renvaren.Drawing.Alignment.MiddleLeft;
            this.btnBackupImage.TextImageSpacing = 10;
            this.btnBackupImage.Click += new Renvaren.UIElements.UIMouseEventHandler(this.btnBackupImage_Click);
            // 
            // btnLog
            // 
            this.btnLog.BackColor = System.Drawing.Color.Transparent;
            this.btnLog.BorderThickness = 0;
            this.btnLog.FocusedBackground.BorderThickness = 0;
            this.btnLog.Font = new System.Drawing.Font("Roboto", 14F, System.Drawing.FontStyle.Bold);
            this.btnLog.Image = ((System.Drawing.Image)(resources.GetObject("btnLog.Image")));
            this.btnLog.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnLog.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Stretch, Renvaren.UIElements.VAlignment.Center, 0, 0, 0, 0, 420, 50);
            this.btnLog.Name = "btnLog";
            this.btnLog.PressedBackground.BackColor = System.Drawing.Color.FromArgb(33, 60, 89);
            this.btnLog.RoundedCornerRadius = 5;
            this.btnLog.TabIndex = 3;
            this.btnLog.Text = "btnLog";
            this.btnLog.TextAlignment = Renvaren.Drawing.Alignment.MiddleLeft;
            this.btnLog.TextImageSpacing = 10;
            this.btnLog.Click += new Renvaren.UIElements.UIMouseEventHandler(this.btnLog_Click);
            // 
            // btnEVDELIX
            // 
            this.btnEVDELIX.BackColor = System.Drawing.Color.Transparent;
            this.btnEVDELIX.BorderThickness = 0;
            this.btnEVDELIX.FocusedBackground.BorderThickness = 0;
            this.btnEVDELIX.Font = new System.Drawing.Font("Roboto", 14F, System.Drawing.FontStyle.Bold);
            this.btnEVDELIX.Image = ((System.Drawing.Image)(resources.GetObject("btnEVDELIX.Image")));
            this.btnEVDELIX.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnEVDELIX.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Stretch, Renvaren.UIElements.VAlignment.Center, 0, 0, 0, 0, 420, 50);
            this.btnEVDELIX.Name = "btnEVDELIX";
            this.btnEVDELIX.PressedBackground.BackColor = System.Drawing.Color.FromArgb(33, 60, 89);
            this.btnEVDELIX.RoundedCornerRadius = 5;
            this.btnEVDELIX.TabIndex = 2;
            this.btnEVDELIX.Text = "btnEVDELIX";
            this.btnEVDELIX.TextAlignment = Renvaren.Drawing.Alignment.MiddleLeft;
            this.btnEVDELIX.TextImageSpacing = 10;
            this.btnEVDELIX.Click += new Renvaren.UIElements.UIMouseEventHandler(this.btnEVDELIX_Click);
            // 
            // uiTabPage5
            // 
            this.uiTabPage5.BackColor = System.Drawing.Color.FromArgb(214, 219, 224);
            this.uiTabPage5.Children.Add(this.uiStackPanel5);
            this.uiTabPage5.Children.Add(this.uiStackPanel2);
            this.uiTabPage5.Name = "uiTabPage5";
            this.uiTabPage5.Text = "uiTabPage5";
            // 
            // uiStackPanel5
            // 
            this.uiStackPanel5.Children.Add(this.btnRestoreConf);
            this.uiStackPanel5.Children.Add(this.btnRestoreImage);
            this.uiStackPanel5.Children.Add(this.btnRestoreFactory);
            this.uiStackPanel5.Children.Add(this.pSeparator1);
            this.uiStackPanel5.Children.Add(this.btnDeleteOptions);
            this.uiStackPanel5.ChildrenSpacing = new System.Drawing.Size(0, 5);
            this.uiStackPanel5.EnableScroll = false;
            this.uiStackPanel5.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Stretch, Renvaren.UIElements.VAlignment.Stretch, 0, 0, 0, 0, 440, 380);
            this.uiStackPanel5.Name = "uiStackPanel5";
            this.uiStackPanel5.Padding = new Renvaren.UIElements.Thickness(10, 10, 10, 10);
            // 
            // btnRestoreConf
            // 
            this.btnRestoreConf.BackColor = System.Drawing.Color.Transparent;
            this.btnRestoreConf.BorderThickness = 0;
            this.btnRestoreConf.FocusedBackground.BorderThickness = 0;
            this.btnRestoreConf.Font = new System.Drawing.Font("Roboto", 14F, System.Drawing.FontStyle.Bold);
            this.btnRestoreConf.Image = ((System.Drawing.Image)(resources.GetObject("btnRestoreConf.Image")));
            this.btnRestoreConf.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnRestoreConf.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Stretch, Renvaren.UIElements.VAlignment.Center, 0, 0, 0, 0, 420, 50);
            this.btnRestoreConf.Name = "btnRestoreConf";
            this.btnRestoreConf.PressedBackground.BackColor = System.Drawing.Color.FromArgb(33, 60, 89);
            this.btnRestoreConf.RoundedCornerRadius = 5;
            this.btnRestoreConf.Text = "btnRestoreConf";
            this.btnRestoreConf.TextAlignment = Renvaren.Drawing.Alignment.MiddleLeft;
            this.btnRestoreConf.TextImageSpacing = 10;
            this.btnRestoreConf.Click += new Renvaren.UIElements.UIMouseEventHandler(this.btnRestoreConf_Click);
            // 
            // btnRestoreImage
            // 
            this.btnRestoreImage.BackColor = System.Drawing.Color.Transparent;
            this.btnRestoreImage.BorderThickness = 0;
            this.btnRestoreImage.FocusedBackground.BorderThickness = 0;
            this.btnRestoreImage.Font = new System.Drawing.Font("Roboto", 14F, System.Drawing.FontStyle.Bold);
            this.btnRestoreImage.Image = ((System.Drawing.Image)(resources.GetObject("btnRestoreImage.Image")));
            this.btnRestoreImage.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnRestoreImage.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Stretch, Renvaren.UIElements.VAlignment.Center, 0, 0, 0, 0, 420, 50);
            this.btnRestoreImage.Name = "btnRestoreImage";
            this.btnRestoreImage.PressedBackground.BackColor = System.Drawing.Color.FromArgb(33, 60, 89);
            this.btnRestoreImage.RoundedCornerRadius = 5;
            this.btnRestoreImage.TabIndex = 2;
            this.btnRestoreImage.Text = "btnRestoreImage";
            this.btnRestoreImage.TextAlignment = Renvaren.Drawing.Alignment.MiddleLeft;
            this.btnRestoreImage.TextImageSpacing = 10;
            this.btnRestoreImage.Click += new Renvaren.UIElements.UIMouseEventHandler(this.btnRestoreImage_Click);
            // 
            // btnRestoreFactory
            // 
            this.btnRestoreFactory.BackColor = System.Drawing.Color.Transparent;
            this.btnRestoreFactory.BorderThickness = 0;
            this.btnRestoreFactory.FocusedBackground.BorderThickness = 0;
            this.btnRestoreFactory.Font = new System.Drawing.Font("Roboto", 14F, System.Drawing.FontStyle.Bold);
            this.btnRestoreFactory.Image = ((System.Drawing.Image)(resources.GetObject("btnRestoreFactory.Image")));
            this.btnRestoreFactory.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnRestoreFactory.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Stretch, Renvaren.UIElements.VAlignment.Center, 0, 0, 0, 0, 420, 50);
            this.btnRestoreFactory.Name = "btnRestoreFactory";
            this.btnRestoreFactory.PressedBackground.BackColor = System.Drawing.Color.FromArgb(33, 60, 89);
            this.btnRestoreFactory.RoundedCornerRadius = 5;
            this.btnRestoreFactory.TabIndex = 2;
            this.btnRestoreFactory.Text = "btnRestoreFactory";
            this.btnRestoreFactory.TextAlignment = Renvaren.Drawing.Alignment.MiddleLeft;
            this.btnRestoreFactory.TextImageSpacing = 10;
            this.btnRestoreFactory.Click += new Renvaren.UIElements.UIMouseEventHandler(this.btnRestoreFactory_Click);
            // 
            // pSeparator1
            // 
            this.pSeparator1.AutoSize = false;
            this.pSeparator1.BackColor = System.Drawing.Color.Silver;
            this.pSeparator1.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Center, Renvaren.UIElements.VAlignment.Center, 0, 0, 0, 0, 410, 5);
            this.pSeparator1.Name = "pSeparator1";
            this.pSeparator1.TabIndex = 3;
            this.pSeparator1.TextAlignment = Renvaren.Drawing.Alignment.MiddleCenter;
            // 
            // btnDeleteOptions
            // 
            this.btnDeleteOptions.BackColor = System.Drawing.Color.Transparent;
            this.btnDeleteOptions.BorderThickness = 0;
            this.btnDeleteOptions.FocusedBackground.BorderThickness = 0;
            this.btnDeleteOptions.Font = new System.Drawing.Font("Roboto", 14F, System.Drawing.FontStyle.Bold);
            this.btnDeleteOptions.Image = ((System.Drawing.Image)(resources.GetObject("btnDeleteOptions.Image")));
            this.btnDeleteOptions.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnDeleteOptions.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Stretch, Renvaren.UIElements.VAlignment.Center, 0, 0, 0, 0, 420, 50);
            this.btnDeleteOptions.Name = "btnDeleteOptions";
            this.btnDeleteOptions.PressedBackground.BackColor = System.Drawing.Color.FromArgb(33, 60, 89);
            this.btnDeleteOptions.RoundedCornerRadius = 5;
            this.btnDeleteOptions.TabIndex = 5;
            this.btnDeleteOptions.Text = "btnDeleteOptions";
            this.btnDeleteOptions.TextAlignment = Renvaren.Drawing.Alignment.MiddleLeft;
            this.btnDeleteOptions.TextImageSpacing = 10;
            this.btnDeleteOptions.Click += new Renvaren.UIElements.UIMouseEventHandler(this.btnDeleteOptions_Click);
            // 
            // uiStackPanel2
            // 
            this.uiStackPanel2.Children.Add(this.btnDeleteAccessLvl);
            this.uiStackPanel2.Children.Add(this.btnDeleteArchive);
            this.uiStackPanel2.Children.Add(this.btnDeleteConfig);
            this.uiStackPanel2.Children.Add(this.btnDeleteApp);
            this.uiStackPanel2.Children.Add(this.btnDeleteFolders);
            this.uiStackPanel2.Children.Add(this.uiLabel2);
            this.uiStackPanel2.Children.Add(this.btnBack);
            this.uiStackPanel2.ChildrenSpacing = new System.Drawing.Size(0, 5);
            this.uiStackPanel2.EnableScroll = false;
            this.uiStackPanel2.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Stretch, Renvaren.UIElements.VAlignment.Stretch, 0, 0, 0, 0, 440, 380);
            this.uiStackPanel2.Name = "uiStackPanel2";
            this.uiStackPanel2.Padding = new Renvaren.UIElements.Thickness(10, 10, 10, 10);
            this.uiStackPanel2.TabIndex = 1;
            this.uiStackPanel2.Visible = false;
            // 
            // btnDeleteAccessLvl
            // 
            this.btnDeleteAccessLvl.BackColor = System.Drawing.Color.Transparent;
            this.btnDeleteAccessLvl.BorderThickness = 0;
            this.btnDeleteAccessLvl.FocusedBackground.BorderThickness = 0;
            this.btnDeleteAccessLvl.Font = new System.Drawing.Font("Roboto", 14F, System.Drawing.FontStyle.Bold);
            this.btnDeleteAccessLvl.Image = ((System.Drawing.Image)(resources.GetObject("btnDeleteAccessLvl.Image")));
            this.btnDeleteAccessLvl.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnDeleteAccessLvl.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Stretch, Renvaren.UIElements.VAlignment.Center, 0, 0, 0, 0, 420, 50);
            this.btnDeleteAccessLvl.Name = "btnDeleteAccessLvl";
            this.btnDeleteAccessLvl.PressedBackground.BackColor = System.Drawing.Color.FromArgb(33, 60, 89);
            this.btnDeleteAccessLvl.RoundedCornerRadius = 5;
            this.btnDeleteAccessLvl.TabIndex = 5;
            this.btnDeleteAccessLvl.Text = "btnDeleteAccessLvl";
            this.btnDeleteAccessLvl.TextAlignment = Renvaren.Drawing.Alignment.MiddleLeft;
            this.btnDeleteAccessLvl.TextImageSpacing = 10;
            this.btnDeleteAccessLvl.Click += new Renvaren.UIElements.UIMouseEventHandler(this.btnDeleteAccessLvl_Click);
            // 
            // btnDeleteArchive
            // 
            this.btnDeleteArchive.BackColor = System.Drawing.Color.Transparent;
            this.btnDeleteArchive.BorderThickness = 0;
            this.btnDeleteArchive.FocusedBackground.BorderThickness = 0;
            this.btnDeleteArchive.Font = new System.Drawing.Font("Roboto", 14F, System.Drawing.FontStyle.Bold);
            this.btnDeleteArchive.Image = ((System.Drawing.Image)(resources.GetObject("btnDeleteArchive.Image")));
            this.btnDeleteArchive.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnDeleteArchive.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Stretch, Renvaren.UIElements.VAlignment.Center, 0, 0, 0, 0, 420, 50);
            this.btnDeleteArchive.Name = "btnDeleteArchive";
            this.btnDeleteArchive.PressedBackground.BackColor = System.Drawing.Color.FromArgb(33, 60, 89);
            this.btnDeleteArchive.RoundedCornerRadius = 5;
            this.btnDeleteArchive.TabIndex = 5;
            this.btnDeleteArchive.Text = "btnDeleteArchive";
            this.btnDeleteArchive.TextAlignment = Renvaren.Drawing.Alignment.MiddleLeft;
            this.btnDeleteArchive.TextImageSpacing = 10;
            this.btnDeleteArchive.Click += new Renvaren.UIElements.UIMouseEventHandler(this.btnDeleteArchive_Click);
            // 
            // btnDeleteConfig
            // 
            this.btnDeleteConfig.BackColor = System.Drawing.Color.Transparent;
            this.btnDeleteConfig.BorderThickness = 0;
            this.btnDeleteConfig.FocusedBackground.BorderThickness = 0;
            this.btnDeleteConfig.Font = new System.Drawing.Font("Roboto", 14F, System.Drawing.FontStyle.Bold);
            this.btnDeleteConfig.Image = ((System.Drawing.Image)(resources.GetObject("btnDeleteConfig.Image")));
            this.btnDeleteConfig.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnDeleteConfig.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Stretch, Renvaren.UIElements.VAlignment.Center, 0, 0, 0, 0, 420, 50);
            this.btnDeleteConfig.Name = "btnDeleteConfig";
            this.btnDeleteConfig.PressedBackground.BackColor = System.Drawing.Color.FromArgb(33, 60, 89);
            this.btnDeleteConfig.RoundedCornerRadius = 5;
            this.btnDeleteConfig.TabIndex = 5;
            this.btnDeleteConfig.Text = "btnDeleteConfig";
            this.btnDeleteConfig.TextAlignment = Renvaren.Drawing.Alignment.MiddleLeft;
            this.btnDeleteConfig.TextImageSpacing = 10;
            this.btnDeleteConfig.Click += new Renvaren.UIElements.UIMouseEventHandler(this.btnDeleteConfig_Click);
            // 
            // btnDeleteApp
            // 
            this.btnDeleteApp.BackColor = System.Drawing.Color.Transparent;
            this.btnDeleteApp.BorderThickness = 0;
            this.btnDeleteApp.FocusedBackground.BorderThickness = 0;
            this.btnDeleteApp.Font = new System.Drawing.Font("Roboto", 14F, System.Drawing.FontStyle.Bold);
            this.btnDeleteApp.Image = ((System.Drawing.Image)(resources.GetObject("btnDeleteApp.Image")));
            this.btnDeleteApp.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnDeleteApp.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Stretch, Renvaren.UIElements.VAlignment.Center, 0, 0, 0, 0, 420, 50);
            this.btnDeleteApp.Name = "btnDeleteApp";
            this.btnDeleteApp.PressedBackground.BackColor = System.Drawing.Color.FromArgb(33, 60, 89);
            this.btnDeleteApp.RoundedCornerRadius = 5;
            this.btnDeleteApp.TabIndex = 1;
            this.btnDeleteApp.Text = "btnDeleteApp";
            this.btnDeleteApp.TextAlignment = Renvaren.Drawing.Alignment.MiddleLeft;
            this.btnDeleteApp.TextImageSpacing = 10;
            this.btnDeleteApp.Click += new Renvaren.UIElements.UIMouseEventHandler(this.btnDeleteApp_Click);
            // 
            // btnDeleteFolders
            // 
            this.btnDeleteFolders.BackColor = System.Drawing.Color.Transparent;
            this.btnDeleteFolders.BorderThickness = 0;
            this.btnDeleteFolders.FocusedBackground.BorderThickness = 0;
            this.btnDeleteFolders.Font = new System.Drawing.Font("Roboto", 14F, System.Drawing.FontStyle.Bold);
            this.btnDeleteFolders.Image = ((System.Drawing.Image)(resources.GetObject("btnDeleteFolders.Image")));
            this.btnDeleteFolders.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnDeleteFolders.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Center, Renvaren.UIElements.VAlignment.Center, 0, 0, 0, 0, 420, 50);
            this.btnDeleteFolders.Name = "btnDeleteFolders";
            this.btnDeleteFolders.PressedBackground.BackColor = System.Drawing.Color.FromArgb(33, 60, 89);
            this.btnDeleteFolders.RoundedCornerRadius = 5;
            this.btnDeleteFolders.TabIndex = 1;
            this.btnDeleteFolders.Text = "btnDeleteFolders";
            this.btnDeleteFolders.TextAlignment = Renvaren.Drawing.Alignment.MiddleLeft;
            this.btnDeleteFolders.TextImageSpacing = 10;
            this.btnDeleteFolders.Click += new Renvaren.UIElements.UIMouseEventHandler(this.btnDeleteFolders_Click);
            // 
            // uiLabel2
            // 
            this.uiLabel2.AutoSize = false;
            this.uiLabel2.BorderColor = System.Drawing.Color.Transparent;
            this.uiLabel2.IsHitTestVisible = true;
            this.uiLabel2.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Center, Renvaren.UIElements.VAlignment.Center, 0, 0, 0, 0, 400, 25);
            this.uiLabel2.Name = "uiLabel2";
            this.uiLabel2.TabIndex = 2;
            // 
            // btnBack
            // 
            this.btnBack.BackColor = System.Drawing.Color.Transparent;
            this.btnBack.BorderThickness = 0;
            this.btnBack.FocusedBackground.BorderThickness = 0;
            this.btnBack.Font = new System.Drawing.Font("Roboto", 14F, System.Drawing.FontStyle.Bold);
            this.btnBack.Image = ((System.Drawing.Image)(resources.GetObject("btnBack.Image")));
            this.btnBack.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnBack.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Center, Renvaren.UIElements.VAlignment.Center, 0, 0, 0, 0, 420, 50);
            this.btnBack.Name = "btnBack";
            this.btnBack.PressedBackground.BackColor = System.Drawing.Color.FromArgb(33, 60, 89);
            this.btnBack.RoundedCornerRadius = 5;
            this.btnBack.TabIndex = 1;
            this.btnBack.Text = "uiButton1";
            this.btnBack.TextAlignment = Renvaren.Drawing.Alignment.MiddleLeft;
            this.btnBack.TextImageSpacing = 10;
            this.btnBack.Click += new Renvaren.UIElements.UIMouseEventHandler(this.btnBack_Click);
            // 
            // uiTabPage6
            // 
            this.uiTabPage6.BackColor = System.Drawing.Color.FromArgb(214, 219, 224);
            this.uiTabPage6.Children.Add(this.uiStackPanel6);
            this.uiTabPage6.Name = "uiTabPage6";
            this.uiTabPage6.Text = "uiTabPage6";
            // 
            // uiStackPanel6
            // 
            this.uiStackPanel6.Children.Add(this.btnOptionalCard);
            this.uiStackPanel6.Children.Add(this.btnPatch);
            this.uiStackPanel6.Children.Add(this.btnLockUnlock);
            this.uiStackPanel6.Children.Add(this.btnHardwareTest);
            this.uiStackPanel6.Children.Add(this.btnClearEVDELIX);
            this.uiStackPanel6.Children.Add(this.btnDebugLogger);
            this.uiStackPanel6.Children.Add(this.btnUpdateBSP);
            this.uiStackPanel6.ChildrenSpacing = new System.Drawing.Size(0, 2);
            this.uiStackPanel6.EnableScroll = false;
            this.uiStackPanel6.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Stretch, Renvaren.UIElements.VAlignment.Stretch, 0, 0, 0, 0, 440, 380);
            this.uiStackPanel6.Name = "uiStackPanel6";
            this.uiStackPanel6.Padding = new Renvaren.UIElements.Thickness(10, 10, 10, 10);
            // 
            // btnOptionalCard
            // 
            this.btnOptionalCard.BackColor = System.Drawing.Color.Transparent;
            this.btnOptionalCard.BorderThickness = 0;
            this.btnOptionalCard.FocusedBackground.BorderThickness = 0;
            this.btnOptionalCard.Font = new System.Drawing.Font("Roboto", 14F, System.Drawing.FontStyle.Bold);
            this.btnOptionalCard.Image = ((System.Drawing.Image)(resources.GetObject("btnOptionalCard.Image")));
            this.btnOptionalCard.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnOptionalCard.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Stretch, Renvaren.UIElements.VAlignment.Center, 0, 0, 0, 0, 420, 50);
            this.btnOptionalCard.Name = "btnOptionalCard";
            this.btnOptionalCard.PressedBackground.BackColor = System.Drawing.Color.FromArgb(33, 60, 89);
            this.btnOptionalCard.RoundedCornerRadius = 5;
            this.btnOptionalCard.Text = "btnOptionalCard";
            this.btnOptionalCard.TextAlignment = Renvaren.Drawing.Alignment.MiddleLeft;
            this.btnOptionalCard.TextImageSpacing = 10;
            this.btnOptionalCard.Click += new Renvaren.UIElements.UIMouseEventHandler(this.btnOptionalCard_Click);
            // 
            // btnPatch
            // 
            this.btnPatch.BackColor = System.Drawing.Color.Transparent;
            this.btnPatch.BorderThickness = 0;
            this.btnPatch.FocusedBackground.BorderThickness = 0;
            this.btnPatch.Font = new System.Drawing.Font("Roboto", 14F, System.Drawing.FontStyle.Bold);
            this.btnPatch.Image = ((System.Drawing.Image)(resources.GetObject("btnPatch.Image")));
            this.btnPatch.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnPatch.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Stretch, Renvaren.UIElements.VAlignment.Center, 0, 0, 0, 0, 420, 50);
            this.btnPatch.Name = "btnPatch";
            this.btnPatch.PressedBackground.BackColor = System.Drawing.Color.FromArgb(33, 60, 89);
            this.btnPatch.RoundedCornerRadius = 5;
            this.btnPatch.TabIndex = 2;
            this.btnPatch.Text = "btnPatch";
            this.btnPatch.TextAlignment = Renvaren.Drawing.Alignment.MiddleLeft;
            this.btnPatch.TextImageSpacing = 10;
            this.btnPatch.Click += new Renvaren.UIElements.UIMouseEventHandler(this.btnPatch_Click);
            // 
            // btnLockUnlock
            // 
            this.btnLockUnlock.BackColor = System.Drawing.Color.Transparent;
            this.btnLockUnlock.BorderThickness = 0;
            this.btnLockUnlock.FocusedBackground.BorderThickness = 0;
            this.btnLockUnlock.Font = new System.Drawing.Font("Roboto", 14F, System.Drawing.FontStyle.Bold);
            this.btnLockUnlock.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnLockUnlock.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Stretch, Renvaren.UIElements.VAlignment.Center, 0, 0, 0, 0, 420, 50);
            this.btnLockUnlock.Name = "btnLockUnlock";
            this.btnLockUnlock.PressedBackground.BackColor = System.Drawing.Color.FromArgb(33, 60, 89);
            this.btnLockUnlock.RoundedCornerRadius = 5;
            this.btnLockUnlock.TabIndex = 3;
            this.btnLockUnlock.Text = "btnLockUnlock";
            this.btnLockUnlock.TextAlignment = Renvaren.Drawing.Alignment.MiddleLeft;
            this.btnLockUnlock.TextImageSpacing = 10;
            this.btnLockUnlock.Click += new Renvaren.UIElements.UIMouseEventHandler(this.btnLockUnlock_Click);
            // 
            // btnHardwareTest
            // 
            this.btnHardwareTest.BackColor = System.Drawing.Color.Transparent;
            this.btnHardwareTest.BorderThickness = 0;
            this.btnHardwareTest.FocusedBackground.BorderThickness = 0;
            this.btnHardwareTest.Font = new System.Drawing.Font("Roboto", 14F, System.Drawing.FontStyle.Bold);
            this.btnHardwareTest.Image = ((System.Drawing.Image)(resources.GetObject("btnHardwareTest.Image")));
            this.btnHardwareTest.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnHardwareTest.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Stretch, Renvaren.UIElements.VAlignment.Center, 0, 0, 0, 0, 420, 50);
            this.btnHardwareTest.Name = "btnHardwareTest";
            this.btnHardwareTest.PressedBackground.BackColor = System.Drawing.Color.FromArgb(33, 60, 89);
            this.btnHardwareTest.RoundedCornerRadius = 5;
            this.btnHardwareTest.TabIndex = 4;
            this.btnHardwareTest.Text = "btnHardwareTest";
            this.btnHardwareTest.TextAlignment = Renvaren.Drawing.Alignment.MiddleLeft;
            this.btnHardwareTest.TextImageSpacing = 10;
            this.btnHardwareTest.Click += new Renvaren.UIElements.UIMouseEventHandler(this.btnHardwareTest_Click);
            // 
            // btnClearEVDELIX
            // 
            this.btnClearEVDELIX.BackColor = System.Drawing.Color.Transparent;
            this.btnClearEVDELIX.BorderThickness = 0;
            this.btnClearEVDELIX.FocusedBackground.BorderThickness = 0;
            this.btnClearEVDELIX.Font = new System.Drawing.Font("Roboto", 14F, System.Drawing.FontStyle.Bold);
            this.btnClearEVDELIX.Image = ((System.Drawing.Image)(resources.GetObject("btnClearEVDELIX.Image")));
            this.btnClearEVDELIX.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnClearEVDELIX.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Stretch, Renvaren.UIElements.VAlignment.Center, 0, 0, 0, 0, 420, 50);
            this.btnClearEVDELIX.Name = "btnClearEVDELIX";
            this.btnClearEVDELIX.PressedBackground.BackColor = System.Drawing.Color.FromArgb(33, 60, 89);
            this.btnClearEVDELIX.RoundedCornerRadius = 5;
            this.btnClearEVDELIX.TabIndex = 2;
            this.btnClearEVDELIX.Text = "btnClearEVDELIX";
            this.btnClearEVDELIX.TextAlignment = Renvaren.Drawing.Alignment.MiddleLeft;
            this.btnClearEVDELIX.TextImageSpacing = 10;
            this.btnClearEVDELIX.Click += new Renvaren.UIElements.UIMouseEventHandler(this.uiClearEVDELIX_Click);
            // 
            // btnDebugLogger
            // 
            this.btnDebugLogger.BackColor = System.Drawing.Color.Transparent;
            this.btnDebugLogger.BorderThickness = 0;
            this.btnDebugLogger.FocusedBackground.BorderThickness = 0;
            this.btnDebugLogger.Font = new System.Drawing.Font("Roboto", 14F, System.Drawing.FontStyle.Bold);
            this.btnDebugLogger.Image = ((System.Drawing.Image)(resources.GetObject("btnDebugLogger.Image")));
            this.btnDebugLogger.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnDebugLogger.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Stretch, Renvaren.UIElements.VAlignment.Center, 0, 0, 0, 0, 420, 50);
            this.btnDebugLogger.Name = "btnDebugLogger";
            this.btnDebugLogger.PressedBackground.BackColor = System.Drawing.Color.FromArgb(33, 60, 89);
            this.btnDebugLogger.RoundedCornerRadius = 5;
            this.btnDebugLogger.TabIndex = 2;
            this.btnDebugLogger.Text = "btnDebugLogger";
            this.btnDebugLogger.TextAlignment = Renvaren.Drawing.Alignment.MiddleLeft;
            this.btnDebugLogger.TextImageSpacing = 10;
            this.btnDebugLogger.Click += new Renvaren.UIElements.UIMouseEventHandler(this.btnDebugLogger_Click);
            // 
            // btnUpdateBSP
            // 
            this.btnUpdateBSP.BackColor = System.Drawing.Color.Transparent;
            this.btnUpdateBSP.BorderThickness = 0;
            this.btnUpdateBSP.FocusedBackground.BorderThickness = 0;
            this.btnUpdateBSP.Font = new System.Drawing.Font("Roboto", 14F, System.Drawing.FontStyle.Bold);
            this.btnUpdateBSP.Image = ((System.Drawing.Image)(resources.GetObject("btnUpdateBSP.Image")));
            this.btnUpdateBSP.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnUpdateBSP.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Stretch, Renvaren.UIElements.VAlignment.Center, 0, 0, 0, 0, 420, 50);
            this.btnUpdateBSP.Name = "btnUpdateBSP";
            this.btnUpdateBSP.PressedBackground.BackColor = System.Drawing.Color.FromArgb(33, 60, 89);
            this.btnUpdateBSP.RoundedCornerRadius = 5;
            this.btnUpdateBSP.TabIndex = 2;
            this.btnUpdateBSP.Text = "btnUpdateBSP";
            this.btnUpdateBSP.TextAlignment = Renvaren.Drawing.Alignment.MiddleLeft;
            this.btnUpdateBSP.TextImageSpacing = 10;
            this.btnUpdateBSP.Click += new Renvaren.UIElements.UIMouseEventHandler(this.btnUpdateBSP_Click);
            // 
            // uiGridPanel1
            // 
            this.uiGridPanel1.Children.Add(this.btnInfo, 0, 0);
            this.uiGridPanel1.Children.Add(this.btnStart, 2, 0);
            this.uiGridPanel1.Children.Add(this.pFakeLabel, 1, 0);
            this.uiGridPanel1.Columns.Add(new Renvaren.UIElements.GridLinePosition(120D, Renvaren.UIElements.GridLineValueType.Absolute, true));
            this.uiGridPanel1.Columns.Add(new Renvaren.UIElements.GridLinePosition(100D, Renvaren.UIElements.GridLineValueType.Percentage, true));
            this.uiGridPanel1.Columns.Add(new Renvaren.UIElements.GridLinePosition(120D, Renvaren.UIElements.GridLineValueType.Absolute, true));
            this.uiGridPanel1.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Stretch, Renvaren.UIElements.VAlignment.Stretch, 0, 0, 0, 0, 640, 70);
            this.uiGridPanel1.Name = "uiGridPanel1";
            this.uiGridPanel1.Padding = new Renvaren.UIElements.Thickness(10, 10, 10, 10);
            this.uiGridPanel1.Rows.Add(new Renvaren.UIElements.GridLinePosition(100D, Renvaren.UIElements.GridLineValueType.Percentage, true));
            this.uiGridPanel1.TabIndex = 4;
            // 
            // btnInfo
            // 
            this.btnInfo.BackColor = System.Drawing.Color.Transparent;
            this.btnInfo.BorderColor = System.Drawing.Color.Transparent;
            this.btnInfo.BorderThickness = 0;
            this.btnInfo.FocusedBackground.BorderColor = System.Drawing.Color.Transparent;
            this.btnInfo.FocusedBackground.BorderThickness = 0;
            this.btnInfo.Font = new System.Drawing.Font("Roboto", 14F, System.Drawing.FontStyle.Bold);
            this.btnInfo.ForeColor = System.Drawing.Color.LightSteelBlue;
            this.btnInfo.Image = ((System.Drawing.Image)(resources.GetObject("btnInfo.Image")));
            this.btnInfo.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnInfo.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Stretch, Renvaren.UIElements.VAlignment.Stretch, 0, 0, 0, 0, 120, 50);
            this.btnInfo.Name = "btnInfo";
            this.btnInfo.PressedBackground.BackColor = System.Drawing.Color.Transparent;
            this.btnInfo.Text = "Info";
            this.btnInfo.TextAlignment = Renvaren.Drawing.Alignment.MiddleLeft;
            this.btnInfo.TextImageSpacing = 5;
            this.btnInfo.Click += new Renvaren.UIElements.UIMouseEventHandler(this.btnInfo_Click);
            // 
            // btnStart
            // 
            this.btnStart.BackColor = System.Drawing.Color.Transparent;
            this.btnStart.BorderColor = System.Drawing.Color.Transparent;
            this.btnStart.BorderThickness = 0;
            this.btnStart.FocusedBackground.BorderColor = System.Drawing.Color.Transparent;
            this.btnStart.FocusedBackground.BorderThickness = 0;
            this.btnStart.Font = new System.Drawing.Font("Roboto", 14F, System.Drawing.FontStyle.Bold);
            this.btnStart.ForeColor = System.Drawing.Color.LightSteelBlue;
            this.btnStart.Image = ((System.Drawing.Image)(resources.GetObject("btnStart.Image")));
            this.btnStart.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnStart.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Stretch, Renvaren.UIElements.VAlignment.Stretch, 0, 0, 0, 0, 120, 50);
            this.btnStart.Name = "btnStart";
            this.btnStart.PressedBackground.BackColor = System.Drawing.Color.Transparent;
            this.btnStart.TabIndex = 1;
            this.btnStart.Text = "Start";
            this.btnStart.TextAlignment = Renvaren.Drawing.Alignment.MiddleRight;
            this.btnStart.TextImageRelation = Renvaren.UIElements.TextImageRelation.TextBeforeImage;
            this.btnStart.TextImageSpacing = 5;
            this.btnStart.Click += new Renvaren.UIElements.UIMouseEventHandler(this.btnStart_Click);
            // 
            // pFakeLabel
            // 
            this.pFakeLabel.AutoSize = false;
            this.pFakeLabel.BorderColor = System.Drawing.Color.Transparent;
            this.pFakeLabel.IsHitTestVisible = true;
            this.pFakeLabel.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Stretch, Renvaren.UIElements.VAlignment.Stretch, 0, 0, 0, 0, 380, 50);
            this.pFakeLabel.Name = "pFakeLabel";
            this.pFakeLabel.TabIndex = 2;
            this.pFakeLabel.Click += new Renvaren.UIElements.UIMouseEventHandler(this.pFakeLabel_Click);
            // 
            // uiLabel1
            // 
            this.uiLabel1.AutoSize = false;
            this.uiLabel1.BackColor = System.Drawing.Color.FromArgb(33, 70, 109);
            this.uiLabel1.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Stretch, Renvaren.UIElements.VAlignment.Stretch, 0, 0, 0, 0, 640, 5);
            this.uiLabel1.Name = "uiLabel1";
            this.uiLabel1.TabIndex = 5;
            // 
            // btnCalDisplay
            // 
            this.btnCalDisplay.BackColor = System.Drawing.Color.Transparent;
            this.btnCalDisplay.BorderThickness = 0;
            this.btnCalDisplay.FocusedBackground.BorderThickness = 0;
            this.btnCalDisplay.Font = new System.Drawing.Font("Roboto", 14F, System.Drawing.FontStyle.Bold);
            this.btnCalDisplay.Image = ((System.Drawing.Image)(resources.GetObject("btnCalDisplay.Image")));
            this.btnCalDisplay.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnCalDisplay.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Stretch, Renvaren.UIElements.VAlignment.Center, 0, 0, 0, 0, 420, 50);
            this.btnCalDisplay.Name = "btnCalDisplay";
            this.btnCalDisplay.PressedBackground.BackColor = System.Drawing.Color.FromArgb(33, 60, 89);
            this.btnCalDisplay.RoundedCornerRadius = 5;
            this.btnCalDisplay.TabIndex = 1;
            this.btnCalDisplay.Text = "btnCalDisplay";
            this.btnCalDisplay.TextAlignment = Renvaren.Drawing.Alignment.MiddleLeft;
            this.btnCalDisplay.TextImageSpacing = 10;
            this.btnCalDisplay.Click += new Renvaren.UIElements.UIMouseEventHandler(this.btnCalDisplay_Click);
            // 
            // MainForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(640, 480);
            this.ControlBox = false;
            this.Controls.Add(this.mainPanel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "MainForm";
            this.Text = "MainForm";
            this.mainPanel.ResumeElementLayout(false);
            this.ResumeLayout(false);
        }

        /// <summary>
        /// Timer that updates the date
        /// </summary>
        private System.Windows.Forms.Timer TimeTimer;

        /// <summary>
        /// Panel of the main form
        /// </summary>
        private Renvaren.UIElements.Controls.UIElementPanelControl mainPanel;

        /// <summary>
        /// Main grid form
        /// </summary>
        private Renvaren.UIElements.UIGridPanel mainGridPanel;

        /// <summary>
        /// Container of labels
        /// </summary>
        private Renvaren.UIElements.UIGridPanel uiGridPanel4;

        /// <summary>
        /// Label SEAL
        /// </summary>
        private Renvaren.UIElements.UILabel lblSeal;

        /// <summary>
        /// Label IP
        /// </summary>
        private Renvaren.UIElements.UILabel lblIP;

        /// <summary>
        /// Label DATE
        /// </summary>
        private Renvaren.UIElements.UILabel lblDate;

        /// <summary>
        /// Tabs container
        /// </summary>
        private Renvaren.UIElements.UITabPanel uiTabPanel;

        /// <summary>
        /// Tab System
        /// </summary>
        private Renvaren.UIElements.UITabPage uiTabPage1;

        /// <summary>
        /// Tab Update
        /// </summary>
        private Renvaren.UIElements.UITabPage uiTabPage3;

        /// <summary>
        /// Tab Backup
        /// </summary>
        private Renvaren.UIElements.UITabPage uiTabPage4;

        /// <summary>
        /// Tab Restore
        /// </summary>
        private Renvaren.UIElements.UITabPage uiTabPage5;

        /// <summary>
        /// Tab Utility
        /// </summary>
        private Renvaren.UIElements.UITabPage uiTabPage6;

        /// <summary>
        /// Container of elements of System tab
        /// </summary>
        private Renvaren.UIElements.UIStackPanel uiStackPanel1;

        /// <summary>
        /// Network button
        /// </summary>
        private Renvaren.UIElements.UIButton btnNetwork;

        /// <summary>
        /// Language button
        /// </summary>
        private Renvaren.UIElements.UIButton btnLanguage;

        /// <summary>
        /// Application button
        /// </summary>
        private Renvaren.UIElements.UIButton btnApplication;

        /// <summary>
        /// Rotate button.
        /// </summary>
        private Renvaren.UIElements.UIButton btnRotate;
        /// <summary>
        /// Export Log button
        /// </summary>
        private Renvaren.UIElements.UIButton btnLog;

        /// <summary>
        /// Export EVDELIX button
        /// </summary>
        private Renvaren.UIElements.UIButton btnEVDELIX;

        /// <summary>
        /// Container of elements of Update tab
        /// </summary>
        private Renvaren.UIElements.UIStackPanel uiStackPanel3;

        /// <summary>
        /// Start Update button
        /// </summary>
        private Renvaren.UIElements.UIButton btnStartUpdater;

        /// <summary>
        /// Update button
        /// </summary>
        private Renvaren.UIElements.UIButton btnUpdater;

        /// <summary>
        /// Back Up container
        /// </summary>
        private Renvaren.UIElements.UIStackPanel uiStackPanel4;

        /// <summary>
        /// Configuration export button
        /// </summary>
        private Renvaren.UIElements.UIButton btnBackupConf;

        /// <summary>
        /// Device copy button
        /// </summary>
        private Renvaren.UIElements.UIButton btnBackupImage;

        /// <summary>
        /// Restore tab container
        /// </summary>
        private Renvaren.UIElements.UIStackPanel uiStackPanel5;

        /// <summary>
        /// Configuration import button.
        /// </summary>
        private Renvaren.UIElements.UIButton btnRestoreConf;

        /// <summary>
        /// Restore device from picture button
        /// </summary>
        private Renvaren.UIElements.UIButton btnRestoreImage;
        /// <summary>
        /// Restore factory settings button
        /// </summary>
        private Renvaren.UIElements.UIButton btnRestoreFactory;

        /// <summary>
        /// Utility container
        /// </summary>
        private Renvaren.UIElements.UIStackPanel uiStackPanel6;

        /// <summary>
        /// Optional Cards button
        /// </summary>
        private Renvaren.UIElements.UIButton btnOptionalCard;

        /// <summary>
        /// Start patch button
        /// </summary>
        private Renvaren.UIElements.UIButton btnPatch;

        /// <summary>
        /// Lock/Unlock device button
        /// </summary>
        private Renvaren.UIElements.UIButton btnLockUnlock;

        /// <summary>
        /// Test HW button
        /// </summary>
        private Renvaren.UIElements.UIButton btnHardwareTest;

        /// <summary>
        /// Delete Everything button
        /// </summary>
        private Renvaren.UIElements.UIButton btnDeleteOptions;

        /// <summary>
        /// User information container
        /// </summary>
        private Renvaren.UIElements.UIGridPanel uiGridPanel1;

        /// <summary>
        /// Info button
        /// </summary>
        private Renvaren.UIElements.UIButton btnInfo;

        /// <summary>
        /// Application start button
        /// </summary>
        private Renvaren.UIElements.UIButton btnStart;

        /// <summary>
        /// Bottom label
        /// </summary>
        private Renvaren.UIElements.UILabel uiLabel1;

        /// <summary>
        /// Fake label for the override function
        /// </summary>
        private Renvaren.UIElements.UILabel pFakeLabel;

        /// <summary>
        /// Upload Logo button
        /// </summary>
        private Renvaren.UIElements.UIButton btnUploadLogo;

        /// <summary>
        /// Date Time button
        /// </summary>
        private Renvaren.UIElements.UIButton btnDateTime;
        /// <summary>
        /// Clear Evdelix button
        /// </summary>
        private Renvaren.UIElements.UIButton btnClearEVDELIX;

        /// <summary>
        /// Component id container
        /// </summary>
        private System.ComponentModel.IContainer components;

        /// <summary>
        /// Debug Logger button
        /// </summary>
        private Renvaren.UIElements.UIButton btnDebugLogger;
        /// <summary>
        /// Update BSP button
        /// </summary>
        private Renvaren.UIElements.UIButton btnUpdateBSP;

        /// <summary>
        /// Activation button
        /// </summary>
        private Renvaren.UIElements.UIButton btnActivation;

        /// <summary>
        /// Separation item
        /// </summary>
        private Renvaren.UIElements.UILabel pSeparator1;

        /// <summary>
        /// Container for deletion options
        /// </summary>
        private Renvaren.UIElements.UIStackPanel uiStackPanel2;

        /// <summary>
        /// Deleting access leve button
        /// </summary>
        private Renvaren.UIElements.UIButton btnDeleteAccessLvl;

        /// <summary>
        /// Deleting archive button
        /// </summary>
        private Renvaren.UIElements.UIButton btnDeleteArchive;

        /// <summary>
        /// Delete configuration button
        /// </summary>
        private Renvaren.UIElements.UIButton btnDeleteConfig;

        /// <summary>
        /// Delete app button
        /// </summary>
        private Renvaren.UIElements.UIButton btnDeleteApp;

        /// <summary>
        /// Delete folders button
        /// </summary>
        private Renvaren.UIElements.UIButton btnDeleteFolders;

        /// <summary>
        /// Back item
        /// </summary>
        private Renvaren.UIElements.UILabel uiLabel2;

        /// <summary>
        /// Back button
        /// </summary>
        private Renvaren.UIElements.UIButton btnBack;

        /// <summary>
        /// Cal Display button
        /// </summary>
        private Renvaren.UIElements.UIButton btnCalDisplay;
        #endregion
    }
}
