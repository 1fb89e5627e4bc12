/*
 * xUnit tests that drive the transmission plugin end to end: each test builds its links through
 * Devices.Configure, opens a TCP connection to the configured port, and checks what the plugin
 * sends or answers. The tests cover cyclic strings, remote commands with and without checksum or
 * acknowledgement, a Modbus TCP slave, traffic-light strings, and the configuration screens, which
 * are driven through reflection on their private fields and handlers. The tests share the
 * TransmissionManager singleton, its static CurrentScale, the tare of scale A and the
 * configuration repository. Tests that change any of these put them back in finally blocks so that
 * later tests see the default gross of 20 kg.
 */
using System;
using System.Linq;
using System.Net.Sockets;
using System.Threading;
using TransmissionManager;
using TransmissionManager.DBStore.PluginTransmissionManager;
using TransmissionManager.ExtensionPoint;
using TransmissionManager.Transmissions;
using Xunit;

/// <summary>
/// xUnit runs tests of one collection one at a time, so these tests never touch the shared
/// singleton, scale tare or database at the same time as other tests in the "Devices" collection.
/// </summary>
[Collection("Devices")]
public class TransmissionTests
{
    [Fact]
    public void CyclicTransmission_SendsTheDefaultStringOfItsScaleOnTcp()
    {
        int port = Devices.FreePort();
        Devices.Configure(db => db.Network.Create(Devices.Network(port, "ExtendedString", "Ciclico")));
        // Only the first 23 characters are compared, so whatever the cyclic string carries after
        // the weight and unit is not checked; this string uses a decimal comma, while the
        // remote-command replies below use a point.
        using (TcpClient client = Devices.Connect(port))
            Assert.Equal("$    20,00         0 kg", Devices.ReadLine(client.GetStream()).Substring(0, 23));
    }

    [Fact]
    public void RemoteCommands_AnswerOnTcp_WeightIoAndRefusals()
    {
        int port = Devices.FreePort();
        Devices.Configure(db => db.Network.Create(Devices.Network(port, "ExtendedString", "ComandiRemoti")));
        using (TcpClient client = Devices.Connect(port))
        {
            Assert.Equal("    20.00 kg B\r", Devices.Ask(client, "XBA"));
            Assert.Equal("OK\r", Devices.Ask(client, "SO3"));
            // TO3 reads back the output that SO3 has just set, so the "1" depends on the SO3
            // before it.
            Assert.Equal("1\r", Devices.Ask(client, "TO3"));
            Assert.Equal("1\r", Devices.Ask(client, "TI1"));
            // TI9 gets "-" rather than the "??" that the malformed XBQ and the unknown ZZ get.
            Assert.Equal("-\r", Devices.Ask(client, "TI9"));
            Assert.Equal("??\r", Devices.Ask(client, "XBQ"));
            Assert.Equal("??\r", Devices.Ask(client, "ZZ"));
            // XI10 reads the current scale and, with a value, selects another.
            TransmissionManager.TransmissionManager.CurrentScale = "A";
            // CurrentScale is a static property, so setting it here also changes it for every
            // later test that does not set it again.
            Assert.Equal("A\r", Devices.Ask(client, "XI10"));
            Assert.Equal("??\r", Devices.Ask(client, "XI10 Q"));
            // Licensed services stay locked: digital cells need key 32, EVDELIX its own key.
            Assert.Equal("??\r", Devices.Ask(client, "DPA"));
            Assert.Equal("??\r", Devices.Ask(client, "MP"));
        }
    }

    /// <summary>A remote-command client that resets its connection is dropped; the link goes on serving the next.</summary>
    [Fact]
    public void RemoteCommands_ClientReset_IsDropped_TheNextClientIsAnswered()
    {
        int port = Devices.FreePort();
        Devices.Configure(db => db.Network.Create(Devices.Network(port, "ExtendedString", "ComandiRemoti")));
        using (TcpClient gone = Devices.Connect(port))
        {
            Assert.Equal("    20.00 kg B\r", Devices.Ask(gone, "XBA"));
            // A linger time of zero makes Close send a TCP reset instead of a normal FIN, so the
            // server sees a connection reset rather than an ordinary end of stream.
            gone.Client.LingerState = new LingerOption(true, 0);
            gone.Client.Close();
        }
        // This gives the link time to notice the reset before a second client connects to the same
        // port.
        Thread.Sleep(1000);
        using (TcpClient client = Devices.Connect(port))
            Assert.Equal("    20.00 kg B\r", Devices.Ask(client, "XBA"));
    }

    [Fact]
    public void RemoteCommands_TareZeroSetpointAndAllOutputs()
    {
        int port = Devices.FreePort();
        Devices.Configure(db => db.Network.Create(Devices.Network(port, "ExtendedString", "ComandiRemoti")));
        using (TcpClient client = Devices.Connect(port))
        {
            // The finally block restores the setpoint threshold to 10, resets output 1 and clears
            // the tare of scale A. Without it, later tests would read a net of 20 kg with output 1
            // on, or a changed threshold.
            try
            {
                // ATA tares the full 20 kg, so the net reads 0. CTA then clears the tare and the
                // net goes back to 20.
                Assert.Equal("OK\r", Devices.Ask(client, "ATA"));
                Assert.Equal("     0.00 kg NT\r", Devices.Ask(client, "XNA"));
                Assert.Equal("OK\r", Devices.Ask(client, "CTA"));
                Assert.Equal("    20.00 kg NT\r", Devices.Ask(client, "XNA"));
                // 20 kg is beyond the zero range of the scale.
                Assert.Equal("??\r", Devices.Ask(client, "AZA"));
                // XI131: the threshold of the setpoint on output 1 (10 kg), read and written.
                Assert.Equal("       10 kg\r", Devices.Ask(client, "XI131"));
                Assert.Equal("OK\r", Devices.Ask(client, "XI131 12.5"));
                Assert.Equal("     12.5 kg\r", Devices.Ask(client, "XI131"));
                // WO sets outputs 1 and 2 from hex, LO reads them back; RO resets one.
                Assert.Equal("OK\r", Devices.Ask(client, "WO 3000000000"));
                Assert.Equal("3---------\r", Devices.Ask(client, "LO"));
                Assert.Equal("OK\r", Devices.Ask(client, "RO2"));
                Assert.Equal("1---------\r", Devices.Ask(client, "LO"));
                // LI answers with seven places where LO answers with ten.
                Assert.Equal("1------\r", Devices.Ask(client, "LI"));
            }
            finally
            {
                // The replies are not checked here, because this is cleanup and must run even
                // after an assertion above has failed.
                Devices.Ask(client, "XI131 10");
                Devices.Ask(client, "RO1");
                CbScale.ScaleDevice.ClearTare("A");
            }
        }
    }

    /// <summary>
    /// Echo joins its arguments with "|" and adds the link instance name, so the reply shows
    /// exactly how the link split the command line it received.
    /// </summary>
    class Echo : ICommand
    {
        public string Process(string dato, string bilancia, string valore, ITransmission transmission)
        {
            return bilancia + "|" + dato + "|" + valore + "|" + transmission.Instance;
        }
    }

    [Fact]
    public void AddedCommand_IsAskedBeforeTheBuiltInOnes_WithScaleNumberAndValue()
    {
        int port = Devices.FreePort();
        // The command is added before Configure creates the link. The finally block calls
        // AddCommand with null for the same key whether or not the assertion passes.
        TransmissionManager.TransmissionManager.Instance.AddCommand("XT", new Echo());
        try
        {
            Devices.Configure(db => db.Network.Create(Devices.Network(port, "ExtendedString", "ComandiRemoti")));
            using (TcpClient client = Devices.Connect(port))
                Assert.Equal("A+B|12|7.5|net" + port + "\r", Devices.Ask(client, "XTA+B12 7.5"));
        }
        finally
        {
            TransmissionManager.TransmissionManager.Instance.AddCommand("XT", null);
        }
    }

    [Fact]
    public void Checksum_IsCheckedStrippedAndAddedToTheReply()
    {
        int port = Devices.FreePort();
        Devices.Configure(db =>
        {
            NetworkObject row = Devices.Network(port, "ExtendedString", "ComandiRemoti");
            row.param_Checksum = true;
            db.Network.Create(row);
        });
        RemoteCommands commands = RemoteCommands.Instance;
        using (TcpClient client = Devices.Connect(port))
        {
            string reply = "    20.00 kg B";
            // The request carries the checksum of "XBA" right after the command, and the expected
            // reply is the weight text plus its own checksum before the carriage return.
            Assert.Equal(reply + commands.CalculateChecksum(reply) + "\r", Devices.Ask(client, "XBA" + commands.CalculateChecksum("XBA")));
            // A wrong checksum gets no answer.
            client.ReceiveTimeout = 1000;
            Assert.Throws<System.IO.IOException>(() => Devices.Ask(client, "XBA00"));
        }
    }

    /// <summary>Modbus TCP request: MBAP header then the PDU; returns the reply PDU.</summary>
    static byte[] Modbus(TcpClient client, params byte[] pdu)
    {
        // The MBAP header is 7 bytes: transaction and protocol ids left at 0, a length of unit id
        // plus PDU of which only the low byte is set (so the PDU must stay under 255 bytes), and
        // unit id 1 in byte 6.
        var frame = new byte[7 + pdu.Length];
        frame[5] = (byte)(pdu.Length + 1);
        frame[6] = 1;
        pdu.CopyTo(frame, 7);
        client.GetStream().Write(frame, 0, frame.Length);
        var header = new byte[7];
        // A stream Read may return fewer bytes than asked for, so the header and then the reply
        // are read in loops until complete.
        for (int read = 0; read < 7; ) read += client.GetStream().Read(header, read, 7 - read);
        // The header length counts the unit id plus the PDU, so the PDU is that length minus 1.
        // For example, a 4-register reply of 2 + 4 bytes has length 7, giving 6 bytes to read.
        var reply = new byte[header[5] - 1];
        for (int read = 0; read < reply.Length; ) read += client.GetStream().Read(reply, read, reply.Length - read);
        return reply;
    }

    [Fact]
    public void ModbusTcpSlave_PublishesTheWeightAndTaresOnACoil()
    {
        int port = Devices.FreePort();
        Devices.Configure(db => db.Network.Create(Devices.Network(port, "Modbus", "ModbusTCP")));
        try
        {
            using (TcpClient client = Devices.Connect(port))
            {
                // Input registers 0-1: gross of the configured scale as a float, high word first,
                // once the 500 ms refresh has run.
                float gross = 0;
                // The refresh runs every 500 ms, so the test polls up to 50 times, 100 ms apart,
                // for at most about 5 seconds, until the float reads 20.
                for (int i = 0; i < 50 && gross != 20f; i++, Thread.Sleep(100))
                {
                    // Function 4 reads input registers from address 0, count 2. The reply PDU is
                    // the function code, a byte count of 4 and then the two registers in bytes 2
                    // to 5.
                    byte[] reply = Modbus(client, 4, 0, 0, 0, 2);
                    // The registers are big-endian, high word first, while BitConverter reads in
                    // host order. Reversing bytes 2 to 5 yields the float on a little-endian host.
                    gross = BitConverter.ToSingle(new[] { reply[5], reply[4], reply[3], reply[2] }, 0);
                }
                Assert.Equal(20f, gross);
                // Coil 1 (zero-based): autotare; then the net reads 0.
                Modbus(client, 5, 0, 1, 0xFF, 0);
                Assert.Equal(0f, CbScale.ScaleDevice.GetNet("A").fValue);
                // Reading two registers from address 0xFFFF is answered with a Modbus exception:
                // the function code with its high bit set (0x84) and exception code 2, illegal
                // data address.
                Assert.Equal(new byte[] { 0x84, 2 }, Modbus(client, 4, 0xFF, 0xFF, 0, 2));
            }
        }
        finally
        {
            CbScale.ScaleDevice.ClearTare("A");
        }
    }

    /// <summary>A Modbus TCP link whose port is taken is logged; the plugin goes on serving its other links.</summary>
    [Fact]
    public void ModbusTcpSlave_OnAPortInUse_TheOtherLinksGoOn()
    {
        // Port 0 lets the system pick a free port. The listener keeps it bound so that the Modbus
        // link configured on it cannot open it.
        var taken = new TcpListener(System.Net.IPAddress.Any, 0);
        taken.Start();
        int busy = ((System.Net.IPEndPoint)taken.LocalEndpoint).Port, port = Devices.FreePort();
        try
        {
            Devices.Configure(db =>
            {
                db.Network.Create(Devices.Network(busy, "Modbus", "ModbusTCP"));
                db.Network.Create(Devices.Network(port, "ExtendedString", "ComandiRemoti"));
            });
            // This waits for the plugin to start both links and fail on the taken port before the
            // remote-command link is tested.
            Thread.Sleep(1000);
            using (TcpClient client = Devices.Connect(port))
                Assert.Equal("    20.00 kg B\r", Devices.Ask(client, "XBA"));
        }
        finally
        {
            taken.Stop();
        }
    }

    [Fact]
    public void ConfigurationScreen_StopsTheLinksWhileOpen_AndStartsThemAgainOnClose()
    {
        int port = Devices.FreePort();
        Devices.Configure(db => db.Network.Create(Devices.Network(port, "ExtendedString", "Ciclico")));
        // Creating the form is enough to mark the config window open and stop the links, before
        // Show is ever called, so the connection attempt is refused with a SocketException.
        using (var form = new TransmissionManager.Configuration.TransmissionForm())
        {
            Assert.True(TransmissionManager.TransmissionManager.Instance.ConfigWindowOpen);
            Assert.Throws<SocketException>(() => new TcpClient("127.0.0.1", port));
            form.Show();
            form.Close();
        }
        // Disposing the form clears the flag and restarts the links. The cyclic link then sends
        // its "$" string again on the same port.
        Assert.False(TransmissionManager.TransmissionManager.Instance.ConfigWindowOpen);
        using (TcpClient client = Devices.Connect(port))
            Assert.StartsWith("$", Devices.ReadLine(client.GetStream()));
    }

    [Fact]
    public void TerminalNumberScreen_SavesTheNumberTypedIn()
    {
        var flags = System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance;
        Type type = typeof(TransmissionManager.Configuration.TransmissionForm).Assembly.GetType("TransmissionManager.Configuration.TerminalNumberForm");
        using (var form = (System.Windows.Forms.Form)Activator.CreateInstance(type))
        {
            // The private text box and click handler are reached by reflection, and the handler
            // gets null sender and arguments, as a tap on Save would not need them here.
            object box = type.GetField("pTxtTerminal", flags).GetValue(form);
            box.GetType().GetProperty("Text").SetValue(box, "12");
            type.GetMethod("pBtnSave_Click", flags).Invoke(form, new object[] { null, null });
        }
        DataRepository repository = ConfigFunctions.Instance.ConfigRepository;
        TerminalNumber number = repository.TerminalNumber.SelectByInstance("SingleInstance");
        Assert.Equal(12, number.param_TerminalNumber);
        // The stored terminal number is put back to 0 and the plugin restarted, so later tests run
        // on the restored row.
        number.param_TerminalNumber = 0;
        repository.TerminalNumber.Update(number);
        TransmissionManager.StartPlugin.RestartPlugin();
    }

    /// <summary>A new network link: the scale picked in its combo box reaches the row that a tap on Save stores.</summary>
    [Fact]
    public void NetworkScreen_TheScalePickedIsSaved()
    {
        var flags = System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance;
        Type type = typeof(TransmissionManager.Configuration.TransmissionForm).Assembly.GetType("TransmissionManager.Configuration.NetworkForm");
        string message = null;
        // A WinForms timer ticks on the UI thread and keeps ticking inside a modal dialog's own
        // message loop. Every 200 ms it closes any modal form and records its title, so an error
        // dialog cannot block the test. A non-null message then fails the assertion below.
        var answer = new System.Windows.Forms.Timer { Interval = 200, Enabled = true };
        answer.Tick += (s, e) => System.Windows.Forms.Application.OpenForms.Cast<System.Windows.Forms.Form>().Where(f => f.Modal).ToList().ForEach(f => { message = f.Text; f.Close(); });
        using (var form = (System.Windows.Forms.Form)Activator.CreateInstance(type, "picked"))
        {
            form.Show();
            ((Renvaren.UIElements.UIComboBox)type.GetField("pComboScale", flags).GetValue(form)).SelectedValue = "A";
            var save = (Renvaren.UIElements.UIElement)type.GetField("pBtnSave", flags).GetValue(form);
            // ElementToContainer gives the Save element's rectangle in its container's
            // coordinates. The tap is placed at its centre so that the container routes it to that
            // element.
            var r = (System.Drawing.Rectangle)typeof(Renvaren.UIElements.UIRectangle).GetMethod("ElementToContainer", flags, null, Type.EmptyTypes, null).Invoke(save, null);
            var tap = new System.Windows.Forms.MouseEventArgs(System.Windows.Forms.MouseButtons.Left, 1, r.X + r.Width / 2, r.Y + r.Height / 2, 0);
            // The mouse-down and mouse-up are raised in turn on the container that hosts the
            // element, the same way a real tap arrives.
            foreach (var m in new[] { "OnMouseDown", "OnMouseUp" })
                typeof(System.Windows.Forms.Control).GetMethod(m, flags).Invoke(save.ElementContainer, new object[] { tap });
        }
        answer.Dispose();
        DataRepository repository = ConfigFunctions.Instance.ConfigRepository;
        NetworkObject row = repository.Network.SelectByInstance("picked");
        // A null message means no modal dialog appeared while saving.
        Assert.Null(message);
        Assert.Equal("A", row.param_Scale);
        repository.Network.Delete(row);
    }

    /// <summary>A new serial link: picking the Modbus string leaves ModbusRTU as its only protocol, and Save stores it.</summary>
    [Fact]
    public void SerialScreen_TheModbusStringSavesModbusRtu()
    {
        var flags = System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance;
        Type type = typeof(TransmissionManager.Configuration.TransmissionForm).Assembly.GetType("TransmissionManager.Configuration.SerialForm");
        using (var form = (System.Windows.Forms.Form)Activator.CreateInstance(type, "rtu"))
        {
            form.Show();
            ((Renvaren.UIElements.UIComboBox)type.GetField("pComboScale", flags).GetValue(form)).SelectedValue = "A";
            ((CbHardwareConfiguration.AdvUICOMComboBox)type.GetField("pComboPort", flags).GetValue(form)).SelectedCOM = "COM4";
            ((Renvaren.UIElements.UIComboBox)type.GetField("pComboString", flags).GetValue(form)).SelectedValue = "Modbus";
            var save = (Renvaren.UIElements.UIElement)type.GetField("pBtnSave", flags).GetValue(form);
            var r = (System.Drawing.Rectangle)typeof(Renvaren.UIElements.UIRectangle).GetMethod("ElementToContainer", flags, null, Type.EmptyTypes, null).Invoke(save, null);
            var tap = new System.Windows.Forms.MouseEventArgs(System.Windows.Forms.MouseButtons.Left, 1, r.X + r.Width / 2, r.Y + r.Height / 2, 0);
            foreach (var m in new[] { "OnMouseDown", "OnMouseUp" })
                typeof(System.Windows.Forms.Control).GetMethod(m, flags).Invoke(save.ElementContainer, new object[] { tap });
        }
        DataRepository repository = ConfigFunctions.Instance.ConfigRepository;
        SerialObject row = repository.Serial.SelectByInstance("rtu");
        // The row is deleted before the assertion, so it is removed even if the protocol check
        // fails.
        repository.Serial.Delete(row);
        Assert.Equal("ModbusRTU", row.param_Protocol);
    }

    /// <summary>A new network or serial link whose row cannot be stored: a tap on Save leaves its screen open with its values.</summary>
    [Fact]
    public void LinkScreens_WhoseSaveFails_StayOpen()
    {
        var flags = System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance;
        // The same failing save is tried on both screens, each paired with the table its rows go
        // into.
        foreach (var (name, table) in new[] { ("NetworkForm", "Network"), ("SerialForm", "Serial") })
        {
            Type type = typeof(TransmissionManager.Configuration.TransmissionForm).Assembly.GetType("TransmissionManager.Configuration." + name);
            // In SQLite, RAISE(ABORT) inside a BEFORE INSERT trigger makes every insert into that
            // table fail with the given message.
            Sql("CREATE TRIGGER Refused BEFORE INSERT ON [" + table + "] BEGIN SELECT RAISE(ABORT, 'disk full'); END");
            try
            {
                using (var form = (System.Windows.Forms.Form)Activator.CreateInstance(type, "refused"))
                {
                    form.Show();
                    ((Renvaren.UIElements.UIComboBox)type.GetField("pComboScale", flags).GetValue(form)).SelectedValue = "A";
                    // Only the serial screen has a COM port to choose.
                    if (name == "SerialForm")
                        ((CbHardwareConfiguration.AdvUICOMComboBox)type.GetField("pComboPort", flags).GetValue(form)).SelectedCOM = "COM4";
                    var save = (Renvaren.UIElements.UIElement)type.GetField("pBtnSave", flags).GetValue(form);
                    var r = (System.Drawing.Rectangle)typeof(Renvaren.UIElements.UIRectangle).GetMethod("ElementToContainer", flags, null, Type.EmptyTypes, null).Invoke(save, null);
                    var tap = new System.Windows.Forms.MouseEventArgs(System.Windows.Forms.MouseButtons.Left, 1, r.X + r.Width / 2, r.Y + r.Height / 2, 0);
                    foreach (var m in new[] { "OnMouseDown", "OnMouseUp" })
                        typeof(System.Windows.Forms.Control).GetMethod(m, flags).Invoke(save.ElementContainer, new object[] { tap });
                    // A form that closed after saving would be disposed, so an undisposed form
                    // means it stayed open with its values.
                    Assert.False(form.IsDisposed, name);
                }
            }
            finally
            {
                // The trigger is dropped in finally so later tests can insert rows into the table
                // again.
                Sql("DROP TRIGGER Refused");
            }
        }
        // Neither table holds a "refused" row after the failed saves.
        Assert.Null(ConfigFunctions.Instance.ConfigRepository.Network.SelectByInstance("refused"));
        Assert.Null(ConfigFunctions.Instance.ConfigRepository.Serial.SelectByInstance("refused"));
    }

    static void Sql(string text)
    {
        // This runs a statement that returns no rows, such as the trigger DDL, through a command
        // created by EntityBase.
        using (var command = EntityBase.CreateCommand()) { command.CommandText = text; command.ExecuteNonQuery(); }
    }

    /// <summary>A network and a serial link saved with Remote commands reopen showing Remote commands.</summary>
    [Fact]
    public void SavedRemoteCommands_ReopenAsRemoteCommands()
    {
        // The rows are written straight to the repository, so the screens open existing links
        // rather than new ones. They are deleted in finally even if a check fails.
        DataRepository repository = ConfigFunctions.Instance.ConfigRepository;
        NetworkObject network = Devices.Network(Devices.FreePort(), "ExtendedString", "ComandiRemoti");
        SerialObject serial = SerialObject.CreateDefaultInstance("remote");
        serial.param_StringName = "ExtendedString";
        serial.param_Protocol = "ComandiRemoti";
        repository.Network.Create(network);
        repository.Serial.Create(serial);
        try
        {
            foreach (var (name, instance) in new[] { ("NetworkForm", network.Instance), ("SerialForm", serial.Instance) })
            {
                Type type = typeof(TransmissionManager.Configuration.TransmissionForm).Assembly.GetType("TransmissionManager.Configuration." + name);
                using (var form = (System.Windows.Forms.Form)Activator.CreateInstance(type, instance))
                {
                    form.Show();
                    // The protocol combo box is read after Show, once the form has loaded the
                    // saved row.
                    object protocol = type.GetField("pComboProtocol", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).GetValue(form);
                    Assert.Equal("ComandiRemoti", ((Renvaren.UIElements.UIComboBox)protocol).SelectedValue);
                }
            }
        }
        finally
        {
            repository.Network.Delete(network);
            repository.Serial.Delete(serial);
        }
    }

    [Fact]
    public void AckNakTransmission_SendsOnRequest_AndReportsTheAcknowledge()
    {
        int port = Devices.FreePort();
        Devices.Configure(db => db.Network.Create(Devices.Network(port, "ExtendedString", "AckNak")));
        // The Ack handler sets the event from whatever thread raises it, and WaitOne lets the test
        // thread wait for that with a timeout.
        var acknowledged = new ManualResetEvent(false);
        AckEventHandler ack = (s, e) => acknowledged.Set();
        TransmissionManager.TransmissionManager.Instance.Ack += ack;
        try
        {
            using (TcpClient client = Devices.Connect(port))
            {
                // The pause gives the link time to accept the client before SendString sends on
                // it.
                Thread.Sleep(500);
                TransmissionManager.TransmissionManager.Instance.SendString();
                Assert.StartsWith("$    20,00", Devices.ReadLine(client.GetStream()));
                // Byte 6 is the ASCII ACK character. WaitOne returns false after 5 seconds without
                // an acknowledgement, which fails the assertion.
                client.GetStream().WriteByte(6);
                Assert.True(acknowledged.WaitOne(5000));
            }
        }
        finally
        {
            TransmissionManager.TransmissionManager.Instance.Ack -= ack;
        }
    }

    /// <summary>With acknowledgement on, a remote command's reply waits for the client's ACK while the link goes on reading.</summary>
    [Fact]
    public void RemoteCommands_WithAckNak_TheReplyIsAcknowledged()
    {
        int port = Devices.FreePort();
        Devices.Configure(db => db.Network.Create(Devices.Network(port, "ExtendedString", "ComandiRemoti")));
        var acknowledged = new ManualResetEvent(false);
        AckEventHandler ack = (s, e) => acknowledged.Set();
        TransmissionManager.TransmissionManager.Instance.Ack += ack;
        // AckNak lives on the RemoteCommands singleton, so it is reset in finally to keep it off
        // for later tests.
        RemoteCommands.Instance.AckNak = true;
        try
        {
            using (TcpClient client = Devices.Connect(port))
            {
                Assert.Equal("    20.00 kg B\r", Devices.Ask(client, "XBA"));
                // The short pause before the ACK is sent tests that the link goes on reading after
                // the reply and still takes the acknowledgement.
                Thread.Sleep(200);
                client.GetStream().WriteByte(6);
                Assert.True(acknowledged.WaitOne(2000));
            }
        }
        finally
        {
            RemoteCommands.Instance.AckNak = false;
            TransmissionManager.TransmissionManager.Instance.Ack -= ack;
        }
    }

    /// <summary>A string of another assembly that shows the traffic-light bit of its scale.</summary>
    public class LightString : TransmissionManager.Strings.ExtendedTrafficLight
    {
        /// <summary>
        /// The string carries only the letter L and the traffic-light bit, so every cyclic line
        /// shows the current bit of its scale.
        /// </summary>
        public override string Create(ITransmission transmission)
        {
            return "L" + TrafficLightBit + "\r\n";
        }
    }

    [Fact]
    public void TrafficLightCommands_SetTheBitOfTheStringsOfTheirScale()
    {
        int commands = Devices.FreePort(), light = Devices.FreePort();
        // LightString is found among the available strings even though it is defined in this test
        // assembly.
        Assert.Contains("LightString", TransmissionManager.TransmissionManager.Instance.AvailableStrings.Keys);
        Devices.Configure(db =>
        {
            db.Network.Create(Devices.Network(commands, "ExtendedString", "ComandiRemoti"));
            db.Network.Create(Devices.Network(light, "LightString", "Ciclico"));
        });
        TransmissionManager.TransmissionManager.CurrentScale = "A";
        using (TcpClient client = Devices.Connect(commands))
        using (TcpClient lightClient = Devices.Connect(light))
        {
            // The cyclic link keeps sending older lines, so up to 10 are read until the new bit
            // appears. TG gives bit 1 and TR gives bit 2.
            Assert.Equal("Ok\r", Devices.Ask(client, "TG"));
            string line = null;
            for (int i = 0; i < 10 && line != "L1\r"; i++)
                line = Devices.ReadLine(lightClient.GetStream());
            Assert.Equal("L1\r", line);
            Assert.Equal("Ok\r", Devices.Ask(client, "TR"));
            for (int i = 0; i < 10 && line != "L2\r"; i++)
                line = Devices.ReadLine(lightClient.GetStream());
            Assert.Equal("L2\r", line);
            // With the value 0 the command switches its light off: no light, bit 0.
            foreach (string[] step in new[] { new[] { "TR 0", "L0\r" }, new[] { "TG 1", "L1\r" }, new[] { "TG 0", "L0\r" } })
            {
                Assert.Equal("Ok\r", Devices.Ask(client, step[0]));
                // The line variable carries over from the previous step, and each expected line
                // differs from the one before it. So at least one fresh line is read every step.
                for (int i = 0; i < 10 && line != step[1]; i++)
                    line = Devices.ReadLine(lightClient.GetStream());
                Assert.Equal(step[1], line);
            }
        }
    }
}
