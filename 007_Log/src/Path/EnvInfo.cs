/*
 * Supplies one shared set of application folder paths, file names and port numbers, all rooted at
 * \FlashDisk\. Most properties build their path on each read by adding constants to BASEFOLDER,
 * EXTERNFOLDER or PRIVATEFOLDER, which the static constructor computes once. Initialization order
 * matters: the instance constructor has to set ROOTFOLDER before the static constructor body reads
 * it. NetInfo, SerialInfo and StorageDevice add helpers for host names, serial port names and
 * probing drives. StorageDevice is also used to decide whether a configured log path is still
 * usable.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Windows.Forms;

namespace Path {
    public sealed class EnvironmentInfo {
        /// <summary>
        /// Static field initializers run before the static constructor body. This call therefore
        /// runs the instance constructor first, which sets ROOTFOLDER, and only afterwards does the
        /// static constructor build the derived folders from it.
        /// </summary>
        private static readonly EnvironmentInfo instance = new EnvironmentInfo();

        public static EnvironmentInfo Instance { get { return instance; } }
        
        private const string CONFIG_WINDOWS = "ManagedFramework.ConfigForm";
        internal string HiddenFolder { get { return HIDDENFOLDER; } }
        /// <summary>
        /// "System\" is appended directly, so this relies on HiddenFolder ending with a backslash.
        /// </summary>
        internal string HiddenSystemFolder { get { return HiddenFolder + "System\\"; } }
        /// <summary>
        /// The existence of the file alone turns the password on. Its contents are not read here.
        /// </summary>
        public bool ConfigurationPasswordEnabled { get { return File.Exists(HiddenSystemFolder + "cfgpwd.txt"); } }
        /// <summary>
        /// The folder name is decoded through Cryptography.Decrypt, so the argument must be hex
        /// text produced with the same key and IV.
        /// </summary>
        private static string GetHidden() {
            return  Cryptography.Decrypt("");
        }
       
        private const string CONFIG_FOLDER = "Config";
        private const string ENVIRONMENT_DB = "DBSERVER";
        private const string MANIFEST_NAME = "Manifest.xml";
        private const string APPLICATION_NAMESPACE = "ManagedFramework";
        private const string APPLICATION_NAME = "ManagedFramework";
        private const string APPLICATION_DIR = "ManagedFramework";
        private const string PLUGIN_DIR = "Plugin";
        private const string CUSTOM_DIR = "Customized";
        private const string CUSTOM_RESOURCES_DIR = "Resource";
        private const string CUSTOM_PRINTLAYOUT_DIR = "PrintLayouts";
        private const string CUSTOM_LAYOUTMANAGER_DIR = "PrintLayouts\\LayoutManager";
        private const string CUSTOM_SHORTCUT_DIR = "Shortcuts";
        private const string COLORSSET_DIR = "ColorSet";
        private const string DB_STORE_DIR = "DBStore";
        private const string METRO_FILE_NAME = "Metro.crx";
        private const string METRO_VERSION_FILE_PATH = "MetroVersion.xml";
        private const string METRO_XSD_FILE_PATH = "\\ManagedFramework\\SharedSchema\\Metro.xsd";
        private const string LOG_FILE_NAME = "MF_ErrorLOG.txt";
        private const string LOG_FILE_NAME_UMF = "NF_ErrorLOG.txt";
        private const string KEYS_DIR = "Keys";
        private const string PRINTLAYOUT_DIR = "PrinterLayouts";
        private const string LAYOUTMANAGER_DIR = "PrinterLayouts\\LayoutManager";

        private const string LOGO_DIR = @"\Logos";
        private const string IMAGE_DIR = @"\Images";
        private const string BWLOGOS_DIR = @"\BWLogos";

        private const string CONFIGSCHEMA_XSD_SUBPATH = "\\ManagedFramework\\SharedSchema\\ConfigSchema.xsd";
        private const string SHORTCUTS_FILE = "Shortcuts.xml";
        private const string CONFIG_FILE_NAME = "Config.crx";



        /// <summary>
        /// Instance field initializers run inside the instance constructor before its body, so
        /// GetHidden executes before ROOTFOLDER is assigned.
        /// </summary>
        private readonly string HIDDENFOLDER = GetHidden();
        private static readonly string BASEFOLDER;
        private static readonly String PRIVATEFOLDER;
        private static readonly String EXTERNFOLDER;
        private static readonly string UTILITY_PATH;
        private static readonly string BUILD_FILE_PATH;
        private static readonly string UMF_DIR;
        private static readonly string UMF_LOG_PATH;
        private static readonly string UMF_PATH;
        /// <summary>
        /// This field is not readonly because the instance constructor, not the static one, assigns
        /// it, and it must hold its value before the static constructor body runs.
        /// </summary>
        private static string ROOTFOLDER;

        public string ExternFolder { get { return EXTERNFOLDER; } }

        public string LogFileName { get { return LOG_FILE_NAME; } }
        public string NativeLogFileName { get { return LOG_FILE_NAME_UMF; } }
        public string PluginDirName { get { return PLUGIN_DIR; } }

        public string DBStoreDirName { get { return DB_STORE_DIR; } }

        /// <summary>
        /// With the fixed root this reads \FlashDisk\Public\ManagedFramework\Plugin.
        /// </summary>
        public string PluginFolder { get { return ApplicationFolder + "\\" + PLUGIN_DIR; } }

        /// <summary>
        /// The subpath starts with a backslash, giving
        /// ...\Plugin\ManagedFramework\SharedSchema\ConfigSchema.xsd.
        /// </summary>
        public string ConfigSchemaXSD { get { return PluginFolder + CONFIGSCHEMA_XSD_SUBPATH; } }

        public string CustomFolder { get { return ExternFolder + "\\" + CUSTOM_DIR; } }

        public string CustomLogoFolder { get { return CustomFolder + @"\" + LOGO_DIR; } }
        public string CustomImageFolder { get { return CustomFolder + @"\" + IMAGE_DIR; } }
        public string CustomStartupImage { get { return CustomFolder + @"\" + IMAGE_DIR + @"\startup.png"; } }

        public string CustomColorsSetFolder { get { return CustomFolder + "\\" + COLORSSET_DIR; } }

        public string ColorSetFolder { get { return ApplicationFolder + "\\" + COLORSSET_DIR; } }

        public string CustomShortcutFolder { get { return CustomFolder + "\\" + CUSTOM_SHORTCUT_DIR; } }

        /// <summary>
        /// Keys sit under the private tree, while the other custom folders sit under ExternFolder.
        /// </summary>
        public string CustomKeysFolder { get { return PRIVATEFOLDER + "\\" + KEYS_DIR; } }

        public string CustomResourcesFolder { get { return CustomFolder + "\\" + CUSTOM_RESOURCES_DIR; } }

        public string CustomPrintLayoutFolder { get { return CustomFolder + "\\" + CUSTOM_PRINTLAYOUT_DIR; } }

        public string CustomLayoutManagerFolder { get { return CustomFolder + "\\" + CUSTOM_LAYOUTMANAGER_DIR; } }
        public string CustomDirName { get { return CUSTOM_DIR; } }
        public string CustomBWLogosFolder { get { return CustomFolder + BWLOGOS_DIR; } }

        /// <summary>
        /// BASEFOLDER ends with a backslash, so this gives \FlashDisk\Public\ManagedFramework with
        /// no trailing one, and the properties built on it add their own separators.
        /// </summary>
        public string ApplicationFolder { get { return BASEFOLDER + APPLICATION_DIR; } }

        public string ApplicationName { get { return APPLICATION_NAME; } }

        public string ConfigWindow { get { return CONFIG_WINDOWS; } }

        /// <summary>
        /// Unlike most folder properties, this one ends with a backslash so a file name can be
        /// appended directly.
        /// </summary>
        public string ConfigFolder { get { return ApplicationFolder + "\\" + CONFIG_FOLDER + "\\"; } }

        public string NativeConfigFolder { get { return UMF_DIR + "\\" + CONFIG_FOLDER + "\\"; } }

        public string BaseFolder { get { return BASEFOLDER; } }

        public string PrintLayoutFolder { get { return ApplicationFolder + "\\" + PRINTLAYOUT_DIR; } }

        public string LayoutManagerFolder { get { return ApplicationFolder + "\\" + LAYOUTMANAGER_DIR; } }

        public string PrivateFolder { get { return PRIVATEFOLDER; } }

        public string ManifestFileName { get { return MANIFEST_NAME; } }

        public string ApplicationNamespace { get { return APPLICATION_NAMESPACE; } }

        public string DbEnv { get { return ENVIRONMENT_DB; } }

        public int MFServerPortNumber { get { return 5005; } }

        public int UMFServerPortNumber { get { return 5001; } }

        public int DBServerPortNumber { get { return 5002; } }

        public string Shortcuts_FileName { get { return SHORTCUTS_FILE; } }

        public string DBStoreDir { get { return ApplicationFolder + "\\" + DB_STORE_DIR; } }

        public string UtilityDir { get { return UTILITY_PATH + "\\"; } }
        /// <summary>
        /// This reads \FlashDisk\Public\Metro.crx.
        /// </summary>
        public string MetroFilePath { get { return BASEFOLDER + METRO_FILE_NAME; } }

        public string BuildFilePath { get { return BUILD_FILE_PATH; } }
        public string NativeFrameworkPath { get { return UMF_PATH; } }

        public string NativeFrameworkDir { get { return UMF_DIR; } }

        public string NativeFrameworkLOGPath { get { return UMF_LOG_PATH; } }

        public string RootFolder { get { return ROOTFOLDER; } }

        public string SettingFilePath { get { return ApplicationFolder + "\\" + CONFIG_FILE_NAME; } }

        /// <summary>
        /// Stays null until the setter runs, and the getter then falls back to the default log
        /// file.
        /// </summary>
        private string pLogFilePath = null;

        /// <summary>
        /// The getter re-checks the stored path on every read. An unset path, or one outside
        /// FlashDisk whose folder is gone, yields \FlashDisk\Extern\MF_ErrorLOG.txt. For example,
        /// after setting \USB HD, reads return \USB HD\MF_ErrorLOG.txt while that directory exists
        /// and the default once the drive is removed.
        /// </summary>
        public string LogFilePath {
            get {
                if (string.IsNullOrEmpty(pLogFilePath)) {
                    return EXTERNFOLDER + LOG_FILE_NAME;
                }
                // The folder checked is the text before the last backslash, which is the directory
                // that was given to the setter.
                if (pLogFilePath.IndexOf("FlashDisk", System.StringComparison.OrdinalIgnoreCase) == -1 && !StorageDevice.Enable(pLogFilePath.Substring(0, pLogFilePath.LastIndexOf('\\')))) {
                    return EXTERNFOLDER + LOG_FILE_NAME;
                }
                return pLogFilePath;
            }
            // The setter takes a folder and appends the log file name to it. Any value containing
            // RootFolder maps to the default, so logs under the root always go to Extern.
            set {
                if (string.IsNullOrEmpty(value)) {
                    pLogFilePath = EXTERNFOLDER + LOG_FILE_NAME;
                    return;
                }
                // This IndexOf compares case-sensitively, unlike the case-insensitive FlashDisk
                // check in the getter.
                if (value.IndexOf(Instance.RootFolder) != -1) {
                    pLogFilePath = EXTERNFOLDER + LOG_FILE_NAME;
                    return;
                }
                pLogFilePath = value + @"\" + LOG_FILE_NAME;
            }
        }

        public string KeyboardXmlPath { get { return ApplicationFolder + "\\Layouts"; } }

        /// <summary>
        /// By the time this runs, ROOTFOLDER is already \FlashDisk\. For example, BASEFOLDER
        /// becomes \FlashDisk\Public\ and UMF_PATH becomes
        /// \FlashDisk\Public\nativeframework\Framework.exe.
        /// </summary>
        static EnvironmentInfo() {
            BASEFOLDER = ROOTFOLDER + "Public\\";
            PRIVATEFOLDER = ROOTFOLDER + "Private\\";
            EXTERNFOLDER = ROOTFOLDER + "Extern\\";
            UTILITY_PATH = BASEFOLDER + "Utility";
            BUILD_FILE_PATH = BASEFOLDER + "build.xml";
            UMF_DIR = BASEFOLDER + "nativeframework\\";
            UMF_LOG_PATH = EXTERNFOLDER + "NF_ErrorLog.txt";
            UMF_PATH = UMF_DIR + "Framework.exe";
        }
        /// <summary>
        /// Private, so the static field holds the only instance. Its assignment to the static
        /// ROOTFOLDER is what the static constructor depends on.
        /// </summary>
        private EnvironmentInfo() {
            ROOTFOLDER = @"\FlashDisk\";
        }
    }
    public static class NetInfo {
        public const string LOCALHOST = "localhost";
        public const string LOOPBACK = "127.0.0.1";
        /// <summary>
        /// Only an exact, case-sensitive match of the two literals counts, so "LocalHost" or "::1"
        /// return false.
        /// </summary>
        public static bool IsLocal(string val) {
            return val == LOOPBACK || val == LOCALHOST;
        }
    }
    public static class SerialInfo {

        /// <summary>
        /// Removes every "COM" from the upper-cased name and parses the rest as an unsigned number.
        /// Ports above 9 get the \$device\COMn form and the others plain COMn, so "com12" gives
        /// \$device\COM12 and "COM03" gives COM3. A name that does not parse, such as "COMX", comes
        /// back unchanged. A null name throws before the try.
        /// </summary>
        public static string FormatCOMName(string name) {
            var ucName = name.ToUpper();
            try {
                ucName = ucName.Replace("COM", "");
                var num = uint.Parse(ucName);
                return string.Format((num > 9)? @"\$device\COM{0}" : "COM{0}", num);
            } catch {
                return name;
            }
        }
    }
    public static class StorageDevice {
        public const string HARD_DISK = @"\USB HD";
        public const string HARD_DISK2 = @"\USB HD2";
        public const string HARD_DISK3 = @"\USB HD3";
        public const string HARD_DISK4 = @"\USB HD4";
    
        /// <summary>
        /// Same as GetDeviceList(true), so the Extern folder is included.
        /// </summary>
        public static List<string> GetDeviceList() {
            return GetDeviceList(true);
        }

        /// <summary>
        /// The order is fixed: Extern first when requested, then each USB drive 1 to 4 whose root
        /// directory exists at call time. With no drives attached and includeExtern false, the list
        /// is empty.
        /// </summary>
        public static List<string> GetDeviceList(bool includeExtern) {
            var deviceList = new List<string>();
            if (includeExtern) {
                deviceList.Add(EnvironmentInfo.Instance.ExternFolder);
            }
            if (EnableHardDisk()) {
                deviceList.Add(HARD_DISK);
            }
            if (EnableHardDisk2()) {
                deviceList.Add(HARD_DISK2);
            }
            if (EnableHardDisk3()) {
                deviceList.Add(HARD_DISK3);
            }
            if (EnableHardDisk4()) {
                deviceList.Add(HARD_DISK4);
            }
            return deviceList;
        }


        public static bool EnableHardDisk() {
            return Enable(HARD_DISK);
        }
        public static bool EnableHardDisk2() {
            return Enable(HARD_DISK2);
        }

        public static bool EnableHardDisk3() {
            return Enable(HARD_DISK3);
        }

        public static bool EnableHardDisk4() {
            return Enable(HARD_DISK4);
        }

        /// <summary>
        /// Returns true only when a directory exists at the path, so a missing path or a file with
        /// that name gives false. The file system is probed on every call.
        /// </summary>
        public static bool Enable(string storageName) {
            DirectoryInfo di = new DirectoryInfo(storageName);
            return di.Exists;
        }
    }
}
