/*
 * Replaces \FlashDisk\Start.exe with the file named by the first argument, then starts update.exe
 * with /rc from working directory \windows. Any exception ends the run with its message printed,
 * so no later step runs.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Threading;

namespace StartUpdater
{
    class Program
    {
        static readonly string START_PATH = @"\FlashDisk\Start.exe";

        static void Main(string[] args)
        {
            try
            {
                // Only args[0] is read, and any further arguments are ignored.
                if (args.Length <= 0)
                {
                    Console.WriteLine("Error! Start update path not specified!");
                    return;
                }
                Console.WriteLine("Waiting for Start.exe to close...");
                // This is a fixed pause, and nothing checks that Start.exe has really exited.
                Thread.Sleep(2000);
                Console.WriteLine("Overwriting...");
                // The new file is copied beside the installed Start.exe before that is replaced;
                // any failure here skips the reboot below.
                string tempPath = START_PATH + ".new";
                File.Copy(args[0], tempPath, true);
                // File.Move throws when its destination exists, so the old file is removed first;
                // with no installed file, the move just places the new one.
                if (File.Exists(START_PATH)) File.Delete(START_PATH);
                File.Move(tempPath, START_PATH);
                Console.WriteLine("Update completed!");
                Thread.Sleep(500);
                Console.WriteLine("Rebooting...");
                Thread.Sleep(1000);
                Process rebootProcess = new Process();
                rebootProcess.StartInfo.FileName = @"update.exe";
                rebootProcess.StartInfo.WorkingDirectory = @"\windows";
                rebootProcess.StartInfo.Arguments = @"/rc";
                rebootProcess.StartInfo.UseShellExecute = true;
                rebootProcess.Start();
            }
            catch (Exception ex)
            {
                // Main returns void, so the exit code is the same on failure as on success.
                Console.WriteLine(ex.Message);
            }
        }
    }
}
