/*
 * Holds the theme's color set and applies it to element appearances. The parameterless constructor
 * starts from system colors. The two-color constructor then derives a colorized palette from one
 * base color by shifting brightness, and applies a selection color through HighlightColorMask.
 * SetBkgndObjects must run after the colors change, because it turns them into the stored
 * background values (plain colors or vertical gradients) that the button appearance uses. Every
 * public Color property can be saved to XML and read back by reflection, using the property name
 * as the key.
 */
using System;
using System.Drawing;
using System.Xml;
using System.Reflection;

using Renvaren.Drawing;

namespace Renvaren.UIElements.Themes
{
	internal class Colors : IUISerializable
	{ 
		public Color Window { get; protected set; }
		public Color WindowText { get; protected set; }
		public Color Popup { get; protected set; }
		public Color Control { get; protected set; }
		public Color ControlDark { get; protected set; }
		public Color ControlDarkDark { get; protected set; }
		public Color ControlLight { get; protected set; }
		public Color ControlLightLight { get; protected set; }
		public Color ButtonFace { get; protected set; }
		public Color EditableControl { get; protected set; }
		public Color EditableText { get; protected set; }

		public Color Border { get; protected set; }
		public Color Text { get; protected set; }

		public Color DisabledBkgnd { get; protected set; }
		public Color DisabledBorder { get; protected set; }
		public Color DisabledText { get; protected set; }

		public Color FocusedBkgnd { get; protected set; }
		public Color FocusedBorder { get; protected set; }
		public Color FocusedText { get; protected set; }

		public Color PressedBkgnd { get; protected set; }
		public Color PressedBorder { get; protected set; }
		public Color PressedText { get; protected set; }

		public Color Highlight { get; protected set; }
		public Color HighlightText { get; protected set; }

		/// <summary>
		/// The base constructor runs first and fills in system defaults, so any color missing from
		/// the XML keeps its system value.
		/// </summary>
		public Colors( UIReader reader ) : this()
		{
			ReadXml( reader );
		}

		public Colors()
		{
			// Overrides the field initializer of 1 because field initializers run before this
			// body, so focused borders become twice the normal border thickness.
			m_focusedBorderMultiplier = 2;
			
			Control = SystemColors.Control;
			ControlDark = SystemColors.ControlDark;
			ControlDarkDark = SystemColors.ControlDarkDark;
			ControlLight = SystemColors.ControlLight;
			ControlLightLight = SystemColors.ControlLightLight;
			ButtonFace = SystemColors.Control;
			EditableControl = SystemColors.Window;;
			EditableText = SystemColors.ControlText;

			Window = SystemColors.Window;
			// Popup is the control color brightened by 40 on every channel and clamped to 255.
			Popup = GetColor(40, Control);
			Border = SystemColors.WindowFrame;
			Text = SystemColors.ControlText;
			WindowText = SystemColors.WindowText;

			DisabledBorder = SystemColors.InactiveBorder;
			DisabledText = SystemColors.GrayText;

			FocusedBorder = SystemColors.Highlight;

			PressedBkgnd = SystemColors.WindowText;
			PressedBorder = Color.Transparent;
			PressedText = SystemColors.Window;

			DisabledBkgnd = Color.Transparent;
			FocusedBkgnd = Color.Transparent;
			FocusedText = Color.Transparent;

			Highlight = SystemColors.Highlight;
			HighlightText = SystemColors.HighlightText;

			// A popup that would be pure white is replaced by light gray.
			if (Popup == Color.White)
				Popup = Color.FromArgb(220, 220, 220);

			// Backgrounds are built here from the system colors; the two-color constructor
			// rebuilds them after changing Style and the colors.
			SetBkgndObjects();
		}

		public Colors( Color baseColor, Color selectionColor ) : this()
		{
			// A fully transparent base color leaves the system palette unchanged; only the
			// selection color may still be applied.
			if (baseColor.A != 0)
			{
				// Very dark or very light bases are moved 48 toward the middle. Example: base
				// (30,30,30) has average 30, which is below 40, so it becomes (78,78,78) and the
				// average becomes 78.
				int avg = (baseColor.R + baseColor.G + baseColor.B) / 3;
				if ( avg < 40 )
				{
					baseColor = GetColor(48, baseColor);
					avg += 48;
				}
				else if (avg > 210)
				{
					baseColor = GetColor(-48, baseColor);
					avg -= 48;
				}

				Style = AppearanceStyle.Colorized;
				Control = baseColor;
				// Darkened by 128 with clamping; for a (78,78,78) base every channel would go
				// negative, so the result is clamped to black.
				Border = GetColor(-128, baseColor);

				// Text contrasts with the base. For the (78,78,78) example the average of 78 is
				// not above 128, so the text is brightened by 128 to (206,206,206).
				Text = avg > 128 ? GetColor(-128, baseColor) : GetColor(128, baseColor);

				Window = Color.White;
				WindowText = Border;

				DisabledText = Color.DarkGray;
				DisabledBorder = Color.Transparent;

				FocusedBkgnd = GetColor(-37, baseColor);
				FocusedBorder = FocusedBkgnd;;
				PressedBkgnd = FocusedBkgnd;
				PressedBorder = Color.Transparent;

				Highlight = GetColor(-64, baseColor);
				HighlightText = GetColor(128, baseColor);
			}

			// A transparent selection color keeps the highlight colors already chosen above.
			if (selectionColor.A != 0)
				HighlightColorMask = selectionColor;

			// Must run after Style is set to Colorized, so the control background becomes a
			// gradient.
			SetBkgndObjects();
		}

		public Color HighlightColorMask
		{
			get { return Highlight;  }
			// Setting the mask also sets the focused and pressed borders. Highlight text is the
			// system highlight text for the system highlight; otherwise it is picked by average
			// brightness. Example: (0,120,215) averages 111, below 128, so the text is white.
			set
			{
				FocusedBorder = value;
				PressedBorder = value;
				Highlight = value;
				if ( value == SystemColors.Highlight)
				{
					HighlightText = SystemColors.HighlightText;
				}
				else
				{
					int avg = (value.R + value.G + value.B) / 3;
					HighlightText = avg < 128 ? Color.White : Color.Black;
				}
			}
		}

		private int m_focusedBorderMultiplier = 1;
		/// <summary>
		/// A public field, not a property, so WriteXml and ReadXml do not store it.
		/// </summary>
		public AppearanceStyle Style = AppearanceStyle.Default;

		internal void DefaultWindowAppearance(UIElementAppearance a, int border, bool bFocusable)
		{
			// The thickness flag is computed before Set and compares the requested border with the
			// brush's current thickness, so a change notification is raised only when the
			// thickness actually differs.
			BrushProperty prop = BrushProperty.General | (border != a.m_brush.BorderThickness? BrushProperty.BorderThickness : 0);
			a.Set(Window, Border, WindowText, border);

			UIAppearance.Set(ref a.Disabled, Color.Transparent, DisabledBorder, DisabledText, -1);
			if ( bFocusable )
				UIAppearance.Set(ref a.Focused, Color.Transparent, FocusedBorder, Color.Transparent, border * m_focusedBorderMultiplier);

			a.m_maxAvailableBorder = -1;
			a.m_brush.OnPropertyChanged( prop );
		}

		internal void DefaultEditableAppearance(UIElementAppearance a)
		{
			BrushProperty prop = BrushProperty.General | (a.m_brush.BorderThickness != 1? BrushProperty.BorderThickness : 0);
			a.Set(EditableControl, Border, EditableText, 1);

			UIAppearance.Set(ref a.Disabled, Color.Transparent, DisabledBorder, DisabledText, -1);
			UIAppearance.Set(ref a.Focused, Color.Transparent, FocusedBorder, Color.Transparent, m_focusedBorderMultiplier);

			a.m_maxAvailableBorder = -1;
			a.m_brush.OnPropertyChanged( prop );
		}

		internal void DefaultControlAppearance(UIElementAppearance a, int border, bool bFocusable)
		{
			BrushProperty prop = BrushProperty.General | (border != a.m_brush.BorderThickness ? BrushProperty.BorderThickness : 0);
			a.Set(Control, Border, Text, border);

			UIAppearance.Set(ref a.Disabled, DisabledBkgnd, DisabledBorder, DisabledText, border);
			if ( bFocusable)
				UIAppearance.Set(ref a.Focused, Color.Transparent, FocusedBorder, Color.Transparent, border * m_focusedBorderMultiplier);

			a.m_maxAvailableBorder = -1;
			a.m_brush.OnPropertyChanged(prop);
		}

		internal void DefaultButtonAppearance(UIElementAppearance a, int border)
		{
			BrushProperty prop = BrushProperty.General | (border != a.m_brush.BorderThickness? BrushProperty.BorderThickness : 0);
			a.Set(m_buttonBkgnd, Border, Text, border);

			UIAppearance.Set(ref a.Disabled, DisabledBkgnd, DisabledBorder, DisabledText, border);
			UIAppearance.Set(ref a.Focused, Color.Transparent, FocusedBorder, Color.Transparent, border * m_focusedBorderMultiplier);
			// The pressed state uses the stored pressed background, which is a gradient only when
			// SetBkgndObjects built one.
			UIAppearance.Set(ref a.Pressed, m_pressedBkgnd, PressedBorder, PressedText, -1);

			a.m_maxAvailableBorder = -1;
			a.m_brush.OnPropertyChanged(prop);
		}

		internal void DefaultCheckBoxAppearance(UIElementAppearance a)
		{
			// The border color is saved before Set so that a notification is raised only when Set
			// changed it.
			Color brushColor = a.m_brush.BorderColor;
			a.Set(Color.Transparent, Border, WindowText, 0);

			UIAppearance.Set(ref a.Disabled, Color.Transparent, DisabledBorder, DisabledText, 0);
			UIAppearance.Set(ref a.Focused, Color.Transparent, FocusedBorder, Color.Transparent, m_focusedBorderMultiplier);

			a.m_maxAvailableBorder = -1;

			if (brushColor != a.m_brush.BorderColor)
				a.m_brush.OnPropertyChanged(BrushProperty.BorderColor);
		}

		/// <summary>
		/// A shared instance built from system colors at type initialization.
		/// </summary>
		public static readonly Colors Default = new Colors();

		#region IUISerializable
		/// <summary>
		/// Despite the parameter name, the value is a brightness offset added to each of red, green
		/// and blue and clamped to 0–255; the result is always opaque. Example: (250,100,10) with
		/// 20 gives (255,120,30).
		/// </summary>
		internal static Color GetColor( int alpha, Color BaseColor )
		{
			int red = (int) BaseColor.R + alpha;
			int green = (int) BaseColor.G + alpha;
			int blue = (int) BaseColor.B + alpha;

			if (red < 0)
				red = 0;
			else if ( red > 255 )
				red = 255;
			if (green < 0)
				green = 0;
			else if (green > 255)
				green = 255;
			if (blue < 0)
				blue = 0;
			else if (blue > 255)
				blue = 255;

			return Color.FromArgb( red, green, blue );
		}

		internal Color GetColor( int alphaShift )
		{
			return GetColor( alphaShift, Control );
		}

		internal GradientColor CreateGradient( Color c )
		{
			// A vertical gradient that starts at the color and ends at that color darkened by
			// m_gradientShift.
			return new GradientColor( c, Color.Transparent, Color.Transparent, GetColor( -m_gradientShift, c ), FillDirection.Vertical );
		}

		internal GradientColor CreateGradient( Color baseColor, int alphaShift )
		{
			// A vertical gradient that runs from the base darkened by the shift to the base
			// brightened by the same shift.
			return new GradientColor( GetColor( -alphaShift, baseColor ), Color.Transparent, Color.Transparent, GetColor( alphaShift, baseColor ), FillDirection.Vertical );;
		}

		private void SetBkgndObjects()
		{
			m_controlBkgnd = Control;
			m_buttonBkgnd = ButtonFace;
			m_pressedBkgnd = PressedBkgnd;

			// The colorized style gives controls a vertical gradient from the control color +37 to
			// −37; plain styles keep the flat colors copied above.
			if (Style == AppearanceStyle.Colorized)
			{
				m_controlBkgnd = new GradientColor(GetColor(37), GetColor(-37), FillDirection.Vertical);
				// m_gradientShift is 0 in this class and nothing here changes it, so the button
				// and pressed gradients are built only when it has been given another value.
				if ( m_gradientShift != 0 )
				{
					m_buttonBkgnd = new GradientColor(GetColor(37), GetColor(-37), FillDirection.Vertical);
					GradientColor gc = m_buttonBkgnd as GradientColor;
					// The pressed gradient reverses the button gradient's start and end, so a
					// pressed button looks inverted.
					m_pressedBkgnd = new GradientColor(gc.EndColor, gc.StartColor, FillDirection.Vertical);
				}
			}
		}

		protected int m_gradientShift = 0;
		private object m_controlBkgnd;
		private object m_buttonBkgnd;
		private object m_pressedBkgnd;

		public void WriteXml( UIWriter writer, string name )
		{
			writer.WriteStartElement( name );
			// Every public property of type Color is written, including HighlightColorMask.
			PropertyInfo[] props = this.GetType().GetProperties();
			foreach (PropertyInfo pi in props )
			{
				if (pi.PropertyType != typeof(Color))
					continue;
				
				MethodInfo getMethod = pi.GetGetMethod();
				if( getMethod == null )
					continue;

				object[] indexes = null;
				object val = pi.GetValue(this, indexes);
				if ( val != null )
				{
					string valueName = getMethod.Name;
					// The first four characters, the accessor prefix, are removed from the getter
					// name, leaving the property name that ReadXml looks up.
					valueName = valueName.Substring(4);
					
					writer.WriteStartElement( "Color" );
					writer.WriteAttributeString( "Name", valueName );
					writer.WriteAttributeString( "Value", TypeConverterEx.ColorToString( (Color)val ) );
					writer.WriteEndElement();
				}
			}
			writer.WriteEndElement();
		}

		public void ReadXml( UIReader reader )
		{
			object ro = reader.StockObjects;
			Type ct = this.GetType();
			
			// Reading stops at the first end element, which is expected to close the element that
			// WriteXml opened.
			while (reader.Read())
			{
				if (reader.NodeType == XmlNodeType.Element)
				{
					if( reader.Name == "Color" )
					{
						object colorObj = reader[ "Value" ];
						// Entries whose value does not convert to a color are skipped.
						colorObj = TypeConverterEx.ToColor( colorObj );
						if ( colorObj != null)
						{
							PropertyInfo pi = ct.GetProperty( reader[ "Name"] );
							// HighlightColorMask is skipped because its setter would overwrite
							// FocusedBorder, PressedBorder and HighlightText, which are restored
							// individually from their own entries.
							if (pi != null && pi.Name != "HighlightColorMask")
							{
								object[] indexes = null;
								pi.SetValue(this, colorObj, indexes );
							}
						}
					}
				}
				else if (reader.NodeType == XmlNodeType.EndElement)
				{
					break;
				}
			}
			// Backgrounds are rebuilt from the colors just loaded, so the stored gradients match
			// them.
			SetBkgndObjects();
		}
		#endregion
	}
}
