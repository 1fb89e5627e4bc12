using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Threading;
using AdvUIControls;
using DAC.Configuration;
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

    /// <summary>Stores the slot's settings and lets the plugin reload them, as the host does around its configuration screen.</summary>
    void Configure(int slot, string scale, string weight, string output, bool restart = true)
    {
        new ConfigDACRepository().Update(new ConfigDAC { Slot = slot, Enabled = true, Scale = scale, WeightType = weight, OutputType = output });
        if (!restart) return;
        plugin.Stop();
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
        foreach (int slot in new[] { 1, 2 })
            new ConfigDACRepository().Update(new ConfigDAC { Slot = slot, Enabled = false, Scale = "", WeightType = "NET", OutputType = "CURRENT" });
        DAC.Manager.CurrentScale = null;
        Thread.Sleep(700);   // the output threads end at their next turn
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

    /// <summary>The output keeps running while the scale is read beside it (the framework stand-in rewrites its state at each write).</summary>
    [Fact]
    public void Output_KeepsRunning_WhileTheScaleIsReadBesideIt()
    {
        Configure(1, "A", "NET", "CURRENT");
        Assert.Equal("12000 uA", Output(100, "12000 uA"));
        int failed = 0;
        for (DateTime end = DateTime.Now.AddSeconds(5); DateTime.Now < end; )
            try { CbScale.ScaleDevice.GetGross("A"); }
            catch (Exception) { failed++; }
        Assert.Equal(0, failed);
    }

    [Fact]
    public void ListForm_ShowsTheSlotsWithACard_FormSavesTheSlotSettings()
    {
        using (var list = new DACListForm())
        {
            list.Show();
            Assert.Equal(new[] { 1 }, ((IEnumerable)Find<AdvUIListView>(list).Single().DataSource).Cast<ConfigDAC>().Select(c => c.Slot));
        }
        new ConfigDACRepository().Update(new ConfigDAC { Slot = 1, Enabled = false, Scale = "", WeightType = "NET", OutputType = "CURRENT" });
        using (var form = new DACForm())
        {
            form.Init(1);
            form.Show();
            Find<AdvUISwitchButton>(form).Single().Checked = true;
            Find<AccessLvl.AdvUIButton>(form).Single(b => b.Name == "btnSave").PerformClick();
            Assert.False(form.Visible);
        }
        Assert.True(new ConfigDACRepository().SelectBySlot(1).Enabled);
    }

    [Fact]
    public void Form_WhoseSaveFails_StaysOpen()
    {
        using (var form = new DACForm())
        {
            form.Init(1);
            Sql("ALTER TABLE ConfigDAC RENAME TO ConfigDAC_");   // the save fails: its table is not there
            int ticks = 0;
            var timer = new System.Windows.Forms.Timer { Interval = 200 };
            timer.Tick += (s, e) =>
            {
                if (ticks++ == 0) Find<AccessLvl.AdvUIButton>(form).Single(b => b.Name == "btnSave").PerformClick();
                else { timer.Stop(); form.Close(); }
            };
            timer.Start();
            try { Assert.Equal(System.Windows.Forms.DialogResult.Cancel, form.ShowDialog()); }
            finally { timer.Dispose(); Sql("ALTER TABLE ConfigDAC_ RENAME TO ConfigDAC"); }
        }
    }

    static void Sql(string text)
    {
        using (var command = EntityBase.CreateCommand(null)) { command.CommandText = text; command.ExecuteNonQuery(); }
    }

    /// <summary>Every T below root, through WinForms controls and Renvaren element children.</summary>
    static IEnumerable<T> Find<T>(object root)
    {
        var children = root is System.Windows.Forms.Control ? ((System.Windows.Forms.Control)root).Controls.Cast<object>() : Enumerable.Empty<object>();
        var prop = root.GetType().GetProperties().FirstOrDefault(p => p.Name == "Children");
        if (prop != null && prop.GetValue(root, null) is IEnumerable) children = children.Concat(((IEnumerable)prop.GetValue(root, null)).Cast<object>());
        return (root is T ? new[] { (T)root } : new T[0]).Concat(children.SelectMany(Find<T>));
    }
}
