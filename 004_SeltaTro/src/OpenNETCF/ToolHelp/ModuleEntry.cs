using System;

namespace OpenNETCF.ToolHelp
{
    /// <summary>
    /// Information about a running module
    /// </summary>
    public class ModuleEntry
    {
        /// <summary>
        /// Holds a copy of one MODULEENTRY32 record taken from a Toolhelp snapshot; every property
        /// reads from it.
        /// </summary>
        private MODULEENTRY32 m_me;

        private ModuleEntry(MODULEENTRY32 me)
        {
            this.m_me = me;
        }

        /// <summary>
        /// Name of executable
        /// </summary>
        public string Name
        {
            get { return this.m_me.szModule; }
        }

        /// <summary>
        /// Path of executable
        /// </summary>
        public string Path
        {
            get { return this.m_me.szExePath; }
        }

        /// <summary>
        /// Base address of process in virtual memory
        /// </summary>
		[CLSCompliant(false)]
        public uint BaseAddress
        {
            get { return this.m_me.modBaseAddr; }
        }

        /// <summary>
        /// Size of process in virtual memory
        /// </summary>
        public int Size
        {
            get { return (int)this.m_me.modBaseSize; }
        }

        /// <summary>
        /// Returns one entry per module in the snapshot of processID, or throws when no snapshot
        /// handle is obtained.
        /// </summary>
        [CLSCompliant(false)]
        public static ModuleEntry[] GetModules(uint processID)
        {
			System.Collections.Generic.List<ModuleEntry> modules = new System.Collections.Generic.List<ModuleEntry>();

            // get a snapshot of all modules of the process
            IntPtr hSnapshot = ToolhelpAPI.CreateToolhelp32Snapshot(SnapshotFlags.Module, processID);

            if ((int)hSnapshot > 0)
            {
                try
                {
                    // create a binary blob large enough for the data we need
                    MODULEENTRY32 me32;
                    MODULEENTRY32 tmpMe32 = new MODULEENTRY32();
                    // The same buffer is filled by every Module32First and Module32Next call. Each
                    // entry is built from it before the next call overwrites it.
                    byte[] me32Bytes = tmpMe32.ToByteArray();

                    // walk the first module
                    int res = ToolhelpAPI.Module32First(hSnapshot, me32Bytes);

                    // A result of 1 means a module was written into the buffer; any other value
                    // ends the walk.
                    while (res == 1)
                    {
                        me32 = new MODULEENTRY32(me32Bytes);
                        ModuleEntry me = new ModuleEntry(me32);
                        modules.Add(me);

                        // get the next module in the snapshot
                        res = ToolhelpAPI.Module32Next(hSnapshot, me32Bytes);
                    }
                }
                catch (Exception ex)
                {
                    // The rethrown exception keeps only the message, not the original type or
                    // stack trace.
                    throw new Exception("Exception: " + ex.Message);
                }
                // free the snapshot handle
                ToolhelpAPI.CloseToolhelp32Snapshot(hSnapshot);
                return modules.ToArray();
            }
            else
            {
                throw new Exception("Unable to create snapshot");
            }
        }
    }
}
