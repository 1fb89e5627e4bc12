/*
 * Runs a Modbus TCP slave on a shared TcpServer that answers reads and writes of holding registers
 * for the scale named in local settings. Each received frame goes through Server_OnDataReceived,
 * which checks it and passes it to a handler for function 3, 6 or 16, and any other function gets
 * an exception reply. Registers 40001–40006 are read live from ScaleManager as word-split floats.
 * Other registers come from the shared Registers dictionary or the OnRegisterNeeded event. Writes
 * go through SetRegister, which lets OnRegisterChanged change the value before it is stored.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Net.Sockets;
using System.Net;
using System.Diagnostics;
using SeltaTro.Garvevo;
using SeltaTro.Utility;

namespace Modbus
{
    public static class ModbusSlave
    {
        #region TCP Server Interface

        static TcpServer server;

        /// <summary>
        /// Connects the server events once, before any member is used, so Start only has to set the
        /// port and begin listening.
        /// </summary>
        static ModbusSlave()
        {
            server = new TcpServer();
            server.OnConnectionAttempt += new EventHandler(server_OnConnectionAttempt);
            server.OnDataReceived += new TcpServer.DataReceivedHandler(Server_OnDataReceived);
        }

        static void server_OnConnectionAttempt(object sender, EventArgs e)
        {
            try
            {
                if (e is ConnectionEventArgs)
                {
                    ConnectionEventArgs args = e as ConnectionEventArgs;
                    IPEndPoint point = args.Client.RemoteEndPoint as IPEndPoint;
                    Trace.WriteLine(string.Format("Connection request from '{0}:{1}'", point.Address, point.Port));
                }
            }
            catch (Exception ex)
            {
                Trace.WriteLine(ex.ToString());
            }
        }

        /// <summary>
        /// Writes the frame as two lowercase hex digits per byte, so {0x01, 0xAB} logs as "01ab".
        /// Null or empty data is not logged.
        /// </summary>
        static void SendToLog(string Direction, byte[] Data)
        {
            if (Data != null && Data.Length > 0)
            {
                string text = string.Empty;
                for (int i = 0; i < Data.Length; i++)
                {
                    text = string.Format("{0}{1:x2}", text, Data[i]);
                }
                Trace.WriteLine(string.Format("{0}: {1}", Direction, text));
            }
        }
        /// <summary>
        /// Bytes 0–5 are the Modbus TCP header, with the length at 4–5 counting everything from the
        /// unit id on. Frames whose size does not match that length are dropped without a reply.
        /// </summary>
        static void Server_OnDataReceived(object Sender, Socket Client, byte[] Data)
        {
            if (Data == null || Data.Length < 8) return;

            SendToLog("Modbus Command", Data);
            ushort length = GetWord(Data, 4);
            byte UnitID = Data[6];
            byte FunctionCode = Data[7];
            // 0 = any
            if (SlaveId != 0 && SlaveId != UnitID) return;
            if (Data.Length != 6 + length) return;
            switch (FunctionCode)
            {
                case 3:
                    ReadHoldingRegisters(Data);
                    break;
                case 6:
                    PresetSingleRegister(Data);
                    break;
                case 16:
                    PresetMultipleRegisters(Data);
                    break;
                default:
                    Trace.WriteLine(string.Format("Function code {0} not implemented.", FunctionCode));
                    SendIllegalFunction(Data);
                    break;
            }
        }

        static void SendData(byte[] Data)
        {
            SendToLog("Modbus Response", Data);
            server.SendData(Data);
        }

        /// <summary>
        /// Copies the 8 header bytes and sets the high bit on the function code to mark an
        /// exception. The length is set to 3: unit id, function code and exception code 1.
        /// </summary>
        static void SendIllegalFunction(byte[] Data)
        {
            byte[] tosend = new byte[9];
            for (int j = 0; j < 8; j++) tosend[j] = Data[j];
            tosend[4] = 0;
            tosend[5] = 3;
            tosend[7] = (byte)(tosend[7] | 0x80);
            tosend[8] = 1;
            SendData(tosend);
        }

        /// <summary>
        /// Builds the same frame as SendIllegalFunction but with exception code 4. Every handler
        /// calls it when its work throws.
        /// </summary>
        static void SendSlaveDeviceFailure(byte[] Data)
        {
            byte[] tosend = new byte[9];
            for (int j = 0; j < 8; j++) tosend[j] = Data[j];
            tosend[4] = 0;
            tosend[5] = 3;
            tosend[7] = (byte)(tosend[7] | 0x80);
            tosend[8] = 4;	// Slave Device Failure 
            SendData(tosend);
        }

        /// <summary>
        /// Expects start address at bytes 8–9, register count at 10–11, byte count at 12 and data
        /// from byte 13. The normal reply echoes the first 12 bytes with length 6. The failed flag
        /// stops that reply when an exception reply was already sent.
        /// </summary>
        static void PresetMultipleRegisters(byte[] Data)
        {
            bool failed = false;
            try
            {
                ushort start = GetWord(Data, 8);
                // Protocol addresses start at zero, so address 2 becomes register 40003.
                int start_reg = start + 40001;
                byte byte_count = Data[12];
                int reg_count1 = byte_count / 2;
                int reg_count2 = GetWord(Data, 10);

                if (reg_count1 != reg_count2)
                {
                    throw new Exception("Register Count / Byte Count mismatch");
                }

                // Writing exactly two registers at 40003 sets the tare instead of storing values.
                // A value of zero or less, including the all-zero bytes used when the byte count
                // is not 4, clears the tare.
                if (start_reg == 40003 && reg_count2 == 2)
                {
                    // special registers for tare input
                    byte[] bytes = new byte[4];
                    for (int j = 0; j < 4; j++)
                    {
                        bytes[j] = 0;
                    }
                    if (byte_count == 4)
                    {
                        for (int j = 0; j < 4; j++)
                        {
                            bytes[j] = Data[j + 13];
                        }
                    }
                    double floatvalue = ToReal(bytes);
                    if (floatvalue <= 0)
                    {
                        ScaleManager.ClearTare(ScaleName);
                    }
                    else
                    {
                        ScaleManager.SetTareWeight(ScaleName, floatvalue);
                    }
                    return;
                }
                int index = 13;
                for (int j = 0; j < reg_count2; j++)
                {
                    ushort temp = GetWord(Data, index);
                    index += 2;
                    SetRegister(start_reg + j, temp);
                }
            }
            catch (Exception ex)
            {
                Trace.WriteLine(ex.ToString());
                SendSlaveDeviceFailure(Data);
                failed = true;
            }
            finally
            {
                if (!failed)
                {
                    byte[] tosend = new byte[12];
                    for (int j = 0; j < 12; j++) tosend[j] = Data[j];
                    tosend[4] = 0;
                    tosend[5] = 6;
                    SendData(tosend);
                }
            }
        }

        /// <summary>
        /// A write to 40007 zeroes the scale and a write to 40008 starts an auto tare, whatever the
        /// value. Either way the value is still stored. The reply echoes the request unchanged.
        /// </summary>
        static void PresetSingleRegister(byte[] Data)
        {
            try
            {
                ushort start = GetWord(Data, 8);
                ushort value = GetWord(Data, 10);

                int register = start + 40001;
                switch (register)
                {
                    case 40007:
                        ScaleManager.Zero(ScaleName);
                        break;
                    case 40008:
                        ScaleManager.AutoTare(ScaleName);
                        break;
                }

                SetRegister(register, value);
                SendData(Data);
            }
            catch (Exception ex)
            {
                Trace.WriteLine(ex.ToString());
                SendSlaveDeviceFailure(Data);
            }
        }

        /// <summary>
        /// With a count of 2 the reply is 13 bytes: 8 header bytes, a byte count of 4 and two
        /// big-endian words. Its length field is 7.
        /// </summary>
        static void ReadHoldingRegisters(byte[] Data)
        {
            try
            {
                ushort start = GetWord(Data, 8);
                ushort count = GetWord(Data, 10);
                int start_reg = start + 40001;
                int byte_count = 2 * count;
                byte[] tosend = new byte[byte_count + 9];
                for (int j = 0; j < 8; j++)
                {
                    tosend[j] = Data[j];
                }
                ushort length = (ushort)(tosend.Length - 6);
                tosend[4] = GetHi(length);
                tosend[5] = GetLo(length);
                tosend[8] = (byte)byte_count;
                int Index = 9;
                for (int j = 0; j < count; j++)
                {
                    ushort value = GetRegisterValue(start_reg++);
                    tosend[Index++] = GetHi(value);
                    tosend[Index++] = GetLo(value);
                }
                SendData(tosend);
            }
            catch (Exception ex)
            {
                Trace.WriteLine(ex.ToString());
                SendSlaveDeviceFailure(Data);
            }
        }

        public static bool IsListening
        {
            get
            {
                return server.Active;
            }
        }


        /// <summary>
        /// Only read by Start, so a change takes effect the next time the server starts listening.
        /// </summary>
        public static int Port
        {
            get { return _Port; }
            set
            {
                _Port = value;
            }
        }
        static int _Port = 502;

        /// <summary>
        /// Holds written values for registers outside 40001–40006. Reads of those six never use
        /// this dictionary, even after a write to them.
        /// </summary>
        public static Dictionary<int, UInt16> Registers
        {
            get { return _Registers; }
        }
        static Dictionary<int, UInt16> _Registers = new Dictionary<int, ushort>();

        /// <summary>
        /// Zero accepts frames for any unit id. Any other value drops frames addressed elsewhere.
        /// </summary>
        public static byte SlaveId
        {
            get { return _SlaveId; }
            set { _SlaveId = value; }
        }
        static byte _SlaveId = 0x00;


        /// <summary>
        /// The value is passed by ref so a handler can change what SetRegister stores.
        /// </summary>
        public delegate void RegisterChangedDelegate(int Register, ref UInt16 Value);
        public static event RegisterChangedDelegate OnRegisterChanged;

        /// <summary>
        /// Called when a read finds no stored value. The handler fills the ref value, and if no
        /// handler is attached the read returns 0.
        /// </summary>
        public delegate void RegisterNeededDelegate(int Register, ref UInt16 Value);
        public static event RegisterNeededDelegate OnRegisterNeeded;

        #region Register Interface

        /// <summary>
        /// Read again on every access, so a change to the setting takes effect on the next request.
        /// An invalid name falls back to "A".
        /// </summary>
        static string ScaleName
        {
            get
            {
                string Key = LocalSettings.ReadString("Scale", "Selected", "A");
                if (!ScaleManager.IsValidName(Key)) Key = "A";
                return Key;
            }
        }

        /// <summary>
        /// For 40001–40006 the scale value is made into a float. On a little-endian host the odd
        /// register returns the low word of that float and the even register the high word. For
        /// example, 1.0f has bytes 00 00 80 3F, so 40001 reads 0x0000 and 40002 reads 0x3F80.
        /// </summary>
        public static UInt16 GetRegisterValue(int Register)
        {
            if (Register > 40000 && Register < 40007)
            {
                /*
					Register	    Content
					40001+40002     Immediate - Gross
					40003+40004	    Immediate - Tare
					40005-40006 	Immediate - Net
					40007	        Zero Current Net Weight
					40008	        Auto Tare
				    */

                float Value = 0F;
                if (Register == 40001 || Register == 40002)
                {
                    Value = (float)ScaleManager.Gross(ScaleName);
                }
                if (Register == 40003 || Register == 40004)
                {
                    Value = (float)ScaleManager.Tare(ScaleName);
                }
                if (Register == 40005 || Register == 40006)
                {
                    Value = (float)ScaleManager.Net(ScaleName);
                }
                byte[] Bytes = BitConverter.GetBytes(Convert.ToSingle(Value));
                if (Register % 2 == 0)
                {
                    return (ushort)((Bytes[3] << 8) + Bytes[2]);
                }
                else
                {
                    return (ushort)((Bytes[1] << 8) + Bytes[0]);
                }
            }
            else if (Registers.ContainsKey(Register))
            {
                return Registers[Register];
            }
            else
            {
                UInt16 value = 0;
                if (null != OnRegisterNeeded)
                {
                    OnRegisterNeeded(Register, ref value);
                }
                return value;
            }
        }

        static byte GetLo(UInt16 Value)
        {
            return (byte)(Value & 0x00FF);
        }

        static byte GetHi(UInt16 Value)
        {
            return (byte)(Value >> 8);
        }

        /// <summary>
        /// Reads two bytes as one big-endian word, so bytes 0x01 0x02 give 0x0102. A null array
        /// gives 0.
        /// </summary>
        static UInt16 GetWord(byte[] Data, int Start)
        {
            UInt16 value = 0;
            if (Data != null && Data.Length >= (Start + 1))
            {
                UInt16 h = Data[Start];
                UInt16 l = Data[Start + 1];
                value = (UInt16)((h << 8) | l);
            }
            return value;
        }

        /// <summary>
        /// Does nothing if the server is already listening.
        /// </summary>
        public static void Start()
        {
            if (null != server && !server.Active)
            {
                server.ListenPort = Port;
                server.Start();
            }
        }

        public static void Stop()
        {
            if (null != server && server.Active)
            {
                server.Stop();
            }
        }

        /// <summary>
        /// If the handler throws, the error is logged and the unchanged value is stored anyway. An
        /// existing entry is overwritten.
        /// </summary>
        public static void SetRegister(int Register, UInt16 Value)
        {
            Trace.WriteLine(string.Format("Set Register {0} to {1:X4}", Register, Value));
            UInt16 convertedValue = Value;

            try
            {
                if (null != OnRegisterChanged)
                {
                    OnRegisterChanged(Register, ref convertedValue);
                }
            }
            catch (Exception ex)
            {
                Trace.WriteLine(ex.ToString());
            }
            if (Registers.ContainsKey(Register))
            {
                Registers[Register] = convertedValue;
            }
            else
            {
                Registers.Add(Register, convertedValue);
            }
        }

        /// <summary>
        /// Puts the second register's word first, matching the word order used by GetRegisterValue,
        /// then takes the IEEE 754 single-precision fields apart by hand. For example, bits
        /// 0x40400000 give exponent 128 − 127 = 1 and mantissa 0x400000 / 2^23 = 0.5, so the value
        /// is 1.5 × 2 = 3.0.
        /// </summary>
        static double ToReal(byte[] data)
        {
            string reg = BitConverter.ToString(new byte[] { data[2], data[3], data[0], data[1] }).Replace("-", "");
            string output = string.Empty;  // text of the calculated value
            ulong Bits = 0;                // the 32 bit word
            bool isNum = false;

            try
            {
                Bits = ulong.Parse(reg, System.Globalization.NumberStyles.HexNumber);
                isNum = true;
            }
            catch (Exception ex)
            {
                Trace.WriteLine(ex.ToString());
            }
            if (isNum == true)
            {
                if (Bits == 0)
                {
                    return 0;
                }

                double tmpP23 = Math.Pow(2, 23);
                double sngValue;           // the actual value of the float.

                // if Bit31 is "1" the sign is -1 and if it is "0" it is 1.
                int sign = ((Bits & 0x80000000) == 0) ? 1 : -1;

                // the 2^x exponent, unbiased.
                long Expo2 = (((long)Bits & 0x7F800000) >> 23) - 127;

                // the fraction expressed in binary.
                ulong Mantissa = Bits & 0x7FFFFF;

                // A zero mantissa means an exact power of two, for example 0x3F800000 gives 2^0 =
                // 1.0.
                if (Mantissa == 0)
                {
                    sngValue = sign * Math.Pow(2, Expo2);
                }
                else
                {
                    sngValue = sign * (1 + (Mantissa / tmpP23)) * Math.Pow(2, Expo2);
                }
                output = sngValue.ToString();
            }
            return double.Parse(output);
        }

        #endregion

        #endregion


    }
}
