/*
 * Does arithmetic on weights written as text, such as "12.5 kg", and passes weights to native
 * routines in bcd_lib.dll. Addition and Subtraction first take the unit from the operands. They
 * then strip it and pad both numbers with zeros to the same count of integer and decimal digits.
 * The digits are added or subtracted one character at a time, so no floating-point rounding
 * enters, and the unit is appended again. The native calls get strings copied into fixed-size
 * NUL-terminated byte buffers, and their result is read back from a buffer or a ref double.
 */
using System.Text;
using System.Runtime.InteropServices;

namespace ManagedFramework.Utility
{
	public static class MathStr
	{
		[DllImport("bcd_lib.dll")]
		private static extern char converti_peso_str(byte[] val_con_um, byte[] arrot_con_um);
		[DllImport("bcd_lib.dll")]
		private static extern void converti_peso_double(ref double val, byte[] val_um, byte[] new_um);

		/// <summary>
		/// Units are recognised by exact match on a weight's last two characters, so each entry is
		/// two characters long and the one-letter unit carries a leading space.
		/// </summary>
		private static readonly string[] pUdMList = { "kg", " g", " t", "lb", "oz", "TN" };
		public static string[] UMList
		{
			get
			{
				return pUdMList;
			}
		}

		/// <summary>
		/// Returns the unit of the first operand that has one, else of the second, else empty. A
		/// unit counts only when the trimmed text contains a space and ends in a list entry, so
		/// "12kg" yields nothing.
		/// </summary>
		private static string getUoM(string weight1, string weight2)
		{
			if (!string.IsNullOrEmpty(weight1))
			{
				weight1 = weight1.Trim();
				if (weight1.IndexOf(' ') != -1)
				{
					string item1 = weight1.Substring(weight1.Length - 2);
					foreach (string item in pUdMList)
						if (item1 == item)
							return item1;
				}
			}
			if (!string.IsNullOrEmpty(weight2))
			{
				weight2 = weight2.Trim();
				if (weight2.IndexOf(' ') != -1)
				{
					string item2 = weight2.Substring(weight2.Length - 2);
					foreach (string item in pUdMList)
						if (item2 == item)
							return item2;
				}
			}
			return string.Empty;
		}

		/// <summary>
		/// Picks the separator that padding inserts: the first operand holding any separator
		/// decides, and within it a dot is preferred over a comma.
		/// </summary>
		private static string getDecSeparator(string weight1, string weight2)
		{
			if (!string.IsNullOrEmpty(weight1))
			{
				if (weight1.IndexOf(".") != -1)
					return ".";
				else if (weight1.IndexOf(",") != -1)
					return ",";
			}
			if (!string.IsNullOrEmpty(weight2))
			{
				if (weight2.IndexOf(".") != -1)
					return ".";
				else if (weight2.IndexOf(",") != -1)
					return ",";
			}
			return string.Empty;
		}

		private static string insertUoM(string value, string UoM)
		{
			if (string.IsNullOrEmpty(value) || string.IsNullOrEmpty(UoM))
				return value;
			return value + " " + UoM;
		}

		/// <summary>
		/// Counts the characters before the first dot, or before the first comma if there is no
		/// dot, or the whole length; "123,45" gives 3.
		/// </summary>
		private static int getIntLenght(string value)
		{
			int separator = value.IndexOf('.');
			if (separator != -1)
				return separator;
			separator = value.IndexOf(',');
			if (separator != -1)
				return separator;
			return value.Length;
		}

		/// <summary>
		/// Counts the decimals between the separator and the first space or the end, looking for a
		/// comma before a dot; "12,345 kg" has end 6 and separator 2, giving 6 - 3 = 3.
		/// </summary>
		public static int getDecLenght(string value)
		{
			value = value.Trim();
			int space = value.IndexOf(' ');
			int end = (space == -1) ? value.Length : space;
			int separator = value.IndexOf(',');
			if (separator != -1)
				return end - (separator + 1);
			separator = value.IndexOf('.');
			if (separator != -1)
				return end - (separator + 1);
			return 0;
		}

		/// <summary>
		/// Pads zeros left of the integer part and right of the decimals so both operands share one
		/// layout, adding the separator first when a value had no decimals; "5" aligned to 2
		/// integer and 2 decimal digits with "." becomes "05.00".
		/// </summary>
		private static string alignValue(string value, int numInt, int numDec, int targetInt, int targetDec, string decimalSeparator)
		{
			for (; numInt < targetInt; numInt++)
				value = "0" + value;
			if (numDec == 0 && targetDec > 0)
				value += decimalSeparator;
			while (numDec < targetDec)
			{
				value += "0";
				numDec++;
			}
			return value;
		}

		/// <summary>
		/// Expects two aligned strings of equal length and walks them from the right, copying
		/// separators through and carrying between digits.
		/// </summary>
		private static string sum(string value1, string value2)
		{
			string result = string.Empty;
			int overhead = 0;
			for (int index = value1.Length - 1; index > -1; index--)
			{
				if (value1[index] == '.' || value1[index] == ',')
					result = value1[index] + result;
				else
				{
					// Works on character codes: '7' + '5' + 0 - '0' is the code of '0' plus 12,
					// which is above '9', so 10 is taken off to give '2' and a carry of 1 moves
					// left; a final carry becomes a leading "1".
					int digit = value1[index] + value2[index] + overhead - '0';
					overhead = 0;
					if (digit > '9')
					{
						digit -= 10;
						overhead = 1;
					}
					result = System.Convert.ToChar(digit) + result;
				}
			}
			if (overhead == 1)
				result = "1" + result;
			return result;
		}

		/// <summary>
		/// Expects aligned strings of equal length, so the first differing character from the left
		/// shows which is larger; swapping makes the larger one the minuend and keeps the borrow
		/// loop from running past the first digit.
		/// </summary>
		private static string sub(string minuend, string subtracting, bool absolute)
		{
			string result = string.Empty;
			int overhead = 0;
			bool invert = false;
			for (int i = 0; i < minuend.Length; i++)
			{
				if (minuend[i] > subtracting[i])
				{
					break;
				}
				else if (minuend[i] < subtracting[i])
				{
					string temp = minuend;
					minuend = subtracting;
					subtracting = temp;
					invert = true;
					break;
				}
			}
			for (int index = minuend.Length - 1; index > -1; index--)
			{
				if (minuend[index] == '.' || minuend[index] == ',')
					result = minuend[index] + result;
				else
				{
					// Borrowing mirrors sum: "3.0" minus "12.5" is aligned to "03.0" and "12.5",
					// swapped, and gives "09.5".
					int digit = minuend[index] - overhead - (subtracting[index] - '0');
					overhead = 0;
					if (digit < '0')
					{
						digit += 10;
						overhead = 1;
					}
					result = System.Convert.ToChar(digit) + result;
				}
			}
			// Strips leading zeros but keeps one before a separator, so "09.5" becomes "9.5" and
			// "00.5" becomes "0.5".
			while (result.Length > 1)
			{
				if (result[0] == '0' && (result.Length <= 2 || (result[1] != '.' && result[1] != ',')))
					result = result.Substring(1);
				else
					break;
			}
			// With absolute set, the example above returns "9.5" instead of "-9.5".
			if (invert && !absolute)
				result = "-" + result;
			return result;
		}

		/// <summary>
		/// Drops the last three characters, a space plus a two-character unit, whenever the trimmed
		/// text contains a space; "12.5 kg" gives "12.5". Null or empty input comes back unchanged.
		/// </summary>
		public static string GetWeight(string weight)
		{
			if (string.IsNullOrEmpty(weight))
				return weight;
			weight = weight.Trim();
			if (weight.IndexOf(' ') != -1)
				return weight.Substring(0, weight.Length - 3);
			return weight;
		}

		/// <summary>
		/// Any parse failure, including null or empty input, leaves value at 0 and returns false;
		/// float.Parse follows the current culture.
		/// </summary>
		public static bool GetWeight(string weight, out float value)
		{
			bool result = false;
			value = 0.0f;
			try
			{
				value = float.Parse(GetWeight(weight));
				result = true;
			}
			catch
			{ }
			return result;
		}

		public static string GetUM(string weight)
		{
			if (!string.IsNullOrEmpty(weight))
			{
				weight = weight.Trim();
				if (weight.IndexOf(' ') != -1)
				{
					string value = weight.Substring(weight.Length - 2);
					foreach (string item in pUdMList)
						if (value == item)
							return value;
				}
			}
			return string.Empty;
		}

		/// <summary>
		/// When one operand is null or empty, the other is returned trimmed, or empty if both are.
		/// The numbers are added as written, with no conversion between units, and the result
		/// carries the unit getUoM finds.
		/// </summary>
		public static string Addition(string item1, string item2)
		{
			if (string.IsNullOrEmpty(item1))
			{
				if (!string.IsNullOrEmpty(item2))
					return item2.Trim();
				return string.Empty;
			}
			else if (string.IsNullOrEmpty(item2))
				return item1.Trim();

			string UoM = getUoM(item1, item2);
			item1 = GetWeight(item1);
			item2 = GetWeight(item2);
			string decimalSeparator = getDecSeparator(item1, item2);
			int numInt1 = getIntLenght(item1);
			int numDec1 = getDecLenght(item1);
			int numInt2 = getIntLenght(item2);
			int numDec2 = getDecLenght(item2);
			int maxInt = System.Math.Max(numInt1, numInt2);
			int maxDec = System.Math.Max(numDec1, numDec2);
			item1 = alignValue(item1, numInt1, numDec1, maxInt, maxDec, decimalSeparator);
			item2 = alignValue(item2, numInt2, numDec2, maxInt, maxDec, decimalSeparator);
			string finalWeight = sum(item1, item2);
			return insertUoM(finalWeight, UoM);
		}

		/// <param name="minuend">Weight from which subtraction </param>
		/// <param name="subtracting">Weight that will be subtracted</param>
		/// <returns>Subtraction result</returns>
		public static string Subtraction(string minuend, string subtracting, bool absolute)
		{
			// An empty minuend gives empty, and an empty subtracting returns the minuend
			// untrimmed; otherwise the flow matches Addition.
			if (string.IsNullOrEmpty(minuend))
				return string.Empty;
			else if (string.IsNullOrEmpty(subtracting))
				return minuend;
			string UoM = getUoM(minuend, subtracting);
			minuend = GetWeight(minuend);
			subtracting = GetWeight(subtracting);
			string decimalSeparator = getDecSeparator(minuend, subtracting);
			int numInt1 = getIntLenght(minuend);
			int numDec1 = getDecLenght(minuend);
			int numInt2 = getIntLenght(subtracting);
			int numDec2 = getDecLenght(subtracting);
			int maxInt = System.Math.Max(numInt1, numInt2);
			int maxDec = System.Math.Max(numDec1, numDec2);
			minuend = alignValue(minuend, numInt1, numDec1, maxInt, maxDec, decimalSeparator);
			subtracting = alignValue(subtracting, numInt2, numDec2, maxInt, maxDec, decimalSeparator);
			string finalWeight = sub(minuend, subtracting, absolute);
			return insertUoM(finalWeight, UoM);
		}

		/// <summary>
		/// Returns null unless the text leaves room for its terminator and one spare byte: a
		/// 20-byte buffer takes at most 18 characters. Each char is cut to its low byte, and the
		/// terminator and remaining bytes are zero.
		/// </summary>
		private static byte[] stringToBytes(string buffer, int size)
		{
			if (buffer.Length >= size - 1)
				return null;
			byte[] result = new byte[size];
			int index = 0;
			for (; index < buffer.Length; index++)
				result[index] = (byte)buffer[index];
			result[index] = 0;
			return result;
		}

		/// <summary>
		/// Decodes the whole buffer and keeps the text before the first NUL.
		/// </summary>
		private static string getString(byte[] item)
		{
			string result = UTF8Encoding.UTF8.GetString(item, 0, item.Length);
			return result.Substring(0, result.IndexOf('\0'));
		}

		private static string ConvertWeight(string value, string round)
		{
			if (string.IsNullOrEmpty(value) || string.IsNullOrEmpty(round))
				return null;
			byte[] result = stringToBytes(value, 20);
			byte[] res2 = stringToBytes(round, 20);

			// The converted text is read back from the first buffer; a zero return from the native
			// call gives null.
			if (converti_peso_str(result, res2) == '\x0')
				return null;
			return getString(result);
		}

		public static string ConvertWeight(double value, string UMsource, string UMdest, int decimalNumber)
		{
            // With either unit missing, the value is returned formatted by ToString without
            // calling the native routine.
            if (string.IsNullOrEmpty(UMsource) || string.IsNullOrEmpty(UMdest))
                return value.ToString(); // se non c'è un unità da convertire restituisco il valore

			byte[] temp1 = stringToBytes(UMsource, 5);
			byte[] temp2 = stringToBytes(UMdest, 5);

			converti_peso_double(ref value, temp1, temp2);

			// {1,2} right-aligns the unit in two characters, so "g" becomes " g" and matches the
			// list entry and GetWeight's three-character tail; a value of 1500 with 2 decimals and
			// "g" gives "1500.00  g" in a dot culture.
			return string.Format("{0} {1,2}", convertToString(value, decimalNumber), UMdest);
		}

		/// <summary>
		/// Returns null when the conversion gives nothing; otherwise the unit is stripped and the
		/// number parsed with decimal.Parse in the current culture.
		/// </summary>
		public static decimal? ConvertToGrams(string value, string round)
		{
			string temp = ConvertWeight(value, round);
			if (temp == null)
				return null;
			return decimal.Parse(GetWeight(temp));
		}

		/// <summary>
		/// The "F" format with a count gives that many fixed decimals, so 2.5 with 3 gives "2.500".
		/// </summary>
		private static string convertToString(double value, int decimalNumber)
		{
			return value.ToString("F" + decimalNumber);
		}
	}
}
