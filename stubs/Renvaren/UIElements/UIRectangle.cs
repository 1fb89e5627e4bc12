// Stand-in for the missing root class of the Renvaren UI element chain (Renvaren.UIElements.UIRectangle):
// bounds, layout, flags, appearance (background/border/corners), invalidation and the container link
// that UIElement (part 042) builds on.
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Renvaren.Drawing;
using Renvaren.UIElements.Controls;
using Renvaren.UIElements.Internals;
using Renvaren.UIElements.Themes;

namespace Renvaren.UIElements
{
	public interface IUISerializable
	{
		void WriteXml(UIWriter writer, string name);
		void ReadXml(UIReader reader);
	}

	public class UIRectangle : Component, IUISerializable
	{
		internal Rectangle m_Bounds;
		internal ElementLayout m_layout;
		internal UIElementControl m_control;
		internal UIControl m_parent;
		internal ElementInternalFlags m_privateFlags;
		internal UIElementAppearance m_baseAppearance;
		internal Thickness m_padding;
		internal short m_roundedCornerRadius;
		internal RoundedCornerStyles m_roundedCornerStyles = RoundedCornerStyles.All;
		internal bool m_isDisposed;
		internal LayoutBehaviorRules m_layoutRules = LayoutBehaviorRules.MoveableAndSizeable;
		private bool m_appearanceCloned;
		private string m_name = string.Empty;
		private object m_tag;

		public UIRectangle()
		{
			m_privateFlags = DefaultFlags() | ElementInternalFlags.RecalculateBounds;
			m_baseAppearance = new UIElementAppearance(null);
			m_appearanceCloned = true;
			// Each element starts with its type's look from the current theme.
			SetDefaultAppearance(m_baseAppearance, UIStyle.Empty);
			Size def = DefaultSize;
			m_layout = new ElementLayout(HAlignment.Left, VAlignment.Top, 0, 0, 0, 0, def.Width, def.Height);
			m_Bounds = new Rectangle(Point.Empty, def);
		}

		internal UIRectangle(UIStyle style, string name) : this()
		{
			if (name != null)
				m_name = name;
		}

		internal virtual ElementInternalFlags DefaultFlags()
		{
			return 0;
		}

		/// <summary>True when the code runs on the device (Windows CE).</summary>
		public static bool WinCEPlatform
		{
			get { return Environment.OSVersion.Platform == PlatformID.WinCE; }
		}

		#region flags
		internal bool HasFlags(ElementInternalFlags f) { return (m_privateFlags & f) != 0; }
		internal ElementInternalFlags GetFlags(ElementInternalFlags f) { return m_privateFlags & f; }
		internal bool SetFlags(ElementInternalFlags f)
		{
			if ((m_privateFlags & f) == f) return false;
			m_privateFlags |= f;
			return true;
		}
		internal bool SetFlags(ElementInternalFlags set, ElementInternalFlags mask)
		{
			ElementInternalFlags old = m_privateFlags;
			m_privateFlags = (m_privateFlags & ~mask) | set;
			return old != m_privateFlags;
		}
		internal bool ResetFlags(ElementInternalFlags f)
		{
			if ((m_privateFlags & f) == 0) return false;
			m_privateFlags &= ~f;
			return true;
		}
		#endregion

		#region naming
		[DefaultValue("")]
		public string Name
		{
			get { return m_name; }
			set { m_name = value ?? string.Empty; }
		}

		[DefaultValue(null), TypeConverter(typeof(StringConverter))]
		public object Tag
		{
			get { return m_tag; }
			set { m_tag = value; }
		}

		public bool IsDisposed { get { return m_isDisposed; } }
		internal bool IsTemplate { get { return HasFlags(ElementInternalFlags.Template); } }
		internal bool StyleApplying
		{
			get { return HasFlags(ElementInternalFlags.StyleApplying); }
			set { if (value) SetFlags(ElementInternalFlags.StyleApplying); else ResetFlags(ElementInternalFlags.StyleApplying); }
		}
		#endregion

		protected override void Dispose(bool disposing)
		{
			m_isDisposed = true;
			if (disposing)
			{
				if (m_parent != null && m_parent is UIPanel && this is UIElement && ((UIPanel)m_parent).HasChildren)
					((UIPanel)m_parent).Children.Remove((UIElement)this);
				DisposeAppearance();
			}
			base.Dispose(disposing);
		}

		#region container
		public UIControl Parent
		{
			get { return m_parent; }
			set
			{
				if (m_parent == value)
					return;
				UIElement me = this as UIElement;
				if (m_parent is UIPanel && me != null && ((UIPanel)m_parent).HasChildren)
					((UIPanel)m_parent).Children.Remove(me);
				if (value is UIPanel && me != null)
					((UIPanel)value).Children.Add(me);
				else
				{
					m_parent = value;
					OnParentChanged(EventArgs.Empty);
				}
			}
		}

		[Browsable(false)]
		public UIElementControl ElementContainer
		{
			get { return m_control; }
		}

		internal virtual void SetContainer(UIElementControl control, UIControl parent)
		{
			bool changed = m_parent != parent;
			m_control = control;
			m_parent = parent;
			if (control != null)
				m_privateFlags |= ElementInternalFlags.StyleInitialized | ElementInternalFlags.RecalculateBounds;
			if (parent != null)
			{
				if (parent.HasFlags(ElementInternalFlags.HiddenMask)) SetFlags(ElementInternalFlags.ParentHidden); else ResetFlags(ElementInternalFlags.ParentHidden);
				if (parent.HasFlags(ElementInternalFlags.DisabledMask)) SetFlags(ElementInternalFlags.ParentDisabled); else ResetFlags(ElementInternalFlags.ParentDisabled);
			}
			if (changed)
				OnParentChanged(EventArgs.Empty);
		}

		/// <summary>True for the element that fills its UIElementControl.</summary>
		internal bool IsContainersPanel
		{
			get { return m_control != null && (object)m_control.m_elementCtrl == this; }
		}

		internal bool CanInvalidate
		{
			get { return m_control != null && m_control.CanInvalidate && !HasFlags(ElementInternalFlags.Template | ElementInternalFlags.HiddenMask | ElementInternalFlags.HideInPanel); }
		}

		internal bool DoInvalidate
		{
			get { return m_control != null && !HasFlags(ElementInternalFlags.RedrawSuspended); }
		}
		#endregion

		#region geometry
		public ElementLayout Layout
		{
			get { return m_layout; }
			set
			{
				if (m_layout != value)
				{
					m_layout = value;
					m_privateFlags |= ElementInternalFlags.LayoutChangeMask;
					OnLayoutChanged(EventArgs.Empty);
					Invalidate();
				}
			}
		}

		public HAlignment HorizontalAlignment
		{
			get { return m_layout.HorizontalAlignment; }
			set { ElementLayout l = m_layout; l.HorizontalAlignment = value; Layout = l; }
		}

		public VAlignment VerticalAlignment
		{
			get { return m_layout.VerticalAlignment; }
			set { ElementLayout l = m_layout; l.VerticalAlignment = value; Layout = l; }
		}

		public Thickness Margin
		{
			get { return m_layout.Margin; }
			set { ElementLayout l = m_layout; l.Margin = value; Layout = l; }
		}

		/// <summary>Bounds in the parent's content coordinates.</summary>
		[Browsable(false)]
		public Rectangle Bounds
		{
			get
			{
				if (HasFlags(ElementInternalFlags.RecalculateBounds) && !HasFlags(ElementInternalFlags.AbsoluteBounds))
					RecalculateBounds();
				return m_Bounds;
			}
		}

		internal void SetBounds(Rectangle parentArea)
		{
			Size old = m_Bounds.Size;
			ResetFlags(ElementInternalFlags.RecalculateBounds);
			m_Bounds = m_layout.GetBounds(parentArea);
			if (old != m_Bounds.Size)
				OnResize(m_Bounds.Size);
		}

		public Size Size
		{
			get { return Bounds.Size; }
			set { Resize(value); }
		}

		public Point Location
		{
			get { return Bounds.Location; }
			set
			{
				ElementLayout l = m_layout;
				Thickness m = l.Margin;
				m.Left = value.X; m.Top = value.Y;
				Layout = new ElementLayout(HAlignment.Left, VAlignment.Top, m, l.Size);
			}
		}

		public int Width { get { return Size.Width; } }
		public int Height { get { return Size.Height; } set { Size = new Size(Width, value); } }

		protected internal virtual Size DefaultSize
		{
			get { return new Size(100, 30); }
		}

		public Thickness Padding
		{
			get { return m_padding; }
			set
			{
				if (m_padding != value)
				{
					m_padding = value;
					SetFlags(ElementInternalFlags.LayoutUpdated);
					SetAutoSizeInvalid();
					OnLayoutChanged(EventArgs.Empty);
					Invalidate();
				}
			}
		}

		protected virtual bool ShouldSerializePadding()
		{
			return m_padding != Thickness.Empty;
		}

		/// <summary>Width of the border the content must keep clear of.</summary>
		internal int BorderOffset
		{
			get
			{
				int b = m_baseAppearance != null ? m_baseAppearance.MaxAvailableBorder : 0;
				return b > 0 ? b : 0;
			}
		}

		/// <summary>Content area in the element's own coordinates (border and padding removed).</summary>
		[Browsable(false)]
		public virtual Rectangle ContentRectangle
		{
			get
			{
				Size sz = Size;
				int b = BorderOffset;
				return new Rectangle(b + m_padding.Left, b + m_padding.Top,
					Math.Max(0, sz.Width - 2 * b - m_padding.Horizontal), Math.Max(0, sz.Height - 2 * b - m_padding.Vertical));
			}
		}

		[Browsable(false)]
		public Size ContentSize { get { return ContentRectangle.Size; } }
		[Browsable(false)]
		public Point ContentLocation { get { return ContentRectangle.Location; } }

		internal virtual void RecalculateBounds()
		{
			ResetFlags(ElementInternalFlags.RecalculateBounds);
			m_Bounds = m_layout.GetBounds(new Rectangle(0, 0, m_layout.Width, m_layout.Height));
		}

		internal virtual void ValidateAutoSize()
		{
			m_privateFlags |= ElementInternalFlags.ValidAutoSize;
		}

		internal void SetAutoSizeInvalid()
		{
			if (ResetFlags(ElementInternalFlags.ValidAutoSize))
				m_privateFlags |= ElementInternalFlags.RecalculateBounds;
		}

		internal virtual void Resize(Size sz)
		{
			if (m_layout.SetSize(sz))
			{
				m_privateFlags |= ElementInternalFlags.LayoutChangeMask;
				OnLayoutChanged(EventArgs.Empty);
				Invalidate();
			}
		}

		internal void SetLayoutBehavior(LayoutBehaviorRules rules)
		{
			m_layoutRules = rules;
		}

		/// <summary>Size the element wants: measured content plus border and padding.</summary>
		[Browsable(false)]
		public virtual Size DesiredSize
		{
			get { return m_layout.Size; }
		}

		/// <summary>Size of the element for the available size of its parent.</summary>
		internal Size EstimatedSize(Size available)
		{
			if (HasFlags(ElementInternalFlags.HiddenMask))
				return Size.Empty;
			if ((m_privateFlags & ElementInternalFlags.AutoSizeMode) != 0)
				return DesiredSize;
			Size s = m_layout.Size;
			if (m_layout.HorizontalAlignment == HAlignment.Stretch) s.Width = Math.Max(0, available.Width - m_layout.Margin.Horizontal);
			if (m_layout.VerticalAlignment == VAlignment.Stretch && s.Height == 0) s.Height = Math.Max(0, available.Height - m_layout.Margin.Vertical);
			return s;
		}

		/// <summary>Bounds in the coordinates of the hosting UIElementControl.</summary>
		internal Rectangle ElementToContainer()
		{
			Rectangle r = Bounds;
			if (HasFlags(ElementInternalFlags.AbsoluteBounds))
				return r;
			Point p = r.Location;
			UIElement child = this as UIElement;
			for (UIControl parent = m_parent; parent != null; child = parent, parent = parent.m_parent)
				parent.TransformToContainer(ref p, child);
			return new Rectangle(p, r.Size);
		}

		protected internal Rectangle ContentToContainer()
		{
			return ContentToContainer(ContentRectangle);
		}

		internal Rectangle ContentToContainer(Rectangle r)
		{
			Rectangle e = ElementToContainer();
			r.Offset(e.Location);
			return r;
		}
		#endregion

		#region visibility
		public bool Visible
		{
			get { return (m_privateFlags & ElementInternalFlags.Hidden) == 0; }
			set
			{
				// Mono's Application.Exit disposes the windows at once (the device's only after the pending messages):
				// a disposed element takes no more changes.
				if (!m_isDisposed && (value ? ResetFlags(ElementInternalFlags.Hidden) : SetFlags(ElementInternalFlags.Hidden)))
				{
					if (m_parent != null)
						m_parent.InvalidateContent(m_Bounds);
					SetChildrenParentHidden();
					OnVisibleChanged(EventArgs.Empty);
					if (m_parent is UIPanel && !((UIPanel)m_parent).IsScroller(this as UIElement))
					{
						m_parent.SetFlags(ElementInternalFlags.LayoutUpdated | ElementInternalFlags.RearrangePanel);
						if (m_parent.CanInvalidate)
							((UIPanel)m_parent).Rearrange(true);
					}
					Invalidate();
				}
			}
		}

		internal virtual void SetChildrenParentHidden()
		{
		}

		/// <summary>Visible itself and not hidden through a parent or its panel.</summary>
		internal bool ElementIsVisible
		{
			get { return (m_privateFlags & (ElementInternalFlags.HiddenMask | ElementInternalFlags.HideInPanel)) == 0; }
		}

		internal bool IsEnabledVisible
		{
			get { return (m_privateFlags & (ElementInternalFlags.HiddenMask | ElementInternalFlags.HideInPanel | ElementInternalFlags.DisabledMask)) == 0; }
		}
		#endregion

		#region invalidation
		public void Invalidate()
		{
			if (m_control != null && !m_isDisposed && ElementIsVisible && !HasFlags(ElementInternalFlags.Template))
			{
				Rectangle r = ElementToContainer();
				if (!r.IsEmpty)
				{
					r.Inflate(1, 1);
					InvalidateContainer(r);
				}
			}
			OnInvalidated(null);
		}

		public void Invalidate(Rectangle rect)
		{
			if (m_control != null && !m_isDisposed && ElementIsVisible && !HasFlags(ElementInternalFlags.Template))
			{
				Rectangle e = ElementToContainer();
				rect.Offset(e.X - m_Bounds.X, e.Y - m_Bounds.Y);
				rect.Inflate(1, 1);
				InvalidateContainer(rect);
			}
		}

		/// <summary>Invalidates the content area; rect in content coordinates.</summary>
		public void InvalidateContent()
		{
			Invalidate();
		}

		public void InvalidateContent(Rectangle rect)
		{
			if (m_control != null && !m_isDisposed && ElementIsVisible && !HasFlags(ElementInternalFlags.Template))
			{
				Rectangle c = ContentToContainer();
				rect.Offset(c.Location);
				rect.Inflate(1, 1);
				InvalidateContainer(Rectangle.Intersect(rect, ElementToContainer()));
			}
		}

		private void InvalidateContainer(Rectangle r)
		{
			if (m_control.CanInvalidate && !m_control.IsDisposed)
				m_control.Invalidate(r);
		}

		internal virtual void OnNotInvalidated()
		{
		}

		protected virtual void OnInvalidated(UIInvalidateEventArgs e)
		{
		}

		public void Refresh()
		{
			Invalidate();
			Update();
		}

		public void Update()
		{
			if (m_control != null && !m_control.IsDisposed && m_control.IsHandleCreated)
				m_control.Update();
		}
		#endregion

		#region appearance
		public Color BackColor
		{
			get
			{
				UIBrush b = m_baseAppearance.m_brush;
				return b != null ? b.BackColor : Color.Transparent;
			}
			set
			{
				GetClonedBackground(m_baseAppearance, ElementState.Normal).BackColor = value;
				OnBackColorChanged();
			}
		}

		internal virtual void OnBackColorChanged()
		{
			ResetActualDrawObjects(DrawObjects.Flags.DrawChanged);
			Invalidate();
		}

		public Color BorderColor
		{
			get
			{
				UIBrush b = m_baseAppearance.m_brush;
				return b != null ? b.BorderColor : Color.Empty;
			}
			set
			{
				GetClonedBackground(m_baseAppearance, ElementState.Normal).BorderColor = value;
				ResetActualDrawObjects(DrawObjects.Flags.DrawChanged);
				Invalidate();
			}
		}

		public int BorderThickness
		{
			get
			{
				UIBrush b = m_baseAppearance.m_brush;
				return b != null && b.m_borderThickness > 0 ? b.m_borderThickness : 0;
			}
			set
			{
				GetClonedBackground(m_baseAppearance, ElementState.Normal).BorderThickness = value;
				m_baseAppearance.UpdateMaxBorder();
				ResetActualDrawObjects(DrawObjects.Flags.DrawChanged);
				SetFlags(ElementInternalFlags.LayoutUpdated);
				Invalidate();
			}
		}

		public GradientColor BackgroundGradient
		{
			get
			{
				// Created on first use (transparent: nothing drawn), so callers can set its colours.
				UIBrush b = m_baseAppearance.m_brush;
				if (b == null || b.Gradient == null)
					BackgroundGradient = new GradientColor(Color.Transparent, Color.Transparent, FillDirection.Vertical);
				return m_baseAppearance.m_brush.Gradient;
			}
			set
			{
				GetClonedBackground(m_baseAppearance, ElementState.Normal).Gradient = value;
				ResetActualDrawObjects(DrawObjects.Flags.DrawChanged);
				Invalidate();
			}
		}

		public Image BackgroundImage
		{
			get
			{
				UIBrush b = m_baseAppearance.m_brush;
				return b != null ? b.Image : null;
			}
			set
			{
				GetClonedBackground(m_baseAppearance, ElementState.Normal).Image = value;
				ResetActualDrawObjects(DrawObjects.Flags.DrawChanged);
				Invalidate();
			}
		}

		public ImageLayout BackgroundImageLayout
		{
			get
			{
				UIBrush b = m_baseAppearance.m_brush;
				return b != null ? b.ImageLayout : ImageLayout.Stretch;
			}
			set
			{
				GetClonedBackground(m_baseAppearance, ElementState.Normal).ImageLayout = value;
				ResetActualDrawObjects(DrawObjects.Flags.DrawChanged);
				Invalidate();
			}
		}

		public ImageBrushProperties BackgroundImageProperties
		{
			get
			{
				UIBrush b = m_baseAppearance.m_brush;
				return b != null ? b.ImageBrushProperties : ImageBrushProperties.Empty;
			}
			set
			{
				GetClonedBackground(m_baseAppearance, ElementState.Normal).ImageBrushProperties = value;
				ResetActualDrawObjects(DrawObjects.Flags.DrawChanged);
				Invalidate();
			}
		}

		public int RoundedCornerRadius
		{
			get { return m_roundedCornerRadius; }
			set
			{
				if (m_roundedCornerRadius != value)
				{
					m_roundedCornerRadius = (short)value;
					Thickness p = m_padding;
					OnRoundedCornerRadiusChanged(ref p);
					m_padding = p;
					ResetActualDrawObjects(DrawObjects.Flags.DrawChanged);
					Invalidate();
				}
			}
		}

		protected virtual void OnRoundedCornerRadiusChanged(ref Thickness padding)
		{
		}

		public RoundedCornerStyles RoundedCornerStyles
		{
			get { return m_roundedCornerStyles; }
			set
			{
				if (m_roundedCornerStyles != value)
				{
					m_roundedCornerStyles = value;
					ResetActualDrawObjects(DrawObjects.Flags.DrawChanged);
					Invalidate();
				}
			}
		}

		internal int GetCornerRoundRadius
		{
			get { return m_roundedCornerStyles != 0 ? m_roundedCornerRadius : 0; }
		}

		internal bool IsAppearanceCloned { get { return m_appearanceCloned; } }

		/// <summary>Gives the element its own appearance before a state brush is changed.</summary>
		internal UIBrush GetClonedBackground(UIAppearance appearance, ElementState state)
		{
			if (!m_appearanceCloned)
				CloneElementStyle(m_baseAppearance);
			UIAppearance a = m_baseAppearance.Appearance(state);
			if (a == null)
			{
				a = new UIAppearance();
				m_baseAppearance.SetAppearance(state, a);
			}
			if (a.m_brush == null)
				a.m_brush = new UIBrush();
			// a change of the brush itself (NormalBackground.BackColor = ...) repaints the element
			a.m_brush.PropertyChanged -= OnBrushChanged;
			a.m_brush.PropertyChanged += OnBrushChanged;
			return a.m_brush;
		}

		private void OnBrushChanged(object sender, EventArgs e)
		{
			ResetActualDrawObjects(DrawObjects.Flags.DrawChanged);
			Invalidate();
		}

		internal UIText GetClonedText(ElementState state)
		{
			if (!m_appearanceCloned)
				CloneElementStyle(m_baseAppearance);
			UIAppearance a = m_baseAppearance.Appearance(state);
			if (a == null)
			{
				a = new UIAppearance();
				m_baseAppearance.SetAppearance(state, a);
			}
			if (a.m_text == null)
				a.m_text = new UIText();
			return a.m_text;
		}

		internal void SetClonedBackground(ElementState state, UIBrush brush)
		{
			GetClonedBackground(m_baseAppearance, state).Copy(brush);
			m_baseAppearance.UpdateMaxBorder();
			ResetActualDrawObjects(DrawObjects.Flags.DrawChanged);
		}

		internal void ResetBackground(ElementState state)
		{
			UIAppearance a = m_baseAppearance.Appearance(state);
			if (a != null)
				a.m_brush = null;
			m_baseAppearance.UpdateMaxBorder();
			ResetActualDrawObjects(DrawObjects.Flags.DrawChanged);
			Invalidate();
		}

		internal void CloneElementStyle(UIElementAppearance src)
		{
			m_baseAppearance = src != null ? src.Clone() : new UIElementAppearance(null);
			m_appearanceCloned = true;
		}

		internal void DisposeAppearance()
		{
			if (m_appearanceCloned && m_baseAppearance != null)
				m_baseAppearance.Dispose();
			m_appearanceCloned = false;
		}

		internal virtual void SetDefaultAppearance(UIElementAppearance p, UIStyle style)
		{
		}

		internal virtual void OnApplyStyle(UIStyle style)
		{
		}

		internal virtual void ResetActualDrawObjects(DrawObjects.Flags flags)
		{
		}
		#endregion

		#region scaling and measuring
		/// <summary>Scales the layout and padding of the element.</summary>
		internal virtual void Scale(SizeF includedFactor, SizeF excludedFactor)
		{
			ScaleElement(includedFactor, BoundsSpecified.All);
		}

		protected virtual void ScaleElement(SizeF factor, BoundsSpecified specified)
		{
			if (factor.Width != 1f || factor.Height != 1f)
			{
				m_layout.Scale(factor.Width, factor.Height);
				m_padding.Scale(factor.Width, factor.Height);
				m_privateFlags |= ElementInternalFlags.LayoutChangeMask;
			}
			SetFlags(ElementInternalFlags.IsScaled);
		}

		internal void ResetScaleFlag() { ResetFlags(ElementInternalFlags.IsScaled); }

		/// <summary>Size the content needs; subclasses measure text, images or children.</summary>
		protected internal virtual Size MeasureContentSize(Graphics gx, Size availableSize)
		{
			return OnCalculateDesiredContentSize();
		}

		protected virtual Size OnCalculateDesiredContentSize()
		{
			return Size.Empty;
		}

		/// <summary>Turns the element bounds into the content rectangle (border and padding removed).</summary>
		internal void AddBorderAndPadding(ref Rectangle r)
		{
			int b = BorderOffset;
			r = new Rectangle(r.X + b + m_padding.Left, r.Y + b + m_padding.Top,
				Math.Max(0, r.Width - 2 * b - m_padding.Horizontal), Math.Max(0, r.Height - 2 * b - m_padding.Vertical));
		}

		/// <summary>Adds border and padding on the axes the element is stretched on.</summary>
		internal void AddBorderAndPaddingForStretch(ref Size sz)
		{
			int b = BorderOffset;
			if (m_layout.HorizontalAlignment == HAlignment.Stretch) sz.Width += m_padding.Horizontal + 2 * b;
			if (m_layout.VerticalAlignment == VAlignment.Stretch) sz.Height += m_padding.Vertical + 2 * b;
		}

		protected internal UIGraphics CreateGraphicsEx()
		{
			return UIGraphics.FromElement(this);
		}

		internal void ValidateBounds()
		{
			if (HasFlags(ElementInternalFlags.RecalculateBounds))
				RecalculateBounds();
		}

		/// <summary>True when the element covers clip (given in the coordinates of location); location moves to the element.</summary>
		internal bool ContainClip(ref Rectangle clip, ref Point location)
		{
			if (!ElementIsVisible) return false;
			Rectangle b = Bounds;
			b.Offset(location);
			if (b.Contains(clip))
			{
				location = b.Location;
				return true;
			}
			return false;
		}

		internal bool SuspendedRedraw
		{
			get { return HasFlags(ElementInternalFlags.RedrawSuspended); }
			set { if (value) SetFlags(ElementInternalFlags.RedrawSuspended); else ResetFlags(ElementInternalFlags.RedrawSuspended); }
		}

		internal virtual void OnSetTheme(UITheme theme) { }
		internal virtual bool OnSaveAppearanceToTheme(UIStyle style) { return false; }

		/// <summary>Stores the element's appearance as the theme style of its type.</summary>
		internal void SaveAppearanceToTheme(string styleName)
		{
			OnSaveAppearanceToTheme(new UIStyle(UIThemeManager.CurrentTheme));
		}
		#endregion

		#region virtual events
		protected virtual void OnLayoutChanged(EventArgs e) { }
		protected internal virtual void OnVisibleChanged(EventArgs e) { }
		protected virtual void OnAutoSizeChanged() { }
		protected virtual void OnParentChanged(EventArgs e) { }
		protected virtual void OnResize(Size newSize) { }
		protected virtual void OnPaint(UIPaintEventArgs e, Rectangle rect) { }
		protected internal virtual void OnPaintBackground(UIPaintEventArgs e, Point p) { }

		internal virtual void DrawElement(UIPaintEventArgs e, Point pos)
		{
			Rectangle r = new Rectangle(pos, m_Bounds.Size);
			OnPaintBackground(e, pos);
			OnPaint(e, r);
		}
		#endregion

		#region xml
		public virtual void WriteXml(UIWriter writer, string name)
		{
			writer.WriteStartElement(name ?? GetType().Name);
			OnWriteXml(writer);
			writer.WriteEndElement();
		}

		public virtual void ReadXml(UIReader reader)
		{
			reader.ReadProperties(this, delegate(string name, string value, object p, bool isAttribute)
			{
				return !isAttribute && OnReadDescendantElement(reader, name);
			}, null);
		}

		protected internal virtual void OnWriteXml(UIWriter writer) { }
		protected internal virtual bool OnReadDescendantElement(UIReader reader, string elementName) { return false; }
		#endregion
	}
}
