/*
 * Converts integers, currency values, strings and Delphi-style dates to and from byte arrays,
 * writing integers least significant byte first except in the two big-endian methods. Each
 * ToBuffer method has a FromBuffer counterpart that reverses it. The fixed-size readers require an
 * exact array length before combining bytes. The date methods share DateDelta and TicksPerDay.
 */
using System;
using System.Text;
using System.Data;

namespace BranoMex.SDK.Helpers {
	public class BinHelpers {
	
		public const int SIZE_BYTE    = 1;
		public const int SIZE_INT16   = 2;
		public const int SIZE_INT32   = 4;
		public const int SIZE_INT64   = 8;
		public const int SIZE_CURRENCY = 8;
		public const int SIZE_GUID    = 16;
		public const int SIZE_DOUBLE  = 8;

		public const byte FLAG_OBJECT_UNASSIGNED  = 0;
		public const byte FLAG_OBJECT_ASSIGNED    = 1;

		/// <summary>
		/// Day offset added to a Delphi date before conversion, so a Delphi date of 0 becomes the
		/// DateTime 693593 days after DateTime.MinValue.
		/// </summary>
		static internal int DateDelta = 693593;
		/// <summary>
		/// 1e9 * 86400 / 100 = 864,000,000,000, the number of 100-nanosecond DateTime ticks in one
		/// day.
		/// </summary>
		static internal double TicksPerDay = 1e9 * 86400.0 / 100.0;


		/// <summary>
		/// Always throws a plain Exception with a fixed message and never returns normally.
		/// </summary>
		public static void UnexpectedEndOfStream() {
			throw new Exception("BinMessage: Unexpected end of stream.");
		}


		// Pack (serialize) values to a memory buffer
		public static Byte[] Int16ToBuffer(Int32 aValue) {
			// Only the low 16 bits are kept, low byte first: 0x1234 gives {0x34, 0x12}, and any
			// higher bits of aValue are dropped.
			Byte[]	ret = new Byte[2];
			ret[0] = (Byte) ((aValue & 0x00ff));
			ret[1] = (Byte) ((aValue & 0xff00) >> 8);
			return ret;
		}

		public static Byte[] Int32ToBuffer(Int32 aValue) {
			Byte[]	ret = new Byte[4];
			ret[0] = (Byte) ((aValue & 0x000000ff));
			ret[1] = (Byte) ((aValue & 0x0000ff00) >> 8);
			ret[2] = (Byte) ((aValue & 0x00ff0000) >> 16);
			ret[3] = (Byte) ((aValue & 0xff000000) >> 24);
			return ret;
		}

		/// <summary>
		/// Writes into the first four bytes of an existing array instead of allocating one; a
		/// shorter array makes the indexing throw.
		/// </summary>
		public static void Int32ToBuffer(Int32 aValue, Byte[] aBuffer) {
			aBuffer[0] = (Byte) ((aValue & 0x000000ff));
			aBuffer[1] = (Byte) ((aValue & 0x0000ff00) >> 8);
			aBuffer[2] = (Byte) ((aValue & 0x00ff0000) >> 0x10);
			aBuffer[3] = (Byte) ((aValue & 0xff000000) >> 0x18);
		}

		/// <summary>
		/// Same bytes in reverse order: 0x01020304 is written as {01, 02, 03, 04}, where the
		/// little-endian overloads give {04, 03, 02, 01}.
		/// </summary>
		public static void Int32ToBigEndianBuffer(Int32 aValue, Byte[] aBuffer) {
			aBuffer[3] = (Byte) ((aValue & 0x000000ff));
			aBuffer[2] = (Byte) ((aValue & 0x0000ff00) >> 8);
			aBuffer[1] = (Byte) ((aValue & 0x00ff0000) >> 0x10);
			aBuffer[0] = (Byte) ((aValue & 0xff000000) >> 0x18);
		}

		public static Byte[] Int64ToBuffer(Int64 aValue) {
			Byte[] result = new Byte[8];
			result[0] = (Byte) ((aValue & 0x00000000000000ffL));
			result[1] = (Byte) ((aValue & 0x000000000000ff00L) >> 8);
			result[2] = (Byte) ((aValue & 0x0000000000ff0000L) >> 16);
			result[3] = (Byte) ((aValue & 0x00000000ff000000L) >> 24);
			result[4] = (Byte) ((aValue & 0x000000ff00000000L) >> 32);
			result[5] = (Byte) ((aValue & 0x0000ff0000000000L) >> 40);
			result[6] = (Byte) ((aValue & 0x00ff000000000000L) >> 48);
			// The arithmetic shift copies the sign bit down, but the byte cast keeps only the low
			// 8 bits, so the top byte is still exact.
			result[7] = (Byte) (aValue >> 56);
			return result;
		}

		/// <summary>
		/// Scales by 10000 and truncates toward zero: 1.23456 becomes 12345.6, stored as 12345. A
		/// scaled value outside the Int64 range makes the decimal cast throw an OverflowException.
		/// </summary>
		public static Byte[] CurrencyToBuffer(decimal aValue) {
			//Currency  is a 64-bit, integer number (corresponding to a COM CY structure)
			//with four decimal places assumed, accurate to four decimal places and ranging
			//from -922,337,203,685,477.5808 through 922,337,203,685,477.5807.
			return Int64ToBuffer((Int64) (aValue * 10000));
		}

		public static Byte[] StringToAnsiStringBuffer(String aValue) {
			// Encoding.Default depends on the runtime and system settings, so the same string can
			// yield different bytes on different machines.
			return Encoding.Default.GetBytes(aValue);
		}

		public static Byte[] StringToWideStringBuffer(String aValue) {
			return Encoding.Unicode.GetBytes(aValue);
		}

		public static Byte[] StringToUtf8StringBuffer(String aValue) {
			return Encoding.UTF8.GetBytes(aValue);
		}

		// Unpack (deserialize) values from Memory buffers
		public static Int32 Int16FromBuffer(Byte[] aBuffer) {
			if (aBuffer.Length != 2) {
				throw new Exception("Invalid buffer size passed to BinHelpers.Int16FromBuffer");
			}
			// The result is unsigned, 0 to 65535: {0xFF, 0xFF} gives 65535, not -1.
			return aBuffer[0] + aBuffer[1] * 0x100;
		}

		public static Int32 Int32FromBuffer(Byte[] iBuffer) {
			if (iBuffer.Length != 4) {
				throw new Exception("Invalid buffer size passed to BinHelpers.Int32FromBuffer");
			}
			return iBuffer[0] + iBuffer[1] * (1<<8) + iBuffer[2] * (1<<16) + iBuffer[3] * (1<<24); 
		}

		public static Int32 Int32FromBigEndianBuffer(Byte[] aBuffer) {
			if (aBuffer.Length != 4) {
				throw new Exception("Invalid buffer size passed to BinHelpers.Int32FromBuffer");
			}
			return aBuffer[3] + aBuffer[2] * (1 << 8) + aBuffer[1] * (1 << 16) + aBuffer[0] * (1 << 24);
		}

		public static Int64 Int64FromBuffer(Byte[] aBuffer) {
			if (aBuffer.Length != 8) {
				throw new Exception("Invalid buffer size passed to BinHelpers.Int64FromBuffer");
			}
			return aBuffer[0] + aBuffer[1] * 0x0000000000000100L + aBuffer[2] * 0x0000000000010000L 
							  + aBuffer[3] * 0x0000000001000000L + aBuffer[4] * 0x0000000100000000L
							  + aBuffer[5] * 0x0000010000000000L + aBuffer[6] * 0x0001000000000000L 
							  + aBuffer[7] * 72057594037927936L;
		}	

		public static Decimal CurrencyFromBuffer(Byte[] aBuffer) {
			// Inverse of CurrencyToBuffer: a stored 12345 divided in decimal by 10000 gives
			// 1.2345.
			return (Decimal) Int64FromBuffer(aBuffer) / 10000;
		}

		public static String AnsiStringFromBuffer(Byte[] aBuffer) {
			return Encoding.Default.GetString(aBuffer, 0, aBuffer.Length);
		}

		public static String WideStringFromBuffer(Byte[] aBuffer) {
			return Encoding.Unicode.GetString(aBuffer, 0, aBuffer.Length);
		}

		public static String Utf8StringFromBuffer(Byte[] aBuffer) {
			return Encoding.UTF8.GetString(aBuffer, 0, aBuffer.Length);
		}

		public static void CopyBuffer(Byte[] aSourceBuffer, Byte[] aDestBuffer, Int32 aSourceOffSet, Int32 aDestOffSet, Int32 aLength) {
			// Copies byte by byte with the argument order buffers first, then offsets. A length of
			// 0 or less copies nothing, and an out-of-range index throws after the earlier bytes
			// are already written.
			for (Int32 i = 0; i < aLength; i++) {
				aDestBuffer[aDestOffSet + i] = aSourceBuffer[aSourceOffSet + i];
			}
		}

		public static DateTime DelphiDateToDateTime(double aDate) {
			// Convert.ToInt64 rounds to the nearest tick rather than truncating, so a fraction of
			// a day maps to the closest tick.
			Int64 result = Convert.ToInt64((DateDelta + aDate) * TicksPerDay);
			return new DateTime(result);
		}

		public static double DateTimeToDelphiDate(DateTime aDate) {
			// Inverse of DelphiDateToDateTime; the long tick count is divided as a double, so the
			// time of day comes back as the fractional part.
			return (aDate.Ticks / TicksPerDay) - DateDelta;
		}

    }
}
