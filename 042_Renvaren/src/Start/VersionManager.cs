using System;
using System.Collections.Generic;
using System.IO;
using System.Reflection;

namespace Start
{
    /// <summary>
    /// Versions and metrological data of the terminal as the installed software last reported them
    /// in \FlashDisk\Extern\info.txt ("Key = value;" lines, written by the weight viewer's
    /// VersionManager when the application starts). Start runs before that application, so it reads
    /// the file instead of asking the scale. Without the file the law is "Invalid" (unknown) and
    /// every other value is empty.
    /// </summary>
    public static class VersionManager
    {
        private static readonly string INFO_FILE = EnvInfo.EXTERN + "info.txt";

        private static Dictionary<string, string> pInfo = new Dictionary<string, string>();

        public static void LoadInfo()
        {
            pInfo = new Dictionary<string, string>();
            if (!File.Exists(INFO_FILE))
            {
                pInfo["Law"] = "Invalid";
                return;
            }
            foreach (string line in File.ReadAllLines(INFO_FILE))
            {
                int eq = line.IndexOf('=');
                if (eq > 0)
                    pInfo[line.Substring(0, eq).Trim()] = line.Substring(eq + 1).Trim().TrimEnd(';');
            }
        }

        private static string Get(string key)
        {
            string value;
            return pInfo.TryGetValue(key, out value) ? value : string.Empty;
        }

        public static string Law { get { return Get("Law"); } }
        public static string Seal { get { return Get("Seal"); } }
        public static string SealCount { get { return Get("SoftwareSealCounter"); } }
        public static string SerialNumber { get { return Get("SerialNumber"); } }
        public static string BSPInfo { get { return Get("BSP"); } }
        public static string PatchVersion { get { return Get("Patch"); } }
        public static string ScaleA { get { return Get("ScaleA"); } }
        public static string ScaleB { get { return Get("ScaleB"); } }
        public static string ScaleC { get { return Get("ScaleC"); } }
        public static string ScaleD { get { return Get("ScaleD"); } }
        public static string Evdelix { get { return Get("Evdelix"); } }
        public static string WeightViewer { get { return Get("WeightViewer"); } }
        public static string ScalePlugin { get { return Get("ScalePlugin"); } }
        public static string Model { get { return Get("Model"); } }

        /// <summary>
        /// Assembly version of a program file, read without loading it into this process.
        /// </summary>
        public static Version GetFileVersionCe(string path)
        {
            return AssemblyName.GetAssemblyName(path).Version;
        }
    }
}
