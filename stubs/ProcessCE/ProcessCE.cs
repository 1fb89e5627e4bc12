// Stand-in for ProcessCE/ProcessInfo, the Windows CE process list helper (toolhelp snapshot and
// TerminateProcess) that ZENDALIA.VersionControl calls: here the process list and kill of this
// machine. A program run by Mono counts by the .exe file on its command line, as it would on the device.
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;

namespace ZENDALIA.VersionControl
{
    public class ProcessInfo
    {
        public int Pid { get; set; }
        public string FullPath { get; set; }
    }

    public static class ProcessCE
    {
        public static IEnumerable<ProcessInfo> GetProcesses()
        {
            List<ProcessInfo> list = new List<ProcessInfo>();
            foreach (Process p in Process.GetProcesses())
            {
                try
                {
                    string[] args = File.ReadAllText("/proc/" + p.Id + "/cmdline").Split('\0');
                    list.Add(new ProcessInfo { Pid = p.Id, FullPath = args.FirstOrDefault(a => a.EndsWith(".exe")) ?? args[0] });
                }
                catch (IOException)
                {
                    // ended meanwhile
                }
            }
            return list;
        }

        public static void Kill(int pid)
        {
            Process p = Process.GetProcessById(pid);
            p.Kill();
            p.WaitForExit();
        }
    }
}
