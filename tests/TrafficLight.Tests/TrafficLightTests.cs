/*
 * Fixture and tests that drive the traffic-light manager of scale A against a separately started
 * native framework process and check its outputs, 4 for green and 5 for red, through IOManager.
 * The fixture writes a device state file, starts the framework and waits for its port. It then
 * starts the transmission plugin on a settings database of its own, with a remote-commands network
 * row on a free loopback port. This makes the process its own remote terminal. Each test first
 * stores one light configuration in a fresh appconfig database, then starts and stops the manager,
 * so tests rely on Stop to reset the singleton between them.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Threading;
using System.Windows.Forms;
using DBLib;
using ManagedFramework.Device.IO;
using TrafficLight;
using TrafficLight.Configuration;
using TransmissionManager.DBStore.PluginTransmissionManager;
using Xunit;

/// <summary>
/// The lights of scale A (20.00 kg on it, over its minimum weight) on outputs 4 (green) and 5 (red)
/// of the native framework stand-in, either local or through a remote I/O terminal: here this
/// terminal's own remote commands (TransmissionManager on a loopback port).
/// </summary>
public class Lights : IDisposable
{
    /// <summary>
    /// Temporary state file. The framework process finds it through DEVICE_STATE, so the variable
    /// must be set before Process.Start.
    /// </summary>
    readonly string state = System.IO.Path.GetTempFileName();
    /// <summary>
    /// Unique per fixture through the Guid. It holds the moved-aside settings database and every
    /// appconfig database, and Dispose deletes it recursively.
    /// </summary>
    public readonly string Folder = System.IO.Path.Combine(System.IO.Path.GetTempPath(), "tl-tests-" + Guid.NewGuid().ToString("N"));
    /// <summary>
    /// Backslashes are turned into slashes so the File calls below can use the name as a path on
    /// this system.
    /// </summary>
    readonly string database = EntityBase.SqlFullName.Replace('\\', '/');
    readonly Process framework;
    readonly TransmissionManager.StartPlugin transmissions = new TransmissionManager.StartPlugin();
    /// <summary>
    /// Port the OS found free during construction; both remote light configurations point at it.
    /// </summary>
    public readonly int terminalPort;

    public Lights()
    {
        // The log configuration is swapped in only long enough for LogCfgManager to read it when
        // Instance is first touched. The file already there is written back afterwards, or deleted
        // if there was none.
        string config = "/FlashDisk/Public/ManagedFramework/Config/LogCfg.xml";
        string saved = File.Exists(config) ? File.ReadAllText(config) : null;
        Directory.CreateDirectory(System.IO.Path.GetDirectoryName(config));
        File.WriteAllText(config, "<Config param_DisplayLVL=\"\" param_FileLVL=\"ERROR\" param_FilePath=\"\\FlashDisk\\Extern\\\"/>");
        Log.LogCfgManager.Instance.ToString();
        if (saved != null) File.WriteAllText(config, saved); else File.Delete(config);
        File.WriteAllText(state, "ScaleA.Load=20.00\nScaleA.Unit=kg\nScaleA.Decimals=2\nScaleA.MaxLoad=60\n");
        Environment.SetEnvironmentVariable("DEVICE_STATE", state);
        framework = Process.Start(new ProcessStartInfo("mono", "\"" + System.IO.Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "../../FlashDisk/Public/NativeFramework/Framework.exe") + "\"")
            { UseShellExecute = false, RedirectStandardOutput = true });
        framework.BeginOutputReadLine();
        // Polls up to 100 times at 100 ms, about 10 s. It goes on silently if port 5001 never
        // answers.
        for (int i = 0; i < 100 && !Listening(5001); i++)
            Thread.Sleep(100);
        // LoadLocalUMF is non-public, so it is invoked by reflection on the singleton. It needs
        // the framework to be up, hence the wait above.
        typeof(ManagedFramework.ConfigurationSystem.ConfigurationManager).GetMethod("LoadLocalUMF", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance)
            .Invoke(ManagedFramework.ConfigurationSystem.ConfigurationManager.Instance, null);
        Directory.CreateDirectory(Folder);
        // The remote terminal: remote commands on a loopback port, in a settings database of its own.
        if (File.Exists(database))
            File.Move(database, Folder + "/saved.sqlite");
        transmissions.Start();
        // Binding to port 0 makes the OS choose a free port; the listener is stopped at once so
        // the plugin can bind that port itself.
        var listener = new TcpListener(IPAddress.Loopback, 0);
        listener.Start();
        terminalPort = ((IPEndPoint)listener.LocalEndpoint).Port;
        listener.Stop();
        // The network row is written between StopPlugin and RestartPlugin plus SetUpPlugin, so the
        // restarted plugin sees it.
        TransmissionManager.StartPlugin.StopPlugin();
        NetworkObject terminal = NetworkObject.CreateDefaultInstance("terminal");
        terminal.param_Port = terminalPort;
        terminal.param_Protocol = "ComandiRemoti";
        TransmissionManager.ConfigFunctions.Instance.ConfigRepository.Network.Create(terminal);
        TransmissionManager.StartPlugin.RestartPlugin();
        TransmissionManager.StartPlugin.SetUpPlugin();
    }

    /// <summary>
    /// True only if a TCP connection opens; the client is closed at once.
    /// </summary>
    static bool Listening(int port)
    {
        try { using (new TcpClient("127.0.0.1", port)) return true; }
        catch (SocketException) { return false; }
    }

    /// <summary>
    /// The manager is stopped before the framework is killed, and the appconfig connection is
    /// closed before its files are deleted with Folder.
    /// </summary>
    public void Dispose()
    {
        TrafficLightManager.Instance.Stop();
        transmissions.Stop();
        framework.Kill();
        framework.WaitForExit();
        DispatcherManager.Instance.GetConnection("appconfig")?.CloseConnection();
        File.Delete(database);
        if (File.Exists(Folder + "/saved.sqlite"))
            File.Move(Folder + "/saved.sqlite", database);
        Directory.Delete(Folder, true);
        File.Delete(state);
    }
}

/// <summary>
/// One Lights fixture is shared by every test in this class, so the framework and plugin start
/// once.
/// </summary>
public class TrafficLightTests : IClassFixture<Lights>
{
    readonly Lights lights;
    public TrafficLightTests(Lights lights) { this.lights = lights; }

    /// <summary>
    /// Tries up to 50 times at 100 ms, about 5 s, then returns one last evaluation, so a condition
    /// met late still passes.
    /// </summary>
    static bool Wait(Func<bool> condition)
    {
        for (int i = 0; i < 50 && !condition(); i++)
            Thread.Sleep(100);
        return condition();
    }

    void Configure(TrafficLightCfg light)
    {
        // A new file name per call gives each test its own database holding just its row. Every
        // call registers the same connection name, "appconfig".
        DispatcherConnection connection = DispatcherManager.Instance.AddConnection("appconfig", ConnectionTypeEnum.LOCAL_SQLITE, lights.Folder + "/appconfig" + Guid.NewGuid().ToString("N"), true, false);
        System.Data.IDbCommand command = connection.BeginTransaction();
        TrafficLightCfgDbManager.TrafficLightCfgDbMgr.Init(connection, command);
        // Inserted inside a transaction; the row is visible to the manager only after Commit.
        TrafficLightCfgDbManager.TrafficLightCfgDbMgr.Insert(light, command);
        connection.Commit(true, command);
    }

    void RedThenGreen()
    {
        TrafficLightManager.Instance.Start();
        // After Start, red (5) must be on and green (4) off before any weighing.
        Assert.True(Wait(() => IOManager.GetOutput("5") && !IOManager.GetOutput("4")));
        // A weighing done on scale A turns the light green.
        TrafficLightManager.Instance.SetGreen("A", "20.00 kg");
        Assert.True(Wait(() => IOManager.GetOutput("4") && !IOManager.GetOutput("5")));
        TrafficLightManager.Instance.Stop();
        // Stop must turn both outputs off, which leaves a clean state for the next test.
        Assert.True(Wait(() => !IOManager.GetOutput("4") && !IOManager.GetOutput("5")));
    }

    [Fact]
    public void LocalLight_TurnsRedWithAVehicle_GreenAfterTheWeighing_OffAtStop()
    {
        Configure(new TrafficLightCfg { Instance = "local", GreenOutputNumber = "4", RedOutputNumber = "5", ScaleAlias = "A", ActivationTimeSec = 0, RemoteEnable = false, RemoteTL = false });
        RedThenGreen();
    }

    [Fact]
    public void RemoteLight_SetsTheOutputsOfTheRemoteTerminal()
    {
        // Remote outputs go to this process's own terminal port, so the checks read the same local
        // outputs 4 and 5.
        Configure(new TrafficLightCfg
        {
            Instance = "remote", GreenOutputNumber = "4", RedOutputNumber = "5", ScaleAlias = "A", ActivationTimeSec = 0,
            RemoteEnable = true, RemoteTL = false, RemoteIp = "127.0.0.1", RemotePort = lights.terminalPort
        });
        RedThenGreen();
    }

    [Fact]
    public void RemoteTrafficLight_GetsRedThenGreenFromTheDispatcherCommand()
    {
        // With RemoteTL there are no output numbers; the light is followed through the bit that TR
        // and TG set.
        Configure(new TrafficLightCfg { Instance = "tl", ScaleAlias = "A", ActivationTimeSec = 0, RemoteEnable = false, RemoteTL = true, RemoteIp = "127.0.0.1", RemotePort = lights.terminalPort });
        // The remote light is this terminal's own remote commands: TR and TG set the light bit of its current scale.
        TransmissionManager.TransmissionManager.CurrentScale = "A";
        string bit = null;
        // Keeps only the last bit received; the scale argument is ignored.
        TransmissionManager.ChangeTrafficLightBitHandler changed = (scale, b) => bit = b;
        TransmissionManager.TransmissionManager.Instance.ChangeTrafficLightBit += changed;
        try
        {
            TrafficLightManager.Instance.Start();
            // The test expects bit "2" right after Start.
            Assert.True(Wait(() => bit == "2"));
            var commands = (System.Collections.Generic.Dictionary<string, Func<Request, string, Response>>)typeof(DispatcherManager).Assembly
                .GetType("DBLib.DispatcherProcessing").GetField("ExternalCommandsLinkage", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Static).GetValue(null);
            Assert.True(commands["GreenLight"](new Request { Command = "GreenLight", Object = "{\"Weight\":\"20.00 kg\",\"Scale\":\"A\"}" }, "127.0.0.1").Status);
            Assert.True(Wait(() => bit == "1"));
        }
        finally
        {
            // Runs even when an assertion fails, so the handler and the running manager do not
            // carry over into the next test.
            TrafficLightManager.Instance.Stop();
            TransmissionManager.TransmissionManager.Instance.ChangeTrafficLightBit -= changed;
        }
    }

    [Fact]
    public void LightList_TappedLightIsModifiedThroughTheEditor()
    {
        Configure(new TrafficLightCfg { Instance = "edit", GreenOutputNumber = "4", RedOutputNumber = "5", ScaleAlias = "A", ActivationTimeSec = 0, RemoteEnable = false, RemoteTL = false });
        // DoEvents handles pending messages first, so the form's buttons are there. The first
        // UIButton with the given Name is clicked.
        Action<Form, string> press = (f, name) => { Application.DoEvents(); Ui.Find<Renvaren.UIElements.UIButton>(f).First(b => b.Name == name).PerformClick(); };
        // Registered before TrafficLightList.Show, so the callback acts on the list form that Show
        // opens.
        Ui.OnNextForm(f =>
        {
            Ui.WaitFor(() => Ui.Find<TrafficLightTemplate>(f).Any());
            Ui.Tap(Ui.Find<TrafficLightTemplate>(f).First());
            // The editor callback must be registered before Modify opens the editor. Its second
            // text box gets "30", which the final assertion reads back as ActivationTimeSec.
            Ui.OnNextForm(e => { Ui.Find<AdvUIControls.AdvUITextBox>(e).ElementAt(1).Text = "30"; press(e, "DMFORMuiButtonSaveClose"); });
            press(f, "TableCMDuiButtonNextCmd");
            press(f, "TCuiButtonModify");
            press(f, "TableCMDuiButtonClose");
            press(f, "TableCMDuiButtonClose");
        });
        TrafficLightList.Show();
        Ui.Reset();
        TrafficLightManager.Instance.Stop();
        // The edit is checked in the stored row, not in the form.
        Assert.Equal(30, TrafficLightCfgDbManager.TrafficLightCfgDbMgr.Repository.Select("WHERE Instance = 'edit'").ActivationTimeSec);
    }
}
