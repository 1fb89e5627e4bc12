/*
 * Reads, deletes and exports log files, and every failure is reported as null or false rather than
 * thrown. ExportFile and ExportAllLogs each make a subfolder under the destination, stamped with
 * local time, and copy into it. ExportAllLogs hands the bulk copy to CopyPatternToDirectory.
 * Caught errors go to LogFile.
 */
using System;
using System.IO;
using System.Runtime.InteropServices;

using AdvUIControls.DateTimeComponent;

using Log;

namespace ManagedFramework.SysManagers.LogManager {
    public static class LogManager {
        /// <summary>
        /// Returns null when the file is absent; otherwise returns its whole text.
        /// </summary>
        internal static string ReadFile(string filePath) {
            if (!File.Exists(filePath))
                return null;

            using (StreamReader sr = File.OpenText(filePath)) {
                return sr.ReadToEnd();
            }
        }


        /// <summary>
        /// Returns false both when the file is missing and when the delete throws. Only the second
        /// case logs, through ReportError.
        /// </summary>
        internal static bool DeleteFile(string filePath) {
            try {
                if (!File.Exists(filePath))
                    return false;

                File.Delete(filePath);
                return true;
            } catch (Exception ex) {
                Log.LogFile.ReportError(ex);
                return false;
            }
        }


        internal static bool ExportFile(string filePath, string destPath) {
            try {
                if (!File.Exists(filePath))
                    return false;

                FileInfo fi = new FileInfo(filePath);

                // For "app.txt" the folder becomes "Log_app_" plus the local time as
                // yyyyMMdd_HHmmss, so each export gets its own folder.
                destPath += "\\" + string.Format("Log_{0}_{1}", fi.Name.Replace(fi.Extension, string.Empty), DateTimeManager.GetLocalDateTime().ToString("yyyyMMdd_HHmmss"));

                if (!Directory.Exists(destPath))
                    Directory.CreateDirectory(destPath);

                // CopyTo without overwrite throws if the target exists; the catch turns that into
                // false.
                fi.CopyTo(destPath + "\\" + fi.Name);

                return true;
            } catch (Exception ex) {
                Log.LogFile.StoreError(ex);
                return false;
            }
        }

        internal static bool ExportAllLogs(string destPath) {
            try {
                destPath += "\\" + string.Format("Logs_{0}", DateTimeManager.GetLocalDateTime().ToString("yyyyMMdd_HHmmss"));

                if (!Directory.Exists(destPath))
                    Directory.CreateDirectory(destPath);

                // Copies only *.txt files from ExternFolder.
                return CopyPatternToDirectory("*.txt", Path.EnvironmentInfo.Instance.ExternFolder, destPath);
            } catch (Exception ex) {
                Log.LogFile.StoreError(ex);
                return false;
            }
        }

        private static bool CopyPatternToDirectory(string searchPattern, string searchDir, string copyDir) {
            if (!Directory.Exists(searchDir)) {
                return false;
            }

            if (!Directory.Exists(copyDir)) {
                Directory.CreateDirectory(copyDir);
            }

            DirectoryInfo di = new DirectoryInfo(searchDir);
            FileInfo[] files = di.GetFiles(searchPattern);

            bool exportStatus = true;

            // A failed copy is logged and the loop goes on, so the other files still copy but the
            // result is false.
            foreach (FileInfo fi in files) {
                try {
                    fi.CopyTo(copyDir + "\\" + fi.Name);
                } catch (Exception ex) {
                    Log.LogFile.StoreError(ex);
                    exportStatus = false;
                }
            }

            return exportStatus;
        }
    }
}
