/*
 * Reports which storage locations are present: the extern folder from EnvironmentInfo, plus up to
 * four fixed USB hard disk paths. Each hard disk is included only if its directory exists when the
 * list is built.
 */
using System.IO;
using System.Collections.Generic;

namespace DorteTor.Path
{
    public static class StorageDevice
    {
        public const string HARD_DISK = @"\USB HD";
        public const string HARD_DISK2 = @"\USB HD2";
        public const string HARD_DISK3 = @"\USB HD3";
        public const string HARD_DISK4 = @"\USB HD4";

        public static List<string> GetDeviceList()
        {
            return GetDeviceList(true);
        }

        /// <summary>
        /// Order is fixed: the extern folder comes first when includeExtern is true, then HD, HD2,
        /// HD3 and HD4. Nothing is cached, so each call probes the file system again.
        /// </summary>
        public static List<string> GetDeviceList(bool includeExtern)
        {
            List<string> ret = new List<string>();
            if(includeExtern) ret.Add(EnvironmentInfo.Instance.ExternFolder);
            if (EnableHardDisk()) ret.Add(HARD_DISK);
            if (EnableHardDisk2()) ret.Add(HARD_DISK2);
            if (EnableHardDisk3()) ret.Add(HARD_DISK3);
            if (EnableHardDisk4()) ret.Add(HARD_DISK4);
            return ret;
        }

        public static bool EnableHardDisk()
        {
            return Enable(HARD_DISK);
        }

        public static bool EnableHardDisk2()
        {
            return Enable(HARD_DISK2);
        }

        public static bool EnableHardDisk3()
        {
            return Enable(HARD_DISK3);
        }

        public static bool EnableHardDisk4()
        {
            return Enable(HARD_DISK4);
        }

        /// <summary>
        /// DirectoryInfo.Exists returns false rather than throwing when the directory is absent.
        /// </summary>
        public static bool Enable(string storageName)
        {
            DirectoryInfo di = new DirectoryInfo(storageName);
            return di.Exists;
        }
    }
}
