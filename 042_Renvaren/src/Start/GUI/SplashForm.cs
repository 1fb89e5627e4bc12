/*
 * A full-screen start screen that shows the date, IP address, seal status and free count, then
 * counts down and starts the installed software. WaitTimer ticks once a second and lowers
 * SecRemaining from SecCount. When the count drops below zero, StartSystem runs. A click on the
 * screen, or certain constructor paths, stops the countdown and opens a password dialog, followed
 * by a main form chosen by access level. A cancelled password dialog or a blocked start restarts
 * the countdown through ResetTimer.
 */
#region

using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.IO;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using Microsoft.Win32;
using Renvaren.UIElements;

#endregion

namespace Start.GUI
{
    public sealed class SplashForm : Form
    {
        /// <summary>
        /// With the 1000 ms interval, the label shows 5, then ticks show 4, 3, 2, 1, 0, and the
        /// sixth tick (count -1) calls StartSystem, about six seconds in all.
        /// </summary>
        private const int SecCount = 5;
        private readonly IContainer components = null;
        private int SecRemaining;

        private System.Windows.Forms.Timer WaitTimer;
        private Renvaren.UIElements.Controls.UIElementPanelControl uiElementPanelControl1;
        private UIGridPanel mainGridPanel;
        private UIGridPanel uiGridPanel4;
        private UILabel lblSeal;
        private UILabel lblIP;
        private UILabel lblDate;
        private UILabel pLblMessage;
        private AdvUIImage pPicBackground;
        private UILabel uiLabelFreeCount;

        public SplashForm()
        {
            try
            {
                InitializeComponent();
                Bounds = Screen.PrimaryScreen.WorkingArea;
                // Forces a paint right away, so the form is visible before the slower setup below.
                Invalidate();
                Update();
                lblDate.Text = ApplicationLogger.GetTime().ToString("dd/MM/yyyy HH:mm");
                lblIP.Text = NetworkInfo.LocalIpAddress;
                if (File.Exists(EnvInfo.StartupLogoPath))
                {
                    pPicBackground.SmartImage = null;
                    pPicBackground.SetAlphaImage(EnvInfo.StartupLogoPath);
                }

                // Init runs before IsSealed is read; a null IsSealed leaves the seal label blank.
                UpdateManager.Init();
                if (UpdateManager.IsSealed == null)
                    lblSeal.Text = string.Empty;
                else if (UpdateManager.IsSealed.Value)
                    lblSeal.Text = StartResourceManager.Instance.GetString("Legal_device");
                else
                    lblSeal.Text =
                        StartResourceManager.Instance.GetString("NotLegal_device");
                uiLabelFreeCount.Text = SoftwareProtection.GetFreeCountString();

                ResetTimer();
            }
            catch(Exception ex)
            {
                ApplicationLogger.WriteLog(StartResourceManager.Instance.GetString("InitError") + " " + ex.Message);
                Message.ShowMessage(StartResourceManager.Instance.GetString("InitError") + "\n" + ex.Message);
                // If setup fails, the password prompt opens at once instead of after the
                // countdown.
                SplashForm_Click(null, null);
            }
            try
            {
                // If the VNC password is written, VNC is started and the password prompt opens at
                // once; otherwise the countdown is (re)started.
                if (VncManager.WriteVNCPassword())
                {
                    ProcessManager.startVNC();
                    SplashForm_Click(null, null);
                }
                else
                {
                    ResetTimer();
                }
            }
            catch (Exception ex)
            {
                ApplicationLogger.WriteLog(StartResourceManager.Instance.GetString("VNC_error"));
                ApplicationLogger.WriteLog(ex.Message);
                Message.ShowMessage(StartResourceManager.Instance.GetString("VNC_error"));
                ResetTimer();
            }
        }

        /// <summary>
        /// Also called directly with null arguments. The timer is turned off first so StartSystem
        /// can't fire while the modal dialogs are open. A non-OK password result restarts the
        /// countdown. Client level gets MainFormLight and any other level gets MainForm, and the
        /// splash closes when that form returns.
        /// </summary>
        private void SplashForm_Click(object sender, EventArgs e)
        {
            try
            {
                WaitTimer.Enabled = false;
                var pwdForm = new PwdForm();
                if (pwdForm.ShowDialog() != DialogResult.OK)
                {
                    ResetTimer();
                    return;
                }
                ApplicationLogger.WriteLog("Start menu opened! Level:" + EnvInfo.CurrentLevel);
                if (EnvInfo.CurrentLevel == EnvInfo.PwdLevel.Client)
                {
                    var mainForm = new MainFormLight();
                    mainForm.ShowDialog();
                }
                else
                {
                    var mainForm = new MainForm();
                    mainForm.ShowDialog();
                }
                Close();
            }
            catch(Exception ex)
            {
                ApplicationLogger.WriteLog(StartResourceManager.Instance.GetString("GenericError") + " " + ex.Message);
                Message.ShowMessage(StartResourceManager.Instance.GetString("GenericError") + "\n" + ex.Message);
            }
        }

        /// <summary>
        /// The timer is stopped on entry. The system launches only when the software is installed,
        /// the checksum passes and no debugger is attached, and then the form closes. If
        /// SoftwareProtection.Stop is set, the countdown restarts; in the other non-launch cases
        /// the timer stays off and only the label changes.
        /// </summary>
        private void StartSystem()
        {
            WaitTimer.Enabled = false;
            if (SoftwareProtection.Stop)
            {
                ResetTimer();
                return;
            }
            if (EnvInfo.IsSoftwareInstalled())
            {
                if (CheckSumManager.CheckFile() && !System.Diagnostics.Debugger.IsAttached)
                {
                    LaunchManager.Launch();
                    Close();
                }
            }
            else
            {
                pLblMessage.Text = StartResourceManager.Instance.GetString("NoSoftwareInstalled");
            }
            // The label ends as "STARTING..." when the software is installed, otherwise as the
            // not-installed message.
            if (EnvInfo.IsSoftwareInstalled())
                pLblMessage.Text = "STARTING...";
            else
                pLblMessage.Text = StartResourceManager.Instance.GetString("NoSoftwareInstalled");
        }

        /// <summary>
        /// Restarts the countdown from SecCount and shows it at once, so the label is right before
        /// the first tick.
        /// </summary>
        private void ResetTimer()
        {
            SecRemaining = SecCount;
            pLblMessage.Text = String.Format(StartResourceManager.Instance.GetString("InitMessageFormat"), SecRemaining);
            WaitTimer.Enabled = true;
        }

        private void WaitTimer_Tick(object sender, EventArgs e)
        {
            SecRemaining--;
            if (SecRemaining < 0)
            {
                StartSystem();
                return;
            }
            pLblMessage.Text = String.Format(StartResourceManager.Instance.GetString("InitMessageFormat"), SecRemaining);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SplashForm));
            this.WaitTimer = new System.Windows.Forms.Timer();
            this.uiElementPanelControl1 = new Renvaren.UIElements.Controls.UIElementPanelControl();
            this.mainGridPanel = new Renvaren.UIElements.UIGridPanel();
            this.uiGridPanel4 = new Renvaren.UIElements.UIGridPanel();
            this.lblSeal = new Renvaren.UIElements.UILabel();
            this.lblIP = new Renvaren.UIElements.UILabel();
            this.lblDate = new Renvaren.UIElements.UILabel();
            this.pLblMessage = new Renvaren.UIElements.UILabel();
            this.pPicBackground = new Start.GUI.AdvUIImage();
            this.uiLabelFreeCount = new Renvaren.UIElements.UILabel();
            this.uiElementPanelControl1.SuspendElementLayout();
            this.SuspendLayout();
            //
            // WaitTimer
            //
            this.WaitTimer.Interval = 1000;
            this.WaitTimer.Tick += new System.EventHandler(this.WaitTimer_Tick);
            //
            // uiElementPanelControl1
            //
            this.uiElementPanelControl1.BackColor = System.Drawing.Color.Black;
            this.uiElementPanelControl1.Children.Add(this.mainGridPanel);
            this.uiElementPanelControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.uiElementPanelControl1.Name = "uiElementPanelControl1";
            this.uiElementPanelControl1.Size = new System.Drawing.Size(640, 480);
            this.uiElementPanelControl1.Click += new System.EventHandler(this.SplashForm_Click);
            //
            // mainGridPanel
            //
            this.mainGridPanel.Children.Add(this.uiGridPanel4, 0, 3);
            this.mainGridPanel.Children.Add(this.pLblMessage, 0, 1);
            this.mainGridPanel.Children.Add(this.pPicBackground, 0, 0);
            this.mainGridPanel.Children.Add(this.uiLabelFreeCount, 0, 2);
            this.mainGridPanel.Columns.Add(new Renvaren.UIElements.GridLinePosition(100D, Renvaren.UIElements.GridLineValueType.Percentage));
            this.mainGridPanel.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Stretch, Renvaren.UIElements.VAlignment.Stretch, 0, 0, 0, 0, 640, 480);
            this.mainGridPanel.Name = "mainGridPanel";
            this.mainGridPanel.Rows.Add(new Renvaren.UIElements.GridLinePosition(250D, Renvaren.UIElements.GridLineValueType.Absolute));
            this.mainGridPanel.Rows.Add(new Renvaren.UIElements.GridLinePosition(100D, Renvaren.UIElements.GridLineValueType.Percentage));
            this.mainGridPanel.Rows.Add(new Renvaren.UIElements.GridLinePosition(60D, Renvaren.UIElements.GridLineValueType.Absolute));
            this.mainGridPanel.Rows.Add(new Renvaren.UIElements.GridLinePosition(25D, Renvaren.UIElements.GridLineValueType.Absolute));
            //
            // uiGridPanel4
            //
            this.uiGridPanel4.CellPadding = new Renvaren.UIElements.Thickness(5, 0, 5, 0);
            this.uiGridPanel4.Children.Add(this.lblSeal, 0, 0);
            this.uiGridPanel4.Children.Add(this.lblIP, 1, 0);
            this.uiGridPanel4.Children.Add(this.lblDate, 2, 0);
            this.uiGridPanel4.Columns.Add(new Renvaren.UIElements.GridLinePosition(100D, Renvaren.UIElements.GridLineValueType.Percentage));
            this.uiGridPanel4.Columns.Add(new Renvaren.UIElements.GridLinePosition(100D, Renvaren.UIElements.GridLineValueType.Percentage));
            this.uiGridPanel4.Columns.Add(new Renvaren.UIElements.GridLinePosition(100D, Renvaren.UIElements.GridLineValueType.Percentage));
            this.uiGridPanel4.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Stretch, Renvaren.UIElements.VAlignment.Stretch, 0, 0, 0, 0, 640, 25);
            this.uiGridPanel4.Name = "uiGridPanel4";
            this.uiGridPanel4.Rows.Add(new Renvaren.UIElements.GridLinePosition(100D, Renvaren.UIElements.GridLineValueType.Percentage));
            this.uiGridPanel4.TabIndex = 2;
            //
            // lblSeal
            //
            this.lblSeal.AutoSize = false;
            this.lblSeal.Font = new System.Drawing.Font("Roboto", 12F, System.Drawing.FontStyle.Bold);
            this.lblSeal.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(200)))), ((int)(((byte)(200)))), ((int)(((byte)(200)))));
            this.lblSeal.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Stretch, Renvaren.UIElements.VAlignment.Stretch, 0, 0, 0, 0, 203, 25);
            this.lblSeal.Name = "lblSeal";
            this.lblSeal.Text = "SEAL";
            this.lblSeal.TextAlignment = Renvaren.Drawing.Alignment.MiddleLeft;
            //
            // lblIP
            //
            this.lblIP.AutoSize = false;
            this.lblIP.Font = new System.Drawing.Font("Roboto", 12F, System.Drawing.FontStyle.Bold);
            this.lblIP.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(200)))), ((int)(((byte)(200)))), ((int)(((byte)(200)))));
            this.lblIP.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Stretch, Renvaren.UIElements.VAlignment.Stretch, 0, 0, 0, 0, 203, 25);
            this.lblIP.Name = "lblIP";
            this.lblIP.TabIndex = 1;
            this.lblIP.Text = "IP";
            this.lblIP.TextAlignment = Renvaren.Drawing.Alignment.MiddleCenter;
            //
            // lblDate
            //
            this.lblDate.AutoSize = false;
            this.lblDate.Font = new System.Drawing.Font("Roboto", 12F, System.Drawing.FontStyle.Bold);
            this.lblDate.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(200)))), ((int)(((byte)(200)))), ((int)(((byte)(200)))));
            this.lblDate.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Stretch, Renvaren.UIElements.VAlignment.Stretch, 0, 0, 0, 0, 203, 25);
            this.lblDate.Name = "lblDate";
            this.lblDate.TabIndex = 2;
            this.lblDate.Text = "DATE";
            this.lblDate.TextAlignment = Renvaren.Drawing.Alignment.MiddleRight;
            //
            // pLblMessage
            //
            this.pLblMessage.AutoSize = false;
            this.pLblMessage.Font = new System.Drawing.Font("Roboto", 16F, System.Drawing.FontStyle.Regular);
            this.pLblMessage.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(200)))), ((int)(((byte)(200)))), ((int)(((byte)(200)))));
            this.pLblMessage.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Stretch, Renvaren.UIElements.VAlignment.Stretch, 0, 0, 0, 0, 640, 145);
            this.pLblMessage.Name = "pLblMessage";
            this.pLblMessage.TabIndex = 3;
            this.pLblMessage.Text = "pLblMessage";
            this.pLblMessage.TextAlignment = Renvaren.Drawing.Alignment.TopCenter;
            this.pLblMessage.TextPadding = new Renvaren.UIElements.Thickness(10);
            //
            // pPicBackground
            //
            this.pPicBackground.ImageSizeMode = Renvaren.UIElements.ImageSizeMode.CenterImage;
            this.pPicBackground.ImageTransparentColor = System.Drawing.Color.FromArgb(((int)(((byte)(14)))), ((int)(((byte)(14)))), ((int)(((byte)(14)))));
            this.pPicBackground.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Stretch, Renvaren.UIElements.VAlignment.Stretch, 0, 0, 0, 0, 640, 250);
            this.pPicBackground.Name = "pPicBackground";
            this.pPicBackground.SmartImage = ((System.Drawing.Image)(resources.GetObject("pPicBackground.SmartImage")));
            this.pPicBackground.TabIndex = 4;
            //
            // uiLabelFreeCount
            // 
            this.uiLabelFreeCount.AutoSize = false;
            this.uiLabelFreeCount.Font = new System.Drawing.Font("Roboto", 16F, System.Drawing.FontStyle.Regular);
            this.uiLabelFreeCount.ForeColor = System.Drawing.Color.DodgerBlue;
            this.uiLabelFreeCount.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Stretch, Renvaren.UIElements.VAlignment.Stretch, 0, 0, 0, 0, 640, 60);
            this.uiLabelFreeCount.Name = "uiLabelFreeCount";
            this.uiLabelFreeCount.TabIndex = 5;
            this.uiLabelFreeCount.TextAlignment = Renvaren.Drawing.Alignment.MiddleCenter;
            //
            // SplashForm
            //
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.AutoScroll = true;
            this.ClientSize = new System.Drawing.Size(640, 480);
            this.ControlBox = false;
            this.Controls.Add(this.uiElementPanelControl1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "SplashForm";
            this.Text = "SPLASH";
            this.uiElementPanelControl1.ResumeElementLayout(false);
            this.ResumeLayout(false);

        }

        #endregion
    }
}
