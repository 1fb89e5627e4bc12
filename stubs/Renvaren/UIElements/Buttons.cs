// Stand-in for the missing button-like types of the Renvaren UI toolkit (Renvaren.UIElements):
// UIButton (pressed/checked state, click), UISpinButton, UIScrollThumb, UIStateIcons/UIIcon (images per
// state), UIBarItem, TemplateList, UIBaseScroller (value/range of a scroll bar) and UIBaseElementCollection.
using System;
using System.Collections;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Renvaren.Controls;
using Renvaren.Drawing;
using Renvaren.UIElements.Internals;
using Renvaren.UIElements.Themes;

namespace Renvaren.UIElements
{
	/// <summary>Image of one state: an image, an image list index or a built-in icon.</summary>
	public class UIIcon
	{
		private Image m_image;
		private int m_imageIndex = -1;
		private StateIcon m_stateIcon = StateIcon.None;
		internal EventHandler Changed;

		public Image Image { get { return m_image; } set { m_image = value; OnChanged(); } }
		public int ImageIndex { get { return m_imageIndex; } set { m_imageIndex = value; OnChanged(); } }
		public StateIcon StateIcon { get { return m_stateIcon; } set { m_stateIcon = value; OnChanged(); } }
		internal bool IsEmpty { get { return m_image == null && m_imageIndex < 0 && m_stateIcon == StateIcon.None; } }

		private void OnChanged()
		{
			if (Changed != null) Changed(this, EventArgs.Empty);
		}
	}

	/// <summary>The images of a label or button for each state, with their placement.</summary>
	public class UIStateIcons : IDisposable
	{
		private readonly UIIcon[] m_icons = new UIIcon[4];
		private ImageListEx m_imageList;

		public UIStateIcons()
		{
			ImageAlignment = Alignment.MiddleCenter;
			TextImageRelation = TextImageRelation.ImageBeforeText;
			ImageTransparentColor = Color.Transparent;
		}

		public Color ImageTransparentColor { get; set; }
		public Alignment ImageAlignment { get; set; }
		public int TextImageSpacing { get; set; }
		public TextImageRelation TextImageRelation { get; set; }
		public ImageListEx ImageList { get { return m_imageList; } set { m_imageList = value; } }

		internal UIIcon GetValidStateIcon(ElementState state, EventHandler changed)
		{
			UIIcon i = m_icons[(int)state];
			if (i == null)
				m_icons[(int)state] = i = new UIIcon();
			i.Changed = changed;
			return i;
		}

		internal Image GetStateImage(ElementState state)
		{
			UIIcon i = m_icons[(int)state];
			return i != null ? i.Image : null;
		}

		internal int GetImageIndex(ElementState state)
		{
			UIIcon i = m_icons[(int)state];
			return i != null && i.ImageIndex >= 0 ? i.ImageIndex : 0;
		}

		internal StateIcon GetStateIcon(ElementState state)
		{
			UIIcon i = m_icons[(int)state];
			return i != null ? i.StateIcon : StateIcon.None;
		}

		internal bool ShouldSerializeImage(ElementState state) { return GetStateImage(state) != null; }
		internal bool ShouldSerializeIcon(ElementState state) { UIIcon i = m_icons[(int)state]; return i != null && !i.IsEmpty; }
		internal void ResetImage(ElementState state) { if (m_icons[(int)state] != null) m_icons[(int)state].Image = null; }
		internal void ResetIcon(ElementState state, EventHandler changed)
		{
			m_icons[(int)state] = null;
			if (changed != null) changed(this, EventArgs.Empty);
		}

		/// <summary>Image for the state, falling back to the normal one; an image list entry wins.</summary>
		internal Image GetImageToDraw(ElementState state)
		{
			UIIcon i = m_icons[(int)state];
			if (i == null || i.IsEmpty)
				i = m_icons[(int)ElementState.Normal];
			if (i == null)
				return null;
			if (m_imageList != null && i.ImageIndex >= 0 && i.ImageIndex < m_imageList.Images.Count)
				return m_imageList.Images[i.ImageIndex];
			return i.Image;
		}

		internal void DrawImage(UIPaintEventArgs e, Image image, Rectangle rect, int x, int y)
		{
			if (image == null) return;
			if (!ImageTransparentColor.IsEmpty && ImageTransparentColor.A != 0)
			{
				using (System.Drawing.Imaging.ImageAttributes ia = new System.Drawing.Imaging.ImageAttributes())
				{
					ia.SetColorKey(ImageTransparentColor, ImageTransparentColor);
					e.Graphics.DrawImage(image, new Rectangle(x, y, image.Width, image.Height), 0, 0, image.Width, image.Height, GraphicsUnit.Pixel, ia);
				}
			}
			else
				e.Graphics.DrawImage(image, x, y, image.Width, image.Height);
		}

		public void Dispose() { }
	}

	/// <summary>A push button: shows the pressed state while the mouse is down, raises Click; a two-state button toggles Check.</summary>
	public class UIButton : UILabel
	{
		private int m_pressedContentOffset;

		public UIButton() : this(null, null) { }

		internal UIButton(UIStyle style, string name) : base(style, name)
		{
		}

		internal override ElementInternalFlags DefaultFlags()
		{
			return ElementInternalFlags.IsFocusable | ElementInternalFlags.IsTabStop;
		}

		internal override void SetDefaultAppearance(UIElementAppearance p, UIStyle style)
		{
			m_textAlignment = Alignment.MiddleCenter;
			p.Set(SystemColors.Control, SystemColors.ControlDark, SystemColors.ControlText, 1);
			UIAppearance.Set(ref p.Pressed, SystemColors.ControlDark, SystemColors.ControlDarkDark, SystemColors.ControlText, 1);
			UIAppearance.Set(ref p.Disabled, SystemColors.Control, SystemColors.ControlDark, SystemColors.GrayText, 1);
		}

		protected internal override Size DefaultSize { get { return new Size(80, 30); } }

		public UIBrush PressedBackground { get { return GetClonedBackground(m_baseAppearance.Pressed, ElementState.Pressed); } }

		public bool IsPressed { get { return HasFlags(ElementInternalFlags.Pressed); } }

		/// <summary>Checked state of a two-state button (shown as pressed).</summary>
		public bool Check
		{
			get { return IsPressed; }
			set
			{
				if (value ? SetFlags(ElementInternalFlags.Pressed) : ResetFlags(ElementInternalFlags.Pressed))
				{
					ResetActualDrawObjects(DrawObjects.Flags.DrawChanged);
					Invalidate();
				}
			}
		}

		public bool AutoCheck
		{
			get { return HasFlags(LabelInternalFlags.AutoCheck); }
			set { if (value) SetFlags(LabelInternalFlags.AutoCheck); else ResetFlags(LabelInternalFlags.AutoCheck); }
		}

		protected virtual bool ShouldSerializeAutoCheck() { return AutoCheck; }

		public int PressedContentOffset
		{
			get { return m_pressedContentOffset; }
			set { m_pressedContentOffset = value; }
		}

		public AdornmentType AdornmentType { get; set; }
		/// <summary>Size in pixels of the adornment (arrow or sign) drawn on the button.</summary>
		public int AdornmentSize { get; set; }
		internal AdornmentType DefaultAdornmentType { get; set; }
		internal int AppThemeMode { get { return 0; } }

		protected virtual bool PerformCheck()
		{
			Check = !Check;
			return IsPressed;
		}

		protected override void OnMouseDown(UIMouseEventArgs e)
		{
			if (Enabled && !HasFlags(LabelInternalFlags.IsTwoStateButton))
			{
				SetFlags(ElementInternalFlags.Pressed);
				ResetActualDrawObjects(DrawObjects.Flags.DrawChanged);
				Invalidate();
			}
			base.OnMouseDown(e);
		}

		protected internal override void OnMouseUp(UIMouseEventArgs e)
		{
			if (!HasFlags(LabelInternalFlags.IsTwoStateButton) && ResetFlags(ElementInternalFlags.Pressed))
			{
				ResetActualDrawObjects(DrawObjects.Flags.DrawChanged);
				Invalidate();
			}
			base.OnMouseUp(e);
		}

		protected internal override void OnClick(UIMouseEventArgs e)
		{
			if (HasFlags(LabelInternalFlags.IsTwoStateButton) && HasFlags(LabelInternalFlags.AutoCheck))
				PerformCheck();
			base.OnClick(e);
		}

		public void PerformClick()
		{
			if (Enabled)
				OnClick(new UIMouseEventArgs(this));
		}

		protected override void OnPaint(UIPaintEventArgs e, Rectangle rect)
		{
			if (IsPressed && m_pressedContentOffset != 0)
				rect.Offset(m_pressedContentOffset, m_pressedContentOffset);
			base.OnPaint(e, rect);
		}

		protected override Size OnCalculateDesiredContentSize()
		{
			return base.OnCalculateDesiredContentSize();
		}

		protected virtual bool ShouldSerializePressedText() { return false; }
		protected virtual bool ShouldSerializePressedBackground() { return m_baseAppearance.ShouldSerializeBrush(ElementState.Pressed); }
		protected virtual bool ShouldSerializeDisabledText() { return false; }
		protected internal override bool ShouldSerializeBorderColor() { return !BorderColor.IsEmpty; }
	}

	/// <summary>Up/down button of a scroll bar or numeric field.</summary>
	public class UISpinButton : UIButton
	{
		public UISpinButton() { IsFocusable = false; }
	}

	/// <summary>The thumb of a scroll bar.</summary>
	public class UIScrollThumb : UIButton
	{
		public UIScrollThumb(ScrollBarThumbGripStyle grip)
		{
			GripStyle = grip;
			IsFocusable = false;
		}

		public ScrollBarThumbGripStyle GripStyle { get; set; }
		public Color GripColor { get; set; }
	}

	/// <summary>An item of a button bar.</summary>
	public class UIBarItem : IDisposable
	{
		internal int m_position;
		internal int m_size;
		internal UIStateIcons m_stateImages;
		private UIBaseButtonBar m_parent;
		private string m_text = string.Empty;
		private bool m_visible = true, m_enabled = true, m_check;

		public UIBarItem() { }

		private UIStateIcons Icons { get { if (m_stateImages == null) m_stateImages = new UIStateIcons(); return m_stateImages; } }

		public string Text { get { return m_text; } set { m_text = value ?? string.Empty; Changed(); } }
		public Image Image { get { return m_stateImages != null ? m_stateImages.GetStateImage(ElementState.Normal) : null; } set { Icons.GetValidStateIcon(ElementState.Normal, null).Image = value; Changed(); } }
		public ImageListEx ImageList { get { return m_stateImages != null ? m_stateImages.ImageList : null; } set { Icons.ImageList = value; Changed(); } }
		public int ImageIndex { get { return m_stateImages != null ? m_stateImages.GetImageIndex(ElementState.Normal) : 0; } set { Icons.GetValidStateIcon(ElementState.Normal, null).ImageIndex = value; Changed(); } }
		public Color ImageTransparentColor { get { return m_stateImages != null ? m_stateImages.ImageTransparentColor : Color.Transparent; } set { Icons.ImageTransparentColor = value; } }
		public bool Visible { get { return m_visible; } set { m_visible = value; if (m_parent != null) m_parent.UpdateLayout(); } }
		public bool Enabled { get { return m_enabled; } set { m_enabled = value; Changed(); } }
		public bool Check { get { return m_check; } set { if (m_check == value) return; m_check = value; if (m_parent != null) m_parent.OnItemPropertyChanged(this, BarItemPropertyName.Check); } }
		public object Tag { get; set; }

		internal void SetParent(UIBaseButtonBar parent) { m_parent = parent; }

		private void Changed()
		{
			if (m_parent != null) m_parent.Invalidate(this);
		}

		public void Dispose() { if (m_stateImages != null) m_stateImages.Dispose(); }
	}

	/// <summary>Templates an element draws with (buttons of a bar, thumb of a scroll bar, rows of a list).</summary>
	internal class TemplateList : IDisposable
	{
		private readonly ArrayList m_list;
		private bool m_disposed;

		public TemplateList(int count)
		{
			m_list = new ArrayList(new object[count]);
		}

		public UIControl this[int index]
		{
			get { return (UIControl)m_list[index]; }
			set { m_list[index] = value; }
		}

		public IList List { get { return m_list; } }
		public bool IsDisposed { get { return m_disposed; } }

		public void Scale(SizeF factor)
		{
			foreach (UIControl c in m_list)
				if (c != null) c.Scale(factor, factor);
		}

		public void ResetDrawObjects(DrawObjects.Flags flags)
		{
			foreach (UIControl c in m_list)
				if (c != null) c.ResetActualDrawObjects(flags);
		}

		public void SetDataContext(object ctx)
		{
			foreach (UIControl c in m_list)
				if (c != null) c.DataContext = ctx;
		}

		public void Enabled(bool enabled)
		{
			foreach (UIControl c in m_list)
				if (c != null) c.Enabled = enabled;
		}

		public void ResetFont()
		{
			foreach (UIControl c in m_list)
				if (c != null) c.ResetFont();
		}

		public void Dispose()
		{
			foreach (UIControl c in m_list)
				if (c != null) c.Dispose();
			m_list.Clear();
			m_disposed = true;
		}
	}

	public delegate void UIScrollPositionChangedEventHandler(object sender, UIScrollPositionChangedEvent e);

	/// <summary>Base of the scroll indicators: orientation, value range, thumb rectangle and mouse tracking.</summary>
	public class UIBaseScroller : UIControl
	{
		internal Rectangle m_trackerRect;
		internal int m_minTrackSize = 8;
		internal int m_maxTrackSize;
		internal IMouseHandler m_mouseHandler;
		private Orientation m_orientation;
		private int m_value, m_minimum, m_maximum, m_scrollSize;
		private UIScrollView m_owner;

		public event UIScrollPositionChangedEventHandler ScrollPositionChanged;

		public UIBaseScroller(Orientation orientation)
		{
			m_orientation = orientation;
			IsFocusable = false;
		}

		public Orientation Orientation { get { return m_orientation; } }

		public int Minimum
		{
			get { return m_minimum; }
			set { m_minimum = value; m_trackerRect = Rectangle.Empty; InvalidateContent(); }
		}

		public int Maximum
		{
			get { return m_maximum; }
			set { m_maximum = value; m_trackerRect = Rectangle.Empty; InvalidateContent(); }
		}

		/// <summary>Position; moving it raises ScrollPositionChanged so the owner scrolls.</summary>
		public int Value
		{
			get { return m_value; }
			set
			{
				int v = Math.Max(m_minimum, Math.Min(m_maximum, value));
				if (v != m_value)
				{
					m_value = v;
					m_trackerRect = Rectangle.Empty;
					InvalidateContent();
					if (ScrollPositionChanged != null)
						ScrollPositionChanged(this, new UIScrollPositionChangedEvent(m_orientation, v, ScrollType.Scroll));
				}
			}
		}

		/// <summary>Moves the thumb without raising events.</summary>
		public void SetScrollPos(int pos)
		{
			if (m_value != pos)
			{
				m_value = pos;
				m_trackerRect = Rectangle.Empty;
				InvalidateContent();
			}
		}

		/// <summary>Thickness of the scroller across its direction.</summary>
		public int ScrollSize
		{
			get { return m_scrollSize > 0 ? m_scrollSize : (m_orientation == Orientation.Horizontal ? Height : Width); }
			set { m_scrollSize = value; }
		}

		internal void AttachScroller(UIScrollView owner, Orientation orientation, short size)
		{
			m_owner = owner;
			m_orientation = orientation;
			if (size > 0) m_scrollSize = size;
			SetContainer(owner.ElementContainer, owner);
		}

		internal virtual void OnScrollPropertyChanged(ScrollerPropery p)
		{
			m_trackerRect = Rectangle.Empty;
			InvalidateContent();
		}

		protected virtual Rectangle MeasureTracker()
		{
			return ContentRectangle;
		}

		/// <summary>Placed on its owner's edge, not as one of its children: placing it never rearranges the owner
		/// (a rearrange ends the touch scroll that shows the scroller).</summary>
		internal override void RecalculateBounds()
		{
			ResetFlags(ElementInternalFlags.RecalculateBounds);
			if (m_owner != null)
				RecalculateBounds(m_owner.GetElementArea(this), false);
		}

		internal virtual bool DoMouseHandle(UIMouseEventArgs e)
		{
			return Bounds.Contains(e.Location);
		}

		protected override void OnResize(Size newCtrlSize)
		{
			m_trackerRect = Rectangle.Empty;
			base.OnResize(newCtrlSize);
		}

		protected internal override void OnLayoutUpdated()
		{
			m_trackerRect = MeasureTracker();
			base.OnLayoutUpdated();
		}

		protected override void OnPaint(UIPaintEventArgs e, Rectangle rect)
		{
			if (m_trackerRect.IsEmpty)
				m_trackerRect = MeasureTracker();
		}

		protected internal override void OnMouseMove(UIMouseEventArgs e)
		{
			if (m_mouseHandler != null)
				m_mouseHandler.ProcessMouseMove(e);
			base.OnMouseMove(e);
		}

		protected override void OnMouseDown(UIMouseEventArgs e)
		{
			if (m_mouseHandler != null)
			{
				Capture = true;
				m_mouseHandler.ProcessMouseDown(e);
			}
			base.OnMouseDown(e);
		}

		protected internal override void OnMouseUp(UIMouseEventArgs e)
		{
			if (m_mouseHandler != null)
			{
				m_mouseHandler.ProcessMouseUp(e);
				m_mouseHandler = null;
				Capture = false;
			}
			base.OnMouseUp(e);
		}

		/// <summary>Reacts to a drag of the thumb or a press on the track.</summary>
		internal abstract class IMouseHandler
		{
			protected UIBaseScroller m_scroller;
			protected Size m_trackerSize;

			protected IMouseHandler(UIBaseScroller scroller, Size trackerSize)
			{
				m_scroller = scroller;
				m_trackerSize = trackerSize;
			}

			public abstract void ProcessMouseDown(UIMouseEventArgs e);
			public abstract void ProcessMouseUp(UIMouseEventArgs e);
			public abstract void ProcessMouseMove(UIMouseEventArgs e);

			/// <summary>Value for a thumb offset along the track.</summary>
			protected int CalculatePosition(int offset)
			{
				Rectangle r = m_scroller.ContentRectangle;
				int track = (m_scroller.Orientation == Orientation.Horizontal ? r.Width - m_trackerSize.Width : r.Height - m_trackerSize.Height);
				int range = m_scroller.Maximum - m_scroller.Minimum;
				if (track <= 0 || range <= 0)
					return m_scroller.Minimum;
				return m_scroller.Minimum + (int)((long)offset * range / track);
			}
		}
	}

	/// <summary>Collection of the child elements of a panel: parents them, draws, scales and lays them out.</summary>
	public class UIBaseElementCollection : CollectionBase
	{
		internal UIElement m_owner;

		public UIBaseElementCollection() { }
		internal ArrayList InnerListInternal { get { return InnerList; } }
		internal UIBaseElementCollection(UIElement owner) { m_owner = owner; }

		internal virtual void OnElementAdded(int index, UIElement e) { }
		internal virtual void OnElementRemoved(int index, UIElement e) { }

		protected override void OnInsertComplete(int index, object value)
		{
			UIElement e = (UIElement)value;
			UIControl owner = m_owner as UIControl;
			e.SetContainer(m_owner != null ? m_owner.m_control : null, owner);
			e.SetFlags(ElementInternalFlags.RecalculateBounds | ElementInternalFlags.LayoutUpdated);
			OnElementAdded(index, e);
			if (m_owner != null)
			{
				m_owner.SetFlags(ElementInternalFlags.LayoutUpdated | ElementInternalFlags.RearrangePanel);
				m_owner.Invalidate();
			}
		}

		protected override void OnRemoveComplete(int index, object value)
		{
			UIElement e = (UIElement)value;
			if (m_owner != null && m_owner.m_control != null)
				m_owner.m_control.ResetFocus(e);
			e.SetContainer(null, null);
			OnElementRemoved(index, e);
			if (m_owner != null)
			{
				m_owner.SetFlags(ElementInternalFlags.LayoutUpdated | ElementInternalFlags.RearrangePanel);
				m_owner.Invalidate();
			}
		}

		protected override void OnClear()
		{
			foreach (UIElement e in InnerList)
				e.SetContainer(null, null);
			base.OnClear();
		}

		protected override void OnClearComplete()
		{
			if (m_owner != null)
			{
				m_owner.SetFlags(ElementInternalFlags.LayoutUpdated | ElementInternalFlags.RearrangePanel);
				m_owner.Invalidate();
			}
		}

		internal void DisposeAndClear()
		{
			ArrayList items = new ArrayList(InnerList);
			InnerList.Clear();
			foreach (UIElement e in items)
				e.Dispose();
		}

		internal void SetContainer(Controls.UIElementControl control, UIControl owner)
		{
			foreach (UIElement e in InnerList)
				e.SetContainer(control, owner);
		}

		internal void Scale(SizeF included, SizeF excluded)
		{
			foreach (UIElement e in InnerList)
				if (e is UIControl) ((UIControl)e).Scale(included, excluded);
		}

		internal void OnFontChanged(UIElement fontOwner, Font font)
		{
			foreach (UIElement e in InnerList)
				if (e is UIControl && !((UIControl)e).HasOwnFont)
					((UIControl)e).OnFontChanged(fontOwner, font);
		}

		internal void OnLayoutUpdated()
		{
			foreach (UIElement e in InnerList)
				if (e.HasFlags(ElementInternalFlags.LayoutUpdated))
					e.ProcessLayoutUpdate();
		}

		/// <summary>Draws the visible children; rect is the owner's content area in paint coordinates.</summary>
		internal void Draw(UIPaintEventArgs e, Rectangle rect)
		{
			Point offset = rect.Location;
			UIScrollView sv = m_owner as UIScrollView;
			if (sv != null)
				offset.Offset(sv.ViewOrigin.X - sv.ScrollPosition.X, sv.ViewOrigin.Y - sv.ScrollPosition.Y);
			Rectangle clip = e.Clip.Rectangle;
			foreach (UIElement c in new ArrayList(InnerList))
			{
				if (!c.ElementIsVisible)
					continue;
				Rectangle b = c.Bounds;
				b.Offset(offset);
				if (!b.IntersectsWith(clip) || b.Width <= 0 || b.Height <= 0)
					continue;
				UIClip prev = e.Clip;
				e.IntersectClip(Rectangle.Intersect(b, rect));
				c.DrawElement(e, b.Location);
				e.SetClip(prev);
			}
		}
	}
}
