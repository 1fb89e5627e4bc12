/*
 * Acts as a network card reader: a TCP listener on a free loopback port is set as the reader's
 * host and port, and the main screen's Start connects to it. Bytes written to the accepted client
 * are read as a scan, which runs the "Card Scanned" sequence. Variable changes are gathered under
 * a lock, and the handler and port setting are reset in the finally block.
 */
using System;
using System.Collections.Generic;
using System.Net;
using System.Net.Sockets;
using System.Text;
using SeltaTro.Template.Application;
using SeltaTro.Template.Code;
using SeltaTro.Utility;
using zendalia.Panels;
using Xunit;

/// <summary>The card reader of the main screen, on a network port: a scan runs "Card Scanned".</summary>
[Collection("Selta")]
public class CardReaderTests
{
    readonly Selta selta;

    public CardReaderTests(Selta selta)
    {
        this.selta = selta;
        selta.Reset();
    }

    [Fact]
    public void Scan_SetsTheCodesAndRunsCardScanned()
    {
        // Port 0 lets the system pick a free port, which is then written to the settings.
        TcpListener reader = new TcpListener(IPAddress.Loopback, 0);
        reader.Start();
        List<string> changes = new List<string>();
        ZendaliaApplication.VariableDelegate changed = (n, v) => { lock (changes) changes.Add(n + "=" + v); };
        try
        {
            LocalSettings.WriteString("CardReader", "Model", "Simple");
            LocalSettings.WriteInt("CardReader", "Mode", 1);
            LocalSettings.WriteString("CardReader", "Host", "127.0.0.1");
            LocalSettings.WriteInt("CardReader", "Port", ((IPEndPoint)reader.LocalEndpoint).Port);
            // The sequence puts the scanned AccessCode into CARD, which the check for "CARD=4711"
            // observes.
            selta.Sequence("Card Scanned", new object[] { Actions.MathAdd, null, "CARD", "AccessCode", "0" });
            selta.Ui(() => ucMain.Instance.Start());
            ZendaliaApplication.OnVariableChanged += changed;
            using (TcpClient c = reader.AcceptTcpClient())
            {
                // The scan is written framed by a line feed and a carriage return.
                byte[] scan = Encoding.ASCII.GetBytes("\n4711\r");
                c.GetStream().Write(scan, 0, scan.Length);
                Selta.WaitFor(() => { lock (changes) return changes.Contains("CARD=4711"); }, 15);
                lock (changes) Assert.Contains("CARD=4711", changes);
                // The same card again is ignored until the scale has been emptied.
                lock (changes) changes.Clear();
                c.GetStream().Write(scan, 0, scan.Length);
                // The repeated scan is given 1 s to be handled before the test checks that CARD
                // was not set again.
                System.Threading.Thread.Sleep(1000);
            }
            lock (changes) Assert.DoesNotContain("CARD=4711", changes);
        }
        finally
        {
            ZendaliaApplication.OnVariableChanged -= changed;
            // Port 0 is written back so that later tests do not connect to the stopped listener.
            LocalSettings.WriteInt("CardReader", "Port", 0);
            reader.Stop();
        }
        Assert.Empty(selta.Errors);
    }
}
