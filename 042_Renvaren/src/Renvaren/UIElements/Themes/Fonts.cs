/*
 * Holds the fonts a theme uses, starting from Tahoma defaults, and saves or loads them as XML.
 * WriteXml writes one Font element for each non-null public Font property, and ReadXml assigns
 * each parsed Font element back to the property of the same name.
 */
using System;
using System.Drawing;
using System.Xml;
using System.Reflection;

namespace Renvaren.UIElements.Themes
{
	internal class Fonts : IUISerializable
	{
		public Font Control{get; protected set;}
		public Font LinkLabel{get; protected set;}
		public Font Title{get; protected set;}
		public Font Toolbar{get; protected set;}
		public Font SelectedToolbar{get; protected set;}
		public Font OptionLabel { get; protected set; }
		public Font OptionText { get; protected set; }
		
		public static readonly Fonts Default = new Fonts();
		
		/// <summary>
		/// The defaults are set first, so any font missing from the XML keeps its Tahoma value.
		/// </summary>
		public Fonts(UIReader reader) : this() 
		{ 
			ReadXml(reader); 
		}
		
		public Fonts() 
		{
			string fontName = "Tahoma";

			Control = new Font(fontName, 9.0f, FontStyle.Regular);
			LinkLabel = new Font(fontName, 9, FontStyle.Underline);
			Title = new Font(fontName, 12, FontStyle.Regular);
			Toolbar = new Font(fontName, 8, FontStyle.Regular);
			SelectedToolbar = new Font(fontName, 8, FontStyle.Bold);
			// These two properties share the Control and Title instances until ReadXml replaces
			// them.
			this.OptionLabel = Control;
			this.OptionText = Title;
		}
		
		public void WriteXml(UIWriter writer, string name)
		{
			writer.WriteStartElement(name);
			PropertyInfo[] propertyInfos = GetType().GetProperties();
			foreach(PropertyInfo propertyInfo in propertyInfos)
			{
				if(propertyInfo.PropertyType == typeof(Font))
				{
					MethodInfo methodInfo = propertyInfo.GetGetMethod();
					if(methodInfo != null)
					{
						object[] pars = null;
						Font font = propertyInfo.GetValue(this, pars) as Font;
						if(font != null)
						{
							string propertyName = methodInfo.Name;
							writer.WriteStartElement("Font");
							// Substring(4) strips the "get_" prefix, so "get_Title" gives "Title",
							// which ReadXml then looks up with GetProperty.
							writer.WriteAttributeString("Name", propertyName.Substring(4));
							writer.WriteAttributeString("Value", TypeConverterEx.FontToString(font));
							writer.WriteEndElement();
						}
					}
				}
			}
			writer.WriteEndElement();
		}
		
		public void ReadXml(UIReader reader)
		{
			object[] defaultFonts = reader.StockObjects; //lazy initialized (not faster by now)
			Type type = GetType();
			while(reader.Read()) 
			{
				if(reader.NodeType == XmlNodeType.Element) 
				{
					if(reader.Name == "Font") 
					{
						Font font = TypeConverterEx.ToFont(reader["Value"]);
						object obj = font;
						// An entry whose value does not convert to a font, or whose name matches
						// no property, is skipped.
						if(font != null) 
						{
							PropertyInfo propertyInfo = type.GetProperty(reader["Name"]);
							if(propertyInfo != null) 
							{
								object[] pars = null;
								propertyInfo.SetValue(this, obj, pars);
							}
						}
					}
				} else if(reader.NodeType == XmlNodeType.EndElement) 
					break;
			}
		}
	}
}
