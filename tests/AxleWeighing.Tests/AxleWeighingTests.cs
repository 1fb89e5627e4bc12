using System;
using System.Data;
using System.IO;
using System.Linq;
using AxleWeighing;
using AxleWeighing.AxlesArchive;
using DBLib;
using ManagedFramework.ConfigurationSystem;
using ManagedFramework.Device.Printer;
using Xunit;

/// <summary>
/// Axle weighing on the native framework stand-in: its axle plugin's instance 1 on scale A (weighing type
/// val_Always, shipped in its configuration), whose last vehicle is the Axles1.* lines of the state file,
/// and its printer Printer1; the axles archive in a SQLite database, as 018 opens it.
/// </summary>
public class AxleWeighingTests : IClassFixture<Devices>
{
    /// <summary>
    /// Two axles for instance 1, and only the second is flagged OVERLOAD with a true last field,
    /// which the tests read back as error "*" and condition "OS"; the total is 1200 + 1300 = 2500
    /// kg.
    /// </summary>
    const string Vehicle = "Axles1.Event=LOAD\nAxles1.Direction=Forward\nAxles1.Axle1=1200 kg,OK,12,false\nAxles1.Axle2=1300 kg,OVERLOAD,14,true\n";
    readonly Devices devices;
    /// <summary>
    /// Static so the start work happens once per run; a non-null value means it has already been
    /// done.
    /// </summary>
    static DispatcherConnection archive;

    public AxleWeighingTests(Devices devices)
    {
        this.devices = devices;
        if (archive != null)
            return;
        // As ManagedFramework's start reads the native configuration, sets its printers and layouts up,
        // and 018 opens its database.
        ManagedFramework.Plugin.List.Instance.Add(new ManagedFramework.Plugin.Plugin { Name = "AxleWeighing", Assembly = typeof(AxleManager).Assembly });   // as its manifest registers it
        PrinterService.Instance.Start();
        // LoadLocalUMF is non-public, so reflection calls it on the singleton to read the
        // configuration as the framework's start would.
        typeof(ConfigurationManager).GetMethod("LoadLocalUMF", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).Invoke(ConfigurationManager.Instance, null);
        PrinterService.Instance.CreatePrinterDevice("Printer1", new ManagedFramework.Device.Printer.NativePrinter.NativePrinterDriver("Printer", "Printer1"));
        System.IO.Directory.CreateDirectory(Path.EnvironmentInfo.Instance.CustomPrintLayoutFolder);
        LayoutManager.Instance.LoadPrintLayouts();
        string db = System.IO.Path.Combine(System.IO.Path.GetTempPath(), "axles-tests");
        // Removing the old file gives every run an empty archive; File.Delete does nothing when
        // the file is absent.
        File.Delete(db);
        archive = DispatcherManager.Instance.AddConnection("axles", ConnectionTypeEnum.LOCAL_SQLITE, db, true, false);
        // Init runs in a transaction committed at once, so its work is stored before any test uses
        // the archive.
        IDbCommand command = archive.BeginTransaction();
        AxlesDbManager.Manager.Init(archive, command);
        archive.Commit(true, command);
    }

    [Fact]
    public void Commands_ReachTheAxlePlugin_PollingKeepsTheLastVehicleOfTheScale()
    {
        File.AppendAllText(devices.State, Vehicle);
        AxleManager.Instance.Start("A");
        Assert.Contains("Axles1.Running=1", File.ReadAllText(devices.State));
        AxleManager.Instance.AxleDataPolling(AxleManager.Instance.GetData("A"));
        Assert.Equal(2, AxleManager.Instance.GetAxlesNumber("A"));
        var data = AxleManager.Instance.GetAxlesData("A");
        Assert.Equal(new[] { "1300 kg", "*", "14", "OS" }, new[] { data["AxleWeight2"], data["AxleError2"], data["AxleSpeed2"], data["AxleCondition2"] });
        // A third axle key exists but holds "", so readers of the map get an empty value rather
        // than a missing key.
        Assert.Equal(new[] { "2500 kg", "Forward", "" }, new[] { data["TotalAxles"], data["Direction"], data["AxleWeight3"] });
        // The vehicle ends: the plugin has no data, and the last vehicle stays.
        AxleManager.Instance.VehicleEnd("A");
        // Polling with no vehicle must leave the stored vehicle in place, so the axle count stays
        // 2.
        AxleManager.Instance.AxleDataPolling(AxleManager.Instance.GetData("A"));
        Assert.Equal(2, AxleManager.Instance.GetAxlesNumber("A"));
    }

    [Fact]
    public void Polling_KeepsOnlyTheDirectionOfTheWeighingType_UnknownScaleSendsNothing()
    {
        // The vehicle becomes an unloading one going Backward, so only the unload request reports
        // it.
        File.AppendAllText(devices.State, Vehicle.Replace("=LOAD", "=UNLOAD").Replace("Forward", "Backward"));
        Assert.Null(AxleManager.Instance.GetData("B"));
        Assert.Contains("<Event Value=\"NO_DATA\" />", AxleManager.Instance.GetLoadData("A"));
        // With val_InputScale the poll stores nothing; the finally block puts back val_Always,
        // because later tests share this configuration.
        ConfigurationManager.Instance.SetParameter("GestioneAssi", "1", "param_WeighingType", "val_InputScale");
        try
        {
            // Clears any earlier vehicle so that the null check below shows this poll stored
            // nothing.
            AxleManager.Instance.DeleteAxles("A");
            AxleManager.Instance.AxleDataPolling(AxleManager.Instance.GetUnloadData("A"));
            Assert.Null(AxleManager.Instance.GetVehicleData("A"));
        }
        finally
        {
            ConfigurationManager.Instance.SetParameter("GestioneAssi", "1", "param_WeighingType", "val_Always");
        }
        AxleManager.Instance.AxleDataPolling(AxleManager.Instance.GetUnloadData("A"));
        Assert.Equal("Backward", AxleManager.Instance.GetVehicleData("A").Direction);
    }

    [Fact]
    public void Polling_NoReplyEndsWithoutAVehicle()
    {
        // Scale B has no axle plugin instance, so its data request has no reply.
        var poll = System.Threading.Tasks.Task.Run(() => AxleManager.Instance.AxleDataPolling(AxleManager.Instance.GetData("B")));
        Assert.True(poll.Wait(5000));
        Assert.Null(AxleManager.Instance.GetVehicleData("B"));
    }

    [Fact]
    public void Archive_StoresTheVehicle_ReadsItBackById_PrintsIt()
    {
        File.AppendAllText(devices.State, Vehicle);
        var vehicle = new AxleWeighing.AxleWeighing(AxleManager.Instance.GetData("A"));
        IDbCommand command = archive.BeginTransaction();
        Assert.True(AxlesDbManager.Manager.Insert(vehicle, command));
        // Read inside the same transaction to get the Id of the row just inserted.
        int? id = AxlesDbManager.Manager.Repository.GetLastId(command);
        archive.Commit(true, command);
        var data = AxleManager.Instance.GetAxlesData(id);
        Assert.Equal(new[] { "1200 kg", "", "OS", "2500 kg" }, new[] { data["AxleWeight1"], data["AxleCondition1"], data["AxleCondition2"], data["TotalAxles"] });
        Assert.False(AxlesDbManager.Manager.Insert(null, command));

        string paper = "/FlashDisk/Public/NativeFramework/Printer.Printer1.txt";
        File.Delete(paper);
        Assert.Equal(1, AxlesDbManager.Manager.Print(AxlesDbManager.Manager.Repository.Select("WHERE Id = " + id), null));
        Assert.Contains("Axle 2 1300 kg\nForward\n", File.ReadAllText(paper));
        File.Delete(paper);
    }

    [Fact]
    public void WithoutKey40_NothingStarts_RemoteAXAnswersUnknown()
    {
        // Without key 40 Init does not register the service, so StartAxle and Enabled both answer
        // false.
        AxleManager.Instance.Init();   // not a DAC8 terminal: the service is not even registered
        Assert.DoesNotContain(ManagedFramework.KeyManager.KeyManager.Instance.ServiceList, s => s.Name == "GestioneAssi");
        Assert.False(AxleManager.Instance.StartAxle());
        Assert.False(AxleManager.Instance.Enabled("A"));
        // GetAxles is created through reflection with nonPublic set, since the test cannot name
        // the type; with no key its answer is "??".
        var ax = (TransmissionManager.ExtensionPoint.ICommand)Activator.CreateInstance(typeof(AxleManager).Assembly.GetType("AxleWeighing.RemoteCommands.GetAxles"), true);
        Assert.Equal("??", ax.Process("", "A", "", null));
    }
}
