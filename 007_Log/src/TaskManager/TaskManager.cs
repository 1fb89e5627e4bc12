using Microsoft.Win32;
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using DorteTor.AdvUIControls.Messagebox;

namespace TaskManager
{
    /// <summary>
    /// Static wrapper over Toolhelp32 that lists and kills processes on the device. The process
    /// tables are static and are rebuilt on each load.
    /// </summary>
    public class TaskManager
    {
        private const int TH32CS_SNAPPROCESS = 0x2;
        /// <summary>
        /// Combined with SNAPPROCESS so that the snapshot lists processes without heap data.
        /// </summary>
        private const int TH32CS_SNAPNOHEAPS = 0x40000000;
        private const int INVALID_HANDLE_VALUE = -1;
        private const int PROCESS_TERMINATE = 1;

        /// <summary>
        /// Both tables are null until loadList runs. GetFirstPID and KillProcess(uint) load
        /// pProcessesList first when it is still null.
        /// </summary>
        private static Dictionary<uint, PROCESSENTRY32> pProcessesList;
        private static List<string> pProcessesNameList;

        //API Imports from Toolhelp32
        #region API Imports
        /// <summary>
        /// Creates the toolhelp32 snapshot.
        /// </summary>
        /// <param name="flags">The flags.</param>
        /// <param name="processid">The processid.</param>
        /// <returns></returns>
        [DllImport("toolhelp.dll")]
        private static extern IntPtr CreateToolhelp32Snapshot(uint flags, uint processid);

        /// <summary>
        /// Closes the toolhelp32 snapshot.
        /// </summary>
        /// <param name="handle">The handle.</param>
        /// <returns></returns>
        [DllImport("toolhelp.dll")]
        private static extern int CloseToolhelp32Snapshot(IntPtr handle);

        /// <summary>
        /// Processes the32 first.
        /// </summary>
        /// <param name="handle">The handle.</param>
        /// <param name="pe">The pe.</param>
        /// <returns></returns>
        [DllImport("toolhelp.dll")]
        private static extern int Process32First(IntPtr handle, byte[] pe);

        /// <summary>
        /// Processes the32 next.
        /// </summary>
        /// <param name="handle">The handle.</param>
        /// <param name="pe">The pe.</param>
        /// <returns></returns>
        [DllImport("toolhelp.dll")]
        private static extern int Process32Next(IntPtr handle, byte[] pe);

        /// <summary>
        /// Opens the process.
        /// </summary>
        /// <param name="flags">The flags.</param>
        /// <param name="fInherit">if set to <c>true</c> [f inherit].</param>
        /// <param name="PID">The PID.</param>
        /// <returns></returns>
        [DllImport("coredll.dll")]
        private static extern IntPtr OpenProcess(int flags, bool
                            fInherit, int PID);

        /// <summary>
        /// Terminates the process.
        /// </summary>
        /// <param name="hProcess">The h process.</param>
        /// <param name="ExitCode">The exit code.</param>
        /// <returns></returns>
        [DllImport("coredll.dll")]
        private static extern bool TerminateProcess(IntPtr hProcess,
                                                    uint ExitCode);

        /// <summary>
        /// Closes the handle.
        /// </summary>
        /// <param name="handle">The handle.</param>
        /// <returns></returns>
        [DllImport("coredll.dll")]
        private static extern bool CloseHandle(IntPtr handle);

        /// <summary>
        /// Global the memory status.
        /// </summary>
        /// <param name="ms">The ms.</param>
        /// <returns></returns>
        [DllImport("CoreDll.Dll")]
        public static extern int GlobalMemoryStatus(ref MEMORYSTATUS ms);

        /// <summary>
        /// Gets the memory load.
        /// </summary>
        /// <returns></returns>
        public static string GetMemoryLoad()
        {
            // A percentage from 0 to 100, returned as text.
            uint ret = GetMemory().dwMemoryLoad;
            return ret.ToString();
        }

        /// <summary>
        /// Gets the total phys.
        /// </summary>
        /// <returns></returns>
        public static string GetTotalPhys()
        {
            uint ret = GetMemory().dwTotalPhys;
            return ret.ToString();
        }

        /// <summary>
        /// Gets the avail phys.
        /// </summary>
        /// <returns></returns>
        public static string GetAvailPhys()
        {
            uint ret = GetMemory().dwAvailPhys;
            return ret.ToString();
        }
        /// <summary>
        /// A struct holding extended memory information.
        /// </summary>
        public struct MEMORYSTATUS
        {
            /// <summary>
            /// Specifies the length in bytes of the structure.
            /// Size of this structure.
            /// </summary>
            public uint dwLength;

            /// <summary>
            /// Number between 0 and 100 that specifies the approximate percentage
            /// of physical memory that is in use (0 indicates no memory use and
            /// 100 indicates full memory use).
            /// </summary>
            public uint dwMemoryLoad;

            /// <summary>
            /// Amount of actual physical memory, in bytes.
            /// </summary>
            public uint dwTotalPhys;

            /// <summary>
            /// Size of the physical memory that is available, in bytes.
            /// </summary>
            public uint dwAvailPhys;

            /// <summary>
            /// Size of the committed memory limit, in bytes. This is physical memory plus the size of the page file, minus a small overhead.
            /// </summary>
            public uint dwTotalPageFile;

            /// <summary>
            /// Size of the available memory to commit, in bytes. The limit is ullTotalPageFile.
            /// </summary>
            public uint dwAvailPageFile;

            /// <summary>
            /// Size of the user virtual address space, in bytes.
            /// </summary>
            public uint dwTotalVirtual;

            /// <summary>
            /// Size of the unreserved and uncommitted memory in the virtual address space of the current process, in bytes.
            /// Unreserved memory is free to be reserved and committed by the process, whereas uncommitted memory can only be committed.
            /// When snapshots are taken within the same process, this is dwTotalVirtual minus the number of bytes queried with VirtualQuery or VirtualQueryEx.
            /// </summary>
            public uint dwAvailVirtual;
        }
        /// <summary>
        /// Returns a MEMORYSTATUS struct
        /// </summary>
        /// <returns></returns>
        public static MEMORYSTATUS GetMemory()
        {
            // dwLength is left at 0 and the struct is passed as is.
            MEMORYSTATUS msBuf = new MEMORYSTATUS();
            GlobalMemoryStatus(ref msBuf);
            return msBuf;
        }
        #endregion
        //End of API Imports

        private TaskManager()
        {}


        /// <summary>
        /// Takes a new snapshot on every call. Names are stored lower-case, so the match ignores
        /// case but needs the exact file name, such as "app.exe".
        /// </summary>
        public static bool IsRunning(string ProcessName)
        {
            loadList();
            // Throws if ProcessName is null.
            return pProcessesNameList.Contains(ProcessName.ToLower());
        }

        /// <summary>
        /// A read-only view of the static list. It is replaced on the next load, so a view taken
        /// earlier goes stale.
        /// </summary>
        public IList<string> ProcessesList
        { get { return pProcessesNameList.AsReadOnly(); } }        
        
        /// <summary>
        /// Gets the first PID.
        /// </summary>
        /// <param name="ProcessName">Name of the process.</param>
        /// <returns></returns>
        public static uint GetFirstPID(string ProcessName)
        {
            // Returns 0 when no process matches. Callers treat 0 as a PID.
            if (pProcessesList == null) loadList();
            foreach (PROCESSENTRY32 pe32 in pProcessesList.Values)
            {
                if (pe32.Name.ToLower() == ProcessName.ToLower())
                    return pe32.PID;
            }

            return 0;
        }

        /// <summary>
        /// Kills a process by its PID.
        /// </summary>
        /// <param name="PID">Process ID.</param>
        /// <returns></returns>
        /// 
        public static bool KillProcess(uint PID)
        {
            uint ExitCode = 0;
            IntPtr hProcess;
            bool success = false;

            // The PID value itself is passed as the process handle. OpenProcess is not called
            // here.
            hProcess = new IntPtr((int)PID);
            if (pProcessesList == null) loadList();
            // Stops when TerminateProcess succeeds or the PID no longer appears in a new
            // snapshot, and returns false if the call fails while the PID remains.
            while (success == false)
            {
                //Check if the PID exists - if not, just return true because the process is not running
                if (!pProcessesList.ContainsKey(PID))
                    return true;

                success = TerminateProcess(hProcess, ExitCode);

                //Wait a while - terminateprocess is asyncronous
                System.Threading.Thread.Sleep(500);
                // Rebuilds both tables, so the next check sees whether the PID has gone.
                RefreshList();
                if (!success && pProcessesList.ContainsKey(PID))
                    return false;
            }

            // Reached only after TerminateProcess succeeds.
            return true;
        }

        /// <summary>
        /// Kills a process by its name.
        /// </summary>
        /// <param name="ProcessName">Name of the process.</param>
        /// <returns></returns>
        public static bool KillProcess(string ProcessName)
        {
            //Make it lower case & append .exe if name doesn't include it
            ProcessName = ProcessName.ToLower();

            // A name without ".exe" gets it added, so "App" and "app.exe" match the same process.
            if (!ProcessName.EndsWith(".exe")) ProcessName += ".exe";

            //Refresh the list to make sure were up to date
            RefreshList();
            bool success = true;

            // Kills matching processes one at a time, until none with that name remains in the
            // list or one cannot be killed.
            while (pProcessesNameList.Contains(ProcessName))
            {
                success &= KillProcess(GetFirstPID(ProcessName));
                if (!success) break;
            }
            return success;
        }

        /// <summary>
        /// Refreshes this instance.
        /// </summary>
        /// <returns></returns>
        private static void RefreshList()
        {
            // Clears the old objects. loadList then replaces both fields with new instances
            // anyway.
            if (pProcessesList != null) pProcessesList.Clear();
            if (pProcessesNameList != null) pProcessesNameList.Clear();

            loadList();
        }

        /// <summary>
        /// Gets the list of running processes.
        /// </summary>
        /// <returns></returns>
        private static void loadList()
        {
            IntPtr handle;
            byte[] baPE;
            PROCESSENTRY32 pe = new PROCESSENTRY32();
            // New collections each time, so a snapshot never mixes with an earlier one.
            pProcessesList = new Dictionary<uint, PROCESSENTRY32>();
            pProcessesNameList = new List<string>();

            //Create Snapshot of processes
            handle = CreateToolhelp32Snapshot(TH32CS_SNAPPROCESS |
                                TH32CS_SNAPNOHEAPS, 0);

            //Only continue if we got a valid handle
            if ((int)handle <= 0)
                throw new Exception("Unable to create snapshot");

            // The entry is sent as a byte buffer and reused for each call, then converted back
            // after each native call.
            baPE = pe.ToByteArray();
            int ret;
            ret = Process32First(handle, baPE);

            // The loop goes on only while the native call returns exactly 1.
            while (ret == 1)
            {
                //Convert back 
                PROCESSENTRY32 pe32 = new PROCESSENTRY32(baPE);

                //Add
                pProcessesNameList.Add(pe32.Name.ToLower());
                // Add throws on a duplicate PID, and the snapshot handle is then not closed.
                pProcessesList.Add(pe32.PID, pe32);

                //Next one
                ret = Process32Next(handle, baPE);
            }

            //Cleanup
            CloseToolhelp32Snapshot(handle);
        }

        /// <summary>
        /// Gets the total amount of memory the system uses.
        /// </summary>
        /// <value>The memory load.</value>
        public static string MemoryLoad
        {
            get
            {
                return GetMemoryLoad();
            }
        }

        /// <summary>
        /// Gets the amonut of physical memory a device has.
        /// </summary>
        /// <value>The total phys.</value>
        public static string TotalPhys
        {
            get
            {
                return GetTotalPhys();
            }
        }

        /// <summary>
        /// Gets the amount of free physical memory on the system.
        /// </summary>
        /// <value>The avail phys.</value>
        public static string AvailPhys
        {
            get
            {
                return GetAvailPhys();
            }
        }

        /// <summary>
        /// Starts an exe
        /// </summary>
        /// <param name="path">Path to exe</param>
        /// <param name="progArgs">Program Args</param>
        /// 
        public static void StartEXE(string path, string progArgs)
        {
            // Throws a bare Exception if the file is missing or Start returns false. The Process
            // object is not disposed.
            System.Diagnostics.Process proc = new System.Diagnostics.Process();
            bool pathIsKnown = false;

            if (!String.IsNullOrEmpty(progArgs))
            {
                proc.StartInfo.Arguments = progArgs;
            }

            // Only a path to an existing file is accepted. Bare names are not looked up on the
            // search path.
            if (System.IO.File.Exists(path))
            {
                pathIsKnown = true;
                proc.StartInfo.FileName = path;
            }

            if (!pathIsKnown)
            {
                // The executable was not found
                throw new Exception();
            }

            if (!proc.Start())
            {
                // Was not able to start new application
                throw new Exception();
            }
        }

        

    }

    //End of TaskManager

}
