/*
 * Runs the axle-weigher plugin under a shared Selta host and checks the application variables and
 * label texts it sets as weights are fed through Devices.Load. Axles records every variable change
 * as name=value and adds two sequences that copy the axle count into CAPTURED and the gross weight
 * into TICKET, so tests can wait on those changes. The collection fixture keeps one host for all
 * tests. The test constructor sets automatic mode, zeroes the count, loads 0 and waits until the
 * control is no longer waiting for a clear scale, emptying the change log before and after.
 */
using System;
using System.Collections.Generic;
using System.Reflection;
using AxleWeigher;
using System.Windows.Forms;
using SeltaTro;
using SeltaTro.Controls;
using SeltaTro.Forms;
using SeltaTro.Template.Application;
using SeltaTro.Template.Code;
using SeltaTro.Utility;
using Xunit;

/// <summary>
/// The axle weigher as ManagedFramework starts it (AxleWeigher.StartPlugin): application
/// "AXLE WEIGHING" with its two sequences, one-second settle and final times, threshold 5 kg.
/// </summary>
public class Axles : Selta
{
    /// <summary>
    /// Changes arrive from the variable-change event, so the readers here lock the list.
    /// </summary>
    public readonly List<string> Changes = new List<string>();

    public Axles() : base(typeof(frmMain).Assembly.GetType("AxleWeigher.StartPlugin"), "AxleWeigher.config", "AXLE WEIGHING")
    {
        // The weigher starts at 0, an empty scale.
        Devices.Load("0");
        ZendaliaApplication.OnVariableChanged += (name, value) => { lock (Changes) Changes.Add(name + "=" + value); };
        // Each capture copies the count, the completed ticket copies the total (variables are
        // cleared before every sequence, so the test follows their changes).
        Sequence("AXLE CAPTURED", new object[] { Actions.MathAdd, null, "CAPTURED", "AXLE_COUNT", "0" });
        Sequence("COMPLETE TICKET", new object[] { Actions.MathAdd, null, "TICKET", "GROSS_WEIGHT", "0" });
    }

    protected override void Setup()
    {
        LocalSettings.WriteInt("Settle", "AxleWeigher", 1);
        LocalSettings.WriteInt("Final", "AxleWeigher", 1);
    }

    /// <summary>
    /// The plugin's control is the host's first child.
    /// </summary>
    public AxleWeighControl Control { get { return (AxleWeighControl)Host.Controls[0]; } }

    /// <summary>
    /// Used as the assert message: every recorded change plus the host's errors.
    /// </summary>
    public string Log { get { lock (Changes) return string.Join(", ", Changes) + " / errors: " + string.Join(", ", Errors); } }

    public bool Has(string change) { lock (Changes) return Changes.Contains(change); }

    public override void Dispose()
    {
        // Taken before base.Dispose, while the host still holds the control.
        AxleWeighControl control = Control;
        base.Dispose();
        // Stop (on the form's close) ends the polling thread; IsStarted is cleared here too.
        typeof(AxleWeighControl).GetField("IsStarted", BindingFlags.NonPublic | BindingFlags.Instance).SetValue(control, false);
    }
}

[CollectionDefinition("Axles")]
public class AxlesCollection : ICollectionFixture<Axles> { }

[Collection("Axles")]
public class AxleTests
{
    readonly Axles axles;

    public AxleTests(Axles axles)
    {
        this.axles = axles;
        // Cleared twice: first to drop changes from earlier tests, then to drop those caused by
        // this reset.
        lock (axles.Changes) axles.Changes.Clear();
        ZendaliaApplication.SetValue("AUTO_MODE", true);
        ZendaliaApplication.SetValue("AXLE_COUNT", 0);
        axles.Devices.Load("0");
        // Each test starts with the control no longer waiting for an empty scale.
        Selta.WaitFor(() => !(bool)Selta.Field(axles.Control, "WaitingForClear"));
        lock (axles.Changes) axles.Changes.Clear();
    }

    [Fact]
    public void TwoAxles_AreCapturedAndCompleteTheTicket()
    {
        // 20.00 is above the threshold, so after the settle time axle 1 is captured.
        axles.Devices.Load("20.00");
        Selta.WaitFor(() => axles.Has("CAPTURED=1"));
        Assert.True(axles.Has("CAPTURED=1"), axles.Log);
        Assert.True(axles.Has("FRONT_LABEL=AXLE 1 CAPTURED"));
        axles.Devices.Load("0");
        // The scale must read empty before the next axle counts.
        Selta.WaitFor(() => axles.Has("FRONT_LABEL=AXLE OFF SCALE"), 5);
        axles.Devices.Load("15.00");
        Selta.WaitFor(() => axles.Has("CAPTURED=2"));
        Assert.Equal(2, ZendaliaApplication.GetValue("AXLE_COUNT"));
        Assert.Equal(15.0, Convert.ToDouble(ZendaliaApplication.GetValue("AXLE2")), 2);
        // Gross weight sums the axles: 20 + 15 = 35.
        Assert.Equal(35.0, Convert.ToDouble(ZendaliaApplication.GetValue("GROSS_WEIGHT")), 2);
        axles.Devices.Load("0");
        // Leaving the scale after axle 2 completes the ticket, so TICKET receives 35 and
        // AXLE_COUNT goes back to 0.
        Selta.WaitFor(() => axles.Has("TICKET=35"));
        Assert.True(axles.Has("TICKET=35"));
        Selta.WaitFor(() => axles.Has("FRONT_LABEL=TICKET COMPLETE"), 5);
        Assert.True(axles.Has("FRONT_LABEL=TICKET COMPLETE"));
        Assert.Equal(0, ZendaliaApplication.GetValue("AXLE_COUNT"));
    }

    [Fact]
    public void Variables_SetTheAxlesAndAZeroCountResets()
    {
        ZendaliaApplication.SetValue("AXLE3", 7.5);
        // Setting AXLE3 raises AXLE_COUNT to 3, while AXLE4 stays unset.
        Assert.Equal(3, ZendaliaApplication.GetValue("AXLE_COUNT"));
        Assert.Equal(7.5, ZendaliaApplication.GetValue("AXLE3"));
        Assert.Null(ZendaliaApplication.GetValue("AXLE4"));
        ZendaliaApplication.SetValue("AXLE_COUNT", 0);
        // A zero count resets the ticket: GROSS_WEIGHT becomes 0.0 and the axle values become
        // null.
        Assert.Equal(0.0, ZendaliaApplication.GetValue("GROSS_WEIGHT"));
        Assert.Null(ZendaliaApplication.GetValue("AXLE1"));
    }

    [Fact]
    public void ManualMode_StoresNoWeight()
    {
        // With AUTO_MODE off, a stable weight only shows WAITING FOR STABILITY. The two-second
        // sleep outlasts the one-second settle, and still no capture may appear.
        ZendaliaApplication.SetValue("AUTO_MODE", false);
        axles.Devices.Load("20.00");
        Selta.WaitFor(() => axles.Has("FRONT_LABEL=WAITING FOR STABILITY"), 5);
        System.Threading.Thread.Sleep(2000);
        Assert.False(axles.Has("CAPTURED=1"));
        Assert.Equal(0, ZendaliaApplication.GetValue("AXLE_COUNT"));
    }

    [Fact]
    public void Stop_EndsThePolling()
    {
        // Worker is the polling thread; Stop must end it within two seconds, and Start restarts
        // polling for the later tests.
        var worker = (System.Threading.Thread)Selta.Field(axles.Control, "Worker");
        axles.Ui(() => axles.Control.Stop());
        Assert.True(worker.Join(2000));
        axles.Ui(() => axles.Control.Start());
    }

    [Fact]
    public void OneAxle_NeverCompletesATicket()
    {
        axles.Devices.Load("20.00");
        Selta.WaitFor(() => axles.Has("CAPTURED=1"));
        axles.Devices.Load("0");
        // After 2.5 seconds off the scale the one-second final time has passed, yet a single axle
        // produces no TICKET change.
        System.Threading.Thread.Sleep(2500);
        Assert.False(axles.Changes.Exists(c => c.StartsWith("TICKET=")));
        Assert.Equal(1, ZendaliaApplication.GetValue("AXLE_COUNT"));
    }

    [Fact]
    public void TimersPage_EditsAndSavesTheSettings()
    {
        // The timers page is registered under "Axle Weigher" for the Administrator group.
        AdminPageItem item = AdminDialog.RegisteredPanels.Find(i => i.GroupName == "Axle Weigher" && i.Caption == "Timers");
        Assert.Equal(AdminGroup.Administrator, item.Mode);
        try
        {
            axles.Ui(() =>
            {
                PopupPanel page = (PopupPanel)Activator.CreateInstance(item.PageType);
                page.Load();
                Control final = (Control)Selta.Field(page, "lblFinal");
                Assert.Equal("1", final.Text);
                // Answer supplies the keypad dialog's result: "12" typed and OK.
                axles.Answer = dialog => { ((zendalia.Panels.ucKeyboard)Selta.Field(dialog, "keyboard")).Entry = "12"; return DialogResult.OK; };
                Click(final);
                Assert.Equal("12", final.Text);
                // Cancelling the settle entry leaves it at 1.
                axles.Answer = dialog => DialogResult.Cancel;
                Click((Control)Selta.Field(page, "lblSettle"));
                page.Save();
            });
            Assert.Equal(12, LocalSettings.ReadInt("Final", "AxleWeigher", 30));
            Assert.Equal(1, LocalSettings.ReadInt("Settle", "AxleWeigher", 5));
            // Save also writes the threshold, which reads back as 5000.0.
            Assert.Equal(5000.0, LocalSettings.ReadDouble("Threshold", "AxleWeigher", 0));
        }
        finally
        {
            // Final goes back to 1 so later tests keep the short final time.
            LocalSettings.WriteInt("Final", "AxleWeigher", 1);
        }
    }

    static void Click(Control c)
    {
        // OnClick is protected, so reflection raises Click as a tap on the label would.
        typeof(Control).GetMethod("OnClick", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(c, new object[] { EventArgs.Empty });
    }

    [Fact]
    public void Manifest_NamesThePluginEntry()
    {
        string folder = "/FlashDisk/Public/ManagedFramework/Plugin/.AxleWeigher";
        // PluginManager is reached by reflection, and its Load reads the manifest from the plugin
        // folder.
        Type manager = typeof(ManagedFramework.Plugin.IPluginProcessor).Assembly.GetType("ManagedFramework.Plugin.PluginManager");
        ManagedFramework.Plugin.IPlugin plugin = (ManagedFramework.Plugin.IPlugin)manager.GetMethod("Load", new[] { typeof(string), typeof(string), typeof(bool) })
            .Invoke(manager.GetProperty("Instance").GetValue(null), new object[] { folder, "Manifest.xml", false });
        // The manifest must name AxleWeigher.StartPlugin as the processor type.
        Assert.Equal("AxleWeigher.StartPlugin", plugin.Processor.GetType().FullName);
    }
}
