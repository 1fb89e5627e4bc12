/*
 * Full-screen start menu. The constructor fills in localized button texts and a status bar showing
 * the date, seal state and local IP, then changes the settings tab according to the password
 * level. Each settings button goes through interruptStart, which runs a calibration or opens a
 * modal form. For language and network, it flushes the registry and restarts the system when that
 * form reports a change. A one-minute timer keeps the date current. Start stops the timer, passes
 * two gate checks, launches, and ends this process.
 */
using System;
using System.Windows.Forms;
using System.Diagnostics;

using Renvaren.Forms;
using Renvaren.UIElements.Controls;
using Renvaren.UIElements;

namespace Start.GUI
{
    public class MainFormLight : Form
    {
        /// <summary>
        /// Designer sets it enabled with a 60000 ms interval, so it first fires one minute after
        /// construction; the constructor writes the initial date itself.
        /// </summary>
        private System.Windows.Forms.Timer TimeTimer;
        private UIElementPanelControl mainPanel;
        private Renvaren.UIElements.UIGridPanel mainGridPanel;
        private UIGridPanel uiGridPanel4;
        private UILabel lblSeal;
        private UILabel lblIP;
        private UILabel lblDate;
        private UITabPanel uiTabPanel;
        private UITabPage uiTabPage1;
        private UIStackPanel uiStackPanel1;
        private UIButton btnNetwork;
        private UIButton btnLanguage;
        private UIButton btnUpdater;
        private UIButton btnUploadLogo;
        private UIGridPanel uiGridPanel1;
        private UIButton btnInfo;
        private UIButton btnStart;
        private System.ComponentModel.IContainer components;
        private UIButton btnCalDisplay;
        private UILabel uiLabel1;

        /// <summary>
        /// All setup sits in one try, so a failure part-way logs and shows InitError and leaves
        /// later labels with their designer text, such as "SEAL" or "IP".
        /// </summary>
        public MainFormLight()
        {
            try
            {
                InitializeComponent();
                // The designer lays out 640x480 with no border; setting Bounds to the working area
                // stretches the docked panel over the whole screen except the taskbar.
                this.Bounds = Screen.PrimaryScreen.WorkingArea;

                btnNetwork.Text = StartResourceManager.Instance.GetString("Network");
                btnCalDisplay.Text = StartResourceManager.Instance.GetString("Display");
                btnLanguage.Text = StartResourceManager.Instance.GetString("Language");
                btnUpdater.Text = StartResourceManager.Instance.GetString("SwUpdate");
                btnUploadLogo.Text = StartResourceManager.Instance.GetString("UploadCustomLogo");
                lblDate.Text = ApplicationLogger.GetTime().ToString("dd/MM/yyyy HH:mm");

                // IsSealed is compared with null and true, so it has three states: null blanks the
                // label, true and false pick the two localized texts.
                if (UpdateManager.IsSealed == null)
                    lblSeal.Text = string.Empty;
                else if (UpdateManager.IsSealed == true)
                    lblSeal.Text = StartResourceManager.Instance.GetString("Legal_device");
                else
                    lblSeal.Text = StartResourceManager.Instance.GetString("NotLegal_device");

                lblIP.Text = "IP: " + NetworkInfo.LocalIpAddress;

                // Disabled hides the whole tab panel, so none of the five settings buttons can be
                // reached; CB keeps them and only turns the main panel blue.
                if((EnvInfo.CurrentLevel == EnvInfo.PwdLevel.Disabled))
                {
                    uiTabPanel.Visible = false;
                }
                else if(EnvInfo.CurrentLevel == EnvInfo.PwdLevel.CB)
                {
                    mainPanel.BackColor = System.Drawing.Color.Blue;
                }
            }
            catch (Exception ex)
            {
                ApplicationLogger.WriteLog(StartResourceManager.Instance.GetString("InitError") + " " + ex.Message);
                Message.ShowMessage(StartResourceManager.Instance.GetString("InitError"));
            }
        }
       
        /// <summary>
        /// Errors from any action are only logged, with the action name, and never shown to the
        /// user, so the menu stays open after a failure.
        /// </summary>
        private void interruptStart(Actions action)
        {
            try
            {
                switch (action)
                {
                    // Both calibrations flush the registry every time the calibration call
                    // returns, with no success check.
                    case Actions.CALIBRATION:  
                        ProcessManager.startCalibration();
                        Program.RegistryFlush();
                        break;
                    case Actions.CALIBRATION_CAPACITIVE:
                        ProcessManager.startCapacitiveCalibration();
                        Program.RegistryFlush();
                        break;
                    case Actions.LANGUAGES:
                        var RegionalLanguageForm = new RegionalLanguageForm();
                        // Restart happens only when ShowForm returns true; the flush comes first
                        // so the registry changes are written before the system goes down.
                        if (RegionalLanguageForm.ShowForm())
                        {
                            Program.RegistryFlush();
                            ProcessManager.restartSystem();
                        }
                        break;
                    case Actions.NETWORK:
                        var networkform = new NetworkForm();
                        if (networkform.ShowForm())
                        {
                            Program.RegistryFlush();
                            ProcessManager.restartSystem();
                        }
                        break;
                    // Update and logo upload open modal dialogs with no flush or restart
                    // afterwards.
                    case Actions.SW_UPD:
                        var UpdateForm = new UpdateForm();
                        UpdateForm.ShowDialog();
                        break;
                    case Actions.UPLOAD_LOGO:
                        var logoForm = new UploadLogoForm();
                        logoForm.ShowDialog();
                        break;
                    case Actions.EXP_LOG:
                        break;
                    case Actions.EXP_EVDELIX:
                        break;
                    case Actions.START_UPD:
                        break;
                }
            }
            catch (Exception ex)
            {
                ApplicationLogger.WriteLog("Menu error! Action:" + action + "   Message:" + ex.Message);
            }
        }
        #region Handler

        /// <summary>
        /// Runs on the UI thread every minute and rewrites the date in the same format the
        /// constructor uses.
        /// </summary>
        private void TimeTimer_Tick(object sender, EventArgs e)
        {
            try
            {
                lblDate.Text = ApplicationLogger.GetTime().ToString("dd/MM/yyyy HH:mm");
            }
            catch (Exception ex)
            {
                // Disabling the timer on failure means the error is logged once instead of every
                // minute, and the date stops updating.
                TimeTimer.Enabled = false;
                ApplicationLogger.WriteLog("TimeTimer_Tick creation error "+ ex.Message);
            }
        }

        private void btnNetwork_Click(object sender, UIMouseEventArgs e)
        {
            interruptStart(Actions.NETWORK);
        }

        private void btnLanguage_Click(object sender, UIMouseEventArgs e)
        {
            interruptStart(Actions.LANGUAGES);
        }

        private void btnCalDisplay_Click(object sender, UIMouseEventArgs e)
        {
            interruptStart(Actions.CALIBRATION);
        }


        private void btnCalDisplayCapacitive_Click(object sender, UIMouseEventArgs e)
        {
            interruptStart(Actions.CALIBRATION_CAPACITIVE);
        }

        private void btnUpdater_Click(object sender, UIMouseEventArgs e)
        {
            interruptStart(Actions.SW_UPD);
        }

        private void btnUploadLogo_Click(object sender, UIMouseEventArgs e)
        {
            interruptStart(Actions.UPLOAD_LOGO);
        }

        private void btnInfo_Click(object sender, UIMouseEventArgs e)
        {
            try
            {
                var InfoForm = new InfoForm();
                InfoForm.ShowDialog();
            }
            catch (Exception ex)
            {
                ApplicationLogger.WriteLog("InfoForm creation error " + ex.Message);
            }
        }

        /// <summary>
        /// The timer is stopped and its handler detached before launching, so no tick can touch the
        /// form during launch. If protection is stopped or the checksum fails, nothing else happens
        /// and the menu stays up with a frozen clock.
        /// </summary>
        private void btnStart_Click(object sender, UIMouseEventArgs e)
        {
            TimeTimer.Enabled = false;
            TimeTimer.Tick -= new EventHandler(this.TimeTimer_Tick);
            if (!SoftwareProtection.Stop)
            {
                if (CheckSumManager.CheckFile())
                {
                    // After Launch returns, the current process is killed at once, so this form's
                    // Dispose and normal shutdown never run.
                    LaunchManager.Launch();

                    Process.GetCurrentProcess().Kill();

                }
            }

        }

        #endregion


        #region Codice generato da Progettazione Windows Form

        /// <summary> 
        /// Pulire le risorse in uso.
        /// </summary>
        /// <param name="disposing">ha valore true se le risorse gestite devono essere eliminate, false in caso contrario.</param>
        protected override void Dispose(bool disposing)
        {
            // components can be null when no designer component registered with a container, hence
            // the check before disposing.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Codice generato da Progettazione Windows Form

        /// <summary>
        /// Metodo necessario per il supporto della finestra di progettazione. Non modificare
        /// il contenuto del metodo con l'editor di codice.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager Resources = new System.ComponentModel.ComponentResourceManager(typeof(MainFormLight));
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
            this.btnUpdater = new Renvaren.UIElements.UIButton();
            this.btnCalDisplay = new Renvaren.UIElements.UIButton();
            this.btnUploadLogo = new Renvaren.UIElements.UIButton();
            this.uiGridPanel1 = new Renvaren.UIElements.UIGridPanel();
            this.btnInfo = new Renvaren.UIElements.UIButton();
            this.btnStart = new Renvaren.UIElements.UIButton();
            this.uiLabel1 = new Renvaren.UIElements.UILabel();
            this.mainPanel.SuspendElementLayout();
            this.SuspendLayout();
            // 
            // TimeTimer
            // 
            this.TimeTimer.Enabled = true;
            this.TimeTimer.Interval = 60000;
            this.TimeTimer.Tick += new System.EventHandler(this.TimeTimer_Tick);
            // 
            // mainPanel
            // 
            this.mainPanel.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(33)))), ((int)(((byte)(60)))), ((int)(((byte)(89)))));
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
            this.mainGridPanel.Columns.Add(new Renvaren.UIElements.GridLinePosition(100, Renvaren.UIElements.GridLineValueType.Percentage, true));
            this.mainGridPanel.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Stretch, Renvaren.UIElements.VAlignment.Stretch, 0, 0, 0, 0, 640, 480);
            this.mainGridPanel.Name = "mainGridPanel";
            this.mainGridPanel.Rows.Add(new Renvaren.UIElements.GridLinePosition(100, Renvaren.UIElements.GridLineValueType.Percentage, true));
            this.mainGridPanel.Rows.Add(new Renvaren.UIElements.GridLinePosition(5, Renvaren.UIElements.GridLineValueType.Absolute, true));
            this.mainGridPanel.Rows.Add(new Renvaren.UIElements.GridLinePosition(70, Renvaren.UIElements.GridLineValueType.Absolute, true));
            this.mainGridPanel.Rows.Add(new Renvaren.UIElements.GridLinePosition(30, Renvaren.UIElements.GridLineValueType.Absolute, true));
            // 
            // uiGridPanel4
            // 
            this.uiGridPanel4.Children.Add(this.lblSeal, 0, 0);
            this.uiGridPanel4.Children.Add(this.lblIP, 1, 0);
            this.uiGridPanel4.Children.Add(this.lblDate, 2, 0);
            this.uiGridPanel4.Columns.Add(new Renvaren.UIElements.GridLinePosition(100, Renvaren.UIElements.GridLineValueType.Percentage, true));
            this.uiGridPanel4.Columns.Add(new Renvaren.UIElements.GridLinePosition(100, Renvaren.UIElements.GridLineValueType.Percentage, true));
            this.uiGridPanel4.Columns.Add(new Renvaren.UIElements.GridLinePosition(100, Renvaren.UIElements.GridLineValueType.Percentage, true));
            this.uiGridPanel4.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Stretch, Renvaren.UIElements.VAlignment.Stretch, 0, 0, 0, 0, 640, 30);
            this.uiGridPanel4.Name = "uiGridPanel4";
            this.uiGridPanel4.Rows.Add(new Renvaren.UIElements.GridLinePosition(100, Renvaren.UIElements.GridLineValueType.Percentage, true));
            this.uiGridPanel4.TabIndex = 2;
            // 
            // lblSeal
            // 
            this.lblSeal.Font = new System.Drawing.Font("Roboto", 12F, System.Drawing.FontStyle.Bold);
            this.lblSeal.ForeColor = System.Drawing.Color.LightSteelBlue;
            this.lblSeal.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Center, Renvaren.UIElements.VAlignment.Center, 0, 0, 0, 0, 39, 20);
            this.lblSeal.Name = "lblSeal";
            this.lblSeal.Text = "SEAL";
            // 
            // lblIP
            // 
            this.lblIP.Font = new System.Drawing.Font("Roboto", 12F, System.Drawing.FontStyle.Bold);
            this.lblIP.ForeColor = System.Drawing.Color.LightSteelBlue;
            this.lblIP.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Center, Renvaren.UIElements.VAlignment.Center, 0, 0, 0, 0, 15, 20);
            this.lblIP.Name = "lblIP";
            this.lblIP.TabIndex = 1;
            this.lblIP.Text = "IP";
            // 
            // lblDate
            // 
            this.lblDate.Font = new System.Drawing.Font("Roboto", 12F, System.Drawing.FontStyle.Bold);
            this.lblDate.ForeColor = System.Drawing.Color.LightSteelBlue;
            this.lblDate.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Center, Renvaren.UIElements.VAlignment.Center, 0, 0, 0, 0, 41, 20);
            this.lblDate.Name = "lblDate";
            this.lblDate.TabIndex = 2;
            this.lblDate.Text = "DATE";
            // 
            // uiTabPanel
            // 
            this.uiTabPanel.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(48)))), ((int)(((byte)(105)))), ((int)(((byte)(161)))));
            this.uiTabPanel.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Stretch, Renvaren.UIElements.VAlignment.Stretch, 0, 0, 0, 0, 640, 375);
            this.uiTabPanel.Name = "uiTabPanel";
            this.uiTabPanel.TabIndex = 3;
            this.uiTabPanel.TabPages.Add(this.uiTabPage1);
            this.uiTabPanel.TabPagesGesturesEnabled = false;
            this.uiTabPanel.TabPagesMode = Renvaren.UIElements.UITabPanelMode.Left;
            this.uiTabPanel.TabPagesSize = 30;
            this.uiTabPanel.Toolbar.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(33)))), ((int)(((byte)(60)))), ((int)(((byte)(89)))));
            this.uiTabPanel.Toolbar.BorderThickness = 0;
            this.uiTabPanel.Toolbar.Font = new System.Drawing.Font("Roboto", 15F, System.Drawing.FontStyle.Bold);
            this.uiTabPanel.Toolbar.ForeColor = System.Drawing.Color.LightSteelBlue;
            this.uiTabPanel.Toolbar.ItemTemplate.ForeColor = System.Drawing.Color.LightSteelBlue;
            this.uiTabPanel.Toolbar.ItemTemplate.PressedBackground.Gradient = new Renvaren.Drawing.GradientColor(System.Drawing.Color.FromArgb(((int)(((byte)(106)))), ((int)(((byte)(163)))), ((int)(((byte)(218))))), System.Drawing.Color.FromArgb(((int)(((byte)(48)))), ((int)(((byte)(105)))), ((int)(((byte)(161))))), System.Drawing.Color.FromArgb(((int)(((byte)(48)))), ((int)(((byte)(105)))), ((int)(((byte)(161))))), System.Drawing.Color.FromArgb(((int)(((byte)(65)))), ((int)(((byte)(125)))), ((int)(((byte)(182))))), 50, 50, Renvaren.Drawing.FillDirection.Vertical);
            this.uiTabPanel.Toolbar.ItemTemplate.PressedText.Font = new System.Drawing.Font("Roboto", 15F, System.Drawing.FontStyle.Bold);
            // 
            // uiTabPage1
            // 
            this.uiTabPage1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(214)))), ((int)(((byte)(219)))), ((int)(((byte)(224)))));
            this.uiTabPage1.Children.Add(this.uiStackPanel1);
            this.uiTabPage1.Font = new System.Drawing.Font("Roboto", 14F, ((System.Drawing.FontStyle)((System.Drawing.FontStyle.Regular))));
            this.uiTabPage1.Name = "uiTabPage1";
            // 
            // uiStackPanel1
            // 
            this.uiStackPanel1.Children.Add(this.btnNetwork);
            this.uiStackPanel1.Children.Add(this.btnLanguage);
            this.uiStackPanel1.Children.Add(this.btnUpdater);
            this.uiStackPanel1.Children.Add(this.btnCalDisplay);
            this.uiStackPanel1.Children.Add(this.btnUploadLogo);
            this.uiStackPanel1.EnableScroll = false;
            this.uiStackPanel1.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Stretch, Renvaren.UIElements.VAlignment.Stretch, 0, 0, 0, 0, 610, 375);
            this.uiStackPanel1.Name = "uiStackPanel1";
            this.uiStackPanel1.Padding = new Renvaren.UIElements.Thickness(5, 5, 5, 5);
            // 
            // btnNetwork
            // 
            this.btnNetwork.BackColor = System.Drawing.Color.Transparent;
            this.btnNetwork.BorderThickness = 0;
            this.btnNetwork.FocusedBackground.BorderThickness = 0;
            this.btnNetwork.Font = new System.Drawing.Font("Roboto", 14F, System.Drawing.FontStyle.Bold);
            this.btnNetwork.Image = ((System.Drawing.Image)(Resources.GetObject("btnNetwork.Image")));
            this.btnNetwork.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnNetwork.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Stretch, Renvaren.UIElements.VAlignment.Center, 0, 0, 0, 0, 600, 50);
            this.btnNetwork.Name = "btnNetwork";
            this.btnNetwork.PressedBackground.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(33)))), ((int)(((byte)(60)))), ((int)(((byte)(89)))));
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
            this.btnLanguage.Image = ((System.Drawing.Image)(Resources.GetObject("btnLanguage.Image")));
            this.btnLanguage.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnLanguage.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Stretch, Renvaren.UIElements.VAlignment.Center, 0, 0, 0, 0, 600, 50);
            this.btnLanguage.Name = "btnLanguage";
            this.btnLanguage.PressedBackground.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(33)))), ((int)(((byte)(60)))), ((int)(((byte)(89)))));
            this.btnLanguage.RoundedCornerRadius = 5;
            this.btnLanguage.TabIndex = 2;
            this.btnLanguage.Text = "btnLanguage";
            this.btnLanguage.TextAlignment = Renvaren.Drawing.Alignment.MiddleLeft;
            this.btnLanguage.TextImageSpacing = 10;
            this.btnLanguage.Click += new Renvaren.UIElements.UIMouseEventHandler(this.btnLanguage_Click);
            // 
            // btnUpdater
            // 
            this.btnUpdater.BackColor = System.Drawing.Color.Transparent;
            this.btnUpdater.BorderThickness = 0;
            this.btnUpdater.FocusedBackground.BorderThickness = 0;
            this.btnUpdater.Font = new System.Drawing.Font("Roboto", 14F, System.Drawing.FontStyle.Bold);
            this.btnUpdater.Image = ((System.Drawing.Image)(Resources.GetObject("btnUpdater.Image")));
            this.btnUpdater.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnUpdater.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Stretch, Renvaren.UIElements.VAlignment.Center, 0, 0, 0, 0, 600, 50);
            this.btnUpdater.Name = "btnUpdater";
            this.btnUpdater.PressedBackground.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(33)))), ((int)(((byte)(60)))), ((int)(((byte)(89)))));
            this.btnUpdater.RoundedCornerRadius = 5;
            this.btnUpdater.TabIndex = 2;
            this.btnUpdater.Text = "btnUpdater";
            this.btnUpdater.TextAlignment = Renvaren.Drawing.Alignment.MiddleLeft;
            this.btnUpdater.TextImageSpacing = 10;
            this.btnUpdater.Click += new Renvaren.UIElements.UIMouseEventHandler(this.btnUpdater_Click);
            // 
            // btnCalDisplay
            // 
            this.btnCalDisplay.BackColor = System.Drawing.Color.Transparent;
            this.btnCalDisplay.BorderThickness = 0;
            this.btnCalDisplay.FocusedBackground.BorderThickness = 0;
            this.btnCalDisplay.Font = new System.Drawing.Font("Roboto", 14F, System.Drawing.FontStyle.Bold);
            this.btnCalDisplay.Image = ((System.Drawing.Image)(Resources.GetObject("btnCalDisplay.Image")));
            this.btnCalDisplay.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnCalDisplay.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Stretch, Renvaren.UIElements.VAlignment.Center, 0, 0, 0, 0, 600, 50);
            this.btnCalDisplay.Name = "btnCalDisplay";
            this.btnCalDisplay.PressedBackground.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(33)))), ((int)(((byte)(60)))), ((int)(((byte)(89)))));
            this.btnCalDisplay.RoundedCornerRadius = 5;
            this.btnCalDisplay.TabIndex = 1;
            this.btnCalDisplay.Text = "btnCalDisplay";
            this.btnCalDisplay.TextAlignment = Renvaren.Drawing.Alignment.MiddleLeft;
            this.btnCalDisplay.TextImageSpacing = 10;
            this.btnCalDisplay.Click += new Renvaren.UIElements.UIMouseEventHandler(this.btnCalDisplay_Click);
            // 
            // btnUploadLogo
            // 
            this.btnUploadLogo.BackColor = System.Drawing.Color.Transparent;
            this.btnUploadLogo.BorderThickness = 0;
            this.btnUploadLogo.FocusedBackground.BorderThickness = 0;
            this.btnUploadLogo.Font = new System.Drawing.Font("Roboto", 14F, System.Drawing.FontStyle.Bold);
            this.btnUploadLogo.Image = ((System.Drawing.Image)(Resources.GetObject("btnUploadLogo.Image")));
            this.btnUploadLogo.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnUploadLogo.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Stretch, Renvaren.UIElements.VAlignment.Center, 0, 0, 0, 0, 600, 50);
            this.btnUploadLogo.Name = "btnUploadLogo";
            this.btnUploadLogo.PressedBackground.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(33)))), ((int)(((byte)(60)))), ((int)(((byte)(89)))));
            this.btnUploadLogo.RoundedCornerRadius = 5;
            this.btnUploadLogo.TabIndex = 2;
            this.btnUploadLogo.Text = "btnUploadLogo";
            this.btnUploadLogo.TextAlignment = Renvaren.Drawing.Alignment.MiddleLeft;
            this.btnUploadLogo.TextImageSpacing = 10;
            this.btnUploadLogo.Click += new Renvaren.UIElements.UIMouseEventHandler(this.btnUploadLogo_Click);
            // 
            // uiGridPanel1
            // 
            this.uiGridPanel1.Children.Add(this.btnInfo, 0, 0);
            this.uiGridPanel1.Children.Add(this.btnStart, 2, 0);
            this.uiGridPanel1.Columns.Add(new Renvaren.UIElements.GridLinePosition(120, Renvaren.UIElements.GridLineValueType.Absolute, true));
            this.uiGridPanel1.Columns.Add(new Renvaren.UIElements.GridLinePosition(100, Renvaren.UIElements.GridLineValueType.Percentage, true));
            this.uiGridPanel1.Columns.Add(new Renvaren.UIElements.GridLinePosition(120, Renvaren.UIElements.GridLineValueType.Absolute, true));
            this.uiGridPanel1.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Stretch, Renvaren.UIElements.VAlignment.Stretch, 0, 0, 0, 0, 640, 70);
            this.uiGridPanel1.Name = "uiGridPanel1";
            this.uiGridPanel1.Padding = new Renvaren.UIElements.Thickness(10, 10, 10, 10);
            this.uiGridPanel1.Rows.Add(new Renvaren.UIElements.GridLinePosition(100, Renvaren.UIElements.GridLineValueType.Percentage, true));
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
            this.btnInfo.Image = ((System.Drawing.Image)(Resources.GetObject("btnInfo.Image")));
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
            this.btnStart.Image = ((System.Drawing.Image)(Resources.GetObject("btnStart.Image")));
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
            // uiLabel1
            // 
            this.uiLabel1.AutoSize = false;
            this.uiLabel1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(33)))), ((int)(((byte)(70)))), ((int)(((byte)(109)))));
            this.uiLabel1.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Stretch, Renvaren.UIElements.VAlignment.Stretch, 0, 0, 0, 0, 640, 5);
            this.uiLabel1.Name = "uiLabel1";
            this.uiLabel1.TabIndex = 5;
            // 
            // MainFormLight
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(640, 480);
            this.ControlBox = false;
            this.Controls.Add(this.mainPanel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "MainFormLight";
            this.Text = "MainForm";
            this.mainPanel.ResumeElementLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        #endregion
    }
}
