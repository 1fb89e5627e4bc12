/*
 * Runs the scale manager against a native framework process that the constructor launches. The
 * constructor first writes a key=value device state file and starts Framework.exe under mono. It
 * then waits for the process's TCP port, loads the local configuration and builds a new SQLite
 * configuration database holding the scale table and two scale-selected outputs. The tests set the
 * current scale and run the tare, zero, range and unit commands and the settings editor. They read
 * the results back from the device layer, the outputs and the configuration. Dispose closes the
 * database, ends the process and deletes the temporary folder and state file.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Net.Sockets;
using System.Threading;
using CbScale;
using DBLib;
using IO_Manager.Output.ScaleSelected.Configuration;
using ManagedFramework.Device.IO;
using ScaleManager.Configuration;
using Xunit;

/// <summary>
/// Scales A (20.00 kg on it) and B of the native framework stand-in, the scale table and the
/// scale-selected outputs (A: 4, B: 5) in a configuration database of their own, opened as the
/// weighing plugin opens them; the scale at power on is B.
/// </summary>
public class ScaleManagerTests : IDisposable
{
    /// <summary>
    /// Device state passed to the framework process through DEVICE_STATE; deleted in Dispose.
    /// </summary>
    readonly string state = System.IO.Path.GetTempFileName();
    /// <summary>
    /// A GUID-named folder per test instance, so no two runs share a database file.
    /// </summary>
    readonly string folder = System.IO.Path.Combine(System.IO.Path.GetTempPath(), "sm-tests-" + Guid.NewGuid().ToString("N"));
    readonly Process framework;

    public ScaleManagerTests()
    {
        // A temporary log config with file level ERROR is written, the discarded ToString call
        // touches the LogCfgManager singleton while that file is in place, and then the previous
        // file is restored or, if there was none, deleted.
        string config = "/FlashDisk/Public/ManagedFramework/Config/LogCfg.xml";
        string saved = File.Exists(config) ? File.ReadAllText(config) : null;
        Directory.CreateDirectory(System.IO.Path.GetDirectoryName(config));
        File.WriteAllText(config, "<Config param_DisplayLVL=\"\" param_FileLVL=\"ERROR\" param_FilePath=\"\\FlashDisk\\Extern\\\"/>");
        Log.LogCfgManager.Instance.ToString();
        if (saved != null) File.WriteAllText(config, saved); else File.Delete(config);
        // Scale A holds 20.00 kg with secondary unit lb and B holds 0.00 kg; the tare, zero and
        // unit tests below check exactly these values.
        File.WriteAllText(state, "ScaleA.Load=20.00\nScaleA.Unit=kg\nScaleA.Decimals=2\nScaleA.MaxLoad=60\nScaleA.SecUnit=lb\nScaleB.Load=0.00\nScaleB.Unit=kg\nScaleB.Decimals=2\nScaleB.MaxLoad=60\n");
        Environment.SetEnvironmentVariable("DEVICE_STATE", state);
        // Output is redirected and read asynchronously by BeginOutputReadLine, so the child
        // process does not stall on a full pipe.
        framework = Process.Start(new ProcessStartInfo("mono", "\"" + System.IO.Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "../../FlashDisk/Public/NativeFramework/Framework.exe") + "\"")
            { UseShellExecute = false, RedirectStandardOutput = true });
        framework.BeginOutputReadLine();
        // Waits up to 100 × 100 ms = 10 s for port 5001 to accept; after that the loop ends either
        // way and setup carries on.
        for (int i = 0; i < 100 && !Listening(); i++)
            Thread.Sleep(100);
        // Calls the private LoadLocalUMF on the ConfigurationManager instance, after the framework
        // is listening.
        typeof(ManagedFramework.ConfigurationSystem.ConfigurationManager).GetMethod("LoadLocalUMF", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance)
            .Invoke(ManagedFramework.ConfigurationSystem.ConfigurationManager.Instance, null);
        Directory.CreateDirectory(folder);
        // The connection name "appconfig" is the one Dispose looks up; both Init calls and both
        // inserts share one transaction command, committed once.
        DispatcherConnection connection = DispatcherManager.Instance.AddConnection("appconfig", ConnectionTypeEnum.LOCAL_SQLITE, folder + "/appconfig", true, false);
        System.Data.IDbCommand command = connection.BeginTransaction();
        ScaleCfgDbManager.ScaleCfgDbMgr.Init(connection, command);
        OutputScaleSelectedCfgDbManager.OutputScaleSelectedCfgDbMgr.Init(connection, command);
        OutputScaleSelectedCfgDbManager.OutputScaleSelectedCfgDbMgr.Insert(new OutputScaleSelectedCfg { Instance = "a", OutputNumber = "4", ScaleAlias = "A" }, command);
        OutputScaleSelectedCfgDbManager.OutputScaleSelectedCfgDbMgr.Insert(new OutputScaleSelectedCfg { Instance = "b", OutputNumber = "5", ScaleAlias = "B" }, command);
        connection.Commit(true, command);
        // The power-on scale is set after the commit, through the repository, so Init below starts
        // at B.
        ScaleCfg scales = ScaleCfgDbManager.ScaleCfgDbMgr.Configuration;
        scales.PowerOnScale = "B";
        ScaleCfgDbManager.ScaleCfgDbMgr.Repository.Update(scales);
        // Each test starts as the terminal does, with no current scale yet.
        typeof(ScaleManager.ScaleManager).GetField("pCurrent", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Static).SetValue(null, null);
    }

    static bool Listening()
    {
        try { using (new TcpClient("127.0.0.1", 5001)) return true; }
        catch (SocketException) { return false; }
    }

    [Fact]
    public void CurrentScale_StartsAtThePowerOnScale_FollowsChangesFromEverySide()
    {
        Assert.True(ScaleManager.ScaleManager.Init());
        Assert.Equal("B", ScaleManager.ScaleManager.Current);
        Assert.Equal("B", TransmissionManager.TransmissionManager.CurrentScale);

        string changed = null;
        // Records Current at the moment the event fires; the finally block unsubscribes so the
        // static event keeps no handler from this test.
        EventHandler handler = (s, e) => changed = ScaleManager.ScaleManager.Current;
        ScaleManager.ScaleManager.CurrentChanged += handler;
        try
        {
            // One assignment reaches the transmission manager, the stored CurrentScale and the
            // outputs: A's output 4 goes on and B's output 5 goes off.
            ScaleManager.ScaleManager.Current = "A";
            Assert.Equal("A", changed);
            Assert.Equal("A", TransmissionManager.TransmissionManager.CurrentScale);
            Assert.Equal("A", ScaleCfgDbManager.ScaleCfgDbMgr.Configuration.CurrentScale);
            Assert.True(IOManager.GetOutput("4"));
            Assert.False(IOManager.GetOutput("5"));
            // A scale that does not exist is ignored.
            ScaleManager.ScaleManager.Current = "Q";
            Assert.Equal("A", ScaleManager.ScaleManager.Current);
            // A change from the links (remote command, Modbus) reaches the terminal.
            TransmissionManager.TransmissionManager.CurrentScale = "B";
            // The event also fires when the change comes from the transmission side, and output 5
            // follows B.
            Assert.Equal("B", changed);
            Assert.True(IOManager.GetOutput("5"));
        }
        finally
        {
            ScaleManager.ScaleManager.CurrentChanged -= handler;
        }
    }

    [Fact]
    public void Commands_TareTogglesAndZero()
    {
        // The commands act on the current scale, so A is selected before the tare is run.
        ScaleManager.ScaleManager.Init();
        ScaleManager.ScaleManager.Current = "A";
        var tare = new ScaleManager.Command.AutoTare();
        // The first AutoTare tares A's 20 kg load, giving a net of 0; the second clears the tare,
        // giving a net of 20 again. Execute returns an object, so the result is compared with a
        // boxed true.
        Assert.Equal(true, tare.Execute(null));
        Assert.Equal(0f, ScaleDevice.GetNet("A").fValue);
        Assert.Equal(true, tare.Execute(null));
        Assert.Equal(20f, ScaleDevice.GetNet("A").fValue);
        ScaleManager.ScaleManager.Current = "B";
        // Zero on B, whose load is 0.00, leaves a gross of 0.
        new ScaleManager.Command.Zero().Execute(null);
        Assert.Equal(0f, ScaleDevice.GetGross("B").fValue);
    }

    [Fact]
    public void SemiAutomaticRange_StepsFromRangeOneBackToAutomatic()
    {
        ScaleManager.ScaleManager.Init();
        ScaleManager.ScaleManager.Current = "A";
        // A starts in range "1"; one SemiAutomaticRange command steps it to "0".
        Assert.Equal("1", CbWeightViewer.Scale.GetCurrentWr("A"));
        Assert.Equal(true, new ScaleManager.Command.SemiAutomaticRange().Execute(null));
        Assert.Equal("0", CbWeightViewer.Scale.GetCurrentWr("A"));
    }

    [Fact]
    public void ChangeUM_SwitchesTheCurrentScaleToItsSecondUnitAndBack()
    {
        ScaleManager.ScaleManager.Init();
        ScaleManager.ScaleManager.Current = "A";
        var command = new ScaleManager.Command.ChangeUM();
        // Toggles A between kg and the SecUnit lb from the state file.
        Assert.Equal(true, command.Execute(null));
        Assert.Equal("lb", ScaleDevice.GetMeasureUnit("A"));
        Assert.Equal(true, command.Execute(null));
        Assert.Equal("kg", ScaleDevice.GetMeasureUnit("A"));
    }

    [Fact]
    public void SettingsScreen_SavesTheScaleSwitchingTurnedOff()
    {
        // Snapshot of the open forms, so the editor's form is the last one not in it; Last throws
        // if the editor opened none.
        var before = System.Windows.Forms.Application.OpenForms.Cast<System.Windows.Forms.Form>().ToList();
        ScaleCfgEditor.Show();
        var f = System.Windows.Forms.Application.OpenForms.Cast<System.Windows.Forms.Form>().Last(o => !before.Contains(o));
        // Single throws unless exactly one switch exists; it starts checked, is cleared, and the
        // button named DMFORMuiButtonSaveClose saves it as SelectionScale = false.
        Assert.True(All(f).OfType<AdvUIControls.AdvUISwitchButton>().Single().Checked);
        All(f).OfType<AdvUIControls.AdvUISwitchButton>().Single().Checked = false;
        All(f).OfType<Renvaren.UIElements.UIButton>().First(b => b.Name == "DMFORMuiButtonSaveClose").PerformClick();
        Assert.Equal(false, ScaleCfgDbManager.ScaleCfgDbMgr.Configuration.SelectionScale);
    }

    /// <summary>
    /// Depth-first walk yielding the root, then its WinForms Controls plus the items of any
    /// enumerable property named Children, so UIElements inside host controls are reached too.
    /// </summary>
    static System.Collections.Generic.IEnumerable<object> All(object root)
    {
        var children = root is System.Windows.Forms.Control ? ((System.Windows.Forms.Control)root).Controls.Cast<object>() : Enumerable.Empty<object>();
        var prop = root.GetType().GetProperties().FirstOrDefault(p => p.Name == "Children");
        if (prop != null && prop.GetValue(root, null) is System.Collections.IEnumerable) children = children.Concat(((System.Collections.IEnumerable)prop.GetValue(root, null)).Cast<object>());
        return new[] { root }.Concat(children.SelectMany(All));
    }

    public void Dispose()
    {
        // The connection is closed before its folder is deleted, and the process has exited before
        // the state file it reads is removed.
        DispatcherManager.Instance.GetConnection("appconfig").CloseConnection();
        framework.Kill();
        framework.WaitForExit();
        Directory.Delete(folder, true);
        File.Delete(state);
    }
}
