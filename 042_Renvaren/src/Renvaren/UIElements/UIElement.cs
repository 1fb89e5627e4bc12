using System;
using System.Collections;
using System.Collections.Generic;
using System.Text;
using System.ComponentModel;
using System.Drawing;
using System.Xml.Serialization;
using System.Windows.Forms;
using Renvaren.UIElements.Themes;
using Renvaren.UIElements.Controls;
using Renvaren.Drawing;
using Renvaren.UIElements;
using Renvaren.UIElements.Internals;

namespace Renvaren.UIElements
{
	public class UIElement : UIRectangle
	{
		internal delegate void PostPaintDescriptorHandler(UIPaintEventArgs e, Rectangle bounds, Rectangle content);

		private int _TabIndex = -1;
		private GridLocation m_gridPosition = GridLocation.Empty;
		internal DrawObjects m_actualDrawObjects;
		internal PostPaintDescriptorHandler PostPaint;
		internal VirtualBitmap _SavedBackground;

		private ContextMenu m_contextMenu;

		internal int m_layoutSuspend;

		#region Constructors
		public UIElement()
		{			
			m_actualDrawObjects = new DrawObjects();
		}

		internal UIElement(Themes.UIStyle style, string name)
			: base(style, name)
		{
			m_actualDrawObjects = new DrawObjects();
		}

		internal override ElementInternalFlags DefaultFlags()
		{
			return ElementInternalFlags.IsFocusable | ElementInternalFlags.IsTabStop;
		}

		/// <summary>
		/// The base is disposed first, then the cached draw objects and the saved background. Both
		/// fields are nulled, so later paint paths see null rather than freed objects.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			base.Dispose(disposing);
			if (disposing)
			{
				if (m_actualDrawObjects != null)
				{
					m_actualDrawObjects.Empty();
					m_actualDrawObjects = null;
				}
				if (_SavedBackground != null)
				{
					_SavedBackground.Dispose();
					_SavedBackground = null;
				}
			}
		}

		/// <summary>
		/// Scales once to match an already scaled parent. The IsScaled flags prevent scaling twice.
		/// </summary>
		internal bool ScaleIfNotScaled()
		{
			if (m_parent != null && !HasFlags(ElementInternalFlags.IsScaled) && m_parent.HasFlags(ElementInternalFlags.IsScaled))
			{
				Scale(Constants.ScaleFactor);
				return true;
			}
			return false;
		}

		/// <summary>
		/// Scales element to size and font.
		/// </summary>
		/// <param name="factor">Width and height factor.</param>
		public void Scale(SizeF factor)
		{
			if (m_control != null)
			{
				m_control.m_bSuspendLayout++;
				try
				{
					Scale(factor, factor);
				}
				finally
				{
					m_control.m_bSuspendLayout--;
				}
			}
			else
			{
				SuspendAllLayout(this);
				try
				{
					Scale(factor, factor);
				}
				finally
				{
					ResumeAllLayout(this);
				}
			}
		}
		#endregion

		#region frequently used element states
		/// <summary>
		/// Returns default (normal) background.
		/// Default (normal) background is applied when the element does not have any state or other background.
		/// </summary>
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public UIBrush NormalBackground
		{
			get { return GetClonedBackground(m_baseAppearance, ElementState.Normal); }
		}

		/// <summary>
		/// Indicates if the <see cref="UIElement.NormalBackground"/> property should be serialized. 
		/// </summary>
		/// <remarks>
		/// This function gets called before serializing the <see cref="UIElement.NormalBackground"/> property.
		/// Clients can implement a function with that name in their classes.If such a function returns false, the 
		/// <see cref="UIElement.NormalBackground"/> property will not be persisted when saving the state of the enclosing object.
		/// </remarks>
		protected virtual bool ShouldSerializeNormalBackground()
		{
			return m_baseAppearance.ShouldSerializeBrush(ElementState.Normal);
		}

		/// <summary>
		/// Resets the <see cref="NormalBackground"/> property.
		/// </summary>
		public virtual void ResetNormalBackground()
		{
			ResetBackground(ElementState.Normal);
		}

		/// <summary>
		/// Returns disabled background.
		/// Disabled background is applied when the element is in disabled state.
		/// </summary>
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
		[XmlIgnore]
		public UIBrush DisabledBackground
		{
			get { return GetClonedBackground(m_baseAppearance.Disabled, ElementState.Disabled); }
		}

		/// <summary>
		/// Indicates if the <see cref="UIElement.DisabledBackground"/> property should be serialized. 
		/// </summary>
		/// <remarks>
		/// This function gets called before serializing the <see cref="UIElement.DisabledBackground"/> property.
		/// Clients can implement a function with that name in their classes.If such a function returns false, the 
		/// <see cref="UIElement.DisabledBackground"/> property will not be persisted when saving the state of the enclosing object.
		/// </remarks>
		protected virtual bool ShouldSerializeDisabledBackground()
		{
			return m_baseAppearance.ShouldSerializeBrush(ElementState.Disabled);
		}

		/// <summary>
		/// Resets the <see cref="DisabledBackground"/> property.
		/// </summary>
		public virtual void ResetDisabledBackground()
		{
			ResetBackground(ElementState.Disabled);
		}

		/// <summary>
		/// Returns focused background.
		/// Focused background is applied when the element has focus.
		/// </summary>
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
		[XmlIgnore]
		public UIBrush FocusedBackground
		{
			get { return GetClonedBackground(m_baseAppearance.Focused, ElementState.Focused); }
		}

		/// <summary>
		/// Indicates if the <see cref="UIElement.FocusedBackground"/> property should be serialized. 
		/// </summary>
		/// <remarks>
		/// This function gets called before serializing the <see cref="UIElement.FocusedBackground"/> property.
		/// Clients can implement a function with that name in their classes.If such a function returns false, the 
		/// <see cref="UIElement.FocusedBackground"/> property will not be persisted when saving the state of the enclosing object.
		/// </remarks>
		protected virtual bool ShouldSerializeFocusedBackground()
		{
			return m_baseAppearance.ShouldSerializeBrush(ElementState.Focused);
		}

		/// <summary>
		/// Resets the <see cref="FocusedBackground"/> property.
		/// </summary>
		public virtual void ResetFocusedBackground()
		{
			ResetBackground(ElementState.Focused);
		}

		#endregion
		#region paint methods
		/// <summary>
		/// Occurs when the element is requested to repaint itself.
		/// </summary>
		/// <remarks>
		/// <b>Paint</b> event occurs when the element needs to be drawn. You can register event handler to add some custom 
		/// drawing to the element e.g. draw element content.
		/// </remarks>
		public event UIPaintEventHandler Paint;

		/// <summary>
		/// Occurs when dirty area of container element was inflated with invalid rectangle.
		/// </summary>
		public event UIInvalidateEventHandler Invalidated;

		protected override void OnInvalidated(UIInvalidateEventArgs e)
		{
			if (Invalidated != null)
			{
				Invalidated(this, e);
			}
		}

		/// <summary>
		/// Occurs when the layout of the element changes.
		/// </summary>
		public event EventHandler LayoutChanged;

		protected override void OnLayoutChanged(EventArgs e)
		{
			// The update runs unless LayoutUpdated is set without RecalculateBounds, or layout is
			// suspended.
			if ((m_privateFlags & (ElementInternalFlags.LayoutUpdated | ElementInternalFlags.RecalculateBounds)) != ElementInternalFlags.LayoutUpdated && !IsLayoutSuspended)
			{
				ProcessLayoutUpdate();
			}
			// A parent panel that rearranges on child change is marked for rearrange. It
			// rearranges at once only when invalidation is possible; otherwise the flags keep the
			// work for later.
			if (m_control != null && m_parent != null && m_parent is UIPanel && m_parent.HasFlags(ElementInternalFlags.RearrangeOnChildLayoutChanged))
			{
				m_parent.m_privateFlags |= ElementInternalFlags.LayoutUpdated | ElementInternalFlags.RearrangePanel;
				if (CanInvalidate)
					((UIPanel)m_parent).RearrangeElements(true);
			}
			if (LayoutChanged != null)
			{
				LayoutChanged(this, e);
			}
		}

		/// <summary>
		/// Paints what shows through the element before its own drawing. A transparent element is
		/// filled with the parent back colour over the clip. A rounded element gets only its corner
		/// squares filled, so the parent colour shows outside the arcs. Returns true only in the
		/// rounded case.
		/// </summary>
		internal bool FillRoundedOrAlphaControlBkgnd(UIPaintEventArgs e)
		{
			if (ActualDrawObjects.IsTransparent)
			{
				Color c = ElementContainer.ParentBackColor;
				// A fully transparent parent colour has nothing to paint.
				if (c.A > 0)
				{
					using (Brush br = new SolidBrush(c))
						e.Graphics.FillRectangle(br, e.Clip.Rectangle);
				}
			}
			else
			{
				int radius;
				if ((radius = GetCornerRoundRadius) > 0)
				{
					Rectangle rc = new Rectangle(0, 0, Size.Width, Size.Height);
					Rectangle rcClip = e.Clip.Rectangle;
					// Corner squares left as default rectangles are skipped below.
					Rectangle[] roundRects = new Rectangle[4];
					int offset = UIBrushBase.CornerRoundOffset(radius, this.BorderOffset);
					Rectangle roundedRc = rc;
					roundedRc.Inflate(-offset, -offset);
					// A corner is filled only when the clip reaches into that corner's band
					// outside the inset rectangle. Repaints of the interior touch no corners.
					if (rcClip.Top < roundedRc.Top)
					{
						if (rcClip.Left < roundedRc.Left)
						{
							roundRects[0] = new Rectangle(rc.Left, rc.Top, radius, radius);
						}
						if (rcClip.Right > roundedRc.Right)
						{
							roundRects[1] = new Rectangle(rc.Right - radius, rc.Top, radius, radius);
						}
					}
					if (rcClip.Bottom > roundedRc.Bottom)
					{
						if (rcClip.Left < roundedRc.Left)
						{
							roundRects[2] = new Rectangle(rc.Left, rc.Bottom - radius, radius, radius);
						}
						if (rcClip.Right > roundedRc.Right)
						{
							roundRects[3] = new Rectangle(rc.Right - radius, rc.Bottom - radius, radius, radius);
						}
					}
					Brush br = null;
					for (int i = 0; i < 4; i++)
					{
						// Right == 0 marks an unset slot. That test holds because rc starts at 0,0
						// and radius is positive, so every real corner square has Right >= radius.
						if (roundRects[i].Right != 0)
						{
							// The brush is created lazily and shared by all corners, and only when
							// at least one corner is painted.
							if (br == null)
								br = new SolidBrush(ElementContainer.ParentBackColor);
							e.Graphics.FillRectangle(br, roundRects[i]);
						}
					}
					if (br != null)
						br.Dispose();
					return true;
				}
			}
			return false;
		}

		/// <summary>
		/// Flags.Empty discards the cached draw objects entirely. Any other flag only marks them
		/// stale, so they are rebuilt lazily on the next read of ActualDrawObjects.
		/// </summary>
		internal override void ResetActualDrawObjects(DrawObjects.Flags flags)
		{
			if (m_actualDrawObjects != null)
			{
				if (flags == DrawObjects.Flags.Empty)
					m_actualDrawObjects.Empty();
				else
					m_actualDrawObjects.m_flagsEx |= flags;
			}
		}

		internal virtual void ResetChildrenDrawObject(DrawObjects.Flags flags)
		{
		}

		/// <summary>
		/// Lazily rebuilds the cached brushes and borders for the current state whenever they are
		/// marked changed or empty. Passive templates are emptied first because their state is
		/// always Normal, whatever state the object was built for before.
		/// </summary>
		internal DrawObjects ActualDrawObjects
		{
			get
			{
				if ((ushort)(m_actualDrawObjects.m_flagsEx & (DrawObjects.Flags.DrawChanged | DrawObjects.Flags.Empty)) != 0)
				{
					ElementState state = State;
					if (HasFlags(ElementInternalFlags.PassiveTemplate))
						m_actualDrawObjects.Empty();
					m_actualDrawObjects.Initialize(this, state);
				}
				return m_actualDrawObjects;
			}
		}

		internal DrawObjects CreateActualDrawObjects(ElementState style)
		{
			m_actualDrawObjects.Initialize(this, style);
			return m_actualDrawObjects;
		}

		/// <summary>
		/// Priority order: passive template, disabled, pressed, focused, normal. A disabled element
		/// that is pressed or focused still draws as disabled.
		/// </summary>
		internal ElementState State
		{
			get
			{
				if (HasFlags(ElementInternalFlags.PassiveTemplate))
					return ElementState.Normal;
				if (HasFlags(ElementInternalFlags.DisabledMask))
					return ElementState.Disabled;
				if (HasFlags(ElementInternalFlags.Pressed))
					return ElementState.Pressed;
				if (m_control != null && Focused)
					return ElementState.Focused;
				return ElementState.Normal;
			}
		}

		/// <summary>
		/// Returns element bitmap of the specified size.
		/// </summary>
		/// <param name="width">Image width.</param>
		/// <param name="height">Image height.</param>
		/// <returns>Element image.</returns>
		/// <remarks>
		/// Element bitmap can be used for scenarios, which require Image class rather then it's descendants. For example <see cref="System.Windows.Forms.Control.BackgroundImage"/> requires
		/// an instance of standard Image class, but can not take derived class (for example <see cref="Renvaren.Drawing.XBitmap"/> or <b>VirtualBitmap</b>). 
		/// In this case you can use element resolution independent bitmap for setting the background image.
		/// This Image instance can then be used with any other Image class consumers e.g. other controls, Graphics class etc.
		/// Width and Height are in physical units (pixels).
		/// Bitmap width and height should not be bigger than Element size.
		/// </remarks>
		public Bitmap ToImage(int width, int height)
		{
			Bitmap bmp = new Bitmap(width, height);
			Graphics gr = Graphics.FromImage(bmp);
			if (gr != null)
			{
				ElementLayout ol = m_layout;
				Rectangle obr = m_Bounds;
				m_layout = ElementLayout.Empty;
				m_Bounds = new Rectangle(0, 0, width, height);
				// Clearing RecalculateBounds keeps the drawing code from recomputing bounds and
				// discarding the temporary 0,0,width,height bounds.
				ResetFlags(ElementInternalFlags.RecalculateBounds);
				if (UIBrushBase.IsTransparentBrush(m_baseAppearance.m_brush))
				{
					using (SolidBrush white = new SolidBrush(Color.White))
					{
						gr.FillRectangle(white, m_Bounds);
					}
				}
				DrawElement(new UIPaintEventArgs(gr, null, m_Bounds), Point.Empty);
				m_Bounds = obr;
				m_layout = ol;
				// The flag is set rather than restored, so the next layout pass recomputes bounds
				// whatever state it had before.
				SetFlags(ElementInternalFlags.RecalculateBounds);
				return bmp;
			}
			else
			{
				bmp.Dispose();
				return null;
			}
		}

		/// <summary>
		/// Template drawing: fixed bounds are set first, and the drawing position is shifted by the
		/// template's own location. The template takes this element's enabled state, and its draw
		/// objects are rebuilt for that state before drawing.
		/// </summary>
		protected void DrawFixedTemplate(UIPaintEventArgs e, UIElement element, Rectangle elementRect, Point parentDrawPos)
		{
			element.Enabled = Enabled;
			element.SetFixedBounds(elementRect);
			Point p = element.Bounds.Location;
			parentDrawPos.Offset(p.X, p.Y);
			element.ActualDrawObjects.Initialize(element, element.State);
			element.DrawElement(e, parentDrawPos);
		}

		/// <summary>
		/// As DrawFixedTemplate, but the template lays itself out inside parentArea through its own
		/// layout.
		/// </summary>
		protected void DrawTemplate(UIPaintEventArgs e, UIElement element, Rectangle parentArea, Point parentDrawPos)
		{
			element.SetBounds(parentArea);
			Point p = element.Bounds.Location;
			parentDrawPos.Offset(p.X, p.Y);
			element.Enabled = Enabled;
			element.ActualDrawObjects.Initialize(element, element.State);
			element.DrawElement(e, parentDrawPos);
		}

		/// <summary>
		/// Lays the element out in an area, draws it, then takes the area offset back out of
		/// m_Bounds. Only the size and the area-relative position are kept.
		/// </summary>
		internal void DrawElement(UIPaintEventArgs e, Point areaLocation, Size areaSize)
		{
			SetPosition(areaLocation, areaSize);
			DrawElement(e, m_Bounds.Location);
			m_Bounds.X -= areaLocation.X;
			m_Bounds.Y -= areaLocation.Y;
		}

		/// <summary>
		/// Draws at absolute position pos. While drawing, m_Bounds is moved to pos and the
		/// AbsoluteBounds flag is set. Both are restored at the end, so layout code running during
		/// the paint sees absolute coordinates only within this call.
		/// </summary>
		internal override void DrawElement(UIPaintEventArgs e, Point pos)
		{
			// A pending layout update is applied before any geometry is read for painting.
			if (HasFlags(ElementInternalFlags.LayoutUpdated))
			{
				ResetFlags(ElementInternalFlags.LayoutUpdated);
				ProcessLayoutUpdate();
			}
			Point orgLocation = Bounds.Location;
			Graphics g = e.Graphics;
			bool bMainControlPanel = IsContainersPanel;
			SetFlags(ElementInternalFlags.AbsoluteBounds);
			// The saved background exists only while SaveBackground is set. Clearing the flag
			// frees the bitmap on the next paint.
			if (HasFlags(ElementInternalFlags.SaveBackground))
				SaveBackground(e, pos);
			else if (_SavedBackground != null)
			{
				_SavedBackground.Dispose();
				_SavedBackground = null;
			}
			m_Bounds.Location = pos;
			if (bMainControlPanel)
			{
				FillRoundedOrAlphaControlBkgnd(e);
			}
			ActualDrawObjects.StartDraw(this);
			// These temporary flags are recomputed on every paint so no state carries over from
			// the previous frame.
			m_actualDrawObjects.m_tmpFlags &= ~(BrushFlagsEx.DrawExternBorder | BrushFlagsEx.ClipRoundArea);

			// A focused border thicker than any state's normal border would spill past the usual
			// drawing area. The thicker width is used and round-area clipping is forced.
			if (Focused && m_baseAppearance.Focused != null && m_baseAppearance.Focused.m_brush != null)
			{
				int nBorderWidth = m_baseAppearance.Focused.m_brush.m_borderThickness;
				if (nBorderWidth > m_baseAppearance.MaxAvailableBorder)
				{
					m_actualDrawObjects.m_borderThickness = (short)nBorderWidth;
					m_actualDrawObjects.m_tmpFlags |= BrushFlagsEx.ClipRoundArea;
				}
			}
			Rectangle content = ContentRectangle;
			content.Offset(pos.X, pos.Y);
			// Fast path: no content clipping and no rounded corners means no clip region needs to
			// be built.
			if (!HasFlags(ElementInternalFlags.ClipContent) && m_roundedCornerRadius <= 0)
			{
				OnPaintBackground(e, Point.Empty);
				OnPaint(e, content);
			}
			else
			{
				UIClip cPrev = e.Clip;
				UIClip cClip = UIClip.Empty;
				bool bNeedClipRoundBkgnd = HasFlags(ElementInternalFlags.ClipRoundedBounds);
				int nRoundClipping = e.RoundClipCounter;

				// Rounded corners need a round clip only when the content rectangle pokes into the
				// corner inset. If the content stays inside the inset, the corners cannot be
				// overdrawn.
				if (!bNeedClipRoundBkgnd && m_roundedCornerRadius > 0)
				{
					int offset = m_actualDrawObjects.CornerRoundOffset();
					if (offset > 0)
					{
						// no need to clip round when content bounds are inside roundrect offset area
						if (m_Bounds.Left + offset > content.Left || m_Bounds.Top + offset > content.Top || m_Bounds.Right - offset < content.Right || m_Bounds.Bottom - offset < content.Bottom)
							bNeedClipRoundBkgnd = true;
					}
				}

				if (bNeedClipRoundBkgnd)
					m_actualDrawObjects.m_tmpFlags |= BrushFlagsEx.ClipRoundArea;
				else
					m_actualDrawObjects.m_tmpFlags &= ~BrushFlagsEx.ClipRoundArea;
				// The clip is applied for the background only when the draw objects need round
				// clipping or an extern border. Otherwise the background is drawn under the
				// caller's clip.
				cClip = m_actualDrawObjects.SetClip(e, m_Bounds, bNeedClipRoundBkgnd);
				if (cClip.Region != null)
				{
					if (m_actualDrawObjects.NeedClipRoundedArea || m_actualDrawObjects.ExternBorderDraw)
						e.SetClip(cClip);
				}
				OnPaintBackground(e, Point.Empty);
				// With ClipContent, painting is limited to the content rectangle as well. Without
				// a round clip, a new clip is made only when the current clip actually extends
				// past the content.
				if (HasFlags(ElementInternalFlags.ClipContent))
				{
					if (cClip.Region != null)
					{
						cClip.IntersectClip(e.Graphics, content);
					}
					else
					{
						Rectangle icr = e.Clip.Rectangle;
						if (icr.Left < content.Left || icr.Top < content.Top || icr.Right > content.Right || icr.Bottom > content.Bottom)
							cClip = new UIClip(e, content);
					}
				}
				if (cClip.Region != null)
				{
					e.SetClip(cClip);
					OnPaint(e, content);
					// The caller's clip is restored and the region freed before returning. If
					// SetClip raised the round-clip counter, it is lowered again so nested
					// elements see the caller's depth.
					e.SetClip(cPrev);
					cClip.Region.Dispose();
					if (nRoundClipping != e.RoundClipCounter)
						e.RoundClipCounter--;
				}
				else
					OnPaint(e, content);
			}
			// Order matters: internal post-paint first, then the public Paint event, then the
			// border. The border is drawn last so content never covers it, unless the draw objects
			// draw it externally.
			if (PostPaint != null)
				PostPaint(e, m_Bounds, content);
			if (Paint != null)
			{
				Paint(this, e, content);
			}
			if ((m_actualDrawObjects.m_tmpFlags & BrushFlagsEx.DrawExternBorder) == 0)
				m_actualDrawObjects.DrawBorder(e, m_Bounds);

			m_Bounds.Location = orgLocation;
			ResetFlags(ElementInternalFlags.AbsoluteBounds);
		}

		/// <summary>
		/// This function should not be called from the outside world. It was made public only for you to be able to overload it, should you desire to.
		/// </summary>
		/// <remarks>
		/// This function will be called before the <see cref="Paint"/> event is fired.
		/// You can override this function to add some custom drawing to the element e.g. clear background, draw element content etc.
		/// The <see cref="Paint"/> event will be fired after calling this function.
		/// </remarks>
		protected internal override void OnPaintBackground(UIPaintEventArgs e, Point p)
		{
			if (m_actualDrawObjects.HasFill)
			{
				m_actualDrawObjects.FillRectangle(e, m_Bounds, p);
			}
		}

		/// <summary>
		/// Copies what lies under the element before it paints. The bitmap only grows: a smaller
		/// size reuses the bigger bitmap. Zero-sized elements save nothing.
		/// </summary>
		internal virtual void SaveBackground(UIPaintEventArgs e, Point pos)
		{
			Rectangle bounds = Bounds;
			Size size = bounds.Size;
			if (_SavedBackground == null)
			{
				if (size.Width > 0 && size.Height > 0)
				{
					_SavedBackground = new VirtualBitmap(size.Width, size.Height, System.Drawing.Imaging.PixelFormat.Format16bppRgb565);
				}
			}
			else if (size.Width > _SavedBackground.Width || size.Height > _SavedBackground.Height)
			{
				_SavedBackground.Dispose();
				_SavedBackground = new VirtualBitmap(size.Width, size.Height, System.Drawing.Imaging.PixelFormat.Format16bppRgb565);
			}
			if (_SavedBackground != null)
			{
				_SavedBackground.BlitFrom(e.Graphics, bounds, 0, 0);
			}
		}

		/// <summary>
		/// Copies back only the part of the saved bitmap inside the current clip. Returns false
		/// when nothing is saved or nothing overlaps.
		/// </summary>
		internal virtual bool RestoreBackground(UIPaintEventArgs e, Point pos)
		{
			if (_SavedBackground != null)
			{
				Rectangle boundsClient = Bounds;
				Rectangle clip = Rectangle.Intersect(boundsClient, e.Clip.Rectangle);
				if (!clip.IsEmpty)
				{
					e.Graphics.DrawImageEx(_SavedBackground, clip.X, clip.Y, new Rectangle(clip.X - boundsClient.X,
						clip.Y - boundsClient.Y, clip.Width, clip.Height));
					return true;
				}
			}
			return false;
		}

		/// <summary>
		/// Occurs when the visibility of the element changes.
		/// </summary>
		public event EventHandler VisibleChanged;

		/// <summary>
		/// Hiding frees the saved background. Showing drops the cached draw objects of this element
		/// and its children and applies any layout change made while hidden. A stack panel parent
		/// needs new bounds because a hidden child takes no space there.
		/// </summary>
		protected internal override void OnVisibleChanged(EventArgs e)
		{
			if (HasFlags(ElementInternalFlags.HiddenMask))
			{
				if (_SavedBackground != null)
				{
					_SavedBackground.Dispose();
					_SavedBackground = null;
				}
			}
			else
			{
				m_actualDrawObjects.Empty();
				ResetChildrenDrawObject(DrawObjects.Flags.Empty);
				if (ResetFlags(ElementInternalFlags.LayoutUpdated))
				{
					ProcessLayoutUpdate();
				}
			}
			if (m_parent is UIStackPanel)
			{
				RecalculateBounds();
			}
			if (VisibleChanged != null)
			{
				VisibleChanged(this, e);
			}
		}
		#endregion

		#region Enabled
		[XmlIgnore]
		public bool Enabled
		{
			get
			{
				return (m_privateFlags & ElementInternalFlags.DisabledMask) == 0;
			}
			// The setter returns early when the flag did not change, so no events fire for a
			// repeated value. Templates update only the flag; they get no redraw or events.
			set
			{
				if (value)
				{
					if (!ResetFlags(ElementInternalFlags.Disabled))
					{
						return;
					}
				}
				else
				{
					if (!SetFlags(ElementInternalFlags.Disabled))
					{
						return;
					}
				}
				if (!IsTemplate)
				{
					ResetActualDrawObjects(DrawObjects.Flags.DrawChanged);
					OnEnabledChanged();
					Invalidate();
				}
			}
		}

		/// <summary>
		/// This function should not be called from the outside world. It was made public only for you to be able to overload it, should you desire to.
		/// </summary>
		/// <remarks>
		/// Typically, elements underneath a disabled element should not react to any input. 
		/// If you want to change that, you should overload this method and avoid calling the base class implementation.
		/// In .NET Compact Framework, you will have to perform some child element calls manually.
		/// <para>This function will be called when the value of <see cref="Enabled"/> property changes.</para>
		/// </remarks>
		protected internal virtual void OnEnabledChanged()
		{
			if (Focused)
			{
				SelectNextControl(true);
				if (Focused && m_control != null)
				{
					m_control.SetFocusedElement(null);
				}
			}
		}
		#endregion

		/// <summary>
		/// Moves the element to the bottom of the panel stack.
		/// </summary>
		/// <remarks>
		/// Elements in panel are painted one by one from the bottom of the stack.
		/// Precedence for elements in panel is based upon the elements order in its children collection,
		/// last element in the collection will be painted first.
		/// Two panels at the same level without explicit z-order, the one that is located later in the 
		/// byte stream has higher precedence.
		/// For example, to move a panel 'child' as a child in a panel 'parent' to the bottom of the panels stack,
		/// you can call <code>parent.Children.BringToFront(child);</code> An element should not be null.
		/// </remarks>
		public void BringToFront()
		{
			if (m_parent != null && m_parent is UIPanel)
			{
				UIPanel pnl = (UIPanel)m_parent;
				if (pnl.HasChildren)
					pnl.Children.BringToFront(this);
			}
		}
		/// <summary>
		/// Sets the elements to the bottom of its container stack.
		/// See <see cref="UIPanel.UIElementCollection.BringToFront"/> for usage.
		/// </summary>
		public void SendToBack()
		{
			if (m_parent != null && m_parent is UIPanel)
			{
				UIPanel pnl = (UIPanel)m_parent;
				if (pnl.HasChildren)
					pnl.Children.SendToBack(this);
			}
		}

		/// <summary>
		/// Gets or sets the context menu for the element.
		/// </summary>
		/// <remarks>The ContextMenu property identifies the menu of commands 
		/// that will be displayed when the user right clicks the mouse in 
		/// the element. This property is inherited from the Control class.</remarks>
		public virtual ContextMenu ContextMenu
		{
			get { return m_contextMenu; }
			set { m_contextMenu = value; }
		}

		/// <summary>
		/// Indicates if the <see cref="UIElement.ContextMenu"/> property should be serialized. 
		/// </summary>
		/// <remarks>
		/// This function gets called before serializing the <see cref="UIElement.ContextMenu"/> property.
		/// Clients can implement a function with that name in their classes.If such a function returns false, the 
		/// <see cref="UIElement.ContextMenu"/> property will not be persisted when saving the state of the enclosing object.
		/// </remarks>
		protected virtual bool ShouldSerializeContextMenu()
		{
			return ContextMenu != null;
		}

		/// <summary>
		/// Resets the <see cref="ContextMenu"/> property.
		/// </summary>
		public virtual void ResetContextMenu()
		{
			ContextMenu = null;
		}

		/// <summary>
		/// Handles showing the associated context menu. 
		/// </summary>
		/// <param name="e">Mouse event arguments</param>
		/// <remarks>
		/// To handle the context menu popup, use the <see cref="ContextMenu.Popup"/> event (not available in CF).
		/// </remarks>
		internal bool HandleContextMenu(UIMouseEventArgs e)
		{
			if (ElementContainer != null && ContextMenu != null)
			{
				Point p = e.Convert(e.Location, CoordinateSystem.Container);
				if (e.Button == MouseButtons.Right || NativeMethods.RecognizeGesture(ElementContainer.Handle,
					p.X, p.Y))
				{
					UIContextMenuPopupEventArgs args = new UIContextMenuPopupEventArgs(e.Location);
					OnContextMenuPopup(args);
					if (!args.Cancel)
					{
						ContextMenu.Show(ElementContainer, p);
						return true;
					}
				}
			}
			return false;
		}

		/// <summary>
		/// Raised whenever a context menu is invoked for the control. 
		/// </summary>
		/// <remarks>
		/// This event is raised by the element context menu, when it is invoked, typically in response to a right click.
		/// </remarks>
		public event UIContextMenuPopupEventHandler ContextMenuPopup;

		/// <summary>
		/// Raises the <see cref="ContextMenuPopup"/> event of the element or container.
		/// </summary>
		/// <param name="e"></param>
		/// <remarks>When overriding this method, avoid calling the base implementation.</remarks>
		protected virtual void OnContextMenuPopup(UIContextMenuPopupEventArgs e)
		{
			if (ContextMenuPopup != null)
			{
				ContextMenuPopup(this, e);
			}
		}

		#region invoke on UI thread
		/// <summary>
		/// Gets a value indicating whether the caller must call Invoke.
		/// </summary>
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public bool InvokeRequired
		{
			get
			{
				return ElementContainer != null && ElementContainer.InvokeRequired;
			}
		}

		/// <summary>
		/// Executes the specified delegate, in the UI thread the control was created on.
		/// </summary>
		/// <param name="method"></param>
		/// <returns></returns>
		/// <remarks>
		/// If the element does not have UI control container, the specified delegate is invoked in the caller thread.
		/// </remarks>
		public object Invoke(Delegate method)
		{
			if (ElementContainer != null)
				return ElementContainer.Invoke(method);
			else
				return method.Method.Invoke(method.Target, null);
		}

		/// <summary>
		/// Executes the specified delegate, in the UI thread the control was created on.
		/// </summary>
		/// <param name="method"></param>
		/// <param name="args"></param>
		/// <returns></returns>
		/// <remarks>
		/// If the element does not have UI control container, the specified delegate is invoked in the caller thread.
		/// </remarks>
		public object Invoke(Delegate method, params object[] args)
		{
			if (ElementContainer != null)
				return ElementContainer.Invoke(method, args);
			else
				return method.Method.Invoke(method.Target, args);
		}

		/// <summary>
		/// Asynchronously executes the delegate on the thread that the control's underlying window handle was
		///  created on.
		/// </summary>
		/// <param name="method"></param>
		/// <returns></returns>
		/// <remarks>
		/// If the element does not have UI control container, the method throws an exception.
		/// </remarks>
		public IAsyncResult BeginInvoke(Delegate method)
		{
			if (ElementContainer != null)
				return ElementContainer.BeginInvoke(method);
			else
				throw new NotSupportedException("No UIElementPanelControl container!");
		}

		/// <summary>
		/// Asynchronously executes the delegate on the thread that the control's underlying window handle was
		///  created on.
		/// </summary>
		/// <param name="method"></param>
		/// <param name="args"></param>
		/// <returns></returns>
		/// <remarks>
		/// If the element does not have UI control container, the method throws an exception.
		/// </remarks>
		public IAsyncResult BeginInvoke(Delegate method, params object[] args)
		{
			if (ElementContainer != null)
				return ElementContainer.BeginInvoke(method, args);
			else
				throw new NotSupportedException("No UIElementPanelControl container!");
		}

		/// <summary>
		/// Retrieves the return value of the asynchronous operation represented by the IAsyncResult
		/// </summary>
		/// <param name="asyncResult"></param>
		/// <returns></returns>
		/// <remarks>
		/// If the element does not have UI control container, the method throws an exception.
		/// </remarks>
		public object EndInvoke(IAsyncResult asyncResult)
		{
			if (ElementContainer != null)
				return ElementContainer.EndInvoke(asyncResult);
			else
				throw new NotSupportedException("No UIElementPanelControl container!");
		}
		#endregion

		#region AutoSize
		/// <summary>
		/// True if element is resized by its desired size, otherwise false.
		/// </summary>
		[XmlIgnore]
		public bool AutoSize
		{
			get
			{
				return !((m_privateFlags & ElementInternalFlags.AutoSizeMode) == 0);
			}
			set
			{
				if (value)
				{
					if (!SetFlags(ElementInternalFlags.AutoSizeMode))
					{
						return;
					}
					SetAutoSizeInvalid();
					OnAutoSizeChanged();
					Invalidate();
				}
				else
				{
					if (!ResetFlags(ElementInternalFlags.AutoSizeMode))
					{
						return;
					}
					OnAutoSizeChanged();
				}
			}
		}

		/// <summary>
		/// This function is internal. It should not be called from the outside world. It is public only for you to be able to overload it, should you desire to.
		/// </summary>
		/// <remarks>
		/// You should overload this method instead of binding to the <see cref="UIControl.AutoSizeChanged"/> event. Avoid calling the base class implementation.
		/// </remarks>
		protected override void OnAutoSizeChanged()
		{
			if (m_parent != null && m_parent is UIPanel)
			{
				((UIPanel)m_parent).InitChildLayout(this);
				((UIPanel)m_parent).SetDefaultChildBehavior(this);
				SetFlags(ElementInternalFlags.RecalculateBounds);
			}
			else
			{
				SetLayoutBehavior(LayoutBehaviorRules.MoveableAndSizeable);
			}
		}
		#endregion

		/// <summary>
		/// Hit-test filter. Each skip mode tests only its own criterion; the Disabled mode also
		/// counts hidden and parent-hidden or parent-disabled elements. In the end the point must
		/// lie in Bounds, which are in parent coordinates.
		/// </summary>
		internal bool Skip(Point parentsPoint, GetElementAtPointSkip skipValue)
		{
			if (skipValue == GetElementAtPointSkip.Invisible)
			{
				if (HasFlags(ElementInternalFlags.HiddenMask))
					return true;
			}
			else if (skipValue == GetElementAtPointSkip.Disabled)
			{
				if (HasFlags(ElementInternalFlags.Hidden | ElementInternalFlags.Disabled | ElementInternalFlags.HideInPanel | ElementInternalFlags.ParentDisabled | ElementInternalFlags.ParentHidden))
					return true;
			}
			else if (skipValue == GetElementAtPointSkip.Transparent && UIBrushBase.IsTransparentBrush(UIAppearance.GetBrush(m_baseAppearance)))
			{
				return true;
			}
			return !Bounds.Contains(parentsPoint);
		}

		/// <summary>
		/// This function should not be called from the outside world. It is internal. It was made public only for you to be able to overload it, should you desire to.
		/// </summary>
		/// <remarks>
		/// Overload this function to implement a container element that can contain other elements.
		/// </remarks>
		public virtual UIElement GetElementAtPoint(Point p, GetElementAtPointSkip skipValue)
		{
			// Mouse-transparent elements forward the hit to the first ancestor that is not
			// transparent. This can be null if every ancestor is transparent.
			if (!Skip(p, skipValue))
			{
				UIElement target = this;
				while (target != null && target.HasFlags(ElementInternalFlags.TransparentMouse))
					target = target.m_parent;
				return target;
			}
			return null;
		}

		/// <summary>
		/// Returns true if layout is suspended.
		/// </summary>
		/// <remarks>
		/// Container element holds a counter of currently suspended calls to <see cref="SuspendLayout"/>. This couter
		/// is a sum of all suspended calls of self and direct children.
		/// </remarks>
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public bool IsLayoutSuspended
		{
			// An element with neither a control nor a suspend count is treated as suspended unless
			// it is a template. Detached non-template elements never run layout, and disposed ones
			// are always suspended.
			get
			{
				if (m_layoutSuspend > 0 || m_isDisposed)
					return true;
				if (m_control != null)
					return m_control.IsLayoutSuspended;
				return !HasFlags(ElementInternalFlags.Template);
			}
		}

		/// <summary>
		/// Suspends layout calculations for the given element.
		/// Call <see cref="UIElement.ResumeLayout"/> after every call to <see cref="UIElement.SuspendLayout"/>
		/// </summary>
		/// <remarks>After <b>SuspendLayout</b> call, the layout of element using this element 
		/// as a bounds calculation base will not be calculated until <see cref="UIElement.ResumeLayout"/> called.
		/// The <see cref="UIElement.UpdateLayout"/> will not recalculate layout if any parent of this element
		/// has any layout suspended.</remarks>
		public virtual void SuspendLayout()
		{
			m_layoutSuspend++;
		}

		/// <summary>
		/// Preforms the layout recalculation and layout events, if the layout state is updated.
		/// After element is rearranged fires <see cref="UIElement.LayoutChanged"/> or/and
		/// <see cref="UIPanel.Rearranged"/> events.
		/// </summary>
		public virtual void ResumeLayout()
		{
			// Extra Resume calls never drive the counter below zero. Layout resumes only when the
			// count returns to zero.
			if (m_layoutSuspend > 0)
				m_layoutSuspend--;
			if (m_layoutSuspend == 0)
				OnLayoutResumed();
		}

		/// <summary>
		/// Suspends the whole subtree. ResumeAllLayout resumes children before the parent, so when
		/// the parent resumes its children are already live.
		/// </summary>
		internal void SuspendAllLayout(UIElement start)
		{
			start.SuspendLayout();
			UIPanel pnl = start as UIPanel;
			if (pnl != null)
			{
				foreach (UIElement c in pnl.Children)
				{
					SuspendAllLayout(c);
				}
			}
		}

		internal void ResumeAllLayout(UIElement start)
		{
			UIPanel pnl = start as UIPanel;
			if (pnl != null)
			{
				foreach (UIElement c in pnl.Children)
				{
					ResumeAllLayout(c);
				}
			}
			start.ResumeLayout();
		}

		/// <summary>
		/// Called at the end of ResumeLayout(), right after LayoutSuspend is set to 0.
		/// </summary>
		/// <remarks>
		/// This function is called after calling ResumeLayout() when the layout is not suspended anymore. If the layout is updated, the layout changes.
		/// </remarks>
		protected internal virtual void OnLayoutResumed()
		{
			if (HasFlags(ElementInternalFlags.LayoutUpdated))
			{
				ProcessLayoutUpdate();
			}
		}

		/// <summary>
		/// Forces recompute of the position and size properties of element.
		/// </summary>
		public void UpdateLayout()
		{
			SetFlags(ElementInternalFlags.LayoutUpdated);
			if (DoInvalidate)
				Invalidate();
		}

		internal void RecalculateLayout()
		{
			SetFlags(ElementInternalFlags.LayoutUpdated | ElementInternalFlags.RecalculateBounds);
			Invalidate();
		}

		/// <summary>
		/// The IsUpdatingLayout flag guards against re-entry from OnLayoutUpdated. While suspended,
		/// the update is only recorded through LayoutUpdated and runs when layout resumes.
		/// </summary>
		internal virtual void ProcessLayoutUpdate()
		{
			if (HasFlags(ElementInternalFlags.IsUpdatingLayout))
				return;
			if (!IsLayoutSuspended)
			{
				SetFlags(ElementInternalFlags.IsUpdatingLayout);
				OnLayoutUpdated();
				ResetFlags(ElementInternalFlags.LayoutUpdated | ElementInternalFlags.IsUpdatingLayout);
			}
			else if (!HasFlags(ElementInternalFlags.LayoutUpdated))
			{
				SetFlags(ElementInternalFlags.LayoutUpdated);
			}
		}

		internal bool LayoutRecalculationNeeded
		{
			get
			{
				// True only when a layout update is pending, the style is initialized, and the
				// element is neither hidden, hidden in a panel, parent-hidden nor already
				// updating.
				return ((m_privateFlags & (ElementInternalFlags.Hidden | ElementInternalFlags.LayoutUpdated | ElementInternalFlags.HideInPanel | ElementInternalFlags.StyleInitialized | ElementInternalFlags.ParentHidden | ElementInternalFlags.IsUpdatingLayout)) == (ElementInternalFlags.LayoutUpdated | ElementInternalFlags.StyleInitialized));
			}
		}

		/// <summary>
		/// This function should not be called from the outside world. It is internal. It was made public only for you to be able to overload it, should you desire to.
		/// </summary>
		/// <remarks>
		/// Overload this function to get notified when element should update its layout.
		/// </remarks>
		protected internal virtual void OnLayoutUpdated()
		{
			// AutoSize with a stale desired size forces new bounds.
			if ((m_privateFlags & (ElementInternalFlags.AutoSizeMode | ElementInternalFlags.ValidAutoSize)) == ElementInternalFlags.AutoSizeMode)
				SetFlags(ElementInternalFlags.RecalculateBounds);
		}

		/// <summary>
		/// Indicates whether the element has captured the mouse.
		/// </summary>
		/// <remarks>
		/// When an element captures the mouse, it receives all mouse input, regardless of the position of the mouse cursor.
		/// Mouse input is no longer received by another element even when the mouse cursor is over that element.
		/// Only one element can capture the mouse at a time.
		/// </remarks>
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public bool Capture
		{
			get
			{
				UIElementControl container = ElementContainer;
				return container != null && container.MouseCapture == this;
			}
			set
			{
				UIElementControl container = ElementContainer;
				if (container != null)
				{
					if (value)
						container.SetCapture(this);
					else
						container.ReleaseCapture(this);
				}
			}
		}

		/// <summary>
		/// Occurs when the mouse button is pressed down with the mouse pointer over the control element.
		/// </summary>
		public event UIMouseEventHandler MouseDown;

		/// <summary>
		/// This function should not be called from the outside world. It was made public only for you to be able to overload it, should you desire to.
		/// </summary>
		/// <remarks>
		/// This function is called when the mouse button is pressed down with the mouse pointer over the element.
		/// Calls <see cref="UIElement.ContextMenu"/>'s Show method to show the element's associated context menu.
		/// The <see cref="UIElement.MouseDown"/> event will be fired after calling this function.
		/// </remarks>
		protected virtual void OnMouseDown(UIMouseEventArgs e)
		{
			if (MouseDown != null)
			{
				MouseDown(this, e);
			}
		}

		/// <summary>
		/// Returns false when a context menu was shown; in that case OnMouseDown and the MouseDown
		/// event do not run.
		/// </summary>
		internal virtual bool ProcessMouseDown(UIMouseEventArgs e)
		{
			if (!HandleContextMenu(e))
			{
				OnMouseDown(e);
				return true;
			}
			else
				return false;
		}

		/// <summary>
		/// Occurs when the mouse pointer is moved over the element.
		/// </summary>
		public event UIMouseEventHandler MouseMove;

		/// <summary>
		/// This function should not be called from the outside world. It was made public only for you to be able to overload it, should you desire to.
		/// </summary>
		/// <remarks>
		/// This function is called when the mouse pointer is moved over the element element.
		/// The <see cref="UIElement.MouseMove"/> event will be fired after calling this function.
		/// </remarks>
		protected internal virtual void OnMouseMove(UIMouseEventArgs e)
		{
			if (MouseMove != null)
			{
				MouseMove(this, e);
			}
		}

		/// <summary>
		/// Occurs when the mouse button is pressed down with the mouse pointer over the control element.
		/// </summary>
		public event UIMouseEventHandler MouseUp;

		/// <summary>
		/// This function should not be called from the outside world. It was made public only for you to be able to overload it, should you desire to.
		/// </summary>
		/// <remarks>
		/// This function is called when the mouse button is pressed down with the mouse pointer over the element.
		/// The <see cref="UIElement.MouseUp"/> event will be fired after calling this function.
		/// </remarks>
		protected internal virtual void OnMouseUp(UIMouseEventArgs e)
		{
			if (MouseUp != null)
			{
				MouseUp(this, e);
			}
		}

		/// <summary>
		/// Occurs when the element is clicked.
		/// </summary>
		public event UIMouseEventHandler Click;

		/// <summary>
		/// This function should not be called from the outside world. It was made public only for you to be able to overload it, should you desire to.
		/// </summary>
		/// <remarks>
		/// This function occurs when the element is clicked. 
		///  <see cref="UIElement.Click"/> event will be fired after calling this function.
		/// </remarks>
		protected internal virtual void OnClick(UIMouseEventArgs e)
		{
			if (Click != null)
			{
				Click(this, e);
			}
		}

		//Keyboard
		/// <summary>
		/// Occurs when the element has focus and a key is pressed on hardware or Sip keyboard.
		/// </summary>
		public event KeyEventHandler KeyDown;

		/// <summary>
		/// This function should not be called from the outside world. It was made public only for you to be able to overload it, should you desire to.
		/// </summary>
		/// <remarks>
		/// This function is called when the element has focus and a key is pressed on hardware or Sip keyboard.
		/// The <see cref="UIElement.KeyDown"/> event will be fired after calling this function.
		/// </remarks>
		protected virtual void OnKeyDown(KeyEventArgs e)
		{
			if (KeyDown != null)
			{
				KeyDown(this, e);
			}
		}

		internal void ProcessKeyDown(KeyEventArgs e)
		{
			OnKeyDown(e);
			if (!e.Handled && !IsTemplate)
			{
				Keys code = e.KeyCode;

				// Keys.Left through Keys.Down covers the four arrow keys; Right and Down move
				// forward. Arrow and Tab moves are skipped when a handler already handled the key,
				// and they are not processed for templates.
				if (code >= Keys.Left && code <= Keys.Down)
				{
					bool forward = code == Keys.Right || code == Keys.Down;
					if (SelectNextControl(forward))
					{
						e.Handled = true;
					}
				}
				else if (code == Keys.Tab)
				{
					if (SelectNextControl(!e.Shift))
					{
						e.Handled = true;
					}
				}
			}
		}

		/// <summary>
		/// Occurs when the element has focus and the user releases a key.
		/// </summary>
		public event KeyEventHandler KeyUp;

		/// <summary>
		/// This function should not be called from the outside world. It was made public only for you to be able to overload it, should you desire to.
		/// </summary>
		/// <remarks>
		/// This function is called when the element has focus and the user releases a key.
		/// The <see cref="UIElement.KeyUp"/> event will be fired after calling this function.
		/// </remarks>
		protected virtual void OnKeyUp(KeyEventArgs e)
		{
			if (KeyUp != null)
			{
				KeyUp(this, e);
			}
		}

		internal void ProcessKeyUp(KeyEventArgs e)
		{
			OnKeyUp(e);
		}

		/// <summary>
		/// Occurs when the element has focus and a key is pressed by hardware or Sip keyboard.
		/// </summary>
		public event KeyPressEventHandler KeyPress;

		/// <summary>
		/// This function should not be called from the outside world. It was made public only for you to be able to overload it, should you desire to.
		/// </summary>
		/// <remarks>
		/// This function is called when the element has focus and a key is pressed by hardware or Sip keyboard.
		/// The <see cref="UIElement.KeyPress"/> event will be fired after calling this function.
		/// </remarks>
		protected virtual void OnKeyPress(KeyPressEventArgs e)
		{
			if (KeyPress != null)
			{
				KeyPress(this, e);
			}
		}

		internal void ProcessKeyPress(KeyPressEventArgs e)
		{
			OnKeyPress(e);
		}

		#region SelectNextControl
		/// <summary>
		/// Selects the next available control forward or backward from the specified control.
		/// </summary>
		/// <param name="ctl">The control from which to start the search, if <b>null</b> use first/last in children collection.</param>
		/// <param name="forward">True if forward; false if backward.</param>
		/// <param name="tabStopOnly">True to ignore controls where <see cref="UIElement.TabStop"/> is false.</param>
		/// <param name="nested">True to look at controls within controls; otherwise, false.</param>
		/// <param name="wrap">True to continue looking from the beginning of the tab order if the end is reached; otherwise, false.</param>
		/// <param name="allowOutsideControls">True to continue looking outside the current element subtree if possible; otherwise false.</param>
		/// <returns>True if a control is selected; otherwise false.</returns>
		/// <remarks>
		/// If you specify nested as false, you cannot get to child controls.Specifying nested 
		/// as false can be faster if you know ahead of time that no one places controls inside 
		/// other controls in your form.
		/// </remarks>
		public virtual bool SelectNextControl(UIElement ctl, bool forward, bool tabStopOnly, bool nested,
			bool wrap, bool allowOutsideControls)
		{
			if (m_isDisposed)
				return false;
			if (m_parent != null)
			{
				return m_parent.SelectNextControl(this, forward, tabStopOnly, nested, wrap, allowOutsideControls);
			}
			if (m_control != null)
			{
				if (allowOutsideControls)
				{
					Control container = m_control.Parent;
					if (container != null)
					{
						if (container.SelectNextControl(m_control, forward, tabStopOnly, nested, wrap))
							return true;
					}
				}
				if (wrap)
				{
					UIPanel panel = m_control.m_elementCtrl as UIPanel;
					if (panel != null && panel.SelectNextControl(null, forward, tabStopOnly, nested, false, false))
						return true;
				}
			}
			return false;
		}

		/// <summary>
		/// Selects the next available control forward or backward.
		/// </summary>
		/// <param name="forward">True if forward; false if backward.</param>
		/// <returns>True if a control is selected; otherwise false.</returns>
		public bool SelectNextControl(bool forward)
		{
			if (m_parent != null)
			{
				return m_parent.SelectNextControl(this, forward, true, true, true, true);
			}
			if (m_control != null)
			{
				Control container = m_control.Parent;
				if (container != null)
				{
					return container.SelectNextControl(m_control, forward, true, true, true);
				}
			}
			return false;
		}
		#endregion

		/// <summary>
		/// Occurs when the element is about to receive focus.
		/// </summary>
		public event CancelEventHandler GettingFocus;

		/// <summary>
		/// Occurs when the element receives focus.
		/// </summary>
		public event EventHandler GotFocus;


		/// <summary>
		/// Occurs when the element loses focus.
		/// </summary>
		public event EventHandler LostFocus;


		/// <summary>
		/// This function is internal. It should not be called from the outside world. It is made public only for you to be able to overload it, should you desire to.
		/// </summary>
		/// <remarks>
		/// This function occurs before element receives focus.
		/// The <see cref="GettingFocus"/> event will be fired after calling this function.
		/// </remarks>
		protected internal virtual void OnGettingFocus(CancelEventArgs e)
		{
			if (GettingFocus != null)
			{
				GettingFocus(this, e);
			}
		}

		/// <summary>
		/// This function is internal. It should not be called from the outside world. It is made public only for you to be able to overload it, should you desire to.
		/// </summary>
		/// <remarks>
		/// This function occurs when the element gets focus.
		///  <see cref="UIElement.GotFocus"/> event will be fired after calling this function.
		/// </remarks>
		protected internal virtual void OnGotFocus()
		{
			ResetActualDrawObjects(DrawObjects.Flags.DrawChanged);
			if (GotFocus != null)
				GotFocus(this, EventArgs.Empty);
			// Only elements with a focus background need repainting on focus. A scrolling parent
			// panel that brings the element into view is taken to repaint it, so Invalidate is
			// skipped then. Page panels are excluded from that.
			if (m_baseAppearance.HasFocusBkgnd)
			{
				UIPanel pnl = m_parent as UIPanel;
				if (pnl != null && !(m_parent is UIPagePanel) && pnl.EnsureVisible(this))
					return;
				Invalidate();
			}
		}

		/// <summary>
		/// This function is internal. It should not be called from the outside world. It is made public only for you to be able to overload it, should you desire to.
		/// </summary>
		/// <remarks>
		/// This function occurs when the element loses focus.
		/// The <see cref="UIElement.LostFocus"/> event will be fired after calling this function.
		/// </remarks>
		protected internal virtual void OnLostFocus()
		{
			ResetActualDrawObjects(DrawObjects.Flags.DrawChanged);
			if (LostFocus != null)
				LostFocus(this, EventArgs.Empty);
			if (m_baseAppearance.HasFocusBkgnd)
				Invalidate();
		}


		/// <summary>
		/// Gets or sets a value indicating whether the element can respond to user mouse and keyboard interaction and can receive focus.
		/// </summary>
		[XmlIgnore]
		public bool IsFocusable
		{
			get { return (m_privateFlags & ElementInternalFlags.IsFocusable) == ElementInternalFlags.IsFocusable; }
			// Losing focusability also drops focus from the control when this element holds it.
			set
			{
				if (value)
					SetFlags(ElementInternalFlags.IsFocusable);
				else
				{
					ResetFlags(ElementInternalFlags.IsFocusable);
					if (m_control != null)
					{
						m_control.ResetFocus(this);
					}
				}
			}
		}

		/// <summary>
		/// Gets or sets a value indicating whether the element can participate in user mouse interaction and can receive focus.
		/// </summary>
		[XmlIgnore]
		public bool IsHitTestVisible
		{
			get { return !((m_privateFlags & ElementInternalFlags.TransparentMouse) == ElementInternalFlags.TransparentMouse); }
			set
			{
				if (value)
					ResetFlags(ElementInternalFlags.TransparentMouse);
				else
					SetFlags(ElementInternalFlags.TransparentMouse);
			}
		}

		/// <summary>
		/// Gets a value indicating whether the element has input focus.
		/// </summary>
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public virtual bool Focused
		{
			get
			{
				return m_control != null && !HasFlags(ElementInternalFlags.PassiveTemplate) && m_control.FocusedElement == this;
			}
		}

		/// <summary>
		/// Sets input focus to the element, according to next/previous rules set by element tab index.
		/// </summary>
		public bool Focus()
		{
			return m_control != null && m_control.SetFocusedElement(this);
		}

		/// <summary>
		/// Gets or sets a value representing the tab order of collected element within element container control.
		/// </summary>
		[XmlAttribute]
		public int TabIndex
		{
			// The field keeps -1 for "unassigned", but reads never return below 0. The collection
			// assigns a real index on add.
			get
			{
				if (_TabIndex >= 0)
					return _TabIndex;
				return 0;
			}
			set
			{
				if (value < 0)
				{
					throw new ArgumentOutOfRangeException("TabIndex", string.Format("Value of '{0}' is not valid for 'TabIndex'. 'TabIndex' must be greater than or equal to 0.", value));
				}
				_TabIndex = value;
			}
		}

		/// <summary>
		/// Zero is also not serialized, so an explicit 0 and an unset index both read back as 0.
		/// </summary>
		private bool ShouldSerializeTabIndex()
		{
			return _TabIndex > 0;
		}

		/// <summary>
		/// Gets or sets a value indicating whether the user can give the focus to element by pressing the TAB key.
		/// </summary>
		[XmlIgnore]
		public bool TabStop
		{
			get { return (m_privateFlags & ElementInternalFlags.IsTabStop) == ElementInternalFlags.IsTabStop; }
			set
			{
				if (value)
					SetFlags(ElementInternalFlags.IsTabStop);
				else
					ResetFlags(ElementInternalFlags.IsTabStop);
			}
		}

		/// <summary>
		/// Shallow copy of geometry, flags and host control. A shared appearance is referenced, and
		/// a cloned one is cloned again, so the two elements never share a private appearance.
		/// </summary>
		internal virtual void Copy(UIElement src)
		{
			m_Bounds = src.m_Bounds;
			m_layout = src.m_layout;
			m_padding = src.m_padding;
			m_privateFlags = src.m_privateFlags;
			m_control = src.m_control;
			m_roundedCornerRadius = src.m_roundedCornerRadius;
			m_roundedCornerStyles = src.m_roundedCornerStyles;
			DisposeAppearance();
			if (!src.IsAppearanceCloned)
			{
				m_baseAppearance = src.m_baseAppearance;
			}
			else
			{
				CloneElementStyle(src.m_baseAppearance);
			}
		}

		#region layout
		/// <summary>
		/// Occurs when the parent of the element changes.
		/// </summary>
		public event EventHandler ParentChanged;

		protected override void OnParentChanged(EventArgs e)
		{
			if ((m_privateFlags & (ElementInternalFlags.AutoSizeMode | ElementInternalFlags.ValidAutoSize)) == ElementInternalFlags.AutoSizeMode)
				SetFlags(ElementInternalFlags.RecalculateBounds);
			if (ParentChanged != null)
				ParentChanged(this, System.EventArgs.Empty);
		}

		internal GridLocation GridLocation
		{
			get { return m_gridPosition; }
			set
			{
				// Spans below 1 are raised to 1 so a cell always covers at least one column and
				// row.
				if (m_gridPosition != value)
				{
					//min column/row span = 1
					if (value.ColumnSpan < 1)
						value.ColumnSpan = 1;
					if (value.RowSpan < 1)
						value.RowSpan = 1;
					m_gridPosition = value;
					if (Parent is UIGridPanel)
						((UIGridPanel)Parent).UpdateGridPosition(this);
				}
			}
		}

		/// <summary>
		/// A zero-width or zero-height cell hides the element instead of laying it out. Focus moves
		/// to the parent so a hidden element does not keep focus.
		/// </summary>
		internal void SetGridPanelPosition(Rectangle parentArea, bool bInvalidate)
		{
			if (parentArea.Width == 0 || parentArea.Height == 0)
			{
				SetFlags(ElementInternalFlags.HideInPanel);
				ResetFlags(ElementInternalFlags.RecalculateBounds);
				if (Focused && m_parent != null)
					m_parent.Focus();
				return;
			}
			else
				ResetFlags(ElementInternalFlags.HideInPanel);
			RecalculateBounds(parentArea, bInvalidate);
		}

		/// <summary>
		/// In a stack panel only the cross axis keeps its alignment and margin. Vertical stacks
		/// force top alignment and horizontal stacks force centering, so the panel alone controls
		/// position along the stacking axis.
		/// </summary>
		internal void SetStackPanelPosition(Rectangle parentArea, bool bVertical)
		{
			if ((m_privateFlags & (ElementInternalFlags.AutoSizeMode | ElementInternalFlags.ValidAutoSize)) == ElementInternalFlags.AutoSizeMode)
				ValidateAutoSize();
			if (bVertical)
			{
				HAlignment oldHAlign = m_layout.HorizontalAlignment;
				switch (oldHAlign)
				{
					case HAlignment.Left:
						this.m_layout = new ElementLayout(oldHAlign, VAlignment.Top, new Thickness(this.m_layout.Margin.Left, 0, 0, 0), this.m_layout.Size);
						break;
					case HAlignment.Right:
						this.m_layout = new ElementLayout(oldHAlign, VAlignment.Top, new Thickness(0, 0, this.m_layout.Margin.Right, 0), this.m_layout.Size);
						break;
					case HAlignment.Center:
						m_layout = new ElementLayout(oldHAlign, VAlignment.Top, Thickness.Empty, m_layout.Size);
						break;
					case HAlignment.Stretch:
						this.m_layout = new ElementLayout(oldHAlign, VAlignment.Top, new Thickness(this.m_layout.Margin.Left, 0, this.m_layout.Margin.Right, 0), this.m_layout.Size);
						break;
				}
			}
			else
			{
				VAlignment oldVAlign = m_layout.VerticalAlignment;
				switch (oldVAlign)
				{
					case VAlignment.Top:
						m_layout = new ElementLayout(HAlignment.Center, oldVAlign, new Thickness(0, m_layout.Margin.Top, 0, 0), m_layout.Size);
						break;
					case VAlignment.Bottom:
						m_layout = new ElementLayout(HAlignment.Center, oldVAlign, new Thickness(0, 0, 0, m_layout.Margin.Bottom), m_layout.Size);
						break;
					case VAlignment.Center:
						m_layout = new ElementLayout(HAlignment.Center, oldVAlign, Thickness.Empty, m_layout.Size);
						break;
					case VAlignment.Stretch:
						m_layout = new ElementLayout(HAlignment.Center, oldVAlign, new Thickness(0, m_layout.Margin.Top, 0, m_layout.Margin.Bottom), m_layout.Size);
						break;
				}
			}
			RecalculateBounds(parentArea, false);
		}

		/// <summary>
		/// Three cases. A child is laid out in its parent's area and may trigger a parent
		/// rearrange. The root element of a control follows or drives the control size. A detached
		/// element takes its bounds straight from its layout.
		/// </summary>
		internal override void RecalculateBounds()
		{
			ResetFlags(ElementInternalFlags.RecalculateBounds);
			if (m_isDisposed)
				return;
			if (m_parent != null)
			{
				RecalculateBounds(m_parent.GetElementArea(this), false);
				// The parent rearranges only if it asked for it and is not already rearranging;
				// this avoids recursion during the initial rearrange.
				if ((m_parent.m_privateFlags & (ElementInternalFlags.RearrangeOnChildLayoutChanged | ElementInternalFlags.IsRearranging)) == ElementInternalFlags.RearrangeOnChildLayoutChanged) // do not rearrange in initial(ing) rearrange  
				{
					if ((m_privateFlags & ElementInternalFlags.Template) == 0 && m_control != null)
					{
						UIPanel pnl;
						if ((pnl = m_parent as UIPanel) != null)
						{
							pnl.Rearrange(true);
							return;
						}
					}
				}
			}
			else if (m_control != null)
			{
				if (m_control.m_elementCtrl != this)
				{
					RecalculateBounds(new Rectangle(0, 0, m_control.Width, m_control.Height), true);
				}
				else
				{
					if (AutoSize)
					{
						if ((m_privateFlags & ElementInternalFlags.ValidAutoSize) == 0)
							ValidateAutoSize(); // applies new layout size if needed
						Size newSize = m_layout.Size;

						// forces this element recalculate its desired size, when required
						RecalculateBounds(new Rectangle(0, 0, newSize.Width, newSize.Height), false);
						// bSizeLocked keeps the control's resize handler from feeding the size
						// back into this method while it is being set.
						if (!m_control.bSizeLocked && m_control.Size != newSize)
						{
							m_control.bSizeLocked = true;
							m_control.Size = newSize;
							m_control.bSizeLocked = false;
						}
					}
					else
					{
						Size oldSize = m_Bounds.Size;
						Size newSize = m_control.Size;
						m_Bounds = new Rectangle(0, 0, newSize.Width, newSize.Height);
						m_layout = ElementLayout.Empty;
						if (m_Bounds.Size != oldSize)
						{
							SetFlags(ElementInternalFlags.LayoutUpdated);
							OnResize(m_Bounds.Size);
						}
						ResetFlags(ElementInternalFlags.RecalculateBounds);
					}
				}
			}
			else
			{
				ElementLayout layout = Layout;
				Point location = layout.Location;
				Size sz = layout.Size;
				m_Bounds = new Rectangle(location.X, location.Y, sz.Width, sz.Height);
				m_privateFlags |= ElementInternalFlags.RecalculateBounds;
			}
		}

		/// <summary>
		/// Returns true when the size changed. Size changes mark the layout as updated so children
		/// are rearranged too. The parent repaints the union of the old and new bounds, unless any
		/// of the listed states makes that repaint unwanted.
		/// </summary>
		internal bool RecalculateBounds(Rectangle parentArea, bool bInvalidateParent)
		{
			Rectangle oldBounds = m_Bounds;
			bool bSizeChanged = false;
			if ((m_privateFlags & (ElementInternalFlags.AutoSizeMode | ElementInternalFlags.ValidAutoSize)) == ElementInternalFlags.AutoSizeMode && !IsLayoutSuspended)
				ValidateAutoSize();

			ResetFlags(ElementInternalFlags.RecalculateBounds);
			m_Bounds = m_layout.GetBounds(parentArea);
			if (m_Bounds.Size != oldBounds.Size)
			{
				bSizeChanged = true;
				m_privateFlags |= ElementInternalFlags.LayoutUpdated; //to update children when parent resized
				OnResize(m_Bounds.Size);
				ResetFlags(ElementInternalFlags.RecalculateBounds); // recalculate in OnResize() could not take place
			}
			if (bInvalidateParent && !HasFlags(ElementInternalFlags.Hidden | ElementInternalFlags.Template | ElementInternalFlags.RedrawSuspended | ElementInternalFlags.IsDrawing | ElementInternalFlags.HideInPanel | ElementInternalFlags.StyleApplying | ElementInternalFlags.IsScrolling | ElementInternalFlags.AbsoluteBounds | ElementInternalFlags.ParentHidden))
			{
				if (m_parent != null)
					m_parent.InvalidateContent(Rectangle.Union(oldBounds, m_Bounds));
			}
			return bSizeChanged;
		}

		/// <summary>
		/// Any pending layout is applied before DesiredSize is read. Stretch layouts always get the
		/// size written back, because a stretch layout's stored size does not match its final
		/// bounds.
		/// </summary>
		internal override void ValidateAutoSize()
		{
			if (HasFlags(ElementInternalFlags.LayoutUpdated))
				ProcessLayoutUpdate();

			m_privateFlags |= ElementInternalFlags.ValidAutoSize;
			Size desSize = DesiredSize;
			if (desSize != m_layout.Size || m_layout.ContainStretch || m_Bounds.Size != desSize)
			{
				m_layout.SetSize(desSize);
				m_privateFlags |= ElementInternalFlags.RecalculateBounds;
			}
		}

		internal void OnContainerResized(Size sz)
		{
			Size curSize = m_Bounds.Size;
			m_Bounds = new Rectangle(0, 0, sz.Width, sz.Height);
			m_layout = ElementLayout.Empty;
			SetFlags(ElementInternalFlags.LayoutChangeMask);
			ResetFlags(ElementInternalFlags.RecalculateBounds);
			if (curSize != sz)
				OnResize(sz);
		}

		/// <summary>
		/// For the control's root element the control itself is resized, unless its size is locked.
		/// Other elements change only their layout size and repaint the old and new area.
		/// </summary>
		internal override void Resize(Size sz)
		{
			if (m_control != null && m_control.m_elementCtrl == this)
			{
				if (m_control.Size != sz)
				{
					if (!m_control.bSizeLocked)
					{
						m_control.Size = sz;
					}
					m_Bounds = new Rectangle(0, 0, sz.Width, sz.Height);
					m_layout = ElementLayout.Empty;

					ResetFlags(ElementInternalFlags.RecalculateBounds);
					OnLayoutChanged(EventArgs.Empty);
				}
			}
			else if (m_layout.SetSize(sz))
			{
				ResetFlags(ElementInternalFlags.RecalculateBounds);
				Invalidate(m_Bounds);
				// avoid rearrange when resizing, only invalidate
				m_privateFlags |= ElementInternalFlags.LayoutChangeMask;
				OnLayoutChanged(EventArgs.Empty);
				Invalidate();
			}
		}

		internal void SetAlignment(HAlignment h, VAlignment v)
		{
			m_layout.HorizontalAlignment = h;
			m_layout.VerticalAlignment = v;
			m_privateFlags |= ElementInternalFlags.LayoutChangeMask;
		}

		/// <summary>
		/// OnParentChanged is raised only when the owner or the template flag actually changes.
		/// </summary>
		internal void RegisterAsTemplate(UIControl owner)
		{
			bool bOldTempl = (m_privateFlags & ElementInternalFlags.Template) == ElementInternalFlags.Template;
			UIControl oldParent = m_parent;
			OnRegisterAsTemplate(owner, true);
			if (oldParent != owner || !bOldTempl)
				OnParentChanged(System.EventArgs.Empty);
		}

		/// <summary>
		/// Becoming a template drops focus and detaches from another parent. It switches off
		/// AutoSize, and scales the element when the owner is already scaled. Unregistering marks
		/// the bounds for recalculation.
		/// </summary>
		internal virtual void OnRegisterAsTemplate(UIControl owner, bool bRegister)
		{
			if (bRegister && Focused && m_control != null)
			{
				m_control.SetFocusedElement(null);
			}
			UIControl oldParent = m_parent;
			if (oldParent != null && oldParent != owner)
			{
				this.Parent = null;
			}
			ResetActualDrawObjects(DrawObjects.Flags.DrawChanged);
			m_layoutRules = LayoutBehaviorRules.MoveableAndSizeable;
			m_parent = owner;
			if (owner != null)
			{
				m_control = owner.ElementContainer;
				if (owner.HasFlags(ElementInternalFlags.IsScaled) && !HasFlags(ElementInternalFlags.IsScaled))
					Scale(Constants.ScaleFactor);
			}
			if (bRegister)
			{
				ResetFlags(ElementInternalFlags.AutoSizeMode);
				SetFlags(ElementInternalFlags.Template);
			}
			else
			{
				SetFlags(ElementInternalFlags.RecalculateBounds);
				ResetFlags(ElementInternalFlags.Template);
			}
		}

		internal void CalculateBounds(Rectangle parentArea)
		{
			bool bSizeChanged = m_Bounds.Size != parentArea.Size;
			ResetFlags(ElementInternalFlags.RecalculateBounds);
			m_Bounds = m_layout.GetBounds(parentArea);
			if (bSizeChanged)
				OnResize(parentArea.Size);
		}

		/// <summary>
		/// Places the element at p with size sz through a fixed top-left layout.
		/// </summary>
		internal void SetRollerPosition(Point p, Size sz)
		{
			bool bSizeChanged = m_Bounds.Size != sz;
			ResetFlags(ElementInternalFlags.RecalculateBounds);
			m_layout = new ElementLayout(HAlignment.Left, VAlignment.Top, new Thickness(p.X, p.Y, 0, 0), sz);
			m_Bounds = m_layout.GetBounds(sz);
			if (bSizeChanged)
				OnResize(sz);
		}

		internal void SetFixedBounds(Rectangle bounds)
		{
			Size oldSize = m_Bounds.Size;
			ResetFlags(ElementInternalFlags.RecalculateBounds);
			m_Bounds = bounds;
			this.m_layout = new ElementLayout(bounds);

			if (oldSize != m_Bounds.Size)
				OnResize(m_Bounds.Size);
		}


		/// <summary>
		/// The layout is computed in an area at 0,0 and then offset by p, so OnResize sees the size
		/// change before the move.
		/// </summary>
		internal void SetPosition(Point p, Size sz)
		{
			Size oldSize = m_Bounds.Size;
			ResetFlags(ElementInternalFlags.RecalculateBounds);
			m_Bounds = m_layout.GetBounds(sz);
			if (oldSize != m_Bounds.Size)
				OnResize(m_Bounds.Size);
			m_Bounds.Offset(p.X, p.Y);
		}

		internal void ShiftElement(int shiftX, int shiftY)
        {
			m_Bounds.Offset(shiftX, shiftY);
        }

		/// <summary>
		/// Writes layout, a grid location when set, and padding scaled by the writer's DPI factors.
		/// The appearance is written only when it is a private clone.
		/// </summary>
		protected internal override void OnWriteXml(UIWriter writer)
		{
			System.ComponentModel.PropertyCache pc = writer.GetProperties(this);
			m_layout.WriteXml(writer, null);
			if (m_gridPosition != GridLocation.Empty)
				writer.WriteAttributeString("GridLocation", m_gridPosition.ToString());
			if (ShouldSerializePadding())
				writer.WriteAttributeString("Padding", m_padding.ToShortString(writer.X_DPIUnscale, writer.Y_DPIUnscale));
			pc.Write(writer, this, null, false);
			if (IsAppearanceCloned)
				m_baseAppearance.Write(writer);
		}

		public static readonly string DataContextSource = "(DataContext)";

		/// <summary>
		/// A Brush child whose Name matches a state name sets that state's cloned background. Any
		/// other name is handed to the reader as a property name.
		/// </summary>
		protected internal override bool OnReadDescendantElement(UIReader reader, string elementName)
		{
			if (elementName == "Brush")
			{
				string stateName = reader["Name"];
				for (ElementState brushSt = ElementState.Normal; brushSt <= ElementState.Focused; brushSt++)
				{
					if (stateName == UIStyle.bkgndNames[(int)brushSt])
					{
						UIBrush bkgnd = new UIBrush(reader);
						this.SetClonedBackground(brushSt, bkgnd);
						return true;
					}
				}
				return reader.SetProperty(this, stateName);
			}
			return false;
		}
		#endregion

		#region collection

		/// <summary>
		/// Child list of a panel. List order is the z-order, and each added child gets a tab index.
		/// The collection tracks the highest tab index it has seen so that new children go to the
		/// end of the tab order.
		/// </summary>
		public class UIElementCollection : UIBaseElementCollection
		{
			private int m_maxTabIndex = -1;

			public UIElementCollection(UIPanel owner)
				: base(owner)
			{
			}

			protected UIPanel Owner { get { return (UIPanel)m_owner; } }

			public virtual int Add(UIElement value)
			{
				int id = base.List.Add(value);
				UpdateTabIndex(value);
				return id;
			}

			public void Insert(int index, UIElement value)
			{
				base.List.Insert(index, value);
				UpdateTabIndex(value);
			}

			public void Remove(UIElement value)
			{
				int i = base.List.IndexOf(value);
				if (i >= 0)
					((IList)this).RemoveAt(i);
			}


			/// <summary>
			/// A negative _TabIndex means none was assigned yet, so the child gets the next free
			/// index. An explicit index only raises the running maximum. Duplicate explicit indexes
			/// are kept as given.
			/// </summary>
			private void UpdateTabIndex(UIElement value)
			{
				if (value._TabIndex < 0)
					value._TabIndex = ++m_maxTabIndex;
				else
					if (value._TabIndex > m_maxTabIndex)
						m_maxTabIndex = value._TabIndex;
			}

			/// <summary>
			/// Moves the element to the bottom of the panel stack.
			/// </summary>
			/// <remarks>
			/// Elements in panel are painted one by one from the bottom of the stack.
			/// Precedence for elements in panel is based upon the elements order in its children collection,
			/// last element in the collection will be painted first.
			/// Two panels at the same level without explicit z-order, the one that is located later in the 
			/// byte stream has higher precedence.
			/// For example, to move a panel 'child' as a child in a panel 'parent' to the bottom of the panels stack,
			/// you can call <code>parent.Children.BringToFront(child);</code>.
			/// </remarks>
			internal void BringToFront(UIElement child)
			{
				SetChildIndex(child, ((IList)this).Count - 1);
			}
			/// <summary>
			/// Sets the elements to the bottom of its container stack.
			/// See <see cref="BringToFront"/> for usage.
			/// </summary>
			public void SendToBack(UIElement child)
			{
				SetChildIndex(child, 0);
			}
			/// <summary>
			///Sets thespecified elements index in this panel's children collection to the specified index.
			/// </summary>
			/// <param name="child">Child element to set the index for.</param>
			/// <param name="newIndex">New index for the child element.</param>
			/// <remarks>
			///See <see cref="BringToFront"/> for usage.
			/// </remarks>
			public void SetChildIndex(UIElement child, int newIndex)
			{
				// Do the lookup before any clamping so an element that is not in the list leaves
				// the list untouched. Negative targets are ignored, and targets past the end are
				// clamped to the last slot.
				int oldIndex = base.List.IndexOf(child);
				if (newIndex < 0)
				{
					return;
				}
				if (newIndex >= ((IList)this).Count)
				{
					newIndex = ((IList)this).Count - 1;
				}
				if (oldIndex < 0 || oldIndex == newIndex)
				{
					return;
				}

				int diff = newIndex - oldIndex;

				switch (diff)
				{
					// Adjacent move: the neighbour takes the old slot and the child goes into the
					// new slot below, so the two simply swap places.
					case 1:
					case -1:
						this.InnerList[oldIndex] = this.InnerList[newIndex];
						break;

					// Longer move: shift the block between the two positions by one slot toward
					// the old position. Example: old 1, new 4 gives diff 3, so items 2..4 are
					// copied to 1..3 and the child lands at 4. Old 4, new 1 copies items 1..3 to
					// 2..4 and the child lands at 1.
					default:
						//Copy blocks only when diff is > 1
						int srcIndex = 0;
						int destIndex = 0;
						if (diff > 0)
						{
							srcIndex = oldIndex + 1;
							destIndex = oldIndex;
						}
						else
						{
							srcIndex = newIndex;
							destIndex = newIndex + 1;
							diff = -diff;
						}
						UITemplateCollection.Copy(this, srcIndex, this, destIndex, diff);
						break;
				}

				//Last Step : Put in new position
				this.InnerList[newIndex] = child;


				// A panel that rearranges on child changes also repaints itself then, so a second
				// invalidate is only needed otherwise. The check skips the rearrange while the
				// panel is already rearranging, which keeps it from re-entering.
				bool bInvalidate = true;
				if (child.m_control != null && !child.HasFlags(ElementInternalFlags.Template))
				{
					UIPanel pnl = child.m_parent as UIPanel;
					if (pnl != null && (pnl.m_privateFlags & (ElementInternalFlags.RearrangeOnChildLayoutChanged | ElementInternalFlags.IsRearranging))
						== ElementInternalFlags.RearrangeOnChildLayoutChanged)
					{
						bInvalidate = false;
						pnl.Rearrange(true);
					}
				}
				if (bInvalidate)
					child.Invalidate();
				
				// The listener receives the index the child had before the move, not the new one.
				OnChildIndexChanged(oldIndex, child);
			}

			/// <summary>
			/// Searches nested panels depth first when the child is not a direct member. On success
			/// nestedCollection is the collection that actually holds the child. When the child is
			/// not found anywhere, -1 is returned and nestedCollection is this collection.
			/// </summary>
			public int GetChildIndex(UIElement child, out UIElement.UIElementCollection nestedCollection)
			{
				int id = base.List.IndexOf(child);
				if (id < 0)
				{
					foreach (UIElement e in base.List)
					{
						if (e is UIPanel)
						{
							id = ((UIPanel)e).Children.GetChildIndex(child, out nestedCollection);
							if (id >= 0)
								return id;
						}
					}
				}
				nestedCollection = this;
				return id;
			}

			private static bool HigherTabIndex(UIElement e, UIElement elemToCompare)
			{
				return (e.TabIndex > elemToCompare.TabIndex);
			}

			private static bool LowerTabIndex(UIElement e, UIElement elemToCompare)
			{
				return (e.TabIndex < elemToCompare.TabIndex);
			}

			/// <summary>
			/// Finds the focus target after (forward) or before (backward) the given element by tab
			/// index, not by list order. Forward picks the smallest tab index above the current
			/// one. Backward picks the largest tab index below it. With a null element it picks the
			/// lowest index (forward) or the highest (backward). Returns null when no candidate
			/// exists.
			/// </summary>
			public UIElement GetNextByTabIndex(UIElement element, bool forward, bool tabStopOnly, bool nested)
			{
				Func<UIElement, UIElement, bool> compare; //elem.TabIndex > elemToCompare.TabIndex
				Func<UIElement, UIElement, bool> compareDiff; //elemToCompare.TabIndex < elem.TabIndex

				int begIdx, endIdx, step;

				if (forward)
				{
					compare = HigherTabIndex;
					compareDiff = LowerTabIndex;
					begIdx = 0;
					endIdx = Count;
					step = 1;
				}
				else
				{
					compare = LowerTabIndex;
					compareDiff = HigherTabIndex;
					begIdx = Count - 1;
					endIdx = -1;
					step = -1;
				}
				UIElement selElem = null;

				int i;
				UIElement elem;
				UIPagePanel pagePanelSel;
				if (element != null)
				{
					// Becomes true once the scan has passed the current element. Siblings with the
					// same tab index then count as "next" only if they come later in scan order,
					// so equal indexes are walked in list order without looping back onto
					// themselves.
					bool bBeforeSearched = false;
					for (i = begIdx; i != endIdx; i += step)
					{
						elem = this[i];
						// A candidate is either focusable (and a tab stop when tabStopOnly is set)
						// or, for nested searches, a tab-stop panel whose children may hold the
						// real target.
						if (elem.IsEnabledVisible && ((elem.IsFocusable && (!tabStopOnly || elem.TabStop)) || (elem.TabStop && nested && elem is UIPanel)))
						{
							if (compare(elem, element) || (elem.TabIndex == element.TabIndex && bBeforeSearched))
							{
								// compareDiff is strict, so among candidates with equal tab
								// indexes the first one met in scan order is kept.
								if (selElem == null || compareDiff(elem, selElem))
									selElem = elem;
							}
						}
						if (elem == element)
							bBeforeSearched = true;
					}
				}
				else
				{
					for (i = begIdx; i != endIdx; i += step)
					{
						elem = this[i];
						if (elem.IsEnabledVisible && ((elem.IsFocusable && (!tabStopOnly || elem.TabStop)) || (elem.TabStop && nested && elem is UIPanel)))
						{
							if (selElem == null || compareDiff(elem, selElem))
								selElem = elem;
						}
					}

				}
				// A page panel is entered through its selected page, not through all of its pages.
				pagePanelSel = selElem as UIPagePanel;
				if (pagePanelSel != null)
				{
					selElem = pagePanelSel.SelectedPage;
				}
				// When the chosen item is a panel, descend into it. If it has nothing focusable,
				// continue with the next sibling after that panel. A page panel with an empty page
				// is itself returned so focus still lands on it.
				if (nested && selElem is UIPanel)
				{
					UIElement nestedElement = (selElem as UIPanel).Children.GetNextByTabIndex(null, forward, tabStopOnly, nested);
					if (nestedElement == null)
					{
						if (pagePanelSel != null)
							return pagePanelSel;
						nestedElement = GetNextByTabIndex(selElem, forward, tabStopOnly, nested);
					}
					return nestedElement;
				}
				return selElem;

			}

			/// <summary>
			/// Gets or sets the element at the specific index.
			/// </summary>
			public UIElement this[int index]
			{
				// Out-of-range indexes read as null and writes to them are ignored; no exception
				// is thrown.
				get
				{
					if (index >= 0 && index < ((IList)this).Count)
						return (UIElement)this.InnerList[index];
					return null;
				}
				set
				{
					if (index >= 0 && index < ((IList)this).Count)
					{
						this.List[index] = value;
					}
				}
			}

			#region overrides

			/// <summary>
			/// An element can have only one parent panel. It is detached from its old panel before
			/// being inserted here, so the same element never sits in two collections.
			/// </summary>
			protected override void OnInsert(int index, object value)
			{
				UIElement src = value as UIElement;
				if (src != null && src.Parent != null && src.Parent != m_owner && src.Parent is UIPanel)
				{
					((UIPanel)src.Parent).Children.Remove(src);
				}
				base.OnInsert(index, value);
			}

			internal override void OnElementAdded(int index, UIElement e)
			{
				((UIPanel)m_owner).OnControlAdded(new UIElementIndexEventArgs(e, index));
			}

			internal override void OnElementRemoved(int index, UIElement e)
			{
				((UIPanel)m_owner).OnControlRemoved(new UIElementIndexEventArgs(e, index));
			}

			internal virtual void OnChildIndexChanged(int index, UIElement e)
			{
				((UIPanel)m_owner).OnChildIndexChanged(new UIElementIndexEventArgs(e, index));
			}

			#endregion

		}
		#endregion
	}
}
