using System;
using System.IO;
using System.Linq;
using System.Threading;
using DAC.DBStore.DAC_DB;
using ManagedFramework.Plugin;
using Xunit;

/// <summary>
/// The DAC plugin as ManagedFramework starts it (the processor its manifest names), on scale A of the
/// device stand-ins (capacity 60 kg) with a DAC card in slot 1 and none in slot 2; the native framework
/// stand-in keeps the value last set on each analog output (AnalogOutput100/200 in the state file).
/// </summary>
public class DACTests : IClassFixture<Devices>, IDisposable
{
    readonly Devices devices;
    readonly IPluginProcessor plugin = (IPluginProcessor)ManagedFramework.Utility.Reflection.Instance.CreateObject(typeof(DAC.Manager).Assembly, "DAC.StartPlugin");

    static DACTests() { File.Delete(EntityBase.SQLFullName.Replace('\\', '/')); }

    public DACTests(Devices devices)
    {
        this.devices = devices;
        Load("30.00");
        plugin.Start();   // creates the database with both slots disabled the first time
    }

    void Load(string load)
    {
        devices.Load(load);
        File.AppendAllText(devices.State, "Slot1=40\nSlot2=FF\n");
    }

    /// <summary>Stores the slot's settings and lets the plugin reload them, as the host's Restart and SetUp do.</summary>
    void Configure(int slot, string scale, string weight, string output, bool restart = true)
    {
        new ConfigDACRepository().Update(new ConfigDAC { Slot = slot, Enabled = true, Scale = scale, WeightType = weight, OutputType = output });
        if (!restart) return;
        plugin.Restart();
        plugin.SetUp();
    }

    string Output(int port, string expected)
    {
        string line = null;
        for (int i = 0; i < 50 && line != expected; i++, Thread.Sleep(100))
            line = File.ReadAllLines(devices.State).Where(l => l.StartsWith("AnalogOutput" + port + "=")).Select(l => l.Substring(l.IndexOf('=') + 1)).FirstOrDefault();
        return line;
    }

    public void Dispose()
    {
        plugin.Stop();
        DAC.Manager.CurrentScale = null;
    }

    [Fact]
    public void Start_DrivesTheSlotOutputFromTheNetWeight_StopWritesZero()
    {
        Assert.Equal(2, new ConfigDACRepository().Count());
        Configure(1, "A", "NET", "CURRENT");
        Assert.Equal("12000 uA", Output(100, "12000 uA"));   // (30 * 16 / 60 + 4) mA
        plugin.Stop();
        Assert.Equal("0 uA", Output(100, "0 uA"));
    }

    [Fact]
    public void Output_VoltageOfGrossOnTheSelectedScale_ZeroOnOverload_NoCardNoOutput()
    {
        DAC.Manager.CurrentScale = "A";
        CbScale.ScaleDevice.SetTare("A", "10.00");
        Configure(2, "A", "NET", "CURRENT", false);
        Configure(1, "X", "GROSS", "VOLTAGE");
        Assert.Equal("5000 mV", Output(100, "5000 mV"));   // 30 * 10 / 60 V, the tare left out
        Load("70.00");
        Assert.Equal("0 mV", Output(100, "0 mV"));
        Assert.Null(Output(200, "none"));
        CbScale.ScaleDevice.ClearTare("A");
    }
}
