/*
 * Stores a style's display settings as a designer-aware Component: format string, colors, font,
 * alignments, image placement and two auto flags. Every setter except Name's stores a new value
 * and raises the internal Changed event only when the value really differs. Format turns a value
 * into text with the stored format string, or plain conversion when none is set. The
 * ShouldSerialize methods skip values at their defaults, but in design mode a localizable style
 * always serializes its alignments and image position.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Drawing.Design;
using Renvaren.Drawing;
using Renvaren.Design;

namespace Renvaren.UIElements.SmartGrid
{
	public class Style: Component 
	{
		/// <summary>
		/// Raised by OnStyleChanged; the copy constructor does not take over its subscribers, so a
		/// clone starts with none.
		/// </summary>
		internal event EventHandler Changed;
		public const string DefaultName = "";
		/// <summary>
		/// Null means no custom format: FormatString then reports "{0}" and Format uses plain
		/// conversion.
		/// </summary>
		private string m_FormatString;
		private string m_Name;
		private ImagePosition m_ImagePosition;
		private Color m_CheckBoxBackColor;
		private Color m_CheckBoxForeColor;
		private Color m_BackColor;
		private Color m_ForeColor;
		private Color m_DisabledColor;
		private Font m_Font;
		private Font m_designTimeFont;
		private AlignmentDefault m_TextAlignment;
		private Color m_TransparentColor;
		private bool m_AutoTransparent;
		private bool m_AutoResize;
		private AlignmentDefault m_ImageAlignment;

		public Style()
		{
			m_FormatString = null;
			m_Name = Style.DefaultName;
			m_ImagePosition = ImagePosition.None;
			m_BackColor = Color.Transparent;
			m_ForeColor = Color.Transparent;
			m_DisabledColor = Color.Transparent;
			m_Font = UIControl.DefaultFont;
			m_designTimeFont = UIControl.DefaultFont;
			m_TextAlignment = AlignmentDefault.Default;
			m_TransparentColor = Color.Transparent;
			m_AutoTransparent = false;
			m_AutoResize = false;
			m_ImageAlignment = AlignmentDefault.Default;

			// Check box colors start as black on white, unlike the other colors, which start
			// Transparent.
			m_CheckBoxForeColor = Color.Black;
			m_CheckBoxBackColor = Color.White;
		}

		/// <summary>
		/// Copies every display setting except the name, which resets to DefaultName. The
		/// design-time font is not copied.
		/// </summary>
		public Style(Style style)
		{
			m_FormatString = style.m_FormatString;
			m_Name = Style.DefaultName;
			m_ImagePosition = style.m_ImagePosition;
			m_BackColor = style.m_BackColor;
			m_ForeColor = style.m_ForeColor;
			m_DisabledColor = style.m_DisabledColor;
			m_Font = style.m_Font;
			m_TextAlignment = style.m_TextAlignment;
			m_TransparentColor = style.m_TransparentColor;
			m_AutoTransparent = style.m_AutoTransparent;
			m_AutoResize = style.m_AutoResize;
			m_ImageAlignment = style.m_ImageAlignment;
			m_CheckBoxForeColor = style.m_CheckBoxForeColor;
			m_CheckBoxBackColor = style.m_CheckBoxBackColor;
		}

		public virtual Style Clone()
		{
			// The clone comes from the copy constructor, so it has DefaultName and no Site of its
			// own.
			return new Style(this);
		}

		protected void OnStyleChanged()
		{
			if (Changed != null)
				Changed(this, EventArgs.Empty);
		}

		// Publish properties --------------------

		public string Name
		{
			get
			{
				// While sited in design mode, the name reported is the site's name, not m_Name.
				if (Site != null && Site.DesignMode)
					return Site.Name;
				else
					return m_Name;
			}
			set
			{
				// Null is stored as DefaultName. Renaming also renames the design-time site but
				// raises no Changed event.
				if (value == null)
					value = Style.DefaultName;
				m_Name = value;
				if (Site != null && Site.DesignMode)
					Site.Name = value;
			}
		}
		
		public string FormatString
		{
			get
			{ return (m_FormatString == null) ? "{0}" : m_FormatString; }
			set
			{
				// Storing "{0}" as null makes the identity format the same as the unset state: the
				// getter returns "{0}" and Format skips String.Format.
				if (value == "{0}")
					value = null;
				if (m_FormatString != value)
				{
					m_FormatString = value;
					OnStyleChanged();
				}
			}
		}

		public ImagePosition ImagePosition
		{
			get
			{ return m_ImagePosition; }
			set
			{
				if (value != m_ImagePosition)
				{
					m_ImagePosition = value;
					OnStyleChanged();
				}
			}
		}

		protected virtual bool ShouldSerializeImagePosition()
		{
			if (Site != null && Site.DesignMode)
			{
				// The designer type is called by name through reflection. Only a boolean true
				// forces serialization; any other result falls back to the default comparison
				// below.
				object isLocalizable = ReflectionHelper.InvokeStaticMethod("Design.StyleDesigner", "IsLocalizable", Site);
				if (isLocalizable is bool && (bool) isLocalizable)
					return true;
			}
			return m_ImagePosition != ImagePosition.None;
		}

		public Color BackColor
		{
			get
			{ return this.m_BackColor; }
			set
			{
				if (value != m_BackColor)
				{
					this.m_BackColor = value;
					OnStyleChanged();
				}
			}
		}

		public Color ForeColor
		{
			get
			{ return m_ForeColor; }
			set
			{
				if (value != m_ForeColor)
				{
					m_ForeColor = value;
					OnStyleChanged();
				}
			}
		}

		public Color DisabledColor
		{
			get
			{ return m_DisabledColor; }
			set
			{
				if (value != m_DisabledColor)
				{
					m_DisabledColor = value;
					OnStyleChanged();
				}
			}
		}

		public Font Font
		{
			get
			{ return m_Font; }
			set
			{
				// A null font is ignored and leaves the current font in place.
				if (value == null)
					return;
				// Font.Equals compares font values, so assigning an equal Font instance raises no
				// event.
				if (!m_Font.Equals(value))
				{
					m_Font = value;
					OnStyleChanged();
				}
			}
		}

		protected virtual bool ShouldSerializeFont()
		{
			return !m_Font.Equals(UIControl.DefaultFont);
		}

		public AlignmentDefault TextAlignment
		{
			get
			{ return m_TextAlignment; }
			set
			{
				if (value != m_TextAlignment)
				{
					m_TextAlignment = value;
					OnStyleChanged();
				}
			}
		}

		protected virtual bool ShouldSerializeTextAlignment()
		{
			// Same localizable check as ShouldSerializeImagePosition; otherwise this serializes
			// only when the value is not Default.
			if (Site != null && Site.DesignMode)
			{
				object isLocalizable = ReflectionHelper.InvokeStaticMethod("Design.StyleDesigner", "IsLocalizable", Site);
				if (isLocalizable is bool && (bool) isLocalizable)
					return true;
			}
			return m_TextAlignment != AlignmentDefault.Default;
		}

		public Color TransparentColor
		{
			get
			{ return m_TransparentColor; }
			set
			{
				if (value != m_TransparentColor)
				{
					m_TransparentColor = value;
					OnStyleChanged();
				}
			}
		}

		public bool AutoTransparent
		{
			get
			{ return m_AutoTransparent; }
			set
			{
				if (value != m_AutoTransparent)
				{
					m_AutoTransparent = value;
					OnStyleChanged();
				}
			}
		}

		public bool AutoResize
		{
			get
			{ return m_AutoResize; }
			set
			{
				if (value != m_AutoResize)
				{
					m_AutoResize = value;
					OnStyleChanged();
				}
			}
		}

		public AlignmentDefault ImageAlignment
		{
			get
			{ return m_ImageAlignment; }
			set
			{
				if (value != m_ImageAlignment)
				{
					m_ImageAlignment = value;
					OnStyleChanged();
				}
			}
		}

		protected virtual bool ShouldSerializeImageAlignment()
		{
			if (Site != null && Site.DesignMode)
			{
				object isLocalizable = ReflectionHelper.InvokeStaticMethod("Design.StyleDesigner", "IsLocalizable", Site);
				if (isLocalizable is bool && (bool) isLocalizable)
					return true;
			}
			return m_ImageAlignment != AlignmentDefault.Default;
		}

		public Color CheckBoxBackColor
		{
			get
			{ return this.m_CheckBoxBackColor; }
			set
			{
				if (value != m_CheckBoxBackColor)
				{
					this.m_CheckBoxBackColor = value;
					OnStyleChanged();
				}
			}
		}

		public Color CheckBoxForeColor
		{
			get
			{ return m_CheckBoxForeColor; }
			set
			{
				if (value != m_CheckBoxForeColor)
				{
					m_CheckBoxForeColor = value;
					OnStyleChanged();
				}
			}
		}

		protected internal virtual string Format(object data)
		{
			// The value is the single argument of String.Format, so "{0:N2}" turns 3.14159 into
			// "3.14" under a culture with a dot separator. A format that uses an index above 0
			// makes String.Format throw FormatException.
			if (m_FormatString == null)
				return Convert.ToString(data);
			return String.Format(m_FormatString, data);
		}
		
	}
}
