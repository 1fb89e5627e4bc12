/*
 * Central place for file-system locations under the \FlashDisk\ root, plus the current password
 * level. Every folder value ends in a backslash so names can be appended directly, and each
 * property rebuilds its string on every read. IsSoftwareInstalled checks that both framework
 * folders exist.
 */
namespace Start
{
    using System.IO;

    public static class EnvInfo
    {
        public enum PwdLevel
        {
            /// <summary>
            /// 无需密码
            /// </summary>
            None = 0,

            /// <summary>
            /// 企业版密码
            /// </summary>
            Admin = 1,

            /// <summary>
            /// CB用户密码
            /// </summary>
            CB = 2,

            /// <summary>
            /// 终端用户密码
            /// </summary>
            Client = 3,

            /// <summary>
            /// Menu without functions (MainFormLight shows only Info and Start)
            /// </summary>
            Disabled = 4,
        }


        public const string ROOT = "\\FlashDisk\\";

        /// <summary>
        /// Resolves to "\FlashDisk\Metro\". ROOT is a const, so it is usable here. The readonly
        /// fields below initialize in textual order, so MF and NF depend on PUBLIC staying above
        /// them. Otherwise PUBLIC would still be null, and concatenating null yields just
        /// "ManagedFramework\".
        /// </summary>
        public static readonly string HIDDEN = GetHidden();

        public static readonly string EXTERN = ROOT + "Extern\\";

        public static readonly string PRIVATE = ROOT + "Private\\";

        public static readonly string PUBLIC = ROOT + "Public\\";

        public static readonly string MF = PUBLIC + "ManagedFramework\\";

        public static readonly string NF = PUBLIC + "NativeFramework\\";

        public static string BuildFilePath
        {
            get
            {
                return string.Format("{0}build.xml", PUBLIC);
            }
        }

        public static string CheckFilePath
        {
            get
            {
                return string.Format("{0}Check.crx", PUBLIC);
            }
        }

        public static string EvdelixPath
        {
            get
            {
                // Example: "\FlashDisk\Metro\EVDELIX\".
                return string.Format("{0}EVDELIX\\", HIDDEN);
            }
        }

        public static string SystemFolder
        {
            get
            {
                return string.Format("{0}System\\", HIDDEN);
            }
        }

        public static string ImagesFolder
        {
            get
            {
                return string.Format("{0}Customized\\Images\\", EXTERN);
            }
        }

        public static string StartupLogoPath
        {
            get
            {
                // Example: "\FlashDisk\Extern\Customized\Images\startup.png".
                return string.Format("{0}startup.png", ImagesFolder);
            }
        }

        public static string ConfigurationLogPath
        {
            get
            {
                return SystemFolder + "ConfigurationLog.txt";
            }
        }

        public static string ApplicationLogPath
        {
            get
            {
                // Points into the same folder as EXTERN but is built from ROOT directly.
                return string.Format("{0}Extern\\StartLog.txt", ROOT);
            }
        }

        private static string GetHidden()
        {
            return string.Format("{0}Metro\\", ROOT);
        }

        /// <summary>
        /// Starts as None (0) until something assigns it.
        /// </summary>
        public static PwdLevel CurrentLevel { get; set; }

        public static bool IsSoftwareInstalled()
        {
            // Both folders must exist; their contents are not inspected.
            return Directory.Exists(MF) && Directory.Exists(NF);
        }
    }
}
