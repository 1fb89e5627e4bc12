/*
 * Gathers the device-level actions of the start application: launching system tools and control
 * panel applets, reading firmware, BSP, GPIO and patch information from the build file, native
 * calls and the registry, and locking or unlocking remote and shell access through registry
 * values. Every member is static and there is no shared mutable state; each call opens and closes
 * its own registry keys or native handle. startUpdateBSP, the calibration launchers,
 * startInternational and startDateTime block on WaitForExit until the tool closes.
 * startDebugLogger, startVNC, restartSystem and StartUpdater start their process and return at
 * once. IsDeviceUnlocked reads back the registry values that AccessManager writes, and
 * startDateTime relies on SetSystemDateTime to undo a rejected clock change.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Runtime.InteropServices;
using System.Text;
using System.Xml;
using Microsoft.Win32;
using System.Xml.Serialization;
using System.Xml.Schema;
using Renvaren.Controls.MessageBox;

namespace Start
{
    public static class ProcessManager
    {
       /// <summary>
       /// Mirrors the native SYSTEMTIME layout passed to SetLocalTime: eight 16-bit fields in
       /// sequential order, so reordering or retyping a field would shift what the native side
       /// reads.
       /// </summary>
       [StructLayout(LayoutKind.Sequential)]
       public struct SYSTEMTIME
       {
           public short year;
           public short month;
           public short dayOfWeek;
           public short day;
           public short hour;
           public short minute;
           public short second;
           public short milliseconds;
       }

       /// <summary>
       /// One installed patch as read from the registry: the subkey name as Code, its Version
       /// value, and its Date, which is DateTime.MinValue when no Date value exists.
       /// </summary>
       public struct patchData
       {
           public string Code;
           public string Version;
           public DateTime Date;
       }
      
        #region Constants

        private const string FTP_ROOT_REG = @"COMM\FTPD";
        private const string TELNET_REG = @"COMM\TELNETD";
        /// <summary>
        /// The explorer and debugger launch entries live under the same init key and are told apart
        /// by the Launch50 and Launch97 value names used in AccessManager.
        /// </summary>
        private const string EXPLORER_REG = "init";
        private const string DEBUGGER_REG = "init";
        private const string TOOLS = @"\FlashDisk\Tools";
        private const string VNC_SERVER = @"\FlashDisk\Tools\WINVNC.exe";
        private const string KEYSFOLDER = @"\FlashDisk\Private\Keys";
        /// <summary>
        /// When this file exists, startDateTime refuses to open the date and time applet.
        /// </summary>
        private const string PWD_PROTECTION = "\\FlashDisk\\Metro\\System\\cfgpwd.txt";
        #endregion
        #region DllImport

        /// <summary>
        /// Native calls into the device support library; Sys_Init returns a handle that has to be
        /// released with Sys_Deinit, as loadSystemInfo does.
        /// </summary>
        [DllImport("TdxAllLibrariesDll.dll")]
        private static extern IntPtr Sys_Init();
        [DllImport("TdxAllLibrariesDll.dll")]
        private static extern bool Sys_Deinit(IntPtr hSys);
        [DllImport("TdxAllLibrariesDll.dll")]
        private static extern uint Sys_GetConfigInt(IntPtr hSys, string paramName, ref uint pValInt);
        [DllImport("TdxAllLibrariesDll.dll")]
        private static extern uint Sys_GetConfigString(IntPtr hSys, string paramName, StringBuilder pValue, uint maxBytes);
        [DllImport("TdxAllLibrariesDll.dll")]
        private static extern void Gpio_GetVersion(ref TdxCommon.tVersion ver);
        [DllImport("coredll.dll", SetLastError = true)]
        public static extern bool SetLocalTime(ref SYSTEMTIME lpSystemTime);

        #endregion

        #region Sweet Methods

        #region "process"

        /// <summary>
        /// Runs update.exe from \windows and blocks the caller until it exits.
        /// </summary>
        public static void startUpdateBSP()
        {
            Process proc = new Process();
            proc.StartInfo.FileName = "update.exe";
            proc.StartInfo.WorkingDirectory = @"\windows";
            proc.Start();
            proc.WaitForExit();
        }

        public static void startDebugLogger()
        {
            // Starts the logger from the tools folder and returns immediately without keeping the
            // Process object.
            new Process { StartInfo = { FileName = @"\FlashDisk\Tools\DbgMsgLogger_CE5to7_1.3.exe" } }.Start();
        }

        /// <summary>
        /// Opens the control panel applet with the argument below and waits for it to close, so the
        /// caller resumes only after the applet ends.
        /// </summary>
        public static void startCalibration()
        {
            Process proc = new Process();
            proc.StartInfo.FileName = "ctlpnl.exe";
            proc.StartInfo.WorkingDirectory = @"\windows";
            proc.StartInfo.Arguments = "cplmain.cpl,9";
            proc.Start();
            proc.WaitForExit();            
        }

        /// <summary>
        /// Runs the touch tool from \windows with no arguments and waits for it to exit.
        /// </summary>
        public static void startCapacitiveCalibration()
        {
            Process proc = new Process();
            proc.StartInfo.FileName = "eGalaxTouch.exe";
            proc.StartInfo.WorkingDirectory = @"\windows";
            proc.StartInfo.Arguments = "";
            proc.Start();
            proc.WaitForExit();
        }
        /// <summary>
        /// Opens the intll.cpl applet through the shell and waits for it to close.
        /// </summary>
        public static void startInternational()
        {
            Process proc = new Process();
            proc.StartInfo.FileName = "ctlpnl.exe";
            proc.StartInfo.WorkingDirectory = @"\windows";
            proc.StartInfo.Arguments = "intll.cpl";
            proc.StartInfo.UseShellExecute = true;
            proc.Start();
            proc.WaitForExit();
        }

        /// <summary>
        /// Opens the date and time applet and, unless VersionManager.Law is Invalid or NotApproved,
        /// rejects a clock change of more than 15 days in either direction. The stopwatch time is
        /// logged only when the change is accepted.
        /// </summary>
        public static void startDateTime()
        {
            // The password file blocks the change outright; only a message is shown and nothing is
            // logged.
            if (File.Exists(PWD_PROTECTION))
            {
                MessageBoxEx.Show(StartResourceManager.Instance.GetString("PWDEnabled"));
                return;
            }
            // The time is captured before the applet opens, so a rejected change is rolled back to
            // this moment.
            DateTime oldDt = DateTime.Now;
            Stopwatch sw = new Stopwatch();
            sw.Start();
            Process proc = new Process();
            proc.StartInfo.FileName = "ctlpnl.exe";
            proc.StartInfo.WorkingDirectory = @"\windows";
            proc.StartInfo.Arguments = "cplmain.cpl,13";
            proc.Start();
            proc.WaitForExit();

            if (VersionManager.Law != "Invalid" && VersionManager.Law != "NotApproved")
            {
                DateTime newDt = DateTime.Now;
                // Example: a new time 20 days after oldDt is past the limit and gets reverted,
                // while one 10 days before oldDt is kept.
                if (newDt > oldDt.AddDays(15) || newDt < oldDt.AddDays(-15))
                {
                    MessageBoxEx.Show(StartResourceManager.Instance.GetString("ChangeDateFailed"));
                    // Restores the time read before the applet opened, then logs both times and
                    // returns before the elapsed-time log.
                    ProcessManager.SetSystemDateTime(oldDt);
                    ApplicationLogger.WriteLog(string.Format(StartResourceManager.Instance.GetString("ChangeDateFailedLog"), newDt, oldDt));
                    return;
                }
            }
            sw.Stop();
            ApplicationLogger.WriteLog(string.Format(StartResourceManager.Instance.GetString("DatePageOpened"), sw.Elapsed.TotalSeconds));
        }

        /// <summary>
        /// Throws when the server executable is missing; otherwise starts it through the shell from
        /// \FlashDisk and returns without waiting.
        /// </summary>
        public static void startVNC()
        {
            if (!File.Exists(VNC_SERVER))
            {
                throw new Exception("VNC executable file not found!");
            }
            new Process { StartInfo = { FileName = VNC_SERVER, WorkingDirectory = @"\FlashDisk", 
				UseShellExecute = true } }.Start();
        }

        /// <summary>
        /// Copies each DateTime component into SYSTEMTIME; DayOfWeek can be cast directly because
        /// the .NET enum numbers days from Sunday as 0, as SYSTEMTIME does.
        /// </summary>
        public static void SetSystemDateTime(DateTime dt)
        {
            SYSTEMTIME st = new SYSTEMTIME();
            st.year = (short)dt.Year;
            st.month = (short)dt.Month;
            st.day = (short)dt.Day;
            st.hour = (short)dt.Hour;
            st.minute = (short)dt.Minute;
            st.second = (short)dt.Second;
            st.milliseconds = (short)dt.Millisecond;
            st.dayOfWeek = (short)dt.DayOfWeek;
            SetLocalTime(ref st);
        }

        #endregion




        #region Systeminfo
        /// <summary>
        /// Reads the Name and Version attributes of the first PlatformVersion element in the build
        /// file. Both outputs start empty and stay empty when the file is missing. Either becomes
        /// null if the element exists without that attribute. Read errors are logged rather than
        /// thrown.
        /// </summary>
        public static void loadFirmwareInfo(out string FirmwareName, out string FirmwareVersion)
        {
            FirmwareName = string.Empty;
            FirmwareVersion = string.Empty;
            if (!File.Exists(EnvInfo.BuildFilePath))
            {
                return;
            }
            try
            {
                XmlReaderSettings settings = new XmlReaderSettings();
                // Fragment conformance lets the reader accept content that is not a single-rooted
                // document.
                settings.ConformanceLevel = ConformanceLevel.Fragment;
                settings.IgnoreWhitespace = true;
                settings.IgnoreComments = true;
                using (XmlReader reader = XmlReader.Create(EnvInfo.BuildFilePath, settings))
                {
                    if (reader.ReadToFollowing("PlatformVersion"))
                    {
                        FirmwareName = reader.GetAttribute("Name");
                        FirmwareVersion = reader.GetAttribute("Version");
                    }
                }
            }
            catch (Exception e)
            {
                ApplicationLogger.WriteLog(String.Format("loadFirmwareInfo error {0} at {1}", e.Message, e.StackTrace));
            }
        }

        /// <summary>
        /// BspVersion is a packed integer whose top byte is the major and next byte the minor
        /// number; for example 0x02050000 gives 2 and 5, so BSPVersion is "2.5", and the low 16
        /// bits are ignored. BuildDate is read into a 40-byte buffer. The native handle is released
        /// before the GPIO version is read, and BSPCode is always returned empty.
        /// </summary>
        public static void loadSystemInfo(out string BSPCode, out string BSPVersion, out string BSPDate, out string GPIOVersion)
        {
            uint bspValue = 0;
            var buffer = new StringBuilder(40);
            TdxCommon.tVersion ver = new TdxCommon.tVersion();
            var handle = Sys_Init();
            Sys_GetConfigInt(handle, "BspVersion", ref bspValue);
            uint major = (bspValue & 0xFF000000) >> 24;
            uint minor = (bspValue & 0x00FF0000) >> 16;
            BSPVersion = major + "." + minor;
            Sys_GetConfigString(handle, "BuildDate", buffer, 40);
            BSPDate = buffer.ToString();
            Sys_Deinit(handle);
            Gpio_GetVersion(ref ver);
            GPIOVersion = ver.Major + "." + ver.Minor;
            BSPCode = "";
            
        }

        /// <summary>
        /// Builds one patchData per subkey of HKLM\Patch, reopening Patch for each code, and
        /// returns the list sorted by ascending Date, so entries without a Date (MinValue) come
        /// first. A missing Patch key gives an empty list. Any exception, such as a Date in another
        /// format, is logged and makes the whole result null.
        /// </summary>
        public static List<patchData> GetInstalledPatch()
        {
            List<ProcessManager.patchData> patchdataList = new List<patchData>();
            RegistryKey regkey = Registry.LocalMachine;
            try
            {
                regkey = regkey.OpenSubKey("Patch");
                if (regkey != null)
                {
                    string[] codes;
                    codes = regkey.GetSubKeyNames();
                    foreach (string code in codes)
                    {
                        patchData patchData = new patchData();
                        regkey = Registry.LocalMachine;
                        regkey = regkey.OpenSubKey("Patch");
                        regkey = regkey.OpenSubKey(code);
                        patchData.Code = code;
                        // A missing Version value becomes an empty string rather than null.
                        patchData.Version = (regkey.GetValue("Version") ?? string.Empty).ToString();
                        // The Date value must be a two-digit day, two-digit month and four-digit
                        // year separated by slashes; ParseExact throws on anything else, which
                        // lands in the catch.
                        patchData.Date = regkey.GetValue("Date") != null ? DateTime.ParseExact(regkey.GetValue("Date").ToString(), "dd/MM/yyyy", CultureInfo.InvariantCulture) : DateTime.MinValue;
                        patchdataList.Add(patchData);
                    }
                }
            }
            catch (Exception e)
            {
                patchdataList = null;
                ApplicationLogger.WriteLog(String.Format("LoadSystemInfo error {0} at {1}", e.Message, e.StackTrace));
            }
            finally
            {
                if (regkey != null) regkey.Close();
            }

            // OrderBy is stable, so patches with equal dates keep their subkey order.
            if (patchdataList != null)
            patchdataList = (patchdataList.OrderBy(q => q.Date)).ToList();

            return patchdataList;
        }

        /// <summary>
        /// Formats each patch as code, version and date separated by fixed runs of spaces. MinValue
        /// dates show a dashed placeholder and other dates use the current culture's short format.
        /// A null list yields an empty array, so the null from a failed GetInstalledPatch can be
        /// passed straight in.
        /// </summary>
        public static string[] patchDataToString(List<patchData> pDataList)
        {
            List<string> plst = new List<string>();
            if (pDataList!= null)
            foreach(var pdata in pDataList)
            {
                string date = pdata.Date == DateTime.MinValue ? " --/--/------ " : pdata.Date.ToShortDateString();
                plst.Add(String.Format("{0}                    {1}                    {2}",pdata.Code,pdata.Version, date));

            }
            return plst.ToArray();

        }

        /// <summary>
        /// Same procedure as GetInstalledPatch, applied to HKLM\PatchBSP, with the same ordering,
        /// empty-list and null-on-error results.
        /// </summary>
        public static List<patchData> GetInstalledBSPPatch()
        {
            List<ProcessManager.patchData> patchdataList = new List<patchData>();
            RegistryKey regkey = Registry.LocalMachine;
            try
            {
                regkey = regkey.OpenSubKey("PatchBSP");
                if (regkey != null)
                {
                    string[] codes;
                    codes = regkey.GetSubKeyNames();
                    foreach (string code in codes)
                    {
                        patchData patchData = new patchData();
                        regkey = Registry.LocalMachine;
                        regkey = regkey.OpenSubKey("PatchBSP");
                        regkey = regkey.OpenSubKey(code);
                        patchData.Code = code;
                        patchData.Version = (regkey.GetValue("Version") ?? string.Empty).ToString();
                        patchData.Date = regkey.GetValue("Date") != null ? DateTime.ParseExact(regkey.GetValue("Date").ToString(),  "dd/MM/yyyy", CultureInfo.InvariantCulture) : DateTime.MinValue;
                        patchdataList.Add(patchData);
                    }
                }
            }
            catch (Exception e)
            {
                patchdataList = null;
                ApplicationLogger.WriteLog(String.Format("LoadSystemInfo error {0} at {1}", e.Message, e.StackTrace));
            }
            finally
            {
                if (regkey != null) regkey.Close();
            }

            if (patchdataList != null)
                patchdataList = (patchdataList.OrderBy(q => q.Date)).ToList();

            return patchdataList;
        }

        /// <summary>
        /// Deletes HKLM\Patch with all its subkeys and leaves PatchBSP in place; any exception
        /// turns into a false result.
        /// </summary>
        public static bool removeInstalledPatchKeys()
        {
            try
            {
                Registry.LocalMachine.DeleteSubKeyTree("Patch");
                return true;
            }
            catch {return false;}
        }

        #endregion
        #region System

        /// <summary>
        /// Starts update.exe with /rc through the shell and returns without waiting for it.
        /// </summary>
        public static void restartSystem()
        {
            new Process { StartInfo = { FileName = "update.exe", WorkingDirectory = @"\windows", Arguments = "/rc", UseShellExecute = true } }.Start();
        }

        #endregion
        #region Access Manager
        /// <summary>
        /// Reports unlocked when any of three access points is open: FTP DefaultDir is the root (a
        /// single or double backslash), Telnet IsEnabled is nonzero, or the init Launch50 value is
        /// exactly explorer.exe. The ternary is equivalent to OR-ing the three flags. Launch97 is
        /// not consulted, and there is no catch, so a missing key surfaces to the caller as an
        /// exception.
        /// </summary>
        public static bool IsDeviceUnlocked()
        {
            RegistryKey ftprootreg = Registry.LocalMachine;
            ftprootreg = ftprootreg.OpenSubKey(FTP_ROOT_REG);
            string defaultDirValue = ftprootreg.GetValue("DefaultDir").ToString();
            ftprootreg.Close();
            bool ftprootunlocked = (defaultDirValue == "\\" || defaultDirValue == "\\\\");

            RegistryKey telnetreg = Registry.LocalMachine;
            telnetreg = telnetreg.OpenSubKey(TELNET_REG);
            // A missing IsEnabled value converts to 0, which counts as locked.
            int isEnabledValue = Convert.ToInt32(telnetreg.GetValue("IsEnabled"));
            telnetreg.Close();
            bool telnetunlocked = (isEnabledValue != 0);

            RegistryKey explorerreg = Registry.LocalMachine;
            explorerreg = explorerreg.OpenSubKey(EXPLORER_REG);
            string LaunchKeyValue = explorerreg.GetValue("Launch50").ToString();
            explorerreg.Close();
            bool explorerunlocked = (LaunchKeyValue == "explorer.exe");

            return ((ftprootunlocked || telnetunlocked) ? true : explorerunlocked);
        }

        /// <summary>
        /// Writes the FTP root, the Telnet flag, and the Launch50 and Launch97 values in that
        /// order, so IsDeviceUnlocked reads back the matching state. Locking points FTP at
        /// \FlashDisk\Extern\, sets Telnet to 0 and prefixes both launch entries with an
        /// underscore. The operation is written to the configuration log before any change. An
        /// exception is logged and stops the sequence, leaving earlier writes applied.
        /// </summary>
        public static void AccessManager(bool unlock)
        {
            string op = unlock ? "System Unlocking" : "System Locking";
            ConfigurationLogger.WriteLog(op,true);
            try
            {
                // modify the DefaultDir Value of the registry
                RegistryKey ftprootreg = Registry.LocalMachine;
                ftprootreg = ftprootreg.OpenSubKey(FTP_ROOT_REG, true);
                string defaultDirValue = unlock ? "\\" : @"\FlashDisk\Extern\";
                ftprootreg.SetValue("DefaultDir", defaultDirValue);
                ftprootreg.Close();

                // modify the IsEnabled Value of the registry
                RegistryKey telnetreg = Registry.LocalMachine;
                telnetreg = telnetreg.OpenSubKey(TELNET_REG, true);
                int isEnabledValue = (unlock ? 1 : 0);
                telnetreg.SetValue("IsEnabled", isEnabledValue, RegistryValueKind.DWord);
                telnetreg.Close();

                // modify the Launch50 key value to disable explorer launch
                RegistryKey explorerreg = Registry.LocalMachine;
                explorerreg = explorerreg.OpenSubKey(EXPLORER_REG, true);
                string LaunchKeyValue = unlock ? "explorer.exe" : "_explorer.exe";
                explorerreg.SetValue("Launch50", LaunchKeyValue, RegistryValueKind.String);
                explorerreg.Close();

                // modify the Launch97 key value to disable debugger launch
                RegistryKey debuggerreg = Registry.LocalMachine;
                debuggerreg = debuggerreg.OpenSubKey(DEBUGGER_REG, true);
                string DebuggerKeyValue = unlock ? "VSDebugger.exe" : "_VSDebugger.exe";
                debuggerreg.SetValue("Launch97", DebuggerKeyValue, RegistryValueKind.String);
                debuggerreg.Close();

                // Only on unlock is each file directly in the keys folder deleted; subfolders are
                // left untouched.
                if (unlock && Directory.Exists(KEYSFOLDER))
                {
                    DirectoryInfo keysLocation = new DirectoryInfo(KEYSFOLDER);
                    foreach (FileInfo file in keysLocation.GetFiles())
                        file.Delete();
                }
            }
            catch (Exception e)
            {
                ApplicationLogger.WriteLog(op + " Failed! " + e.Message);
            }
        }
        #endregion

        #region Updater

        /// <summary>
        /// Throws a localized error when the update file is missing. Otherwise it starts the
        /// updater through the shell and returns without waiting. The file path is wrapped in
        /// double quotes so a path with spaces stays one argument.
        /// </summary>
        public static void StartUpdater(string startupdaterpath, string updatefilename)
        {
            // Check Update File exists or  not 
            if (!File.Exists(updatefilename))
            {
                throw new Exception(string.Format(StartResourceManager.Instance.GetString("FileNotExist"), updatefilename));
            }

            new Process { StartInfo = { FileName = startupdaterpath, WorkingDirectory = @"\FlashDisk",
				UseShellExecute = true, Arguments = "\"" + updatefilename + "\"" } }.Start();
        }

        #endregion
      #endregion

    }
}
