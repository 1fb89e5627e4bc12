/*
 * Checks an FTP server once a day for newer files and stages them locally, then reboots when
 * anything is staged. A WinForms timer checks every tick whether the day's update time has passed,
 * and if so starts a background thread. That thread reads a local list of remote folders, connects
 * through FTPFacade and walks each folder recursively, then walks the updater folder last. A file
 * is downloaded to a .tmp name and then renamed into place only when it is missing locally or the
 * server copy is newer. EntryDirectory is shared across the recursion to turn each remote path
 * into a local relative path.
 */
using System;
using System.Collections.Generic;

using System.IO;

using System.Diagnostics;
using System.ComponentModel;
using System.Windows.Forms;
using System.Threading;

using BranoMex.InternetPack.Ftp;

using SeltaTro.Garvevo;

namespace SeltaTro.Updates
{
    public class UpdateControl : Component
    {
        /// <summary>
        /// Downloads are staged under this root. CheckForUpdates reboots whenever it exists,
        /// including when it was left over from an earlier run.
        /// </summary>
        private const string UpdateDirectory = @"\NAND_Flash\extern\update\";
        /// <summary>
        /// Walked after the listed folders. Start.exe found here is written straight to
        /// \NAND_Flash\Start.exe rather than staged.
        /// </summary>
        private const string UpdaterPath = @"\ZENDALIA\DDUpdater\Current\";
        /// <summary>
        /// Stays null until the first run, then limits runs to one per calendar day.
        /// </summary>
        private DateTime? LastUpdated;
        private System.Windows.Forms.Timer tmrUpdates;
        private FTPFacade ftpFacade1;
        /// <summary>
        /// The top-level folder of the current walk. Its length is cut from the front of each
        /// nested remote path to get the local relative path.
        /// </summary>
        string EntryDirectory = string.Empty;
        private Thread Updater = null;
        private System.ComponentModel.IContainer components = null;

        public UpdateControl()
        {
            InitializeComponent();
            // Creates an unstarted thread so the first tick has a target for Join. Join on a
            // thread that was never started throws, and the empty catch in the tick absorbs that.
            Updater = new Thread(CheckForUpdates);
            
        }

        public UpdateControl(System.ComponentModel.IContainer container)
        {
            ///
            /// Required for Windows.Forms Class Composition Designer support
            ///
            container.Add(this);

            InitializeComponent();
        }

        private void tmrUpdates_Tick(object sender, EventArgs e)
        {
            try
            {
                if (!UpdateSettings.Enabled)
                    return;

                // Blocks a second run on the same date even if the first run failed, because
                // LastUpdated is set before the thread starts.
                if (LastUpdated.HasValue && DateTime.Now.Date == LastUpdated.Value.Date)
                    return;

                DateTime updateTime = UpdateSettings.TimeOfDay;
                Trace.WriteLine(string.Format("Current: {0}", DateTime.Now.TimeOfDay));
                Trace.WriteLine(string.Format("Update: {0}", updateTime.TimeOfDay));
                // Fires on the first tick after the configured time of day; the date part of
                // TimeOfDay is ignored.
                if (DateTime.Now.TimeOfDay > updateTime.TimeOfDay)
                {
                    Trace.WriteLine("Update Time");
                    // Recorded before the work starts, so later ticks that day return early while
                    // the thread is still running.
                    LastUpdated = DateTime.Now;

                    try
                    {
                        // Waits for any earlier run to finish so two walks never share the FTP
                        // connection.
                        Updater.Join();
                    }
                    catch{}
                    
                    Updater = new Thread(CheckForUpdates);
                    Updater.IsBackground = true;

                    Updater.Start();
                }
            }
            catch (Exception exc)
            {
                Trace.WriteLine(exc.ToString());
            }
        }

        /// <summary>
        /// Returns the whole text of the local folder list, or an empty string when the file is
        /// missing.
        /// </summary>
        private string LoadFromFile()
        {
            string fileName = "\\NAND_Flash\\Extern\\updates.txt";
            if (File.Exists(fileName))
                using (StreamReader sr = new StreamReader(fileName))
                    try
                    {
                        return sr.ReadToEnd();
                    }
                    finally
                    {
                        sr.Close();
                    }

            return string.Empty;
        }

        private void CheckForUpdates()
        {
            string updates = LoadFromFile();

            // Splitting on CR and LF separately makes each CRLF produce an empty entry. The
            // trimmed-empty check below skips those entries.
            string[] updateStrings = updates.Split(new char[] { '\r', '\n' });

            if (!ftpFacade1.Connect())
            {
                Trace.WriteLine("Could Not Connect To Check For Updates");
                return;
            }

            try
            {

                if (ftpFacade1.Connected)
                {

                    if (!string.IsNullOrEmpty(updates))
                    {
                        foreach (string update in updateStrings)
                        {
                            if (string.IsNullOrEmpty(update.Trim()))
                            {
                                continue;
                            }
                            // Entries are used untrimmed, so surrounding spaces stay part of the
                            // remote path and of the prefix length.
                            EntryDirectory = update;
                            CheckFolder(update);
                        }
                    }

                    EntryDirectory = UpdaterPath;
                    CheckFolder(UpdaterPath.Trim());
                }
            }
            catch (Exception exc)
            {
                Trace.WriteLine(exc.ToString());
            }
            finally
            {
                ftpFacade1.Disconnect();
            }

            // Rebooting is the last step, after the FTP connection has been closed in the finally
            // block.
            if (Directory.Exists(UpdateDirectory))
            {
                ScaleManager.Reboot();
            }
        }

        /// <summary>
        /// Recursively mirrors one remote folder. Errors are logged and end this folder only, so
        /// the caller moves on to the next entry.
        /// </summary>
        private void CheckFolder(string folder)
        {
            try
            {
                if (!ftpFacade1.ChangeDirectory(folder))
                {
                    Trace.WriteLine("Could not Change directory");
                    return;
                }

                FtpListing Item = ftpFacade1.CurrentDirectoryContents;

                for (int i = 0; i < Item.Count; i++)
                {
                    FtpListingItem CurrentItem = Item[i];
                    Trace.WriteLine("");
                    Trace.WriteLine(string.Format("Current item: {0}", CurrentItem.FileName));
                    if (CurrentItem.FileName == "..")
                        continue;
                    // Skips names that are empty, "." or "..", and names with characters the
                    // platform rejects in file names, before they are built into local paths.
                    if (!IsPlainFileName(CurrentItem.FileName))
                    {
                        Trace.WriteLine("Skipping item with unexpected name");
                        continue;
                    }
                    if (CurrentItem.Directory)
                    {
                        Trace.WriteLine("Entering directory");
                        CheckFolder(folder + @"\" + CurrentItem.FileName);
                        // The recursive call leaves the server in the subfolder, so the walk must
                        // return to this folder before handling the next item.
                        if (!ftpFacade1.ChangeDirectory(folder))
                        {
                            Trace.WriteLine("Could Not Change Directory");
                            return;
                        }
                        Trace.WriteLine("Leaving directory");
                        continue;
                    }

                    // For example, with entry "Apps" and folder "Apps\bin", Remove(0, 4) leaves
                    // "\bin". The file is staged under UpdateDirectory plus that part and compared
                    // against the copy under \NAND_Flash with the same part.
                    string downloadFolder = UpdateDirectory + folder.Remove(0, this.EntryDirectory.Length);
                    string downloadFile = downloadFolder + @"\" + CurrentItem.FileName;

                    string localFileName = @"\NAND_Flash\" + folder.Remove(0, this.EntryDirectory.Length) + @"\" + CurrentItem.FileName;

                    if (DoesFileNeedUpdating(CurrentItem, localFileName))
                    {
                        Directory.CreateDirectory(downloadFolder);
                        if(EntryDirectory == UpdaterPath && CurrentItem.FileName.ToUpper() == "START.EXE")
                        {
                            downloadFile = @"\NAND_Flash\Start.exe";
                        }
                        // Downloading to a .tmp name means a failed transfer never replaces the
                        // existing target. Any leftover .tmp from an earlier run is deleted first.
                        string outFile = downloadFile + ".tmp";
                        if (File.Exists(outFile))
                        {
                            File.Delete(outFile);
                        }

                        bool downloaded = false;
                        using (FileStream fs = File.Create(outFile))
                        {
                            // Wraps Retreve, which has its own retry loop, so with
                            // ConnectionAttempts at 10 a file can be tried up to 100 times.
                            for (int attempt = 0; attempt < ftpFacade1.ConnectionAttempts; attempt++)
                            {
                                try
                                {
                                    Trace.WriteLine(string.Format("Downloading: {0}", downloadFile));
                                    if (!ftpFacade1.Retreve(CurrentItem, fs))
                                    {
                                        Trace.WriteLine(string.Format("Could Not Download: {0}", downloadFile));
                                        continue;
                                    }
                                }
                                catch (Exception exc)
                                {
                                    Trace.WriteLine(exc.ToString());
                                    continue;
                                }
                                downloaded = true;
                                break;
                            }

                            
                        }

                        // After every attempt has failed, the partial .tmp file is removed and the
                        // walk goes on to the next item.
                        if (!downloaded)
                        {
                            File.Delete(outFile);
                            continue;
                        }
                        if (File.Exists(downloadFile))
                            File.Delete(downloadFile);
                        // The target is deleted first because File.Move does not overwrite an
                        // existing file.
                        File.Move(outFile, downloadFile);
                    }
                }
            }
            catch (Exception exc)
            {
                Trace.WriteLine(exc.ToString());
            }
        }
        
        private static bool IsPlainFileName(string name)
        {
            return !string.IsNullOrEmpty(name)
                && name != "."
                && name != ".."
                && name.IndexOfAny(Path.GetInvalidFileNameChars()) < 0;
        }

        /// <summary>
        /// A missing local file always needs updating. Otherwise the remote listing date is
        /// compared with the local last-write time.
        /// </summary>
        private bool DoesFileNeedUpdating(FtpListingItem item, string fileName)
        {
            Trace.WriteLine(string.Format("Does File Exist: {0}", fileName));
            if (!File.Exists(fileName))
            {
                Trace.WriteLine("File Doesnt Exits");
                return true;
            }

            Trace.WriteLine(string.Format("File Date: {0}", item.FileDate));
            DateTime d = File.GetLastWriteTime(fileName);
            Trace.WriteLine(string.Format("Local Date: {0}", d));

            // Both times are compared as file times. Equal times mean no update, so only a
            // strictly newer server copy is downloaded.
            return (item.FileDate.ToFileTime() > d.ToFileTime());
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// A 59-second interval keeps ticks under a minute apart, so each day's update time is
        /// noticed within a minute. The FTP facade gets its connection settings and 10 attempts
        /// here.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.tmrUpdates = new System.Windows.Forms.Timer();
            this.ftpFacade1 = new SeltaTro.Updates.FTPFacade(this.components);
            // 
            // tmrUpdates
            // 
            this.tmrUpdates.Enabled = true;
            this.tmrUpdates.Interval = 59000;
            this.tmrUpdates.Tick += new System.EventHandler(this.tmrUpdates_Tick);
            //
            //ftpFacade1
            //
            this.ftpFacade1.ConnectionAttempts = 10;
            this.ftpFacade1.HostName = "ddindicator.example";
            this.ftpFacade1.Passive = false;
            this.ftpFacade1.Password = "<FTP_PASSWORD>";
            this.ftpFacade1.Port = 21;
            this.ftpFacade1.ReconnectWaitTime = 1000;
            this.ftpFacade1.UserName = "indicator";
        }
    }
}
