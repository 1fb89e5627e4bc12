/*
 * A scrollable container that owns a child element collection, passes its own state down to the
 * children, lays them out and routes mouse input to them. The collection is created only when
 * Children is first read, so members that only read check m_children for null first. Layout
 * requests arrive from resizing, child add or remove, scaling, font and layout updates; they mark
 * RearrangePanel and run Rearrange, which calls RearrangeElements, then the overridable
 * OnRearrange, then SetPanelSize, which sets the scroll document. The cached children area, the
 * last area handed to OnRearrange, and the LockLayoutUpdate and IsRearranging flags are shared by
 * these steps and stop them re-entering each other. A mouse down picks an active child, and later
 * move, click and up events go to that child until the mouse up clears it.
 */
using System;
using System.Drawing;
using System.ComponentModel;

namespace Renvaren.UIElements
{
	#region UIPanel
	public class UIPanel : UIScrollView
	{
		#region Members
		/// <summary>
		/// Null until Children is read; Dispose disposes the elements and sets this back to null.
		/// </summary>
		private UIElement.UIElementCollection m_children;
		/// <summary>
		/// Element chosen by ProcessMouseDown that receives the following move, click and up
		/// events; cleared by the next mouse down, by mouse up and by Dispose.
		/// </summary>
		private UIElement m_activeChild;

		/// <summary>
		/// Area last passed to OnRearrange; a parent panel compares it with the area it is about to
		/// use and, when they differ, clears ValidAutoSize on this panel before recalculating its
		/// bounds.
		/// </summary>
		internal Size m_lastUsedContentArea = Size.Empty;
		/// <summary>
		/// Cache behind ChildrenArea; a width of 0 means it must be recomputed, so resizing, layout
		/// and minimum-size changes and each rearrange pass reset it to Size.Empty.
		/// </summary>
		private Size m_childrenArea = Size.Empty;
		#endregion
		#region Constructors
		public UIPanel()
		{
			// Both constructors set the same defaults; BothSingle is also the value that
			// ShouldSerializeAllowedScrollDirection treats as default, and the flags make the
			// first layout pass rearrange the children.
			m_allowedScrollDirection = ScrollDirection.BothSingle;
			SetFlags(ElementInternalFlags.RearrangeOnChildLayoutChanged | ElementInternalFlags.RearrangePanel);
		}

		/// <summary>
		/// UIPanel constructor
		/// </summary>
		public UIPanel(UIScrollView src)
			: base(src)
		{
			m_allowedScrollDirection = ScrollDirection.BothSingle;
			SetFlags(ElementInternalFlags.RearrangeOnChildLayoutChanged | ElementInternalFlags.RearrangePanel);
		}		
		#endregion
		#region Properties
		/// <summary>
		/// Content visibility makes the designer write the items of the collection rather than
		/// replace the property.
		/// </summary>
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
		public UIElement.UIElementCollection Children
		{
			get
			{
				// Created through the virtual factory so a derived panel can supply its own
				// collection type.
				if (m_children == null)
					m_children = CreateElementCollection();
				return m_children;
			}
		}
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public bool HasChildren
		{
			get
			{
				// Reads only the existing field, so asking never creates an empty collection.
				return ((m_children != null) && (m_children.Count > 0));
			}
		}

		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public bool HasFocusableChild
		{
			get
			{
				// Depth-first search: a nested panel counts only through its descendants, never by
				// itself, while any other child counts when IsFocusable; no children gives false.
				if (m_children != null)
					foreach (UIElement c in m_children)
					{
						UIPanel pnl = c as UIPanel;
						if (pnl != null)
						{
							if (pnl.HasFocusableChild)
								return true;
						}
						else if (c.IsFocusable)
							return true;
					}
				return false;
			}
		}

		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		internal bool HasActiveChild
		{
			get
			{
				// Same walk as HasFocusableChild, but a non-panel child counts only when none of
				// the hidden, disabled, mouse-transparent, hide-in-panel or parent-hidden/disabled
				// flags is set.
				if (m_children != null)
					foreach (UIElement c in m_children)
					{
                        UIPanel pnl = c as UIPanel;
						if (pnl != null)
						{
							if (pnl.HasActiveChild)
								return true;
						}
						else if ((c.m_privateFlags & (ElementInternalFlags.Hidden | ElementInternalFlags.Disabled |
							ElementInternalFlags.TransparentMouse | ElementInternalFlags.HideInPanel |
							ElementInternalFlags.ParentDisabled | ElementInternalFlags.ParentHidden)) == 0)
						{
							return true;
						}
					}
				return false;
			}
		}
		#endregion
		#region Methods
		internal override ElementInternalFlags DefaultFlags()
		{
			return ElementInternalFlags.ClipContent	| ElementInternalFlags.IsTabStop;
		}

		protected override void Dispose(bool disposing)
		{
			// Set before the children are cleared so that, if clearing raises OnControlRemoved,
			// that handler takes its short branch that only notifies the container and
			// subscribers.
			m_isDisposed = true;
			m_activeChild = null;
			if (m_children != null)
			{
				m_children.DisposeAndClear();
				m_children = null;
			}
			base.Dispose(disposing);
		}

		protected override bool ShouldSerializeAllowedScrollDirection()
		{
			// Persist the value only when it differs from the BothSingle set by the constructors,
			// matching ResetAllowedScrollDirection.
			return (m_allowedScrollDirection != ScrollDirection.BothSingle);
		}

		public override void ResetAllowedScrollDirection()
		{
			this.AllowedScrollDirection = ScrollDirection.BothSingle;
		}

		internal override void SetContainer(Renvaren.UIElements.Controls.UIElementControl control, UIControl parent)
		{
			// The panel is attached first; existing children are then attached with this panel as
			// their parent.
			base.SetContainer(control, parent);
			if (m_children != null)
				m_children.SetContainer(control, this);
		}

		/// <summary>
		/// Derived panels return false to keep child sizes unchanged when scaled; the panel itself
		/// is still scaled and rearranged.
		/// </summary>
		protected virtual bool ScaleChildren
		{
			get
			{
				return true;
			}
		}

		internal override void Scale(SizeF includedFactor, SizeF excludedFactor)
		{
			base.Scale(includedFactor, excludedFactor);
			ScaleChildElements(includedFactor, excludedFactor);
		}

		private void ScaleChildElements(SizeF includedFactor, SizeF excludedFactor)
		{
			if (m_children != null && ScaleChildren)
				m_children.Scale(includedFactor, excludedFactor);

			// Clearing ValidAutoSize makes the auto size be computed again at the new scale;
			// rearranging happens only if one is pending.
			ResetFlags(ElementInternalFlags.ValidAutoSize);
			if (HasFlags(ElementInternalFlags.RearrangePanel))
				Rearrange(false);
		}

		protected internal override void OnFontChanged(UIElement fontOwner, Font font)
		{
			// Painting stays locked while the panel and every child take the new font, and is
			// unlocked before the single rearrange and repaint.
			if (ElementContainer != null)
				ElementContainer.PaintLocked = true;
			base.OnFontChanged(fontOwner, font); //to update UIAppearance.m_font
			if (m_children != null)
			{
				m_children.OnFontChanged(fontOwner, font);
			}
			if (ElementContainer != null)
			{
				ElementContainer.PaintLocked = false;
				// With layout suspended, neither rearrange nor invalidate runs here.
				if (!IsLayoutSuspended)
				{
					if (HasFlags(ElementInternalFlags.RearrangePanel))
						Rearrange(false);
					Invalidate();
				}
			}
		}

		protected internal override void OnEnabledChanged()
		{
			if (m_children != null)
			{
				// Read once; each child gets ParentDisabled set or cleared and then its own
				// OnEnabledChanged, so nested panels pass the state on.
				bool enabled = Enabled;
				foreach (UIElement c in m_children)
				{
					if (enabled)
						c.ResetFlags(ElementInternalFlags.ParentDisabled);
					else
						c.SetFlags(ElementInternalFlags.ParentDisabled);
					c.OnEnabledChanged();
				}
			}
		}

		protected internal override void OnVisibleChanged(EventArgs e)
		{
			if (m_children != null)
			{
				// Children are updated before the base handler runs for the panel itself.
				bool visible = Visible;
				foreach (UIElement c in m_children)
				{
					if (visible)
						c.ResetFlags(ElementInternalFlags.ParentHidden);
					else
						c.SetFlags(ElementInternalFlags.ParentHidden);
					c.OnVisibleChanged(e);
				}
			}
			base.OnVisibleChanged(e);
		}

		/// <summary>
		/// Only changes the ParentHidden flag of direct children; no notification is sent and
		/// grandchildren are not touched.
		/// </summary>
		internal void ShowChildren(bool bShow)
		{
			if (m_children != null)
			{
				foreach (UIElement c in m_children)
				{
					if (bShow)
						c.ResetFlags(ElementInternalFlags.ParentHidden);
					else
						c.SetFlags(ElementInternalFlags.ParentHidden);
				}
			}
		}
		#region Sizes
		protected internal override Size DefaultSize
		{
			get
			{
				return new Size(200, 200);
			}
		}
		protected override Size OnCalculateDesiredContentSize()
		{
			// With a rearrange pending, the children's required area is measured, the children are
			// arranged into it and the area is recorded; otherwise the current DocumentSize is the
			// answer.
			if (HasFlags(ElementInternalFlags.RearrangePanel))
			{
				Size availableSize = CalculateChildrenBounds();
				Size size = OnRearrange(availableSize);
				m_lastUsedContentArea = availableSize;
				return size;
			}
			return DocumentSize;

		}
		#endregion
		#region Child Window
		public void MoveElements(UIPanel src)
		{
			if (src.HasChildren)
			{
				// Stack, uniform-grid and grid panels place children themselves; any other panel
				// gives each moved child a fixed layout built from the bounds it had in the
				// source, so it keeps its position.
				bool overrideChildrenLocation = (!(this is UIStackPanel) && !(this is UIUniformGrid) && !(this is UIGridPanel));
				Renvaren.UIElements.Controls.UIElementControl containerControl = ElementContainer;
				// Layout is suspended so each Add does not rearrange, and scrolling is reset to
				// the origin before elements are added.
				if (containerControl != null)
					containerControl.SuspendElementLayout();
				SilentScrollPositionChange(Point.Empty);
				// Takes index 0 each time and runs until the source count reaches 0, so the loop
				// ends only if adding an element here takes it out of the source collection.
				while (src.Children.Count > 0)
				{
					UIElement ctrl = src.Children[0];
					Rectangle rect = ctrl.Bounds;
					this.Children.Add(ctrl);
					if (overrideChildrenLocation)
					{
						ctrl.Layout = new ElementLayout(rect);
					}
				}
				if (containerControl != null)
					containerControl.ResumeElementLayout(false);
				// One rearrange after all elements are moved and layout is resumed.
				Rearrange(false);
			}
		}

		/// <summary>
		/// Checks this panel, then every direct child, and only then descends into child panels in
		/// order, so a direct child wins over a deeper element of the same name; null when nothing
		/// matches.
		/// </summary>
		public UIElement ElementByName(string name)
		{
			if (Name == name)
				return this;

			if (m_children != null)
			{
				foreach (UIElement c in m_children)
					if (c.Name == name)
						return c;
				foreach (UIElement c in m_children)
				{
					if (c is UIPanel)
					{
						UIElement retVal = ((UIPanel)c).ElementByName(name);
						if (retVal != null)
							return retVal;
					}
				}
			}
			return null;
		}
		#endregion

		#region Grid Support
		public void SetGridSize(Size sz)
		{
			// Values of 0 or less become 1, keeping the divisors in SetPanelSize non-zero; the
			// current document size is then applied again with the new grid.
			if (sz.Width <= 0)
				sz.Width = 1;
			if (sz.Height <= 0)
				sz.Height = 1;
			m_gridSize = sz;
			SetPanelSize(DocumentSize);
		}


		internal bool SetPanelSize(Size size)
		{
			// Ceiling division into grid cells: a width of 250 with a grid width of 100 gives (250
			// + 99) / 100 = 3 columns. The SetDocument result is returned, and RearrangeElements
			// stops its passes when it is false.
			int nMaxVisibleX = (size.Width + (m_gridSize.Width - 1)) / m_gridSize.Width;
			int nMaxVisibleY = (size.Height + (m_gridSize.Height - 1)) / m_gridSize.Height;
			return SetDocument(nMaxVisibleY, nMaxVisibleX,
						m_gridSize.Height, m_gridSize.Width);
		}
		#endregion

		internal override bool OnSaveAppearanceToTheme(Themes.UIStyle style)
		{
			//first save child appearances for themes
			if (m_children != null)
			{
				// Each child saves its appearance, with a null style, before the panel saves its
				// own.
				foreach (UIElement c in m_children)
					c.SaveAppearanceToTheme((string)null);
			}
			return base.OnSaveAppearanceToTheme(style);
		}

		/// <summary>
		/// Stops scrolling, resets all flying and scroll buffers
		/// </summary>
		public override void StopScroll()
		{
			// Nothing to do when no scroller is active anywhere; the loop below also stops as soon
			// as the last active scroller has stopped.
			if (Renvaren.UIElements.Internals.TouchScrollHelper.NoActiveScrollers)
				return;
			base.StopScroll();
			if (m_children == null)
				return;
			for (int i = 0; i < m_children.Count && !Renvaren.UIElements.Internals.TouchScrollHelper.NoActiveScrollers; i++)
			{
				UIElement c = m_children[i];
				if (c is UIRollerPanel)
				{
					((UIRollerPanel)c).StopScroll();
				}
				else if (c is UIScrollView)
				{
					((UIScrollView)c).StopScroll();
				}
			}
		}

		/// <summary>
		/// Runs only when the panel is not already rearranging and layout is not suspended. Returns
		/// true only after a pass on a panel without AutoSize, telling the caller the content size
		/// should be saved; the Rearrange wrappers ignore it.
		/// </summary>
		internal bool RearrangeElements(bool bInvalidateParent)
		{
			bool fSaveContentSizeNeeded = false;
			if (((m_privateFlags & ElementInternalFlags.IsRearranging) == 0) && !IsLayoutSuspended)
			{
				Rectangle rect = this.Bounds;
				Size sz = Size.Empty;
				// Remembers whether a caller already held the lock, so the lock is released at the
				// end only when this call took it.
				bool bTempIgnoreLayout = ((m_scrollViewFlags & ScrollViewFlags.LockLayoutUpdate) != 0);
				bool bAutoSize = AutoSize;
				// While set, OnLayoutChanged ignores layout changes from the pass and nested calls
				// to this method return at once.
				SetFlags(ElementInternalFlags.IsRearranging);
				try
				{

					Size oldContentSize = Size.Empty;
					StopScroll();
					// At most two passes. A second pass runs only for a panel without AutoSize
					// whose scroll bars are shown out of content and whose content size changed
					// after SetPanelSize, for example when showing a scroll bar shrank the content
					// area.
					for (int n = 0; n < 2; n++)
					{
						ScrollDirection sd = ScrollDirection.None;
						bool ovfl = (this.ScrollBarsMode == Renvaren.UIElements.ScrollBarsMode.OutOfContent);
						sz = Size.Empty;
						m_childrenArea = Size.Empty;
						// AutoSize: the children's own extents decide the area and the touch
						// scroll direction stays None.
						if (bAutoSize)
						{
                            Size availableSize = CalculateChildrenBounds();
                            sz = OnRearrange(availableSize);							
							m_lastUsedContentArea = availableSize;
						}
						else
						{
							// Fixed size: arrange into ChildrenArea, grow the result to at least
							// that area, and pick the touch scroll direction from the axes that
							// exceed the old content size. With area 200x200, old content 200x200
							// and an arranged 300x150, sz becomes 300x200 and only the width grew,
							// so Horizontal.
							Size childrenSize = this.ChildrenArea;
							oldContentSize = ContentSize;
							sz = OnRearrange(childrenSize);
							m_lastUsedContentArea = childrenSize;
							if (sz.Width < childrenSize.Width) sz.Width = childrenSize.Width;
							if (sz.Height < childrenSize.Height) sz.Height = childrenSize.Height;
							if (sz.Width > oldContentSize.Width && sz.Height > oldContentSize.Height) sd = ScrollDirection.Both;
							else if (sz.Width > oldContentSize.Width) sd = ScrollDirection.Horizontal;
							else if (sz.Height > oldContentSize.Height) sd = ScrollDirection.Vertical;
						}
						// Set before SetPanelSize so layout updates it triggers make
						// ProcessLayoutUpdate return at once.
						m_scrollViewFlags |= ScrollViewFlags.LockLayoutUpdate;

						this.TouchScrollDirection = sd;

						// SetDocument reporting false ends the passes.
						if (!SetPanelSize(sz))
							break;

						if (bAutoSize || !ovfl)
							break;
						Size newContentSize = ContentSize;
						if (oldContentSize == newContentSize)
							break;
						oldContentSize = newContentSize;
					}
				}
				catch (Exception)
				{ }

				if (!bTempIgnoreLayout)
					m_scrollViewFlags &= ~ScrollViewFlags.LockLayoutUpdate;
				if (bAutoSize)
				{
					// AutoSize: the arranged size is grown by padding and the widest border, and
					// the panel takes that size.
					m_padding.Inflate(ref sz, m_baseAppearance.MaxAvailableBorder);
					Resize(sz);
				}
				else
				{
					fSaveContentSizeNeeded = true;
				}

				// Clears both the pending request and the in-progress marker.
				ResetFlags(ElementInternalFlags.RearrangePanel | ElementInternalFlags.IsRearranging);
				if (bInvalidateParent)
				{
					// When the bounds moved or resized, the parent repaints the union of old and
					// new bounds; a stack panel with unchanged bounds repaints the parent content;
					// otherwise only the panel repaints.
					if (rect != Bounds && (Parent != null))
					{
						Parent.InvalidateContent(Rectangle.Union(rect, Bounds));
					}
					else if (this is UIStackPanel && Parent != null)
					{
						//invalidate scroll bars
						Parent.InvalidateContent();
					}
					else
					{
						Invalidate();
					}
				}
			}
			return fSaveContentSizeNeeded;
		}
        /// <summary>
        /// Called once, by the Children getter.
        /// </summary>
        protected virtual UIElementCollection CreateElementCollection()
		{
			return new UIElement.UIElementCollection(this);
		}

		public void Rearrange()
		{
			// The public form also invalidates; the internal one lets callers skip invalidation.
			Rearrange(true);
		}

		internal void Rearrange(bool invalidate)
		{
			RearrangeElements(invalidate);
		}

		internal Size ChildrenArea
		{
			get
			{
				// Content size raised per axis to DocumentMinSize: content 150x400 with minimum
				// 200x100 gives 200x400. Only the width marks the cache, so a zero-width result is
				// computed again on every read.
				if (m_childrenArea.Width == 0)
				{
					Size min = this.DocumentMinSize;
					m_childrenArea = this.ContentSize;
					if (m_childrenArea.Width < min.Width)
						m_childrenArea.Width = min.Width;
					if (m_childrenArea.Height < min.Height)
						m_childrenArea.Height = min.Height;
				}
				return m_childrenArea;
			}
		}

		protected override void OnDocumentMinSizeChanged()
		{
			// The cache is cleared before rearranging so the new minimum is used.
			m_childrenArea = Size.Empty;
			Rearrange();
		}

		protected override void OnLayoutChanged(EventArgs e)
		{
			// Layout changes made during a rearrange are ignored, base handling included, so the
			// area cached for the running pass stays.
			if (!HasFlags(ElementInternalFlags.IsRearranging))
			{
				base.OnLayoutChanged(e);
				m_childrenArea = Size.Empty;
			}
		}

		public void ResizeToDesiredSize()
		{
			Resize(DesiredSize);
		}


		public bool EnsureVisible(UIElement children)
		{
			if (children == null)
			{
				return false;
			}
			UIElement parent = children.Parent;
			// An option view parent handles visibility on its own.
			if (parent is UIOptionView)
				return ((UIOptionView)parent).EnsureVisible(children);

			bool fScrolledDownVisible = false;
			Rectangle cr = children.Bounds;
			UIPanel pnl = parent as UIPanel;
			// Walks up through parent panels: each scrolls the rectangle into view, then the
			// rectangle is moved into that panel's parent coordinates. The walk stops at a page
			// panel or a non-panel parent; the result is true if any panel scrolled.
			while (pnl != null)
			{
                if (pnl is UIPagePanel)
                    break;
				if (pnl.EnsureVisible(cr))
					fScrolledDownVisible = true;
				pnl.TransformToParent(ref cr);
				children = pnl;
				pnl = children.Parent as UIPanel;
			}
			return fScrolledDownVisible;
		}
		#endregion

		#region Mouse handling
		public override UIElement GetElementAtPoint(Point p, GetElementAtPointSkip skipValue)
		{
			// The point arrives in parent coordinates; subtracting the bounds origin adjusted for
			// border and padding, then applying the scroll, gives document coordinates for the
			// child test.
			if (Skip(p, skipValue))
				return null;
			Rectangle r = Bounds;
			AddBorderAndPadding(ref r);
			//page element coordinates
			p.Offset(-r.X, -r.Y);
			//client (scrolled) coordinates
			p = ContentPointToDocumentPoint(p);

			UIElement c = GetChildAtPoint(p, skipValue);
			// A child hit wins; otherwise the panel itself answers, unless it is
			// mouse-transparent.
			if (c != null)
			{
				return c;
			}
			else if ((m_privateFlags & ElementInternalFlags.TransparentMouse) != 0)
			{
				return null;
			}
			return this;
		}		

		public UIElement GetChildAtPoint(Point p, GetElementAtPointSkip skipValue)
		{
			if (m_children != null)
			{
				int n = m_children.Count;
				if (n > 0)
				{
					Size sz = this.DocumentSize;
					// Points outside the document cannot hit a child; children are tested last to
					// first, so the one added later wins where they overlap.
					if (p.X >= 0 && p.Y >= 0 && p.X < sz.Width && p.Y < sz.Height)
					{
						for (int nChild = n - 1; nChild >= 0; nChild--)
						{
							UIElement child = m_children[nChild];
							if ((child = child.GetElementAtPoint(p, skipValue)) != null)
								return child;
						}
					}
				}
			}
			return null;
		}

		public UIElement GetChildAtPoint(Point pt)
		{
			// Default skip rule ignores invisible elements.
			return GetChildAtPoint(pt, GetElementAtPointSkip.Invisible);
		}
		#endregion

		#region Child methods
		internal bool ContainsChildren(UIElement children, bool bRecursive)
		{
			return (GetChildrenParent(children, bRecursive) != null);
		}

		internal UIPanel GetChildrenParent(UIElement children, bool bRecursive)
		{
			// Compares references among direct children first, then searches child panels; the
			// result is the panel that holds the element directly, or null.
			if (m_children != null)
			{
				foreach (UIElement x in m_children)
				{
					if (x == children)
						return this;
				}
				if (bRecursive)
				{
					foreach (UIElement x in m_children)
					{
						if (x is UIPanel)
						{
							UIPanel retVal = ((UIPanel)x).GetChildrenParent(children, true);
							if (retVal != null)
								return retVal;
						}
					}
				}
			}
			return null;
		}
		#endregion
		#region UIElement implementation
		private Color GetParentsFill(UIBrush thisBkgnd)
		{
			for (UIElement p = Parent; p != null; p = p.Parent)
			{
				UIBrush parBkgnd = m_baseAppearance.Brush;
				if (parBkgnd != null)
				{
					if (!parBkgnd.BackColor.IsEmpty)
						return parBkgnd.BackColor;
				}
			}
			return thisBkgnd.BackColor;
		}

		protected override void OnPaint(UIPaintEventArgs e, Rectangle rect)
		{
			// The collection draws every child in the given rectangle.
			if (m_children != null && m_children.Count > 0)
				m_children.Draw(e, rect);
		}

		internal override void OnRegisterAsTemplate(UIControl owner, bool bRegister)
		{
			base.OnRegisterAsTemplate(owner, bRegister);
			if (m_children != null)
			{
				foreach (UIElement child in m_children)
				{
					// The child's AutoSizeMode flag is saved before registration and restored
					// after it, so registering as a template leaves that flag unchanged.
					bool fRearrange = ((child.m_privateFlags & ElementInternalFlags.AutoSizeMode) != 0);
					child.OnRegisterAsTemplate(this, bRegister);
					if (fRearrange)
					{
						child.SetFlags(ElementInternalFlags.AutoSizeMode);
					}
					else
					{
						child.ResetFlags(ElementInternalFlags.AutoSizeMode);
					}
				}
			}
		}

		internal virtual bool ChildPositionChanged(UIElement ctrl)
		{
			// Default panels do not react to a child moving; derived panels override.
			return false;
		}

		internal override void ResetChildrenDrawObject(Renvaren.UIElements.Internals.DrawObjects.Flags flags)
		{
			// Each child's draw objects are reset with the same flags before the panel's own.
			foreach (UIElement c in Children)
				c.ResetActualDrawObjects(flags);
			base.ResetActualDrawObjects(flags);
		}

		protected internal override Rectangle GetElementArea(UIElement element)
		{
			// Scroller elements get the base area; every other child gets a rectangle at the
			// origin sized to ChildrenArea.
			if (IsScroller(element))
				return base.GetElementArea(element);
			Rectangle retVal = Rectangle.Empty;
			retVal.Size = ChildrenArea;
			return retVal;
		}

		/// <summary>
		/// Size needed by the children's layouts: on each axis a non-stretched child needs its size
		/// plus the margin on its aligned side, and a centered one its size alone. A left-aligned
		/// child 100 wide with left margin 10 and a right-aligned child 50 wide with right margin
		/// 80 need max(110, 130) = 130.
		/// </summary>
		private Size CalculateChildrenBounds()
		{
			Size size = Size.Empty;
			if (m_children != null && m_children.Count > 0)
			{
				foreach (UIElement c in m_children)
				{
					ElementLayout layout = c.Layout;
					if (layout.HorizontalAlignment != HAlignment.Stretch)
					{
						int right = layout.Width;
						if (layout.HorizontalAlignment == HAlignment.Left)
							right += layout.Margin.Left;
						else if (layout.HorizontalAlignment == HAlignment.Right)
							right += layout.Margin.Right;
						if (size.Width < right)
							size.Width = right;
					}

					if (layout.VerticalAlignment != VAlignment.Stretch)
					{
						int bottom = layout.Height;
						if (layout.VerticalAlignment == VAlignment.Top)
							bottom += layout.Margin.Top;
						else if (layout.VerticalAlignment == VAlignment.Bottom)
							bottom += layout.Margin.Bottom;
						if (size.Height < bottom)
							size.Height = bottom;
					}
				}
				// An axis where every child stretches takes the parent's content size, or the
				// hosting control's size when there is no parent.
				if (size.Width == 0)
				{
					if (m_parent != null)
					{
						Size parentSize = m_parent.ContentSize;
						size.Width = parentSize.Width;
					}
					else if (m_control != null)
					{
						size.Width = m_control.Width;
					}
				}
				if (size.Height == 0)
				{
					if (m_parent != null)
					{
						size.Height = m_parent.ContentSize.Height;
					}
					else if (m_control != null)
					{
						size.Height = m_control.Height;
					}
				}
			}

			// Final fallback of 200, so an empty panel gets 200x200.
			if (size.Width == 0)
				size.Width = 200;
			if (size.Height == 0)
				size.Height = 200;
			return size;
		}

		//contentWidth: if gridwidth & gridheight is set then return value always better be rounded to right gridcount
		protected virtual Size OnRearrange(Size contentSize)
		{
			if (m_children == null || m_children.Count == 0)
			{
				return Size.Empty;
			}
			else
			{
				// Each child is placed in the given area and its extent measured: centered or
				// stretched children add their size, others their right or bottom edge. Only
				// horizontally centered or stretched children are counted for the second step.
				Rectangle bkgndFillingArea = new Rectangle(0, 0, contentSize.Width, contentSize.Height);
				Size minSize = Size.Empty;
				int alignStretchCount = 0;
				foreach (UIElement child in m_children)
				{
					// A child panel last arranged into a different area loses its valid auto size,
					// so its bounds are computed for the new area.
					if (child is UIPanel && ((UIPanel)child).m_lastUsedContentArea != contentSize)
						child.ResetFlags(ElementInternalFlags.ValidAutoSize);
					child.RecalculateBounds(bkgndFillingArea, false);
					Rectangle r = child.Bounds;
					
					bool steachH = child.HorizontalAlignment == HAlignment.Center ||
						child.HorizontalAlignment == HAlignment.Stretch;
					int childMaxRight = steachH ? r.Width : r.Right;
					int childMaxBottom = child.VerticalAlignment == VAlignment.Center ||
						child.VerticalAlignment == VAlignment.Stretch ? r.Height : r.Bottom;
					if (minSize.Height < childMaxBottom)
						minSize.Height = childMaxBottom;
					if (minSize.Width < childMaxRight)
						minSize.Width = childMaxRight;
					if (steachH)
						alignStretchCount++;
				}
				// If the extent fits within contentSize on an axis, the result grows to
				// contentSize there. If it is larger, children not aligned left-top are placed
				// again in the larger area, clamped to contentSize on axes where scrolling is not
				// allowed. Content 200x100 with a stretched child needing 300 wide gives a 300x100
				// area if horizontal scrolling is allowed, else 200x100.
				if (alignStretchCount > 0)
				{//substitute achStretch margins with real size
					bool needsReArrange = false;
					if (minSize.Height > contentSize.Height) needsReArrange = true;
					else minSize.Height = contentSize.Height;
					if (minSize.Width > contentSize.Width) needsReArrange = true;
					else minSize.Width = contentSize.Width;
					if (needsReArrange)
					{
						bkgndFillingArea = new Rectangle(0, 0, minSize.Width, minSize.Height);
						if ((m_allowedScrollDirection & ScrollDirection.Horizontal) == 0
							&& bkgndFillingArea.Width > contentSize.Width)
						{//align from right
							bkgndFillingArea.Width = contentSize.Width;
						}
						if ((m_allowedScrollDirection & ScrollDirection.Vertical) == 0
							&& bkgndFillingArea.Height > contentSize.Height)
						{
							bkgndFillingArea.Height = contentSize.Height;
						}
						foreach (UIElement child in m_children)
						{
							if (child.HorizontalAlignment != HAlignment.Left || child.VerticalAlignment != VAlignment.Top)
								child.RecalculateBounds(bkgndFillingArea, false);
						}
					}
				}
				return minSize;
			}
		}

		protected internal override Size MeasureContentSize(Graphics gx, Size availableSize)
		{
			// With neither axis stretched, the panel keeps its current Size.
			if (HorizontalAlignment != HAlignment.Stretch && VerticalAlignment != VAlignment.Stretch)
				return Size;
			Size contentSize = Size.Empty;
			if (m_children != null)
			{
				// Each child is measured and its layout folds the result into the running content
				// size.
				foreach (UIElement child in m_children)
				{
					Size fittingSize = child.MeasureContentSize(gx, availableSize);
					child.Layout.EstimateSize(fittingSize, ref contentSize);
				}
			}
			// A non-stretched axis keeps the panel's own extent; the vertical axis is checked only
			// when the horizontal one stretches.
			if (HorizontalAlignment != HAlignment.Stretch)
			{
				Size size = Size;
				contentSize.Width = size.Width;
			}
			else if (VerticalAlignment != VAlignment.Stretch)
			{
				contentSize.Height = Size.Height;
			}
			
			return contentSize;
		}		

		protected internal override void OnLayoutResumed()
		{
			// The base runs first, then each child in index order.
			base.OnLayoutResumed();
			if (m_children != null)
			{
				for (int i = 0; i < m_children.Count; i++)
					m_children[i].OnLayoutResumed();
			}
		}

		internal override void ProcessLayoutUpdate()
		{
			// If it's Rearranging do nothing. Will be handled in RearrangeElements
			if ((m_scrollViewFlags & ScrollViewFlags.LockLayoutUpdate) != 0)
				return;
			if (!IsLayoutSuspended)
			{
				//safest way against recursivity
				bool bTempIgnoreLayout = ((m_scrollViewFlags & ScrollViewFlags.LockLayoutUpdate) != 0);
				// Held while children update and the panel rearranges, so nested layout updates
				// return at once.
				m_scrollViewFlags |= ScrollViewFlags.LockLayoutUpdate;

				SetFlags(ElementInternalFlags.RearrangePanel); //even if AutoSize==false there can be needs to rearrange (ArrangeHorizontal/Vertical)				
				SetFlags(ElementInternalFlags.IsUpdatingLayout, ElementInternalFlags.LayoutUpdated | ElementInternalFlags.IsUpdatingLayout);

				// Runs child layout updates and any pending rearrange while the lock is held.
				OnLayoutUpdated();
				
				ResetFlags(ElementInternalFlags.LayoutUpdated);
				// Scroll indicators are updated after the rearrange has set the new document size.
				UpdateScrollIndicators();
				if (!bTempIgnoreLayout)
					m_scrollViewFlags &= ~ScrollViewFlags.LockLayoutUpdate;
				ResetFlags(ElementInternalFlags.IsUpdatingLayout);
			}
			else
			{
				// While layout is suspended the update is only marked, with a rearrange flagged as
				// pending.
				SetFlags(ElementInternalFlags.LayoutUpdated | ElementInternalFlags.RearrangePanel); //even if AutoSize==false there can be needs to rearrange (ArrangeHorizontal/Vertical)				
			}
		}

		protected internal override void OnLayoutUpdated()
		{
			if (m_children != null)
			{
				// Children are updated before the panel rearranges itself.
				m_children.OnLayoutUpdated();
			}
			if (HasFlags(ElementInternalFlags.RearrangePanel))
				Rearrange(false);			
		}
		protected override void OnResize(Size newCtrlSize)
		{
			// Cleared before the base handler so any arrangement sees the new size; rearranging is
			// skipped when either dimension is 0 or less.
			m_childrenArea = Size.Empty;
			base.OnResize(newCtrlSize);
			if (newCtrlSize.Width > 0 && newCtrlSize.Height > 0)
				Rearrange();
		}

		internal UIElement MouseTargetedElement
		{
			get
			{
				return m_activeChild;
			}
		}

		internal override bool ProcessMouseDown(UIMouseEventArgs e)
		{
			GestureDirection touchMoveDirection = e.HasTouchMove;
			m_activeChild = null;
			// For a touch move, the panel handles the gesture itself if enabled for it; otherwise
			// the first touch-enabled element found from here takes the event. If none is found,
			// normal hit testing follows.
			if (touchMoveDirection != GestureDirection.None)
			{
				if (IsTouchGestureEnabled(e, touchMoveDirection))
				{
					return base.ProcessMouseDown(e);
				}
				else
				{
					UIElement destControl = Renvaren.UIElements.Controls.UIElementControl.FindTouchEnabledElement(this, e, touchMoveDirection, 0);
					if (destControl == this)
						return base.ProcessMouseDown(e);
					else if (destControl != null)
					{
						e.Set(destControl, true);
						return destControl.ProcessMouseDown(e);
					}
				}
			}
			Point p = e.Location;
			Point offset = Location;
			// e.Location is relative to the panel, while GetElementAtPoint expects parent
			// coordinates, so the panel Location is added first.
			p.Offset(offset.X, offset.Y);			
			m_activeChild = GetElementAtPoint(p, GetElementAtPointSkip.Invisible);
			if (m_activeChild != null && !IsScroller(m_activeChild))
			{// mouse areas (like scrollers) don't have sinks, in this case panel should receive "mouse down"
				// A disabled hit passes to its nearest enabled ancestor; if that ends at this
				// panel or at an element not enabled and visible, the panel handles the event
				// itself.
				while (m_activeChild != null && !m_activeChild.Enabled)
					m_activeChild = m_activeChild.Parent;
				if (m_activeChild != null)
				{
					if (m_activeChild == this || !m_activeChild.IsEnabledVisible)
					{
						m_activeChild = null;
					}
				}
				if (m_activeChild != null)
				{
					e.Set(m_activeChild, true);
					if (m_activeChild != null)
						return m_activeChild.ProcessMouseDown(e);
				}
			}
			return base.ProcessMouseDown(e);
		}

		protected internal override void OnMouseMove(UIMouseEventArgs e)
		{
			// Move, click and up go to the child chosen at mouse down; after mouse up the panel
			// receives later events itself.
			if (m_activeChild != null)
			{
				m_activeChild.OnMouseMove(e);
			}
			else
				base.OnMouseMove(e);
		}

		protected internal override void OnClick(UIMouseEventArgs e)
		{
			if (m_activeChild != null)
			{
				m_activeChild.OnClick(e);
			}
			else
				base.OnClick(e);
		}

		protected internal override void OnMouseUp(UIMouseEventArgs e)
		{
			if (m_activeChild != null)
			{
				m_activeChild.OnMouseUp(e);
			}
			else
				base.OnMouseUp(e);
			m_activeChild = null;
		}
		#endregion

		internal override void OnSetTheme(Renvaren.UIElements.Themes.UITheme theme)
		{
			// Theme is applied to the panel first, then to each child.
			base.OnSetTheme(theme);
			if (m_children != null)
			{
				foreach (UIElement c in m_children)
					c.OnSetTheme(theme);
			}
		}

		/// <summary>
		/// Finds the element whose solid fill covers the clip. The first child containing the clip
		/// decides: its deepest panel descendant with a solid fill wins, then the child itself,
		/// otherwise null without trying further children. The element's location is written back
		/// through the ref parameter.
		/// </summary>
		private UIElement FullBkgndElement(ref Rectangle clip, ref Point location)
		{
			if (m_children != null)
			{
				Point scrollPos = ScrollPosition;
				Point childLoc = ContentLocation;
				Point vorig = ViewOrigin;
				scrollPos.Offset(vorig.X, ViewOrigin.Y);
				// Child locations are the content location shifted by the given location, less the
				// scroll position offset by the view origin.
				childLoc.Offset(location.X - scrollPos.X, location.Y - scrollPos.Y);
				foreach (UIElement c in m_children)
				{
					if (c.ContainClip(ref clip, ref childLoc))
					{
						if (c is UIPanel)
						{
							Point panelOrigin = childLoc;
							UIElement retVal = ((UIPanel)c).FullBkgndElement(ref clip, ref panelOrigin);
							if (retVal != null
								&& retVal.ActualDrawObjects.HasSolidFill)
							{
								location = panelOrigin;
								return retVal;
							}
						}
						if (c.ActualDrawObjects.HasSolidFill)
						{
							location = childLoc;
							return c;
						}
						return null;
					}
				}
			}
			return null;
		}
		#region Bindings
		protected internal override void OnDataContextChanged(EventArgs e)
		{
			base.OnDataContextChanged(e);
			if (m_children != null)
			{
				// Only UIControl children whose DataContext equals the panel's new value are
				// notified; other children are skipped.
				object ctx = DataContext;
				for (int n = 0; n < m_children.Count; n++)
				{
					UIControl c = m_children[n] as UIControl;
					if (c != null && c.DataContext == ctx)
					{
						c.OnDataContextChanged(e);
					}
				}
			}
		}
		#endregion

		#region Appearance
		/// <summary>
		/// Empty: the panel applies no default appearance.
		/// </summary>
		internal override void SetDefaultAppearance(UIElementAppearance p, Renvaren.UIElements.Themes.UIStyle style)
		{
		}
		#endregion

		#region SelectNextControl
		public override bool SelectNextControl(UIElement ctl, bool forward, bool tabStopOnly, bool nested, bool wrap, bool allowOutsideControls)
		{
			if (m_isDisposed)
				return false;

			// The collection picks the next element by tab index; when none is found, the base
			// search continues.
			UIElement next = Children.GetNextByTabIndex(ctl, forward, tabStopOnly, nested);
			if (next != null)
			{
				next.Focus();
				return true;
			}
			return base.SelectNextControl(ctl, forward, tabStopOnly, nested, wrap, allowOutsideControls);
		}
		#endregion
		#region Events
		//-V3072
		internal virtual void SetDefaultChildBehavior(UIElement element)
		{
			// The layout rules given to a new child depend only on its AutoSize.
			element.SetLayoutBehavior((LayoutBehaviorRules)(element.AutoSize ? 12 : 15));
		}

		internal virtual void InitChildLayout(UIElement element)
		{
		}

		public event UIElementEventHandler ControlAdded;
		//-V3072
		protected internal virtual void OnControlAdded(UIElementIndexEventArgs e)
		{
			Renvaren.UIElements.Controls.UIElementControl containerControl = ElementContainer;
			UIElement el = e.Element;
			// The panel's hidden and disabled state passes to the new child as ParentHidden and
			// ParentDisabled; the child is also marked for rearranging and bounds recalculation.
			ElementInternalFlags flags = base.GetFlags(ElementInternalFlags.Hidden | ElementInternalFlags.Disabled | ElementInternalFlags.IsScaled | ElementInternalFlags.HideInPanel | ElementInternalFlags.ParentDisabled | ElementInternalFlags.ParentHidden);
			ElementInternalFlags ctrlFlags = ElementInternalFlags.RearrangePanel | ElementInternalFlags.RecalculateBounds;

			StopScroll();

			SetDefaultChildBehavior(el);

			if ((flags & ElementInternalFlags.HiddenMask) != 0)
				ctrlFlags |= ElementInternalFlags.ParentHidden; //but allow visible=true setting in collection
			if ((flags & ElementInternalFlags.DisabledMask) != 0)
				ctrlFlags |= ElementInternalFlags.ParentDisabled;

			el.SetFlags(ctrlFlags, ElementInternalFlags.RearrangePanel | ElementInternalFlags.RecalculateBounds |
				ElementInternalFlags.ValidAutoSize | ElementInternalFlags.ParentDisabled | ElementInternalFlags.ParentHidden);
			// A child added to an already scaled panel is scaled once, unless it is scaled
			// already.
			if ((flags & ElementInternalFlags.IsScaled) != 0 && !el.HasFlags(ElementInternalFlags.IsScaled))
				el.Scale(Constants.ScaleFactor);
			// Template elements register with the panel instead of notifying the container;
			// otherwise the container is told and the panel rearranges unless the container's
			// layout is suspended. ControlAdded is raised last.
			if (el.IsTemplate || IsTemplate)
			{
				el.RegisterAsTemplate(this);
			}
			else if (containerControl != null)
			{
				containerControl.ElementAdded(el);
				if (!containerControl.IsLayoutSuspended)
					Rearrange();
			}
			if (ControlAdded != null)
				ControlAdded(this, e);
		}


		public event UIElementEventHandler ControlRemoved;
		//-V3072
		protected internal virtual void OnControlRemoved(UIElementIndexEventArgs e)
		{
			Renvaren.UIElements.Controls.UIElementControl containerControl = ElementContainer;
			// On a disposed panel only the container and subscribers are notified; no flags change
			// and no rearrange runs.
			if (m_isDisposed)
			{
				if (containerControl != null)
					containerControl.ElementRemoved(this, e.Element);
				if (ControlRemoved != null)
					ControlRemoved(this, e);
				return;
			}
			UIElement el = e.Element;

			StopScroll();

			if (el != null && !el.IsDisposed)
			{
				// A removed live child becomes freely movable and sizeable again and loses the
				// template and inherited hidden or disabled state.
				el.SetLayoutBehavior(LayoutBehaviorRules.MoveableAndSizeable);
				el.ResetFlags(ElementInternalFlags.Template | ElementInternalFlags.ParentDisabled | ElementInternalFlags.ParentHidden);
			}

			if (containerControl != null)
				containerControl.ElementRemoved(this, e.Element);
			// The panel marks itself for rearranging; subscribers hear of the removal before the
			// rearrange runs.
			SetFlags(ElementInternalFlags.RearrangePanel | ElementInternalFlags.RecalculateBounds, ElementInternalFlags.RearrangePanel | ElementInternalFlags.RecalculateBounds);
			if (ControlRemoved != null)
				ControlRemoved(this, e);
			if (containerControl != null && !containerControl.IsLayoutSuspended)
				Rearrange();
		}


		public event UIElementEventHandler ChildIndexChanged;
		//-V3072
		protected internal virtual void OnChildIndexChanged(UIElementIndexEventArgs e)
		{
			// Scrolling stops before subscribers hear of the index change.
			StopScroll();

			if (ChildIndexChanged != null)
				ChildIndexChanged(this, e);
		}
		#endregion
	}
	#endregion

}
