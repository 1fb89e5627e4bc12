// Stand-in for the device's Toradex GPIO/I2C/PWM library (TdxAllLibrariesDll on the Privitec
// board), with the members TestSoltarex (gpioTDX) and Start (GpioTDX, see GpioTDX.alias.cs) call.
// It keeps the board in memory: pin levels, and the chips on the two I2C buses:
//   I2C1 0x51  FRAM, 32 KB, 2-byte memory address (high byte first), auto-increment
//   I2C1 0x68  DS1307 clock: registers 0..6 read back the current local time in BCD
//   I2C2 0x70  option card 404661 ANALOG (slot 1): register 0 = signature 0x40, 1..3 revision
//   I2C2 0x23  option card 406191 12/8 I/O (slot 2): command 0x80, then 3 bytes, signature 0x20 last
// Pin 220 is high (Privitec100). A loopback plug joins OUT1 (124) to IN1 (120) and OUT2 (188)
// to IN2 (122). Chips answer a write or read with the byte count, an empty address with 0.
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;

namespace TestSoltarex
{
    public static class gpioTDX
    {
        public struct uIo
        {
            public tGpio Gpio;
            public struct tGpio { public ushort nr; public ushort tp; }
            public enum tpIo : ushort { ioIn = 32 }
        }
        public static class tIoType { public const ushort ioInput = 32; }
        public enum tIoLevel { ioLow, ioHigh }
        public enum tIoDirection { ioInput, ioOutput }
        public static class TdxCommon
        {
            public enum ParamStorageType { StoreVolatile, StorePermanent }
            /// <summary>Library version as Gpio_GetVersion of TdxAllLibrariesDll fills it (Start, 042).</summary>
            public struct tVersion { public uint Major; public uint Minor; }
        }

        class Chip
        {
            public byte[] mem; public int ptr; public int addrLen; public bool clock;
            public Chip(int size, int addrLen, int at = 0, params byte[] init) { mem = new byte[size]; this.addrLen = addrLen; init.CopyTo(mem, at); }
        }

        class I2cBus { public Dictionary<uint, Chip> chips; public uint slave; }

        static readonly object board = new object();
        static readonly Dictionary<int, tIoLevel> levels = new Dictionary<int, tIoLevel> { { 220, tIoLevel.ioHigh } };
        static readonly Dictionary<int, int> loopback = new Dictionary<int, int> { { 120, 124 }, { 122, 188 } };
        static readonly Dictionary<string, Dictionary<uint, Chip>> buses = new Dictionary<string, Dictionary<uint, Chip>>
        {
            { "I2C1", new Dictionary<uint, Chip> { { 0x51, new Chip(0x8000, 2) }, { 0x68, new Chip(64, 1) { clock = true } } } },
            { "I2C2", new Dictionary<uint, Chip> { { 0x70, new Chip(256, 1, 0, 0x40, 0x00, 0x01, 0x01) }, { 0x23, new Chip(256, 1, 0x80, 0x00, 0x00, 0x20) } } },
        };
        static readonly Dictionary<IntPtr, I2cBus> handles = new Dictionary<IntPtr, I2cBus>();
        static int lastHandle;

        static byte Bcd(int v) { return (byte)((v / 10) * 16 + v % 10); }

        // GPIO
        public static IntPtr Gpio_Init(string name) { return (IntPtr)1; }
        public static bool Gpio_Open(IntPtr h) { return true; }
        public static bool Gpio_Close(IntPtr h) { return true; }
        public static bool Gpio_Deinit(IntPtr h) { return true; }
        public static bool Gpio_ConfigureAsGpio(IntPtr h, uIo io) { return true; }
        public static bool Gpio_SetDir(IntPtr h, uIo io, tIoDirection dir) { return true; }

        public static tIoLevel Gpio_GetLevel(IntPtr h, uIo io)
        {
            lock (board)
            {
                int nr = loopback.TryGetValue(io.Gpio.nr, out int src) ? src : io.Gpio.nr;
                return levels.TryGetValue(nr, out tIoLevel l) ? l : tIoLevel.ioLow;
            }
        }

        public static bool Gpio_SetLevel(IntPtr h, uIo io, tIoLevel level)
        {
            lock (board) levels[io.Gpio.nr] = level;
            return true;
        }

        // I2C
        public static IntPtr I2c_Init(string bus)
        {
            lock (board)
            {
                if (bus == null || !buses.ContainsKey(bus)) return IntPtr.Zero;
                IntPtr h = (IntPtr)(++lastHandle);
                handles[h] = new I2cBus { chips = buses[bus] };
                return h;
            }
        }

        public static bool I2c_Open(IntPtr h) { lock (board) return handles.ContainsKey(h); }
        public static bool I2c_Close(IntPtr h) { return true; }
        public static bool I2c_Deinit(IntPtr h) { lock (board) return handles.Remove(h); }

        public static bool I2c_SetConfigInt(IntPtr h, string name, uint value, TdxCommon.ParamStorageType storage)
        {
            lock (board)
            {
                if (!handles.TryGetValue(h, out I2cBus b)) return false;
                if (name == "SlaveAddr") b.slave = value;
                return true;
            }
        }

        static Chip Slave(IntPtr h)
        {
            return handles.TryGetValue(h, out I2cBus b) && b.chips.TryGetValue(b.slave, out Chip c) ? c : null;
        }

        public static uint I2c_Write(IntPtr h, IntPtr buffer, uint count)
        {
            lock (board)
            {
                Chip c = Slave(h);
                if (c == null || count == 0) return 0;
                byte[] data = new byte[count];
                Marshal.Copy(buffer, data, 0, (int)count);
                int i = 0;
                if (count >= c.addrLen)
                    for (c.ptr = 0; i < c.addrLen; i++) c.ptr = (c.ptr << 8 | data[i]) % c.mem.Length;
                for (; i < count; i++) { c.mem[c.ptr] = data[i]; c.ptr = (c.ptr + 1) % c.mem.Length; }
                return count;
            }
        }

        public static uint I2c_Read(IntPtr h, IntPtr buffer, uint count)
        {
            lock (board)
            {
                Chip c = Slave(h);
                if (c == null) return 0;
                if (c.clock)
                {
                    DateTime t = DateTime.Now;
                    byte[] now = { Bcd(t.Second), Bcd(t.Minute), Bcd(t.Hour), (byte)((int)t.DayOfWeek + 1), Bcd(t.Day), Bcd(t.Month), Bcd(t.Year % 100) };
                    now.CopyTo(c.mem, 0);
                }
                byte[] data = new byte[count];
                for (int i = 0; i < count; i++) { data[i] = c.mem[c.ptr]; c.ptr = (c.ptr + 1) % c.mem.Length; }
                Marshal.Copy(data, 0, buffer, (int)count);
                return count;
            }
        }

        // PWM (the beeper): no sound here; pwm holds each open channel's frequency and duty.
        public static readonly Dictionary<string, uint[]> pwm = new Dictionary<string, uint[]>();
        static readonly List<string> pwmChannels = new List<string>();
        static string Channel(IntPtr h) { return pwmChannels[(int)h - 1]; }
        public static IntPtr Pwm_Init(string name) { lock (board) { pwmChannels.Add(name); return (IntPtr)pwmChannels.Count; } }
        public static bool Pwm_Open(IntPtr h) { lock (board) pwm[Channel(h)] = new uint[2]; return true; }
        public static bool Pwm_SetPwm(IntPtr h, uint frequency, uint duty) { lock (board) pwm[Channel(h)] = new[] { frequency, duty }; return true; }
        public static bool Pwm_Close(IntPtr h) { lock (board) pwm.Remove(Channel(h)); return true; }
        public static bool Pwm_Deinit(IntPtr h) { return true; }
    }
}
