/*
 * Stops any running process whose path contains "managedframework", downloads plugin files from
 * the DataService and writes each into the framework folder, moving any existing copy into a
 * backup subfolder first. It then looks up the plugin hash for the device serial, stores that hash
 * in the registry, and starts the framework again. If no matching process was running, a fixed
 * default path is used for the restart.
 */
using ZENDALIA.VersionControl.mimelixSvc;
using Microsoft.Win32;
using System;
using System.Diagnostics;
using System.IO;
using System.Linq;

namespace ZENDALIA.VersionControl
{
    class Program
    {
        static void Main(string[] args)
        {
            UpdateFiles();
        }

        static void UpdateFiles()
        {
            var processes = ProcessCE.GetProcesses();
            ProcessInfo ProcessHandlerInfo = null;

            // The loop does not stop at the first match, so if several paths contain the text, the
            // last one in the list is kept.
            foreach (var process in processes)
            {
                Trace.WriteLine(string.Format("Eval Process {0}", process.FullPath));
                if (process.FullPath.Contains("managedframework"))
                    ProcessHandlerInfo = process;
            }

            string ProcessPath = "";
            if (ProcessHandlerInfo == null)
            {
                ProcessPath = @"\nand_flash\Public\managedframework\managedframework.exe";
            }
            else
            {
                ProcessPath = ProcessHandlerInfo.FullPath;
                Trace.WriteLine("Managed Framework Running, Killing Process...");
                ProcessCE.Kill(ProcessHandlerInfo.Pid);
            }

            Trace.WriteLine("Updating Files");
            var db = new DataService();
            var plugins = db.GetPluginFiles("").ToList();

            string FilePath = @"\nand_flash\Public\managedframework\";
            string BackupPath = @"\nand_flash\Public\managedframework\backup";

            if (!Directory.Exists(BackupPath))
                Directory.CreateDirectory(BackupPath);

            foreach (var file in plugins)
            {
                if (file.Name == "DeviceVC.exe")
                    continue;

                // This rejects names that could point outside FilePath, such as "..\x.dll", before
                // the name is used to build a path.
                if (!IsPlainFileName(file.Name))
                {
                    Trace.WriteLine(string.Format("Skipping plugin with invalid file name {0}", file.Name));
                    continue;
                }


                // The path is built by plain concatenation: FilePath already ends in a backslash,
                // but BackupPath needs one added, so "a.dll" goes to "...managedframework\a.dll"
                // and "...managedframework\backup\a.dll".
                string abspath = FilePath + file.Name;
                string backupPath = BackupPath + @"\" + file.Name;

                // Any older backup with the same name is deleted first, because File.Move throws
                // when the destination already exists.
                if (File.Exists(abspath))
                {
                    if (File.Exists(backupPath))
                        File.Delete(backupPath);
                    File.Move(abspath, backupPath);
                }

                try
                {
                    using (var fs = File.Create(abspath, file.FileData.Length))
                        fs.Write(file.FileData, 0, file.FileData.Length);
                }
                catch (Exception ex)
                {
                    // A restore happens only if a backup exists, so a plugin with no earlier copy
                    // gets no restore. The error is logged either way, and the loop goes on to the
                    // next plugin.
                    if (File.Exists(backupPath))
                    {
                        File.Delete(abspath);
                        File.Move(backupPath, abspath);
                    }
                    db.WriteProcessLog("ERROR", ex.Message, "Writing File Error, Restored Backup", false, true);
                }

            }


            var serial = GetSerialNumber();
            var hash = db.GetCurrentPluginHash(serial);

            WriteCurrentHash(hash);

            Trace.WriteLine("Restarting Managed Framework...");
            ProcessStartInfo startInfo = new ProcessStartInfo(ProcessPath, string.Empty);
            Process.Start(startInfo);
        }

        /// <summary>
        /// This returns false for null, empty, "." or "..", or any name containing a backslash,
        /// slash or colon. For example, "x.dll" passes and "sub/x.dll" fails.
        /// </summary>
        private static bool IsPlainFileName(string name)
        {
            if (string.IsNullOrEmpty(name) || name == "." || name == "..")
                return false;
            return name.IndexOfAny(new[] { '\\', '/', ':' }) < 0;
        }

        /// <summary>
        /// This returns "DEFAULT" when the HKLM "Mimelix" subkey or its SerialNumber value is
        /// missing. The subkey check ignores case, but the value-name check does not.
        /// </summary>
        static string GetSerialNumber()
        {
            string serial = "";
            string[] subkeys = Registry.LocalMachine.GetSubKeyNames();
            RegistryKey registryKey = null;
            if (!subkeys.Contains("Mimelix", StringComparer.OrdinalIgnoreCase))
                return "DEFAULT";

            registryKey = Registry.LocalMachine.OpenSubKey("Mimelix", true);

            if (registryKey.GetValueNames().Contains("SerialNumber"))
            {
                serial = registryKey.GetValue("SerialNumber").ToString();
            }
            else
            {
                serial = "DEFAULT";
            }

            return serial;
        }

        /// <summary>
        /// This creates "Mimelix" under HKLM when a case-sensitive name check does not find it,
        /// then reopens the key writable to set PluginHash.
        /// </summary>
        static void WriteCurrentHash(string value)
        {
            string[] subkeys = Registry.LocalMachine.GetSubKeyNames();
            RegistryKey registryKey = null;

            if (!subkeys.Contains("Mimelix"))
                registryKey = Registry.LocalMachine.CreateSubKey("Mimelix");

            registryKey = Registry.LocalMachine.OpenSubKey("Mimelix", true);

            registryKey.SetValue("PluginHash", value);
        }
    }
}
