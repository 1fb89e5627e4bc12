/*
 * Tests which program each launch mode starts and with which arguments, how free starts count down
 * in the registry, and that the activation and checksum checks refuse. Launched puts a shell
 * script in place of the program; the script records its arguments in a temp file. It then writes
 * the mode to launch.txt, calls LaunchManager.Launch and waits for the record. Each test saves the
 * free-start count and the launch file first and writes them back in finally.
 */
using System;
using System.IO;
using System.Linq;
using Microsoft.Win32;
using Start;
using Xunit;

/// <summary>The automatic start (behind the licence and checksum checks): launch modes and free starts.</summary>
public class LaunchTests : StartTest
{
    /// <summary>
    /// The file LaunchManager reads its mode from; when it is missing, a launch creates it with the
    /// default mode.
    /// </summary>
    const string LaunchFile = @"\FlashDisk\Private\launch.txt";
    const string BuildFile = @"\FlashDisk\Public\build.xml";

    /// <summary>
    /// Remaining free starts as stored in the registry, read as 0 when absent. The setter writes a
    /// DWORD, so the int cast in the getter holds.
    /// </summary>
    static int FreeStarts
    {
        get { return (int)Registry.LocalMachine.CreateSubKey(@"SOFTWARE\Garvevo").GetValue("FreeCountRemaining", 0); }
        set { Registry.LocalMachine.CreateSubKey(@"SOFTWARE\Garvevo").SetValue("FreeCountRemaining", value, RegistryValueKind.DWord); }
    }

    /// <summary>Launches in mode with a recorder in place of exe; returns the arguments exe got.</summary>
    static string Launched(string mode, string exe)
    {
        // Empty temp file for the recorder; WaitFor returns once it is no longer empty.
        string record = System.IO.Path.GetTempFileName();
        // Moves the real program aside to exe.saved, ignoring a missing one, then writes an
        // executable script in its place that echoes its arguments into record.
        Sh("mv -T " + exe + " " + exe + ".saved 2>/dev/null; printf '#!/bin/sh\\necho \\\"$*\\\" > " + record + "\\n' > " + exe + "; chmod +x " + exe);
        try
        {
            // A null mode means no launch file at all.
            if (mode == null) File.Delete(LaunchFile); else File.WriteAllText(LaunchFile, mode);
            LaunchManager.Launch();
            return WaitFor(record).Trim();
        }
        finally
        {
            // Removes the script and moves the saved program back, also when the saved one is a
            // symbolic link.
            Sh("rm -f " + exe + "; if [ -e " + exe + ".saved -o -L " + exe + ".saved ]; then mv -T " + exe + ".saved " + exe + "; fi");
            File.Delete(record);
        }
    }

    [Fact]
    public void EachModeStartsItsProgramWithItsOptions()
    {
        // The managed framework launcher and the native framework program, the two targets the
        // modes choose between.
        const string mf = "/FlashDisk/Public/ManagedFramework/managedframework.exe", umf = "/FlashDisk/Public/NativeFramework/Framework.exe";
        int free = FreeStarts;
        string saved = File.Exists(LaunchFile) ? File.ReadAllText(LaunchFile) : null;
        try
        {
            // No launch file yet: it is created with the default mode.
            Assert.Equal("-utility -umf", Launched(null, mf));
            Assert.Equal(LaunchManager.STANDALONE_DEFAULT, File.ReadAllText(LaunchFile));
            Assert.Equal("-utility -umf -silent", Launched(LaunchManager.STANDALONE_SILENT, mf));
            Assert.Equal("-utility -umf -silent", Launched(LaunchManager.ONLINE_MF_SILENT, mf));
            Assert.Equal("-utility -umf -console", Launched(LaunchManager.STANDALONE_CONSOLE, mf));
            Assert.Equal("-utility -umf -config", Launched(LaunchManager.STANDALONE_CONFIG, mf));
            // Both native modes pass no arguments; the recorder's echo writes an empty line, which
            // trims to "".
            Assert.Equal("", Launched(LaunchManager.STANDALONE_UMF, umf));
            Assert.Equal("", Launched(LaunchManager.ONLINE_UMF, umf));
        }
        finally
        {
            FreeStarts = free;
            if (saved == null) File.Delete(LaunchFile); else File.WriteAllText(LaunchFile, saved);
        }
    }

    /// <summary>The processes whose command line holds text.</summary>
    static int[] Running(string text)
    {
        // Scans /proc for processes whose cmdline, with NUL separators turned into spaces,
        // contains text. A process that ends mid-scan throws IOException and is skipped.
        return Directory.GetDirectories("/proc").Where(d => File.Exists(d + "/cmdline"))
            .Where(d => { try { return File.ReadAllText(d + "/cmdline").Replace('\0', ' ').Contains(text); } catch (IOException) { return false; } })
            .Select(d => int.Parse(System.IO.Path.GetFileName(d))).ToArray();
    }

    [Fact]
    public void ManagedFrameworkStartsFromTheLayout()
    {
        int free = FreeStarts;
        string saved = File.Exists(LaunchFile) ? File.ReadAllText(LaunchFile) : null;
        // Processes already running are recorded so the cleanup kills only what this test started.
        int[] before = Running("Framework.exe");
        try
        {
            File.WriteAllText(LaunchFile, LaunchManager.ONLINE_MF_SILENT);
            LaunchManager.Launch();
            // Still running once its libraries have loaded from its own folder.
            System.Threading.Thread.Sleep(8000);
            Assert.NotEmpty(Running("ManagedFramework.exe -utility -umf -silent"));
        }
        finally
        {
            // Framework.exe also matches ManagedFramework.exe. ArgumentException means the process
            // ended on its own.
            foreach (int pid in Running("Framework.exe").Except(before))
                try { System.Diagnostics.Process.GetProcessById(pid).Kill(); } catch (ArgumentException) { }
            FreeStarts = free;
            if (saved == null) File.Delete(LaunchFile); else File.WriteAllText(LaunchFile, saved);
        }
    }

    [Fact]
    public void EachLaunchUsesUpOneFreeStartUntilNoneAreLeft()
    {
        int free = FreeStarts;
        string saved = File.Exists(LaunchFile) ? File.ReadAllText(LaunchFile) : null;
        try
        {
            // An unknown mode starts nothing, but the start is counted all the same.
            LaunchManager.WriteLaunchFile("NO_MODE");
            // Two free starts: one launch leaves 1, and two more leave 0, not -1, so the count
            // stops at zero.
            FreeStarts = 2;
            LaunchManager.Launch();
            Assert.Equal(1, FreeStarts);
            LaunchManager.Launch();
            LaunchManager.Launch();
            Assert.Equal(0, FreeStarts);
            Assert.Equal(Text("FreeStartEnded"), SoftwareProtection.GetFreeCountString());
            // More than ten stored counts as none left.
            FreeStarts = 11;
            Assert.Equal(0, SoftwareProtection.FreeCountRemaining);
        }
        finally
        {
            FreeStarts = free;
            if (saved == null) File.Delete(LaunchFile); else File.WriteAllText(LaunchFile, saved);
        }
    }

    [Fact]
    public void WithoutKeyTheSoftwareRunsOnlyOnFreeStarts()
    {
        int free = FreeStarts;
        // A minimal build.xml is written only when none exists, and only that one is deleted
        // afterwards.
        bool hadBuild = File.Exists(BuildFile);
        if (!hadBuild)
            File.WriteAllText(BuildFile, "<Build><PlatformVersion Name=\"1234\" Version=\"1.0.0.0\" /></Build>");
        try
        {
            string code, version;
            FreeStarts = 0;
            // With no free starts and no key the check fails; it also yields the code used by the
            // key calls below.
            Assert.False(SoftwareProtection.CheckActivation(out code, out version, true));
            // No key is accepted: the activation library refuses every one.
            Assert.False(SoftwareProtection.StoreKey(code, "12345678"));
            Assert.False(SoftwareProtection.CheckKey(code));
            FreeStarts = 3;
            // With three free starts the check passes when its last argument is true and fails
            // when it is false.
            Assert.True(SoftwareProtection.CheckActivation(out code, out version, true));
            Assert.False(SoftwareProtection.CheckActivation(out code, out version, false));
            Assert.Equal(string.Format(Text("FreeStartRemaining"), 3), SoftwareProtection.GetFreeCountString());
        }
        finally
        {
            FreeStarts = free;
            if (!hadBuild) File.Delete(BuildFile);
        }
    }

    [Fact]
    public void NoLaunchPassesTheChecksumCheck()
    {
        // Check.crx (the encrypted list of modules and their checksums) is not shipped.
        bool passed;
        // An exception from the check counts as failing too.
        try { passed = CheckSumManager.CheckFile(); }
        catch (Exception) { passed = false; }
        Assert.False(passed);
    }
}
