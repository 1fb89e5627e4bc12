/*
 * Wraps one FTP client and adds reconnect-and-retry loops around directory changes and downloads,
 * while the other operations pass straight through. Connect, ChangeDirectory and both Retreve
 * overloads share the ConnectionAttempts limit and the remembered current directory. When a
 * directory change or download fails, the method closes the client and calls Connect, which
 * reopens, logs in and returns to that directory before the step is tried again. The connection
 * settings write through to the client as soon as they are set.
 */
using System;
using System.Collections.Generic;
using System.Text;
using BranoMex.InternetPack.Ftp;
using System.ComponentModel;
using System.Diagnostics;
using System.Timers;

using System.IO;

namespace SeltaTro.Updates
{
    public class FTPFacade : Component
    {
        /// <summary>
        /// The one client behind every member; both constructors create and configure it through
        /// InitializeComponent.
        /// </summary>
        private FtpClient ftpClient1;
        /// <summary>
        /// Caps every retry loop in this class. Because the loops pre-increment, a value of 0 or
        /// less runs no attempt, so Connect, ChangeDirectory and Retreve then return false at once.
        /// </summary>
        private int _ConnectionsAttempts = 10;
        /// <summary>
        /// Holds the last directory the server confirmed. Connect re-enters it after reopening, so
        /// a retried operation resumes where it left off.
        /// </summary>
        private string _CurrentDirectory = string.Empty;

        private int _ReconnectWaitTime = 1000;
        private System.ComponentModel.IContainer components = null;

        public FTPFacade()
        {
            InitializeComponent();
        }

        public FTPFacade(System.ComponentModel.IContainer container)
        {
            ///
            /// Required for Windows.Forms Class Composition Designer support
            ///
            container.Add(this);

            InitializeComponent();
        }

        ~FTPFacade()
        {
            ftpClient1.Dispose();
        }

        public bool Connected
        {
            get 
            {
                return ftpClient1.Connected;
            }
        }

        public int ConnectionAttempts
        {
            get
            {
                return this._ConnectionsAttempts;
            }
            set
            {
                this._ConnectionsAttempts = value;
            }
        }

        public string currentDriectory
        {
            get
            {
                return _CurrentDirectory;
            }
            private set
            {
                _CurrentDirectory = value;
            }
        }

        public FtpListing CurrentDirectoryContents
        {
            get
            {
                return this.ftpClient1.CurrentDirectoryContents;
            }
        }

        public string HostName
        {
            get
            {
                // Each wrapped setting returns a neutral value (empty string, false or 0) and
                // ignores writes when there is no client.
                if (ftpClient1 != null)
                {
                    return ftpClient1.HostName;
                }
                return string.Empty;
            }
            set
            {
                if (ftpClient1 != null)
                {
                    ftpClient1.HostName = value;
                }
            }
        }

        public bool Passive
        {
            get
            {
                if (ftpClient1 != null)
                {
                    return ftpClient1.Passive;
                }
                return false;
            }
            set
            {
                if (ftpClient1 != null)
                {
                    ftpClient1.Passive = value;
                }
            }
        }
        public string Password
        {
            get
            {
                if (ftpClient1 != null)
                {
                    return ftpClient1.Password;
                }
                return string.Empty;
            }
            set
            {
                if (ftpClient1 != null)
                {
                    ftpClient1.Password = value;
                }
            }
        }

        public int ReconnectWaitTime
        {
            get
            {
                return _ReconnectWaitTime;
            }
            set
            {
                _ReconnectWaitTime = value;
            }
        }

        public int Port
        {
            get
            {
                if (ftpClient1 != null)
                {
                    return ftpClient1.Port;
                }
                return 0;
            }
            set
            {
                if (ftpClient1 != null)
                {
                    ftpClient1.Port = value;
                }
            }
        }

        public string UserName
        {
            get
            {
                if (ftpClient1 != null)
                {
                    return ftpClient1.UserName;
                }
                return string.Empty;
            }
            set
            {
                if (ftpClient1 != null)
                {
                    ftpClient1.UserName = value;
                }
            }
        }

        /// <summary>
        /// Each failure closes the client and reconnects before the next try. The remembered
        /// directory is only updated on success, so the reconnect returns to the old directory. A
        /// failed reconnect ends the method with false right away.
        /// </summary>
        public bool ChangeDirectory(string NewDirectory)
        {
            int connectionAttempts = 0;

            while (++connectionAttempts <= ConnectionAttempts)
            {
                try
                {
                    ftpClient1.ChangeDirectory(NewDirectory);
                    // Stores the path the server reports rather than the argument, so relative
                    // moves such as ".." leave an absolute path for Connect to restore.
                    currentDriectory = ftpClient1.GetCurrentDirectory();
                    return true;
                }
                catch (Exception exc)
                {
                    Trace.WriteLine(exc.ToString());
                    ftpClient1.Close();
                    // Connect runs its own loop of up to ConnectionAttempts opens, so one failing
                    // change can cost up to ConnectionAttempts squared connection attempts.
                    if (!Connect())
                        return false;
                }
            }
            return false;
        }

        /// <summary>
        /// Returns true as soon as Open and Login both succeed. Any exception closes the client and
        /// starts the next attempt, with no delay between attempts.
        /// </summary>
        public bool Connect()
        {
            int connectionAttempts = 0;

            while (++connectionAttempts <= ConnectionAttempts)
            {
                try
                {
                    ftpClient1.Open();
                    ftpClient1.Login();

                    if (!string.IsNullOrEmpty(this.currentDriectory))
                    {
                        try
                        {
                            // If the remembered directory cannot be entered again, the connection
                            // still counts as a success and stays in the login directory.
                            ftpClient1.ChangeDirectory(this.currentDriectory);
                        }
                        catch { }
                    }

                    return true;

                }
                catch
                {
                    // Closes before the next Open so every attempt starts from a closed client.
                    ftpClient1.Close();
                    continue;
                }
            }
            // After every attempt has failed, the remembered directory is cleared so a later
            // Connect starts from the login directory.
            currentDriectory = string.Empty;
            return false;
        }

        public void DeleteFile(string FileName)
        {
            ftpClient1.Delete(FileName);
        }

        /// <summary>
        /// Errors from Close are swallowed, so this can run in a finally block without masking the
        /// original exception.
        /// </summary>
        public void Disconnect()
        {
            try
            {
                ftpClient1.Close();
            }
            catch { }
        }

        public string List()
        {
            return ftpClient1.List();
        }

        public string List(bool ForceShowHidden)
        {
            return ftpClient1.List(ForceShowHidden);
        }

        public void MakeDirectory(string DirectoryName)
        {
            ftpClient1.MakeDirectory(DirectoryName);
        }

        public void RemoveDirectory(string DirectoryName)
        {
            ftpClient1.RemoveDirectory(DirectoryName);
        }

        public void RemoveDirectory(string DirectoryName, bool RecursiveDelete)
        {
            ftpClient1.RemoveDirectory(DirectoryName, RecursiveDelete);
        }

        /// <summary>
        /// Writes the file into Target and retries after reconnecting. A partial write is cut off
        /// first, so every retry starts from the same offset. Returns false when Target cannot
        /// seek, when reconnecting fails or when attempts run out.
        /// </summary>
        public bool Retreve(FtpListingItem Item, Stream Target)
        {
            int connectionAttempts = 0;
            // For example, if Target already holds 100 bytes at position 100, a failed attempt
            // truncates back to 100 bytes before the retry.
            long startPosition = Target.CanSeek ? Target.Position : 0;

            while (++connectionAttempts <= ConnectionAttempts)
            {
                try
                {
                    ftpClient1.Retrieve(Item, Target);

                    return true;
                }
                catch
                {
                    ftpClient1.Close();
                    // A non-seekable stream cannot be rewound, so a retry would append to the
                    // partial data; the method gives up instead.
                    if (!Target.CanSeek)
                    {
                        return false;
                    }
                    Target.Position = startPosition;
                    Target.SetLength(startPosition);
                    if (!Connect())
                    {
                        return false;
                    }
                    continue;
                }
            }
            return false;
        }

        /// <summary>
        /// Follows the same retry and truncate steps as the listing-item overload, but names the
        /// file and passes its size directly.
        /// </summary>
        public bool Retreve(string FileName, long FileSize, Stream Target)
        {
            int connectionAttempts = 0;
            long startPosition = Target.CanSeek ? Target.Position : 0;

            while (++connectionAttempts <= ConnectionAttempts)
            {
                try
                {
                    ftpClient1.Retrieve(FileName, FileSize, Target);
                    return true;
                }
                catch
                {
                    ftpClient1.Close();
                    if (!Target.CanSeek)
                    {
                        return false;
                    }
                    Target.Position = startPosition;
                    Target.SetLength(startPosition);
                    if (!Connect())
                    {
                        return false;
                    }
                    continue;
                }
            }
            return false;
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
        /// Starts the client with ASCII encoding, active mode, port 0 and no host or credentials.
        /// The owner sets the real values through this class's properties.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FTPFacade));
            this.ftpClient1 = new BranoMex.InternetPack.Ftp.FtpClient();
            // 
            // ftpClient1
            // 
            this.ftpClient1.Account = null;
            this.ftpClient1.AutoRetrieveListing = true;
            this.ftpClient1.ConnectionClass = null;
            this.ftpClient1.ConnectionFactory = null;
            this.ftpClient1.DnsResolveType = BranoMex.InternetPack.DnsResolveType.Once;
            this.ftpClient1.EnableNagle = false;
            this.ftpClient1.Encoding = System.Text.Encoding.ASCII;
            this.ftpClient1.HostAddress = null;
            this.ftpClient1.HostName = null;
            this.ftpClient1.Passive = false;
            this.ftpClient1.Password = null;
            this.ftpClient1.Port = 0;
            this.ftpClient1.ShowHiddenFiles = false;
            this.ftpClient1.UserName = null;
        }
    }
}
