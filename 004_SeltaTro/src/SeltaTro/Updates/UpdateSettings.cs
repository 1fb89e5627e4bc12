/*
 * Stores the automatic-update switch and the daily update time in the "Updates" section of
 * LocalSettings, and runs a manual FTP update. A manual run reads a list of remote folders from a
 * local text file, walks each of them and then the updater folder, and recurses into subfolders.
 * It downloads every file that is missing locally or newer on the server into a staging tree, and
 * reboots if that staging directory exists afterwards. EntryDirectory is shared state: it must be
 * set to a scan root before each top-level CheckFolder call, because relative paths are computed
 * from its length.
 */
using System;
using System.Collections.Generic;
using SeltaTro.Controls;
using System.Windows.Forms;
using BranoMex.InternetPack;
using BranoMex.InternetPack.Ftp;
using System.IO;
using System.Diagnostics;
using SeltaTro.Template.Forms;
using SeltaTro.Garvevo;
using SeltaTro.Utility;

namespace SeltaTro.Updates
{
    public class UpdateSettings : AdminPanel
    {
        private SlideSwitch slideSwitch1;
        private Label3D label3D1;
        private DateTimePicker dateTimePicker1;
        private Label3D label3D2;
        private Button buttonUpdate;
        private FTPFacade ftpFacade1;
        private TextBox textBox1;
        private Label3D label3D3;

        /// <summary>
        /// Staging root for downloads; the relative part of each remote folder is appended to it.
        /// </summary>
        private const string UpdateDirectory = @"\NAND_Flash\extern\update\";
        /// <summary>
        /// Remote folder scanned after the listed ones. While it is the scan root, a file named
        /// START.EXE goes straight to \NAND_Flash\Start.exe instead of the staging tree.
        /// </summary>
        private const string UpdaterPath = @"\ZENDALIA\DDUpdater\Current\";
        /// <summary>
        /// Root of the scan in progress. Its length is stripped from each visited folder: root
        /// "\Apps" with folder "\Apps\Bin" leaves "\Bin". That remainder is appended both to the
        /// staging root and to \NAND_Flash\ to build the local file that is compared.
        /// </summary>
        private string EntryDirectory = string.Empty;

        /// <summary>
        /// Given a container in InitializeComponent, which also passes it to the FTP component's
        /// constructor; Dispose releases it.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        public UpdateSettings()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Static, so other code can read the setting without a panel; the private setter means
        /// only this panel's save handler changes it.
        /// </summary>
        public static bool Enabled
        {
            get
            {
                return LocalSettings.ReadBool("Updates", "Enabled", false);
            }
            private set
            {
                LocalSettings.WriteBool("Updates", "Enabled", value);
            }
        }

        public static DateTime TimeOfDay
        {
            get
            {
                // Only the time part matters here, since the picker shows hours, minutes and
                // AM/PM; the fixed date only carries 21:00.
                return LocalSettings.ReadDateTime("Updates", "Time", new DateTime(2000, 1, 1, 21, 0, 0));
            }
            private set
            {
                LocalSettings.WriteDateTime("Updates", "Time", value);
            }
        }

        void UpdateSettings_OnShown()
        {
            if (Enabled)
                slideSwitch1.State = SlideSwitch.SwitchState.ON;
            else
                slideSwitch1.State = SlideSwitch.SwitchState.OFF;

            dateTimePicker1.Value = TimeOfDay;
        }

        void UpdateSettings_OnSave()
        {
            Enabled = slideSwitch1.State == SlideSwitch.SwitchState.ON;
            TimeOfDay = dateTimePicker1.Value;
        }

        /// <summary>
        /// Returns the whole text of the folder list, or an empty string when the file is absent.
        /// </summary>
        private string LoadFromFile()
        {
            string strDefaultPath = @"\NAND_Flash\Extern\updates.txt";

            if (File.Exists(strDefaultPath))
            {
                using (StreamReader reader = new StreamReader(strDefaultPath))
                {
                    try
                    {
                        return (reader.ReadToEnd());
                    }
                    finally
                    {
                        reader.Close();
                    }
                }
            }

            return (string.Empty);
        }

        private void CheckForUpdates()
        {
            string data = LoadFromFile();
            // With CRLF text, splitting on '\r' leaves a '\n' at the start of each following
            // piece: "A\r\nB\r\n" gives "A", "\nB" and "\n". The loop trims every piece and skips
            // the empty ones.
            string[] dataSplit = data.Split('\r');

            // A failed connection returns before the reboot check, so nothing staged earlier
            // triggers a reboot on this run.
            if (!ftpFacade1.Connect())
            {
                Trace.WriteLine("Could Not Connect To Check For Updates");
                return;
            }

            try
            {
                if(ftpFacade1.Connected)
                {
                    if (!string.IsNullOrEmpty(data))
                    {
                        Trace.WriteLine(string.Format("All Text :'{0}'", data));
                        Trace.WriteLine(string.Format("Number Of Paths: {0}", dataSplit.Length));

                        string path;
                        foreach(string s in dataSplit)
                        {
                            if (string.IsNullOrEmpty(s.Trim()))
                                continue;
                            else
                            {
                                Trace.WriteLine("");
                                Trace.WriteLine("Current Path:");
                                Trace.WriteLine("'" + s + "'");
                                Trace.WriteLine("");

                                EntryDirectory = s.Trim();

                                path = s.Trim();

                                CheckFolder(path);
                            }
                        }
                    }

                    //Now check for updates from the updater's root folder
                    EntryDirectory = UpdaterPath;
                    // Scanned even when the list file is empty or missing. EntryDirectory is
                    // switched first so that this folder's files map relative to it.
                    CheckFolder(UpdaterPath.Trim());
                }
            }
            catch(Exception ex)
            {
                Trace.WriteLine(ex.ToString());
            }
            finally
            {
                // Runs even when the scan throws, and always before the reboot check.
                ftpFacade1.Disconnect();
            }

            // The directory exists once any download created it, on this run or an earlier one.
            if (Directory.Exists(@"\NAND_Flash\extern\update"))
            {
                ScaleManager.Reboot();
            }
        }

        /// <summary>
        /// Recursive walk of one remote folder. A recursive call leaves the FTP session in the
        /// subfolder it entered, which is why the loop changes back after each subfolder.
        /// </summary>
        private void CheckFolder(string folder)
        {
            try
            {
                if(!ftpFacade1.ChangeDirectory(folder))
                {
                    Trace.WriteLine("Could not Change directory");
                    return;
                }

                FtpListing listing = ftpFacade1.CurrentDirectoryContents;

                for(int i = 0; i < listing.Count; i++)
                {
                    FtpListingItem item = listing[i];
                    Trace.WriteLine("");
                    Trace.WriteLine(string.Format("Current item: {0}", item.FileName));

                    if (item.FileName == "..")
                        continue;

                    // Names with separators or a colon are skipped so each one joins the computed
                    // local and remote paths as a single segment.
                    if (!IsPlainName(item.FileName))
                    {
                        Trace.WriteLine("Skipping item with unusable name");
                        continue;
                    }

                    if(item.Directory)
                    {
                        Trace.WriteLine("Entering directory");

                        CheckFolder(folder + @"\" + item.FileName);

                        // Without this step, the next items of this folder would be retrieved from
                        // inside the subfolder just visited.
                        if (!ftpFacade1.ChangeDirectory(folder))
                        {
                            Trace.WriteLine("Could Not Change Directory");
                            return;
                        }

                        Trace.WriteLine("Leaving directory");
                    }
                    else
                    {
                        string downloadPath = UpdateDirectory + folder.Remove(0, EntryDirectory.Length);
                        string downloadFile = downloadPath + @"\" + item.FileName;

                        string fileName = @"\NAND_Flash\" + folder.Remove(0, EntryDirectory.Length) + @"\" + item.FileName;

                        if (DoesFileNeedUpdating(item, fileName))
                        {
                            // Also created when the file is redirected to Start.exe below, so such
                            // a download still makes the staging directory exist and triggers the
                            // reboot.
                            Directory.CreateDirectory(downloadPath);

                            if (EntryDirectory == UpdaterPath && item.FileName.ToUpper() == "START.EXE")
                            {
                                downloadFile = @"\NAND_Flash\Start.exe";
                            }

                            // The download goes to a .tmp file, so the target is replaced only
                            // after a successful retrieval; a leftover .tmp from an earlier run is
                            // deleted first.
                            string tempDownloadFile = downloadFile + ".tmp";

                            if (File.Exists(tempDownloadFile))
                                File.Delete(tempDownloadFile);

                            bool downloaded = false;
                            using (FileStream stream = File.Create(tempDownloadFile))
                            {
                                // Allows up to ConnectionAttempts tries (10 as set in the
                                // designer); a false return and an exception both move on to the
                                // next try.
                                for (int attempt = 0; attempt < ftpFacade1.ConnectionAttempts; attempt++)
                                {
                                    try
                                    {
                                        textBox1.Text = Path.GetFileName(downloadFile);
                                        Trace.WriteLine(string.Format("Downloading: {0}", downloadFile));

                                        if (!ftpFacade1.Retreve(item, stream))
                                        {
                                            Trace.WriteLine(string.Format("Could Not Download: {0}", downloadFile));
                                            continue;
                                        }

                                        downloaded = true;
                                        break;
                                    }
                                    catch(Exception ex)
                                    {
                                        Trace.WriteLine(ex.ToString());
                                    }
                                }

                                textBox1.Text = "Searching...";
                            }

                            // When every attempt fails, the partial file is removed and the loop
                            // moves to the next item, leaving any existing target untouched.
                            if (!downloaded)
                            {
                                File.Delete(tempDownloadFile);
                                continue;
                            }
                            // File.Move does not overwrite an existing file, so the old target is
                            // removed first.
                            if (File.Exists(downloadFile))
                                File.Delete(downloadFile);

                            File.Move(tempDownloadFile, downloadFile);
                        }
                    }
                }
            }
            catch(Exception ex)
            {
                Trace.WriteLine(ex.ToString());
            }
        }

        /// <summary>
        /// Rejects null, empty, "." and "..", and any name containing '\', '/' or ':'. For example,
        /// "bin" passes and "a/b" does not.
        /// </summary>
        private static bool IsPlainName(string name)
        {
            if (string.IsNullOrEmpty(name) || name == "." || name == "..")
                return false;

            return name.IndexOfAny(new char[] { '\\', '/', ':' }) < 0;
        }

        /// <summary>
        /// True when the local file is missing or the server date is strictly later than the local
        /// last-write time; equal times mean no download.
        /// </summary>
        private bool DoesFileNeedUpdating(FtpListingItem item, string fileName)
        {
            Trace.WriteLine(string.Format("Does File Exist: {0}", fileName));

            if(!File.Exists(fileName))
            {
                Trace.WriteLine("File Doesnt Exits");
                return true;
            }

            Trace.WriteLine(string.Format("File Date: {0}", item.FileDate));

            DateTime dateTime = File.GetLastWriteTime(fileName);

            Trace.WriteLine(string.Format("Local Date: {0}", dateTime));

            return(item.FileDate.ToFileTime() > dateTime.ToFileTime());
    
        }

        /// <summary>
        /// The status reset and the finished message sit in finally, so they appear even when
        /// CheckForUpdates throws.
        /// </summary>
        private void button1_Click(object sender, EventArgs e)
        {
            try
            {
                buttonUpdate.Text = "Updating...";
                textBox1.Text = "Searching...";

                CheckForUpdates();
            }
            catch(Exception ex)
            {
                Trace.WriteLine(ex.ToString());
            }
            finally
            {
                textBox1.Text = string.Empty;
                frmDialog.Instance.ShowMessage("Finished", "No Updates Were Found");
                buttonUpdate.Text = "Update Now";
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.slideSwitch1 = new SeltaTro.Controls.SlideSwitch();
            this.label3D1 = new SeltaTro.Controls.Label3D();
            this.dateTimePicker1 = new System.Windows.Forms.DateTimePicker();
            this.label3D2 = new SeltaTro.Controls.Label3D();
            this.buttonUpdate = new System.Windows.Forms.Button();
            this.ftpFacade1 = new FTPFacade(this.components);
            this.textBox1 = new System.Windows.Forms.TextBox();
            this.label3D3 = new SeltaTro.Controls.Label3D();
            this.SuspendLayout();
            // 
            // slideSwitch1
            // 
            this.slideSwitch1.ButtonColor = System.Drawing.Color.Red;
            this.slideSwitch1.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold);
            this.slideSwitch1.ForeColor = System.Drawing.Color.White;
            this.slideSwitch1.Location = new System.Drawing.Point(24, 54);
            this.slideSwitch1.Name = "slideSwitch1";
            this.slideSwitch1.OffColor = System.Drawing.Color.Red;
            this.slideSwitch1.OffText = "OFF";
            this.slideSwitch1.OnColor = System.Drawing.Color.Green;
            this.slideSwitch1.OnText = "ON";
            this.slideSwitch1.Size = new System.Drawing.Size(162, 43);
            this.slideSwitch1.State = SeltaTro.Controls.SlideSwitch.SwitchState.OFF;
            this.slideSwitch1.TabIndex = 0;
            this.slideSwitch1.Text = "slideSwitch1";
            // 
            // label3D1
            // 
            this.label3D1.BackColor = System.Drawing.Color.Transparent;
            this.label3D1.BorderColor = System.Drawing.Color.Black;
            this.label3D1.BorderWidth = 0;
            this.label3D1.ForeColor = System.Drawing.Color.Black;
            this.label3D1.HighlightColor = System.Drawing.Color.White;
            this.label3D1.Location = new System.Drawing.Point(24, 18);
            this.label3D1.Name = "label3D1";
            this.label3D1.Offset = 1;
            this.label3D1.Rotation = 0;
            this.label3D1.ShadowColor = System.Drawing.Color.DimGray;
            this.label3D1.Size = new System.Drawing.Size(162, 30);
            this.label3D1.TabIndex = 1;
            this.label3D1.Text = "Automatic Updates";
            this.label3D1.TextPosition = SeltaTro.Controls.TextAlignment.CenterLeft;
            this.label3D1.TextStyle = SeltaTro.Controls.TextStyle.Shadow;
            // 
            // dateTimePicker1
            // 
            this.dateTimePicker1.CustomFormat = "hh:mm tt";
            this.dateTimePicker1.Font = new System.Drawing.Font("Tahoma", 26F, System.Drawing.FontStyle.Bold);
            this.dateTimePicker1.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dateTimePicker1.Location = new System.Drawing.Point(24, 146);
            this.dateTimePicker1.Name = "dateTimePicker1";
            this.dateTimePicker1.ShowUpDown = true;
            this.dateTimePicker1.Size = new System.Drawing.Size(304, 60);
            this.dateTimePicker1.TabIndex = 2;
            // 
            // label3D2
            // 
            this.label3D2.BackColor = System.Drawing.Color.Transparent;
            this.label3D2.BorderColor = System.Drawing.Color.Black;
            this.label3D2.BorderWidth = 0;
            this.label3D2.ForeColor = System.Drawing.Color.Black;
            this.label3D2.HighlightColor = System.Drawing.Color.White;
            this.label3D2.Location = new System.Drawing.Point(24, 110);
            this.label3D2.Name = "label3D2";
            this.label3D2.Offset = 1;
            this.label3D2.Rotation = 0;
            this.label3D2.ShadowColor = System.Drawing.Color.DimGray;
            this.label3D2.Size = new System.Drawing.Size(162, 30);
            this.label3D2.TabIndex = 3;
            this.label3D2.Text = "Update Time";
            this.label3D2.TextPosition = SeltaTro.Controls.TextAlignment.CenterLeft;
            this.label3D2.TextStyle = SeltaTro.Controls.TextStyle.Shadow;
            // 
            // buttonUpdate
            // 
            this.buttonUpdate.BackColor = System.Drawing.Color.Green;
            this.buttonUpdate.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Bold);
            this.buttonUpdate.ForeColor = System.Drawing.Color.White;
            this.buttonUpdate.Location = new System.Drawing.Point(24, 237);
            this.buttonUpdate.Name = "buttonUpdate";
            this.buttonUpdate.Size = new System.Drawing.Size(162, 43);
            this.buttonUpdate.TabIndex = 4;
            this.buttonUpdate.Text = "Update Now";
            this.buttonUpdate.Click += new System.EventHandler(this.button1_Click);
            // 
            // ftpFacade1
            // 
            this.ftpFacade1.ConnectionAttempts = 10;
            this.ftpFacade1.HostName = "updates.example";
            this.ftpFacade1.Passive = false;
            this.ftpFacade1.Password = "YOUR_FTP_PASSWORD";
            this.ftpFacade1.Port = 21;
            this.ftpFacade1.ReconnectWaitTime = 1000;
            this.ftpFacade1.UserName = "indicator";
            // 
            // textBox1
            // 
            this.textBox1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.textBox1.Location = new System.Drawing.Point(24, 327);
            this.textBox1.Name = "textBox1";
            this.textBox1.Size = new System.Drawing.Size(350, 27);
            this.textBox1.TabIndex = 6;
            // 
            // label3D3
            // 
            this.label3D3.BackColor = System.Drawing.Color.Transparent;
            this.label3D3.BorderColor = System.Drawing.Color.Black;
            this.label3D3.BorderWidth = 0;
            this.label3D3.ForeColor = System.Drawing.Color.Black;
            this.label3D3.HighlightColor = System.Drawing.Color.White;
            this.label3D3.Location = new System.Drawing.Point(24, 291);
            this.label3D3.Name = "label3D3";
            this.label3D3.Offset = 1;
            this.label3D3.Rotation = 0;
            this.label3D3.ShadowColor = System.Drawing.Color.DimGray;
            this.label3D3.Size = new System.Drawing.Size(192, 30);
            this.label3D3.TabIndex = 7;
            this.label3D3.Text = "Currently Downloading:";
            this.label3D3.TextPosition = SeltaTro.Controls.TextAlignment.CenterLeft;
            this.label3D3.TextStyle = SeltaTro.Controls.TextStyle.Shadow;
            // 
            // UpdateSettings
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Caption = "Updates";
            this.Controls.Add(this.label3D3);
            this.Controls.Add(this.textBox1);
            this.Controls.Add(this.buttonUpdate);
            this.Controls.Add(this.label3D2);
            this.Controls.Add(this.dateTimePicker1);
            this.Controls.Add(this.label3D1);
            this.Controls.Add(this.slideSwitch1);
            this.GroupName = "System";
            this.Hidden = true;
            this.Name = "UpdateSettings";
            this.Size = new System.Drawing.Size(395, 370);
            this.OnShown += new SeltaTro.Controls.PopupPanel.AdminEventHandler(this.UpdateSettings_OnShown);
            this.OnSave += new SeltaTro.Controls.PopupPanel.AdminEventHandler(this.UpdateSettings_OnSave);
            this.ResumeLayout(false);

        }
        #endregion
    }
}
