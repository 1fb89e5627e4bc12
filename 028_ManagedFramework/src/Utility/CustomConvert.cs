/*
 * Converts strings to decimal, float, double and DateTime, accepting either '.' or ',' as the
 * decimal separator whatever the current culture uses. Each numeric method passes the culture's
 * separator and the raw text to checkSeparator, which builds a new NumberFormatInfo whose decimal
 * separator matches the one found in the text. FromString picks the converter from a CB_EnumType.
 */
using System;
using System.Globalization;
using ManagedFramework.Sys.DataTypes;
using System.Linq;

namespace ManagedFramework.Utility
{
    public static class CustomConvert
    {
        private enum SeparatorCultureType
        {
            Number,
            Currency
        }

        /// <summary>
        /// Separator choice: a ',' culture with '.' in the text gives '.'; a '.' culture with ','
        /// in the text gives ','; text with neither gives '.'; otherwise the culture's own is kept.
        /// IndexOf &gt; 0 ignores a separator in the first position, so '.5' counts as having none.
        /// Example: culture ',' and "12.5" give '.', so the text parses as 12.5.
        /// </summary>
        private static NumberFormatInfo checkSeparator(string currentCultureSeparator, SeparatorCultureType separatorCultureType, string value)
        {
            string newUserSeparator;
            NumberFormatInfo ni = new NumberFormatInfo();
            if (currentCultureSeparator == "," && value.IndexOf('.') > 0)
            {
                newUserSeparator = ".";
            }
            else if (currentCultureSeparator == "." && value.IndexOf(',') > 0)
            {
                newUserSeparator = ",";
            }
            else if (value.IndexOf('.') <= 0 && value.IndexOf(',') <= 0) //niente separatori non dovrei nemmeno usare questa funzione
            {
                newUserSeparator = ".";
            }
            else
            {
                newUserSeparator = currentCultureSeparator;
            }

			// Only the field for the chosen parse style is set; the other NumberFormatInfo fields
			// keep their invariant defaults.
			if (separatorCultureType == SeparatorCultureType.Number)
			{
				ni.NumberDecimalSeparator = newUserSeparator;
			}
			else
			{
				ni.CurrencyDecimalSeparator = newUserSeparator;
			}
			

            return ni;
        }

        private static NumberFormatInfo CultureNumberSeparator(string currentCultureSeparator, string value)
        {
            return checkSeparator(currentCultureSeparator, SeparatorCultureType.Number, value);
        }

        private static NumberFormatInfo CultureCurrencySeparator(string currentCultureSeparator,string value)
        {
			return checkSeparator(currentCultureSeparator, SeparatorCultureType.Currency, value);
        }

        public static object FromString(CB_EnumType destination, string value)
        {
            switch (destination)
            {
                case CB_EnumType.Decimal:
                    return ToDecimalNumber(value);
                case CB_EnumType.Float:
                    return ToSingleNumber(value);
                case CB_EnumType.Double:
                    return ToDoubleNumber(value);
                case CB_EnumType.DateTime:
                    return ToDateTime(value);
                default:
                    break;
            }
            // Types not handled above are returned as the original string.
            return value;
        }

        public static decimal ToDecimalNumber(string value)
        {
            // Null or empty text yields 0 instead of an exception.
            if (String.IsNullOrEmpty(value))
            {
                return (decimal)0;
            }
            return Convert.ToDecimal(value, CultureNumberSeparator(CultureInfo.CurrentCulture.NumberFormat.NumberDecimalSeparator, value));
        }

        public static decimal ToDecimalCurrency(string value)
        {
            // Only null maps to 0; an empty string reaches Decimal.Parse, which throws
            // FormatException.
            if (value == null)
            {
                return (decimal)0;
            }
            return Decimal.Parse(value, NumberStyles.Currency, CultureCurrencySeparator(CultureInfo.CurrentCulture.NumberFormat.CurrencyDecimalSeparator, value));
        }

        public static double ToDoubleNumber(string value)
        {
            return Convert.ToDouble(value, CultureNumberSeparator(CultureInfo.CurrentCulture.NumberFormat.NumberDecimalSeparator, value));
        }

        public static float ToSingleNumber(string value)
        {
            return Convert.ToSingle(value, CultureNumberSeparator(CultureInfo.CurrentCulture.NumberFormat.NumberDecimalSeparator, value));
        }

        public static float ToSingleCurrency(string value)
        {
            if (value == null)
            {
                return 0;
            }
            return Single.Parse(value, NumberStyles.Any, CultureCurrencySeparator(CultureInfo.CurrentCulture.NumberFormat.CurrencyDecimalSeparator, value));
        }

        /// <summary>
        /// Converte una stringa in data
        /// </summary>
        public static DateTime ToDateTime(string value)
        {
            try
            {
                // Parsing uses the invariant culture, and any failure, including null input,
                // returns DateTime.MinValue.
                return DateTime.Parse(value, CultureInfo.InvariantCulture.DateTimeFormat);
            }
            catch
            {
                return DateTime.MinValue;
            }
        }

        public static bool IsLetterOrDigit(string arg)
        {
            // An empty string returns true, because All holds when there are no characters.
            return arg.All(char.IsLetterOrDigit);
        }

        public static bool IsDigit(string arg)
        {
            // char.IsNumber accepts any Unicode numeric character, such as superscript digits, not
            // only 0-9; an empty string returns true.
            return arg.All(char.IsNumber);
        }
    }
}
