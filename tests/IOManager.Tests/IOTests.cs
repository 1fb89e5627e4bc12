/*
 * Checks the tare and weighing inputs, the weighing-end and selected-scale outputs, and the
 * weighing-enabled check. That check combines a local input with a remote terminal's answer. Tests
 * share the Devices fixture, write their rows through Devices.Init and restore inputs and tare
 * afterwards. The remote-terminal tests run a loopback TCP server that answers each read with one
 * line holding 0 or 1.
 */
using System;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;
using IO_Manager.Input;
using IO_Manager.Input.SetTare.Configuration;
using IO_Manager.Input.Weighing;
using IO_Manager.Input.WeighingEnabled;
using IO_Manager.Input.WeighingEnabled.Configuration;
using IO_Manager.Input.WeighingOp.Configuration;
using IO_Manager.Output.ScaleSelected;
using IO_Manager.Output.ScaleSelected.Configuration;
using IO_Manager.Output.WeighingEnd;
using IO_Manager.Output.WeighingEnd.Configuration;
using ManagedFramework.Device.IO;
using Xunit;

[Collection("Devices")]
public class IOTests
{
    readonly Devices devices;
    public IOTests(Devices devices) { this.devices = devices; }

    /// <summary>
    /// Polls every 100 ms for at most 50 tries, then checks once more and returns that result.
    /// </summary>
    static bool Wait(Func<bool> condition)
    {
        for (int i = 0; i < 50 && !condition(); i++)
            Thread.Sleep(100);
        return condition();
    }

    [Fact]
    public void SetTareInput_TaresItsScale_AndWeighingInput_RaisesItsEvent()
    {
        devices.Init((c, cmd) =>
        {
            InputSetTareCfgDbManager.InputSetTareCfgDbMgr.Init(c, cmd);
            InputSetTareCfgDbManager.InputSetTareCfgDbMgr.Insert(new InputSetTareCfg { Instance = "t", InputNumber = "1", ScaleAlias = "A" }, cmd);
            InputWeighingCfgDbManager.InputWeighingCfgDbMgr.Init(c, cmd);
        });
        // The weighing input has one configuration object, so its input number is set by updating
        // it rather than by inserting a row.
        InputWeighingCfg weighing = InputWeighingCfgDbManager.InputWeighingCfgDbMgr.Configuration;
        weighing.InputNumber = "2";
        InputWeighingCfgDbManager.InputWeighingCfgDbMgr.Update(weighing);
        bool weighingAsked = false;
        EventHandler asked = (s, e) => weighingAsked = true;
        InputWeighingManager.InputWeighingStatusChanged += asked;
        InputManager.Init();
        try
        {
            // Both inputs rise together: input 1 tares A at its 20 kg load, so net becomes 0, and
            // input 2 raises the weighing event.
            devices.SetInputs("1", "1");
            Assert.True(Wait(() => CbScale.ScaleDevice.GetNet("A").fValue == 0f));
            Assert.True(Wait(() => weighingAsked));
        }
        finally
        {
            InputWeighingManager.InputWeighingStatusChanged -= asked;
            // Restores the inputs and A's tare for the tests that follow, whether or not the
            // assertions passed.
            devices.SetInputs("0", "0");
            CbScale.ScaleDevice.ClearTare("A");
        }
    }

    [Fact]
    public void Outputs_WeighingEndPulse_AndSelectedScale()
    {
        devices.Init((c, cmd) =>
        {
            WeighingEndCfgDbManager.WeighingEndCfgDbMgr.Init(c, cmd);
            OutputScaleSelectedCfgDbManager.OutputScaleSelectedCfgDbMgr.Init(c, cmd);
            OutputScaleSelectedCfgDbManager.OutputScaleSelectedCfgDbMgr.Insert(new OutputScaleSelectedCfg { Instance = "a", OutputNumber = "4", ScaleAlias = "A" }, cmd);
            OutputScaleSelectedCfgDbManager.OutputScaleSelectedCfgDbMgr.Insert(new OutputScaleSelectedCfg { Instance = "b", OutputNumber = "5", ScaleAlias = "B" }, cmd);
        });
        // No output chosen yet: no pulse.
        Assert.False(WeighingEndManager.Signal());
        WeighingEndCfg end = WeighingEndCfgDbManager.WeighingEndCfgDbMgr.Configuration;
        end.OutputNumber = "6";
        // With a one-second activation, output 6 is on right after Signal and is off again within
        // Wait's five seconds.
        end.ActivationTimeSec = 1;
        WeighingEndCfgDbManager.WeighingEndCfgDbMgr.Update(end);
        Assert.True(WeighingEndManager.Signal());
        Assert.True(IOManager.GetOutput("6"));
        Assert.True(Wait(() => !IOManager.GetOutput("6")));

        // Selecting A turns on its output 4 and leaves B's output 5 off.
        OutputScaleSelectedManager.Signal("A");
        Assert.True(IOManager.GetOutput("4"));
        Assert.False(IOManager.GetOutput("5"));
    }

    [Fact]
    public void WeighingEnabled_FollowsTheLocalInputAndTheRemoteTerminal()
    {
        // Port 0 yields a free loopback port, which is given to the remote row below.
        var terminal = new TcpListener(IPAddress.Loopback, 0);
        terminal.Start();
        // The server thread reads this variable at each reply, so changing it changes what the
        // next query gets.
        string answer = "1";
        new Thread(() =>
        {
            try
            {
                using (TcpClient client = terminal.AcceptTcpClient())
                {
                    var buffer = new byte[64];
                    // The remote terminal answers "TI<n>" with the state of its input.
                    while (client.GetStream().Read(buffer, 0, buffer.Length) > 0)
                        client.GetStream().Write(Encoding.ASCII.GetBytes(answer + "\r\n"), 0, answer.Length + 2);
                }
            }
            catch (Exception) { }
        }) { IsBackground = true }.Start();
        devices.Init((c, cmd) =>
        {
            InputEnableWeighingCfgDbManager.InputEnableWeighingCfgDbMgr.Init(c, cmd);
            // The local row ties A to input 2; the remote row ties B to input 3 and to the
            // terminal above.
            InputEnableWeighingCfgDbManager.InputEnableWeighingCfgDbMgr.Insert(new InputEnableWeighingCfg { Instance = "local", InputNumber = "2", ScaleAlias = "A", RemotePhotocellEnable = false }, cmd);
            InputEnableWeighingCfgDbManager.InputEnableWeighingCfgDbMgr.Insert(new InputEnableWeighingCfg
            {
                Instance = "remote", InputNumber = "3", ScaleAlias = "B", RemotePhotocellEnable = true,
                RemoteTerminalIp = "127.0.0.1", RemoteTerminalPort = ((IPEndPoint)terminal.LocalEndpoint).Port
            }, cmd);
        });
        InputWeighingEnableManager.StartRemoteConnections();
        try
        {
            // A is enabled while input 2 is 0 and disabled once it is 1.
            Assert.True(InputWeighingEnableManager.WeighingEnabled("A"));
            devices.SetInputs("0", "1");
            Assert.True(Wait(() => !InputWeighingEnableManager.WeighingEnabled("A")));
            // While the terminal answers 1, B is not enabled. After the answer becomes 0 the check
            // passes with no Wait, so it relies on WeighingEnabled asking the terminal at the time
            // of the call.
            Assert.False(InputWeighingEnableManager.WeighingEnabled("B"));
            answer = "0";
            Assert.True(InputWeighingEnableManager.WeighingEnabled("B"));
            // C has no row and counts as enabled.
            Assert.True(InputWeighingEnableManager.WeighingEnabled("C"));
        }
        finally
        {
            InputWeighingEnableManager.StopRemoteConnections();
            terminal.Stop();
            devices.SetInputs("0", "0");
        }
    }

    /// <summary>A remote terminal that was down when the connections started is asked again once it is up.</summary>
    [Fact]
    public void WeighingEnabled_AsksARemoteTerminalAgainOnceItIsUp()
    {
        // Takes a free port and releases it at once, so nothing listens there when the connections
        // start.
        var probe = new TcpListener(IPAddress.Loopback, 0);
        probe.Start();
        int port = ((IPEndPoint)probe.LocalEndpoint).Port;
        probe.Stop();
        devices.Init((c, cmd) =>
        {
            InputEnableWeighingCfgDbManager.InputEnableWeighingCfgDbMgr.Init(c, cmd);
            InputEnableWeighingCfgDbManager.InputEnableWeighingCfgDbMgr.Insert(new InputEnableWeighingCfg
                { Instance = "late", InputNumber = "3", ScaleAlias = "D", RemotePhotocellEnable = true, RemoteTerminalIp = "127.0.0.1", RemoteTerminalPort = port }, cmd);
        });
        InputWeighingEnableManager.StartRemoteConnections();
        var terminal = new TcpListener(IPAddress.Loopback, port);
        try
        {
            // With nothing listening on the port, D is not enabled.
            Assert.False(InputWeighingEnableManager.WeighingEnabled("D"));
            terminal.Start();
            new Thread(() =>
            {
                try
                {
                    using (TcpClient client = terminal.AcceptTcpClient())
                        while (client.GetStream().Read(new byte[64], 0, 64) > 0)
                            client.GetStream().Write(Encoding.ASCII.GetBytes("0\r\n"), 0, 3);
                }
                catch (Exception) { }
            }) { IsBackground = true }.Start();
            // No Wait here: the call itself has to reach the now-listening terminal, which answers
            // 0.
            Assert.True(InputWeighingEnableManager.WeighingEnabled("D"));
        }
        finally
        {
            // Remote connections are stopped before the terminal, so the manager is not left
            // reading from a closed server.
            InputWeighingEnableManager.StopRemoteConnections();
            terminal.Stop();
        }
    }
}
