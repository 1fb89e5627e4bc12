/*
 * Runs StartUpdater's private static Main through reflection with console output captured. The
 * tests check that it reports a missing path, copies the given file over Start.exe and writes /rc
 * to the update log, and leaves Start.exe alone when the given file does not exist. Each test
 * restores Start.exe afterwards, or deletes it if there was none.
 */
using System;
using System.IO;
using System.Reflection;
using Xunit;

public class StartUpdaterTests
{
    const string StartExe = @"\FlashDisk\Start.exe";
    const string UpdateLog = @"\windows\update.log";

    /// <summary>
    /// Finds StartUpdater.Program by assembly-qualified name and calls Main with args as its single
    /// argument. Console.Out is restored in finally even if Main throws, and the captured text is
    /// returned.
    /// </summary>
    static string Run(params string[] args)
    {
        var main = Type.GetType("StartUpdater.Program, StartUpdater").GetMethod("Main", BindingFlags.NonPublic | BindingFlags.Static);
        var output = new StringWriter();
        var old = Console.Out;
        Console.SetOut(output);
        try { main.Invoke(null, new object[] { args }); }
        finally { Console.SetOut(old); }
        return output.ToString();
    }

    [Fact]
    public void MissingPathIsReported()
    {
        Assert.Contains("Error! Start update path not specified!", Run());
    }

    [Fact]
    public void NewStartIsCopiedInPlaceThenTheDeviceReboots()
    {
        byte[] saved = File.Exists(StartExe) ? File.ReadAllBytes(StartExe) : null;
        string newStart = Path.GetTempFileName();
        File.WriteAllText(newStart, "new start");
        File.Delete(UpdateLog);
        try
        {
            Assert.Contains("Update completed!", Run(newStart));
            Assert.Equal("new start", File.ReadAllText(StartExe));
            // Waits up to 5 s for the log, which appears only after the copy is reported.
            for (int i = 0; i < 50 && !File.Exists(UpdateLog); i++) System.Threading.Thread.Sleep(100);
            Assert.Equal("/rc", File.ReadAllText(UpdateLog).Trim());
        }
        finally
        {
            // Start.exe is put back, or deleted when there was none before the test.
            if (saved != null) File.WriteAllBytes(StartExe, saved); else File.Delete(StartExe);
        }
    }

    [Fact]
    public void MissingUpdateFileLeavesTheInstalledStart()
    {
        byte[] saved = File.Exists(StartExe) ? File.ReadAllBytes(StartExe) : null;
        // A known old content, so the assert can tell that Main did not overwrite it.
        File.WriteAllText(StartExe, "old start");
        try
        {
            Run(Path.Combine(Path.GetTempPath(), "no-such-start.exe"));
            Assert.Equal("old start", File.ReadAllText(StartExe));
        }
        finally
        {
            if (saved != null) File.WriteAllBytes(StartExe, saved); else File.Delete(StartExe);
        }
    }
}
