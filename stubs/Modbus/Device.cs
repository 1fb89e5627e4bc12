// Stand-in for the slave side of the NModbus library (Modbus.Device): a Modbus RTU slave on a serial
// port and a Modbus TCP slave on a listener, answering read coils / discrete inputs / holding / input
// registers (functions 1-4) and write single / multiple coils and registers (5, 6, 15, 16) from and
// into the data store; any other function gets the "illegal function" exception reply.
using System;
using System.Collections.Generic;
using System.IO;
using System.IO.Ports;
using System.Net.Sockets;
using System.Threading;
using Modbus.Data;

namespace Modbus.Device
{
    public abstract class ModbusSlave : IDisposable
    {
        protected ModbusSlave(byte unitId)
        {
            UnitId = unitId;
            DataStore = new DataStore();
        }

        public byte UnitId { get; set; }
        public DataStore DataStore { get; set; }

        public abstract void Listen();

        /// <summary>
        /// Empty in this stub, so disposing a serial slave leaves its SerialPort open, unlike
        /// NModbus, where disposing the device disposes its transport and with it the port.
        /// </summary>
        public virtual void Dispose() { }

        /// <summary>The reply PDU to the request PDU (function code first).</summary>
        internal byte[] Apply(byte[] pdu)
        {
            byte fc = pdu[0];
            int address = (pdu[1] << 8) | pdu[2];
            int count = (pdu[3] << 8) | pdu[4];
            var reply = new List<byte> { fc };
            if (fc <= 4 && address + count > 65535)
                return new[] { (byte)(fc | 0x80), (byte)2 };
            try
            {
                switch (fc)
                {
                    case 1:
                    case 2:
                        bool[] bits = DataStore.Read(fc == 1 ? DataStore.CoilDiscretes : DataStore.InputDiscretes, address, count);
                        var packed = new byte[(count + 7) / 8];
                        for (int i = 0; i < bits.Length; i++)
                            if (bits[i]) packed[i / 8] |= (byte)(1 << (i % 8));
                        reply.Add((byte)packed.Length);
                        reply.AddRange(packed);
                        break;
                    case 3:
                    case 4:
                        ushort[] words = DataStore.Read(fc == 3 ? DataStore.HoldingRegisters : DataStore.InputRegisters, address, count);
                        reply.Add((byte)(words.Length * 2));
                        foreach (ushort w in words) { reply.Add((byte)(w >> 8)); reply.Add((byte)w); }
                        break;
                    case 5:
                        DataStore.Write(DataStore.CoilDiscretes, (ushort)address, new[] { count == 0xFF00 }, ModbusDataType.Coil);
                        reply.AddRange(new[] { pdu[1], pdu[2], pdu[3], pdu[4] });
                        break;
                    case 6:
                        DataStore.Write(DataStore.HoldingRegisters, (ushort)address, new[] { (ushort)count }, ModbusDataType.HoldingRegister);
                        reply.AddRange(new[] { pdu[1], pdu[2], pdu[3], pdu[4] });
                        break;
                    case 15:
                        var coils = new bool[count];
                        for (int i = 0; i < count; i++)
                            coils[i] = (pdu[6 + i / 8] & (1 << (i % 8))) != 0;
                        DataStore.Write(DataStore.CoilDiscretes, (ushort)address, coils, ModbusDataType.Coil);
                        reply.AddRange(new[] { pdu[1], pdu[2], pdu[3], pdu[4] });
                        break;
                    case 16:
                        var registers = new ushort[count];
                        for (int i = 0; i < count; i++)
                            registers[i] = (ushort)((pdu[6 + 2 * i] << 8) | pdu[7 + 2 * i]);
                        DataStore.Write(DataStore.HoldingRegisters, (ushort)address, registers, ModbusDataType.HoldingRegister);
                        reply.AddRange(new[] { pdu[1], pdu[2], pdu[3], pdu[4] });
                        break;
                    // Function 23 (read/write multiple registers) also gets the illegal-function
                    // reply here, unlike NModbus, whose slave serves it.
                    default:
                        return new[] { (byte)(fc | 0x80), (byte)1 };
                }
            }
            catch (ArgumentOutOfRangeException)
            {
                return new[] { (byte)(fc | 0x80), (byte)2 };
            }
            return reply.ToArray();
        }

        /// <summary>Length of a request PDU, from its first bytes (0 while more are needed).</summary>
        internal static int RequestLength(byte[] head, int read)
        {
            if (read < 1) return 0;
            if (head[0] == 15 || head[0] == 16)
                return read < 6 ? 0 : 6 + head[5];
            return 5;
        }
    }

    public class ModbusSerialSlave : ModbusSlave
    {
        private readonly SerialPort pPort;

        private ModbusSerialSlave(byte unitId, SerialPort port) : base(unitId)
        {
            pPort = port;
        }

        public static ModbusSerialSlave CreateRtu(byte unitId, SerialPort serialPort)
        {
            return new ModbusSerialSlave(unitId, serialPort);
        }

        /// <summary>
        /// Serves one RTU frame (slave address, PDU, CRC-16 low byte first) and returns; returns
        /// at once when nothing arrives within the port's read timeout. Frames for another slave,
        /// or with a wrong CRC, get no reply.
        /// </summary>
        public override void Listen()
        {
            // Unlike NModbus, whose ModbusSerialSlave.Listen keeps looping over requests until the
            // port is closed, this serves one frame per call, so the caller must call Listen again
            // for each further request.
            var frame = new byte[260];
            try
            {
                frame[0] = (byte)pPort.ReadByte();
                int read = 0, length;
                while ((length = RequestLength(Slice(frame, 1, read), read)) == 0 || read < length)
                    frame[1 + read++] = (byte)pPort.ReadByte();
                frame[1 + read++] = (byte)pPort.ReadByte();
                frame[1 + read++] = (byte)pPort.ReadByte();
                int size = 1 + read;
                if (frame[0] != UnitId || Crc(frame, size - 2) != (frame[size - 2] | (frame[size - 1] << 8)))
                    return;
                byte[] reply = Apply(Slice(frame, 1, size - 3));
                var output = new byte[reply.Length + 3];
                output[0] = UnitId;
                reply.CopyTo(output, 1);
                ushort crc = Crc(output, reply.Length + 1);
                output[reply.Length + 1] = (byte)crc;
                output[reply.Length + 2] = (byte)(crc >> 8);
                pPort.Write(output, 0, output.Length);
            }
            catch (TimeoutException) { }
        }

        private static byte[] Slice(byte[] data, int start, int length)
        {
            var result = new byte[length];
            Array.Copy(data, start, result, 0, length);
            return result;
        }

        /// <summary>Modbus CRC-16 (polynomial 0xA001 reflected, seed 0xFFFF).</summary>
        internal static ushort Crc(byte[] data, int length)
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
    }

    public class ModbusTcpSlave : ModbusSlave
    {
        private readonly TcpListener pListener;
        private readonly List<TcpClient> pClients = new List<TcpClient>();

        private ModbusTcpSlave(byte unitId, TcpListener listener) : base(unitId)
        {
            pListener = listener;
        }

        public static ModbusTcpSlave CreateTcp(byte unitId, TcpListener tcpListener)
        {
            return new ModbusTcpSlave(unitId, tcpListener);
        }

        /// <summary>Starts accepting masters; each one is served on its own thread.</summary>
        public override void Listen()
        {
            pListener.Start();
            new Thread(() =>
            {
                try
                {
                    while (true)
                    {
                        TcpClient client = pListener.AcceptTcpClient();
                        lock (pClients) pClients.Add(client);
                        new Thread(() => Serve(client)) { IsBackground = true }.Start();
                    }
                }
                catch (Exception) { }
            }) { IsBackground = true, Name = "ModbusTcpSlave" }.Start();
        }

        /// <summary>MBAP header (transaction, protocol, length, unit) then the PDU, answered in kind.</summary>
        private void Serve(TcpClient client)
        {
            try
            {
                NetworkStream stream = client.GetStream();
                var header = new byte[7];
                while (ReadAll(stream, header, 7))
                {
                    var pdu = new byte[((header[4] << 8) | header[5]) - 1];
                    if (!ReadAll(stream, pdu, pdu.Length)) break;
                    byte[] reply = Apply(pdu);
                    var output = new byte[7 + reply.Length];
                    Array.Copy(header, output, 4);
                    output[4] = (byte)((reply.Length + 1) >> 8);
                    output[5] = (byte)(reply.Length + 1);
                    output[6] = header[6];
                    reply.CopyTo(output, 7);
                    stream.Write(output, 0, output.Length);
                }
            }
            catch (Exception) { }
            client.Close();
        }

        private static bool ReadAll(Stream stream, byte[] buffer, int count)
        {
            for (int read = 0, n; read < count; read += n)
                if ((n = stream.Read(buffer, read, count - read)) == 0)
                    return false;
            return true;
        }

        public override void Dispose()
        {
            pListener.Stop();
            lock (pClients)
                foreach (TcpClient client in pClients)
                    client.Close();
        }
    }
}
