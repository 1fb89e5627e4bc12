using System;
using System.Text;

namespace TaskManager
{
    /// <summary>
    /// Toolhelp32 PROCESSENTRY32 of Windows CE, sent to Process32First/Next as a byte buffer
    /// (9 DWORDs, szExeFile[MAX_PATH] in UTF-16, th32MemoryBase, th32AccessKey).
    /// </summary>
    public class PROCESSENTRY32
    {
        private const int PIDOffset = 8;
        private const int ExeFileOffset = 36;
        private const int MAX_PATH = 260;
        private const int Size = 564;

        /// <summary>
        /// Process ID (th32ProcessID).
        /// </summary>
        public uint PID;

        /// <summary>
        /// Executable file name (szExeFile).
        /// </summary>
        public string Name = string.Empty;

        public PROCESSENTRY32()
        {}

        /// <summary>
        /// Reads an entry filled in by the native call.
        /// </summary>
        public PROCESSENTRY32(byte[] aData)
        {
            PID = BitConverter.ToUInt32(aData, PIDOffset);
            Name = Encoding.Unicode.GetString(aData, ExeFileOffset, MAX_PATH * 2).Split('\0')[0];
        }

        /// <summary>
        /// The buffer for the native call, with dwSize set.
        /// </summary>
        public byte[] ToByteArray()
        {
            byte[] data = new byte[Size];
            BitConverter.GetBytes(Size).CopyTo(data, 0);
            BitConverter.GetBytes(PID).CopyTo(data, PIDOffset);
            Encoding.Unicode.GetBytes(Name).CopyTo(data, ExeFileOffset);
            return data;
        }
    }
}
