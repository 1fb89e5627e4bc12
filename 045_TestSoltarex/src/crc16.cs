using System;

namespace TestSoltarex
{
    /// <summary>
    /// CRC-16 with the CCITT polynomial 0x1021, high bit first, as the other parts of the suite
    /// compute it. The seed carries a running CRC, so a frame can be summed in pieces.
    /// </summary>
    public static class crc16
    {
        public static ushort GetCRC16(ushort seed, byte[] buf, int off, int len)
        {
            ushort crc = seed;
            for (int i = off; i < off + len; i++)
            {
                crc ^= (ushort)(buf[i] << 8);
                for (int j = 0; j < 8; j++)
                    crc = (crc & 0x8000) != 0 ? (ushort)((crc << 1) ^ 0x1021) : (ushort)(crc << 1);
            }
            return crc;
        }
    }
}
