/*
 * Exercises the device bridge through the shared BridgeFixture. It checks the portal calls made at
 * check-in and on timers, and the weighment batches driven by the simulated scale weight. It also
 * checks the commands a peer sends over TCP, with the replies read back as text. Timer paths are
 * forced through reflection, by setting private fields or invoking private handlers, instead of
 * waiting out their intervals. Since every test uses the same bridge, each fixture setting a test
 * changes is put back in a finally block.
 */
using System;
using System.Collections.Generic;
using System.Net;
using System.Net.Sockets;
using System.Reflection;
using System.Runtime.InteropServices;
using System.Text.RegularExpressions;
using System.Threading;
using LanraBex.Client;
using LanraBex.Shared.Commands;
using LanraBex.Shared.Data.Device;
using LanraBex.Shared.Data.Serialization;
using LanraBex.Shared.Data.SQL;
using Microsoft.Win32;
using Xunit;
using Shared = LanraBex.Shared.Serializer;

/// <summary>
/// xUnit creates one BridgeFixture for all tests marked with the "bridge" collection and disposes
/// it after the last one.
/// </summary>
[CollectionDefinition("bridge")]
public class BridgeCollection : ICollectionFixture<BridgeFixture>
{
}

[Collection("bridge")]
public class BridgeTests
{
    readonly BridgeFixture f;

    public BridgeTests(BridgeFixture fixture)
    {
        f = fixture;
    }

    /// <summary>
    /// Builds the command text that reads a scale's weight by alias; it is the middle field of the
    /// UMF and UMFREPEAT requests below.
    /// </summary>
    static string Gross(string alias)
    {
        return CommandManager.GetUMFCommandSyntax(UMFCommand.GetScaleWeight, alias).UMFSyntax;
    }

    [Fact]
    public void CheckInRegistersDeviceScalesAndLoadCells()
    {
        // Each assertion names one portal call and a fragment its body must contain; the serial
        // number must also be stored in the registry.
        Assert.True(f.Called("Register_Device", "<aliasCodes>A,B</aliasCodes>"));
        Assert.True(f.Called("Register_Scale", "<serialNumber>SC-B</serialNumber>"));
        Assert.True(f.Called("Register_LoadCell", "<serialNumber>LC-A-2</serialNumber>"));
        Assert.True(f.Called("Write_ScaleDiagnostic", "<serialNumber>SC-A</serialNumber>"));
        Assert.True(f.Called("Write_LoadCellDiagnostic", "<serialNumber>LC-B-1</serialNumber>"));
        // The check-in body carries its XML as escaped text, hence the entity-encoded tags.
        Assert.True(f.Called("DeviceCheckIn", "&lt;SerialNumber&gt;SN1&lt;/SerialNumber&gt;"));
        Assert.Equal("SN1", Registry.LocalMachine.OpenSubKey("LanraBex").GetValue("SerialNumber"));
    }

    /// <summary>
    /// Eight shorts in the Win32 SYSTEMTIME field order, so the native call can fill the struct by
    /// layout.
    /// </summary>
    struct SYSTEMTIME
    {
        public short year, month, dayOfWeek, day, hour, minute, second, milliseconds;
    }

    /// <summary>
    /// Reads the device clock through the native library rather than through DateTime.Now.
    /// </summary>
    [DllImport("/FlashDisk/Public/ManagedFramework/libcoredll.so")]
    static extern bool GetLocalTime(out SYSTEMTIME st);

    [Fact]
    public void CheckInSetsTheDeviceClockWhenItIsFiveMinutesOff()
    {
        int checkIns = f.Count("DeviceCheckIn");
        f.ClockOffset = TimeSpan.FromHours(1);
        // Waiting for two more check-ins ensures at least one began after the one-hour offset was
        // set.
        Assert.True(BridgeFixture.WaitFor(() => f.Count("DeviceCheckIn") >= checkIns + 2));
        f.ClockOffset = TimeSpan.Zero;
        SYSTEMTIME st;
        GetLocalTime(out st);
        // The device clock should now be about 60 minutes ahead of the process clock; 55 to 65
        // leaves room for the waits.
        Assert.InRange((new DateTime(st.year, st.month, st.day, st.hour, st.minute, st.second) - DateTime.Now).TotalMinutes, 55, 65);
    }

    [Fact]
    public void WeighmentAboveMinimumIsCollectedAndFlushedWhenTheScaleEmpties()
    {
        f.Umf.Weight = 500;
        Thread.Sleep(1000);
        // Dropping the weight to 0 empties the scale, which is the event the flush waits for.
        f.Umf.Weight = 0;
        Assert.True(BridgeFixture.WaitFor(() => f.Called("Write_ScaleWeighmentMulti", "200,300,500")));
        Assert.True(f.Called("Write_ScaleWeighmentMulti", "150,150"));
    }

    [Fact]
    public void WeighmentIsFlushedEveryFlushCountEntriesWhileTheScaleIsLoaded()
    {
        // Counting first makes the check ignore flushes left over from earlier tests.
        int flushes = f.Count("Write_ScaleWeighmentMulti");
        try
        {
            // two readings of two scales: more than FlushCount 3
            f.Umf.Weight = 100;
            Thread.Sleep(600);
            f.Umf.Weight = 200;
            Assert.True(BridgeFixture.WaitFor(() => f.Count("Write_ScaleWeighmentMulti") > flushes));
        }
        finally
        {
            // Empties the scale even on failure, so later tests start unloaded.
            f.Umf.Weight = 0;
        }
    }

    [Fact]
    public void IdleScaleWritesDiagnosticsAndErrorsEachIntervalAndReloadsSettings()
    {
        int configs = f.Count("GetMimelixConfig");
        f.Umf.Faulty = true;
        try
        {
            // Moving the private LastHealthCheck an hour back makes the next timer tick do its
            // interval work now; a new config fetch shows that tick ran.
            typeof(ZENDALIABridge).GetField("LastHealthCheck", BindingFlags.NonPublic | BindingFlags.Instance).SetValue(f.Bridge, DateTime.Now.AddHours(-1));
            Assert.True(BridgeFixture.WaitFor(() => f.Count("GetMimelixConfig") > configs));
        }
        finally
        {
            f.Umf.Faulty = false;
        }
        // The error writes come from the tick that ran while the scale was faulty.
        Assert.True(f.Called("Write_ScaleError", "<errorMessage>Scale Configuration Error</errorMessage>"));
        Assert.True(f.Called("Write_LoadCellError", "<serialNumber>LC-B-1</serialNumber>"));
    }

    [Fact]
    public void CheckInErrorReplyIsLoggedToTheService()
    {
        // The original reply function is kept so later check-ins succeed again.
        Func<string, string> reply = f.Portal.Results["DeviceCheckIn"];
        f.Portal.Results["DeviceCheckIn"] = b => "Error: unknown device";
        try
        {
            Assert.True(BridgeFixture.WaitFor(() => f.Called("WriteProcessLog", "unknown device")));
        }
        finally
        {
            f.Portal.Results["DeviceCheckIn"] = reply;
        }
        Thread.Sleep(300); // the failed check-in sets its 120 s retry; check in now to go on every second
        typeof(ZENDALIABridge).GetMethod("tmrCheckIn_Elapsed", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(f.Bridge, new object[] { null });
    }

    [Fact]
    public void EchoAndUmfPassThroughAnswerWithTheirTag()
    {
        f.Umf.Weight = 0;
        using (Peer peer = Peer.Connect())
        {
            peer.Send("ECHO|hello|t1");
            // The reply wraps the echoed text with the tag given after the last bar.
            Assert.EndsWith("<ZENDALIA><TagID Value=\"t1\" /><UMFResponse>hello</UMFResponse></ZENDALIA>", peer.ReadUntil("</ZENDALIA>"));
            peer.Send("UMF|" + Gross("A") + "|t2");
            string reply = peer.ReadUntil("</ZENDALIA>");
            // Only the text from the last opening element on is parsed, whatever came before it in
            // the read.
            ZENDALIAResponse z = RequestResponse.GetZENDALIAResponse(reply.Substring(reply.LastIndexOf("<ZENDALIA>")));
            Assert.Equal("t2", z.Tag.Value);
            Assert.Equal(0, ResultReader.ReadScaleWeight(z.umfResponse.resultOperation));
            // After UMFOFF and UMFON, a UMF request still gets a GROSS reading, showing the
            // connection came back.
            peer.Send("UMFOFF||t8");
            Assert.Contains("UMF Disconnected", peer.ReadUntil("</ZENDALIA>"));
            peer.Send("UMFON||t9");
            Assert.Contains("UMF Initialized", peer.ReadUntil("</ZENDALIA>"));
            peer.Send("UMF|" + Gross("B") + "|t10");
            Assert.Contains("<READ Name=\"GROSS\">", peer.ReadUntil("</ZENDALIA>"));
        }
    }

    [Fact]
    public void LoadCellDiagnosticsStreamUntilTurnedOff()
    {
        using (Peer peer = Peer.Connect())
        {
            peer.Send("LOADCELLDIAGREPEAT");
            // The first array is read and dropped, so the one checked comes from a later reading.
            peer.ReadUntil("</ArrayOfLoadCellDiag>");
            string xml = peer.ReadUntil("</ArrayOfLoadCellDiag>");
            // the stream's cells come from the last reading: scale B's cell is B's own
            Assert.Equal("LC-B-1", Shared.DeSerializeObejctByString<List<LoadCellDiag>>(xml.Substring(xml.LastIndexOf("<?xml")))[2].SerialNumber);
            peer.Send("LOADCELLDIAGREPEATOFF");
            // The first 300 ms are dropped to absorb an item already in flight; the next 1.5 s
            // must hold none.
            peer.ReadFor(300);
            Assert.DoesNotContain("ArrayOfLoadCellDiag", peer.ReadFor(1500));
        }
    }

    [Fact]
    public void DisconnectCommandAnswersThenClosesTheSocket()
    {
        using (Peer peer = Peer.Connect())
        {
            peer.Send("DISCONNECT|bye|t11");
            Assert.Contains("Socket Disconnection Processing", peer.ReadUntil("</ZENDALIA>"));
            Assert.True(peer.Closed());
        }
    }

    [Fact]
    public void UmfRepeatSendsOnlyRepliesWithANewChecksum()
    {
        using (Peer peer = Peer.Connect())
        {
            peer.Send("UMFREPEAT150|" + Gross("A") + "|t3");
            // the first reply, then at most one more until the checksum changes
            Assert.InRange(Regex.Matches(peer.ReadFor(1200), "Value=\"t3\"").Count, 1, 2);
            // A new checksum lets exactly one more reply through in the following second.
            f.Umf.Checksum = Guid.NewGuid().ToString();
            Assert.Single(Regex.Matches(peer.ReadFor(1000), "Value=\"t3\""));
            peer.Send("UMFREPEATOFF||t5");
            Assert.Contains("UMF Repeater Disabled", peer.ReadUntil("</ZENDALIA>"));
        }
    }

    [Fact]
    public void SendInitDataAndDiagnosticsDescribeTheDevice()
    {
        using (Peer peer = Peer.Connect())
        {
            peer.Send("SENDINITDATA");
            string xml = peer.ReadUntil("</ScaleConfiguration>");
            // Only the last XML document in the read is deserialized.
            ScaleConfiguration cfg = Shared.DeSerializeObejctByString<ScaleConfiguration>(xml.Substring(xml.LastIndexOf("<?xml")));
            Assert.Equal("SN1", cfg.Device.SerialNumber);
            Assert.Equal(3, cfg.TotalCells);
            Assert.Equal(new DateTime(2026, 12, 13, 14, 30, 5), cfg.deviceDateTime.CurrentDateTime);
            peer.Send("LOADCELLDIAG");
            xml = peer.ReadUntil("</ArrayOfLoadCellDiag>");
            List<LoadCellDiag> cells = Shared.DeSerializeObejctByString<List<LoadCellDiag>>(xml.Substring(xml.LastIndexOf("<?xml")));
            Assert.Equal(3, cells.Count);
            Assert.True(cells.TrueForAll(c => c.isHealthy));
            Assert.Equal("LC-B-1", cells[2].SerialNumber);
            peer.Send("SCALEDIAG");
            Assert.Contains("<SerialNumber>SC-B</SerialNumber>", peer.ReadUntil("</ArrayOfScaleDiag>"));
        }
    }

    [Fact]
    public void RestartPluginAsksTheHostToClose()
    {
        using (Peer peer = Peer.Connect())
        {
            peer.Send("RESTARTPLUGIN||t6");
            Assert.Contains("Restart Request Processing", peer.ReadUntil("</ZENDALIA>"));
            Assert.True(BridgeFixture.WaitFor(() => f.CloseRequested));
        }
    }

    [Fact]
    public void TerminateRequestIsAnsweredThenTheDeviceHangsUp()
    {
        using (Peer peer = Peer.Connect())
        {
            // The terminate request is answered, then the socket is closed, then the device is
            // marked offline.
            peer.Send("<TerminateRequest />");
            Assert.Contains("<isTerminated>true</isTerminated>", peer.ReadUntil("</TerminateResponse>"));
            Assert.True(peer.Closed());
            Assert.True(BridgeFixture.WaitFor(() => f.Called("SetUserOffline", "SN1")));
        }
    }

    [Fact]
    public void HealthCheckEndsTheSessionWhenTheRequesterIsOffline()
    {
        using (Peer peer = Peer.Connect())
        {
            peer.Send("ECHO|x|t7");
            peer.ReadUntil("</ZENDALIA>");
            // With the requester offline, the health check ends the session with a terminate
            // response.
            f.RequesterOnline = false;
            try
            {
                typeof(ZENDALIABridge).GetMethod("tmrHealthCheck_Elapsed", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(f.Bridge, new object[] { null });
                peer.ReadUntil("</TerminateResponse>");
                Assert.True(peer.Closed());
            }
            finally
            {
                f.RequesterOnline = true;
            }
        }
    }

    [Fact]
    public void HealthCheckEndsASessionIdleForTheDisconnectTime()
    {
        MethodInfo healthCheck = typeof(ZENDALIABridge).GetMethod("tmrHealthCheck_Elapsed", BindingFlags.NonPublic | BindingFlags.Instance);
        using (Peer peer = Peer.Connect())
        {
            peer.Send("ECHO|x|t13");
            peer.ReadUntil("</ZENDALIA>");
            // A health check right after a command leaves the session open; moving
            // LastCommandReceived ten minutes back makes the next check end it.
            healthCheck.Invoke(f.Bridge, new object[] { null });
            Assert.DoesNotContain("TerminateResponse", peer.ReadFor(300));
            typeof(ZENDALIABridge).GetField("LastCommandReceived", BindingFlags.NonPublic | BindingFlags.Instance).SetValue(f.Bridge, DateTime.Now.AddMinutes(-10));
            healthCheck.Invoke(f.Bridge, new object[] { null });
            peer.ReadUntil("</TerminateResponse>");
            Assert.True(peer.Closed());
        }
    }

    [Fact]
    public void ConnectionRequestedAtCheckInConnectsToTheRelayAndPairs()
    {
        // The relay takes loopback port 80, where the bridge connects when check-in asks for a
        // connection; binding a port below 1024 needs the matching privilege.
        TcpListener relay = new TcpListener(IPAddress.Loopback, 80);
        relay.Start();
        try
        {
            f.RequestConnection = true;
            Peer peer = new Peer(relay.AcceptTcpClient());
            // Cleared right after the accept, so later check-ins do not ask for another
            // connection.
            f.RequestConnection = false;
            using (peer)
            {
                string whoAmI = peer.ReadUntil("</WhoAmI>");
                Assert.Contains("<MyType>Device</MyType>", whoAmI);
                Assert.Contains("<extendedData>SN1</extendedData>", whoAmI);
                Assert.True(f.Called("CompleteConnectionRequest", "<Id>7</Id>"));
                Assert.True(f.Called("SetUserOnline", "SN1"));
                // A positive pairing reply leads the bridge to report the requester's id in its
                // device status.
                peer.Send("<PairingResponse><isPaired>true</isPaired><PairResult>ok</PairResult></PairingResponse>");
                Assert.True(BridgeFixture.WaitFor(() => f.Called("SetDeviceStatus", "<Requester>req-1</Requester>")));
                peer.Send("<PairingDisconnect><Reason>done</Reason></PairingDisconnect>");
                Assert.True(peer.Closed());
                Thread.Sleep(300); // the bridge marks its socket closed after it listens again
            }
        }
        finally
        {
            f.RequestConnection = false;
            relay.Stop();
        }
    }

    [Fact]
    public void ConnectionRequestOfType2IsSentBackToTheRelay()
    {
        TcpListener relay = new TcpListener(IPAddress.Loopback, 80);
        relay.Start();
        try
        {
            // With type 2, the first message on the relay is the connection request itself,
            // carrying id 7 and the type.
            f.ConnectionType = 2;
            f.RequestConnection = true;
            using (Peer peer = new Peer(relay.AcceptTcpClient()))
            {
                f.RequestConnection = false;
                string request = peer.ReadUntil("</ConnectionRequest>");
                Assert.Contains("<Id>7</Id>", request);
                Assert.Contains("<ConnectionTypeId>2</ConnectionTypeId>", request);
                peer.Send("<PairingDisconnect><Reason>done</Reason></PairingDisconnect>");
                Assert.True(peer.Closed());
                Thread.Sleep(300);
            }
        }
        finally
        {
            f.RequestConnection = false;
            // Puts the connection type back to 3 for the other relay test.
            f.ConnectionType = 3;
            relay.Stop();
        }
    }

    [Fact]
    public void DisconnectedNoticeSetsTheDeviceOfflineAndListensAgain()
    {
        using (Peer peer = Peer.Connect())
        {
            int offline = f.Count("SetUserOffline");
            peer.Send("Disconnected");
            // A connection may still reach the closing socket: the device listens again shortly after.
            string reply = null;
            // Up to 50 tries, 100 ms apart after each IOException, for the device to accept and
            // answer again.
            for (int i = 0; reply == null && i < 50; i++)
            {
                try { using (Peer next = Peer.Connect()) { next.Send("ECHO|again|t12"); reply = next.ReadUntil("</ZENDALIA>"); } }
                catch (System.IO.IOException) { Thread.Sleep(100); }
            }
            Assert.Contains("again", reply);
            Assert.True(f.Count("SetUserOffline") > offline);
        }
    }
}
