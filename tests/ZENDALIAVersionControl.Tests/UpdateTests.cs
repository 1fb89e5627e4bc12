using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Runtime.InteropServices;
using System.Threading;
using LanraBexWebPortal;
using Microsoft.Win32;
using Xunit;

// Runs ZENDALIA.VersionControl's Main against the web portal stand-in, with \nand_flash (MONO_IOMAP=all)
// a link to a temporary folder; a /nand_flash already there is put back afterwards.
public class UpdateTests : IDisposable
{
    /// <summary>
    /// XML namespace of the data-contract PluginFiles items that Item builds.
    /// </summary>
    const string Ns = "http://schemas.datacontract.org/2004/07/LanraBex.WebPortal.Services";
    readonly string root = Path.Combine(Path.GetTempPath(), "vc-" + Guid.NewGuid().ToString("N"));
    readonly string mf, saved;
    /// <summary>
    /// Read before any test writes the key, so Dispose deletes the key only if it did not exist
    /// before.
    /// </summary>
    readonly bool hadKey = Registry.LocalMachine.GetSubKeyNames().Contains("Mimelix", StringComparer.OrdinalIgnoreCase);
    /// <summary>
    /// Results maps a portal method name to a reply built from the request body; Calls records the
    /// requests made.
    /// </summary>
    readonly WebPortal portal = new WebPortal("http://127.0.0.1:18731/");

    public UpdateTests()
    {
        mf = Path.Combine(root, "Public", "managedframework");
        Directory.CreateDirectory(mf);
        // Any existing /nand_flash is moved to a unique name; saved stays null when there was
        // none.
        if (Directory.Exists("/nand_flash") || File.Exists("/nand_flash")) Directory.Move("/nand_flash", saved = "/nand_flash.saved-" + Guid.NewGuid().ToString("N"));
        Run("ln", "-s " + root + " /nand_flash");
        // managedframework.exe: notes each start in started.log, then waits the seconds given
        File.WriteAllText(Path.Combine(mf, "managedframework.exe"), "#!/bin/sh\necho x >> " + Path.Combine(root, "started.log") + "\nsleep ${1:-0}\n");
        Run("chmod", "+x " + Path.Combine(mf, "managedframework.exe"));
        File.WriteAllText(Path.Combine(mf, "Plugin.dll"), "old");
        // The reply contains the serial only if the request body has SN-17; otherwise it is
        // "HASH-?".
        portal.Results["GetCurrentPluginHash"] = b => "HASH-" + (b.Contains("SN-17") ? "SN-17" : "?");
    }

    public void Dispose()
    {
        portal.Dispose();
        File.Delete("/nand_flash");
        if (saved != null) Directory.Move(saved, "/nand_flash");
        Directory.Delete(root, true);
        if (!hadKey) Registry.LocalMachine.DeleteSubKeyTree("Mimelix");
    }

    static void Run(string file, string args)
    {
        // Waits for exit; the exit code is not checked.
        Process.Start(new ProcessStartInfo(file, args) { UseShellExecute = false }).WaitForExit();
    }

    static string Item(string name, string base64)
    {
        // A null base64 leaves out FileData, which gives a file entry with a name but no data.
        return "<PluginFiles xmlns=\"" + Ns + "\">" + (base64 == null ? "" : "<FileData>" + base64 + "</FileData>") + "<Name>" + name + "</Name></PluginFiles>";
    }

    static void Main()
    {
        // Program.Main is non-public, so it is invoked by reflection with no arguments.
        typeof(ZENDALIA.VersionControl.ProcessCE).Assembly.GetType("ZENDALIA.VersionControl.Program")
            .GetMethod("Main", BindingFlags.NonPublic | BindingFlags.Static).Invoke(null, new object[] { new string[0] });
    }

    string[] Started()
    {
        // Waits up to about 5 s for the first start, then 300 ms more so a later start can append
        // its line.
        for (int i = 0; i < 50 && !File.Exists(Path.Combine(root, "started.log")); i++) Thread.Sleep(100);
        Thread.Sleep(300);
        return File.ReadAllLines(Path.Combine(root, "started.log"));
    }

    [Fact]
    public void StopsManagedFrameworkUpdatesPluginsRecordsHashAndRestarts()
    {
        Registry.LocalMachine.CreateSubKey("Mimelix").SetValue("SerialNumber", "SN-17");
        // A running instance that sleeps 300 s; the update must stop it, and the assertion allows
        // it 5 s to exit.
        Process running = Process.Start(new ProcessStartInfo(Path.Combine(mf, "managedframework.exe"), "300") { UseShellExecute = false });
        Thread.Sleep(300);
        // Besides Plugin.dll, the entries include DeviceVC.exe, a name with a subfolder, and "..".
        // The assertions expect none of these three to be written.
        portal.Results["GetPluginFiles"] = b => Item("Plugin.dll", "bmV3") + Item("DeviceVC.exe", "eA==") + Item("sub/evil.dll", "eA==") + Item("..", "eA==");

        Main();

        Assert.True(running.WaitForExit(5000));
        Assert.Equal("new", File.ReadAllText(Path.Combine(mf, "Plugin.dll")));
        Assert.Equal("old", File.ReadAllText(Path.Combine(mf, "backup", "Plugin.dll")));
        Assert.False(File.Exists(Path.Combine(mf, "DeviceVC.exe")));
        Assert.False(Directory.Exists(Path.Combine(mf, "sub")));
        Assert.Equal("HASH-SN-17", Registry.LocalMachine.OpenSubKey("Mimelix").GetValue("PluginHash"));
        // Two starts: the one made by the test and the restart that Main does after the update.
        Assert.Equal(2, Started().Length);
    }

    [Fact]
    public void WriteErrorRestoresBackupAndLogsIt()
    {
        // With no FileData, writing Plugin.dll fails and the backup copy must come back.
        portal.Results["GetPluginFiles"] = b => Item("Plugin.dll", null);

        Main();

        Assert.Equal("old", File.ReadAllText(Path.Combine(mf, "Plugin.dll")));
        Assert.Contains(portal.Calls, c => c.StartsWith("WriteProcessLog:") && c.Contains("Writing File Error, Restored Backup"));
        // No serial number is stored in this test; the hash request is expected to carry DEFAULT
        // instead.
        Assert.Contains(portal.Calls, c => c.StartsWith("GetCurrentPluginHash:") && c.Contains(">DEFAULT<"));
        Assert.Single(Started());
    }

    [DllImport("libc")] static extern IntPtr signal(int sig, IntPtr handler);
    [DllImport("libc")] static extern int setrlimit(int resource, long[] limit);

    [Fact]
    public void WriteErrorOfAFullDisk_RestoresTheBackup_AndWritesTheOtherFiles()
    {
        // Plugin.dll is 100000 zero bytes, larger than the limit set below, while Other.dll is
        // small.
        portal.Results["GetPluginFiles"] = b => Item("Plugin.dll", Convert.ToBase64String(new byte[100000])) + Item("Other.dll", "bmV3");
        // Files may grow to 64 KiB (RLIMIT_FSIZE) and SIGXFSZ is ignored: a longer write fails, as on a full disk.
        signal(25, (IntPtr)1);
        // The limit is lifted in finally (-1 is unlimited on Linux), so a failing Main does not
        // leave later tests limited.
        setrlimit(1, new[] { 65536L, -1L });
        try { Main(); }
        finally { setrlimit(1, new[] { -1L, -1L }); }

        Assert.Equal("old", File.ReadAllText(Path.Combine(mf, "Plugin.dll")));
        Assert.Equal("new", File.ReadAllText(Path.Combine(mf, "Other.dll")));
        Assert.Contains(portal.Calls, c => c.StartsWith("WriteProcessLog:") && c.Contains("Restored Backup"));
        Assert.Single(Started());
    }

    [Fact]
    public void WriteErrorOfANewFile_IsLogged_AndManagedFrameworkRestarts()
    {
        // A folder with the file's name makes the write fail for a file that has no backup.
        Directory.CreateDirectory(Path.Combine(mf, "New.dll"));
        portal.Results["GetPluginFiles"] = b => Item("New.dll", "bmV3");

        Main();

        Assert.Contains(portal.Calls, c => c.StartsWith("WriteProcessLog:") && c.Contains("Writing File Error"));
        Assert.Single(Started());
    }
}
