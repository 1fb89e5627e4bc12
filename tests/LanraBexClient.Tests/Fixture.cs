/*
 * Runs the test doubles around a real ZENDALIABridge: a fake UMF scale server on loopback, a web
 * portal whose replies come from lambdas over this fixture's flags, and a Peer that plays the
 * cloud end of the bridge's socket. UmfServer reads zero-terminated commands on each connection
 * and answers them by substring match. Tests flip BridgeFixture's volatile fields while the bridge
 * runs, and the portal lambdas read them on every call. Dispose reaches into the bridge's private
 * client and timers by reflection before it stops the portal and UMF, then removes the LanraBex
 * registry key if the key was absent beforehand.
 */
using System;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Reflection;
using System.Security;
using System.Text;
using System.Text.RegularExpressions;
using System.Threading;
using LanraBex.Client;
using LanraBexWebPortal;
using Microsoft.Win32;

/// <summary>
/// UMF on 127.0.0.1:5001 for the tests: a device with scales A (2 cells) and B (1 cell); commands and
/// replies are zero-terminated.
/// </summary>
public class UmfServer : IDisposable
{
    /// <summary>
    /// Reported as the GROSS value; volatile because tests write it while the per-connection
    /// threads read it.
    /// </summary>
    public volatile int Weight;
    /// <summary>
    /// Appended to every Ok reply; error replies carry no checksum.
    /// </summary>
    public volatile string Checksum = "c1";
    /// <summary>Every scale test answers TRUE and load cells give no address (a faulty cell).</summary>
    public volatile bool Faulty;
    /// <summary>
    /// Bound to loopback only, on the fixed UMF port 5001.
    /// </summary>
    readonly TcpListener listener = new TcpListener(IPAddress.Loopback, 5001);

    public UmfServer()
    {
        // The port is bound here in the constructor, so a client connecting right after
        // construction finds it open.
        listener.Start();
        // Each accepted client gets its own background thread, so the loops never keep the test
        // process alive. When Dispose stops the listener, AcceptTcpClient throws and the empty
        // catch ends the accept loop.
        new Thread(() => { try { while (true) { TcpClient c = listener.AcceptTcpClient(); new Thread(() => Serve(c)) { IsBackground = true }.Start(); } } catch (Exception) { } }) { IsBackground = true }.Start();
    }

    void Serve(TcpClient c)
    {
        try
        {
            NetworkStream s = c.GetStream();
            // Collects the bytes of the current command until its zero terminator arrives.
            MemoryStream cmd = new MemoryStream();
            int b;
            // ReadByte returns -1 once the client closes, which ends this connection's loop.
            while ((b = s.ReadByte()) >= 0)
            {
                if (b != 0) { cmd.WriteByte((byte)b); continue; }
                // The command is decoded as UTF-8, and the reply gets its own zero terminator.
                byte[] reply = Encoding.UTF8.GetBytes(Reply(Encoding.UTF8.GetString(cmd.ToArray())) + "\0");
                s.Write(reply, 0, reply.Length);
                // Clearing the buffer lets several commands arrive one after another on the same
                // connection.
                cmd.SetLength(0);
            }
        }
        catch (Exception) { }
    }

    string Reply(string cmd)
    {
        // Lazy match on the first Alias element; a command without one yields an empty alias.
        string alias = Regex.Match(cmd, "<Alias>(.*?)</Alias>").Groups[1].Value;
        // For "CELL 2 DIAG", group 1 is "2"; that value feeds both the address and the serial
        // number.
        Match cell = Regex.Match(cmd, "CELL (\\d+) DIAG");
        string ok;
        // The first substring that matches wins, so the order of these tests decides the reply.
        // Alias B reports 1 cell weighing 150 kg, and any other alias reports 2 cells at 200 and
        // 300 kg. With Faulty set, cell diagnostics give address "0" and TEST gives TRUE.
        if (cmd.Contains("Bilancia.GetSN")) ok = "<SN Value=\"SN1\" />";
        else if (cmd.Contains("Core.GetAlias")) ok = "<Alias><Item Instance=\"i2\" Alias=\"B\" /><Item Instance=\"i9\" Alias=\"Z\" /></Alias>";
        else if (cmd.Contains("Core.GetDatetime")) ok = "<Datetime Date=\"2026-12-13\" Time=\"14.30.05\" />";
        else if (cmd.Contains("CELLS NO")) ok = "<Sender Value=\"" + alias + "\" /><READ Name=\"CELLS NO\"><Item Value=\"" + (alias == "B" ? 1 : 2) + "\" /></READ>";
        else if (cmd.Contains("SCALE DIAG")) ok = "<READ Name=\"SCALE DIAG\"><Item Name=\"serial no.\" Value=\"SC-" + alias + "\" /><Item Name=\"Temp C\" Value=\"21.5\" /></READ>";
        else if (cmd.Contains("CELLS WEIGHT")) ok = "<READ Name=\"CELLS WEIGHT\">" + (alias == "B" ? "<Item Value=\"150 kg\" />" : "<Item Value=\"200 kg\" /><Item Value=\"300 kg\" />") + "</READ>";
        else if (cell.Success) ok = "<READ Name=\"CELL DIAG\"><Item Name=\"address no.\" Value=\"" + (Faulty ? "0" : cell.Groups[1].Value) + "\" /><Item Name=\"serial no.\" Value=\"LC-" + alias + "-" + cell.Groups[1].Value + "\" /></READ>";
        else if (cmd.Contains("GROSS")) ok = "<READ Name=\"GROSS\"><Item Value=\"" + Weight + "\" /></READ>";
        else if (cmd.Contains("<TEST")) ok = "<TEST Value=\"" + (Faulty ? "TRUE" : "FALSE") + "\" />";
        else return "<ResultOperation><Error><MsgDetails>unknown command</MsgDetails></Error></ResultOperation>";
        // An Ok reply wraps the chosen element followed by the current checksum.
        return "<ResultOperation><Ok>" + ok + "<Checksum Value=\"" + Checksum + "\" /></Ok></ResultOperation>";
    }

    /// <summary>
    /// Stopping the listener only ends the accept loop; connections already open keep their threads
    /// until their clients close.
    /// </summary>
    public void Dispose() { listener.Stop(); }
}

/// <summary>
/// UMF, the web portal stand-in (appSettings LanraBexSvc) and one bridge listening on 14094 for the peer.
/// </summary>
public class BridgeFixture : IDisposable
{
    public const int Port = 14094;
    public readonly UmfServer Umf = new UmfServer();
    public readonly WebPortal Portal = new WebPortal("http://127.0.0.1:18732/");
    public readonly ZENDALIABridge Bridge;
    /// <summary>
    /// The portal lambdas read these on each request, so a test can change the bridge's view
    /// mid-run.
    /// </summary>
    public volatile bool RequestConnection, RequesterOnline = true, CloseRequested;
    /// <summary>
    /// Added to UtcNow before the NextCheckIn timestamp is built.
    /// </summary>
    public TimeSpan ClockOffset;
    /// <summary>
    /// Sent as ConnectionTypeId in the GetConnectionRequest reply.
    /// </summary>
    public volatile int ConnectionType = 3;
    /// <summary>
    /// Recorded before anything runs, so Dispose deletes the key only if this run created it.
    /// </summary>
    readonly bool hadKey = Registry.LocalMachine.GetSubKeyNames().Contains("LanraBex", StringComparer.OrdinalIgnoreCase);

    public BridgeFixture()
    {
        // Each entry maps an operation name to a function whose returned string becomes the reply;
        // these lambdas ignore their argument.
        Portal.Results["GetPublicIP"] = b => "127.0.0.1";
        Portal.Results["isRequesterOnline"] = b => RequesterOnline ? "true" : "false";
        Portal.Results["GetMimelixConfig"] = b => "<FlushCount>3</FlushCount><DiagInterval>30</DiagInterval><WeightMinimum>50</WeightMinimum><WeightStepAmnt>50</WeightStepAmnt>"
            + "<WeightCheckIdle>200</WeightCheckIdle><WeightCheckActive>200</WeightCheckActive><RelayInactiveDisc>10</RelayInactiveDisc>";
        // SecurityElement.Escape turns the XML into escaped text, so it travels as a string value
        // rather than as nested elements. NextCheckIn is one second past the shifted clock, in
        // round-trip "o" format.
        Portal.Results["DeviceCheckIn"] = b => SecurityElement.Escape("<CheckInResponse><DeviceId>1</DeviceId><SerialNumber>SN1</SerialNumber><isConnectionRequested>" + (RequestConnection ? "true" : "false")
            + "</isConnectionRequested><CheckInterval>1</CheckInterval><NextCheckIn>" + DateTime.UtcNow.Add(ClockOffset).AddSeconds(1).ToString("o") + "</NextCheckIn><RelayServer>127.0.0.1</RelayServer></CheckInResponse>");
        Portal.Results["GetConnectionRequest"] = b => SecurityElement.Escape("<ConnectionRequest><Id>7</Id><RequesterId>req-1</RequesterId><DeviceId>1</DeviceId><ConnectionTypeId>" + ConnectionType + "</ConnectionTypeId></ConnectionRequest>");
        Bridge = new ZENDALIABridge();
        // Subscribed before Listen so that a close raised early still sets the flag.
        Bridge.CloseRequested += (s, e) => CloseRequested = true;
        Bridge.Listen(Port);
        // Waits up to 20 s for the first check-in. The result is ignored, so construction finishes
        // even if no check-in arrived.
        WaitFor(() => Called("DeviceCheckIn"), 20000);
    }

    public bool Called(string op, string text = "")
    {
        return Count(op, text) > 0;
    }

    public int Count(string op, string text = "")
    {
        // Locked because the portal records calls on its own threads. A call counts when it starts
        // with "op:" and contains text; empty text matches any call of that operation.
        lock (Portal.Calls) return Portal.Calls.Count(c => c.StartsWith(op + ":") && c.Contains(text));
    }

    public static bool WaitFor(Func<bool> condition, int ms = 8000)
    {
        // Polls every 50 ms until the deadline. The extra check after the loop lets a condition
        // that turns true right at the deadline still pass.
        for (DateTime end = DateTime.Now.AddMilliseconds(ms); DateTime.Now < end; Thread.Sleep(50))
            if (condition()) return true;
        return condition();
    }

    /// <summary>
    /// The bridge's private NetClient field is disposed first, through reflection.
    /// </summary>
    public void Dispose()
    {
        ((IDisposable)typeof(ZENDALIABridge).GetField("NetClient", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(Bridge)).Dispose();
        // A callback still running re-arms its timer: it finds an idle one in the field instead of a disposed one.
        foreach (FieldInfo f in typeof(ZENDALIABridge).GetFields(BindingFlags.NonPublic | BindingFlags.Instance).Where(f => f.FieldType == typeof(Timer)))
        {
            Timer t = (Timer)f.GetValue(Bridge);
            // The field gets an idle timer before the old one is disposed, as the comment above
            // explains.
            f.SetValue(Bridge, new Timer(s => { }));
            t?.Dispose();
        }
        // The portal and UMF stop only after the bridge's client and timers are gone.
        Portal.Dispose();
        Umf.Dispose();
        if (!hadKey) Registry.LocalMachine.DeleteSubKeyTree("LanraBex");
    }
}

/// <summary>
/// The cloud side of the bridge's socket: sends text and reads until a marker arrives.
/// </summary>
public class Peer : IDisposable
{
    readonly TcpClient client;
    readonly StringBuilder received = new StringBuilder();

    public Peer(TcpClient client)
    {
        this.client = client;
        // A blocked Read throws IOException after 8 s instead of hanging the test.
        client.ReceiveTimeout = 8000;
    }

    public static Peer Connect()
    {
        // Retries every 50 ms while the bridge is not yet accepting, and rethrows after about 100
        // failures.
        for (int i = 0; ; i++)
        {
            try { return new Peer(new TcpClient("127.0.0.1", BridgeFixture.Port)); }
            catch (SocketException) { if (i > 100) throw; Thread.Sleep(50); }
        }
    }

    public void Send(string text)
    {
        // ASCII encoding turns any non-ASCII character into '?'.
        byte[] data = Encoding.ASCII.GetBytes(text);
        client.GetStream().Write(data, 0, data.Length);
    }

    /// <summary>Everything received up to and including the marker (consumed).</summary>
    public string ReadUntil(string marker)
    {
        byte[] buffer = new byte[8192];
        // Reads chunks until the marker appears anywhere in the buffered text. For example,
        // buffered "ab|X|cd" with marker "X" returns "ab|X" and keeps "|cd" for the next read.
        while (received.ToString().IndexOf(marker) < 0)
        {
            int n = client.GetStream().Read(buffer, 0, buffer.Length);
            // A zero-byte read means the bridge closed before the marker came.
            if (n == 0) throw new IOException("closed before " + marker + ": " + received);
            received.Append(Encoding.ASCII.GetString(buffer, 0, n));
        }
        string all = received.ToString();
        int end = all.IndexOf(marker) + marker.Length;
        received.Remove(0, end);
        return all.Substring(0, end);
    }

    /// <summary>Everything received within the time (consumed).</summary>
    public string ReadFor(int ms)
    {
        byte[] buffer = new byte[8192];
        // Checks Available every 20 ms and reads only what has already arrived, so it never blocks
        // past the time. The result also includes text left over from ReadUntil.
        for (DateTime end = DateTime.Now.AddMilliseconds(ms); DateTime.Now < end; Thread.Sleep(20))
            while (client.Available > 0) received.Append(Encoding.ASCII.GetString(buffer, 0, client.GetStream().Read(buffer, 0, buffer.Length)));
        string all = received.ToString();
        received.Length = 0;
        return all;
    }

    /// <summary>True when the bridge closed the connection (after reading what was left).</summary>
    public bool Closed()
    {
        byte[] buffer = new byte[8192];
        // Read returns 0 once the bridge closes, which gives true. If the bridge stays open, the
        // receive timeout throws IOException, which gives false.
        try { while (client.GetStream().Read(buffer, 0, buffer.Length) > 0) { } return true; }
        catch (IOException) { return false; }
    }

    public void Dispose() { client.Close(); }
}
