/*
 * Parses decimal text whose decimal separator may differ from the current culture's.
 * ToDecimalNumber returns 0 for null or empty input. Otherwise it hands the culture's number
 * separator and the text to checkSeparator through CultureNumberSeparator. checkSeparator builds a
 * fresh NumberFormatInfo whose decimal separator is the one the text appears to use.
 */
using System;
using System.Globalization;


namespace CbScaleCommunication
{
    static class CB_Convert
    {
        public enum SeparatorCultureType { Number, Currency }

        static NumberFormatInfo checkSeparator( string currentCultureSeparator, SeparatorCultureType separatorCultureType, string value)
        {
            string defSeparator = string.Empty;
            NumberFormatInfo provider = new NumberFormatInfo();
            // A '.' or ',' counts only at an index above 0, so a leading separator as in ".5" is
            // ignored. For a "," culture and "12.5", the provider gets "." and the text parses as
            // 12.5.
            if (currentCultureSeparator == "," && value.IndexOf('.') > 0)
            {
                defSeparator = ".";
            }
            else if (currentCultureSeparator == "." && value.IndexOf(',') > 0)
            {
                defSeparator = ",";
            }
            else if (value.IndexOf('.') <= 0 && (value.IndexOf(',') <= 0))
            {
                defSeparator = ".";
            }


            else
            {
                defSeparator = currentCultureSeparator;
            }
            // Only the field matching the requested type is changed, so a Currency provider keeps
            // its default number separator.
            if (separatorCultureType == SeparatorCultureType.Number)
            {
                provider.NumberDecimalSeparator = defSeparator;
            }
            else
            {
                provider.CurrencyDecimalSeparator = defSeparator;
            }
            return provider;
        }


        static NumberFormatInfo CultureNumberSeparator( string currentCultureSeparator,  string value)
        {
            return checkSeparator(currentCultureSeparator,SeparatorCultureType.Number, value);
        }

        public static decimal ToDecimalNumber(string value)
        {
            if (string.IsNullOrEmpty(value))
            {
                return 0;
            }
            else
            {
                return Convert.ToDecimal(value, CultureNumberSeparator(CultureInfo.CurrentCulture.NumberFormat.NumberDecimalSeparator, value));
            }
        }

    }
}
