/*
 * Gathers platform, software, network and metrological details, keeps them in static fields and a
 * dictionary, and writes them to text files. The first read of an info property or InfoDictionary
 * runs LoadInfo. LoadInfo fills the fields, sets pLoaded, writes info.txt and EthConfig.txt and
 * rebuilds the dictionary. A failure resets pLoaded so the next read tries again. Password, patch,
 * service and device-type values are read from the file system, registry or native code on every
 * call. Reading MetroVersionManager's static members during the load runs its type initializer if
 * that has not happened yet, which builds and verifies the module list.
 */
using System;
using System.Net;
using System.IO;
using System.Xml;
using Microsoft.Win32;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using Log;
using OpenNETCF.Net.NetworkInformation;
using DorteTor.Network;
using TaskManager;
using ScaleDefinition;
using DorteTor.Path;

namespace CbWeightViewer
{
    /// <summary>
    /// Class used to manage the software version, metrological version amongst other information
    /// </summary>
    public static class VersionManager
    {        
        #region P/Invoke
        
        #region Constants
        
        /// <summary>
        /// Config file (password)
        /// </summary>
        private static readonly string CFG_FILE = System.IO.Path.Combine(DorteTor.Path.EnvironmentInfo.Instance.HiddenSystemFolder, "cfgpwd.txt");

        /// <summary>
        /// Information file
        /// </summary>
        private static readonly string INFO_FILE = System.IO.Path.Combine(DorteTor.Path.EnvironmentInfo.Instance.ExternFolder,"info.txt");

        /// <summary>
        /// The patch version is the Version value under HKLM\PATCH.
        /// </summary>
        private const string PATCH_KEYPATH = "PATCH";

        private const string PATCHVERSION_KEY = "Version";
        
        /// <summary>
        /// Platform build file
        /// </summary>
        private static readonly string BUILD_FILE_PATH = DorteTor.Path.EnvironmentInfo.Instance.BuildFullPath;

        /// <summary>
        /// These LocalMachine subkeys are read by ServiceIsEnable.
        /// </summary>
        private const string FTP_ROOT_REG = @"COMM\FTPD";
        private const string TELNET_REG = @"COMM\TELNETD";
        private const string EXPLORER_REG = @"init"; 
        
        #endregion

        #region Methode
        
        [DllImport("\\FlashDisk\\Public\\NativeFramework\\frameworklib.dll", SetLastError = true)]
        static extern DeviceType GetDeviceType();

        #endregion
        #endregion
        #region Members

        /// <summary>
        /// "---" is what callers see until LoadInfo replaces a value. A missing build file or
        /// Start.exe leaves the matching value as "---".
        /// </summary>
        private static string pSoftwareName = "---";
        private static string pSoftwareVersion = "---";
        private static string pStartVersion = "---";
        private static string pBSPVers = "---";
        private static string pCustomBSPVers = "---";
        private static string pGPIOVer = "---";
        /// <summary>
        /// This guard makes LoadInfo do its work once per successful load.
        /// </summary>
        private static bool pLoaded = false;
        
        private static Dictionary<string, string> _InfoDictionary = new Dictionary<string, string>();
        #endregion

        #region Properties
        public static string SoftwareInfo
        {
            get
            {
                // With the defaults this returns "--- [---]", and after loading it returns the
                // name and version read from the build file.
                if (!pLoaded) LoadInfo();

                return string.Format("{0} [{1}]", pSoftwareName, pSoftwareVersion);
            }
        }
        public static string StartInfo
        {
            get
            {
                if (!pLoaded) LoadInfo();

                return string.Format("{0}", pStartVersion);
            }
        }
        public static string BSPInfo
        {
            get
            {
                if (!pLoaded) LoadInfo();

                // The custom BSP version comes first, with the base BSP version in brackets.
                return string.Format("{0} [{1}]", pCustomBSPVers, pBSPVers);
            }
        }
        public static string GPIOInfo
        {
            get
            {
                if (!pLoaded) LoadInfo();

                return string.Format("{0}", pGPIOVer);
            }
        }

        /// <summary>
        /// Only the existence of the file counts, and its content is never read. The setter creates
        /// an empty file or deletes it.
        /// </summary>
        public static bool ConfigurationPasswordEnabled
        {
            get
            {
                return File.Exists(CFG_FILE);
            }
            internal set
            {
                if (value)
                {
                    if (!File.Exists(CFG_FILE))
                    {
                        File.Create(CFG_FILE).Close();
                    }
                }
                else
                {
                    if (File.Exists(CFG_FILE))
                        File.Delete(CFG_FILE);
                }
            }
        }

        /// <summary>
        /// An empty string is returned when the key or the value is missing, and otherwise the
        /// value is converted to text.
        /// </summary>
        public static string PatchVersion
        {
            get
            {
                RegistryKey regkey = Registry.LocalMachine.OpenSubKey(PATCH_KEYPATH);
                if (regkey == null)
                    return string.Empty;
                object version = regkey.GetValue(PATCHVERSION_KEY);
                regkey.Close();
                
                if (version != null)
                {
                    return Convert.ToString(version);
                }
                return string.Empty;
            }   
        }

        #region methods

        internal static void LoadInfo()
        {
            if (pLoaded) { return; }

            try
            {
                LoadSystemInfo();

                if (File.Exists(BUILD_FILE_PATH))
                {
                    using (XmlReader reader = XmlReader.Create(new StreamReader(BUILD_FILE_PATH)))
                    {
                        // If there is no PlatformVersion element, the reader ends at end of file
                        // and GetAttribute gives null. The formatted info then shows empty text in
                        // place of "---".
                        reader.ReadToFollowing("PlatformVersion");
                        pSoftwareName = reader.GetAttribute("Name");
                        pSoftwareVersion = reader.GetAttribute("Version");
                    }
                }

                if (File.Exists("\\FlashDisk\\Start.exe"))
                {
                    // LoadFrom loads Start.exe into this process just to read its assembly
                    // version.
                    pStartVersion = System.Reflection.Assembly.LoadFrom("\\FlashDisk\\Start.exe").GetName().Version.ToString();    
                }
                // This flag is set before the writes below because they read BSPInfo and the other
                // properties. Those properties would call LoadInfo again while pLoaded is still
                // false.
                pLoaded = true;

                if (!Directory.Exists(DorteTor.Path.EnvironmentInfo.Instance.ExternFolder))
                {
                    Directory.CreateDirectory(DorteTor.Path.EnvironmentInfo.Instance.ExternFolder);
                }

                // The old info file is removed so its content reflects only this load. Each line
                // has the form "Key = value;".
                if (File.Exists(INFO_FILE))
                {
                    File.Delete(INFO_FILE);
                }

                using (StreamWriter swInfo = new StreamWriter(INFO_FILE))
                {
                    swInfo.WriteLine(string.Format("BSP = {0};", VersionManager.BSPInfo));
                    swInfo.WriteLine(string.Format("GPIO = {0};", VersionManager.GPIOInfo));
                    swInfo.WriteLine(string.Format("Patch = {0};", VersionManager.PatchVersion));
                    swInfo.WriteLine(string.Format("Software = {0};", VersionManager.SoftwareInfo));
                    swInfo.WriteLine(string.Format("Start = {0};", VersionManager.StartInfo));
                    swInfo.WriteLine(string.Format("IP = {0};", NetInfo.GetEthIpAddress()));
                    swInfo.WriteLine(string.Format("MAC = {0};", NetInfo.GetEthMAC()));
                    swInfo.WriteLine(string.Format("SerialNumber = {0};", MetroVersionManager.SerialNumber));
                    swInfo.WriteLine(string.Format("Law = {0};", MetroVersionManager.Law));
                    swInfo.WriteLine(string.Format("Seal = {0};", MetroVersionManager.Seal));
                    swInfo.WriteLine(string.Format("SoftwareSealCounter = {0};", MetroVersionManager.SealCounter));
                    swInfo.WriteLine(string.Format("FTP = {0};", VersionManager.ServiceIsEnable("FTP")));
                    swInfo.WriteLine(string.Format("Telnet = {0};", VersionManager.ServiceIsEnable("Telnet")));
                    swInfo.WriteLine(string.Format("Explorer = {0};", VersionManager.ServiceIsEnable("Explorer")));
                }
                WriteNetInfo();

                // Clearing first matters because Dictionary.Add throws on a duplicate key, and an
                // earlier failed attempt may have partly filled the dictionary.
                _InfoDictionary.Clear();
                _InfoDictionary.Add("BSP", VersionManager.BSPInfo);
                _InfoDictionary.Add("GPIO", VersionManager.GPIOInfo);
                _InfoDictionary.Add("Patch", VersionManager.PatchVersion);
                _InfoDictionary.Add("Software", VersionManager.SoftwareInfo);
                _InfoDictionary.Add("Start", VersionManager.StartInfo);
                _InfoDictionary.Add("IP", NetInfo.GetEthIpAddress());
                _InfoDictionary.Add("MAC", NetInfo.GetEthMAC());
                _InfoDictionary.Add("SerialNumber", MetroVersionManager.SerialNumber);
                _InfoDictionary.Add("Law", MetroVersionManager.Law);
                _InfoDictionary.Add("Seal", MetroVersionManager.Seal);
                _InfoDictionary.Add("SoftwareSealCounter", MetroVersionManager.SealCounter.ToString());
                _InfoDictionary.Add("FTP", VersionManager.ServiceIsEnable("FTP").ToString());
                _InfoDictionary.Add("Telnet", VersionManager.ServiceIsEnable("Telnet").ToString());
                _InfoDictionary.Add("Explorer", VersionManager.ServiceIsEnable("Explorer").ToString());
            }
            catch (Exception ex)
            {
                // Fields set before the error keep their new values, but the next property read
                // runs the whole load again.
                pLoaded = false;
                LogFile.StoreError(ex);
            }
        }

        /// <summary>
        /// Each interface gets a block with a dashed separator, its name, IP, DHCP flag, subnet
        /// mask, DNS servers and gateway. An exception for any interface ends the file at that
        /// point and is only logged.
        /// </summary>
        private static void WriteNetInfo()
        {
            try
            {
                string path = System.IO.Path.Combine(DorteTor.Path.EnvironmentInfo.Instance.ExternFolder, "EthConfig.txt");
                using (StreamWriter sw = new StreamWriter(path))
                {
                    foreach (INetworkInterface nic in NetworkInterface.GetAllNetworkInterfaces())
                    {
                        sw.WriteLine("--------------------------------");
                        sw.WriteLine("Name: {0}", nic.Name);
                        sw.WriteLine("IP: {0}", nic.CurrentIpAddress);

                        // The DHCP flag comes from the Tcpip parameters under the interface's own
                        // registry key.
                        RegistryKey key = Microsoft.Win32.Registry.LocalMachine.OpenSubKey(String.Format("Comm\\{0}\\Parms\\Tcpip", nic.Name), false);
                        bool enableDHCP = Convert.ToBoolean(key.GetValue("EnableDHCP"));
                        key.Close();
                        sw.WriteLine("DHCP: {0}", enableDHCP);

                        sw.WriteLine("SubnetMask: {0}", nic.CurrentSubnetMask);
                        foreach (IPAddress ip in nic.GetIPProperties().DnsAddresses)
                        {
                            sw.WriteLine("DNS: {0}", ip);
                        }
                        sw.WriteLine("Geteway: {0}", nic.CurrentDefaultGateway);
                    }
                }
            }
            catch (Exception ex)
            {
                LogFile.StoreError(ex);
            }
        }

        private static void LoadSystemInfo()
        {
            pBSPVers = NetInfo.GetBSPVersion();
            pCustomBSPVers = NetInfo.GetCustomBSPVersion();
            pGPIOVer = NetInfo.GetGPIOVersion();
        }

        /// <summary>
        /// An unknown service name returns false. FTP counts as enabled when DefaultDir is "\" or
        /// "\\". Telnet counts as enabled when IsEnabled is not zero. Explorer counts as enabled
        /// when Launch50 is exactly "explorer.exe". A missing key or value raises an exception,
        /// which inside LoadInfo resets pLoaded.
        /// </summary>
        public static bool ServiceIsEnable(string service)
        {
            bool result = false;
            if (service == "FTP")
            {
                RegistryKey key = Microsoft.Win32.Registry.LocalMachine;

                key = key.OpenSubKey(FTP_ROOT_REG);
                string defaultDir = key.GetValue("DefaultDir").ToString();
                key.Close();
                result = ((defaultDir == @"\") || (defaultDir == @"\\"));                
            }
            if (service == "Telnet")
            {
                RegistryKey key = Microsoft.Win32.Registry.LocalMachine;

                key = key.OpenSubKey(TELNET_REG);
                // A missing IsEnabled value converts to 0, which reports Telnet as disabled.
                int enabled = Convert.ToInt32(key.GetValue("IsEnabled"));
                key.Close();
                result = (enabled != 0);
            }
            if (service == "Explorer")
            {
                RegistryKey key = Microsoft.Win32.Registry.LocalMachine;

                key = key.OpenSubKey(EXPLORER_REG);
                string value = key.GetValue("Launch50").ToString();
                key.Close();
                result = (value == "explorer.exe");
            }
            return result;
        }

        #endregion

        #endregion


        /// <summary>
        /// Every read calls the native GetDeviceType again, and nothing is cached.
        /// </summary>
        public static DeviceType DDType 
        {
            get { return GetDeviceType(); }
        }

        /// <summary>
        /// The same dictionary instance is returned each time, so any changes a caller makes are
        /// seen by others until the next successful LoadInfo clears it.
        /// </summary>
        public static Dictionary<string, string> InfoDictionary
        {
            get
            {
                if (!pLoaded) LoadInfo();
                return _InfoDictionary;
            }
        }
    }
}
