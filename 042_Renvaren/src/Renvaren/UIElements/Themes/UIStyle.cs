/*
 * Describes an element's look as a list of named style values, plus layout fields and a per-state
 * appearance holding backgrounds and text for normal, pressed, disabled and focused.
 * UIBaseAppearance decodes known names lazily into that appearance and those fields.
 * SetUnknownProperties applies the remaining names to components through theme styled properties
 * and property descriptors. ApplyStyle applies the parent chain first, so this style's values land
 * last. ReadXml and WriteXml convert a style to and from XML, and ElementToStyle and
 * StyleToElement move layout and appearance between a style and an element.
 */
using System;
using System.Collections.Generic;
using System.Xml;
using System.Drawing;
using System.ComponentModel;
using System.Diagnostics.CodeAnalysis;
using Renvaren.Drawing;

using StyleValue = Renvaren.UIElements.Themes.UIBaseStyle.StyleValue;

namespace Renvaren.UIElements.Themes
{
	#region UIStyle
	public class UIStyle : StyleValues
	{
		/// <summary>
		/// Built with no theme, so it takes UIThemeManager.CurrentTheme as it is when the class is
		/// initialized.
		/// </summary>
		public static readonly UIStyle Empty = new UIStyle((UITheme)null);
		/// <summary>
		/// Cache of property descriptors keyed by component type and shared by every style
		/// instance.
		/// </summary>
		private static Dictionary<Type, PropertyDescriptorCollection> m_typeProperties = new Dictionary<Type, PropertyDescriptorCollection>();
		protected UIStyle m_parent;

		public UIStyle(UITheme theme)
		{
			m_parent = null;
			m_theme = theme == null ? UIThemeManager.CurrentTheme : theme;
		}

		public UIStyle(UIStyle parent)
		{
			m_parent = parent;
			m_theme = (parent == null || parent.m_theme == null) ? UIThemeManager.CurrentTheme : parent.m_theme;
		}

		private UITheme m_theme;
        /// <summary>
        /// Theme that this style bellongs to.
        /// </summary>
		public UITheme Theme { get { return m_theme; } }
		internal Colors DefaultColors { get { return m_theme.m_colors; } }
		internal Fonts DefaultFonts { get { return m_theme.m_fonts; } }

        /// <summary>
        /// Parent style of this style.
        /// </summary>
		public UIStyle Parent { get { return m_parent; } }

		/// <summary>
		/// Created lazily by UIBaseAppearance, ApplyStyle or ElementToStyle. ElementToStyle and
		/// StyleToElement can share it with elements.
		/// </summary>
		private UIElementAppearance m_baseAppearance;

		internal short m_roundedCornerRadius;
		internal Thickness m_padding = Thickness.Empty;
		internal Size Size = Size.Empty;
		internal Alignment m_textAlignment = Alignment.TopLeft;
		internal RoundedCornerStyles m_roundedCornerStyles = RoundedCornerStyles.All;

		/// <summary>
		/// Disposes this style's own appearance and clones the source's, so the two styles never
		/// share one. A source that is not a UIStyle only gets the base copy.
		/// </summary>
		internal override void Copy(StyleValues src)
		{
			base.Copy(src);
			if (src is UIStyle)
			{
				UIStyle s = (UIStyle)src;
				if (m_baseAppearance!=null)
				{
					m_baseAppearance.Dispose();
					m_baseAppearance = null;
				}
				m_padding = s.m_padding;
				Size = s.Size;
				m_textAlignment = s.m_textAlignment;
				m_roundedCornerStyles = s.m_roundedCornerStyles;
				m_roundedCornerRadius = s.m_roundedCornerRadius;
				if (s.m_baseAppearance != null)
					m_baseAppearance = s.m_baseAppearance.Clone();
			}
		}

		#region public add

        /// <summary>
        /// Add a style for an element.
        /// </summary>
        /// <param name="propertyName">Name of the style.</param>
        /// <returns>Style created and added to this style.</returns>
		public UIStyle AddElementStyle(Type propertyName)
		{
			// Appended under the type's full name with no duplicate check. The child shares this
			// theme but has no parent, so applying it does not apply this style first.
			UIStyle us = new UIStyle(m_theme);
			m_styleValues.Add(new StyleValue(propertyName.ToString(), us));
			return us;
		}

        /// <summary>
        /// Add a style for a property with custom name.
        /// </summary>
        /// <param name="propertyName">Style property name</param>
        /// <returns>Style that was created.</returns>
        public UIStyle AddElementStyle(string propertyName)
        {
            UIStyle us = new UIStyle(m_theme);
            m_styleValues.Add(new StyleValue(propertyName, us));
            return us;
        }

        /// <summary>
        /// A new UIStyle is built on every call and passed to Set. The result is cast, so an entry
        /// of another type under this name throws InvalidCastException.
        /// </summary>
        public UIStyle GetOrCreateElementStyle(string propertyName)
        {
            return (UIStyle)Set(propertyName, new UIStyle(m_theme));
        }

        /// <summary>
        /// Add a style for a brush.
        /// </summary>
		public UIBrushStyle AddBrushStyle(string propertyName)
		{
			// Under a state background name this is decoded by UIBaseAppearance. Under any other
			// name it stays unknown and is handled by SetUnknownProperties.
			UIBrushStyle ubs = new UIBrushStyle();
			m_styleValues.Add(new StyleValue(propertyName, ubs));
			return ubs;
		}

		public UIBrushStyle GetBrushStyle(string propertyName)
		{
			object o = Get(propertyName);
			return o is UIBrushStyle ? (UIBrushStyle)o : null;
		}

		public UITextStyle AddTextStyle(string propertyName)
		{
			UITextStyle uts = new UITextStyle();
			m_styleValues.Add(new StyleValue(propertyName, uts));
			return uts;
		}

		public UITextStyle GetTextStyle(string propertyName)
		{
			return (UITextStyle)Set(propertyName, new UITextStyle());
		}
		#endregion

		#region Apply style
		public void ApplyStyle(object component)
		{
			if (component == null)
				return;

			// Starts unresolved. SetUnknownProperties fills it at most once, and it is then reused
			// by every style in the parent chain.
			PropertyDescriptorCollection pdc = null;
			ApplyStyle(component, ref pdc);
		}
		protected void ApplyStyle(object component, ref PropertyDescriptorCollection pdc)
		{
			UIRectangle c = component as UIRectangle;
			// Parents go first, so this style's values, applied afterwards, override theirs.
			if (m_parent != null)
				m_parent.ApplyStyle(component, ref pdc);

			if (c != null)
			{
				// Set for the whole branch and cleared at its end.
				c.StyleApplying = true;

				// On first use the style takes its defaults from this element. The element gets a
				// fresh appearance, and its padding, corner styles, radius and text alignment are
				// copied into the style.
				if (m_baseAppearance == null)
				{
					m_baseAppearance = new UIElementAppearance(this);
					c.SetDefaultAppearance(m_baseAppearance, this);
					
					// Any stored value marks the style for the reflection pass; an empty list
					// clears the mark.
					if (m_styleValues.Count > 0)
						m_flags |= InternalStyleFlags.UnknownProperties;
					else
						m_flags &= ~InternalStyleFlags.UnknownProperties;
					
					m_padding = c.Padding;
					m_roundedCornerStyles = c.RoundedCornerStyles;
					m_roundedCornerRadius = c.m_roundedCornerRadius;
					
					if (c is UIControl)
						m_textAlignment = ((UIControl)c).TextAlignment;
				}

				// Any appearance style other than Default or Unspecified is reset to Default
				// before OnApplyStyle runs.
				if (m_baseAppearance.AppearanceStyle != AppearanceStyle.Default && m_baseAppearance.AppearanceStyle != AppearanceStyle.Unspecified)
					m_baseAppearance.AppearanceStyle = AppearanceStyle.Default;

				c.OnApplyStyle(this);

			// Runs after OnApplyStyle, so reflected values override what it set.
			if ((m_flags & InternalStyleFlags.UnknownProperties) != 0)
					SetUnknownProperties(component, ref pdc);
				
				c.StyleApplying = false;
			}
			else
			{
				// Other components only receive a copy of m_themeObject, skipped when it is null
				// or is the component itself.
				IThemeable ie = component as IThemeable;
				IThemeable t = ie;
				if (ie != null)
				{
					if (m_themeObject != null && m_themeObject != t)
						t.Copy(m_themeObject);
				}
			}
		}
		#endregion
		#region Element To Style
		internal void ElementToStyle(UIElement element)
		{
			// The element becomes the source: stored values are dropped and layout fields are read
			// from it.
			if (m_styleValues.Count > 0) 
				m_styleValues.Clear();

			if (m_baseAppearance == null)
				m_baseAppearance = new UIElementAppearance(this);

			m_padding = element.Padding;
			m_roundedCornerStyles = element.RoundedCornerStyles;
			m_roundedCornerRadius = (short)element.RoundedCornerRadius;

			// A cloned appearance is moved into the style's appearance and the element's own is
			// disposed. The element then points at the style's object, so changes through either
			// affect both.
			if (element.IsAppearanceCloned)
			{
				m_baseAppearance.Move(element.m_baseAppearance);
				element.DisposeAppearance();
				element.m_baseAppearance = m_baseAppearance;
			}

			if (element is UIControl) m_textAlignment = ((UIControl)element).TextAlignment;
		}

		internal void StyleToElement(UIElement element)
		{
			element.ResetActualDrawObjects(Renvaren.UIElements.Internals.DrawObjects.Flags.DrawChanged);

			element.Padding = m_padding;
			element.RoundedCornerStyles = m_roundedCornerStyles;
			element.m_roundedCornerRadius = m_roundedCornerRadius;
			if (element is UIControl)
				((UIControl)element).m_textAlignment = m_textAlignment;

			// The element's appearance is disposed and replaced by this style's shared one, which
			// is null if none was ever created.
			element.DisposeAppearance();
			element.m_baseAppearance = m_baseAppearance;
		}

        internal void ResetScaleFlags()
        {
            // Clears the Scaled flag on the normal brush and on the pressed, disabled and focused
            // brushes; missing appearances or brushes are skipped.
            if (m_baseAppearance != null)
            {
                if (m_baseAppearance.m_brush != null)
                {
                    m_baseAppearance.m_brush.m_flags &= ~BrushFlags.Scaled;
                }
                if (m_baseAppearance.Focused != null && m_baseAppearance.Focused.m_brush != null)
                {
                    m_baseAppearance.Focused.m_brush.m_flags &= ~BrushFlags.Scaled;
                }
                if (m_baseAppearance.Disabled != null && m_baseAppearance.Disabled.m_brush != null)
                {
                    m_baseAppearance.Disabled.m_brush.m_flags &= ~BrushFlags.Scaled;
                }
                if (m_baseAppearance.Pressed != null && m_baseAppearance.Pressed.m_brush != null)
                {
                    m_baseAppearance.Pressed.m_brush.m_flags &= ~BrushFlags.Scaled;
                }
            }

        }
		#endregion

		#region Get property
		public override object Get(string propertyName)
		{
			// Stored entries are checked first. An entry added as NormalBackground therefore
			// returns its UIBrushStyle, not the appearance brush.
			for(int i = 0; i < m_styleValues.Count; ++i)
			{
				StyleValue s = m_styleValues[i];
				if (string.Compare(propertyName, s.Name) == 0)
					return s.Value;
			}

			if (m_baseAppearance == null)
				m_baseAppearance = UIBaseAppearance;

			// A state name returns that state's brush or text, or null when the state has no
			// appearance; any other name returns null.
			for (ElementState e = ElementState.Normal; e <= ElementState.Focused; ++e)
			{
				if (string.Compare(bkgndNames[(int)e], propertyName) == 0)
				{
					UIAppearance a = m_baseAppearance.Appearance(e);
					return a == null ? null : a.m_brush;
				}
				if (string.Compare(txtNames[(int)e], propertyName) == 0)
				{
					UIAppearance a = m_baseAppearance.Appearance(e);
					return a == null ? null : a.m_text;
				}
			}
		
			return null;
		}

		/// <summary>
		/// Indexed by (int)ElementState in loops from Normal to Focused, so their order must match
		/// that enum.
		/// </summary>
		internal static string[] bkgndNames = {"NormalBackground", "PressedBackground", "DisabledBackground", "FocusedBackground"};
		internal static string[] txtNames = {"NormalText", "PressedText", "DisabledText", "FocusedText"};
		#endregion

		#region Helpers
		internal UIElementAppearance UIBaseAppearance
		{
			get
			{
				if (m_baseAppearance == null)
					m_baseAppearance = new UIElementAppearance(this);
				
				// Only entries from m_lastDecodedIndex on are examined, then the index moves to
				// the list end, so each entry is decoded once.
				if (m_lastDecodedIndex < m_styleValues.Count)
				{
					for (int i = m_lastDecodedIndex; i < m_styleValues.Count; ++i)
					{
						StyleValue s = m_styleValues[i];
						if (!s.KnownProperty)
						{
							// A brush or text style counts as known only under a state name; under
							// any other name it stays unknown.
							if (s.Value is UIBrushStyle)
							{
								UIBrushStyle b = (UIBrushStyle)s.Value;
								for (ElementState e = ElementState.Normal; e <= ElementState.Focused; ++e)
								{
									if (s.Name == bkgndNames[(int)e])
									{
										m_baseAppearance.SetBackground(e, b.Brush);
										s.KnownProperty = true;
										break;
									}
								}
							}
							else if (s.Value is UITextStyle)
							{
								UITextStyle t = (UITextStyle)s.Value;
								for (ElementState e = ElementState.Normal; e <= ElementState.Focused; ++e)
								{
									if (s.Name == txtNames[(int)e])
									{
										m_baseAppearance.SetText(e, t.Text);
										s.KnownProperty = true;
										break;
									}
								}
							}
							else if (string.Compare(s.Name, "AppearanceStyle") == 0)
							{
								m_baseAppearance.AppearanceStyle = (AppearanceStyle)s.Value;
								s.KnownProperty = true;
							}
							else if (string.Compare(s.Name, "RoundedCornerRadius") == 0)
							{
								// The value must be a boxed int. An int 8 unboxes and narrows to
								// short 8, while a boxed short throws InvalidCastException.
								m_roundedCornerRadius = (short)(int)s.Value;
								s.KnownProperty = true;
							}
							else if (string.Compare(s.Name, "RoundedCornerStyles") == 0)
							{
								m_roundedCornerStyles = (RoundedCornerStyles)s.Value;
								s.KnownProperty = true;
							}
							else if (string.Compare(s.Name, "Padding") == 0)
							{
								m_padding = (Thickness)s.Value;
								s.KnownProperty = true;
							}
							else if (string.Compare(s.Name, "Size") == 0)
							{
								Size = (Size)s.Value;
								s.KnownProperty = true;
							}
							else if (string.Compare(s.Name, "TextAlignment") == 0)
							{
								m_textAlignment = (Alignment)s.Value;
								s.KnownProperty = true;
							}
						}
						if (!s.KnownProperty) //for unknown properties need reflection
							m_flags |= InternalStyleFlags.UnknownProperties;
					}
					m_lastDecodedIndex = m_styleValues.Count;
				}
				return m_baseAppearance;
			}
		}

		private bool IsModified
		{
			get
			{
				// Any appearance or stored value counts as modified. Otherwise the style is
				// unmodified only when padding, alignment, corner styles and radius all hold their
				// defaults.
				if (m_baseAppearance != null || m_styleValues.Count > 0) return true;

				if (m_padding == Thickness.Empty && 
					m_textAlignment == Alignment.TopLeft &&
					m_roundedCornerStyles == RoundedCornerStyles.All && 
					m_roundedCornerRadius <= 0) 
						return false;
				return true;
			}
		}
		#endregion

		#region Xml Reader
		public override void ReadXml(UIReader reader)
		{
			// Read first, since IsEmptyElement reports false once the reader sits on an attribute.
			bool empty = reader.IsEmptyElement;
			// UseDefine
			string define = reader.GetAttribute("UseDefine");
			// The define is copied first, so the attributes and children read below override it.
			if (define != null)
			{
				object o = reader.GetStackObject(define);
				if (o is UIStyle)
					Copy(o as UIStyle);
			}

			UIElementAppearance a = UIBaseAppearance;

			// Attributes are scanned only when there are at least two; unlisted names are ignored.
			if (reader.AttributeCount > 1) // if it has any more attributes
			{
				while (reader.MoveToNextAttribute())
				{
					switch(reader.Name)
					{
						case "Name": continue;						
						case "UseDefine": continue;
						case "DefaultWidth": Size.Width = Convert.ToInt32(reader.Value); continue;
						case "DefaultHeight": Size.Height = Convert.ToInt32(reader.Value); continue;
						case "Padding": m_padding.FromShortString(reader.Value); continue;
						case "TextAlignment": m_textAlignment = (Alignment)Enum.Parse(typeof(Alignment), reader.Value); continue;
						case "RoundedCornerStyles": m_roundedCornerStyles = (RoundedCornerStyles)Enum.Parse(typeof(RoundedCornerStyles), reader.Value); continue;
						case "RoundedCornerRadius": m_roundedCornerRadius = (short)Convert.ToInt32(reader.Value); continue;
						case "NormalBackground": a.SetNotNull(reader.ToUIBrush(reader.Value)); continue;
						case "PressedBackground": UIAppearance.SetNotNull(ref a.Pressed, reader.ToUIBrush(reader.Value)); continue;
						case "DisabledBackground": UIAppearance.SetNotNull(ref a.Disabled, reader.ToUIBrush(reader.Value)); continue;
						case "FocusedBackground": UIAppearance.SetNotNull(ref a.Focused, reader.ToUIBrush(reader.Value)); continue;
						case "NormalText": a.SetNotNull(reader.ToUIText(reader.Value)); continue;
						case "PressedText": UIAppearance.SetNotNull(ref a.Pressed, reader.ToUIText(reader.Value)); continue;
						case "DisabledText": UIAppearance.SetNotNull(ref a.Disabled, reader.ToUIText(reader.Value)); continue;
						case "FocusedText": UIAppearance.SetNotNull(ref a.Focused, reader.ToUIText(reader.Value)); continue;
					}
				}
			}
			
			if (!empty)
			{
				// Children are read until an end element at or above this depth.
				int startDepth = reader.Depth;
				while(reader.Read())
				{
					XmlNodeType t = reader.NodeType;
					if (t == XmlNodeType.Element)
					{
						string n = reader.Name;
						string name = reader["Name"];
						// Brush and Text children named after a state go into the appearance.
						// Others become stored style entries for the reflection pass.
						if(n == "Brush")
						{
							UIBrush brush = null;
							for (ElementState e = ElementState.Normal; e <= ElementState.Focused; ++e)
							{
								if (name == bkgndNames[(int)e])
								{
									brush = new UIBrush();
									a.SetBackground(e, brush);
									brush.ReadXml(reader);
									break;
								}
							}
							if (brush == null)
							{
								UIBrushStyle bs = AddBrushStyle(name);
								bs.Brush.ReadXml(reader);
							}
						}
						else if(n == "Text")
						{
							UIText text = null;
							for (ElementState e = ElementState.Normal; e <= ElementState.Focused; ++e)
							{
								if (name == txtNames[(int)e])
								{
									text = new UIText();
									text.ReadXml(reader);
									a.SetText(e, text);
									break;
								}
							}
							if (text == null)
							{
								UITextStyle ts = AddTextStyle(name);
								ts.Text.ReadXml(reader);
							}
						}
						else if (n == "Element")
						{
							// Nested elements become child styles, read recursively from the same
							// reader.
							UIStyle us = AddElementStyle(name);
							us.ReadXml(reader);
						}
						else if (n == "Property")
						{
							string propName;
							object propValue = reader.ReadPropertyElement(out propName);
                            m_styleValues.Add(new StyleValue(propName, propValue));
						}
					}
					else if (t == XmlNodeType.EndElement && reader.Depth <= startDepth)
						break;
				}
			} // finished reading
		}

		//Writer methods

		public override void WriteXml(UIWriter writer, string name)
		{
			if (!IsModified) 
				return;
			//create appearance if it does not exist
			m_baseAppearance = UIBaseAppearance;
			
			// Names with the element or chart namespace prefix are written as Element or Chart,
			// shortened by Substring. Any other name is written unchanged under Element.
			if (name.StartsWith("Renvaren.UIElements."))
			{
				writer.WriteStartElement("Element");
				writer.WriteAttributeString("Name", name.Substring(17));
			}
			else if (name.StartsWith("Renvaren.UICharts."))
			{
				writer.WriteStartElement("Chart");
				writer.WriteAttributeString("Name", name.Substring(15));
			}
			else
			{
				writer.WriteStartElement("Element");
				writer.WriteAttributeString("Name", name);
			}

			// Each attribute is written only when it differs from its default; padding is unscaled
			// by the writer's DPI factors first.
			if (m_padding != Thickness.Empty)
				writer.WriteAttributeString("Padding", m_padding.ToShortString(writer.X_DPIUnscale, writer.Y_DPIUnscale));
			if (Size.Width > 0)
				writer.WriteAttributeString("DefaultWidth", Size.Width.ToString());
			if (Size.Height > 0)
				writer.WriteAttributeString("DefaultHeight", Size.Height.ToString());
			if (m_textAlignment != Alignment.TopLeft)
				writer.WriteAttributeString("TextAlignment", m_textAlignment.ToString());
			if (m_roundedCornerStyles != RoundedCornerStyles.All)
				writer.WriteAttributeString("RoundedCornerStyles", m_roundedCornerStyles.ToString());
			if (m_roundedCornerRadius > 0)
				writer.WriteAttributeString("RoundedCornerRadius", m_roundedCornerRadius.ToString());

			m_baseAppearance.WriteAll(writer);

			base.WriteXml(writer, null);

			writer.WriteEndElement();
		}
		#endregion


		#region Unknown properties
		private void SetUnknownProperties(object component, ref PropertyDescriptorCollection pdc)
		{
			// The count is read once, so entries added while setting properties are not visited.
			for(int i = 0, count = m_styleValues.Count; i < count; ++i)
			{
				StyleValue s = m_styleValues[i];
				if (s != null && !s.KnownProperty)
				{
					// An exception on one entry is caught and ignored, so the remaining entries
					// are still applied.
					try
					{
						UIStyledProperty p = s.Property;
						// Resolved once per entry by name from the theme, falling back to
						// UITheme.DefaultStyledProperty, then cached on the entry.
						if (p == null)
						{
							s.Property = m_theme.StyledProperties[s.Name] as UIStyledProperty;
							if (s.Property == null)
								s.Property = UITheme.DefaultStyledProperty;
							p = s.Property;
						}
						PropertyDescriptor pd = null;
						if (p.RequirePropertyDescriptor)
						{
							// Fetched only when needed, first from the shared type cache, else
							// from TypeDescriptor and then cached.
							if (pdc == null)
							{
								Type t = component.GetType();
								m_typeProperties.TryGetValue(t, out pdc);
								if (pdc == null)
								{
									pdc = TypeDescriptor.GetProperties(component);
									m_typeProperties.Add(t, pdc);
								}
							}
							pd = pdc.Find(s.Name, false);
						}

						object o = s.Value;
						// A nested style goes through the set handler when there is one. Otherwise
						// it is applied to the property's current value, or to each item when that
						// value is enumerable.
						if (o is UIStyle) // set style or apply to compoenent
						{
							if (p.HasSetHandler)
							{
								p.SetValue(component, o, pd);
							}
							else
							{
								UIStyle subStyle = (UIStyle)o;
								object comp = p.GetValue(component, pd);
								if (comp is System.Collections.IEnumerable)
								{
									System.Collections.IEnumerable comps = (System.Collections.IEnumerable)comp;
									foreach (object obj in comps)
										subStyle.ApplyStyle(obj);
								}
								else
									subStyle.ApplyStyle(comp);
							}
						}
						else if (o is UITheme)
						{
							// The theme is applied to the property's current value, or to each
							// item when it is enumerable.
							UITheme theme = (UITheme)o;
							object comp = p.GetValue(component, pd);
							if (comp is System.Collections.IEnumerable)
							{
								System.Collections.IEnumerable comps = (System.Collections.IEnumerable)comp;
								foreach (object obj in comps)
									theme.ApplyStyle(obj);
							}
							else
								theme.ApplyStyle(comp);
						}
						else if (pd != null && pd.IsReadOnly) // need to deep copy properties that have no setter (Appearance...)
						{
							// Read-only properties keep their object, so brush and text styles are
							// copied into it. When either side is null, or the value is of another
							// type, nothing is set.
							if (o is UIBrushStyle)
							{
								UIBrush dst = pd.GetValue(component) as UIBrush;
								UIBrush src = ((UIBrushStyle)o).Brush;
								if (src != null && dst != null)
									dst.Copy(src);
							}
							else if (o is UITextStyle)
							{
								UIText dst = pd.GetValue(component) as UIText;
								UIText src = ((UITextStyle)o).Text;
								if (src != null && dst != null)
									dst.Copy(src);
							}
						}
						else if (o is UIBrushStyle)
							p.SetValue(component, ((UIBrushStyle)o).Brush, pd);
						else if (o is UITextStyle)
							p.SetValue(component, ((UITextStyle)o).Text, pd);
						else
							p.SetValue(component, o, pd);
					}
					catch (Exception) { } //ignore unknown
				}
			}
		}
		#endregion
	}
	#endregion
}
