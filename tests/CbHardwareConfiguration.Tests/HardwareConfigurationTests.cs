using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Net.Sockets;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using CbHardwareConfiguration;
using DorteTor.Path;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// The port list comes from the native framework stand-in on 127.0.0.1:5001 (the _COMn.txt files of
/// its Config folder); each test adds its own port COM9 (and COM10) there and removes it again.
/// </summary>
public class HardwareConfigurationTests : IDisposable
{
    static readonly string Folder = AppDomain.CurrentDomain.BaseDirectory;
    /// <summary>
    /// The framework path is resolved from the test output directory, two levels up.
    /// </summary>
    static readonly string FrameworkExe = System.IO.Path.Combine(Folder, "../../FlashDisk/Public/NativeFramework/Framework.exe");
    static readonly string Config = EnvironmentInfo.Instance.UMFConfigFolder;
    /// <summary>
    /// Holds every port file a test writes; Dispose deletes each one, so ports added mid-test such
    /// as COM8 and COM10 are removed too.
    /// </summary>
    readonly List<string> made = new List<string>();
    /// <summary>
    /// Set only when StartFramework launched the process itself; it stays null when another
    /// framework already answered, so Dispose kills only a process this test started.
    /// </summary>
    Process framework;

    public HardwareConfigurationTests()
    {
        // xUnit builds a new instance per test, so every test starts with COM9 at 19200 baud, 7
        // bits, even parity, 1 stop bit and Description=NULL.
        Port("COM9", "Baud=19200;\r\nStop=1;\r\nParity=Even;\r\nBits=7;\r\nHandshake=None;\r\nProtocol=232;\r\nSupportedProtocols=5;\r\nEnabled=True;\r\nDescription=NULL;\r\n");
    }

    void Port(string name, string text)
    {
        // Gives a path such as Config\_COM9.txt, the file the framework lists as port COM9.
        string file = Config + "\\_" + name + ".txt";
        File.WriteAllText(file, text);
        made.Add(file);
    }

    void StartFramework()
    {
        if (Listening()) return;   // one already serves the same Config folder
        // Output is redirected and drained by BeginOutputReadLine, so the child cannot stall on a
        // full output pipe.
        framework = Process.Start(new ProcessStartInfo("mono", "\"" + FrameworkExe + "\"") { UseShellExecute = false, RedirectStandardOutput = true });
        framework.BeginOutputReadLine();
        // Polls up to 100 times at 100 ms, about 10 seconds; if the port never opens, the test
        // goes on and its asserts fail.
        for (int i = 0; i < 100 && !Listening(); i++)
            Thread.Sleep(100);
    }

    static bool Listening()
    {
        // A connection that succeeds and is closed at once counts as the framework being up; a
        // refused connection raises SocketException.
        try { using (new TcpClient("127.0.0.1", 5001)) return true; }
        catch (SocketException) { return false; }
    }

    static object Call(object target, string method, params object[] args)
    {
        // Finds public or non-public instance methods; an unknown name yields null and Invoke then
        // throws.
        return target.GetType().GetMethod(method, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public).Invoke(target, args);
    }

    static T Field<T>(object target, string name)
    {
        // Only non-public instance fields are searched.
        return (T)target.GetType().GetField(name, BindingFlags.Instance | BindingFlags.NonPublic).GetValue(target);
    }

    public void Dispose()
    {
        // The command link is closed before the framework is killed.
        CbCommunication.LocalCommandManager.Close();
        if (framework != null) { framework.Kill(); framework.WaitForExit(); }
        made.ForEach(File.Delete);
    }

    [Fact]
    public void GetCOMList_ListsTheFrameworksPorts_SortedByTheirNumber()
    {
        Port("COM10", "Baud=9600;\r\n");
        StartFramework();
        // The framework's own ports come first, and numeric order puts COM10 after COM9, where a
        // plain string sort would put it before COM2.
        Assert.Equal(new[] { "COM1", "COM2", "COM3", "COM4", "COM9", "COM10" }, Command.GetCOMList());
    }

    [Fact]
    public void GetCOMList_WithoutTheFramework_IsEmpty()
    {
        // Passes without asserting while any framework is still listening, since the list cannot
        // be empty then.
        if (Listening()) return;
        Assert.Empty(Command.GetCOMList());
    }

    [Fact]
    public void GetCOMConfiguration_ReadsThePortsFile_OrDefaultsWithoutOne()
    {
        // Read straight from the port file; no framework is started.
        COMConfiguration com9 = Command.GetCOMConfiguration("COM9");
        Assert.Equal("19200-7-E-1   Handshake: None", com9.ParametersString);
        Assert.Equal(new[] { "232", "485" }, com9.SupportedList);
        Assert.Equal("Protocol: RS232", com9.ProtocolString);
        // Description=NULL is shown as free.
        Assert.Equal("free", com9.DescriptionString);
        // A port without a file gives an object with null Baud and an empty protocol string, while
        // an empty name gives null.
        COMConfiguration none = Command.GetCOMConfiguration("COM77");
        Assert.Null(none.Baud);
        Assert.Equal("", none.ProtocolString);
        Assert.Null(Command.GetCOMConfiguration(""));
    }

    [Fact]
    public void SetAndResetCOMConfiguration_ReserveAndReleaseThePort()
    {
        StartFramework();
        int changed = 0;
        EventHandler count = (s, e) => changed++;
        // Counts the change events of the set and reset calls below; the handler is removed in
        // finally because the event belongs to the Command type.
        Command.COMConfigurationChanged += count;
        try
        {
            // Reserving the port disables it and stores the given name as its description.
            Command.SetCOMConfiguration("COM9", "Scale B");
            COMConfiguration com9 = Command.GetCOMConfiguration("COM9");
            Assert.False(com9.Enabled);
            Assert.Equal("Scale B", com9.DescriptionString);
            Assert.Equal("19200-7-E-1-None", com9.ShortParametersString);
            // made[0] is COM9's file; the set rewrites it but keeps the SupportedProtocols line.
            Assert.Contains("SupportedProtocols=5;", File.ReadAllText(made[0]));
            Command.ResetCOMConfiguration("COM9");
            Assert.True(Command.GetCOMConfiguration("COM9").Enabled);
            Assert.Equal("free", Command.GetCOMConfiguration("COM9").DescriptionString);
            // An unchanged port is neither written nor reloaded.
            Command.ResetCOMConfiguration("COM9");
            // One event comes from the set and one from the first reset.
            Assert.Equal(2, changed);
        }
        finally { Command.COMConfigurationChanged -= count; }
    }

    [Fact]
    public void SetNativeLogPath_WritesLogcfg()
    {
        string file = Config + "\\logcfg.txt";
        // Keeps any existing logcfg.txt text so finally can restore it, or delete the file if the
        // test created it.
        string before = File.Exists(file) ? File.ReadAllText(file) : null;
        try
        {
            Command.SetNativeLogPath("\\FlashDisk\\Log");
            Assert.Equal("\\FlashDisk\\Log", File.ReadAllText(file));
        }
        finally
        {
            if (before == null) File.Delete(file); else File.WriteAllText(file, before);
        }
    }

    [Fact]
    public void COMListForm_ListsThePorts_AndWarnsWithoutCOM8()
    {
        StartFramework();
        using (var form = new COMConfigurationListForm())
        {
            form.Init();
            form.Show();
            Application.DoEvents();
            var list = (List<COMConfiguration>)Field<DorteTor.AdvUIControls.AdvUIListView>(form, "pLstComponent").DataSource;
            // Index 4 because the framework's four ports COM1 to COM4 come before COM9.
            Assert.Equal("COM9", list[4].Name);
            var grid = Field<Renvaren.UIElements.UIGridPanel>(form, "uiGridPanel1");
            // Row 1 holds the warning shown while no COM8 exists; adding COM8's file and calling
            // Init again hides it.
            Assert.True(grid.Rows[1].Visible);
            Port("COM8", "Baud=9600;\r\n");
            form.Init();
            Assert.False(grid.Rows[1].Visible);
            // The close handler is invoked directly; the form passes whether it ends up disposed
            // or hidden.
            Call(form, "pBtnClose_Click", null, null);
            Assert.True(form.IsDisposed || !form.Visible);
        }
    }

    [Fact]
    public void COMConfigurationForm_SavesTheChosenValues()
    {
        StartFramework();
        using (var form = new COMConfigurationForm())
        {
            form.Init("COM9");
            form.Show();
            Application.DoEvents();
            Field<DorteTor.AdvUIControls.AdvUIComboBox>(form, "pCmbBaud").SelectedValue = "38400";
            Field<DorteTor.AdvUIControls.AdvUIComboBox>(form, "pCmbProtocol").SelectedValue = "485";
            Call(form, "pBtnSave_Click", null, null);
        }
        // Only baud and protocol were changed, so bits, parity, stop bit and handshake keep COM9's
        // file values.
        COMConfiguration com9 = Command.GetCOMConfiguration("COM9");
        Assert.Equal("38400-7-E-1   Handshake: None", com9.ParametersString);
        Assert.Equal("RS485", com9.ShortProtocolString);
    }

    [Fact]
    public void COMComboBox_SelectsAPortByName_AndAddsAnUnknownOne()
    {
        StartFramework();
        var combo = new AdvUICOMComboBox();
        var changes = new List<string>();
        combo.PropertyChanged += (s, e) => changes.Add(e.PropertyName);
        combo.SelectedCOM = "COM9";
        Assert.Equal("COM9", ((COMConfiguration)combo.SelectedItem).Name);
        combo.SelectedCOM = "COM55";
        Assert.Equal("COM55", combo.SelectedCOM);
        // The five listed ports plus COM55, which selecting by name added to the data source.
        Assert.Equal(6, combo.DataSource.Count);
        // Each assignment raises one PropertyChanged for SelectedCOM.
        Assert.Equal(new[] { "SelectedCOM", "SelectedCOM" }, changes);
        combo.Dispose();
    }

    [Fact]
    public void Program_StartsTheNativeFramework_ThenShowsThePortList()
    {
        // Only runs when nothing listens yet, so the framework that answers afterwards must be the
        // one the program started.
        if (Listening()) return;   // another framework already serves the port: nothing to start
        var app = Process.Start(new ProcessStartInfo("mono", "\"" + System.IO.Path.Combine(Folder, "CbHardwareConfiguration.exe") + "\"") { UseShellExecute = false });
        try
        {
            // Waits up to 150 × 100 ms, about 15 seconds.
            for (int i = 0; i < 150 && !Listening(); i++)
                Thread.Sleep(100);
            Assert.True(Listening());
        }
        finally
        {
            // The framework the program started is its child.
            foreach (string stat in Directory.GetDirectories("/proc").Where(d => File.Exists(d + "/stat")).Select(d => { try { return File.ReadAllText(d + "/stat"); } catch (IOException) { return ""; } }))
                if (stat.Split(')').Last().Split(' ').ElementAtOrDefault(2) == app.Id.ToString())
                    Process.GetProcessById(int.Parse(stat.Split(' ')[0])).Kill();
            // The program is killed after the children found above; in each /proc stat text, the
            // third field after the last ')' is the parent id, so command names with spaces cannot
            // shift fields, and a stat file that vanished reads as empty and matches nothing.
            if (!app.HasExited) app.Kill();
        }
    }
}
