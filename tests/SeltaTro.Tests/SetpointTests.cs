/*
 * Drives the running SeltaTro plugin through the shared Selta fixture. Each test writes rows into
 * the Setpoints or Ports tables, restarts the application so it runs with them, then changes the
 * scale load or the device's inputs and watches variable changes, or taps the admin Setpoints page
 * through Finger and Selta's dialog hooks. The network traffic-light tests set up a loopback
 * TcpListener as the light, point a Ports row and the TrafficLight settings at it, and read the
 * red and green strings it receives. Dispose empties both tables, turns the light mode back to 0
 * and restarts, so the next test in the collection starts without them.
 */
using System;
using System.Collections.Generic;
using System.Net;
using System.Net.Sockets;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using SeltaTro.Forms;
using SeltaTro.Garvevo;
using SeltaTro.Template.Application;
using SeltaTro.Template.Code;
using SeltaTro.Utility;
using Xunit;

/// <summary>Weight setpoints that run their sequences, and the traffic light on a network port.</summary>
[Collection("Selta")]
public class SetpointTests : IDisposable
{
    readonly Selta selta;
    /// <summary>
    /// Each entry is "name=value" for one variable change since this instance was built. The
    /// handler adds from whatever thread raises the event and the test reads from its own thread,
    /// so every access takes the lock.
    /// </summary>
    readonly List<string> changes = new List<string>();
    /// <summary>
    /// The delegate is kept in a field so that Dispose removes the same instance. Otherwise
    /// handlers from earlier tests would stay on the static event.
    /// </summary>
    readonly ZendaliaApplication.VariableDelegate changed;

    public SetpointTests(Selta selta)
    {
        this.selta = selta;
        selta.Reset();
        changed = (n, v) => { lock (changes) changes.Add(n + "=" + v); };
        ZendaliaApplication.OnVariableChanged += changed;
    }

    public void Dispose()
    {
        ZendaliaApplication.OnVariableChanged -= changed;
        // The handler is removed first, so the restart below records nothing into a finished
        // test's list.
        ZendaliaApplication.Session.ExecSQL("DELETE FROM [Setpoints]");
        ZendaliaApplication.Session.ExecSQL("DELETE FROM [Ports]");
        LocalSettings.WriteInt("TrafficLight", "Mode", 0);
        Restart();
    }

    void Restart()
    {
        // Both calls run synchronously on the UI thread through Ui. The tests insert their rows
        // before calling this, so the application that starts again runs with them.
        selta.Ui(() => { ZendaliaApplication.StopApplicatiion(); ZendaliaApplication.StartApplication("SELTATRO TEST"); });
    }

    bool Seen(string change) { lock (changes) return changes.Contains(change); }

    /// <summary>Opens I/O / Setpoints (left open) and gives its page and its grid.</summary>
    DataGrid OpenSetpoints(out Form page)
    {
        Form shown = null;
        // The first modal window that is not a prompt is taken as the page. Returning null leaves
        // it open for the taps that follow.
        selta.OnDialog = f => { if (shown == null) shown = f; return null; };
        AdminPageItem item = AdminDialog.RegisteredPanels.Find(i => i.GroupName == "I/O" && i.Caption == "Setpoints");
        // The callback is queued with BeginInvoke from inside Ui, so Ui returns at once. The page
        // is modal and would otherwise hold the invoke until it closed.
        selta.Ui(() => selta.Host.BeginInvoke((Action)(() => item.DoCallback())));
        Selta.WaitFor(() => shown != null && shown.Visible);
        // New windows open stepped down and right of the last: this one goes back on screen.
        selta.Ui(() => shown.Location = System.Drawing.Point.Empty);
        // The pause gives the page time to move before taps are sent at screen points worked out
        // from it.
        System.Threading.Thread.Sleep(500);
        page = shown;
        // The grid is reached through the page's private editor field and that field's private
        // dataGrid1.
        return (DataGrid)Selta.Field(Selta.Field(page, "editor"), "dataGrid1");
    }

    /// <summary>The screen point of the grid's cell, or with row -1 of that column's header.</summary>
    System.Drawing.Point Cell(DataGrid grid, int row, int column)
    {
        System.Drawing.Point p = System.Drawing.Point.Empty;
        selta.Ui(() =>
        {
            // With row -1, Math.Max takes row 0's bounds and the point is 8 px above its top, on
            // the header. For any other row the point is the cell's vertical middle, always 10 px
            // in from the left. For example, with row 0 at top 20 and height 16, row -1 gives y 12
            // and row 0 gives y 28.
            System.Drawing.Rectangle r = grid.GetCellBounds(Math.Max(row, 0), column);
            p = grid.PointToScreen(new System.Drawing.Point(r.Left + 10, row < 0 ? r.Top - 8 : r.Top + r.Height / 2));
        });
        return p;
    }

    System.Drawing.Point Centre(Form page, string box)
    {
        System.Drawing.Point p = System.Drawing.Point.Empty;
        // The control is found by name among the editor's private fields. Its centre is turned
        // into screen coordinates for Finger.
        selta.Ui(() => { Control c = (Control)Selta.Field(Selta.Field(page, "editor"), box); p = c.PointToScreen(new System.Drawing.Point(c.Width / 2, c.Height / 2)); });
        return p;
    }

    [Fact]
    public void SetpointList_SortedByNumber_DeletesTheRowChosen()
    {
        // Stored as 2, then 1: the header tap shows 1 first.
        foreach (int number in new[] { 2, 1 })
            ZendaliaApplication.Session.ExecSQL("INSERT INTO [Setpoints] ([Oid],[Number],[Mode],[Scale],[RemoteCommand],[IsActive]) VALUES (@Param1,@Param2,@Param3,@Param4,@Param5,@Param6)",
                Guid.NewGuid(), number, 0, "A", 0, false);
        Form page;
        DataGrid grid = OpenSetpoints(out page);
        // Tapping the first column's header sorts by Number, so row 0 becomes number 1 even though
        // number 2 was stored first.
        Finger.Tap(Cell(grid, -1, 0));
        Finger.Tap(Cell(grid, 0, 0));
        // The prompt's choice is written into its private button field as "Yes", and the prompt is
        // closed with OK.
        selta.Answer = dialog => { typeof(SeltaTro.Template.Forms.frmDialog).GetField("button", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).SetValue(dialog, "Yes"); return DialogResult.OK; };
        Finger.Tap(Centre(page, "imageBox2"));
        System.Data.DataTable left = null;
        // The last table read is kept in left, so the asserts check the result that ended the
        // wait.
        Selta.WaitFor(() => (left = ZendaliaApplication.Session.GetRecords("SELECT [Number] FROM [Setpoints]")).Rows.Count < 2, 10);
        // OpenSetpoints left the page open; cancelling it ends the page's modal loop.
        selta.OnDialog = f => DialogResult.Cancel;
        Selta.WaitFor(() => !page.Visible);
        Assert.Empty(selta.Errors);
        Assert.Equal(1, left.Rows.Count);
        // Only number 2 remains, which shows that the row deleted was the one shown first, not the
        // one stored first.
        Assert.Equal(2, Convert.ToInt32(left.Rows[0]["Number"]));
    }

    [Fact]
    public void SetpointEditor_OpensOnARowWithoutRemoteCommand()
    {
        // RemoteCommand is left out of the insert, so the row's column stays NULL.
        ZendaliaApplication.Session.ExecSQL("INSERT INTO [Setpoints] ([Oid],[Number],[Mode],[Scale],[IsActive]) VALUES (@Param1,@Param2,@Param3,@Param4,@Param5)",
            Guid.NewGuid(), 1, 0, "A", false);
        Form page;
        DataGrid grid = OpenSetpoints(out page);
        Finger.Tap(Cell(grid, 0, 0));
        string command = null;
        selta.OnDialog = f =>
        {
            // The Setpoints page itself stays open. Any other modal window is taken as the editor,
            // its btnCommand text is read and the editor is cancelled.
            if (f == page) return null;
            command = ((Control)Selta.Field(Selta.Field(f, "editor"), "btnCommand")).Text;
            return DialogResult.Cancel;
        };
        Finger.Tap(Centre(page, "imageBox4"));
        // The wait also ends as soon as an error dialog is recorded.
        Selta.WaitFor(() => command != null || selta.Errors.Count > 0, 10);
        selta.OnDialog = f => DialogResult.Cancel;
        Selta.WaitFor(() => !page.Visible);
        Assert.Empty(selta.Errors);
        // A NULL remote command is shown as "None", and no error dialog was raised on the way.
        Assert.Equal("None", command);
    }

    [Fact]
    public void WeightSetpoint_RunsItsSequencesOnAndOff()
    {
        // The scale is empty when the application restarts, so the 20 kg loaded afterwards is a
        // crossing the setpoint sees.
        selta.Devices.Load("0");
        Guid on = selta.Sequence("SP ON", new object[] { Actions.SetVar, "ON", "SP" });
        Guid off = selta.Sequence("SP OFF", new object[] { Actions.SetVar, "OFF", "SP" });
        // Number 0: the row's state only, no output; active from 15 kg, inactive under 5 kg.
        ZendaliaApplication.Session.ExecSQL("INSERT INTO [Setpoints] ([Oid],[Number],[Mode],[ActiveOn],[InactiveOn],[ActiveMacro],[InactiveMacro],[ActiveDelay],[InactiveDelay],[Weight1],[Weight3],[Scale],[IsActive]) VALUES (@Param1,@Param2,@Param3,@Param4,@Param5,@Param6,@Param7,@Param8,@Param9,@Param10,@Param11,@Param12,@Param13)",
            Guid.NewGuid(), 0, 1, 3, 4, on, off, 0, 0, 15.0, 5.0, "A", false);
        Restart();
        selta.Devices.Load("20.00");
        // 20 kg is at or above the 15 kg Weight1, so the ActiveMacro sets SP to ON.
        Selta.WaitFor(() => Seen("SP=ON"), 10);
        Assert.True(Seen("SP=ON"));
        Assert.False(Seen("SP=OFF"));
        selta.Devices.Load("10.00");
        // 10 kg is below 15 but above the 5 kg Weight3, so the row must stay active. The two
        // seconds leave room for an early OFF to show up.
        System.Threading.Thread.Sleep(2000);
        Assert.False(Seen("SP=OFF"));
        selta.Devices.Load("0");
        // 0 kg is below 5 kg, so the InactiveMacro sets SP to OFF.
        Selta.WaitFor(() => Seen("SP=OFF"), 10);
        Assert.True(Seen("SP=OFF"));
    }

    [Fact]
    public void InputSetpoint_RunsItsSequencesOnTheInputsEdges()
    {
        Guid on = selta.Sequence("EYE ON", new object[] { Actions.SetVar, "BLOCKED", "EYE" });
        Guid off = selta.Sequence("EYE OFF", new object[] { Actions.SetVar, "CLEAR", "EYE" });
        // Mode 0: input 2 of the device (a photo-eye), no remote command.
        ZendaliaApplication.Session.ExecSQL("INSERT INTO [Setpoints] ([Oid],[Number],[Mode],[ActiveMacro],[InactiveMacro],[Scale],[RemoteCommand],[IsActive]) VALUES (@Param1,@Param2,@Param3,@Param4,@Param5,@Param6,@Param7,@Param8)",
            Guid.NewGuid(), 2, 0, on, off, "A", 0, false);
        Restart();
        // A line appended to the device state file raises input 2. The rising edge runs the row's
        // ActiveMacro, which sets EYE to BLOCKED.
        System.IO.File.AppendAllText(selta.Devices.State, "Input2=1\n");
        Selta.WaitFor(() => Seen("EYE=BLOCKED"), 10);
        Assert.True(Seen("EYE=BLOCKED"));
        selta.Devices.Load("20.00");
        // Input 2 going back to 0 is the falling edge, which runs the InactiveMacro.
        System.IO.File.AppendAllText(selta.Devices.State, "Input2=0\n");
        Selta.WaitFor(() => Seen("EYE=CLEAR"), 10);
        Assert.True(Seen("EYE=CLEAR"));
    }

    [Fact]
    public void NetworkTrafficLight_GetsTheRedAndGreenStrings()
    {
        // Port 0 lets the system choose a free port, which is read back from LocalEndpoint for the
        // Ports row.
        TcpListener light = new TcpListener(IPAddress.Loopback, 0);
        light.Start();
        try
        {
            Guid port = Guid.NewGuid();
            ZendaliaApplication.Session.ExecSQL("INSERT INTO [Ports] ([Oid],[Port],[Host],[Mode],[Baud],[DataBits],[Parity],[Ignore]) VALUES (@Param1,@Param2,@Param3,@Param4,@Param5,@Param6,@Param7,@Param8)",
                port, ((IPEndPoint)light.LocalEndpoint).Port, "127.0.0.1", 1, 8, 0, 0, true);
            LocalSettings.WriteInt("TrafficLight", "Mode", 1);
            // The TrafficLight Port setting holds the Ports row's Oid as text, which links the
            // light to that row.
            LocalSettings.WriteString("TrafficLight", "Port", port.ToString());
            LocalSettings.WriteString("A", "RED", "R1");
            LocalSettings.WriteString("A", "GREEN", "G1");
            // An empty scale: the scale view's own light latch (red from the threshold up) stays out.
            selta.Devices.Load("0");
            Restart();
            // WaitFor returns on timeout without failing, so a light that never turns green is
            // caught by the asserts further down.
            Selta.WaitFor(() => ScaleManager.LightState == SeltaTro.Controls.TrafficLight.LightState.Green, 5);
            // SequenceName stores the two steps and returns the name, so the red step runs first
            // and then the green step.
            ZendaliaApplication.ExecuteSequence(selta.SequenceName("LIGHTS", new object[] { Actions.RedLight }, new object[] { Actions.GreenLight }));
            StringBuilder text = new StringBuilder();
            // The listener's Pending is passed as the condition, so the wait lasts until the
            // application connects, or at most 5 s.
            Selta.WaitFor(light.Pending, 5);
            using (TcpClient c = light.AcceptTcpClient())
            {
                byte[] buffer = new byte[64];
                // Reading stops after 100 characters, once green has arrived twice in a row, when
                // no data comes within the 5 s poll (5,000,000 µs), or when the stream closes and
                // Read returns 0.
                while (text.Length < 100 && !text.ToString().Contains("G1G1") && c.Client.Poll(5000000, SelectMode.SelectRead))
                {
                    int n = c.GetStream().Read(buffer, 0, buffer.Length);
                    if (n <= 0) break;
                    text.Append(Encoding.ASCII.GetString(buffer, 0, n));
                }
                // Red stops the repeated green string while the light is still connected.
                selta.Ui(() => ScaleManager.LightState = SeltaTro.Controls.TrafficLight.LightState.Red);
            }
            // The red step's string comes first and green then repeats at least twice.
            Assert.StartsWith("R1", text.ToString());
            Assert.Contains("G1G1", text.ToString());
        }
        finally
        {
            light.Stop();
        }
    }

    /// <summary>The network light's port row and settings, then a restart with an empty scale: the light goes green.</summary>
    TcpListener GreenNetworkLight()
    {
        // The caller owns the started listener. It has not accepted the application's connection
        // yet and must be stopped by the caller.
        TcpListener light = new TcpListener(IPAddress.Loopback, 0);
        light.Start();
        Guid port = Guid.NewGuid();
        ZendaliaApplication.Session.ExecSQL("INSERT INTO [Ports] ([Oid],[Port],[Host],[Mode],[Baud],[DataBits],[Parity],[Ignore]) VALUES (@Param1,@Param2,@Param3,@Param4,@Param5,@Param6,@Param7,@Param8)",
            port, ((IPEndPoint)light.LocalEndpoint).Port, "127.0.0.1", 1, 8, 0, 0, true);
        LocalSettings.WriteInt("TrafficLight", "Mode", 1);
        LocalSettings.WriteString("TrafficLight", "Port", port.ToString());
        LocalSettings.WriteString("A", "RED", "R1");
        LocalSettings.WriteString("A", "GREEN", "G1");
        selta.Devices.Load("0");
        Restart();
        // As in the test above, a timeout here does not fail; the caller's asserts do.
        Selta.WaitFor(() => ScaleManager.LightState == SeltaTro.Controls.TrafficLight.LightState.Green, 5);
        return light;
    }

    /// <summary>Green, red and green again: the green string still goes once a tick (500 ms), not once for each green.</summary>
    [Fact]
    public void NetworkTrafficLight_GreenAgainSendsItsStringOnceATick()
    {
        TcpListener light = GreenNetworkLight();
        try
        {
            Selta.WaitFor(light.Pending, 5);
            using (TcpClient c = light.AcceptTcpClient())
            {
                // Each pass sets red then green on the UI thread, so green is set twice within a
                // moment.
                for (int i = 0; i < 2; i++)
                {
                    selta.Ui(() => ScaleManager.LightState = SeltaTro.Controls.TrafficLight.LightState.Red);
                    selta.Ui(() => ScaleManager.LightState = SeltaTro.Controls.TrafficLight.LightState.Green);
                }
                System.Threading.Thread.Sleep(500);
                while (c.Available > 0) c.GetStream().ReadByte();
                System.Threading.Thread.Sleep(2000);
                // The buffer is sized to the bytes already waiting. Read may return fewer, so only
                // n bytes are decoded.
                byte[] buffer = new byte[c.Available];
                int n = c.GetStream().Read(buffer, 0, buffer.Length);
                selta.Ui(() => ScaleManager.LightState = SeltaTro.Controls.TrafficLight.LightState.Red);
                // Splitting on "G1" gives one more piece than there are matches. At one string per
                // 500 ms tick the 2 s window holds about 4; the range 2 to 6 leaves room for
                // timing, while a separate repeat for each of the two greens would double the
                // count.
                int greens = Encoding.ASCII.GetString(buffer, 0, n).Split(new[] { "G1" }, StringSplitOptions.None).Length - 1;
                Assert.InRange(greens, 2, 6);
            }
        }
        finally
        {
            light.Stop();
        }
    }

    /// <summary>The light goes away while green: the operator is told once, and no error escapes the screen's timer.</summary>
    [Fact]
    public void NetworkTrafficLight_LostWhileGreenIsReportedOnce()
    {
        TcpListener light = GreenNetworkLight();
        List<string> messages = new List<string>();
        // Every prompt's private messageText is recorded under a lock, and the prompt is closed
        // with OK.
        selta.Answer = f => { lock (messages) messages.Add(((Control)Selta.Field(f, "messageText")).Text); return DialogResult.OK; };
        try
        {
            Selta.WaitFor(light.Pending, 5);
            // Closing the accepted connection and stopping the listener loses the light and also
            // refuses any reconnect.
            light.AcceptTcpClient().Close();
            light.Stop();
            Selta.WaitFor(() => { lock (messages) return messages.Count > 0; }, 5);
            // After the first message, 1.5 s more gives a second report time to appear before
            // Single is checked.
            System.Threading.Thread.Sleep(1500);
            lock (messages) Assert.Single(messages);
            bool failed = true;
            // The open forms are checked on the UI thread. A ThreadExceptionDialog among them
            // means an exception escaped a handler on that thread.
            selta.Ui(() => failed = Application.OpenForms.Cast<Form>().Any(f => f is ThreadExceptionDialog));
            Assert.False(failed);
        }
        finally
        {
            light.Stop();
            // These static flags outlive the application restart in Dispose, so they are cleared
            // here for the tests that follow.
            ScaleManager.ConnectionError = false;
            ScaleManager.PortConfigErrorConfirmed = false;
        }
    }
}
