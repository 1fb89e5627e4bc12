/*
 * Checks the files of a set of modules listed in an encrypted file, then records version changes
 * for those modules and for the scales. The MetroVersionManager singleton constructor starts the
 * native framework process on Windows CE if it is not running. It then decrypts the module list
 * and builds one MetrologicalModule per entry. Each module reads its file version through a native
 * call and compares two SHA-1 values and a CRC32 with the expected values from the list, and
 * loading stops with an exception at the first mismatch. After a full pass it compares the result
 * with the saved version file, logs the differences and rewrites that file. The static members
 * pass sealing, serial-number and counter requests to MetroCommandManager, and every read sends a
 * new command.
 */
using System;
using System.IO;
using System.Xml;
using Microsoft.Win32;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using System.Security.Cryptography;
using System.Threading;
using Log;
using System.Text;
using TaskManager;
using DorteTor.Path;

namespace CbWeightViewer
{
    class MetrologicalModule
    {
        [DllImport("\\FlashDisk\\Public\\ManagedFramework\\NativeCore.dll", EntryPoint = "crc_32")]
        public extern static uint crc_32(byte[] input_str, int input_lenght);

        [DllImport("\\FlashDisk\\Public\\ManagedFramework\\NativeCore.dll", EntryPoint = "GetFileVersion")]
        public extern static bool GetFileVersion(string filename, out int major, out int minor, out int build, out int revision);

        private void loadVersion()
        {
        	int major,minor,build,revision;
        	GetFileVersion(this.FullPath, out major, out minor, out build, out revision);
        	Version=String.Concat(major.ToString(), ".", minor.ToString(), ".", build.ToString(), ".", revision.ToString());
        	CheckVersion=String.Concat(major.ToString(), ".", minor.ToString());
            calculateChecksum();
        }

        private void calculateChecksum()
        {
            // When the value in this registry key converts to true, all three validity flags are
            // set to true and no file is read or hashed.
            RegistryKey communication = Registry.LocalMachine.OpenSubKey(@"SOFTWARE\Garvevo", false);
            Boolean isByPass = false;
            if (communication != null)
            {
                isByPass = Convert.ToBoolean(communication.GetValue("Byp4ssWV"));
                communication.Close();
            }
            if (isByPass)
            {
                IsVersionChecksumValid = true;
                IsFileChecksumValid = true;
                IsFileCRC32Valid = true;
                return;
            }

            try
            {
                SHA1Managed sha1 = new SHA1Managed();
                // The input is VersionPathName, which is path and name joined with no separator,
                // followed by CheckVersion. For example, path "\FlashDisk\A\", name "m.dll" and
                // version "2.5" give the text "\FlashDisk\A\m.dll2.5".
                byte[] hash2 = sha1.ComputeHash(Encoding.UTF8.GetBytes(this.VersionPathName + this.CheckVersion));
                // A second candidate with "FlashDisk" replaced by "NAND_Flash" lets one expected
                // value match under either storage path.
                byte[] hash2bis = sha1.ComputeHash(Encoding.UTF8.GetBytes(this.VersionPathName.Replace("FlashDisk", "NAND_Flash") + this.CheckVersion));
                // BitConverter gives uppercase pairs joined by dashes. Removing the dashes leaves
                // 40 uppercase hex digits, and the comparison is case-sensitive, so the stored
                // checksums must be uppercase.
                string check1 = BitConverter.ToString(hash2).Replace("-", String.Empty);
                string check1bis = BitConverter.ToString(hash2bis).Replace("-", String.Empty);
                IsVersionChecksumValid = (check1 == this.VersionChecksum) || (check1bis == this.VersionChecksum);

                using (FileStream fs = File.OpenRead(this.FullPath))
                {
                    hash2 = sha1.ComputeHash(fs);
                }
                IsFileChecksumValid = BitConverter.ToString(hash2).Replace("-", String.Empty) == this.FileChecksum;

                // The flag stays false if the native CRC call throws. That error is logged and not
                // passed on.
                IsFileCRC32Valid = false;
                using (FileStream fs = File.OpenRead(this.FullPath))
                {
                    fs.Position = 0;
                    byte[] arr_data = new byte[fs.Length];
                    fs.Read(arr_data, 0, (int)fs.Length);
                    try
                    {
                        uint crc = crc_32(arr_data, (int)fs.Length);
                        // X8 pads the value to eight uppercase hex digits, so 0x1A2B becomes
                        // "00001A2B". FileCRC32 has to match that form exactly.
                        string crc32 = crc.ToString("X8");
                        crc32 = crc32.Substring(crc32.Length - 8, 8);
                        IsFileCRC32Valid = crc32 == FileCRC32;
                    }
                    catch(Exception ex)
                    {
                        LogFile.ShowMessage("Unable to calculate the checksum (CRC32)! " + Name);
                        LogFile.StoreError(ex);
                    }
                }
            }
            catch (FileNotFoundException)
            {
                // A missing file from either OpenRead becomes a plain Exception that carries the
                // full path. Other exceptions pass to the caller unchanged.
                throw new Exception("File not found: " + this.FullPath);
        	}
        }

        public string Name { get; private set;}

        public string Path { get; private set; }

        /// <summary>
        /// Path.Combine adds a separator between Path and Name when one is missing, unlike
        /// VersionPathName.
        /// </summary>
        public string FullPath { get { return System.IO.Path.Combine(Path, Name); } }
        
        public string VersionPathName { get; private set; }

        public string Version { get; private set; }
        
        public string CheckVersion { get; private set; }

        public string VersionChecksum { get; private set; }

        public string FileChecksum { get; private set; }

        /// <summary>
        /// CRC32 del file binario.
        /// </summary>
        public string FileCRC32 { get; private set; }

        public bool IsVersionChecksumValid { get; private set; }

        public bool IsFileChecksumValid { get; private set; }

        public bool IsFileCRC32Valid { get; private set; }

        /// <summary>
        /// The constructor does all verification through loadVersion, so it can throw. Callers must
        /// read the three Is*Valid flags afterwards.
        /// </summary>
        public MetrologicalModule(string name, string path, string versionChecksum, string fileChecksum, string fileCRC32)
        {
            this.Name = name;
            this.VersionPathName = path + name;
            this.Path = path;
            this.VersionChecksum = versionChecksum;
            this.FileChecksum = fileChecksum;
            this.FileCRC32 = fileCRC32;
            this.loadVersion();
        }
    }

    class MetroVersionManager
    {
        #region singleton members

        /// <summary>
        /// The instance is created when the type is first initialized.
        /// </summary>
        private static readonly MetroVersionManager _instance = new MetroVersionManager();

        [DllImport("\\FlashDisk\\Public\\NativeFramework\\PluginBilancia.dll", SetLastError = true)]
        static extern void GetSN(StringBuilder tmp);

        /// <summary>
        /// An explicit static constructor, even an empty one, stops the type from being marked
        /// beforefieldinit. Type initialization, and with it the singleton, therefore happens at
        /// the first access to any static member.
        /// </summary>
        static MetroVersionManager()
        {

        }

        private MetroVersionManager()
        {
            // On Windows CE, if the native framework process is not running, it is started and the
            // constructor waits 3000 ms before loading modules.
            if (Environment.OSVersion.Platform == PlatformID.WinCE)
            {
                if (!TaskManager.TaskManager.IsRunning(DorteTor.Path.EnvironmentInfo.Instance.NativeFrameworkFileName))
                {
                    TaskManager.TaskManager.StartEXE(DorteTor.Path.EnvironmentInfo.Instance.NativeFrameworkFullPath, "");
                    Thread.Sleep(3000);
                }
            }

            // The list is created before the try block, so it exists even if loading fails.
            // Modules checked before a failing one stay in the list.
            MetrologicalModules = new List<MetrologicalModule>();

            try
            {
                this.loadMetrologicalModules();
                this.logVersionChanges();
            }
            catch (Exception ex)
            {
                // Errors are shown and not rethrown, so the singleton always exists, with
                // ChecksumVerified false after a failure. logVersionChanges does not run when
                // loading throws.
                LogFile.ShowError(ex);
            }
        }

        public static MetroVersionManager Instance
        {
            get { return _instance; }
        }
        #endregion

        public static string SerialNumber
        {
            get
            {
                // A 30-character buffer is passed to the native GetSN, which fills it. Length is 0
                // so only the written text is returned.
                StringBuilder tmp = new StringBuilder(30) { Length = 0 };
                GetSN(tmp);
                return tmp.ToString();
            }
            internal set
            {
                MetroCommandManager.SetSerialNr(value);
            }
        }

        /// <summary>
        /// The result is the CurrentStatus field from the sealing reply, not the reply to the
        /// separate legal-instrument command. Each read sends a new command.
        /// </summary>
        public static bool IsLegalInstrument
        {
            get
            {
                string law = string.Empty;
                string seal = string.Empty;
                return MetroCommandManager.GetSealing(ref law, ref seal);             
            }
        }

        internal static int SealCounter
        {
            get { return MetroCommandManager.GetSealCounter(); }
        }

        internal static bool GetSealing(ref string law, ref string seal)
        {
            return MetroCommandManager.GetSealing(ref law,ref seal);
        }

        internal static void SetSealing(int law, int seal)
        {
            MetroCommandManager.SetSealing(law, seal);
        }

        public static void SetLegal()
        {
            MetroCommandManager.SetLegalInstrument();
        }

        public static void SetUserProtection(string user)
        {
            MetroCommandManager.SetUserProtection(user);
        }

        internal static void IncrementCounter(string user)
        {
            MetroCommandManager.IncrementCounter(user);
        }

        /// <summary>
        /// Law and Seal each send their own sealing command, so reading both costs two round trips.
        /// </summary>
        internal static string Law
        {
            get
            {
                string law = string.Empty;
                string seal = string.Empty;
                MetroCommandManager.GetSealing(ref law, ref seal);
                return law;
            }
        }

        internal static string Seal
        {
            get
            {
                string law = string.Empty;
                string seal = string.Empty;
                MetroCommandManager.GetSealing(ref law, ref seal);
                return seal;
            }
        }

        /// <summary>
        /// The comparison is exact and case-sensitive against "USA".
        /// </summary>
        internal static bool IsLawNTEP { get { return Law == "USA"; } }

        internal List<MetrologicalModule> MetrologicalModules { get; private set; }

        /// <summary>
        /// This is true only after every listed module has passed all three checks, including the
        /// case of an empty list.
        /// </summary>
        internal bool ChecksumVerified { get; private set; }

        private void loadMetrologicalModules()
        {
            if (!File.Exists(EnvironmentInfo.Instance.MetroFullPath))
            {
                this.ChecksumVerified = false;
                throw new Exception(EnvironmentInfo.Instance.MetroFileName + " not found!");
            }

            string text;

            try
            {
                text = Cryptography.DecryptTextFromFile(EnvironmentInfo.Instance.MetroFullPath);
            }
            catch
            {
                ChecksumVerified = false;
                throw new Exception("Error on decrypting the file " + EnvironmentInfo.Instance.MetroFileName);
            }

            try
            {
                using (XmlReader reader = XmlReader.Create(new StringReader(text)))
                {
                    // The loop handles consecutive Module elements and stops at the first node
                    // that is not one. If the text has no Module element, the loop body never runs
                    // and ChecksumVerified ends up true with an empty list.
                    reader.ReadToFollowing("Module");
                    while (reader.LocalName == "Module")
                    {
                        MetrologicalModule met = new MetrologicalModule(reader.GetAttribute("Name"),
                                                                        reader.GetAttribute("Path"),
                                                                        reader.GetAttribute("Checksum"),
                                                                        reader.GetAttribute("FileChecksum"),
                                                                        reader.GetAttribute("FileCRC32"));

                        // The checks run in the order version hash, file SHA-1, then CRC32. The
                        // first failure aborts the whole load, and later modules are never built.
                        if (!met.IsVersionChecksumValid)
                        {
                            throw new Exception(met.Name + ": checksum (VERSION) of the version is not valid!");
                        }
                        if (!met.IsFileChecksumValid)
                        {
                            throw new Exception(met.Name + ": checksum (FILE) of the file is not valid!");
                        }
                        if (!met.IsFileCRC32Valid)
                        {
                            throw new Exception(met.Name + ": checksum (CRC32) of the file is not valid!");
                        }

                        this.MetrologicalModules.Add(met);
                        reader.Read();
                    }
                }

                ChecksumVerified = true;
            }
            catch (Exception)
            {
                // Any failure, including one thrown by a module constructor, clears the flag
                // before the exception goes back to the singleton constructor.
                ChecksumVerified = false;
                throw;
            }
        }

        /// <summary>
        /// The saved file is read first and compared with the current modules and scale firmware,
        /// and only afterwards is it overwritten. A missing file means nothing is logged and a new
        /// file is written.
        /// </summary>
        private void logVersionChanges()
        {
            if (MetrologicalModules == null || MetrologicalModules.Count <= 0)
                return;

            string metroVersionFileName = DorteTor.Path.EnvironmentInfo.Instance.MetroVersionFullPath;           

            if (!Directory.Exists(DorteTor.Path.EnvironmentInfo.Instance.HiddenSystemFolder))
            {
                Directory.CreateDirectory(DorteTor.Path.EnvironmentInfo.Instance.HiddenSystemFolder);
            }

            if (File.Exists(metroVersionFileName))
            {
                // Any read or parse error is swallowed, so the file is still rewritten below.
                try
                {
                    using (XmlTextReader reader = new XmlTextReader(metroVersionFileName))
                    {
                        // Skipping whitespace lets the loop pass the newline the writer puts after
                        // each Module element.
                        reader.WhitespaceHandling = WhitespaceHandling.None;
                        reader.ReadToFollowing("Module");
                        while (reader.LocalName == "Module")
                        {
                            string name = reader.GetAttribute("Name");
                            string ver = reader.GetAttribute("Version");

                            // The version is logged when the saved name matches and the version
                            // differs. A name that is new or was removed produces no log entry.
                            foreach (MetrologicalModule met in MetrologicalModules)
                            {
                                if (met.Name == name && met.Version != ver)
                                {
                                    MetroLog.ConfigurationLogger.WriteLog(name + " version changed from " + ver + " to " + met.Version, true);
                                }
                            }

                            // Scales are matched by InstanceName against the same saved entries,
                            // because both kinds of entry share one file.
                            foreach (CbWeightViewer.ScaleDevice.MetroScale scale in ScaleManager.Instance.InternalScales)
                            {
                                if (scale.InstanceName.ToString() == name && scale.FirmwareRelease != ver)
                                {
                                    MetroLog.ConfigurationLogger.WriteLog("Scale " + name+ " firmware changed from " + ver + " to " + scale.FirmwareRelease, true);
                                }
                            } 
                            reader.Read();
                        }
                    }
                }
                catch { }
            }

            // Passing false overwrites the file. It lists one Module line per module and then one
            // per internal scale.
            using (StreamWriter sw = new StreamWriter(metroVersionFileName, false))
            {
                sw.Write("<?xml version=\"1.0\" encoding=\"utf-8\"?><MetrologicalModules>\n");
                foreach (MetrologicalModule met in MetrologicalModules)
                {
                    sw.Write("<Module Name=\"{0}\" Version=\"{1}\"/>\n", met.Name, met.Version);
                }
                foreach (CbWeightViewer.ScaleDevice.MetroScale scale in ScaleManager.Instance.InternalScales)
                {
                    sw.Write("<Module Name=\"{0}\" Version=\"{1}\"/>\n", scale.InstanceName.ToString(), scale.FirmwareRelease);
                }
                sw.Write("</MetrologicalModules>");
                sw.Flush();
            }
        }
    }
}
