using System;

namespace LanraBex.Client
{
    /// <summary>
    /// Text values of UMF replies to numbers and dates; text that does not parse gives 0 or
    /// DateTime.MinValue.
    /// </summary>
    public static class Conversion
    {
        public static float ConvertToFloat(string val)
        {
            float f;
            return float.TryParse(val, out f) ? f : 0;
        }

        public static DateTime ConvertToDTTM(string val)
        {
            DateTime d;
            return DateTime.TryParse(val, out d) ? d : DateTime.MinValue;
        }
    }
}
