using System;
using System.Collections;
using System.Drawing;
using System.Reflection;

namespace Renvaren.UIElements
{
	/// <summary>
	/// Provides named color lookup support
	/// </summary>
	internal class ColorHashtable : Hashtable
	{
		/// <summary>
		/// Static factory method
		/// </summary>
		/// <param name="name">name of the color (return value of "Color.Name") - case-insensitive</param>
		/// <returns>Color with the specified name or Color.Transparent</returns>
		public static Color FromName(string name)
		{
			// The table compares keys ignoring case, so "red" and "Red" find the same entry.
			object rv = Default[name];
			if (rv != null)
				return (Color)rv;
			// Unknown names give Transparent rather than an error.
			return Color.Transparent;
		}

		/// <summary>
		/// Default Named color hash (case-insensitive)
		/// </summary>
		private static readonly ColorHashtable Default = new ColorHashtable();

		/// <summary>
		/// private constructor
		/// </summary>
		private ColorHashtable():base(StringComparer.OrdinalIgnoreCase)
		{
			FillConstants(this, typeof(Color));
			// SystemColors is filled second, so a name present on both types keeps the
			// SystemColors value.
			FillConstants(this, typeof(SystemColors));
		}

		private static void FillConstants(Hashtable hash, Type enumType)
		{
			MethodAttributes filter =
                MethodAttributes.Public
                | MethodAttributes.Static;

			foreach (PropertyInfo staticProperty in enumType.GetProperties())
			{
				if (staticProperty.PropertyType == typeof(Color))
				{
					MethodInfo getMethod = staticProperty.GetGetMethod();
					// Only public static getters qualify; Color's instance properties such as R or
					// IsEmpty are skipped.
					if (getMethod != null && (getMethod.Attributes & filter) == filter)
					{
						object[] indexes = null;
						hash[staticProperty.Name] = staticProperty.GetValue(null, indexes);
					}
				}
			}
		}

	}
}
