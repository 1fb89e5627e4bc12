/*
 * A bar control that lays out a list of bar items along one axis, paints each one through a shared
 * UIButton template, and maps mouse and key input to item indexes. Items live in
 * UIBarItemCollection, whose insert and remove hooks call back into the bar to share its image
 * list, set the item's parent and request a new layout. Rearrange only flags LayoutUpdated and
 * invalidates; OnLayoutUpdated assigns each item's m_position and m_size. GetItemAtPoint,
 * GetBounds, VisibleCount and OnPaint read those values, offset by the first visible item and
 * m_scrollPos. Check behaviour is left to subclasses through OnItemChecked, which the mouse
 * handlers call with MouseDown, MouseUp or Canceled.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

using System.Xml.Serialization;
using System.ComponentModel;
using System.ComponentModel.Design;
using System.ComponentModel.Design.Serialization;
using System.Collections;

using Renvaren.Drawing;
using Renvaren.Controls;
using Renvaren.UIElements.Themes;
using Renvaren.UIElements.Internals;
using System.Drawing.Drawing2D;

namespace Renvaren.UIElements
{
	public class UIBaseButtonBar : UIControl
	{
		/// <summary>
		/// Marks "no scroll offset". GetBounds and OnPaint read it as 0, and GetItemAtPoint skips
		/// the subtraction when it is set.
		/// </summary>
		static internal int ResetedScrollPos = int.MinValue;

		internal Orientation m_orientation;
		private ImageListEx m_imageList;

		private int m_textImageSpacing = 0;
		private Color m_imageTransparentColor = Color.Transparent;
		internal TextImageRelation m_textImageRelation = TextImageRelation.ImageBeforeText;

		/// <summary>
		/// -1 means no selection. OnMouseUp moves the focus back to this index after every press on
		/// an enabled item.
		/// </summary>
		internal int m_selectedIndex = -1;
		/// <summary>
		/// -1 makes OnPaint use BorderOffset as the line thickness, shifted back so the line
		/// overlaps the item's end. 0 draws no separators. Only positive values add space between
		/// items in OnLayoutUpdated.
		/// </summary>
		internal int m_separatorThickness = -1;
		internal int m_buttonSpacing;
		/// <summary>
		/// A positive value gives every visible item this fixed length. Otherwise OnLayoutUpdated
		/// divides the view length among the visible items.
		/// </summary>
		internal int m_buttonSize;

		/// <summary>
		/// Has one slot per Template value and is sized by Template.Count, so Count must stay the
		/// last enum member.
		/// </summary>
		internal TemplateList m_templates = new TemplateList((int)Template.Count);

		/// <summary>
		/// OnPaint recomputes this on each paint as the scroll offset minus the first visible
		/// item's position.
		/// </summary>
		internal Point m_originOffset = Point.Empty;

		internal int m_firstVisible = 0;
		internal int m_scrollPos = ResetedScrollPos;

		/// <summary>
		/// -1 means no item has focus. Mouse and arrow keys change it by item index.
		/// </summary>
		internal int m_focusedButton = -1;
		internal UIBarItem m_activeItem = null;
		internal UIBarItemCollection m_items = null;

		internal enum Template
		{
			Item, LeftArrow, RightArrow, Count
		}
		internal enum CheckAction
		{
			Canceled,
			MouseDown,
			MouseUp
		}
		/// <summary>For internal use only</summary>
		public UIBaseButtonBar()
			: this(null, null)
		{
		}


		/// <summary>For internal use only</summary>
		internal UIBaseButtonBar(UIStyle style, string name)
			: base(style, name)
		{
		}
		/// <summary>For internal use only</summary>
		internal override ElementInternalFlags DefaultFlags()
		{
			return
				ElementInternalFlags.IsFocusable |
				ElementInternalFlags.ClipContent |
				ElementInternalFlags.ClipRoundedBounds |
				ElementInternalFlags.IsTabStop;
		}

		/// <summary>For internal use only</summary>
		protected override void Dispose(bool disposing)
		{
			// Items are disposed only on an explicit dispose. The reference is dropped in both
			// cases, so a later Items access builds a new empty collection.
			if (disposing && m_items != null)
				m_items.DisposeAndClear();
			m_items = null;
			base.Dispose(disposing);
		}

		/// <summary>For internal use only</summary>
		internal override TemplateList Templates { get { return m_templates; } }


		[Renvaren.UIElements.Design.FilterElement("Renvaren.UIElements.Design.FilterUIBaseButtonBarItemTemplate"), DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
		public UIButton ItemTemplate
		{
			get
			{
				// Created on first access. It is registered as this bar's template, and its
				// Invalidated event repaints the whole bar, because every item is drawn with it.
				UIButton tpl = (UIButton)m_templates[(int)Template.Item];
				if (tpl == null)
				{
					tpl = OnCreateItemTemplate();
					tpl.IsFocusable = false;
					tpl.RegisterAsTemplate(this);
					tpl.Invalidated += new UIInvalidateEventHandler(ItemInvalidated);
					m_templates[(int)Template.Item] = tpl;
				}
				return tpl;
			}
		}

		/// <summary>For internal use only.</summary>
		protected internal override System.Drawing.Size DefaultSize
		{
			get { return new Size(200, 30); }
		}

		/// <summary>For internal use only</summary>
		protected override Size OnCalculateDesiredContentSize()
		{
			if (Parent != null)
			{
				// Fills the parent's content along the orientation axis and takes 30 pixels across
				// it.
				return (Orientation == Orientation.Horizontal) ? new Size(Parent.ContentSize.Width, 30) : new Size(30, Parent.ContentSize.Height);
			}
			return base.OnCalculateDesiredContentSize();
		}

		/// <summary>For internal use only</summary>
		public override Alignment TextAlignment
		{
			// Alignment is stored on the template because DrawItem paints every item through it.
			get { return ItemTemplate.TextAlignment; }
			set
			{
				ItemTemplate.TextAlignment = value;
				base.TextAlignment = value;
			}
		}

		[DefaultValue(Orientation.Horizontal), XmlAttribute]
		public Orientation Orientation
		{
			get { return m_orientation; }
			set
			{
				// Positions are measured along the axis, so a new orientation needs a fresh
				// layout.
				if (m_orientation != value)
				{
					m_orientation = value;
					OnOrientationChanged();
					Rearrange();
				}
			}
		}
		[XmlAttribute]
		public TextImageRelation TextImageRelation
		{
			get { return m_textImageRelation; }
			set
			{
				if (m_textImageRelation != value)
				{
					m_textImageRelation = value;
					SetAutoSizeInvalid();
					Invalidate();
				}
			}
		}
		protected virtual bool ShouldSerializeTextImageRelation()
		{
			return m_textImageRelation != TextImageRelation.ImageBeforeText;
		}
		public Renvaren.Controls.ImageListEx ImageList
		{
			get { return m_imageList; }
			set
			{
				if (m_imageList != value)
				{
					// Runs before m_imageList is replaced, since items compare against the old
					// value. Items with no list, or with the bar's old list, follow the new one;
					// items with their own list keep it.
					foreach (UIBarItem bi in Items)
					{
						Renvaren.Controls.ImageListEx imgListB = bi.ImageList;
						if (imgListB == null || imgListB == m_imageList)
							bi.ImageList = value;
					}
					m_imageList = value;
					SetAutoSizeInvalid();
					Invalidate();
				}
			}
		}

		protected virtual bool ShouldSerializeImageList()
		{
			return (m_imageList != null && m_imageList.Images.Count > 0);
		}
		public virtual void ResetImageList()
		{
			// Clears only the bar's field. Items keep whatever list they were given.
			if (m_imageList != null)
				m_imageList = null;
		}
		[XmlAttribute, DefaultValue(0)]
		public int TextImageSpacing
		{
			get { return m_textImageSpacing; }
			set
			{
				if (m_textImageSpacing != value)
				{
					m_textImageSpacing = value;
					Invalidate();
				}
			}
		}
		[XmlAttribute, DefaultValue("00FFFFFF")]
		public Color ImageTransparentColor
		{
			get { return m_imageTransparentColor; }
			set
			{
				// An empty colour is stored as Transparent. The new colour reaches only items that
				// share the bar's image list.
				if (value.IsEmpty)
					value = Color.Transparent;
				if (value != m_imageTransparentColor)
				{
					m_imageTransparentColor = value;
					foreach (UIBarItem bi in Items)
					{
						Renvaren.Controls.ImageListEx imgListB = bi.ImageList;
						if (imgListB == m_imageList)
							bi.ImageTransparentColor = value;
					}
					Invalidate();
				}
			}
		}
		[XmlAttribute]
		public int SeparatorThickness
		{
			get { return m_separatorThickness; }
			set
			{
				if (m_separatorThickness != value)
				{
					m_separatorThickness = value;
					InvalidateContent();
				}
			}
		}
		protected virtual bool ShouldSerializeSeparatorThickness()
		{
			return m_separatorThickness != -1;
		}

		protected virtual UIButton OnCreateItemTemplate()
		{
			return new UIButton() { PressedContentOffset = 0 };
		}

		public delegate void UIBarItemEventHandler(object sender, UIBarItemEventArgs e);



		protected virtual void OnOrientationChanged()
		{
		}
		/// <summary>
		/// pt is in content coordinates. Example: first visible item at position 100, no scroll,
		/// and an item at position 150 with size 50 gives posStart 50, so pt.X 60 returns that
		/// item. The scan starts at m_firstVisible and skips hidden items; anything outside the
		/// content or any empty list yields -1.
		/// </summary>
		public virtual int GetItemAtPoint(Point pt)
		{
			Size size = ContentSize;
			Rectangle rect = new Rectangle(0, 0, size.Width, size.Height);

			int itemCount = Items.Count;
			if (itemCount <= 0)
				return -1;

			if (!rect.Contains(pt))
				return -1;

			int viewPos, viewSize;
			if (m_orientation == Orientation.Horizontal)
			{
				viewPos = pt.X;
				viewSize = rect.Width;
			}
			else
			{
				viewPos = pt.Y;
				viewSize = rect.Height;
			}

			if (viewPos >= 0 && viewPos < viewSize)
			{
				int viewStart = FirstVisible.m_position;
				if (m_scrollPos != ResetedScrollPos)
					viewStart -= m_scrollPos;

				for (int i = m_firstVisible; i < itemCount; i++)
				{
					UIBarItem item = Items[i];
					if (item.Visible)
					{
						int posStart = item.m_position - viewStart;
						if (posStart <= viewPos && posStart + item.m_size > viewPos)
							return i;
					}
				}
			}
			return -1;
		}

		protected UIBarItem FirstVisible
		{
			get
			{
				int itemCount = Items.Count;
				if (itemCount > 0)
				{
					// Reading this property clamps m_firstVisible into range as a side effect.
					if (m_firstVisible < 0)
						m_firstVisible = 0;
					else if (m_firstVisible >= itemCount)
						m_firstVisible = itemCount - 1;

					return m_items[m_firstVisible];
				}
				else
					return null;
			}
		}

		/// <summary>
		/// Counts from the first visible item until an item's start, relative to it, passes the
		/// view. With starts 0, 50, 100, 150 and a 120-pixel view, i = 3 is the first past it and
		/// the result is 3 - 1 - 0 = 2. When every start fits, the result is itemCount - 1 -
		/// iFirst.
		/// </summary>
		internal int VisibleCount
		{
			get
			{
				int iFirst = (m_firstVisible < 0) ? 0 : m_firstVisible;
				int itemCount = Items.Count;
				if (itemCount <= 0)
					return 0;
				int viewSize = (Orientation == Orientation.Horizontal) ? ContentSize.Width : ContentSize.Height;
				int nextPos = m_items[iFirst].m_position;
				for (int i = iFirst; i < itemCount; i++)
				{
					int pos = m_items[i].m_position - nextPos;
					if (viewSize < pos)
						return i - 1 - iFirst;
				}
				return itemCount - 1 - iFirst;
			}
		}
		/// <summary>
		/// Repaints only the item's own area, and only while it is visible.
		/// </summary>
		public void Invalidate(UIBarItem item)
		{
			if (item.Visible)
				InvalidateContent(GetBounds(item));
		}

		private void ItemInvalidated(object sender, UIInvalidateEventArgs e)
		{
			this.Invalidate();
		}

		/// <summary>
		/// Returns a content-relative rectangle spanning the full cross-axis size. Example: item at
		/// 150, first visible at 100, no scroll gives a leading edge of 50. With no items it
		/// returns Rectangle.Empty.
		/// </summary>
		protected virtual Rectangle GetBounds(UIBarItem item)
		{
			UIBarItem first = FirstVisible;
			if (first != null)
			{
				int iscrollPos = (m_scrollPos == ResetedScrollPos) ? 0 : m_scrollPos;
				if (m_orientation == Orientation.Horizontal)
					return new Rectangle(item.m_position - first.m_position + iscrollPos, 0, item.m_size, ContentSize.Height);
				else
					return new Rectangle(0, item.m_position - first.m_position + iscrollPos, ContentSize.Width, item.m_size);
			}
			else
				return Rectangle.Empty;
		}

		protected override void OnForegroundChanged(object sender, UITextEventArgs e)
		{
			// Templates drop their cached draw objects so the next paint rebuilds them with the
			// new font or colour.
			m_templates.ResetDrawObjects(DrawObjects.Flags.FontChanged);
			base.OnForegroundChanged(sender, e);
		}

		protected internal override void OnFontChanged(UIElement fontOwner, System.Drawing.Font font)
		{
			m_templates.ResetDrawObjects(DrawObjects.Flags.FontChanged);
			base.OnFontChanged(fontOwner, font);
			Rearrange();
		}
		/// <summary>
		/// One template button draws every item. The item's state images, text, check and enabled
		/// state are swapped in, the button is drawn, and then only the template's own images are
		/// restored. The item's images first receive the bar's text-image relation, spacing and the
		/// template's image alignment.
		/// </summary>
		protected virtual void DrawItem(UIPaintEventArgs e, int index, UIBarItem item, Rectangle rect, bool bChecked)
		{
			UIButton button = ItemTemplate;
			if (item.m_stateImages != null)
			{
				item.m_stateImages.TextImageRelation = m_textImageRelation;
				item.m_stateImages.TextImageSpacing = m_textImageSpacing;
				item.m_stateImages.ImageAlignment = button.ImageAlignment;
			}
			UIStateIcons images = button.m_stateImages;
			button.m_stateImages = item.m_stateImages;

			button.Text = item.Text;
			button.Check = bChecked;
			button.Enabled = item.Enabled;

			button.DrawElement(e, rect.Location, rect.Size);
			button.m_stateImages = images;
		}
		protected override void ScaleElement(SizeF factor, BoundsSpecified specified)
		{
			// Only positive thickness is scaled, so -1 keeps its meaning. Spacing and size always
			// use the width factor, whatever the orientation.
			if (m_separatorThickness > 0)
				m_separatorThickness = (int)(m_separatorThickness * factor.Width);
			this.m_buttonSpacing = (int)(this.m_buttonSpacing * factor.Width);
			this.m_buttonSize = (int)(m_buttonSize * factor.Width);
			base.ScaleElement(factor, specified);
		}
		protected override void OnResize(Size newCtrlSize)
		{
			base.OnResize(newCtrlSize);
			Rearrange();
		}
		/// <summary>For internal use only.</summary>
		internal virtual void Rearrange()
		{
			// Layout is deferred: this only flags the element and invalidates, and positions are
			// recomputed in OnLayoutUpdated.
			this.SetFlags(ElementInternalFlags.LayoutUpdated);
			this.InvalidateContent();
		}

		/// <summary>For internal use only.</summary>
		protected internal override void OnLayoutUpdated()
		{
			int itemCount = Items.Count;
			if (itemCount > 0)
			{
				int itemPos = 0;
				int iSeparatorSize = (m_separatorThickness > 0) ? m_separatorThickness : 0;
				// Fixed-size mode. Each visible item gets m_buttonSize and the next start moves by
				// size plus spacing plus separator. Hidden items take the current position with
				// size 0.
				if (m_buttonSize > 0)
				{
					foreach (UIBarItem item in Items)
					{
						item.m_position = itemPos;
						if (item.Visible)
						{
							item.m_size = m_buttonSize;
							itemPos += item.m_size + m_buttonSpacing + iSeparatorSize;
						}
						else
							item.m_size = 0;
					}
				}
				else
				{
					// Fill mode. Example: view 200, 3 visible items, spacing 10 gives itemSize
					// (200 - 20) / 3 = 60 and positions 0, 70, 140. The last item takes 200 - 140
					// = 60. With a 2-pixel separator the positions become 0, 72, 144 and the last
					// item shrinks to 56.
					int viewSize = (m_orientation == Orientation.Horizontal) ? ContentSize.Width : ContentSize.Height;
					int VisibleItems = 0;
					foreach (UIBarItem item in Items)
						if (item.Visible)
							VisibleItems++;
						else
						{
							item.m_position = 0;
							item.m_size = 0;
						}
					if (VisibleItems > 0)
					{
						int itemSize;
						// Without spacing, or with one item, the view is split evenly and the last
						// item absorbs the remainder. Example: 200 / 3 = 66 for the first two, 200
						// - 132 = 68 for the last.
						if (m_buttonSpacing > 0 && VisibleItems > 1)
						{
							int iSpacing = m_buttonSpacing;
							itemSize = (viewSize - (VisibleItems - 1) * iSpacing) / VisibleItems;
							iSpacing = (viewSize - VisibleItems * itemSize) / (VisibleItems - 1);
						}
						else
							itemSize = viewSize / VisibleItems;

						int visibles = 0;
						for (int i = 0; i < itemCount; i++)
						{
							UIBarItem item = Items[i];
							item.m_position = itemPos;
							if (item.Visible)
							{
								item.m_size = (visibles < VisibleItems - 1) ? itemSize : viewSize - itemPos;
								itemPos += item.m_size + m_buttonSpacing + iSeparatorSize;
								visibles++;
							}
							else
								item.m_size = 0;
						}
					}
				}

				// Clamps the first visible index, then moves it to the next visible item forward.
				// If none is found it searches backward, stopping at index 0 without checking it.
				if (m_firstVisible < 0)
					m_firstVisible = 0;
				else if (m_firstVisible >= itemCount)
					m_firstVisible = itemCount - 1;

				if (!m_items[m_firstVisible].Visible)
				{
					int left = m_firstVisible;
					while (++m_firstVisible < itemCount && !m_items[m_firstVisible].Visible) ;
					if (m_firstVisible == itemCount)
					{
						m_firstVisible = left;
						while (--m_firstVisible > 0 && !m_items[m_firstVisible].Visible) ;
						if (m_firstVisible < 0)
							m_firstVisible = 0;
					}
				}
			}
			base.OnLayoutUpdated();
		}

		/// <summary>For internal use only.</summary>
		internal virtual void ResetScrollPos()
		{
			m_scrollPos = ResetedScrollPos;
		}

		/// <summary>
		/// Clipped to the paint area. An opaque brush fills the line; otherwise the colour is
		/// blended into the virtual buffer.
		/// </summary>
		private void DrawLine(UIPaintEventArgs e, Rectangle r, Color lineColor, SolidBrush lineBrush)
		{
			r.Intersect(e.Clip.Rectangle);
			if (lineBrush != null)
				e.Graphics.FillRectangle(lineBrush, r);
			else
				e.VirtualBuffer.BlendRect(r, lineColor);
		}
		protected override void OnPaint(UIPaintEventArgs e, Rectangle rect)
		{
			int itemCount = (m_items != null) ? m_items.Count : 0;
			m_originOffset = Point.Empty;

			if (m_items != null && itemCount > 0)
			{
				Rectangle rectView = e.Clip.Rectangle;
				SolidBrush lineBrush = null;
				Color lineColor = this.BorderColor;

				int iScrollPos;
				// The origin offset puts the first visible item at the rectangle's start. Items
				// are scanned from index 0; those ending before the clip are skipped, and the loop
				// stops at the first item starting past it.
				iScrollPos = (m_scrollPos == ResetedScrollPos) ? 0 : m_scrollPos;

				int lineThickness = m_separatorThickness;
				int lineOffset = 0;
				if (lineThickness < 0)
				{
					lineThickness = BorderOffset;
					lineOffset = -lineThickness;
				}
				if (lineThickness > 0)
				{
					// A brush is made only for opaque colours or when no virtual buffer exists.
					// Translucent lines go through BlendRect instead.
					if (lineColor.A == 255 || e.VirtualBuffer == null)
						lineBrush = new SolidBrush(lineColor);
				}

				UIBarItem item = FirstVisible;
				rectView.Intersect(rect);

				if (Orientation == Orientation.Horizontal)
				{
					m_originOffset.X = (iScrollPos - item.m_position);

					int iPos = rect.X + m_originOffset.X;
					int y = rect.Y;
					int h = rect.Height;
					for (int i = 0; i < itemCount; i++)
					{
						item = Items[i];
						if (item.Visible)
						{
							int x = iPos + item.m_position;
							if (x > rectView.Right)
								break;
							if (x + item.m_size > rectView.Left)
							{
								Rectangle rectItem = new Rectangle(x, y, item.m_size, h);
								DrawItem(e, i, item, rectItem, item.Check);
								// A separator follows each drawn item except the last index, even
								// when the items after it are hidden.
								if (lineThickness > 0 && i < itemCount - 1)
								{
									rectItem = new Rectangle(rectItem.Right + lineOffset, rect.Top, lineThickness, h);
									DrawLine(e, rectItem, lineColor, lineBrush);
								}
							}
						}
					}
				}
				else
				{
					m_originOffset.Y = (iScrollPos - item.m_position);

					int x = rect.X;
					int iPos = rect.Y + m_originOffset.Y;
					int w = rect.Width;

					for (int i = 0; i < itemCount; i++)
					{
						item = Items[i];
						if (item.Visible)
						{
							int y = iPos + item.m_position;
							if (y > rectView.Bottom)
								break;
							if (y + item.m_size > rectView.Top)
							{
								Rectangle rectItem = new Rectangle(x, y, w, item.m_size);
								DrawItem(e, i, item, rectItem, item.Check);
								if (lineThickness > 0 && i < itemCount - 1)
								{
									rectItem = new Rectangle(rectItem.Left, rectItem.Bottom + lineOffset, w, lineThickness);
									DrawLine(e, rectItem, lineColor, lineBrush);
								}
							}
						}
					}
				}
				if (lineBrush != null)
				{
					lineBrush.Dispose();
					lineBrush = null;
				}
			}
		}

		/// <summary>
		/// Scrolling resets on each press. Disabled items or misses leave no active item, so no
		/// check action runs. Update repaints the pressed state at once.
		/// </summary>
		protected override void OnMouseDown(UIMouseEventArgs e)
		{
			ResetScrollPos();
			m_focusedButton = GetItemAtPoint(e.ContentLocation);
			m_activeItem = (m_focusedButton < 0 || !Items[m_focusedButton].Enabled) ? null : Items[m_focusedButton];
			if (m_activeItem != null)
			{
				OnItemChecked(m_focusedButton, CheckAction.MouseDown);
				Update();
			}
			base.OnMouseDown(e);
		}
		/// <summary>
		/// Acts only when the press began on an enabled item. A release over another item or over
		/// nothing cancels the up event and reports Canceled with that index, which may be -1.
		/// </summary>
		protected internal override void OnMouseUp(UIMouseEventArgs e)
		{
			if (m_activeItem != null)
			{
				int btn = GetItemAtPoint(e.ContentLocation);
				if (btn < 0 || m_focusedButton != btn)
				{
					e.UpEventCanceled = true;
					OnItemChecked(btn, CheckAction.Canceled);
				}
				else
					OnItemChecked(btn, CheckAction.MouseUp);
				m_focusedButton = m_selectedIndex;
				this.Update();
			}

			base.OnMouseUp(e);
		}

		/// <summary>
		/// A visibility change needs a new layout. Other changes repaint just that item, and only
		/// once it has a laid-out size.
		/// </summary>
		internal virtual void OnItemPropertyChanged(UIBarItem item, BarItemPropertyName name)
		{
			if (name == BarItemPropertyName.Visible)
				this.Rearrange();
			else if (item.Visible)
			{
				if (item.m_size > 0)
					Invalidate(item);
			}
		}

		internal virtual void OnItemChecked(int itemIndex, CheckAction action)
		{
		}

		protected override void OnKeyDown(KeyEventArgs e)
		{
			base.OnKeyDown(e);
			if (e.Handled)
				return;

			// Left and Right move focus by index without wrapping and include hidden or disabled
			// items. Enter and Space only mark the key handled when focus is on a valid index.
			switch (e.KeyCode)
			{
				case Keys.Left:
					if (m_focusedButton - 1 >= 0)
					{
						m_focusedButton--;
						e.Handled = true;
					}
					break;
				case Keys.Right:
					if (m_focusedButton + 1 < this.Items.Count)
					{
						m_focusedButton++;
						e.Handled = true;
					}
					break;
				case Keys.Enter:
				case Keys.Space:
					if (m_focusedButton >= 0 && m_focusedButton < this.Items.Count)
					{
						e.Handled = true;
					}
					break;
			}
		}


		protected internal override bool OnReadDescendantElement(UIReader reader, string elementName)
		{
			// Reading "Items" replaces the current items, since ReadXml disposes them first.
			if (elementName == "Items")
			{
				Items.ReadXml(reader);
				return true;
			}

			return base.OnReadDescendantElement(reader, elementName);
		}
		/// <summary>For internal use only</summary>
		protected internal override void OnWriteXml(UIWriter writer)
		{
			base.OnWriteXml(writer);
			// Items are not written when the bar sits inside a UITabPanel.
			if (Items.Count > 0 && !(Parent is UITabPanel))
				Items.WriteXml(writer, "Items");
		}
		/// <summary>For internal use only</summary>
		internal override void SetDefaultAppearance(UIElementAppearance p, UIStyle style)
		{
			base.SetDefaultAppearance(p, style);
			m_textAlignment = Alignment.MiddleCenter;
		}

		/// <summary>
		/// An added item receives the bar's image list and transparent colour only if it has no
		/// list of its own. It is then parented and the bar is laid out again.
		/// </summary>
		protected internal virtual void OnButtonAdded(UIBarItemEventArgs e)
		{
			UIBarItem bi = e.Item;
			if (bi.ImageList == null && m_imageList != null)
			{
				bi.ImageList = m_imageList;
				bi.ImageTransparentColor = this.m_imageTransparentColor;
			}
			bi.SetParent(this);
			Rearrange();
		}

		protected internal virtual void OnButtonRemoved(UIBarItemEventArgs e)
		{
			// A removed item loses only the bar's shared image list and keeps one of its own.
			UIBarItem bi = e.Item;
			if (bi.ImageList == m_imageList)
				bi.ImageList = null;
			bi.SetParent(null);
			Rearrange();
		}
		[XmlIgnore, DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
		public UIBarItemCollection Items
		{
			get
			{
				if (m_items == null)
					m_items = new UIBarItemCollection(this);
				return m_items;
			}
		}

		/// <summary>
		/// CollectionBase hooks forward each insert and removal to the owner, which must be a
		/// UIBaseButtonBar because the hooks cast it to one.
		/// </summary>
		public class UIBarItemCollection : System.Collections.CollectionBase, IUISerializable
		{
			internal UIControl m_owner;

			public UIBarItemCollection(UIControl owner)
			{
				m_owner = owner;
			}

			public int GetChildIndex(UIBarItem child)
			{
				return base.List.IndexOf(child);
			}

			public int IndexOf(UIBarItem value)
			{
				return base.List.IndexOf(value);
			}

			public bool Contains(UIBarItem value)
			{
				return base.List.Contains(value);
			}

			public int Add(UIBarItem value)
			{
				return base.List.Add(value);
			}

			public void Insert(int index, UIBarItem value)
			{
				base.List.Insert(index, value);
			}

			public void Remove(UIBarItem value)
			{
				base.List.Remove(value);
			}


			/// <summary>
			/// Out-of-range reads return null and out-of-range writes are ignored instead of
			/// throwing.
			/// </summary>
			public UIBarItem this[int index]
			{
				get
				{
					if (index >= 0 && index < this.Count)
						return (UIBarItem)base.InnerList[index];
					return null;
				}
				set
				{
					if (index >= 0 && index < this.Count)
						base.List[index] = value;
				}
			}

			protected override void OnInsertComplete(int index, object value)
			{
				UIBarItem bi = value as UIBarItem;
				if (bi != null && m_owner != null)
					((UIBaseButtonBar)m_owner).OnButtonAdded(new UIBaseButtonBar.UIBarItemEventArgs(bi));
				base.OnInsertComplete(index, value);
			}

			protected override void OnRemoveComplete(int index, object value)
			{
				UIBarItem bi = value as UIBarItem;
				if (bi != null && m_owner != null)
					((UIBaseButtonBar)m_owner).OnButtonRemoved(new UIBaseButtonBar.UIBarItemEventArgs(bi));
				base.OnRemoveComplete(index, value);
			}



			/// <summary>
			/// CollectionBase clearing does not raise a removal hook for each item, so each item's
			/// removal is reported here first.
			/// </summary>
			protected override void OnClear()
			{
				for (int i = 0; i < this.Count; ++i)
				{
					if (base.InnerList[i] != null)
						OnRemoveComplete(i, base.InnerList[i]);
				}
				base.OnClear();
			}

			/// <summary>
			/// Reports each removal, disposes the item, then clears the inner list directly so the
			/// clear hooks do not run again.
			/// </summary>
			internal void DisposeAndClear()
			{
				for (int i = 0; i < this.Count; ++i)
				{
					if (base.InnerList[i] != null)
					{
						OnRemoveComplete(i, base.InnerList[i]);
						UIBarItem bi2 = base.InnerList[i] as UIBarItem;
						if (bi2 != null)
							bi2.Dispose();
					}
				}
				base.InnerList.Clear();
			}

			public void ReadXml(UIReader reader)
			{
				this.DisposeAndClear();
				reader.ReadCollection(this, "BarItem", typeof(UIBarItem));
			}

			public void WriteXml(UIWriter writer, string name)
			{
				writer.WriteCollection(this, name, "BarItem", false);
			}
		}

		/// <summary>
		/// Carries the single item that was added or removed.
		/// </summary>
		public class UIBarItemEventArgs
		{
			private UIBarItem m_item;

			public UIBarItemEventArgs(UIBarItem element)
			{
				m_item = element;
			}

			public UIBarItem Item
			{
				get { return m_item; }
			}
		}
	}
}
