/*
 * Runs serial transmissions against the plugin over a pseudo-terminal pair made by socat: the
 * plugin opens COM4, and the test reads and writes COM4.peer as the remote device. Each test first
 * calls Devices.Configure to replace the serial rows and restart the plugin, then talks over the
 * peer stream. Dispose clears the rows again before killing socat. Tests share the Devices fixture
 * and its settings database, so a changed setting such as the terminal number is put back in
 * finally.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Reflection;
using System.Text;
using System.Threading;
using TransmissionManager.DBStore.PluginTransmissionManager;
using Xunit;

/// <summary>
/// Serial transmissions on COM4 (its settings: 9600 8N1), here a pseudo-terminal in the working
/// folder, where Mono opens the port name; the other end, COM4.peer, is the remote device.
/// </summary>
[Collection("Devices")]
public class SerialTests : IDisposable
{
    readonly Process socat;
    readonly FileStream peer;

    public SerialTests()
    {
        // Old links are deleted so the wait below sees the link made by this socat, not a
        // leftover.
        File.Delete("COM4");
        File.Delete("COM4.peer");
        socat = Process.Start(new ProcessStartInfo("socat", "PTY,link=COM4,raw,echo=0 PTY,link=COM4.peer,raw,echo=0") { UseShellExecute = false });
        // Waits at most 50 × 100 ms, five seconds, for socat to create the peer link.
        for (int i = 0; i < 50 && !File.Exists("COM4.peer"); i++)
            Thread.Sleep(100);
        // FileShare.ReadWrite lets Answer open a second stream on the same peer.
        peer = new FileStream("COM4.peer", FileMode.Open, FileAccess.ReadWrite, FileShare.ReadWrite);
    }

    static SerialObject Serial(string protocol, string stringName)
    {
        // The instance name com4 is the description a port gets when this row reserves it, as the
        // SerialForm test checks.
        SerialObject row = SerialObject.CreateDefaultInstance("com4");
        row.param_Port = "COM4";
        row.param_Scale = "A";
        row.param_Protocol = protocol;
        row.param_StringName = stringName;
        return row;
    }

    [Fact]
    public void CyclicTransmission_SendsTheDefaultStringOnTheSerialPort()
    {
        Devices.Configure(db => db.Serial.Create(Serial("Ciclico", "ExtendedString")));
        // The first line is read and dropped. Only the first 23 characters of the second line are
        // compared, with the weight written with a comma.
        Devices.ReadLine(peer);
        Assert.Equal("$    20,00         0 kg", Devices.ReadLine(peer).Substring(0, 23));
    }

    [Fact]
    public void RemoteCommands_OnTheSerialPort_CarryTheTerminalNumber()
    {
        Devices.Configure(db =>
        {
            db.Serial.Create(Serial("ComandiRemoti", "ExtendedString"));
            TerminalNumber number = db.TerminalNumber.SelectByInstance("SingleInstance");
            // Terminal number 7 is stored in the same Configure call, so the restarted plugin uses
            // it.
            number.param_TerminalNumber = 7;
            db.TerminalNumber.Update(number);
        });
        try
        {
            // A command for terminal 8 is not answered; the next one, for terminal 7, is.
            byte[] command = Encoding.ASCII.GetBytes("XBA08\rXBA07\r");
            peer.Write(command, 0, command.Length);
            // The reply to terminal 7 writes the weight with a dot and ends in CR before the LF.
            Assert.Equal("    20.00 kg B\r", Devices.ReadLine(peer));
        }
        finally
        {
            // The terminal number goes back to 0 for the tests that follow on the shared database.
            Devices.Configure(db =>
            {
                TerminalNumber number = db.TerminalNumber.SelectByInstance("SingleInstance");
                number.param_TerminalNumber = 0;
                db.TerminalNumber.Update(number);
            });
        }
    }

    [Fact]
    public void ModbusRtuSlave_AnswersWithTheScaleStatusRegisters()
    {
        Devices.Configure(db =>
        {
            SerialObject row = Serial("ModbusRTU", "Modbus");
            row.param_idModbusSlave = 5;
            db.Serial.Create(row);
        });
        // Gives the restarted slave time to open the port before the request is sent.
        Thread.Sleep(1500);
        // Read input register 15 (zero-based; stable flag of block 1) of slave 5, CRC low byte first.
        byte[] request = { 5, 4, 0, 15, 0, 1, 0, 0 };
        // CRC over the six request bytes, stored low byte first.
        ushort crc = Crc(request, 6);
        request[6] = (byte)crc;
        request[7] = (byte)(crc >> 8);
        peer.Write(request, 0, request.Length);
        var reply = new byte[7];
        // Read may return fewer bytes than asked, so the loop reads until all seven are in:
        // address, function, byte count, two value bytes and the CRC.
        for (int read = 0; read < 7; ) read += peer.Read(reply, read, 7 - read);
        Assert.Equal(new byte[] { 5, 4, 2, 0, 1 }, new[] { reply[0], reply[1], reply[2], reply[3], reply[4] });
        // The reply's CRC is checked over its first five bytes, low byte first.
        Assert.Equal(Crc(reply, 5), reply[5] | (reply[6] << 8));
    }

    [Fact]
    public void AckNakTransmission_SendsOnRequest_ResendsAfterANak()
    {
        Devices.Configure(db => db.Serial.Create(Serial("AckNak", "ExtendedString")));
        var acknowledged = new ManualResetEvent(false);
        // The handler is removed in finally, since the TransmissionManager instance outlives this
        // test.
        TransmissionManager.AckEventHandler ack = (s, e) => acknowledged.Set();
        TransmissionManager.TransmissionManager.Instance.Ack += ack;
        try
        {
            Thread.Sleep(500);
            TransmissionManager.TransmissionManager.Instance.SendString();
            string line = Devices.ReadLine(peer);
            Assert.StartsWith("$    20,00", line);
            // A NAK gets the line again, an ACK ends. (Answers go through a stream of their own: Mono's
            // FileStream writes back what it has read when written after a read.)
            Answer(0x15);
            Assert.Equal(line, Devices.ReadLine(peer));
            Answer(6);
            Assert.True(acknowledged.WaitOne(5000));
        }
        finally
        {
            TransmissionManager.TransmissionManager.Instance.Ack -= ack;
        }
    }

    [Fact]
    public void SerialForm_SavingAnotherPort_ReleasesTheOldPortAndReservesTheNewOne()
    {
        // The two port files set the starting state: COM8 reserved (disabled) under com4, and COM9
        // free.
        string config = DorteTor.Path.EnvironmentInfo.Instance.UMFConfigFolder;
        string[] files = { config + "\\_COM8.txt", config + "\\_COM9.txt" };
        File.WriteAllText(files[0], "Enabled=False;\r\nDescription=com4;\r\n");
        File.WriteAllText(files[1], "Enabled=True;\r\nDescription=NULL;\r\n");
        try
        {
            SerialObject row = Serial("ARichiesta", "ExtendedString");
            row.param_Port = "COM8";
            // The row is created directly in the repository, with no plugin restart, so the form
            // opened by its instance name finds it on COM8.
            TransmissionManager.ConfigFunctions.Instance.ConfigRepository.Serial.Create(row);
            Type type = typeof(TransmissionManager.StartPlugin).Assembly.GetType("TransmissionManager.Configuration.SerialForm");
            // The form type is looked up by name, and its pItem field and Save method are reached
            // by reflection. Changing pItem's port mimics picking COM9.
            using (var form = (IDisposable)Activator.CreateInstance(type, "com4"))
            {
                ((SerialObject)type.GetField("pItem", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(form)).param_Port = "COM9";
                type.GetMethod("Save", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(form, null);
            }
            // After Save, COM8 is enabled again, and COM9 is disabled with com4 as its
            // description.
            Assert.True(CbHardwareConfiguration.Command.GetCOMConfiguration("COM8").Enabled);
            Assert.False(CbHardwareConfiguration.Command.GetCOMConfiguration("COM9").Enabled);
            Assert.Equal("com4", CbHardwareConfiguration.Command.GetCOMConfiguration("COM9").Description);
        }
        finally
        {
            foreach (string file in files)
                File.Delete(file);
        }
    }

    static void Answer(byte answer)
    {
        // A write-only stream, opened and closed for each byte.
        using (var device = new FileStream("COM4.peer", FileMode.Open, FileAccess.Write, FileShare.ReadWrite))
            device.WriteByte(answer);
    }

    /// <summary>
    /// CRC-16 as Modbus uses it: start at 0xFFFF, XOR in each byte, then shift right eight times,
    /// XORing in 0xA001 whenever the dropped bit was 1.
    /// </summary>
    static ushort Crc(byte[] data, int length)
    {
        ushort crc = 0xFFFF;
        for (int i = 0; i < length; i++)
        {
            crc ^= data[i];
            for (int j = 0; j < 8; j++)
                crc = (crc & 1) != 0 ? (ushort)((crc >> 1) ^ 0xA001) : (ushort)(crc >> 1);
        }
        return crc;
    }

    public void Dispose()
    {
        // An empty change deletes all serial and network rows and restarts the plugin, so COM4 is
        // no longer in use when socat is killed and the links are deleted.
        Devices.Configure(db => { });
        peer.Dispose();
        socat.Kill();
        socat.WaitForExit();
        File.Delete("COM4");
        File.Delete("COM4.peer");
    }
}
