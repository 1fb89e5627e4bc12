/*
 * Extension helpers placed in namespace System, so they are visible wherever System is imported.
 */
using System;
using System.Windows.Forms;
using SeltaTro.Controls;
using System.Reflection;

namespace System
{
	public static class DataTypeExtensions
	{
		/// <summary>
		/// The receiver is unused and the parsed value is discarded; the result is true only if
		/// DateTime.Parse succeeds, and any exception gives false.
		/// </summary>
		public static bool TryParse(this DateTime variable, string value)
		{
			try
			{
				DateTime.Parse(value);
				return true;
			}
			catch
			{
				return false;
			}
		}

		public static string[] GetNames(this Enum variable)
		{
			Type enumType = variable.GetType();
			// An enum's public static fields are its members.
			FieldInfo[] fields = enumType.GetFields(BindingFlags.Public | BindingFlags.Static);
			string[] retVal = new string[fields.Length];

			for (int i = 0; i < fields.Length; i++)
				retVal[i] = fields[i].Name;

			return retVal;
		}
	}
}
