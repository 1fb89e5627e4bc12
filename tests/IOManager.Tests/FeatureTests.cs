/*
 * Drives the I/O manager's input and output features end to end against the shared Devices
 * fixture. Each test writes configuration rows through Devices.Init, changes the simulated inputs
 * or scale load with SetInputs, and polls the resulting scale values, events or output states. All
 * tests share one fixture, so each restores the inputs, clears tare and unhooks its event handlers
 * in finally blocks. That way the next test starts from the same state. The last test instead
 * drives a list form and its editor through Ui callbacks.
 */
using System;
using System.Threading;
using CbScale;
using IO_Manager.Input;
using IO_Manager.Input.AutoTare.Configuration;
using IO_Manager.Input.FirstWeighing;
using IO_Manager.Input.FirstWeighingOp.Configuration;
using IO_Manager.Input.RequestTx;
using IO_Manager.Input.RequestTx.Configuration;
using IO_Manager.Input.ResetTare.Configuration;
using IO_Manager.Input.ResetWeight.Configuration;
using IO_Manager.Input.SetScale;
using IO_Manager.Input.SetScale.Configuration;
using System.Linq;
using System.Windows.Forms;
using IO_Manager.Output.DeviceReady;
using IO_Manager.Output.DeviceReady.Configuration;
using IO_Manager.Output.ScaleDosing;
using IO_Manager.Output.ScaleDosing.Configuration;
using IO_Manager.Output.ScaleWorking;
using IO_Manager.Output.ScaleWorking.Configuration;
using IO_Manager.Output.TareInScale;
using IO_Manager.Output.TareInScale.Configuration;
using ManagedFramework.Device.IO;
using Xunit;

/// <summary>
/// Binds this class to the single Devices instance shared by the "Devices" collection; xUnit runs
/// that collection's tests one after another.
/// </summary>
[Collection("Devices")]
public class FeatureTests
{
    readonly Devices devices;
    public FeatureTests(Devices devices) { this.devices = devices; }

    /// <summary>
    /// Polls every 100 ms for at most 50 tries, about five seconds, then evaluates the condition
    /// once more so a change right at the end is still seen.
    /// </summary>
    static bool Wait(Func<bool> condition)
    {
        for (int i = 0; i < 50 && !condition(); i++)
            Thread.Sleep(100);
        return condition();
    }

    [Fact]
    public void InputFeatures_EachActsWhenItsInputGoesOn()
    {
        // Input 3: auto tare (toggle) and scale selection of A; input 4: reset tare of A, zero of B,
        // transmission request and first weighing.
        devices.Init((c, cmd) =>
        {
            // Each manager creates its table with the shared transaction command, and Insert adds
            // its row through the same command. Inputs 3 and 4 each drive several features at
            // once.
            InputAutoTareCfgDbManager.InputAutoTareCfgDbMgr.Init(c, cmd);
            InputAutoTareCfgDbManager.InputAutoTareCfgDbMgr.Insert(new InputAutoTareCfg { Instance = "t", InputNumber = "3", ScaleAlias = "A" }, cmd);
            InputSetScaleCfgDbManager.InputSetScaleCfgDbMgr.Init(c, cmd);
            InputSetScaleCfgDbManager.InputSetScaleCfgDbMgr.Insert(new InputSetScaleCfg { Instance = "s", InputNumber = "3", ScaleAlias = "A" }, cmd);
            InputResetTareCfgDbManager.InputResetTareCfgDbMgr.Init(c, cmd);
            InputResetTareCfgDbManager.InputResetTareCfgDbMgr.Insert(new InputResetTareCfg { Instance = "r", InputNumber = "4", ScaleAlias = "A" }, cmd);
            InputResetWeightCfgDbManager.InputResetWeightCfgDbMgr.Init(c, cmd);
            InputResetWeightCfgDbManager.InputResetWeightCfgDbMgr.Insert(new InputResetWeightCfg { Instance = "z", InputNumber = "4", ScaleAlias = "B" }, cmd);
            // These two managers get only Init; their input number is set afterwards through
            // Configuration and Update, outside the transaction.
            InputTxCfgDbManager.InputTxCfgDbMgr.Init(c, cmd);
            InputFirstWeighingCfgDbManager.InputFirstWeighingCfgDbMgr.Init(c, cmd);
        });
        InputTxCfg tx = InputTxCfgDbManager.InputTxCfgDbMgr.Configuration;
        tx.InputNumber = "4";
        InputTxCfgDbManager.InputTxCfgDbMgr.Update(tx);
        InputFirstWeighingCfg first = InputFirstWeighingCfgDbManager.InputFirstWeighingCfgDbMgr.Configuration;
        first.InputNumber = "4";
        InputFirstWeighingCfgDbManager.InputFirstWeighingCfgDbMgr.Update(first);
        string selected = null;
        bool txAsked = false, firstAsked = false;
        InputSetScaleManager.SelectScaleventHandler select = s => selected = s;
        EventHandler txHandler = (s, e) => txAsked = true, firstHandler = (s, e) => firstAsked = true;
        InputSetScaleManager.SelectScaleActivate += select;
        InputTxManager.InputTxStatusChanged += txHandler;
        InputFirstWeighingManager.InputFirstWeighingStatusChanged += firstHandler;
        // Started only after the configuration and all three handlers are in place.
        InputManager.Init();
        try
        {
            // First rising edge on input 3: auto tare takes A's 20 kg load as tare, so net reads
            // 0, and scale selection reports A.
            devices.SetInputs("0", "0", "1", "0");
            Assert.True(Wait(() => ScaleDevice.GetNet("A").fValue == 0f && selected == "A"));
            // Input 3 must drop to 0 first so the next 1 is a new edge; the second edge toggles
            // auto tare off and net returns to 20.
            devices.SetInputs("0", "0", "0", "0");
            devices.SetInputs("0", "0", "1", "0");
            Assert.True(Wait(() => ScaleDevice.GetNet("A").fValue == 20f));
            devices.SetInputs("0", "0", "0", "0");
            // A third edge toggles auto tare on again, giving net 0.
            devices.SetInputs("0", "0", "1", "0");
            Assert.True(Wait(() => ScaleDevice.GetNet("A").fValue == 0f));
            // Input 4 on: resetting A's tare brings net back to 20, and zeroing B brings its 0.50
            // kg gross to 0. Transmission and first weighing raise their events.
            devices.SetInputs("0", "0", "0", "1");
            Assert.True(Wait(() => ScaleDevice.GetNet("A").fValue == 20f && ScaleDevice.GetGross("B").fValue == 0f && txAsked && firstAsked));
        }
        finally
        {
            InputSetScaleManager.SelectScaleActivate -= select;
            InputTxManager.InputTxStatusChanged -= txHandler;
            InputFirstWeighingManager.InputFirstWeighingStatusChanged -= firstHandler;
            // Clears the inputs and A's tare whatever the outcome, so other tests see the
            // fixture's starting state.
            devices.SetInputs("0", "0");
            ScaleDevice.ClearTare("A");
        }
    }

    [Fact]
    public void OutputFeatures_DeviceReady_TareInScale_ScaleWorking_Dosing()
    {
        devices.Init((c, cmd) =>
        {
            OutputDeviceReadyCfgDbManager.OutputDeviceReadyCfgDbMgr.Init(c, cmd);
            OutputDeviceReadyCfgDbManager.OutputDeviceReadyCfgDbMgr.Insert(new OutputDeviceReadyCfg { Instance = "d", OutputNumber = "1" }, cmd);
            OutputTareInScaleCfgDbManager.OutputTareInScaleCfgDbMgr.Init(c, cmd);
            OutputTareInScaleCfgDbManager.OutputTareInScaleCfgDbMgr.Insert(new OutputTareInScaleCfg { Instance = "t", OutputNumber = "2", ScaleAlias = "A" }, cmd);
            OutputScaleWorkingCfgDbManager.OutputScaleWorkingCfgDbMgr.Init(c, cmd);
            OutputScaleWorkingCfgDbManager.OutputScaleWorkingCfgDbMgr.Insert(new OutputScaleWorkingCfg { Instance = "w", OutputNumber = "3" }, cmd);
            OutputScaleDosingCfgDbManager.OutputScaleDosingCfgDbMgr.Init(c, cmd);
            OutputScaleDosingCfgDbManager.OutputScaleDosingCfgDbMgr.Insert(new OutputScaleDosingCfg
                { Instance = "dose", ScaleAlias = "A", OutputWorkNumber = "4", OutputSlowNumber = "5", OutputFastNumber = "6", SlowPercentage = 20 }, cmd);
        });
        // Signal sets output 1 at once, so it is asserted without Wait.
        OutputDeviceReadyManager.Signal();
        Assert.True(IOManager.GetOutput("1"));
        OutputDeviceReadyManager.Reset();
        Assert.False(IOManager.GetOutput("1"));

        OutputScaleWorkingManager.CurrentScale = "A";
        OutputTareInScaleManager.Start();
        OutputScaleWorkingManager.Start();
        try
        {
            // With no tare on A, output 3 comes on while output 2 stays off; autotare on A then
            // turns output 2 on.
            Assert.True(Wait(() => IOManager.GetOutput("3") && !IOManager.GetOutput("2")));
            ScaleDevice.Autotare("A");
            Assert.True(Wait(() => IOManager.GetOutput("2")));
        }
        finally
        {
            OutputTareInScaleManager.Stop();
            OutputScaleWorkingManager.Stop();
            ScaleDevice.ClearTare("A");
        }
        // Stopping both managers turns both of their outputs off again.
        Assert.False(IOManager.GetOutput("2") || IOManager.GetOutput("3"));

        // Dosing to 50 kg (tolerance 0.5): fast feed up to 80 % of the target, then slow, then off.
        Assert.False(OutputScaleDosingManager.StartDosing("none", 50, 0.5m));
        Assert.True(OutputScaleDosingManager.StartDosing("dose", 50, 0.5m));
        try
        {
            // At the fixture's 20 kg load, the work output 4 and the fast output 6 are on and the
            // slow output 5 is off.
            Assert.True(Wait(() => IOManager.GetOutput("4") && IOManager.GetOutput("6") && !IOManager.GetOutput("5")));
            // 45 kg is past the 40 kg switch point (80 % of 50, since SlowPercentage is 20), so
            // slow replaces fast.
            devices.SetInputs("0", "0", loadA: "45.00");
            Assert.True(Wait(() => IOManager.GetOutput("5") && !IOManager.GetOutput("6")));
            // 49.60 kg is 0.40 below the 50 kg target, inside the 0.5 tolerance, so every dosing
            // output turns off.
            devices.SetInputs("0", "0", loadA: "49.60");
            Assert.True(Wait(() => !IOManager.GetOutput("4") && !IOManager.GetOutput("5") && !IOManager.GetOutput("6")));
        }
        finally
        {
            // Stops dosing and restores the 20 kg load even when an assertion above failed.
            OutputScaleDosingManager.StopDosing("dose");
            devices.SetInputs("0", "0");
        }
    }

    [Fact]
    public void ZeroInputList_AddsARowThroughItsEditor()
    {
        // Only the table is created here; the row itself comes from the editor.
        devices.Init((c, cmd) => InputResetWeightCfgDbManager.InputResetWeightCfgDbMgr.Init(c, cmd));
        // DoEvents handles queued window messages before the click. First throws if the form has
        // no button with that name.
        Action<Form, string> press = (f, name) => { Application.DoEvents(); Ui.Find<Renvaren.UIElements.UIButton>(f).First(b => b.Name == name).PerformClick(); };
        // Both callbacks are registered before Show opens the list; the inner one fills the editor
        // that the Add button opens.
        Ui.OnNextForm(f =>
        {
            Ui.OnNextForm(e =>
            {
                var boxes = Ui.Find<AdvUIControls.AdvUITextBox>(e).ToList();
                // The boxes are filled in order with the instance name, the input number and the
                // scale alias, matching the assertion below.
                boxes[0].Text = "list"; boxes[1].Text = "2"; boxes[2].Text = "B";
                press(e, "DMFORMuiButtonSaveClose");
            });
            press(f, "TableCMDuiButtonNextCmd");
            press(f, "TCuiButtonAdd");
            press(f, "TableCMDuiButtonClose");
            press(f, "TableCMDuiButtonClose");
        });
        InputResetWeightCfgList.Show();
        Ui.Reset();
        var row = InputResetWeightCfgDbManager.InputResetWeightCfgDbMgr.Repository.Select("WHERE Instance = 'list'");
        // The row is deleted before the assertion so it is gone even if the assertion fails.
        InputResetWeightCfgDbManager.InputResetWeightCfgDbMgr.Delete(new System.Collections.Generic.List<InputResetWeightCfg> { row });
        Assert.Equal("2 B", row.InputNumber + " " + row.ScaleAlias);
    }
}
