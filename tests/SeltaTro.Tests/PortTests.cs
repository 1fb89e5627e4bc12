/*
 * Drives the application's port, transmit, remote scale and interpreter features end to end over
 * loopback TCP. Each test writes rows into the Ports, Transmits, Scales or Interpreters tables,
 * then restarts the application so it loads them. The test then plays the other end of the link. A
 * TcpListener stands for a display or scale the application connects to, and a TcpClient feeds
 * input into a port the application listens on. The constructor empties the four tables. Dispose
 * empties them again, restarts the application and only then stops every listener kept in ends, so
 * neither configuration nor sockets carry over to the next test.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using zendalia.Panels;
using SeltaTro.Garvevo;
using SeltaTro.Template.Application;
using SeltaTro.Template.Code;
using Xunit;

/// <summary>
/// Ports, transmits, remote scales and input interpreters as the application's tables configure
/// them (the application is restarted to pick them up), over TCP on this machine.
/// </summary>
[Collection("Selta")]
public class PortTests : IDisposable
{
    readonly Selta selta;
    /// <summary>
    /// Closers for the listeners opened by Listen, run by Dispose.
    /// </summary>
    readonly List<IDisposable> ends = new List<IDisposable>();

    public PortTests(Selta selta)
    {
        this.selta = selta;
        selta.Reset();
        Clear();
    }

    public void Dispose()
    {
        Clear();
        // Restart reloads the now empty tables; the listeners are stopped only after that.
        Restart();
        foreach (IDisposable d in ends) d.Dispose();
    }

    static void Clear()
    {
        // Deletes every row, not just those of the current test. The table names are fixed, so the
        // concatenation only ever builds these four statements.
        foreach (string table in new[] { "Ports", "Scales", "Transmits", "Interpreters" })
            ZendaliaApplication.Session.ExecSQL("DELETE FROM [" + table + "]");
    }

    void Restart()
    {
        // Runs on the UI thread. Stopping and starting again under the same name is how newly
        // inserted rows take effect.
        selta.Ui(() => { ZendaliaApplication.StopApplicatiion(); ZendaliaApplication.StartApplication("SELTATRO TEST"); });
    }

    /// <summary>A Ports row: mode 1 connects to host:port, mode 2 listens on port.</summary>
    static Guid Port(int mode, int port)
    {
        // The host is always loopback, and the remaining columns get the same fixed values in
        // every test. Mode 1 connects out to the port and mode 2 listens on it.
        Guid oid = Guid.NewGuid();
        ZendaliaApplication.Session.ExecSQL("INSERT INTO [Ports] ([Oid],[Port],[Host],[Mode],[Baud],[DataBits],[Parity],[Ignore]) VALUES (@Param1,@Param2,@Param3,@Param4,@Param5,@Param6,@Param7,@Param8)",
            oid, port, "127.0.0.1", mode, 8, 0, 0, false);
        return oid;
    }

    TcpListener Listen()
    {
        // Port 0 lets the system pick a free port; tests read the chosen port from LocalEndpoint.
        TcpListener listener = new TcpListener(IPAddress.Loopback, 0);
        listener.Start();
        // Registered so that Dispose stops it; tests never stop their own listeners.
        ends.Add(new Ender(listener.Stop));
        return listener;
    }

    static int FreePort()
    {
        // Binds to a free port and releases it at once, so the application can listen on that port
        // itself.
        TcpListener l = new TcpListener(IPAddress.Loopback, 0);
        l.Start();
        int port = ((IPEndPoint)l.LocalEndpoint).Port;
        l.Stop();
        return port;
    }

    sealed class Ender : IDisposable
    {
        readonly Action end;
        public Ender(Action end) { this.end = end; }
        public void Dispose() { end(); }
    }

    [Fact]
    public void Transmit_SendsTheWeightOnItsPort()
    {
        // The listener plays the display, and the mode 1 row makes the application connect to it.
        TcpListener display = Listen();
        Guid port = Port(1, ((IPEndPoint)display.LocalEndpoint).Port);
        // A transmit named DISPLAY on that port, for scale "A"; the sequence below addresses it by
        // this name.
        ZendaliaApplication.Session.ExecSQL("INSERT INTO [Transmits] ([Oid],[Name],[Port],[Mode],[Preamble],[Postamble],[Model],[Scale]) VALUES (@Param1,@Param2,@Param3,@Param4,@Param5,@Param6,@Param7,@Param8)",
            Guid.NewGuid(), "DISPLAY", port, 0, 2, 3, 1, "A");
        Restart();
        // Each run gets a unique sequence name: "TX" plus the first six hex digits of a new GUID.
        string name = "TX" + Guid.NewGuid().ToString("N").Substring(0, 6);
        // A single SendTx step aimed at the transmit named DISPLAY.
        selta.Sequence(name, new object[] { Actions.SendTx, null, null, null, "DISPLAY" });
        ZendaliaApplication.ExecuteSequence(name);
        display.Server.ReceiveTimeout = 5000;
        using (TcpClient c = display.AcceptTcpClient())
        {
            // A read waits at most 5000 ms before throwing, so a silent application fails the test
            // instead of hanging it.
            c.ReceiveTimeout = 5000;
            byte[] buffer = new byte[64];
            // The whole frame is expected to arrive in one read of at most 64 bytes.
            int n = c.GetStream().Read(buffer, 0, buffer.Length);
            Assert.Equal("\u0002       20 Kg G\r", Encoding.ASCII.GetString(buffer, 0, n));
        }
    }

    /// <summary>A negative weight in the Toledo format: the status character carries the sign bit (0x02), not the motion bit (0x08).</summary>
    [Fact]
    public void Transmit_SendsTheSignOfANegativeWeightInToledoFormat()
    {
        TcpListener display = Listen();
        Guid port = Port(1, ((IPEndPoint)display.LocalEndpoint).Port);
        ZendaliaApplication.Session.ExecSQL("INSERT INTO [Transmits] ([Oid],[Name],[Port],[Mode],[Preamble],[Postamble],[Model],[Scale]) VALUES (@Param1,@Param2,@Param3,@Param4,@Param5,@Param6,@Param7,@Param8)",
            Guid.NewGuid(), "TOLEDO", port, 0, 0, 3, 4, "A");
        // The negative weight this test needs is loaded before Restart, like the table rows.
        selta.Devices.Load("-5.00");
        Restart();
        string name = "TX" + Guid.NewGuid().ToString("N").Substring(0, 6);
        selta.Sequence(name, new object[] { Actions.SendTx, null, null, null, "TOLEDO" });
        ZendaliaApplication.ExecuteSequence(name);
        display.Server.ReceiveTimeout = 5000;
        using (TcpClient c = display.AcceptTcpClient())
        {
            c.ReceiveTimeout = 5000;
            byte[] buffer = new byte[64];
            int n = c.GetStream().Read(buffer, 0, buffer.Length);
            Assert.Equal(")2      5     0\r", Encoding.ASCII.GetString(buffer, 0, n));
        }
    }

    /// <summary>The display drops the connection: the next transmit connects again and arrives.</summary>
    [Fact]
    public void Transmit_ReachesItsDisplayAgainAfterTheDisplayHungUp()
    {
        TcpListener display = Listen();
        Guid port = Port(1, ((IPEndPoint)display.LocalEndpoint).Port);
        ZendaliaApplication.Session.ExecSQL("INSERT INTO [Transmits] ([Oid],[Name],[Port],[Mode],[Preamble],[Postamble],[Model],[Scale]) VALUES (@Param1,@Param2,@Param3,@Param4,@Param5,@Param6,@Param7,@Param8)",
            Guid.NewGuid(), "DISPLAY", port, 0, 2, 3, 1, "A");
        Restart();
        string name = "TX" + Guid.NewGuid().ToString("N").Substring(0, 6);
        selta.Sequence(name, new object[] { Actions.SendTx, null, null, null, "DISPLAY" });
        byte[] buffer = new byte[64];
        ZendaliaApplication.ExecuteSequence(name);
        display.Server.ReceiveTimeout = 5000;
        using (TcpClient c = display.AcceptTcpClient())
        {
            c.ReceiveTimeout = 5000;
            // The first frame is read and then the connection closes at the end of the using
            // block; that close is the hang-up.
            c.GetStream().Read(buffer, 0, buffer.Length);
        }
        // Gives the application half a second to see the closed connection before the next
        // transmit.
        Thread.Sleep(500);
        ZendaliaApplication.ExecuteSequence(name);
        // Pending turns true only once the application has connected again.
        Selta.WaitFor(display.Pending, 5);
        Assert.True(display.Pending());
        using (TcpClient c = display.AcceptTcpClient())
        {
            c.ReceiveTimeout = 5000;
            int n = c.GetStream().Read(buffer, 0, buffer.Length);
            Assert.Equal("\u0002       20 Kg G\r", Encoding.ASCII.GetString(buffer, 0, n));
        }
    }

    /// <summary>I/O / Transmits: the editor opens on a transmit whose port is not set.</summary>
    [Fact]
    public void TransmitEditor_OpensOnATransmitWithoutPort()
    {
        // The Port column is left out of the insert, so this transmit has no port set.
        ZendaliaApplication.Session.ExecSQL("INSERT INTO [Transmits] ([Oid],[Name],[Mode],[Preamble],[Postamble]) VALUES (@Param1,@Param2,@Param3,@Param4,@Param5)",
            Guid.NewGuid(), "NOPORT", 0, 0, 3);
        Form list = null;
        string port = null;
        // Runs for each dialog shown. The first is taken as the Transmits list and gets null, as
        // does every later call for it. Any other dialog is the editor: its port button caption is
        // read and the editor is cancelled.
        selta.OnDialog = f =>
        {
            if (list == null) { list = f; return null; }
            if (f == list) return null;
            port = ((Control)Selta.Field(Selta.Field(f, "editor"), "btnPort")).Text;
            return DialogResult.Cancel;
        };
        SeltaTro.Forms.AdminPageItem transmits = SeltaTro.Forms.AdminDialog.RegisteredPanels.Find(i => i.GroupName == "I/O" && i.Caption == "Transmits");
        // BeginInvoke queues the callback, so the Ui call returns at once and the test thread
        // stays free to watch the dialogs it opens.
        selta.Ui(() => selta.Host.BeginInvoke((Action)(() => transmits.DoCallback())));
        Selta.WaitFor(() => list != null && list.Visible);
        // New windows open stepped down and right of the last: this one goes back on screen.
        selta.Ui(() => list.Location = System.Drawing.Point.Empty);
        // Half a second for the moved window to settle before its screen point is computed and
        // tapped.
        System.Threading.Thread.Sleep(500);
        System.Drawing.Point centre = System.Drawing.Point.Empty;
        selta.Ui(() =>
        {
            ((ListBox)Selta.Field(Selta.Field(list, "editor"), "listBox1")).SelectedIndex = 0;
            Control edit = (Control)Selta.Field(Selta.Field(list, "editor"), "imageBox4");
            // Off its centre: the finger's taps carry no time, so a tap on the spot of the last one
            // (the centre of another button of this size) would count as a double click.
            centre = edit.PointToScreen(new System.Drawing.Point(edit.Width / 3, edit.Height / 3));
        });
        // A real tap through the X server, so the editor opens through the list's own click
        // handling.
        Finger.Tap(centre);
        // Stops waiting at the port caption or at the first reported error.
        Selta.WaitFor(() => port != null || selta.Errors.Count > 0, 10);
        // From here every dialog is cancelled, which lets the list close.
        selta.OnDialog = f => DialogResult.Cancel;
        Selta.WaitFor(() => !list.Visible);
        Assert.Empty(selta.Errors);
        // A transmit without a port shows "Not Selected" on its port button, with no error raised.
        Assert.Equal("Not Selected", port);
    }

    [Fact]
    public void RemoteScale_ReadsTheWeightFromItsPort()
    {
        // The listener plays the remote scale, and the application connects to it through the mode
        // 1 row.
        TcpListener scale = Listen();
        Guid port = Port(1, ((IPEndPoint)scale.LocalEndpoint).Port);
        ZendaliaApplication.Session.ExecSQL("INSERT INTO [Scales] ([Oid],[Name],[Port],[Model]) VALUES (@Param1,@Param2,@Param3,@Param4)",
            Guid.NewGuid(), "R", port, 0);
        // Sends the same frame 50 times, 200 ms apart (about 10 s), so a reading arrives whenever
        // the application connects. Any exception, such as a dropped connection, ends the
        // background thread quietly.
        Thread sender = new Thread(() =>
        {
            try
            {
                using (TcpClient c = scale.AcceptTcpClient())
                    for (int i = 0; i < 50; i++)
                    {
                        // The frame carries 012.50, which must come out as exactly 12.5.
                        byte[] frame = Encoding.ASCII.GetBytes("\u0002  012.50K  \r");
                        c.GetStream().Write(frame, 0, frame.Length);
                        Thread.Sleep(200);
                    }
            }
            catch (Exception) { }
        }) { IsBackground = true };
        sender.Start();
        Restart();
        // Polls until the gross weight of R equals 12.5 or the limit passes; the assertion then
        // reports a miss.
        Selta.WaitFor(() => ScaleManager.Gross("R") == 12.5, 10);
        Assert.Equal(12.5, ScaleManager.Gross("R"));
        Assert.True(ScaleManager.IsValidName("R"));
    }

    [Fact]
    public void RemoteScale_ReadsThePointDecimalUnderACommaCulture()
    {
        // The scale sends "012.50" whatever the terminal's culture is.
        System.Globalization.CultureInfo.DefaultThreadCurrentCulture = new System.Globalization.CultureInfo("de-DE");
        try
        {
            RemoteScale_ReadsTheWeightFromItsPort();
        }
        finally
        {
            // Null puts threads back on the system default, so later tests run under it.
            System.Globalization.CultureInfo.DefaultThreadCurrentCulture = null;
        }
    }

    [Fact]
    public void Interpreter_SplitsTheInputAndRunsItsSequence()
    {
        // A free port the application listens on through a mode 2 row; the test connects to it as
        // the input device.
        int listen = FreePort();
        Guid port = Port(2, listen);
        // A sequence with one MathAdd step over AXLES and AXLES into DOUBLE, so an input of A=3
        // should end with DOUBLE=6.
        Guid seq = selta.Sequence("SCAN" + Guid.NewGuid().ToString("N").Substring(0, 6),
            new object[] { Actions.MathAdd, null, "DOUBLE", "AXLES", "AXLES" });
        // The postamble is stored as the two characters backslash and r. The format binds TRUCK
        // and AXLES from the input, and Macro points at the sequence to run.
        ZendaliaApplication.Session.ExecSQL("INSERT INTO [Interpreters] ([Oid],[Port],[Name],[Preamble],[Postamble],[Format],[Macro]) VALUES (@Param1,@Param2,@Param3,@Param4,@Param5,@Param6,@Param7)",
            Guid.NewGuid(), port, "BARCODE", "", "\\r", "T={TRUCK};A={AXLES}", seq);
        Restart();
        List<string> changes = new List<string>();
        // Variables may change on other threads, so both the handler and the test lock the list.
        ZendaliaApplication.VariableDelegate changed = (n, v) => { lock (changes) changes.Add(n + "=" + v); };
        ZendaliaApplication.OnVariableChanged += changed;
        try
        {
            using (TcpClient c = new TcpClient("127.0.0.1", listen))
            {
                // "T=AB12;A=3" plus a carriage return. TRUCK becomes AB12 and AXLES 3, then the
                // sequence sets DOUBLE to 6.
                byte[] data = Encoding.ASCII.GetBytes("T=AB12;A=3\r");
                c.GetStream().Write(data, 0, data.Length);
                // Waits with the connection still open until the sequence's result shows up.
                Selta.WaitFor(() => { lock (changes) return changes.Contains("DOUBLE=6"); }, 10);
            }
        }
        finally
        {
            // Unsubscribed even on failure, so the handler does not outlive the test.
            ZendaliaApplication.OnVariableChanged -= changed;
        }
        Assert.Contains("TRUCK=AB12", changes);
        Assert.Contains("DOUBLE=6", changes);
    }

    [Fact]
    public void RemoteScaleS_OpensTheOverviewAndShowsInTheSimulator()
    {
        // Nothing ever accepts on this listener; the scale only has to be present in the table.
        Guid port = Port(1, ((IPEndPoint)Listen().LocalEndpoint).Port);
        ZendaliaApplication.Session.ExecSQL("INSERT INTO [Scales] ([Oid],[Name],[Port],[Model]) VALUES (@Param1,@Param2,@Param3,@Param4)",
            Guid.NewGuid(), "S", port, 0);
        ucMain main = ucMain.Instance;
        Control overview = (Control)Selta.Field(main, "pnlScales"), simulator = (Control)Selta.Field(main, "simulator");
        try
        {
            selta.Ui(() => main.Start());
            // Child index 0 is the front of the z-order: with remote scale S configured, the scale
            // overview comes to the front.
            Assert.Equal(0, overview.Parent.Controls.GetChildIndex(overview));
            Assert.True(((Control)Selta.Field(overview, "scaleS")).Visible);
            // Raises the private scale-changed handler as if S had been picked.
            selta.Ui(() => typeof(ucMain).GetMethod("scale_OnScaleChanged", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(main, new object[] { "S" }));
            Assert.Equal("S", ucMain.ScaleName);
            Assert.Equal(0, simulator.Parent.Controls.GetChildIndex(simulator));
        }
        finally
        {
            Clear();
            Restart();
            // Tables are emptied and the application restarted. The handler is then switched back
            // to A and the main screen started again, the state other tests expect.
            selta.Ui(() => { typeof(ucMain).GetMethod("scale_OnScaleChanged", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(main, new object[] { "A" }); main.Start(); });
        }
        // With no remote scale left, pnlClient is at the front instead of the overview.
        Assert.Equal(0, overview.Parent.Controls.GetChildIndex((Control)Selta.Field(main, "pnlClient")));
    }
}
