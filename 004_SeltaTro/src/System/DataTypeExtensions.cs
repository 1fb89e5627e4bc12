/*
 * Adds two extension helpers: a DateTime parse check and the member names of an enum's type.
 */
using System;
using System.Reflection;

namespace System
{
    public static class DataTypeExtensions
    {
        /// <summary>
        /// The DateTime instance is ignored; it returns whether DateTime.Parse accepts value, and
        /// null or invalid text gives false.
        /// </summary>
        public static bool TryParse(this DateTime variable, string value)
        {
            try
            {
                DateTime.Parse(value);
                return true;
            }
            catch { return false; }
        }

        public static string[] GetNames(this Enum variable)
        {
            Type type = variable.GetType();
            FieldInfo[] fields  = type.GetFields(BindingFlags.Static|BindingFlags.Public);
            string[] names = new string[fields.Length];
            for(int i = 0;i < fields.Length;i ++)
            {
                names[i] = fields[i].Name;

            }
            return names;

        }
    }

}
