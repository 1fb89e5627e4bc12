using System;
using System.Globalization;

namespace DBLib
{
    /// <summary>
    /// Turns values into the text the repositories write into their SQL, and reads fields back.
    /// Strings and flags go inside the caller's quotes and are returned as they are (callers that
    /// need quotes doubled do it themselves); numbers and dates stand unquoted and give NULL when empty.
    /// </summary>
    public static class Utility
    {
        public static string GetValue(string value)
        {
            return value;
        }

        public static string GetValue(bool? value)
        {
            return value.HasValue ? value.Value.ToString() : null;
        }

        public static string GetValue(int? value)
        {
            return value.HasValue ? value.Value.ToString(CultureInfo.InvariantCulture) : "NULL";
        }

        public static string GetValue(long? value)
        {
            return value.HasValue ? value.Value.ToString(CultureInfo.InvariantCulture) : "NULL";
        }

        public static string GetValue(decimal? value)
        {
            return value.HasValue ? value.Value.ToString(CultureInfo.InvariantCulture) : "NULL";
        }

        public static string GetValue(double? value)
        {
            return value.HasValue ? value.Value.ToString("R", CultureInfo.InvariantCulture) : "NULL";
        }

        public static string GetValue(float? value)
        {
            return value.HasValue ? value.Value.ToString("R", CultureInfo.InvariantCulture) : "NULL";
        }

        /// <summary>Quoted date literal, e.g. '2024-03-01 14:05:00'.</summary>
        public static string GetValue(DateTime? value)
        {
            return value.HasValue ? value.Value.ToString("\\'yyyy-MM-dd HH:mm:ss\\'", CultureInfo.InvariantCulture) : "NULL";
        }

        public static string GetValue(object value)
        {
            if (value == null || value == DBNull.Value) return "NULL";
            if (value is string) return GetValue((string)value);
            if (value is bool) return GetValue((bool?)value);
            if (value is DateTime) return GetValue((DateTime?)value);
            return Convert.ToString(value, CultureInfo.InvariantCulture);
        }

        /// <summary>NULL for an empty string, else the string as a quoted literal.</summary>
        public static string GetValueNullable(string value)
        {
            return string.IsNullOrEmpty(value) ? "NULL" : "'" + value.Replace("'", "''") + "'";
        }

        /// <summary>Parameter value: DBNull for an empty string.</summary>
        public static object GetValueDbNullable(string value)
        {
            return string.IsNullOrEmpty(value) ? (object)DBNull.Value : value;
        }

        public static string GetStringField(object field)
        {
            return field == null || field == DBNull.Value ? null : field.ToString();
        }

        public static bool? GetBoolField(object field)
        {
            if (field == null || field == DBNull.Value) return null;
            string text = field as string;
            if (text == null) return Convert.ToBoolean(field, CultureInfo.InvariantCulture);
            bool result;
            return bool.TryParse(text, out result) ? result : text.Trim() != "0";
        }

        public static int? GetIntField(object field)
        {
            return field == null || field == DBNull.Value ? (int?)null : Convert.ToInt32(field, CultureInfo.InvariantCulture);
        }

        public static double? GetDoubleField(object field)
        {
            return field == null || field == DBNull.Value ? (double?)null : Convert.ToDouble(field, CultureInfo.InvariantCulture);
        }

        public static decimal? GetDecimalField(object field)
        {
            return field == null || field == DBNull.Value ? (decimal?)null : Convert.ToDecimal(field, CultureInfo.InvariantCulture);
        }

        public static DateTime? GetDateTimeField(object field)
        {
            return field == null || field == DBNull.Value ? (DateTime?)null : Convert.ToDateTime(field, CultureInfo.InvariantCulture);
        }

        /// <summary>A shortcut or field is enabled unless its setting says false.</summary>
        public static bool GetItemEnabled(bool? enabled)
        {
            return enabled ?? true;
        }

        public static DateTime StartOfDay(DateTime date)
        {
            return date.Date;
        }

        public static DateTime EndOfDay(DateTime date)
        {
            return date.Date.AddDays(1).AddSeconds(-1);
        }
    }
}
