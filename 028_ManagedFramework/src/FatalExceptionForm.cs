/*
 * Shows a full-screen black error screen with fixed-position labels for an exception's type,
 * message and stack trace, plus a reboot notice and a one-line build info footer. The constructor
 * lays out the labels, fills the title and reboot texts from localized resources in upper case,
 * then builds the footer from a registry value and an XML file on the flash disk. Callers fill the
 * three write-only properties after construction and before showing the form.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using System.Xml;
using Microsoft.Win32;
using ManagedFramework.Localization.Resources;

namespace ManagedFramework
{
    public class FatalExceptionForm : Form
    {
        private System.ComponentModel.IContainer components;
        private Label labelTitle;
        private Label labelException;
        private Label labelStackTrace;
        private Label labelReboot;
        private Label labelMessage;
        private Label labelInfo;

        public FatalExceptionForm()
        {
            InitializeComponent();
            initResources();
            initInformations();
        }

        #region METHODS

        private void initResources()
        {
            this.labelReboot.Text = Resource.fatal_labelReboot.ToUpper();
            this.labelTitle.Text = Resource.fatal_labelTitle.ToUpper();
        }
        /// <summary>
        /// Builds the footer as "BSP x - SW name version" in upper case. Each source is read in its
        /// own try block, so a failure in the registry read still lets the XML part run. For
        /// example, "1.2" in the registry and a file with Name="A" Version="3" give "BSP 1.2 - SW A
        /// 3".
        /// </summary>
        private void initInformations()
        {
            string info = string.Empty;
            string platformName = string.Empty;
            string platformVersion = string.Empty;
            string customBSPVersion = string.Empty;
            try
            {
                RegistryKey r = Microsoft.Win32.Registry.LocalMachine.OpenSubKey(@"SOFTWARE\Toradex", false);
                if (r != null)
                {
                    // Convert.ToString turns a missing value into an empty string, so the footer
                    // then reads "BSP " with no number.
                    customBSPVersion = Convert.ToString(r.GetValue("CustomBSPVersion"));
                    r.Close();
                }

                info += string.Format("BSP {0}", customBSPVersion);
            }
            catch { }
            try
            {
                // build.xml
                if (!System.IO.File.Exists(@"\FlashDisk\Public\build.xml"))
                {
                    // With no build file, only the BSP part is shown and the method ends here.
                    labelInfo.Text = info.ToUpper();
                    return;
                }

                XmlReaderSettings settings = new XmlReaderSettings();
                // Fragment conformance lets the file hold several top-level elements without the
                // reader throwing.
                settings.ConformanceLevel = ConformanceLevel.Fragment;
                settings.IgnoreWhitespace = true;
                settings.IgnoreComments = true;

                XmlReader reader = XmlReader.Create(@"\FlashDisk\Public\build.xml", settings);
                using (reader)
                {
                    // Only the first PlatformVersion element in the file is used. When it is
                    // absent, or lacks the attributes, the name and version format as empty text
                    // after " - SW".
                    if (reader.ReadToFollowing("PlatformVersion"))
                    {
                        platformName = reader.GetAttribute("Name");
                        platformVersion = reader.GetAttribute("Version");
                    }
                }

                info += string.Format(" - SW {0} {1}", platformName, platformVersion);
            }
            catch { }
            // An exception before the SW part is appended drops that part entirely, leaving only
            // what the registry step produced.
            labelInfo.Text = info.ToUpper();
        }

        #endregion

        #region PROPERTIES

        /// <summary>
        /// Write-only: the value goes straight into the label, with no case change, unlike the
        /// title and footer.
        /// </summary>
        public string ExceptionMessage
        {
            set { labelMessage.Text = value; }
        }
        public string ExceptionText
        {
            set { labelException.Text = value; }
        }
        public string ExceptionStackTrace
        {
            set { labelStackTrace.Text = value; }
        }

        #endregion

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.labelTitle = new System.Windows.Forms.Label();
            this.labelException = new System.Windows.Forms.Label();
            this.labelStackTrace = new System.Windows.Forms.Label();
            this.labelReboot = new System.Windows.Forms.Label();
            this.labelMessage = new System.Windows.Forms.Label();
            this.labelInfo = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // labelTitle
            // 
            this.labelTitle.Font = new System.Drawing.Font("Tahoma", 24F, System.Drawing.FontStyle.Bold);
            this.labelTitle.ForeColor = System.Drawing.Color.Red;
            this.labelTitle.Location = new System.Drawing.Point(10, 10);
            this.labelTitle.Name = "labelTitle";
            this.labelTitle.Size = new System.Drawing.Size(620, 40);
            this.labelTitle.Text = "labelTitle";
            this.labelTitle.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // labelException
            // 
            this.labelException.Font = new System.Drawing.Font("Tahoma", 20F, System.Drawing.FontStyle.Regular);
            this.labelException.ForeColor = System.Drawing.Color.Red;
            this.labelException.Location = new System.Drawing.Point(10, 50);
            this.labelException.Name = "labelException";
            this.labelException.Size = new System.Drawing.Size(620, 40);
            this.labelException.Text = "labelException";
            this.labelException.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // labelStackTrace
            // 
            this.labelStackTrace.ForeColor = System.Drawing.Color.LightGray;
            this.labelStackTrace.Location = new System.Drawing.Point(10, 153);
            this.labelStackTrace.Name = "labelStackTrace";
            this.labelStackTrace.Size = new System.Drawing.Size(620, 239);
            this.labelStackTrace.Text = "labelStackTrace";
            // 
            // labelReboot
            // 
            this.labelReboot.Font = new System.Drawing.Font("Tahoma", 20F, System.Drawing.FontStyle.Regular);
            this.labelReboot.ForeColor = System.Drawing.Color.Red;
            this.labelReboot.Location = new System.Drawing.Point(10, 403);
            this.labelReboot.Name = "labelReboot";
            this.labelReboot.Size = new System.Drawing.Size(620, 40);
            this.labelReboot.Text = "labelReboot";
            this.labelReboot.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // labelMessage
            // 
            this.labelMessage.Font = new System.Drawing.Font("Tahoma", 14F, System.Drawing.FontStyle.Regular);
            this.labelMessage.ForeColor = System.Drawing.Color.White;
            this.labelMessage.Location = new System.Drawing.Point(10, 90);
            this.labelMessage.Name = "labelMessage";
            this.labelMessage.Size = new System.Drawing.Size(620, 63);
            this.labelMessage.Text = "labelMessage";
            // 
            // labelInfo
            // 
            this.labelInfo.Font = new System.Drawing.Font("Tahoma", 16F, System.Drawing.FontStyle.Bold);
            this.labelInfo.ForeColor = System.Drawing.Color.Red;
            this.labelInfo.Location = new System.Drawing.Point(10, 443);
            this.labelInfo.Name = "labelInfo";
            this.labelInfo.Size = new System.Drawing.Size(620, 28);
            this.labelInfo.Text = "labelInfo";
            this.labelInfo.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // FatalExceptionForm
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.AutoScroll = true;
            this.BackColor = System.Drawing.Color.Black;
            this.ClientSize = new System.Drawing.Size(640, 480);
            this.ControlBox = false;
            this.Controls.Add(this.labelInfo);
            this.Controls.Add(this.labelMessage);
            this.Controls.Add(this.labelReboot);
            this.Controls.Add(this.labelStackTrace);
            this.Controls.Add(this.labelException);
            this.Controls.Add(this.labelTitle);
            this.ForeColor = System.Drawing.Color.White;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "FatalExceptionForm";
            this.Text = "FatalExceptionForm";
            this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
            this.ResumeLayout(false);
        }
    }
}
