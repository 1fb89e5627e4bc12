/*
 * Holds a theme palette of colors and fonts and writes or reads the colors as XML. The default
 * constructor takes system colors, while the Color constructor derives the palette from one base
 * color by shifting its RGB channels with GetColor. WriteXml emits one Color element per color
 * plus the roller style, and ReadXml reads them back, storing each color both in its field and in
 * the reader's stock objects under the same name. Fonts are not serialized; InitFonts sets them in
 * both constructors.
 */
using System;
using System.Drawing;
using System.Xml;

namespace Renvaren.UIElements
{
	internal class UIThemeStyle : IUISerializable
	{
		public Color Window;
		public Color WindowText;
		public Color Control;
		public Color Border;
		public Color Text;
		public Color DisabledBorder;
		public Color DisabledText;
		public Color FocusedBorder;

		public Color SelectedBkgnd;
		public Color SelectedText;

		protected Font m_ToolbarText;
		protected Font m_SelectedToolbarText;
		protected Font m_TitleFont;
		protected Font m_OptionText;
		protected Font m_OptionLabel;
		protected Font m_LinkLabel;
		protected Font m_DefaultText;
		public Font ToolbarText { get { return m_ToolbarText; } }
		public Font SelectedToolbarText { get { return m_SelectedToolbarText; } }
		public Font TitleFont { get { return m_TitleFont; } }
		public Font OptionText { get { return m_OptionText; } }
		public Font OptionLabel { get { return m_OptionLabel; } }
		public Font LinkLabel { get { return m_LinkLabel; } }
		public Font DefaultText  { get { return m_DefaultText; } }
		public UIRollerStyle Roller = UIRollerStyle.Empty;

		public Color DisabledBkgnd = Color.Transparent;
		public Color FocusedBkgnd = Color.Transparent;
		public Color FocusedText = Color.Transparent;
		public Color PressedBkgnd = Color.Transparent;
		public Color PressedBorder = Color.Transparent;
		public Color PressedText = Color.Transparent;

		public int RoundCornerRadius = -1;
		public AppearanceStyle Style = AppearanceStyle.Default;

		/// <summary>
		/// One shared instance built from system colors at type initialisation.
		/// </summary>
		public static UIThemeStyle Default = new UIThemeStyle();

		/// <summary>
		/// DisabledBkgnd, FocusedBkgnd and FocusedText keep their Transparent initializers here.
		/// </summary>
		public UIThemeStyle()
		{
			Control = SystemColors.Control;
			Window = SystemColors.Window;
			Border = SystemColors.WindowFrame;
			Text = SystemColors.ControlText;
			WindowText = SystemColors.WindowText;

			DisabledBorder = SystemColors.InactiveBorder;
			DisabledText = SystemColors.GrayText;

			FocusedBorder = SystemColors.Highlight;
			PressedBkgnd = SystemColors.WindowText;
			PressedBorder = Color.Transparent;
			PressedText = SystemColors.Window;
			SelectedBkgnd = SystemColors.Highlight;
			SelectedText = SystemColors.HighlightText;
			InitFonts();
		}
		/// <summary>
		/// Base colors near black or white are first moved 48 toward the middle. Example:
		/// (20,20,20) has average 20 and becomes (68,68,68), so Border is (0,0,0), Text is
		/// (196,196,196) and FocusedBkgnd is (31,31,31). DisabledBkgnd, FocusedText and PressedText
		/// stay Transparent.
		/// </summary>
		public UIThemeStyle(Color baseColor)
		{
			int avg = (baseColor.R + baseColor.G + baseColor.B) / 3;
			if (avg < 40)
			{
				baseColor = GetColor(48, baseColor);
				// Shifting avg by the same 48 stays exact: a channel sum under 120 keeps every
				// channel at most 167 after the shift, and a sum of at least 633 keeps every
				// channel at least 75, so GetColor never clamps here.
				avg += 48;
			}
			else if (avg > 210)
			{
				baseColor = GetColor(-48, baseColor);
				avg -= 48;
			}
			Control = baseColor;
			Border = GetColor(-128, baseColor);
			// Text moves 128 away from the base brightness: dark text on bright bases, light text
			// on dark ones.
			Text = (avg > 128) ? GetColor(-128, baseColor) : GetColor(128, baseColor);

			Window = Color.White;
			WindowText = Border;

			DisabledText = Color.DarkGray;
			DisabledBorder = Color.Transparent;

			FocusedBkgnd = GetColor(-37, baseColor);
			FocusedBorder = FocusedBkgnd;

			PressedBkgnd = FocusedBkgnd;
			PressedBorder = Color.Transparent;

			SelectedBkgnd = GetColor(-64, baseColor);
			SelectedText = GetColor(128, baseColor);

			InitFonts();
		}
		/// <summary>
		/// Being virtual and called from both constructors, an override runs before a derived
		/// constructor's body. OptionLabel and OptionText share the DefaultText and TitleFont
		/// instances.
		/// </summary>
		protected virtual void InitFonts()
		{
			m_DefaultText = new Font("Tahoma", 9, FontStyle.Regular);
			m_LinkLabel = new Font("Tahoma", 9, FontStyle.Underline);
			m_TitleFont = new Font("Tahoma", 12, FontStyle.Regular);
			m_ToolbarText = new Font("Tahoma", 8, FontStyle.Regular);
			m_SelectedToolbarText = new Font("Tahoma", 8, FontStyle.Bold);

			m_OptionLabel = m_DefaultText;
			m_OptionText = m_TitleFont;
		}
		public void WriteXml(UIWriter writer, string name)
		{
			writer.WriteStartElement(name);
			Write(writer, "Control", Control);
			Write(writer, "Border", Border);
			Write(writer, "Window", Window);
			Write(writer, "WindowText", WindowText);
			Write(writer, "Text", Text);

			Write(writer, "DisabledBorder", DisabledBorder);
			Write(writer, "DisabledBkgnd", DisabledBkgnd);
			Write(writer, "DisabledText", DisabledText);

			Write(writer, "FocusedBorder", FocusedBorder);
			Write(writer, "FocusedBkgnd", FocusedBkgnd);
			Write(writer, "FocusedText", FocusedText);

			Write(writer, "PressedBkgnd", PressedBkgnd);
			Write(writer, "PressedBorder", PressedBorder);
			Write(writer, "PressedText", PressedText);

			Write(writer, "SelectedBkgnd", SelectedBkgnd);
			Write(writer, "SelectedText", SelectedText);

			Roller.WriteXml(writer, "RollerStyle");

			writer.WriteEndElement();
		}
		/// <summary>
		/// Reads child elements until the first end element; Color elements with an unknown Name
		/// are still parsed but then ignored, and other element names are skipped.
		/// </summary>
		public void ReadXml(UIReader reader)
		{
			XmlObjects obj = reader.StockObjects;
			while (reader.Read())
			{
				switch (reader.NodeType)
				{
					case XmlNodeType.Element:
						if(reader.Name == "Color")
						{
							string key = reader["Name"];
							string str = reader["Value"];
							Color col = reader.ToColor(str);
							switch (key)
							{
								case "Control":
									Read(obj, key, col, ref Control);
									break;
								case "Border":
									Read(obj, key, col, ref Border);
									break;
								case "Window":
									Read(obj, key, col, ref Window);
									break;
								case "WindowText":
									Read(obj, key, col, ref WindowText);
									break;
								case "Text":
									Read(obj, key, col, ref Text);
									break;
								case "DisabledBorder":
									Read(obj, key, col, ref DisabledBorder);
									break;
								case "DisabledBkgnd":
									Read(obj, key, col, ref DisabledBkgnd);
									break;
								case "DisabledText":
									Read(obj, key, col, ref DisabledText);
									break;
								case "FocusedBorder":
									Read(obj, key, col, ref FocusedBorder);
									break;
								case "FocusedBkgnd":
									Read(obj, key, col, ref FocusedBkgnd);
									break;
								case "FocusedText":
									Read(obj, key, col, ref FocusedText);
									break;
								case "PressedBkgnd":
									Read(obj, key, col, ref PressedBkgnd);
									break;
								case "PressedBorder":
									Read(obj, key, col, ref PressedBorder);
									break;
								case "PressedText":
									Read(obj, key, col, ref PressedText);
									break;
								case "SelectedBkgnd":
									Read(obj, key, col, ref SelectedBkgnd);
									break;
								case "SelectedText":
									Read(obj, key, col, ref SelectedText);
									break;
							}
						}
						else if (reader.Name == "RollerStyle")
							Roller.ReadXml(reader);
						break;
					case XmlNodeType.EndElement:
						return;
				}
			}
		}

		internal void Write(UIWriter writer, string name, Color col)
		{
			writer.WriteStartElement("Color");
			writer.WriteAttributeString("Name", name);
			// ToArgb is a signed int that X prints as its 32-bit pattern without leading zeros:
			// opaque red gives #FFFF0000, Color.Transparent gives #FFFFFF.
			writer.WriteAttributeString("Value", String.Format("#{0:X}", col.ToArgb()));
			writer.WriteEndElement();
		}
		internal void Read(XmlObjects obj, string name, Color value, ref Color color)
		{
			color = value;
			obj[name] = value;
		}
		public Color GetColor(int alpha)
		{
			return GetColor(alpha, Control);
		}
		/// <summary>
		/// Adds alpha to each of R, G and B and clamps to 0 to 255; the result is opaque whatever
		/// the base alpha. Example: (200,100,10) with 80 gives (255,180,90).
		/// </summary>
		internal static Color GetColor(int alpha, Color BaseColor)
		{
			int color1 = BaseColor.R + alpha;
			int color2 = BaseColor.G + alpha;
			int color3 = BaseColor.B + alpha;
			if (color1 < 0)
				color1 = 0;
			else if (color1 > 255)
				color1 = 255;
			if (color2 < 0)
				color2 = 0;
			else if (color2 > 255)
				color2 = 255;
			if (color3 < 0)
				color3 = 0;
			else if (color3 > 255)
				color3 = 255;
			return Color.FromArgb(color1, color2, color3);
		}
	}
}
