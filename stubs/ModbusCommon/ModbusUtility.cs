// Stand-in for ModbusCommon.ModbusUtility, a helper library over NModbus that is not in the
// repository: 32-bit values in two registers and ASCII text in registers, with the members
// TransmissionManager calls. Word order: the high word first; littleEndian reverses all four bytes,
// switchFloat then swaps the two registers.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;

namespace ModbusCommon
{
    public static class ModbusUtility
    {
        private static ushort[] ToRegisters(byte[] littleEndianBytes, bool littleEndian, bool switchFloat)
        {
            byte[] b = littleEndianBytes.Reverse().ToArray(); // most significant byte first
            if (littleEndian) Array.Reverse(b);
            var words = new[] { (ushort)((b[0] << 8) | b[1]), (ushort)((b[2] << 8) | b[3]) };
            if (switchFloat) Array.Reverse(words);
            return words;
        }

        private static byte[] FromRegisters(ushort[] words, bool littleEndian, bool switchFloat)
        {
            ushort[] w = (ushort[])words.Clone();
            if (switchFloat) Array.Reverse(w);
            var b = new[] { (byte)(w[0] >> 8), (byte)w[0], (byte)(w[1] >> 8), (byte)w[1] };
            if (littleEndian) Array.Reverse(b);
            return b.Reverse().ToArray();
        }

        private static void Set(IList<ushort> registers, int address, byte[] value, bool littleEndian, bool switchFloat)
        {
            ushort[] words = ToRegisters(value, littleEndian, switchFloat);
            registers[address] = words[0];
            registers[address + 1] = words[1];
        }

        public static void SetSingle(IList<ushort> registers, int address, float value, bool littleEndian, bool switchFloat)
        {
            Set(registers, address, BitConverter.GetBytes(value), littleEndian, switchFloat);
        }

        public static void SetUInt32(IList<ushort> registers, int address, uint value, bool littleEndian, bool switchFloat)
        {
            Set(registers, address, BitConverter.GetBytes(value), littleEndian, switchFloat);
        }

        /// <summary>The float in the first two registers; false when fewer than two are given.</summary>
        public static bool ReadFloatRegistry(ushort[] registers, bool littleEndian, bool switchFloat, out float value)
        {
            value = 0;
            if (registers == null || registers.Length < 2)
                return false;
            value = BitConverter.ToSingle(FromRegisters(registers.Take(2).ToArray(), littleEndian, switchFloat), 0);
            return true;
        }

        /// <summary>The registers as bytes, each high byte first.</summary>
        public static bool ConvertRegistryToBytesArray(ushort[] registers, out byte[] bytes)
        {
            bytes = registers.SelectMany(w => new[] { (byte)(w >> 8), (byte)w }).ToArray();
            return true;
        }

        /// <summary>
        /// The ASCII bytes of the text; with swap each pair is exchanged, so that
        /// BitConverter.ToUInt16 puts the first character in the high byte of the register.
        /// </summary>
        public static byte[] GetAsciiBytes(string text, bool swap)
        {
            byte[] bytes = Encoding.ASCII.GetBytes(text);
            if (swap && BitConverter.IsLittleEndian)
                for (int i = 0; i + 1 < bytes.Length; i += 2)
                {
                    byte b = bytes[i];
                    bytes[i] = bytes[i + 1];
                    bytes[i + 1] = b;
                }
            return bytes;
        }
    }
}
