// Stand-in for the missing class Renvaren.UIElements.UIControl: an element with text, font, fore colour,
// data context and data bindings, content measuring and scaling; base of UILabel, UIScrollView and the
// other controls of part 042.
using System;
using System.Collections;
using System.ComponentModel;
using System.Drawing;
using System.Reflection;
using System.Windows.Forms;
using Renvaren.Drawing;
using Renvaren.UIElements.Controls;
using Renvaren.UIElements.Internals;
using Renvaren.UIElements.Themes;

namespace Renvaren.UIElements
{
	public class UIControl : UIElement
	{
		internal Font m_font;
		internal string m_displayText;
		internal Alignment m_textAlignment = Alignment.MiddleLeft;
		private string m_text = string.Empty;
		private object m_dataContext;
		private BindingContext m_bindingContext;
		private ElementBindingCollection m_dataBindings;
		private static Font s_defaultFont;

		public UIControl() : this(null, null) { }

		internal UIControl(UIStyle style, string name) : base(style, name)
		{
		}

		public static Font DefaultFont
		{
			get
			{
				if (s_defaultFont == null)
					s_defaultFont = new Font("Tahoma", 9F, FontStyle.Regular);
				return s_defaultFont;
			}
		}

		#region text
		public event EventHandler TextChanged;

		public virtual string Text
		{
			get { return m_text; }
			set
			{
				if (value == null) value = string.Empty;
				if (m_text != value)
				{
					m_text = value;
					m_displayText = null;
					SetAutoSizeInvalid();
					OnTextChanged(EventArgs.Empty);
					if (AutoSize && m_parent != null)
						SetFlags(ElementInternalFlags.RecalculateBounds);
					InvalidateContent();
				}
			}
		}

		protected virtual void OnTextChanged(EventArgs e)
		{
			if (TextChanged != null)
				TextChanged(this, e);
			if (AutoSize)
				OnLayoutChanged(EventArgs.Empty);
		}

		public virtual Alignment TextAlignment
		{
			get { return m_textAlignment; }
			set
			{
				if (m_textAlignment != value)
				{
					m_textAlignment = value;
					InvalidateContent();
				}
			}
		}

		public UIText FocusedText { get { return GetClonedText(ElementState.Focused); } }
		#endregion

		#region font and colours
		public Font Font
		{
			get
			{
				if (m_font != null) return m_font;
				if (m_parent != null) return m_parent.Font;
				if (m_control != null && (object)m_control.m_elementCtrl == this) return m_control.Font ?? DefaultFont;
				return DefaultFont;
			}
			set
			{
				if (!EqualFonts(m_font, value))
				{
					m_font = value;
					OnFontChanged(this, Font);
				}
			}
		}

		public bool HasOwnFont { get { return m_font != null; } }

		public static bool EqualFonts(Font a, Font b)
		{
			if (ReferenceEquals(a, b)) return true;
			if (a == null || b == null) return false;
			return a.Equals(b);
		}

		protected internal virtual void OnFontChanged(UIElement fontOwner, Font font)
		{
			m_displayText = null;
			ResetActualDrawObjects(DrawObjects.Flags.DrawChanged);
			SetAutoSizeInvalid();
			SetFlags(ElementInternalFlags.LayoutUpdated);
			if (AutoSize && m_parent != null)
				OnLayoutChanged(EventArgs.Empty);
			Invalidate();
		}

		public int FontHeight
		{
			get { return Font.Height; }
		}

		public Color ForeColor
		{
			get
			{
				UIText t = m_baseAppearance.m_text;
				if (t != null && !t.ForeColor.IsEmpty) return t.ForeColor;
				if (m_parent != null) return m_parent.ForeColor;
				if (m_control != null && (object)m_control.m_elementCtrl == this) return m_control.ForeColor;
				return SystemColors.ControlText;
			}
			set
			{
				UIText t = m_baseAppearance.m_text;
				if (t != null && t.ForeColor == value) return;
				GetClonedText(ElementState.Normal).ForeColor = value;
				ResetActualDrawObjects(DrawObjects.Flags.DrawChanged);
				OnForeColorChanged();
				InvalidateContent();
			}
		}

		public Color DisabledForeColor
		{
			get
			{
				UIText t = m_baseAppearance.Disabled != null ? m_baseAppearance.Disabled.m_text : null;
				return t != null && !t.ForeColor.IsEmpty ? t.ForeColor : SystemColors.GrayText;
			}
			set
			{
				GetClonedText(ElementState.Disabled).ForeColor = value;
				ResetActualDrawObjects(DrawObjects.Flags.DrawChanged);
				InvalidateContent();
			}
		}

		public bool HasOwnForeColor
		{
			get { return m_baseAppearance.m_text != null && !m_baseAppearance.m_text.ForeColor.IsEmpty; }
		}

		protected virtual void OnForeColorChanged() { }

		public virtual bool ShouldSerializeBackColor() { return BackColor != Color.Transparent; }
		protected internal virtual bool ShouldSerializeForeColor() { return HasOwnForeColor; }
		protected internal virtual bool ShouldSerializeBorderColor() { return !BorderColor.IsEmpty; }
		public virtual bool ShouldSerializeFont() { return m_font != null; }
		public virtual void ResetForeColor()
		{
			if (m_baseAppearance.m_text != null)
				m_baseAppearance.m_text.ForeColor = Color.Empty;
			OnForeColorChanged();
			InvalidateContent();
		}
		public virtual void ResetFont() { Font = null; }

		public UIText DisabledText { get { return GetClonedText(ElementState.Disabled); } }
		public virtual void ResetDisabledText() { ResetText(ElementState.Disabled); }
		public UIText PressedText { get { return GetClonedText(ElementState.Pressed); } }
		public virtual void ResetFocusedText() { ResetText(ElementState.Focused); }

		private void ResetText(ElementState state)
		{
			UIAppearance a = m_baseAppearance.Appearance(state);
			if (a != null) a.m_text = null;
			ResetActualDrawObjects(DrawObjects.Flags.DrawChanged);
			Invalidate();
		}

		protected virtual void OnForegroundChanged(object sender, UITextEventArgs e)
		{
			ResetActualDrawObjects(DrawObjects.Flags.DrawChanged);
			Invalidate();
		}

		protected virtual void OnBackgroundChanged(object sender, UIBrushEventArgs e)
		{
			ResetActualDrawObjects(DrawObjects.Flags.DrawChanged);
			Invalidate();
		}


		/// <summary>Colour theme of the current theme.</summary>
		internal Colors ColorTheme { get { return UIThemeManager.CurrentTheme.m_colors; } }
		#endregion

		#region drawing helpers
		internal virtual TemplateList Templates { get { return null; } }

		protected internal virtual bool ClipContentArea
		{
			get { return HasFlags(ElementInternalFlags.ClipContent); }
			set { if (value) SetFlags(ElementInternalFlags.ClipContent); else ResetFlags(ElementInternalFlags.ClipContent); }
		}

		/// <summary>Draws a string in rect with the element's font, state colour and text alignment.</summary>
		/// <summary>Fore brush and font of the current state.</summary>
		internal SolidBrush DrawForeBrush { get { return ActualDrawObjects.ForeBrush; } }
		internal Font DrawFont { get { return ActualDrawObjects.Font ?? Font; } }

		internal void DrawString(Graphics g, string text, Rectangle rect)
		{
			DrawString(g, text, rect, DrawStringOptions.None);
		}

		internal void DrawString(Graphics g, string text, Rectangle rect, DrawStringOptions options)
		{
			DrawObjects d = ActualDrawObjects;
			Font f = d.Font ?? Font;
			GraphicsEx.DrawAlignedString(g, text, f, d.ForeBrush, rect, m_textAlignment, options);
		}

		internal Size MeasureString(Graphics g, string text, int width)
		{
			if (g == null)
				using (ScreenGraphics s = new ScreenGraphics())
					return GraphicsEx.MeasureString(s.Graphics, text, Font, width, false);
			return GraphicsEx.MeasureString(g, text, Font, width, false);
		}

		internal Size MeasureString(Graphics g, string text)
		{
			return MeasureString(g, text, 0);
		}

		public void DrawElement(UIPaintEventArgs e, Point pos, Size sz, bool unused)
		{
			DrawElement(e, pos, sz);
		}
		#endregion

		#region measuring
		/// <summary>Size of the whole element for a content of the given size.</summary>
		internal Size AddBorderAndPadding(Size content)
		{
			int b = BorderOffset;
			return new Size(content.Width + m_padding.Horizontal + 2 * b, content.Height + m_padding.Vertical + 2 * b);
		}

		internal void AddBorderAndPadding(ref Size content)
		{
			content = AddBorderAndPadding(content);
		}

		public Size MeasureBoundingSize(Size available)
		{
			using (ScreenGraphics s = new ScreenGraphics())
				return MeasureBoundingSize(s.Graphics, available);
		}

		public Size MeasureBoundingSize(Graphics g, Size available)
		{
			return AddBorderAndPadding(MeasureContentSize(g, available));
		}

		public override Size DesiredSize
		{
			get
			{
				if (!AutoSize)
					return m_layout.Size;
				Size sz = AddBorderAndPadding(OnCalculateDesiredContentSize());
				if (m_layout.HorizontalAlignment == HAlignment.Stretch && m_parent != null)
					sz.Width = Math.Max(sz.Width, m_layout.Width);
				return sz;
			}
		}

		protected internal virtual Rectangle GetElementArea(UIElement element)
		{
			return new Rectangle(Point.Empty, ContentSize);
		}

		/// <summary>Converts a point of a child (in this element's content coordinates) to container coordinates.</summary>
		internal virtual bool TransformToContainer(ref Point point, UIElement child)
		{
			Point loc = Bounds.Location;
			Point inner = ContentLocation;
			point.Offset(loc.X + inner.X, loc.Y + inner.Y);
			return false;
		}

		internal virtual void TransformFromContainer(ref Point point, UIElement child)
		{
			Rectangle c = ContentToContainer();
			point.Offset(-c.X, -c.Y);
		}

		protected internal virtual void OnLayoutChangedNotify() { }
		#endregion

		#region focus, keys, style
		protected internal virtual void OnResizeNotify() { }
		protected virtual void OnInitializeStyle(UIStyle style, string styleName) { }
		protected internal virtual void OnLayoutChanged2() { }
		internal virtual bool DoValidation() { return true; }
		#endregion

		#region data binding
		[Browsable(false)]
		public ElementBindingCollection DataBindings
		{
			get
			{
				if (m_dataBindings == null)
					m_dataBindings = new ElementBindingCollection(this);
				return m_dataBindings;
			}
		}

		internal bool HasDataBindings { get { return m_dataBindings != null && m_dataBindings.Count > 0; } }

		/// <summary>The object the bindings read from; inherited from the parent when not set.</summary>
		[Browsable(false)]
		public virtual object DataContext
		{
			get
			{
				if (m_dataContext != null) return m_dataContext;
				return m_parent != null ? m_parent.DataContext : null;
			}
			set
			{
				if (!object.Equals(m_dataContext, value) || value == null)
				{
					m_dataContext = value;
					OnDataContextChanged(EventArgs.Empty);
				}
			}
		}

		protected virtual object GetDataContext()
		{
			return DataContext;
		}

		public event EventHandler DataContextChanged;

		protected internal virtual void OnDataContextChanged(EventArgs e)
		{
			if (m_dataBindings != null)
				m_dataBindings.Bind(GetDataContextForBindings());
			if (DataContextChanged != null)
				DataContextChanged(this, e);
		}

		internal object GetDataContextForBindings()
		{
			return DataContext;
		}

		[Browsable(false)]
		public BindingContext BindingContext
		{
			get
			{
				if (m_bindingContext != null) return m_bindingContext;
				if (m_parent != null) return m_parent.BindingContext;
				if (m_control != null) return m_control.BindingContext;
				return null;
			}
			set
			{
				if (m_bindingContext != value)
				{
					m_bindingContext = value;
					OnBindingContextChanged(EventArgs.Empty);
				}
			}
		}

		protected internal virtual void OnBindingContextChanged(EventArgs e)
		{
			if (m_dataBindings != null && m_dataBindings.Count > 0)
				m_dataBindings.Bind(DataContext);
		}

		protected internal virtual void OnParentBindingContextChanged(EventArgs e)
		{
			if (m_bindingContext == null)
				OnBindingContextChanged(e);
		}
		#endregion

		protected override void OnParentChanged(EventArgs e)
		{
			base.OnParentChanged(e);
			// An inherited context changes with the parent, for this element and (UIPanel) its children.
			if (m_dataContext == null)
				OnDataContextChanged(EventArgs.Empty);
		}
	}
}
