/*
 * Acts as a Modbus TCP client over a TcpPort. Each public request method builds a 12-byte frame,
 * PopulateHeader fills in the MBAP header and the function code, and Send transmits the frame.
 * Send then blocks until a matching reply arrives or 10 seconds pass. Port_OnDataReceived stores a
 * reply in the shared Response and ResponseReceived fields only when the reply echoes the pending
 * Request's transaction id. The read methods then decode the register bytes from Response, and
 * ToReal turns a word-swapped register pair into a single-precision float. Request holds only one
 * pending frame, so the methods serve one request at a time.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Windows.Forms;
using System.Globalization;

namespace Modbus
{
    public class ModbusClient
    {
        /// <summary>
        /// Transaction id sent in the first two header bytes. PopulateHeader takes the current
        /// value and increments it, so it wraps from 65535 to 0 in the default unchecked context.
        /// </summary>
        UInt16 MessageId = 1;
        TcpPort port;
        byte[] Response;
        byte[] Request;
        /// <summary>
        /// Set by the data handler and cleared by Send before each transmission. Send polls it to
        /// know when to stop waiting.
        /// </summary>
        bool ResponseReceived = false;

        public string Host
        {
            get { return _Host; }
            set { _Host = value; }
        }
        private string _Host = string.Empty;
        public bool IsConnected
        {
            get
            {
                return port.Active;
            }
        }
        public int Port
        {
            get { return _Port; }
            set { _Port = value; }
        }
        private int _Port = 502;

        public ModbusClient()
        {
            port = new TcpPort();
            port.OnDataReceived += new TcpPort.DataHandler(Port_OnDataReceived);
        }

        /// <summary>
        /// Accepts incoming data as the reply only when its bytes 0 and 1 match the transaction id
        /// in Request. Data that arrives with no pending request, or with a different id, is logged
        /// and dropped.
        /// </summary>
        void Port_OnDataReceived(object Sender, byte[] Data)
        {
            SendToLog("Response", Data);
            byte[] Pending = Request;
            if (Pending == null || Data == null || Data.Length < 2 || Data[0] != Pending[0] || Data[1] != Pending[1])
            {
                return;
            }
            Response = Data;
            ResponseReceived = true;
        }

        void SendToLog(string Direction, byte[] Data)
        {
            if (Data != null && Data.Length > 0)
            {
                string S = string.Empty;
                for (int i = 0; i < Data.Length; ++i)
                {
                    // Appends each byte as two lowercase hex digits, so {0x00, 0x2A} is logged as
                    // "002a".
                    S = string.Format("{0}{1:x2}", S, Data[i]);
                }

                Trace.WriteLine(string.Format("{0}: {1}", Direction, S));
            }
        }
        public void Connect()
        {
            if (!port.Active)
            {
                port.Connect(Host, Port);
            }
        }
        /// <summary>
        /// Stores the address only when not connected. While a connection is active, the whole call
        /// does nothing.
        /// </summary>
        public void Connect(string Host, int Port)
        {
            if (!port.Active)
            {
                this.Host = Host;
                this.Port = Port;
                port.Connect(Host, Port);
            }
        }

        public void Disconnect()
        {
            if (port.Active)
            {
                port.Disconnect();
            }
        }

        /// <summary>
        /// Sends function 6, a write of one register. Register numbers are 4xxxx addresses counted
        /// from 40001, so 40001 becomes offset 0 and 40010 becomes 9. The reply is awaited but
        /// never inspected.
        /// </summary>
        public void PresetSingleRegister(UInt16 SlaveId, UInt16 Register, UInt16 Value)
        {
            byte[] Data = new byte[12];
            UInt16 RegId = (UInt16)(Register - 40001);

            PopulateHeader(Data, 6, SlaveId);
            Data[8] = GetHi(RegId);
            Data[9] = GetLo(RegId);
            Data[10] = GetHi(Value);
            Data[11] = GetLo(Value);

            SendToLog("PresetSingleRegister", Data);
            Send(Data);

        }

        /// <summary>
        /// Sends function 3 to read Count registers. In the reply, byte 8 holds the data byte count
        /// and the values follow big-endian from byte 9, so 0x01 0x2C gives 300. On timeout or a
        /// mismatched reply, Response stays null and an empty array is returned.
        /// </summary>
        public Int32[] ReadHoldingRegisters(UInt16 SlaveId, UInt16 StartRegister, UInt16 Count)
        {
            byte[] Data = new byte[12];
            UInt16 RegId = (UInt16)(StartRegister - 40001);

            PopulateHeader(Data, 3, SlaveId);
            Data[8] = GetHi(RegId);
            Data[9] = GetLo(RegId);
            Data[10] = GetHi(Count);
            Data[11] = GetLo(Count);

            SendToLog("ReadHoldingRegisters", Data);

            Send(Data);

            List<Int32> Values = new List<Int32>();

            if (ResponseReceived && Response != null && Response.Length > 10)
            {
                int DataBytes = Response[8];
                int Registers = DataBytes / 2;

                int ResponsePosition = 9;
                for (int i = 0; i < Registers; ++i)
                {
                    byte DataHi = Response[ResponsePosition++];
                    byte DataLo = Response[ResponsePosition++];

                    int Value = (DataHi << 8) + DataLo;
                    Values.Add(Value);
                }
            }

            return Values.ToArray();
        }

        /// <summary>
        /// Reads two consecutive registers and decodes them as one float. If no reply arrives, or
        /// the byte count is not 4, the zeroed buffer reaches ToReal and the result is 0.
        /// </summary>
        public double ReadHoldingRegisterAsDouble(UInt16 SlaveId, UInt16 StartRegister)
        {
            byte[] Data = new byte[12];
            UInt16 RegId = (UInt16)(StartRegister - 40001);
            UInt16 TwoRegisters = 2;

            PopulateHeader(Data, 3, SlaveId);
            Data[8] = GetHi(RegId);
            Data[9] = GetLo(RegId);
            Data[10] = GetHi(TwoRegisters);
            Data[11] = GetLo(TwoRegisters);

            SendToLog("ReadHoldingRegisters", Data);

            Send(Data);

            byte[] FourBytes = new byte[4];
            for (int i = 0; i < 4; ++i)
            {
                FourBytes[i] = 0;
            }

            if (ResponseReceived && Response != null && Response.Length > 10)
            {
                int DataBytes = Response[8];

                if (DataBytes == 4)
                {
                    for (int i = 0; i < 4; ++i)
                    {
                        FourBytes[i] = Response[i + 9];
                    }
                }
            }

            return ToReal(FourBytes);
        }

        /// <summary>
        /// Connects on demand. It resets the reply state and records Request before sending, so the
        /// handler can match a reply that arrives immediately.
        /// </summary>
        private void Send(byte[] Data)
        {
            if (!port.Active)
            {
                port.Connect();
            }

            if (port.Active)
            {
                Response = null;
                ResponseReceived = false;
                Request = Data;

                port.Send(Data);

                // Wait for response...
                DateTime TimeOut = DateTime.Now.AddSeconds(10);
                // Polls for up to 10 seconds and calls Application.DoEvents so Windows Forms
                // messages keep being processed during the wait. After a timeout the method
                // returns with ResponseReceived still false.
                while (DateTime.Now <= TimeOut)
                {
                    if (ResponseReceived)
                    {
                        break;
                    }
                    Application.DoEvents();
                }
            }
        }
        /// <summary>
        /// The length field counts the bytes after byte 5, so a 12-byte frame gives 6: unit id,
        /// function code and four data bytes. Only the low bytes of SlaveId and FunctionId are
        /// sent.
        /// </summary>
        private void PopulateHeader(byte[] Data, UInt16 FunctionId, UInt16 SlaveId)
        {
            UInt16 MsgId = MessageId++;
            UInt16 DataLength = (UInt16)(Data.Length - 6);
            Data[0] = GetHi(MsgId);  // Message Id - Hi
            Data[1] = GetLo(MsgId);  // Message Id - Low
            Data[2] = 0;  // Protocol Id - Hi
            Data[3] = 0;  // Protocol Id - Low
            Data[4] = GetHi(DataLength);  //Length of remaining data - Hi
            Data[5] = GetLo(DataLength);  //Length of remaining data - Low
            Data[6] = GetLo(SlaveId);  //Slave Id
            Data[7] = GetLo(FunctionId);  //Function Id
        }
        private byte GetLo(UInt16 Value)
        {
            return (byte)(Value & 0x00FF);
        }
        private byte GetHi(UInt16 Value)
        {
            return (byte)(Value >> 8);
        }


        private double ToReal(byte[] data)
        {
            // Swaps the two 16-bit words so the second register becomes the high half. Registers
            // [00 00][3F 80] give FourBytes {00,00,3F,80} and the hex string "3F800000".
            String str = BitConverter.ToString(new byte[] { data[2], data[3], data[0], data[1] }).Replace("-", "");
            string sign_exp_mantissa = "";

            ulong ul = 0;
            bool use = false;
            try
            {
                ul = UInt64.Parse(str, NumberStyles.HexNumber);
                use = true;
            }
            catch (Exception e)
            {
                Trace.WriteLine(e.ToString());
            }

            if (use)
            {
                if (ul == 0) return 0;

                double mp = Math.Pow(2, 23);

                double result;
                // Decodes the IEEE 754 single-precision fields. For 0x3F800000 the sign is 1, the
                // exponent is 127-127=0 and the mantissa is 0, giving 1. For 0x40400000 the
                // exponent is 1 and the mantissa is 0x400000, giving (1 + 0.5) * 2 = 3.
                int Sign = ((ul & 0x80000000) == 0) ? 1 : -1;
                Int64 Exponent = ((Int64)(ul & 0x7F800000) >> 23) - 127;
                ulong Mantissa = (ul & 0x7FFFFF);
                if (Mantissa == 0)
                {
                    result = Sign * Math.Pow(2, Exponent);
                }
                else
                {

                    result = Sign * (1 + Mantissa / mp) * Math.Pow(2, Exponent);
                }

                sign_exp_mantissa = result.ToString();
            }
            return Double.Parse(sign_exp_mantissa);
        }
    }
}
