/*
 * Tests the printed-data-string module end to end. Each test gets a fresh SQLite database in its
 * own temporary folder, a Weighings archive stub that builds "$N" for weighing N, and a count of
 * the shared Manager's NoAckReceived events. Transmission runs either over TCP, where Listen saves
 * the network configuration and starts the Manager before connecting a client, or over a pair of
 * serial pseudo-terminals made by socat. The configuration editor tests script the forms through
 * callbacks passed to Ui.OnNextForm before the editor is shown. Dispose stops the Manager and
 * closes every connection before deleting the folder.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;
using DBLib;
using PrintedDataString;
using PrintedDataString.Configuration;
using PrintedDataString.Configuration.Network;
using AdvUIControls.Messagebox;
using Renvaren.UIElements;
using Xunit;

/// <summary>The weighings archive's side (019 WeighingDbManager): the string of weighing N is "$N".</summary>
class Weighings : PrDataStrDbManager
{
    /// <summary>
    /// Creating is called with each weighing id before that weighing's string is built, so a test
    /// can act at that moment; the default does nothing.
    /// </summary>
    public Action<int> Creating = id => { };
    public Weighings() { SetManager(this); }
    public override string CreatePrDataStr(int idWeighing, bool checksum, string decimalSeparator) { Creating(idWeighing); return "$" + idWeighing; }
    /// <summary>
    /// The current weighing is always "$7", the string the on-request test waits for.
    /// </summary>
    public override string CreatePrDataStrFromCurrentWeighing(bool checksum, string decimalSeparator) { return "$7"; }
    protected override void writeCSVHeader(StreamWriter file, IDbCommand command) { }
    protected override void writeCSVItem(StreamWriter file, PrDataStr item, IDbCommand command) { }
    public override List<PrDataStr> Load(DateTime? datetime) { return null; }
    public override List<PrDataStr> Load(DateTime? datetime, IDbCommand command) { return null; }
    public override List<PrDataStr> Load_FromTo(DateTime? f, bool fe, DateTime? t, bool te) { return null; }
}

public class PrintedDataStringTests : IDisposable
{
    /// <summary>
    /// xUnit creates a new instance for each test, so each test gets its own folder and database.
    /// </summary>
    readonly string Dir = System.IO.Path.Combine(System.IO.Path.GetTempPath(), "pdstests" + Guid.NewGuid().ToString("N"));
    readonly Weighings weighings = new Weighings();
    int noAck;
    TcpClient client;

    public PrintedDataStringTests()
    {
        Directory.CreateDirectory(Dir);
        // The configuration tables and the weighings archive are set up in one transaction on the
        // local SQLite connection and committed before any test runs.
        var conn = DispatcherManager.Instance.AddConnection("app", ConnectionTypeEnum.LOCAL_SQLITE, Dir + "/app", true, false);
        var cmd = conn.BeginTransaction();
        ConfigManager.Instance.Init(conn, cmd);
        weighings.Init(conn, cmd);
        conn.Commit(true, cmd);
        // Manager is a shared instance, so Dispose removes this handler again; otherwise later
        // tests would also count events on this instance.
        Manager.Instance.NoAckReceived += onNoAck;
    }

    void onNoAck(object sender, EventArgs e) { noAck++; }

    public void Dispose()
    {
        Ui.Reset();
        Manager.Instance.NoAckReceived -= onNoAck;
        // The Manager is stopped before the connections are closed and the folder that holds the
        // database is deleted.
        Manager.Instance.Stop();
        if (client != null) client.Close();
        foreach (var name in DispatcherManager.Instance.GetConnectionNames())
            DispatcherManager.Instance[name].CloseConnection();
        Directory.Delete(Dir, true);
    }

    /// <summary>Turns the TCP listener on with the given protocol and connects a client to it.</summary>
    TcpClient Listen(string protocol, int timeout = 1000)
    {
        // Port 0 makes the system choose a free port; the listener is stopped at once so that the
        // Manager can bind the same port.
        var listener = new TcpListener(IPAddress.Loopback, 0);
        listener.Start();
        int port = ((IPEndPoint)listener.LocalEndpoint).Port;
        listener.Stop();
        var cfg = NetworkCfgDbManager.NetworkCfgDbMgr.Configuration;
        // The timeout goes into param_TimeoutACKNACK; the no-answer test shortens it to 200.
        cfg.param_Enabled = true; cfg.param_Port = port; cfg.param_Protocol = protocol; cfg.param_TimeoutACKNACK = timeout;
        NetworkCfgDbManager.NetworkCfgDbMgr.Repository.Update(cfg);
        // Update stores the changed configuration before Start.
        Manager.Instance.Start();
        // The Manager may not be listening yet, so refused connections are retried every 100 ms;
        // because the filter stops at i = 50, the 51st failure escapes.
        for (int i = 0; ; i++)
        {
            try
            {
                client = new TcpClient("127.0.0.1", port) { ReceiveTimeout = 5000 };
                // The 1.5 s pause gives the server time to start serving the new client before the
                // test writes to it.
                Thread.Sleep(1500);
                return client;
            }
            catch (SocketException) when (i < 50)
            {
                Thread.Sleep(100);
            }
        }
    }

    static string Read(NetworkStream s)
    {
        var buf = new byte[256];
        // Returns what a single Read delivered, up to 256 bytes decoded as ASCII; a read of zero
        // bytes gives an empty string.
        return Encoding.ASCII.GetString(buf, 0, s.Read(buf, 0, buf.Length));
    }

    [Fact]
    public void Configuration_StartsWithBothTransmissionsOff()
    {
        // A fresh database holds both transmissions disabled, and with both off, Start leaves
        // SaveData false.
        Assert.False(NetworkCfgDbManager.NetworkCfgDbMgr.Configuration.param_Enabled.Value);
        Assert.False(PrintedDataString.Configuration.Serial.SerialCfgDbManager.SerialCfgDbMgr.Configuration.param_Enabled.Value);
        Manager.Instance.Start();
        Assert.False(Manager.Instance.SaveData);
    }

    [Fact]
    public void OnRequest_SendsTheWeighingAndTakesTheAck()
    {
        var tcp = Listen(ConfigManager.OnRequest);
        // In on-request mode nothing is stored for later sending, so SaveData stays false.
        Assert.False(Manager.Instance.SaveData);
        var s = tcp.GetStream();
        // The reply thread plays the client: it answers the current weighing's string with byte 6
        // and answers nothing else.
        var reply = new Thread(() => { if (Read(s) == "$7") s.Write(new byte[] { 6 }, 0, 1); });
        reply.Start();
        Manager.Instance.SendPrintingData();
        // Joining before the assertion makes sure the answer was sent; noAck staying at 0 shows
        // that the Manager took it.
        reply.Join();
        Assert.Equal(0, noAck);
    }

    [Fact]
    public void OnRequest_WithoutAnAnswer_ReportsNoAck()
    {
        Listen(ConfigManager.OnRequest, 200);
        // The client never answers, so with the 200 ms timeout SendPrintingData reports exactly
        // one missing acknowledgement.
        Manager.Instance.SendPrintingData();
        Assert.Equal(1, noAck);
    }

    [Fact]
    public void Spool_OnEnq_SendsTheStoredWeighingsThenEot()
    {
        var tcp = Listen(ConfigManager.Spool);
        // Spool mode keeps weighings for later sending, so SaveData is true.
        Assert.True(Manager.Instance.SaveData);
        EnqSendsTheStoredWeighingThenEot(tcp);
        // After the acknowledgement, the weighing that was sent is gone from the archive.
        Assert.Equal(0, weighings.Repository.Count(""));
    }

    /// <summary>Stores weighing 3; an ENQ on the client gets its string, the ACK the EOT.</summary>
    void EnqSendsTheStoredWeighingThenEot(TcpClient tcp)
    {
        weighings.Repository.Create(new PrDataStr { IdWeighing = 3 });
        var s = tcp.GetStream();
        // Byte 5 asks for the stored weighings, the reply is "$3", byte 6 acknowledges it, and the
        // server ends with byte 4.
        s.Write(new byte[] { 5 }, 0, 1);
        Assert.Equal("$3", Read(s));
        s.Write(new byte[] { 6 }, 0, 1);
        Assert.Equal("\u0004", Read(s));
    }

    /// <summary>A client that leaves with a reset is dropped; the server goes on serving the others.</summary>
    [Fact]
    public void ClientReset_IsDropped_TheOtherClientIsStillServed()
    {
        var tcp = Listen(ConfigManager.Spool);
        // A second client connects to the same port, taken from the first client's remote end
        // point.
        var gone = new TcpClient("127.0.0.1", ((IPEndPoint)tcp.Client.RemoteEndPoint).Port).Client;
        Thread.Sleep(1500);
        // A linger of zero seconds makes Close send a reset instead of an orderly shutdown.
        gone.LingerState = new LingerOption(true, 0);
        gone.Close();
        Thread.Sleep(1000);
        // The first client still has to get its full exchange after the other client's reset.
        EnqSendsTheStoredWeighingThenEot(tcp);
    }

    [Fact]
    public void SerialPort_SendsTheStoredWeighingsOnEnq()
    {
        // COM5 is a pseudo-terminal in the working folder (Mono opens the port name there); COM5.peer is the client.
        File.Delete("COM5.peer");
        // socat links two pseudo-terminals, COM5 and COM5.peer, in the working folder; deleting
        // COM5.peer first lets the wait below see the new link.
        var socat = System.Diagnostics.Process.Start(new System.Diagnostics.ProcessStartInfo("socat", "PTY,link=COM5,raw,echo=0 PTY,link=COM5.peer,raw,echo=0") { UseShellExecute = false });
        // Waits up to about 5 s (50 × 100 ms) for socat to create the link.
        for (int i = 0; i < 50 && !File.Exists("COM5.peer"); i++) Thread.Sleep(100);
        var cfg = PrintedDataString.Configuration.Serial.SerialCfgDbManager.SerialCfgDbMgr.Configuration;
        cfg.param_Enabled = true; cfg.param_Port = "COM5"; cfg.param_Protocol = ConfigManager.Spool;
        PrintedDataString.Configuration.Serial.SerialCfgDbManager.SerialCfgDbMgr.Repository.Update(cfg);
        using (var peer = new System.IO.Ports.SerialPort("COM5.peer") { ReadTimeout = 5000 })
        {
            try
            {
                peer.Open();
                Manager.Instance.Start();
                weighings.Repository.Create(new PrDataStr { IdWeighing = 3 });
                peer.Write("\u0005");
                // Reads exactly two characters byte by byte, since a serial read can return them
                // in pieces.
                Assert.Equal("$3", Read(peer, 2));
                peer.Write("\u0006");
                Assert.Equal("\u0004", Read(peer, 1));
                Assert.Equal(0, weighings.Repository.Count(""));
            }
            finally
            {
                Manager.Instance.Stop();
                // Killing socat removes the pseudo-terminals, and WaitForExit makes sure it is
                // gone before the next test creates them again.
                socat.Kill();
                socat.WaitForExit();
            }
        }
    }

    [Fact]
    public void SerialPort_WithoutAckNak_KeepsTheWeighingsItCouldNotWrite()
    {
        File.Delete("COM5.peer");
        var socat = System.Diagnostics.Process.Start(new System.Diagnostics.ProcessStartInfo("socat", "PTY,link=COM5,raw,echo=0 PTY,link=COM5.peer,raw,echo=0") { UseShellExecute = false });
        for (int i = 0; i < 50 && !File.Exists("COM5.peer"); i++) Thread.Sleep(100);
        var cfg = PrintedDataString.Configuration.Serial.SerialCfgDbManager.SerialCfgDbMgr.Configuration;
        // With param_ExcludeACKNACK set, no answer is expected, and the peer end is never opened
        // here.
        cfg.param_Enabled = true; cfg.param_Port = "COM5"; cfg.param_Protocol = ConfigManager.Spool; cfg.param_ExcludeACKNACK = true;
        PrintedDataString.Configuration.Serial.SerialCfgDbManager.SerialCfgDbMgr.Repository.Update(cfg);
        try
        {
            Manager.Instance.Start();
            weighings.Repository.Create(new PrDataStr { IdWeighing = 3 });
            weighings.Repository.Create(new PrDataStr { IdWeighing = 4 });
            // The device on the port goes away after the first weighing: the second one cannot be written.
            weighings.Creating = id => { if (id == 4) { socat.Kill(); socat.WaitForExit(); } };
            // Weighing 3 is written first; while weighing 4's string is built, Creating kills
            // socat, so weighing 4 stays in the archive and one NoAckReceived is counted.
            Manager.Instance.SendPrintedData();
            // ?. keeps a null from ToList from throwing here, so the comparison fails instead.
            Assert.Equal(new int?[] { 4 }, weighings.Repository.ToList()?.Select(w => w.IdWeighing));
            Assert.Equal(1, noAck);
        }
        finally
        {
            Manager.Instance.Stop();
        }
    }

    /// <summary>
    /// Reads count bytes one at a time, each cast to a char, and waits up to the port's ReadTimeout
    /// for each byte.
    /// </summary>
    static string Read(System.IO.Ports.SerialPort port, int count)
    {
        var text = new StringBuilder();
        while (text.Length < count) text.Append((char)port.ReadByte());
        return text.ToString();
    }

    /// <summary>
    /// Clicks the first ButtonMessage on the form whose Result matches.
    /// </summary>
    static void Press(System.Windows.Forms.Form form, System.Windows.Forms.DialogResult result)
    {
        System.Linq.Enumerable.First(Ui.Find<ButtonMessage>(form), b => b.Result == result).PerformClick();
    }

    /// <summary>
    /// Clicks the first UIButton on the form with the given control name.
    /// </summary>
    static void Press(System.Windows.Forms.Form form, string name)
    {
        System.Linq.Enumerable.First(Ui.Find<UIButton>(form), b => b.Name == name).PerformClick();
    }

    [Fact]
    public void ConfigMenu_EditorsSave_NetworkOnLocksOutSerial_TheListenerRestartsOnTheNewPort()
    {
        // Network transmission is on before the menu opens; the callback checks that the serial
        // button is then disabled.
        var cfg = NetworkCfgDbManager.NetworkCfgDbMgr.Configuration;
        cfg.param_Enabled = true;
        NetworkCfgDbManager.NetworkCfgDbMgr.Repository.Update(cfg);
        var free = new TcpListener(IPAddress.Loopback, 0);
        free.Start();
        int port = ((IPEndPoint)free.LocalEndpoint).Port;
        free.Stop();
        bool serialLocked = false;
        // The callback is registered before Show, which opens the menu it scripts.
        Ui.OnNextForm(menu =>
        {
            serialLocked = !Ui.Find<UIButton>(menu).First(b => b.Name == "uiButtonSerial").Enabled;
            Press(menu, "uiButtonDWeighing");
            // The editor opened by the button is the last of the open forms.
            var editor = System.Windows.Forms.Application.OpenForms.Cast<System.Windows.Forms.Form>().Last();
            // The double weighing editor's first switch is turned on and saved; the assertion
            // after Show reads it back as TxFirstWeighing.
            Ui.Find<AdvUIControls.AdvUISwitchButton>(editor).First().Checked = true;
            Press(editor, "DMFORMuiButtonSaveClose");
            Press(menu, "uiButtonNetwork");
            editor = System.Windows.Forms.Application.OpenForms.Cast<System.Windows.Forms.Form>().Last();
            // The network editor's first text box takes the free port.
            Ui.Find<AdvUIControls.AdvUITextBox>(editor).First().Text = port.ToString();
            Press(editor, "DMFORMuiButtonSaveClose");
            Press(menu, "uiButtonClose");
        });
        PrintedDataStringCfgEditor.Show();
        Assert.True(serialLocked);
        Assert.True(PrintedDataString.Configuration.DoubleWeighing.DWeighingCfgDbManager.DWeighingCfgDbMgr.Configuration.TxFirstWeighing.Value);
        // After saving, the listener has to come up on the new port; refused connections are
        // retried as in Listen.
        for (int i = 0; ; i++)
        {
            try { client = new TcpClient("127.0.0.1", port); break; }
            catch (SocketException) when (i < 50) { Thread.Sleep(100); }
        }
        Thread.Sleep(1500); // as in Listen: the client's service starts before the end of the test stops the listener
    }

    /// <summary>The protocol's third option lies in the radio panel's second row: a tap at its centre picks it.</summary>
    [Fact]
    public void NetworkEditor_TapOnArchive_SavesArchive()
    {
        Ui.OnNextForm(menu =>
        {
            Press(menu, "uiButtonNetwork");
            var editor = System.Windows.Forms.Application.OpenForms.Cast<System.Windows.Forms.Form>().Last();
            // The radio button is picked by its Tag, the protocol value it stands for, rather than
            // by its position.
            Ui.Tap(Ui.Find<AdvUIControls.AdvUIRadioButton>(editor).First(r => (string)r.Tag == ConfigManager.Archive));
            Press(editor, "DMFORMuiButtonSaveClose");
            Press(menu, "uiButtonClose");
        });
        PrintedDataStringCfgEditor.Show();
        Assert.Equal(ConfigManager.Archive, NetworkCfgDbManager.NetworkCfgDbMgr.Configuration.param_Protocol);
    }

    [Fact]
    public void ConfigMenu_DeleteItems_EmptiesTheStoreAfterYes()
    {
        // One stored weighing makes the deletion visible in the count.
        weighings.Repository.Create(new PrDataStr { IdWeighing = 3 });
        Ui.OnNextForm(cfg =>
        {
            // The OK handler is registered inside the Yes handler before Yes is pressed, so the
            // confirmation gets Yes and the message after it gets OK.
            Ui.OnNextForm(yes => { Ui.OnNextForm(ok => Press(ok, System.Windows.Forms.DialogResult.OK)); Press(yes, System.Windows.Forms.DialogResult.Yes); });
            Press(cfg, "uiButtonDeleteItems");
            Press(cfg, "uiButtonClose");
        });
        PrintedDataStringCfgEditor.Show();
        Assert.Equal(0, weighings.Repository.Count(""));
    }
}
