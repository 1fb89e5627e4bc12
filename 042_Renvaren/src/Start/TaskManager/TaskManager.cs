/*
 * Tells whether a process with a given name is running by taking a fresh Toolhelp snapshot of all
 * processes on each query. IsRunning calls loadList, which walks the snapshot with Process32First
 * and Process32Next through one reused byte buffer. It rebuilds two shared static collections: a
 * name list and a map of entries keyed by PID. Names are stored in lower case so the lookup
 * ignores case.
 */
using System;
using System.Runtime.InteropServices;
using System.Collections.Generic;
using TaskManager;

 

namespace Start.TaskManager
{
	
    /// <summary>
    /// TaskManagerクラス
    /// </summary> 
    internal static class TaskManager
    {
        #region API Member.
        [DllImport("toolhelp.dll")]
        private static extern IntPtr CreateToolhelp32Snapshot(uint flags, uint processid);

        [DllImport("toolhelp.dll")]
        private static extern int CloseToolhelp32Snapshot(IntPtr handle);

        [DllImport("toolhelp.dll")]
        private static extern int Process32First(IntPtr handle, byte[] pe);

        [DllImport("toolhelp.dll")]
        private static extern int Process32Next(IntPtr handle, byte[] pe);
        #endregion
 

        #region Constant and Structure.
        private const int TH32CS_SNAPPROCESS = 0x00000002;
        #endregion
				

        #region Properties.
        private static Dictionary<uint, PROCESSENTRY32> pProcessesList = null;
        private static List<string> pProcessesNameList = null;
 
        #endregion
 
 
 

        #region Methods.

        public static bool IsRunning(string ProcessName)
        {
        				loadList();
            // A null name throws here, and the answer covers only the snapshot just taken.
            return pProcessesNameList.Contains(ProcessName.ToLower());
        }
        
        
        /// <summary>
        /// リストを取得
        /// </summary>
        private static void loadList()
        {
            // Both collections are replaced on each call, so entries from an earlier snapshot
            // never linger.
            pProcessesList    = new Dictionary<uint, PROCESSENTRY32>();
            pProcessesNameList = new List<string>();
            IntPtr handle     = CreateToolhelp32Snapshot(TH32CS_SNAPPROCESS, 0);

            if (handle == IntPtr.Zero)
                throw new Exception("Unable to create Toolhelp32Snapshot.");

            PROCESSENTRY32 pe = new PROCESSENTRY32();
            byte[] arr        = pe.ToByteArray();

            int ret  = Process32First(handle, arr);

            // The walk stops once either call returns anything other than 1.
            while (ret == 1)
            {
                PROCESSENTRY32 _pe = new PROCESSENTRY32(arr);
              
								pProcessesNameList.Add(_pe.Name.ToLower());
                pProcessesList.Add(_pe.PID, _pe);

                ret = Process32Next(handle, arr);
            }

            CloseToolhelp32Snapshot(handle);
        }
        #endregion
    }
    
    

}
