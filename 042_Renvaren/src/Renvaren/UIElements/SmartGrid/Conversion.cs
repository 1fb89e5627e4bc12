/*
 * Turns design-time strings into property values and assigns them through TypeDescriptor, picking
 * a parser by the target property's type. SetProperty is the entry point: it skips DBNull, assigns
 * null as is, and sends strings to the static parsers or to GetImageList. Image lists are cached
 * per instance by name, so a repeated name yields the same ImageList object. With a site, lookups
 * first ask the designer's reference service, and newly created lists are added to the site's
 * container.
 */
using System;
using System.Reflection;
using System.Drawing;
using System.Globalization;
using System.ComponentModel;
using System.Windows.Forms;
using System.Collections;

namespace Renvaren.UIElements.SmartGrid
{
	/// <summary>
	/// Converts string representations to property values.
	/// </summary>
	internal class Conversion 
	{
		/// <summary>
		/// Static, so it is shared by every instance; FontFromString calls it with each font it
		/// builds and null as the second argument.
		/// </summary>
		internal static UISmartGrid.DesignTimeCallback DesignTimeCallback;


		//////////////////////////////////////////////////////// static methods
		public static Color ColorFromString(string sColor)
		{
			PropertyInfo info;

			// handle color property
			info = typeof(Color).GetProperty(sColor);
			// The lookup order is a named Color property, then a SystemColors property, then hex
			// ARGB; for example "FF0000FF" parses as alpha FF and blue FF, giving opaque blue.
			if (info != null)
				return (Color) info.GetValue(null, null);

			// handle system color property
			info = typeof(SystemColors).GetProperty(sColor);
			if (info != null)
				return (Color) info.GetValue(null, null);

			// handle argb string
			return Color.FromArgb(int.Parse(sColor, NumberStyles.HexNumber));
		}

		public static Rectangle RectangleFromString(string sRect)
		{
			// Expects "x,y,width,height"; each part is parsed with the current culture, and fewer
			// than four parts throws IndexOutOfRangeException.
			string[] asNumbers = sRect.Split(',');
			return new Rectangle(int.Parse(asNumbers[0]), int.Parse(asNumbers[1]), int.Parse(asNumbers[2]), int.Parse(asNumbers[3]));
		}

		public static Point PointFromString(string sPoint)
		{
			string[] asNumbers = sPoint.Split(',');
			return new Point(int.Parse(asNumbers[0]), int.Parse(asNumbers[1]));
		}

		public static Size SizeFromString(string sSize)
		{
			string[] asNumbers = sSize.Split(',');
			return new Size(int.Parse(asNumbers[0]), int.Parse(asNumbers[1]));
		}

		public static Font FontFromString(string sFont)
		{
			// Format is "name, size[unit], style=A,B". For example, "Arial, 9.75pt, style=Bold"
			// gives name "Arial", size text "9.75pt" and style text "style=Bold", so the result is
			// a 9.75 bold Arial.
			sFont = sFont.Trim();

			int lenFont = sFont.Length;

			// find font name
			int iCommaName = sFont.IndexOf(',');
			iCommaName = iCommaName < 0 ? lenFont : iCommaName;

			// find font size
			int iCommaSize = iCommaName < lenFont - 1 ? sFont.IndexOf(',', iCommaName + 1) : -1;
			iCommaSize = iCommaSize < 0 ? lenFont : iCommaSize;

			// cut out font parts
			string sName = sFont.Substring(0, iCommaName);
			// With no comma after the name, the size defaults to 8; everything after the second
			// comma becomes the style text, so several styles can follow it.
			string sSize = iCommaName < lenFont ? sFont.Substring(iCommaName + 1, iCommaSize - (iCommaName + 1)).Trim() : "8";
			string sStyle = iCommaSize < lenFont ? sFont.Substring(iCommaSize + 1, lenFont - (iCommaSize + 1)).Trim() : "";

			// find position of unit identifier in font size 
			int lenSize = sSize.Length;
			int iUnit = 0;
			// Stops at the first letter, so a unit suffix such as "pt" is dropped; the Font
			// constructor then treats the number as points.
			for (; iUnit < lenSize; iUnit++)
				if (char.IsLetter(sSize[iUnit]))
					break;

			// convert font size to float
			float fSize = Convert.ToSingle(sSize.Substring(0, iUnit).Trim(), CultureInfo.InvariantCulture);

			// handle font style
			FontStyle fs = 0;
			if (sStyle.Length > 0 && sStyle.StartsWith("style"))
			{
				// The search for '=' starts at index 5, just past the word "style".
				iUnit = sStyle.IndexOf('=', 5);
				if (iUnit > 0)
				{
					sStyle = sStyle.Substring(iUnit + 1);
					string[] vs = sStyle.Split(',');
					foreach (string s in vs)
						fs |= (FontStyle) EnumFromString(typeof(FontStyle), s.Trim());
				}
			}
			
			Font font = new Font(sName, fSize, fs);
			if (DesignTimeCallback != null) DesignTimeCallback(font, null);
			return font;
		}

		public static Enum EnumFromString(Type enumType, string sValue)
		{
			// The value must match an enum member name exactly, with case counting.
			FieldInfo info = enumType.GetField(sValue);
			return (Enum) info.GetValue(null);
		}

		public static string[] StringDataFromString(string sData)
		{
			return sData.Split(',');
		}


		////////////////////////////////////////////////////////// constructors
		public Conversion(ISite site)
		{
			m_site = site;
		}

		public Conversion()
		{
		}


		///////////////////////////////////////////////////////////// methods
		public ImageList GetImageList(string sName)
		{
			// Resolution order is the cache, then the designer reference service, then a newly
			// created list.
			if (sName == null || sName == "")
				return null;

			if (this.m_htImageLists.Contains(sName))
			{
				return (ImageList) this.m_htImageLists[sName];
			}

			// try to retrieve ImageList from IReferenceService
			if (m_site != null)
			{
				// The reference service is found by reflection from its assembly-qualified name;
				// if the type or service is absent, the code falls through to creating a list.
				Type typeRefService = Type.GetType("System.ComponentModel.Design.IReferenceService, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089");
				object refService = m_site.GetService(typeRefService);
				if (refService != null)
				{
					MethodInfo miGetReference = typeRefService.GetMethod("GetReference", new Type[]{typeof(string)});
					object oImageList = miGetReference.Invoke(refService, new object[]{sName});
					if (oImageList != null)
					{
						// A reference to some other type returns null and is not cached.
						if (oImageList is ImageList)
						{
							m_htImageLists.Add(sName, (ImageList) oImageList);
							return oImageList as ImageList;
						}
						else
							return null;
					}
				}
			}

			// ImageList not found - create a new one
			ImageList ilCreated = new ImageList();
			// The new list is cached before it is added to the container, so later calls with the
			// same name reuse it.
			m_htImageLists.Add(sName, ilCreated);
			if (m_site != null)
			{
				IContainer container = (IContainer) m_site.GetService(typeof(IContainer));
				if (container != null)
					container.Add(ilCreated, sName);
			}
			return ilCreated;
		}

		/// <summary>
		/// Uses only the cache and never consults the site, so an unknown name always gets a new,
		/// uncontainered list.
		/// </summary>
		public ImageList ImageListFromString(string sList)
		{
			if (sList == null || sList == "")
				return null;

			if (this.m_htImageLists.Contains(sList))
			{
				return (ImageList) this.m_htImageLists[sList];
			}
			else
			{
				ImageList ilCreated = new ImageList();
				this.m_htImageLists.Add(sList, ilCreated);
				return ilCreated;
			}
		}

		public void SetProperty(object obj, string name, object value)
		{
			// DBNull means the property is left unchanged.
			if (value == DBNull.Value)
				return;

			// An unknown property name does nothing.
			PropertyDescriptor descriptor = TypeDescriptor.GetProperties(obj)[name];
			if (descriptor != null)
			{
				if (value == null)
				{
					descriptor.SetValue(obj, value);
					return;
				}

				if (descriptor.PropertyType == typeof(Color))
				{
					descriptor.SetValue(obj, ColorFromString((string) value));
					return;
				}
				if (descriptor.PropertyType.IsSubclassOf(typeof(Enum)))
				{
					descriptor.SetValue(obj, EnumFromString(descriptor.PropertyType, (string) value));
					return;
				}
				if (descriptor.PropertyType == typeof(Font))
				{
					descriptor.SetValue(obj, FontFromString((string) value));
					return;
				}
				if (descriptor.PropertyType == typeof(string[]))
				{
					descriptor.SetValue(obj, StringDataFromString((string) value));
					return;
				}
				if (descriptor.PropertyType == typeof(Rectangle))
				{
					descriptor.SetValue(obj, RectangleFromString((string) value));
					return;
				}
				if (descriptor.PropertyType == typeof(Point))
				{
					descriptor.SetValue(obj, PointFromString((string) value));
					return;
				}
				if (descriptor.PropertyType == typeof(Size))
				{
					descriptor.SetValue(obj, SizeFromString((string) value));
					return;
				}
				if (descriptor.PropertyType == typeof(ImageList))
				{
					descriptor.SetValue(obj, GetImageList((string) value));
					return;

				}
				
				// The fallback converts with the invariant culture, so "1.5" becomes 1.5 whatever
				// the user's locale.
				descriptor.SetValue(obj, Convert.ChangeType(value, descriptor.PropertyType, CultureInfo.InvariantCulture));
			}
		}





		//////////////////////////////////////////////////////// member variables
		private ISite m_site = null;
		private Hashtable m_htImageLists = new Hashtable();
	}
}
