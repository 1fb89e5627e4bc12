using System;

namespace BranoMex.SDK.ZLib.Checksums
{
  /// <summary>
  /// Computes Adler32 checksum for a stream of data. An Adler32 
  /// checksum is not as reliable as a CRC32 checksum, but a lot faster to 
  /// compute.
  /// 
  /// The specification for Adler32 may be found in RFC 1950.
  /// ZLIB Compressed Data Format Specification version 3.3).
  /// 
  /// 
  /// From that document:
  /// 	
  /// "ADLER32 (Adler-32 checksum)
  /// This contains a checksum value of the uncompressed data
  /// (excluding any dictionary data) computed according to Adler-32
  /// algorithm. This algorithm is a 32-bit extension and improvement
  /// of the Fletcher algorithm, used in the ITU-T X.224 / ISO 8073
  /// standard.
  /// 
  /// Adler-32 is composed of two sums accumulated per byte: s1 is
  /// the sum of all bytes, s2 is the sum of all s1 values. Both sums
  /// are done modulo 65521. s1 is initialized to 1, s2 to zero.  The
  /// Adler-32 checksum is stored as s2*65536 + s1 in most-
  /// significant-byte first (network) order."
  /// 
  /// "8.2. The Adler-32 algorithm
  /// 
  /// The Adler-32 algorithm is much faster than the CRC32 algorithm yet
  /// still provides an extremely low probability of undetected errors.
  /// 
  /// The modulo on unsigned long accumulators can be delayed for 5552
  /// bytes, so the modulo operation time is negligible.  If the bytes
  /// are a, b, c, the second sum is 3a + 2b + c + 3, and so is delayed
  /// by a factor of 3."
  /// </summary>
  public sealed class Adler32 : IChecksum
  {
    /// largest prime smaller than 65536
    private static readonly uint BASE = 65521;

    /// The crc data checksum so far.
    private uint checksum;

    /// Returns the Adler32 data checksum computed so far.
    public long Value
    {
      get
      {
        return checksum;
      }
    }

    /// Creates a new instance of the Adler32 class.
    /// The checksum starts off with a value of 1.
    public Adler32()
    {
      Reset();
    }

    /// Resets the Adler32 checksum to the initial value.
    public void Reset()
    {
      checksum = 1;
    }

    /// <summary>
    /// This feeds one byte. Only the low 8 bits of bval count, so 0x1FF is the same as 0xFF.
    /// </summary>
    public void Update(int bval)
    {
      uint s1 = checksum & 0xFFFF;
      uint s2 = checksum >> 16;

      s1 = (uint)((int)s1 + (bval & 0xFF)) % BASE;
      s2 = (s1 + s2) % BASE;

      checksum = (s2 << 16) + s1;
    }

    /// <summary>
    /// Updates the checksum with the bytes taken from the array.
    /// </summary>
    /// <param name="buffer">
    /// buffer an array of bytes
    /// </param>
    public void Update(byte[] buffer)
    {
      Update(buffer, 0, buffer.Length);
    }

    /// <summary>
    /// Adds the byte array to the data checksum.
    /// </summary>
    /// <param name="buf">
    /// the buffer which contains the data
    /// </param>
    /// <param name="off">
    /// the offset in the buffer where the data starts
    /// </param>
    /// <param name="len">
    /// the length of the data
    /// </param>
    public void Update(byte[] buf, int off, int len)
    {
      if (buf == null)
      {
        throw new System.ArgumentNullException("buf");
      }

      // The range check allows len 0, which leaves the checksum unchanged.
      if (off < 0 || len < 0 || off + len > buf.Length)
      {
        throw new System.ArgumentOutOfRangeException();
      }

      /*
      * We run the variables a and b in the unit interval. To
      * prevent overflow we cut the size of the the command to
      * process into pieces and using a prime bases.
      */
      uint s1 = checksum & 0xFFFF;
      uint s2 = checksum >> 16;
      while (len > 0)
      {
        // 3800 bytes keeps both sums within uint before the modulo. s1 is at most 65520 + 3800*255
        // = 1,034,520, and s2 at most 65520 + 3800*1,034,520, about 3.93e9, which is below 2^32.
        int k = 3800;
        if (k > len)
          k = len;
        len -= k;
        while (--k >= 0)
        {
          s1 += buf[off++] & 0xffu;
          s2 += s1;
        }
        s1 %= BASE;  // due to modulo properties, this operations can be done after the above cycle!
        s2 %= BASE;
      }
      // s1 < 65536 after the modulo, so OR-ing here gives the same result as the addition used in
      // the single-byte Update.
      checksum = (s2 << 16) | s1;
    }
  }
}
