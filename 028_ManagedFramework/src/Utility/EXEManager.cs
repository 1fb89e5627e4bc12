using System.Diagnostics;
using System.IO;

namespace ManagedFramework.Utility
{
    /// <summary>
    /// Manages external exe procedures.
    /// This class gives basic procedures for running external EXE programs.
    /// </summary>
    public static class EXEManager
    {
        /// <summary>
        /// Run the selected exe program.
        /// </summary>
        /// <param name="path">The path of the program to run.</param>
        /// <param name="progArgs">Eventual program arguments.</param>
        public static void StartEXE(string path, string progArgs)
        {
            // Checked first, so a missing file raises MFException rather than an error from Start.
            if (!File.Exists(path)) throw new MFException(ExceptionCategory.EXEManagement, ExceptionDetail.EXENotExists, "EXE: " + path);
            Process p = new Process();
            p.StartInfo.FileName = path;
            if (!string.IsNullOrEmpty(progArgs)) p.StartInfo.Arguments = progArgs;
            // Does not wait for the program to exit; Start returns false when no new process is
            // started.
            if (!p.Start()) throw new MFException(ExceptionCategory.EXEManagement, ExceptionDetail.EXEStartError, "EXE: " + path);
        }
    }
}
