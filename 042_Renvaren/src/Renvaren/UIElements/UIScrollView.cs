/*
 * Keeps a scrollable document inside an element: a document size, a scroll position clamped to the
 * content area, and scroll indicators that follow both. Touch gestures create a TouchScrollHelper
 * that reports positions through SetScrollPosition, which validates the point, moves the scrollers
 * and calls OnTouchScroll. OnTouchScroll opens a ScrollHelper on Start, shifts or redraws pixels
 * through ScrollDC while the drawn position lags behind, and closes the helper on End. Document
 * size changes run under a reentrancy lock and then revalidate the position and the indicators.
 * Shared state lives in m_scrollViewFlags and the element flags, and a one-second timer hides
 * indicators after scrolling.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using System.Xml.Serialization;
using Renvaren.UIElements.Themes;
using Renvaren.UIElements.Controls;
using Renvaren.Drawing;
using Renvaren.UIElements.Internals;
using System.ComponentModel.Design;
using System.ComponentModel.Design.Serialization;
using System.Threading;

namespace Renvaren.UIElements
{
	public class UIScrollView : UIControl, ITouchGestures
	{
		#region Members

		/// <summary>
		/// BounceMode.None makes the unvalidated SetScrollPosition path clamp to the document, and
		/// the Always flags let IsTouchGestureEnabled accept a gesture on an axis even when the
		/// document fits.
		/// </summary>
		private BounceMode		m_bounceMode = BounceMode.BothSides;
		private ScrollBarsMode	m_scrollBarsMode = ScrollBarsMode.Autohide;
		private ScrollSnapMode	m_snapMode;
		/// <summary>
		/// Directions touch scrolling may use. After ValidateScrollDirection this is always masked
		/// by m_allowedScrollDirection, and an axis missing here forces that coordinate of the
		/// scroll position to zero.
		/// </summary>
		private ScrollDirection	m_touchScrollDirection = ScrollDirection.Both;
		internal ScrollDirection m_allowedScrollDirection = ScrollDirection.Both;
		/// <summary>
		/// Offset of the visible content within the document, in pixels. With loop scrolling it may
		/// leave the 0..max range and is folded back by ValidateLoopScroll.
		/// </summary>
		private Point m_scrollPosition = Point.Empty;
		/// <summary>
		/// Added between document and content coordinates, and subtracted from the visible span in
		/// the maximum scroll calculations.
		/// </summary>
		private Point m_viewOrigin = Point.Empty;
		/// <summary>
		/// Row height and column width in pixels. It starts at 1x1 so grid divisions never divide
		/// by zero, and SetDocument rejects non-positive values.
		/// </summary>
		internal Size m_gridSize = new Size(1, 1);
		/// <summary>
		/// Lower bound applied on both axes to every document size set through SetDocument or
		/// CorrectDocumentHeight.
		/// </summary>
		private Size m_docMinSize = Size.Empty;
		private Size m_documentSize = Size.Empty;
		private int	 m_touchScrollSensitivity = 10;
		private int  m_touchScrollFriction = 10;

		/// <summary>
		/// Reentrancy guard. It is set while SetDocument or CorrectDocumentHeight notifies, so a
		/// nested call from OnDocumentSizeChanged does not apply another size.
		/// </summary>
		private bool bSetDocumentLocked;
		/// <summary>
		/// Held for the whole of DrawElement, so the content draw and the m_lastDrawPosition update
		/// happen as one step.
		/// </summary>
		internal object m_lockDraw = new object();
		/// <summary>
		/// Serializes StopScroll, so two callers cannot both tear down the same TouchScrollHelper.
		/// </summary>
		private object m_autoScrollingSync = new object();
		public event UIScrollEventHandler TouchScroll;
		/// <summary>
		/// The running touch scroll. It is non-null from a gesture start until StopScroll or
		/// Dispose.
		/// </summary>
		internal TouchScrollHelper m_autoScrolling;
		public event Renvaren.UIElements.UIMouseEventHandler MouseGestureStarted;
		/// <summary>
		/// Reused for every OnTouchScroll notification, so position changes do not allocate new
		/// event args.
		/// </summary>
		internal UIScrollEventArgs m_scrollEvent;
		private UIBaseScroller m_horizontalScroller;
		private UIBaseScroller m_verticalScroller;
		private System.Windows.Forms.ScrollBars		m_scrollBars = System.Windows.Forms.ScrollBars.Both;
		private System.Windows.Forms.Timer				m_autoHideTimer;
		/// <summary>
		/// Requested scroller thickness, kept as a short. Zero means the scroller keeps its own
		/// size.
		/// </summary>
		private short			m_vScrollerSize;
		private short			m_hScrollerSize;
		/// <summary>
		/// Filler element, created lazily, drawn in the corner where the horizontal and vertical
		/// scroll bars meet.
		/// </summary>
		private UIElement		m_scrollBarBox;
		/// <summary>
		/// Set from RestoreBackground inside ScrollDC. It makes the next DrawScrollers draw each
		/// scroller whatever the clip, and it is cleared there.
		/// </summary>
		private bool			m_backgroundWasRestored;
		internal ScrollHelper	m_scrollHelper;
		/// <summary>
		/// Document size last pushed to the scrollers' maxima. SetDocument empties it so
		/// UpdateScrollIndicators recomputes both axes.
		/// </summary>
		private Size			m_scrollDocSize = Size.Empty;
		internal ScrollViewFlags m_scrollViewFlags = ScrollViewFlags.DrawScrollers | ScrollViewFlags.EnableScroll;
		/// <summary>
		/// Scroll position at the last draw. X starts at -1 so Moved reports a change before the
		/// first draw, and ScrollDC uses the difference to the current position as its pixel delta.
		/// </summary>
		internal Point m_lastDrawPosition = Point.Empty;

		#endregion
		#region Constructors and destructor

		public UIScrollView() : this(null, null) {}

		internal UIScrollView(UIStyle style, string name) : base(style, name)
		{
			m_lastDrawPosition.X = -1;
		}

		internal override ElementInternalFlags DefaultFlags()
		{
			return ElementInternalFlags.IsFocusable | ElementInternalFlags.ClipContent | ElementInternalFlags.IsTabStop;
		}

		/// <summary>
		/// Copies the scroll settings and position from src. HasScrollers is cleared because the
		/// scroller fields are not assigned here, so drawing skips scrollers until
		/// UpdateScrollIndicators shows them again.
		/// </summary>
		public UIScrollView(UIScrollView src)
		{
			m_lastDrawPosition.X = -1;
			Copy(src);

			if(src != null) 
			{
				UIScrollView s = src as UIScrollView;
				m_touchScrollSensitivity = s.m_touchScrollSensitivity;
				m_allowedScrollDirection = s.m_allowedScrollDirection;
				m_touchScrollDirection	= s.m_touchScrollDirection;
				m_scrollPosition		= s.m_scrollPosition;
				m_touchScrollFriction	= s.m_touchScrollFriction;
				m_scrollViewFlags		= s.m_scrollViewFlags;
				m_viewOrigin			= s.m_viewOrigin;
				m_snapMode				= s.m_snapMode;
				m_gridSize				= s.m_gridSize;
				m_documentSize			= s.m_documentSize;
				m_docMinSize			= s.m_docMinSize;
				m_scrollViewFlags		&= ~ScrollViewFlags.HasScrollers;
			}
		}
		
		/// <summary>
		/// Handlers are detached before each owned object is disposed, so a late ScrollFinished or
		/// ScrollPositionChanged does not reach this view. The fields are nulled even when
		/// disposing is false.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if(disposing) 
			{
				if(m_autoScrolling != null) 
				{
					m_autoScrolling.ScrollFinished -= OnScrollFinished;
					m_autoScrolling.Dispose();
					m_autoScrolling = null;
					m_scrollHelper = null;
					ResetFlags(ElementInternalFlags.IsScrolling);
				}

				CloseScrollHelper();
	
				if(m_horizontalScroller != null) 
				{
					m_horizontalScroller.ScrollPositionChanged -= OnScrollPositionChanged;
					m_horizontalScroller.Dispose();
				}

				if(m_verticalScroller != null) 
				{
					m_verticalScroller.ScrollPositionChanged -= OnScrollPositionChanged;
					m_verticalScroller.Dispose();
				}

				if(m_autoHideTimer != null)
				{
					m_autoHideTimer.Dispose();
				}
			}

			m_scrollEvent = null;
			m_autoScrolling = null;
			m_horizontalScroller = null;
			m_verticalScroller = null;
			m_autoHideTimer = null;
			base.Dispose(disposing);
		}

		internal override void Scale(SizeF includedFactor, SizeF excludedFactor)
		{
			base.Scale(includedFactor, excludedFactor);
			if(m_verticalScroller != null)
				m_verticalScroller.Scale(includedFactor, excludedFactor);
			if(m_horizontalScroller != null)
				m_horizontalScroller.Scale(includedFactor, excludedFactor);
		}

		/// <summary>
		/// Scales touch sensitivity by the width factor and the minimum document size per axis.
		/// Assigning through DocumentMinSize may enlarge the document. For example, sensitivity 10
		/// at factor 1.5 becomes 15.
		/// </summary>
		protected override void ScaleElement(SizeF factor, BoundsSpecified specified)
		{
			m_touchScrollSensitivity = (int)(m_touchScrollSensitivity * factor.Width);
			DocumentMinSize = new Size((int)(m_docMinSize.Width * factor.Width), (int)(m_docMinSize.Height * factor.Height));
			base.ScaleElement(factor, specified);
		}
		
		#endregion

		#region Properties

		[XmlAttribute]
		public BounceMode BounceMode
		{
			get	{ return m_bounceMode; }
			set	{ m_bounceMode = value;}			
		}

		protected virtual bool ShouldSerializeBounceMode()
		{
			return m_bounceMode != BounceMode.BothSides;
		}

		public virtual void ResetBounceMode()
		{
			BounceMode = BounceMode.BothSides;
		}

		[XmlAttribute]
		public ScrollBarsMode ScrollBarsMode
		{
			get { return m_scrollBarsMode; }
			set
			{
				// The mode decides how ContentRectangle subtracts scroller space, so bounds are
				// marked for recalculation and layout is processed at once.
				if(m_scrollBarsMode != value)
				{
					m_scrollBarsMode = value;
					SetFlags(ElementInternalFlags.RecalculateBounds);
					ProcessLayoutUpdate();
				}
			}
		}

		protected virtual bool ShouldSerializeScrollBarsMode()
		{
			return m_scrollBarsMode != ScrollBarsMode.Autohide;
		}

		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public bool IsScrolling
		{
			get { return HasFlags(ElementInternalFlags.IsScrolling); }
		}

		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		protected bool IsAnimating
		{
			get { return HasFlags(ElementInternalFlags.IsAnimating); }
		}

		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public Point ScrollPosition
		{
			get { return m_scrollPosition; }
			set 
			{ 
				// Any touch scroll is stopped first so its helper does not overwrite the new
				// value. A pending layout is then flushed so the maxima are current before the
				// validated, notified set.
				StopScroll();
				if(HasFlags(ElementInternalFlags.LayoutUpdated))
				{
					ProcessLayoutUpdate();
				}

				SetScrollPosition(value, ScrollType.None);
			}
		}

		[XmlAttribute, DefaultValue(true)]
		public bool EnableScroll
		{ 
			get
			{
				// True only when EnableScroll is set and SpinningMode is not, so spinning suspends
				// scrolling without changing the stored setting.
				return (m_scrollViewFlags & (ScrollViewFlags.EnableScroll | ScrollViewFlags.SpinningMode)) == ScrollViewFlags.EnableScroll;
			}
			set
			{ 
				if (value)
				{
					SetFlags(ScrollViewFlags.EnableScroll);
				}
				else
				{
					ResetFlags(ScrollViewFlags.EnableScroll);
				}
			}
		}
		
		protected virtual bool CanScroll
		{
			get
			{
				return EnableScroll && IsEnabledVisible;
			}
		}

		protected internal ScrollDirection TouchScrollDirection
		{
			get {return m_touchScrollDirection;}
			set 
			{
				// Masked by the allowed directions before comparing, so a request for Both under a
				// Vertical restriction stores Vertical.
				value = ValidateScrollDirection(value);
				if (m_touchScrollDirection != value) 
				{
					StopScroll();

					m_touchScrollDirection = value;
					OnScrollPropertyChanged();
					UpdateScrollIndicators();
				}
			}
		}

		[XmlAttribute()]
		public ScrollDirection AllowedScrollDirection
		{
			get {return m_allowedScrollDirection;}
			set
			{
				if (m_allowedScrollDirection != value) 
				{
					m_allowedScrollDirection = value;
					// Reassigning the current touch direction filters it again through the new
					// allowed set, stopping a scroll if it changes.
					TouchScrollDirection = m_touchScrollDirection;
				}
			}
		}

		protected virtual bool ShouldSerializeAllowedScrollDirection()
		{
			return m_allowedScrollDirection != ScrollDirection.Both;
		}

		public virtual void ResetAllowedScrollDirection()
		{
			AllowedScrollDirection = ScrollDirection.Both;
		}

		private ScrollDirection ValidateScrollDirection(ScrollDirection direction)
		{
			// Masks the direction with the allowed set. When the allowed set is BothSingle and the
			// masked value still has both axis bits, the result becomes BothSingle.
			direction &= m_allowedScrollDirection;
			if ((direction & ScrollDirection.Both) == ScrollDirection.Both && m_allowedScrollDirection == ScrollDirection.BothSingle)
				direction = ScrollDirection.BothSingle;
			return direction;
		}

		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public Size DocumentSize
		{
			get { return m_documentSize; }
		}

		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public Size DocumentSizeInPixels
		{
			get { return m_documentSize; }
		}

		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public Point ViewOrigin
		{
			get { return m_viewOrigin; }
		}

		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public Size  GridSize
		{
			get { return m_gridSize; }
		}

		[XmlAttribute(), DefaultValue("0,0")]
		public Size  DocumentMinSize
		{
			get {return m_docMinSize;}
			set 
			{
				if (m_docMinSize != value) 
				{
					m_docMinSize = value;
					// Only checks that the document differs from the minimum.
					// OnDocumentMinSizeChanged grows the document on axes below the new minimum
					// and never shrinks it.
					if(m_documentSize.Width != m_docMinSize.Width || m_documentSize.Height != m_docMinSize.Height)
						OnDocumentMinSizeChanged();
				}
			}
		}

		protected virtual void OnDocumentMinSizeChanged()
		{
			// For example, document 200x50 with minimum 100x80 becomes 200x80. That size goes to
			// SetDocument(Size), which also resets the grid to 1x1.
			Size docSize = m_documentSize;
			if(docSize.Width < m_docMinSize.Width)
				docSize.Width =  m_docMinSize.Width;
			if(docSize.Height < m_docMinSize.Height)
				docSize.Height =  m_docMinSize.Height;

			if(docSize != m_documentSize)
				SetDocument(docSize);
		}

		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public ScrollSnapMode SnapMode
		{
			get { return m_snapMode; }
			set
			{
				if (m_snapMode != value) 
				{
					StopScroll();
					m_snapMode = value;
					OnScrollPropertyChanged();
				}
			}
		}

		[DefaultValue(10), XmlAttribute()]
		public int   TouchScrollFriction
		{
			get { return m_touchScrollFriction; }
			set
			{
				// Zero is rejected as well as negatives, while TouchScrollSensitivity below
				// accepts zero.
				if (value <= 0) throw new ArgumentException("Value must be a positive number.");
				if (m_touchScrollFriction != value) 
				{
					m_touchScrollFriction = value;
				}
			}
		}

		[XmlIgnore()]
		public int TouchScrollSensitivity
		{
			get { return m_touchScrollSensitivity; }
			set
			{
				if (value < 0) throw new ArgumentException("Value must be a positive number.");
				m_touchScrollSensitivity = value;
			}
		}

		bool ShouldSerializeTouchScrollSensitivity()
		{
			return m_touchScrollSensitivity != 10;
		}

		[XmlAttribute, DefaultValue(false)]
		public bool PanoramaView
		{
			get	{	return (m_scrollViewFlags & ScrollViewFlags.PanoramaView) == ScrollViewFlags.PanoramaView;}			
			set
			{
				// Enabling needs a background brush with an image. The image layout is forced to
				// None so OnPaintBackground can offset the image itself. Setting the current value
				// returns early without invalidating.
				UIBrush b = null;
				if (value)
				{
					b = m_baseAppearance.Brush;
					if (b == null || b.Image == null)
						throw new ArgumentException("Background.Image must be defined for PanoramaView.");
					if(!SetFlags(ScrollViewFlags.PanoramaView))
						return;
					b.ImageLayout = ImageLayout.None;	
				}
				else
				{
					if(!ResetFlags(ScrollViewFlags.PanoramaView))
						return;
				}
				Invalidate();
			}
		}

		#endregion
		#region Document size

		protected bool SetDocument(int rows, int cols, int rowHeight, int colWidth, Point viewOrigin)
		{
			// The view origin is stored even if the size turns out unchanged and the overload
			// returns false.
			m_viewOrigin = viewOrigin;
			return SetDocument(rows, cols, rowHeight , colWidth);
		}

		protected bool SetDocument(int rows, int cols)
		{
			// Keeps the current grid and changes only the row and column counts.
			return SetDocument(rows, cols, m_gridSize.Height , m_gridSize.Width);
		}

		protected internal bool SetDocument(Size docSize)
		{
			// Treats the size as rows and columns of one pixel, which also resets the grid to 1x1.
			return SetDocument(docSize.Height, docSize.Width, 1 , 1);
		}

		protected internal override void OnVisibleChanged(EventArgs e)
		{
			// A hidden or disabled view stops its touch scroll. The static check skips StopScroll
			// when no scroller is active anywhere.
			if (!IsEnabledVisible && !TouchScrollHelper.NoActiveScrollers)
			{
				StopScroll();
			}
			base.OnVisibleChanged (e);
		}

		/// <summary>
		/// Changes only the height and keeps the grid. A running touch scroll is told about the new
		/// size instead of being stopped, and the height is raised to the minimum first.
		/// </summary>
		internal virtual void CorrectDocumentHeight(int docHeight)
		{
			if(docHeight < m_docMinSize.Height)
				docHeight = m_docMinSize.Height;

			if(docHeight != m_documentSize.Height && !bSetDocumentLocked)
			{
				bSetDocumentLocked = true;
				m_documentSize.Height = docHeight;
				if(m_autoScrolling != null)
					m_autoScrolling.OnDocumentSizeChanged();
				OnScrollPropertyChanged();
				m_scrollPosition = ValidateScrollPosition(m_scrollPosition);
				// LockLayoutUpdate is held during the notification so ProcessLayoutUpdate and
				// UpdateScrollIndicators skip a nested layout pass. It is cleared afterwards only
				// if this call set it.
				bool bWasSet = (m_scrollViewFlags & ScrollViewFlags.LockLayoutUpdate) != 0;
				m_scrollViewFlags |= ScrollViewFlags.LockLayoutUpdate;
				OnDocumentSizeChanged(m_documentSize);
				unchecked
				{
					if(!bWasSet)
						m_scrollViewFlags &= ~ScrollViewFlags.LockLayoutUpdate;
				}
				bSetDocumentLocked = false;
			}
		}

		internal bool SetDocument(int rows, int cols, int rowHeight, int colWidth)
		{
			return SetDocument(true, rows, cols, rowHeight, colWidth);
		}

		internal bool SetDocument(bool resetScroll, int rows, int cols, int rowHeight, int colWidth)
		{		
			// The size is cols*colWidth by rows*rowHeight, raised to the minimum. For example, 10
			// rows of 20 and 3 columns of 50 give 150x200. Returns false only when both size and
			// grid are unchanged, and true even when the lock skipped the update.
			if (colWidth <= 0) throw new ArgumentException("Column width must be a positive number.");
			if (rowHeight <= 0) throw new ArgumentException("Row height must be a positive number.");

			Size docSize = new Size(cols * colWidth, rows * rowHeight);
			
			if(docSize.Width < m_docMinSize.Width)
				docSize.Width = m_docMinSize.Width;
			if(docSize.Height < m_docMinSize.Height)
				docSize.Height = m_docMinSize.Height;

			if (docSize == m_documentSize 
				&& m_gridSize.Width == colWidth && m_gridSize.Height == rowHeight) return false;

			// Clearing the cached scroller document size forces UpdateScrollIndicators to
			// recompute both maxima.
			m_scrollDocSize = Size.Empty;
			// locked?
			if (!bSetDocumentLocked)
			{
				bSetDocumentLocked = true;
				
				// set new properties
				m_gridSize.Width = colWidth;
				m_gridSize.Height = rowHeight;
				m_documentSize = docSize;
				if(m_horizontalScroller != null)
					m_horizontalScroller.SetFlags(ElementInternalFlags.RecalculateBounds);
				if(m_verticalScroller != null)
					m_verticalScroller.SetFlags(ElementInternalFlags.RecalculateBounds);
				// The scrollers will be evaluated again, so drawing skips them until
				// UpdateScrollIndicators sets HasScrollers.
				ResetFlags(ScrollViewFlags.HasScrollers);

				// validate things
				if (resetScroll) 
				{
					CloseScrollHelper();
					StopScroll();
				}
				else if(m_autoScrolling != null)
					m_autoScrolling.OnDocumentSizeChanged();
				OnScrollPropertyChanged();
				// The position is clamped after the direction rules, so a smaller document does
				// not leave the view past its end.
				m_scrollPosition = ValidateScrollPosition(m_scrollPosition);

				// notify
				bool bWasSet = (m_scrollViewFlags & ScrollViewFlags.LockLayoutUpdate) != 0;
				m_scrollViewFlags |= ScrollViewFlags.LockLayoutUpdate;
				OnDocumentSizeChanged(m_documentSize);
				unchecked{
					if(!bWasSet)
						m_scrollViewFlags &= ~ScrollViewFlags.LockLayoutUpdate;
				}

				bSetDocumentLocked = false;
			}
			return true;
		}

		protected virtual void OnDocumentSizeChanged(Size nowDocSize)
		{
			UpdateScrollIndicators();
		}
		#endregion
		#region Spinning And Loop Scroll

		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public bool SpinningStarted
		{
			get { return (m_scrollViewFlags & ScrollViewFlags.SpinningMode) != 0 ;} 
		}

		public void StartSpinning()
		{
			// Spinning turns the EnableScroll getter false, and it makes DrawElement apply alpha
			// 128 over the visible bounds.
			if((m_scrollViewFlags & ScrollViewFlags.SpinningMode) == 0)
			{
				m_scrollViewFlags |= ScrollViewFlags.SpinningMode;
				Invalidate();
			}			
		}

		public void StopSpinning()
		{
			if((m_scrollViewFlags & ScrollViewFlags.SpinningMode) != 0)
			{
				m_scrollViewFlags &= ~ScrollViewFlags.SpinningMode;
				Invalidate();
			}	
		}

		internal virtual bool CanScrollInLoop()
		{
			return (m_scrollViewFlags & ScrollViewFlags.LoopScrollEnabled) == ScrollViewFlags.LoopScrollEnabled;
		}

		internal void EnableScrollInLoop(bool enable)
		{
			if(enable)
			{
				if(SetFlags(ScrollViewFlags.LoopScrollEnabled))
					Invalidate();
			}
			else
			{
				if(ResetFlags(ScrollViewFlags.LoopScrollEnabled))
					Invalidate();
			}
		}

		internal void ValidateLoopScroll()
		{
			// Wraps the position into the document range on each enabled axis and zeroes disabled
			// axes. A negative value gets one document length added, so Y -30 in a 500 document
			// becomes 470, and -600 becomes -100. Values past the end use modulo, so 1030 becomes
			// 30.
			if(CanScrollInLoop())
			{
				// vertical direction
				
				if((TouchScrollDirection & ScrollDirection.Vertical) != ScrollDirection.Vertical)
					m_scrollPosition.Y = 0;
				else
				{
					if(m_scrollPosition.Y < 0)
						m_scrollPosition.Y = m_scrollPosition.Y + m_documentSize.Height;
					else if(m_scrollPosition.Y >= m_documentSize.Height && m_documentSize.Height > 0)
						m_scrollPosition.Y = m_scrollPosition.Y % m_documentSize.Height;
				}

				// horizontal direction

				if((TouchScrollDirection & ScrollDirection.Horizontal) != ScrollDirection.Horizontal)
					m_scrollPosition.X = 0;
				else
				{
					if(m_scrollPosition.X < 0)
						m_scrollPosition.X = m_scrollPosition.X + m_documentSize.Width;
					else if(m_scrollPosition.X >= m_documentSize.Width && m_documentSize.Width > 0)
						m_scrollPosition.X = m_scrollPosition.X % m_documentSize.Width;
				}
			}
		}

		#endregion
		#region Drawing
		
		/// <summary>
		/// Calculate vertical max scroll position.
		/// </summary>
		/// <returns>Maximal scroll position.</returns>
		internal int CalculateVerticalMaxScrollPos()
		{
			// The maximum is document height minus visible height, which is content height minus
			// view origin, floored at zero. With SnapToGrid it is rounded up to a row multiple.
			// For example, document 1000, content 300, origin 0 and row 64 give 700, rounded to
			// 704.
			int max = this.DocumentSize.Height;
			if(max> 0)
			{
				Size clientSize = this.ContentRectangle.Size;
				max = (max > clientSize.Height - m_viewOrigin.Y) ? max - (clientSize.Height - m_viewOrigin.Y) : 0;
				if(m_snapMode == ScrollSnapMode.SnapToGrid)
				{
					int delta = m_gridSize.Height;
					max = (max + delta - 1) / delta;
					max *= delta;
				}

				// This also sets the vertical scroller's Maximum. A page indicator gets a page
				// count instead: document height divided by content height rounded to nearest, so
				// 1000/300 gives (1000+150)/300 = 3.
				if(m_verticalScroller != null)
				{
					int verticalMax = max;
					if(m_verticalScroller is UIPageIndicator)
					{
						Size size = this.ContentSize;
						int delta = size.Height;
						if(delta > 0)
							verticalMax = (DocumentSize.Height + delta / 2) / delta;
					}

					m_verticalScroller.Maximum = verticalMax;
				}
			}
			return max;
		}

		/// <summary>
		/// Calculate horizontal max scroll position.
		/// </summary>
		/// <returns>Maximal scroll position.</returns>
		internal int CalculateHorizontalMaxScrollPos()
		{
			// Same calculation as the vertical one on the width axis, with the same side effect on
			// the horizontal scroller's Maximum.
			int max = this.DocumentSize.Width;
			if(max> 0)
			{
				Size clientSize = ContentRectangle.Size;
				max = (max > clientSize.Width - m_viewOrigin.X) ? max - (clientSize.Width - m_viewOrigin.X) : 0;
				if(m_snapMode == ScrollSnapMode.SnapToGrid)
				{
					int delta = m_gridSize.Width;
					max = (max + delta - 1) / delta;
					max *= delta;
				}

				if(m_horizontalScroller != null)
				{
					int horizontalMax = max;
					// For a page indicator, SnapToPage gives pages rounded to nearest. Otherwise
					// it gives the index of the last grid column, so width 1000 with columns of
					// 300 gives (1000+299)/300-1 = 3.
					if(m_horizontalScroller is UIPageIndicator)
					{
						if(m_snapMode == ScrollSnapMode.SnapToPage)
						{
							int delta = this.ContentSize.Width;
							if(delta > 0)
								horizontalMax = (DocumentSize.Width + delta / 2) / delta;
						}
						else
						{
							int delta = m_gridSize.Width;
							if(delta > 0)
								horizontalMax = (DocumentSize.Width + delta -1) / delta - 1;
						}
					}

					m_horizontalScroller.Maximum = horizontalMax;
				}
			}
			return max;
		}

		internal virtual Point ValidateScrollPosition(Point scrollPosition)
		{
			// Loop-scrolling positions are returned unchanged. Otherwise each enabled axis is
			// clamped to 0..max and disabled axes are zeroed, and computing max updates the
			// scroller maxima.
			if(!CanScrollInLoop())
			{
				Rectangle r = this.ContentRectangle;
				Size clientSize = r.Size;
				int max = 0;

				if((TouchScrollDirection & ScrollDirection.Vertical) != ScrollDirection.Vertical || scrollPosition.Y < 0)
					scrollPosition.Y = 0;
				else
				{
					max = CalculateVerticalMaxScrollPos();
					if(scrollPosition.Y > max)
						scrollPosition.Y = max;
				}

				max = 0;
				if((TouchScrollDirection & ScrollDirection.Horizontal) != ScrollDirection.Horizontal || scrollPosition.X < 0)
					scrollPosition.X = 0;
				else
				{
					max = CalculateHorizontalMaxScrollPos();
					if(scrollPosition.X > max)
						scrollPosition.X = max;
				}
			}
			return scrollPosition;
				
		}

		internal override void DrawElement(UIPaintEventArgs e, Point pos)
		{
			lock(m_lockDraw)
			{
				base.DrawElement(e, pos);
				// Scrollers are drawn over the content only when both DrawScrollers and
				// HasScrollers are set. ScrollDC clears DrawScrollers for a moment to draw them
				// separately.
				if ((m_scrollViewFlags & (ScrollViewFlags.DrawScrollers|ScrollViewFlags.HasScrollers)) == (ScrollViewFlags.DrawScrollers|ScrollViewFlags.HasScrollers))
				{
					DrawScrollers(e, pos);
				}
				if ((m_scrollViewFlags & ScrollViewFlags.SpinningMode) != 0)
				{
					Rectangle r = Rectangle.Intersect(e.Clip.Rectangle, Bounds);
					this.ElementContainer.ApplyAlpha(e.Graphics, r, 128);
				}
				// Recording the drawn position lets ScrollDC and Moved compute the delta still to
				// be shown.
				m_lastDrawPosition = m_scrollPosition;
			}
		}

		/// <summary>
		/// Each shown scroller's bounds are moved to the paint position, and the scroller is drawn
		/// when it meets the clip or right after a background restore. The corner box is drawn only
		/// when both scrollers are UIScrollBar in OutOfContent or Inside mode, right of the
		/// horizontal bar and below the vertical one.
		/// </summary>
		internal void DrawScrollers(UIPaintEventArgs e, Point pos)
		{
			if ((m_scrollViewFlags & ScrollViewFlags.HasScrollers) == ScrollViewFlags.HasScrollers)
			{
				Rectangle r1 = Rectangle.Empty;
				Rectangle r2 = Rectangle.Empty;
				int count = 0;
				if (HasHorizontalScroller)
				{
					r1 = m_horizontalScroller.Bounds;
					r1.Offset(pos.X, pos.Y);
					count++;
					if(m_backgroundWasRestored || e.Clip.Rectangle.IntersectsWith(r1))
						m_horizontalScroller.DrawElement(e, r1.Location);
				}
				if (HasVerticalScroller)
				{
					r2 = m_verticalScroller.Bounds;
					r2.Offset(pos.X, pos.Y);
					count++;
					if(m_backgroundWasRestored || e.Clip.Rectangle.IntersectsWith(r2))
						m_verticalScroller.DrawElement(e, r2.Location);
				}
				if(count == 2 && m_horizontalScroller is UIScrollBar && m_verticalScroller is UIScrollBar)
				{
					if(m_scrollBarsMode == ScrollBarsMode.OutOfContent || m_scrollBarsMode == ScrollBarsMode.Inside)
					{
						Rectangle r = new Rectangle(r1.Right, r2.Bottom, r2.Width, r1.Height);
						if(m_backgroundWasRestored || e.Clip.Rectangle.IntersectsWith(r))
						{
							r.Offset(-pos.X, -pos.Y);
							this.DrawFixedTemplate(e, ScrollBarBox, r, pos);
						}
					}
				}
				// The restore marker covers a single draw.
				m_backgroundWasRestored = false;
			}
		}

		protected internal override void OnPaintBackground(UIPaintEventArgs e, Point p)
		{
			// Panorama parallax moves the image across its overhang in proportion to the document.
			// For example, image 1600 wide, control 400 and document 2800 give a ratio of
			// 1200/2400, so scroll X 1000 shifts the image by 500, capped at 1200.
			if (m_actualDrawObjects.HasFill)
			{
				UIBrushBase sd = m_actualDrawObjects;
				e.ScrollPosition = m_scrollPosition;
				if (PanoramaView && sd != null)
				{
					Image img = sd.GetImage();
					if (img != null)
					{
						if (m_scrollPosition.X > 0)
						{
							int controlWidth = this.Bounds.Width;	
							double imgOverlap = img.Width - controlWidth;
							double docOverlap = m_documentSize.Width - controlWidth;
							if (imgOverlap > 0 && docOverlap > 0)
							{
								p.X = (int)(m_scrollPosition.X * (imgOverlap / docOverlap));
								if (p.X > imgOverlap)
									p.X = (int)imgOverlap;
							}
						}
						if (m_scrollPosition.Y > 0)
						{
							int controlHeight = this.Bounds.Height;	
							double imgOverlap = img.Height - controlHeight;
							double docOverlap = m_documentSize.Height - controlHeight;
							if (imgOverlap > 0 && docOverlap > 0)
							{
								p.Y = (int)(m_scrollPosition.Y * (imgOverlap / docOverlap));
								if (p.Y > imgOverlap)
									p.Y = (int)imgOverlap;
							}
						}
						e.ScrollPosition = p;
					}
				}
				m_actualDrawObjects.FillRectangle(e, Bounds, p);
				// Reset so later fills that use the same paint args do not inherit the offset.
				e.ScrollPosition = Point.Empty;
			}
		}

		internal override void OnNotInvalidated()
		{
			// While scrolling, the next ScrollDC redraws fully instead of shifting pixels, since
			// this area was not invalidated.
			if(IsScrolling)
				ForceRedrawScrollDC = true;
		}

		#endregion
		#region Coords transformation		
		
		protected override void OnResize(Size newCtrlSize)
		{
			// The pixel-scroll helper caches container rectangles, so it is closed before resizing
			// and reopened without refresh if one existed. The position is then revalidated
			// against the new size, and scroller bounds are marked for recalculation.
			bool wasOptimized = m_scrollHelper != null;
			CloseScrollHelper();
			base.OnResize(newCtrlSize);

			Point scrollPos = ValidateScrollPosition(m_scrollPosition);
			if(scrollPos != m_scrollPosition)
			{
				// Notifies but skips validation, which was just done. The unvalidated path still
				// clamps under BounceMode.None and zeroes disabled axes.
				SetScrollPosition(scrollPos, ScrollType.None, true, false);
			}

			if(HasVerticalScroller)
				SetScrollerPosition(m_verticalScroller, false);
			if(HasHorizontalScroller)
				SetScrollerPosition(m_horizontalScroller, false);

			if(wasOptimized)
				GetScrollHelper(false);
			SetFlags(ElementInternalFlags.LayoutUpdated);
		}

		protected override void OnLayoutChanged(EventArgs arg)
		{
			// A layout change can move or resize the scrollers, so their bounds and the
			// pixel-scroll helper are dropped before the base layout runs, and the indicators are
			// rebuilt after it.
			if(m_horizontalScroller != null)
				m_horizontalScroller.SetFlags(ElementInternalFlags.RecalculateBounds);
			if(m_verticalScroller != null)
				m_verticalScroller.SetFlags(ElementInternalFlags.RecalculateBounds);

			ResetFlags(ScrollViewFlags.HasScrollers);
			CloseScrollHelper();
			base.OnLayoutChanged(arg);
			UpdateScrollIndicators();
		}

		protected internal override Size MeasureContentSize(Graphics gx, Size availableSize)
		{
			// The preferred content size is the document size.
			return m_documentSize;
		}

		#endregion
		#region TouchScroll

		internal bool Moved()
		{
			return m_lastDrawPosition.X != m_scrollPosition.X || m_lastDrawPosition.Y != m_scrollPosition.Y;
		}

		protected internal virtual void OnTouchScroll(UIScrollEventArgs e)
		{
			// Ignored until the style is initialized. On Start or Scroll in Autohide mode,
			// indicators are refreshed when the shown scrollers differ from the axes the touch
			// helper moves, and the container is updated at once except on Start.
			if (!HasFlags(ElementInternalFlags.StyleInitialized))
			{
				return;
			}
			if (TouchScroll != null)
			{
				TouchScroll(this, e);
			}
			if (e.Type == ScrollType.Start || e.Type == ScrollType.Scroll)
			{
				if(this.ScrollBarsMode == ScrollBarsMode.Autohide && m_scrollBars != System.Windows.Forms.ScrollBars.None && m_autoScrolling != null)
				{
					if(HasVerticalScroller != m_autoScrolling.IsScrollingVertically || HasHorizontalScroller != m_autoScrolling.IsScrollingHorizontally)
					{
						if(UpdateScrollIndicators())
						{
							if(e.Type != ScrollType.Start)
								this.ElementContainer.Update();
						}
					}
				}
			}

			// Start creates the pixel-scroll helper with a buffer refresh before IsScrolling is
			// set. End clears the flag, draws the last delta and only then closes the helper, so
			// the final frame still goes through it.
			if (e.Type == ScrollType.Start)
			{
				GetScrollHelper(true);
				SetFlags(ElementInternalFlags.IsScrolling);
			}

			if (e.Type == ScrollType.End)
			{
				ResetFlags(ElementInternalFlags.IsScrolling);
			}

			// draw
			if (m_lastDrawPosition.X != m_scrollPosition.X ||	m_lastDrawPosition.Y != m_scrollPosition.Y)
			{
				ScrollDC();				
			}
			if (e.Type == ScrollType.End)
			{
				CloseScrollHelper();
			}		
		}

		protected virtual void OnScrollPropertyChanged()
		{
			// Zeroes the coordinates of axes the direction excludes and clamps negatives to zero,
			// without clamping against the maximum. Any direction other than None, Vertical or
			// Horizontal keeps both coordinates.
			if (m_touchScrollDirection == ScrollDirection.None)
			{
				m_scrollPosition.X = m_scrollPosition.Y = 0;
				return;
			}
			if (m_touchScrollDirection == ScrollDirection.Vertical)
				m_scrollPosition.X = 0;
			else if (m_scrollPosition.X < 0)
				m_scrollPosition.X = 0;
			if (m_touchScrollDirection == ScrollDirection.Horizontal)
				m_scrollPosition.Y = 0;
			else if (m_scrollPosition.Y < 0) 
				m_scrollPosition.Y = 0;
		}

		#endregion
		#region Automatic scrolling

		public virtual void StopScroll()
		{
			// The helper is taken out of the field before Close and Dispose, so reentrant calls
			// see null. In Autohide mode the hide timer restarts. The pixel-scroll helper
			// reference and IsScrolling are cleared even when no touch scroll was running.
			lock(m_autoScrollingSync)
			{
				if (m_autoScrolling != null)
				{
					TouchScrollHelper tsh = m_autoScrolling;
					m_autoScrolling = null;
					tsh.ScrollFinished -= OnScrollFinished;
					tsh.Close(false);
					tsh.Dispose();
					if(this.ScrollBarsMode == ScrollBarsMode.Autohide)
						StartAutohideScrollerTimer();
				}
				m_scrollHelper = null;
				ResetFlags(ElementInternalFlags.IsScrolling);	
			}
		}

		internal void OnTouchScrollDirectionChanged()
		{
			// When scroller visibility changes in the middle of a scroll, the back buffer is
			// refreshed if a pixel-scroll helper exists, since ScrollDC draws from it. Otherwise
			// the container repaints.
			if(m_autoScrolling != null)
			{
				if(UpdateScrollIndicators())
				{
					if(m_scrollHelper != null)
						m_scrollHelper.UpdateBackBuffer();
					else
						ElementContainer.Update();
				}
			}
		}

		private void OnScrollFinished(object sender, System.EventArgs e)
		{
			// Runs when the touch helper reports that it has finished, and tears the scroll down
			// through StopScroll.
			StopScroll();
			if(this.ScrollBarsMode == ScrollBarsMode.Autohide)
				StartAutohideScrollerTimer();
		}

		#endregion
		#region Padding

		protected override void OnRoundedCornerRadiusChanged(ref Thickness padding)
		{
			// Raises each padding side to at least the part of the corner radius outside its
			// inscribed square, r - round(r/sqrt 2). For example, radius 20 with border offset 4
			// leaves 16, 128 gives sqrt 11.3 rounded to 11, so every side gets at least 5.
			if(m_roundedCornerRadius > 0 && !HasFlags(ScrollViewFlags.DoNotOptimizePadding))
			{
				int max = m_roundedCornerRadius;
				if(m_baseAppearance != null)
				{
					int offset = this.BorderOffset;
					max -= offset;
				}
				max -= (int)(Math.Sqrt(max * max / 2) + 0.5);

				if(padding.Left < max)
					padding.Left = max;
				if(padding.Top < max)
					padding.Top = max;
				if(padding.Right < max)
					padding.Right = max;
				if(padding.Bottom < max)
					padding.Bottom = max;
			}
		}

		#endregion
		#region Helpers

		internal Point ContentPointToDocumentPoint(Point point)
		{
			// Wraps the scroll position into the document with modulo. Negative values first get
			// twenty document lengths added so the remainder is non-negative, so X -30 in a 500
			// document gives 9970 % 500 = 470. The point is then shifted by that position minus
			// the view origin.
			Point p = m_scrollPosition;
			if(m_documentSize.Width > 0)
			{
				if(p.X < 0)
					p.X += 20 * m_documentSize.Width; 
				p.X %= m_documentSize.Width;
			}
			if(m_documentSize.Height > 0)
			{
				if(p.Y < 0)
					p.Y += 20 * m_documentSize.Height; 
				p.Y %= m_documentSize.Height;
			}
			point.Offset(p.X - m_viewOrigin.X, p.Y - m_viewOrigin.Y);
			return point;
		}

		internal void TransformToParent(ref Rectangle r)
		{
			// Maps content coordinates to parent coordinates by adding the element location, the
			// content inset and the view origin, and subtracting the scroll position.
			Rectangle inner = ContentRectangle;
			Rectangle bounds = this.Bounds;
			int xOffset = bounds.Location.X + inner.X;
			int yOffset = bounds.Location.Y + inner.Y;
			xOffset += m_viewOrigin.X - m_scrollPosition.X;
			yOffset += m_viewOrigin.Y - m_scrollPosition.Y;
			r.X += xOffset;
			r.Y += yOffset;
		}

		internal override bool TransformToContainer(ref Point point, UIElement child)
		{
			// Scrollers ignore scrolling and the content inset, so only the element location is
			// added and true is returned. Other children get the full scrolled offset and false.
			Rectangle bounds = Bounds;
			Point loc = bounds.Location;
			if(child == m_horizontalScroller)
			{
				point.Offset(loc.X, loc.Y);
				return true;
			}
			if(child == m_verticalScroller)
			{
				point.Offset(loc.X, loc.Y);
				return true;
			}
			Point innerLoc = ContentLocation;
			int xOffset = loc.X + innerLoc.X + (m_viewOrigin.X - m_scrollPosition.X);
			int yOffset = loc.Y + innerLoc.Y + (m_viewOrigin.Y - m_scrollPosition.Y);
			point.Offset(xOffset, yOffset);
			return false;
		}

		internal override void TransformFromContainer(ref Point point, UIElement child)
		{
			// Inverse of the child offset in TransformToContainer: after the base transform, the
			// view origin minus scroll position is removed.
			base.TransformFromContainer (ref point, child);
			point.X -= m_viewOrigin.X  - m_scrollPosition.X;
			point.Y -= m_viewOrigin.Y - m_scrollPosition.Y;
		}

		internal override void ProcessLayoutUpdate()
		{
			// Skipped while an update is running or while a document-size notification holds
			// LockLayoutUpdate. When layout is suspended only LayoutUpdated is set, so the update
			// runs later, for example from the ScrollPosition setter.
			if((m_privateFlags & ElementInternalFlags.IsUpdatingLayout) != 0 || (m_scrollViewFlags & ScrollViewFlags.LockLayoutUpdate) != 0)
				return;
			if(!IsLayoutSuspended)
			{
				SetFlags(ElementInternalFlags.IsUpdatingLayout, ElementInternalFlags.LayoutUpdated | ElementInternalFlags.IsUpdatingLayout);
				bool bWasSet = (m_scrollViewFlags & ScrollViewFlags.LockLayoutUpdate) != 0;
				m_scrollViewFlags |= ScrollViewFlags.LockLayoutUpdate;
				OnLayoutUpdated();
				UpdateScrollIndicators();
				unchecked{
					if(!bWasSet)
						m_scrollViewFlags &= ~ScrollViewFlags.LockLayoutUpdate;
				}
				ResetFlags(ElementInternalFlags.LayoutUpdated | ElementInternalFlags.IsUpdatingLayout);
			}
			else if((m_privateFlags & ElementInternalFlags.LayoutUpdated) == 0)
			{
				SetFlags(ElementInternalFlags.LayoutUpdated);
			} 
		}

		#endregion
		#region ITouchGestures

		internal UIBaseScroller GetScrollerAtPoint(Point pt)
		{
			// Hit test in element coordinates, where the horizontal scroller wins if both overlap.
			// This one needs only Visible, while GetActiveScrollerAtPoint also needs the scroller
			// enabled.
			if(m_horizontalScroller != null && m_horizontalScroller.Visible && !m_horizontalScroller.HasFlags(ElementInternalFlags.TransparentMouse))
			{	
				Rectangle r = m_horizontalScroller.Bounds;
				if(r.Contains(pt))
					return m_horizontalScroller;
			}
			if(m_verticalScroller != null && m_verticalScroller.Visible && !m_verticalScroller.HasFlags(ElementInternalFlags.TransparentMouse))
			{	
				if(m_verticalScroller.Bounds.Contains(pt))
					return m_verticalScroller;
			}
			return null;
		}

		internal UIBaseScroller GetActiveScrollerAtPoint(Point pt)
		{
			if(m_horizontalScroller != null && m_horizontalScroller.IsEnabledVisible && !m_horizontalScroller.HasFlags(ElementInternalFlags.TransparentMouse))
			{	
				Rectangle r = m_horizontalScroller.Bounds;
				if(r.Contains(pt))
					return m_horizontalScroller;
			}
			if(m_verticalScroller != null &&m_verticalScroller.IsEnabledVisible && !m_verticalScroller.HasFlags(ElementInternalFlags.TransparentMouse))
			{	
				if(m_verticalScroller.Bounds.Contains(pt))
					return m_verticalScroller;
			}
			return null;
		}

		protected override void OnMouseDown(UIMouseEventArgs e)
		{
			// A press during a touch scroll cancels the click, so stopping a fling does not
			// activate content. Otherwise a scroller under the point that accepts the event takes
			// it with touch capture, and the base handler is skipped.
			if(m_autoScrolling != null)
			{
				e.ClickCanceled = true;
			}
			else
			{
				UIBaseScroller scroller = GetActiveScrollerAtPoint(e.Location);
				if(scroller != null && scroller.DoMouseHandle(e))
				{
					e.Set(scroller, true);
					e.TouchCapture = true;
					scroller.ProcessMouseDown(e);
					return;
				}
			}
			base.OnMouseDown (e);
		}

		public virtual Rectangle TouchGestureArea(GestureDirection gesture)
		{
			return new Rectangle(0, 0, Width, Height);
		}

		public virtual bool IsTouchGestureEnabled(UIMouseEventArgs e, GestureDirection gesture)
		{
			// Accepts a gesture only if it can move content. For each requested axis, either
			// bounce is forced or the document exceeds the content and the move vector points
			// toward room. With document height 900 and content 300, vmax is 600: negative Y needs
			// position above 0, positive Y needs position below 600. A zero component falls
			// through to the other axis.
			if(CanScroll && m_touchScrollDirection != ScrollDirection.None)
			{
				if((gesture & GestureDirection.VerticalTouch) != 0)
				{
					if(!HasVerticalScroller || m_verticalScroller.Enabled)
					{
						if((m_bounceMode & BounceMode.AlwaysVertical) != 0 && (m_touchScrollDirection & ScrollDirection.Vertical) != 0)
							return true;
						
						int vmax = this.DocumentSize.Height - this.ContentSize.Height;
						if(vmax > 0)
						{
							Point p = UIElementControl.MouseGesture.MoveVector;
							if(p.Y < 0)
								return m_scrollPosition.Y > 0;
							else if(p.Y > 0)
								return m_scrollPosition.Y < vmax;
						}
					}
				}
				if((gesture & GestureDirection.HorizontalTouch) != 0)
				{
					if(!HasHorizontalScroller || m_horizontalScroller.Enabled)
					{
						if((m_bounceMode & BounceMode.AlwaysHorizontal) != 0 && (m_touchScrollDirection & ScrollDirection.Horizontal) != 0)
							return true;
						
						int hmax = this.DocumentSize.Width - this.ContentSize.Width;
						if(hmax > 0)
						{
							Point p = UIElementControl.MouseGesture.MoveVector;
							if(p.X < 0)
								return m_scrollPosition.X > 0;
							else if(p.X > 0)
								return m_scrollPosition.X < hmax;
						}
					}
				}				
			}
			return false;
		}

		public virtual void OnMouseGestureStarted(UIMouseEventArgs e, GestureDirection gesture)
		{
			// Only gestures that start inside TouchGestureArea are handled. Reading the scroller
			// properties can create scrollers, and pending layout is flushed so the touch helper
			// works against current sizes. A running helper continues with the new gesture instead
			// of being replaced.
			if(this.TouchGestureArea(gesture).Contains(e.MouseDownLocation))
			{
				UIBaseScroller s1 = HorizontalScroller;
				UIBaseScroller s2 = VerticalScroller;
				if(s1 != null || s2 != null)
					UpdateScrollIndicators();

				// prevent update during scroll
				if ((m_scrollViewFlags & ScrollViewFlags.LockLayoutUpdate) == 0 && this.LayoutRecalculationNeeded)
				{
					SetFlags(ElementInternalFlags.IsUpdatingLayout, ElementInternalFlags.LayoutUpdated | ElementInternalFlags.IsUpdatingLayout);
					ProcessLayoutUpdate();
					ResetFlags(ElementInternalFlags.LayoutUpdated | ElementInternalFlags.IsUpdatingLayout);
				}

				// touch scroll
				Capture = true;
				if(m_autoScrolling != null)
					m_autoScrolling.OnContinueScroll(e, gesture);
				else
				{
					m_autoScrolling = new TouchScrollHelper(this, m_touchScrollDirection, m_touchScrollFriction);
					m_autoScrolling.ScrollFinished += OnScrollFinished;
					m_autoScrolling.OnGestureStarted(e, gesture);
				}

				if (MouseGestureStarted != null)
				{
					MouseGestureStarted(this, e);
				}
			}
		}

		protected internal override void OnMouseMove(UIMouseEventArgs e)
		{
			if(m_autoScrolling != null)
				m_autoScrolling.OnMouseMove(e);
			base.OnMouseMove (e);
		}

		protected internal override void OnMouseUp(UIMouseEventArgs e)
		{
			// Capture is released before the helper sees the release.
			Capture = false;
			if(m_autoScrolling != null)
				m_autoScrolling.OnMouseUp(e);
			base.OnMouseUp (e);
		}
		#endregion
		#region Scroll position

		public bool EnsureVisible(Rectangle r)
		{
			// Scrolls as little as needed for r, in document coordinates, to fit, and the left or
			// top edge wins when r is larger than the view. For example, a view 300 wide at X 0
			// and r from 250 to 400 give scroll X 100. The setter clamps afterwards, so the
			// applied value can be smaller.
			if (m_touchScrollDirection != ScrollDirection.None && CanScroll)
			{
				Rectangle cr = this.ContentRectangle;
				Size clientSize = cr.Size;
				Size docSize = this.DocumentSize;

				if (docSize.Width > clientSize.Width || docSize.Height > clientSize.Height)
				{
					Point scrollPos = this.ScrollPosition;
					if (r.X < scrollPos.X)
						scrollPos.X = r.X;
					else if (r.Right > scrollPos.X + clientSize.Width)
						scrollPos.X = r.Right - clientSize.Width;
					if (r.Y < scrollPos.Y)
						scrollPos.Y = r.Y;
					else if (r.Bottom > scrollPos.Y + clientSize.Height)
						scrollPos.Y = r.Bottom - clientSize.Height;

					if (scrollPos != ScrollPosition)
					{
						ScrollPosition = scrollPos;
						Invalidate();
						return true;
					}
				}
			}
			return false;
		}

		public virtual  void ResetScrollPosition()
		{
			// The position is reset only when it is not already at the origin, but the auto-hide
			// check runs every time.
			if(m_scrollPosition.X != 0 || m_scrollPosition.Y != 0)
			{
				SetScrollPosition(Point.Empty, ScrollType.None);
			}
			HideAutoScrollers();
		}

		internal void SilentScrollPositionChange(Point value)
		{
			if (m_scrollPosition != value)
			{
				// Stops any touch scroll, then brackets the change with SelectionNtfLocked. This
				// class only sets and clears that flag.
				StopScroll();
				m_scrollViewFlags |= ScrollViewFlags.SelectionNtfLocked;
				SetScrollPosition(value, ScrollType.None);
				m_scrollViewFlags &= ~ScrollViewFlags.SelectionNtfLocked;
			}
		}

		internal bool SetScrollPosition(Point value, bool bValidate)
		{
			// With bValidate the full ValidateScrollPosition clamp runs. Otherwise only
			// BounceMode.None clamps to document minus content, so bouncing modes allow
			// overscroll; if the document is smaller, max is negative and the zero clamp wins.
			// Scroller positions are pushed with painting locked, and true is returned only when
			// the stored position changes.
			if(m_scrollPosition != value || bValidate)
			{
				if (bValidate)
					value = ValidateScrollPosition(value);
				else
				{
					if(this.BounceMode == BounceMode.None)
					{
						Size clientSize = ContentSize;
						int max = m_documentSize.Width - clientSize.Width;
						if (value.X > max)
							value.X = max;
						if (value.X < 0)
							value.X = 0;

						max = m_documentSize.Height - clientSize.Height;
						if (value.Y > max)
							value.Y = max;
						if (value.Y < 0)
							value.Y = 0;
					}

					if((TouchScrollDirection & ScrollDirection.Vertical) != ScrollDirection.Vertical)
						value.Y = 0;
					if((TouchScrollDirection & ScrollDirection.Horizontal) != ScrollDirection.Horizontal)
						value.X = 0;
				}

				if(HasFlags(ElementInternalFlags.StyleInitialized))
				{
					UIElementControl ctrl = ElementContainer;
					if(ctrl != null)
					{
						ctrl.PaintLocked = true;
						SetScrollersPos(value);
						ctrl.PaintLocked = false;
					}
					else
					{
						SetScrollersPos(value);
					}
				}

				// get deltas
				int deltaX = m_scrollPosition.X - value.X;
				int deltaY = m_scrollPosition.Y - value.Y;

				// change scrolls
				if (deltaX != 0 || deltaY != 0)
				{
					m_scrollPosition = value;
					return true;
				}
			}
			return false;
		}

		private void SetScrollersPos(Point value)
		{
			// Converts pixel offsets to indicator units. A page indicator gets a rounded page or
			// grid index, so X 450 with page width 300 gives (450+150)/300 = 2. The vertical page
			// indicator always uses the page height, whatever the snap mode.
			if(m_horizontalScroller != null)
			{
				if(m_horizontalScroller is UIPageIndicator)
				{
					if(m_snapMode == ScrollSnapMode.SnapToPage)
					{
						Rectangle r = ContentRectangle;
						int width = r.Width;
						value.X = width > 0 ? (value.X + width / 2) / width : 0;
					}
					else
					{
						int delta = m_gridSize.Width;
						value.X = delta > 0 ? (value.X + delta / 2) / delta : 0;
					}
				}
				m_horizontalScroller.SetScrollPos(value.X);
			}
			if(m_verticalScroller != null)
			{
				if(m_verticalScroller is UIPageIndicator)
				{
					Rectangle r = ContentRectangle;
					int height = r.Height;
					value.Y = height > 0 ? (value.Y + height / 2) / height : 0;
				}
				m_verticalScroller.SetScrollPos(value.Y);
			}
		}

		internal bool SetScrollPosition(Point value, ScrollType type, bool notify, bool validate)
		{
			Point oldScrollPosition = m_scrollPosition;
			// Validation applies only to None and End, so a drag through Start and Scroll with a
			// bouncing mode can pass the edges and is clamped at End. Start and End are reported
			// even without movement so OnTouchScroll can open and close the helper.
			bool changed = SetScrollPosition(value, validate && (type == ScrollType.End || type == ScrollType.None));
			if(notify)
			{
				if(changed || type == ScrollType.Start || type == ScrollType.End)
				{
					if (m_scrollEvent == null)
						m_scrollEvent = new UIScrollEventArgs(type, oldScrollPosition, m_scrollPosition);
					else
						m_scrollEvent.Set(type, oldScrollPosition, m_scrollPosition);
					OnTouchScroll(m_scrollEvent);
				}
			}
			return changed;
		}

		internal bool SetScrollPosition(Point value, ScrollType type)
		{
			return SetScrollPosition(value, type, true, true);
		}

		public virtual void SetScrollPosition(Point value, int animationTime)
		{
			// A time of zero or less, or a missing or hidden container, sets the position
			// directly. Otherwise the target is validated first, so no animation starts toward a
			// value that clamps to the current position.
			if (m_scrollPosition == value)
				return;
			if (animationTime <= 0 || this.ElementContainer == null || !this.ElementContainer.Visible)
			{
				SetScrollPosition(value, ScrollType.None);
				return;
			}
			value = ValidateScrollPosition(value);
			if(m_scrollPosition != value)
			{
				ScrollAnimationHelper helper = new ScrollAnimationHelper((uint)animationTime);
				helper.AnimateElement(this, value);
				helper.DoAnimation();
			}
		}

		#endregion
		#region Scrollers

		protected internal override void OnLostFocus()
		{
			// The container is read before the base handler runs. A touch scroll stops only when
			// the container or its parent is no longer visible.
			Control c = ElementContainer;
			base.OnLostFocus ();
			if(m_autoScrolling != null && c != null)
			{
				// if visibility changed
				if (!c.Visible || (c.Parent != null && !c.Parent.Visible))
					StopScroll();
			}
		}

		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		[Obsolete("Use property \"ScrollBarsMode=ScrollBarsMode.AutoHide\" instead of \"AutoHideScrollers\" ",false),XmlIgnore]
		public bool AutoHideScrollers
		{
			get
			{
				// Kept as a mapping onto ScrollBarsMode: true is Autohide and false is Fixed.
				return m_scrollBarsMode == Renvaren.UIElements.ScrollBarsMode.Autohide;
			}
			set
			{
				ScrollBarsMode = value ? Renvaren.UIElements.ScrollBarsMode.Autohide : Renvaren.UIElements.ScrollBarsMode.Fixed;
			}
		}

		[XmlAttribute()]
		public System.Windows.Forms.ScrollBars ScrollBarsVisibility
		{
			get { return m_scrollBars; }
			// Indicators are recomputed first. Scrollers for axes no longer listed are then
			// disposed and dropped, and the getters recreate them on demand if an axis is added
			// back.
			set
			{
				if(m_scrollBars != value)
				{
					m_scrollBars = value;
					UpdateScrollIndicators();
					if((m_scrollBars & System.Windows.Forms.ScrollBars.Horizontal) == 0 && m_horizontalScroller != null)
					{
						m_horizontalScroller.Dispose();
						m_horizontalScroller = null;
					}
					if((m_scrollBars & System.Windows.Forms.ScrollBars.Vertical) == 0 && m_verticalScroller != null)
					{
						m_verticalScroller.Dispose();
						m_verticalScroller = null;
					}
				}
			}
		}

		protected virtual bool ShouldSerializeScrollBarsVisibility()
		{
			return m_scrollBars != System.Windows.Forms.ScrollBars.Both;
		}

		[XmlAttribute()]
		public int HorizontalScrollBarSize
		{
			get
			{ 
				if(m_horizontalScroller == null)
					return m_hScrollerSize;

				return m_horizontalScroller.ScrollSize;
			}
			set
			{
				// Stored as a short. Zero or a negative value passes the scroller's current
				// height, so the scroller keeps its size.
				m_hScrollerSize = (short)value;
				if(m_horizontalScroller != null && m_horizontalScroller.ScrollSize != value)
				{					
					m_horizontalScroller.ScrollSize = m_hScrollerSize > 0 ? m_hScrollerSize : m_horizontalScroller.Height;
					Invalidate();
					UpdateScrollIndicators();
				}
			}
		}

		protected internal virtual bool ShouldSerializeHorizontalScrollBarSize()
		{
			// Only serialized when the horizontal axis is listed and a size was requested.
			if((m_scrollBars & System.Windows.Forms.ScrollBars.Horizontal) != System.Windows.Forms.ScrollBars.Horizontal)
				return false;

			return m_hScrollerSize != 0;
		}

		[XmlAttribute()]
		public int VerticalScrollBarSize
		{
			get 
			{	
				if(m_verticalScroller == null)
					return m_vScrollerSize;

				return m_verticalScroller.ScrollSize;
			}
			set
			{
				// Vertical counterpart: zero or a negative value passes the scroller's current
				// width.
				m_vScrollerSize = (short)value;
				if(m_verticalScroller != null && m_verticalScroller.ScrollSize != value)
				{
					m_verticalScroller.ScrollSize = m_vScrollerSize > 0 ? m_vScrollerSize : m_verticalScroller.Width;
					Invalidate();
					UpdateScrollIndicators();
				}
			}
		}
		
		protected internal virtual bool ShouldSerializeVerticalScrollBarSize()
		{
			if((m_scrollBars & System.Windows.Forms.ScrollBars.Vertical) != System.Windows.Forms.ScrollBars.Vertical)
				return false;

			return m_vScrollerSize != 0;
		}

		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public bool HasBothScrollers
		{
			get
			{
				// Uses ElementIsVisible, while the single-axis properties below test only the
				// Hidden flag.
				return 
					m_horizontalScroller != null && m_horizontalScroller.ElementIsVisible
					&& m_verticalScroller != null && m_verticalScroller.ElementIsVisible;

			}
		}

		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public bool HasHorizontalScroller
		{
			get
			{
				return m_horizontalScroller != null && (m_horizontalScroller.m_privateFlags & ElementInternalFlags.Hidden) == 0;
			}
		}

		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public bool HasVerticalScroller
		{
			get
			{
				return m_verticalScroller != null && (m_verticalScroller.m_privateFlags & ElementInternalFlags.Hidden) == 0;
			}
		}

		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public UIBaseScroller HorizontalScroller
		{
			get
			{
				// Created lazily, and only when the horizontal axis is listed in
				// ScrollBarsVisibility, so this can return null.
				if(m_horizontalScroller == null && (m_scrollBars & System.Windows.Forms.ScrollBars.Horizontal) != 0)
					HorizontalScroller = CreateScroller(System.Windows.Forms.Orientation.Horizontal);			
				return m_horizontalScroller;
			}
			set
			{
				// Unhooks the old scroller and attaches the new one with the requested size. The
				// Disposed subscription lets a disposed scroller clear itself from this view.
				if(m_horizontalScroller != value)
				{
					if(m_horizontalScroller != null)
					{
						// The position and Disposed handlers are removed from the old scroller.
						m_horizontalScroller.ScrollPositionChanged -= OnScrollPositionChanged;
						m_horizontalScroller.Disposed -= OnHorizontalScrollerDisposed;
					}			
					m_horizontalScroller = value;
					if(m_horizontalScroller != null)
					{
						m_horizontalScroller.AttachScroller(this, System.Windows.Forms.Orientation.Horizontal, m_hScrollerSize);
						m_horizontalScroller.ScrollPositionChanged += OnScrollPositionChanged;
						m_horizontalScroller.Disposed += OnHorizontalScrollerDisposed;
					}
					UpdateScrollIndicators();
				}
			}
		}

		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public UIBaseScroller VerticalScroller
		{
			get
			{
				// Created lazily only when the vertical axis is listed, so this can return null.
				if(m_verticalScroller == null && (m_scrollBars & System.Windows.Forms.ScrollBars.Vertical) != 0)
					VerticalScroller = CreateScroller(System.Windows.Forms.Orientation.Vertical);		
				return m_verticalScroller;
			}
			set
			{
				if(m_verticalScroller != value)
				{
					if(m_verticalScroller != null)
					{
						m_verticalScroller.ScrollPositionChanged -= OnScrollPositionChanged;
						m_verticalScroller.Disposed -= OnVerticalScrollerDisposed;
					}
					m_verticalScroller = value;
					if(m_verticalScroller != null)
					{
						m_verticalScroller.AttachScroller(this, System.Windows.Forms.Orientation.Vertical, m_vScrollerSize);
						m_verticalScroller.ScrollPositionChanged += OnScrollPositionChanged;
						m_verticalScroller.Disposed += OnVerticalScrollerDisposed;
					}
					UpdateScrollIndicators();
				}
			}
		}

		private void OnHorizontalScrollerDisposed(object sender, EventArgs e)
		{
			HorizontalScroller = null;
		}

		private void OnVerticalScrollerDisposed(object sender, EventArgs e)
		{
			VerticalScroller = null;
		}

		protected virtual UIBaseScroller CreateScroller(System.Windows.Forms.Orientation orientation)
		{
			// The horizontal axis gets a page indicator under SnapToPage and a scroll indicator
			// otherwise. The vertical axis gets a page indicator only for a UIPagePanel with
			// SnapToPage.
			if(orientation == Orientation.Horizontal)
			{
				if(m_snapMode == ScrollSnapMode.SnapToPage)
				{
					return new UIPageIndicator(orientation);
				}
				else
				{
					return new UIScrollIndicator(orientation);
				}
			}
			else
			{
				if(this is UIPagePanel)
				{
					if(m_snapMode == ScrollSnapMode.SnapToPage)
					{
						return new UIPageIndicator(orientation);
					}
					else
					{
						return new UIScrollIndicator(orientation);
					}
				}
				else
				{
					return new UIScrollIndicator(orientation);
				}
			}
		}

		internal bool IsScroller(UIElement element)
		{
			return element == m_horizontalScroller || element == m_verticalScroller;
		}

		protected internal override Rectangle GetElementArea(UIElement element)
		{
			// Scrollers are laid out in GetScrollerRectangle, and other elements in the base area.
			if(element == m_horizontalScroller)
				return GetScrollerRectangle(Orientation.Horizontal);
			if(element == m_verticalScroller)
				return GetScrollerRectangle(Orientation.Vertical);
			return base.GetElementArea (element);
		}

		public override Rectangle ContentRectangle
		{
			get
			{
				// OutOfContent subtracts each shown scroller's thickness, while Inside subtracts
				// only UIScrollBar scrollers, so thin indicators overlay the content. Other modes
				// return the base rectangle.
				Rectangle r = base.ContentRectangle;
				if(m_scrollBarsMode == ScrollBarsMode.OutOfContent)
				{
					if(HasVerticalScroller)
						r.Width -= m_verticalScroller.Width;
					if(HasHorizontalScroller)
						r.Height -= m_horizontalScroller.Height;
				}
				else if(m_scrollBarsMode == ScrollBarsMode.Inside)
				{
					if(m_verticalScroller is UIScrollBar && (m_verticalScroller.m_privateFlags & ElementInternalFlags.Hidden) == 0)
						r.Width -= m_verticalScroller.Width;
					if(m_horizontalScroller is UIScrollBar && (m_horizontalScroller.m_privateFlags & ElementInternalFlags.Hidden) == 0)
						r.Height -= m_horizontalScroller.Height;
				}
				return r;
			}
		}

		public virtual System.Drawing.Rectangle GetScrollerRectangle(Orientation scroller)
		{
			// The area a scroller lays out in is the border-inset rectangle, shortened by the
			// other scroller's thickness when both show. In other modes the horizontal area is
			// also inset by left padding and by the larger of right padding and that thickness.
			// Width 200, border 2, padding 5 and 8, vertical 10: X 7, width 200-4-5-10 = 181.
			int bo = this.BorderOffset;

			Size size = this.Size;

			if(scroller == Orientation.Horizontal)
			{
				int realVerticalSize = this.HasBothScrollers ? m_verticalScroller.Size.Width : 0;
				int padSize = realVerticalSize;
				if(m_scrollBarsMode == ScrollBarsMode.OutOfContent 
					|| (m_scrollBarsMode == ScrollBarsMode.Inside && m_horizontalScroller is UIScrollBar))
				{
					return new Rectangle(bo, bo, size.Width - 2 * bo - padSize, size.Height - 2 * bo);;
				}
				else 
				{
					int vSize = this.Padding.Right;
					return new Rectangle(
						bo + Padding.Left ,
						bo,
						size.Width - 2 * bo - Padding.Left - (vSize < padSize ? padSize : vSize) ,
						size.Height - 2 * bo);
				}
			}
			else
			{
				int realHorizontalSize = this.HasBothScrollers ? m_horizontalScroller.Size.Height : 0;
				int padSize = realHorizontalSize;
				if(m_scrollBarsMode == ScrollBarsMode.OutOfContent 
					|| (m_scrollBarsMode == ScrollBarsMode.Inside && m_verticalScroller is UIScrollBar))
				{
					return new Rectangle(bo, bo, size.Width - 2 * bo, size.Height - 2 * bo - padSize);
				}
				else 
				{
					int vSize = this.Padding.Bottom;
					return new Rectangle(
						bo,
						bo + Padding.Top,
						size.Width - 2 * bo,
						size.Height - 2 * bo - Padding.Top - (vSize < padSize ? padSize : vSize));
				}
			}
		}

		protected virtual void OnScrollPositionChanged(object sender, UIScrollPositionChangedEvent e)
		{
			// Drags on a scroller feed back into the view's position with the scroller's scroll
			// type. Page indicators are skipped because their values are indices, not pixels.
			if(sender is UIPageIndicator)
				return;
			if(e.Orientation == Orientation.Vertical)
			{
				SetScrollPosition(new Point(m_scrollPosition.X, e.CurrentPosition), e.ScrollType);
			}
			else
			{
				SetScrollPosition(new Point(e.CurrentPosition, m_scrollPosition.Y), e.ScrollType);
			}
		}

		internal bool UpdateScrollIndicators()
		{	
			// Returns true when a scroller rectangle was invalidated, so the caller should update
			// the container. It does no work when there are no scroll bars and none shown, when
			// layout is suspended, or before style initialization.
			if(m_scrollBars == ScrollBars.None && !HasFlags(ScrollViewFlags.HasScrollers))
				return false;
			if(IsLayoutSuspended || !HasFlags(ElementInternalFlags.StyleInitialized))
				return false;
			if((m_scrollViewFlags & ScrollViewFlags.LockLayoutUpdate) == 0 && LayoutRecalculationNeeded)
				ProcessLayoutUpdate();
			
			UIElementControl ctrl = ElementContainer;
			bool bNeedsHScroller = false;
			bool bNeedsVScroller = false;
			bool bSetVScrollerPos = false;
			bool bSetHScrollerPos = false;
			// Scroller areas are invalidated at once only outside a touch scroll. During scrolling
			// ScrollDC redraws them.
			bool bRefresh = !IsScrolling;

			// Any indicator update cancels a pending auto-hide.
			if(m_autoHideTimer != null)
				if(m_autoHideTimer.Enabled)
					m_autoHideTimer.Enabled = false;

			if(m_scrollBars != ScrollBars.None)
			{
				// Need is measured against the base content rectangle, before scroller space is
				// subtracted, so showing a scroller does not change its own need.
				Rectangle cr = base.ContentRectangle;
				Size clientSize = cr.Size;

				if((m_scrollBars & ScrollBars.Horizontal) == ScrollBars.Horizontal)
				{
					// Snap-to-page always shows that axis's indicator, even when the document
					// fits.
					if(m_snapMode == ScrollSnapMode.SnapToPage)
						bNeedsHScroller = true;
					else
						bNeedsHScroller = (m_documentSize.Width > clientSize.Width);
				}

				if((m_scrollBars & ScrollBars.Vertical) == ScrollBars.Vertical)
				{
					if(m_snapMode == ScrollSnapMode.SnapToPage)
						bNeedsVScroller = true;
					else
						bNeedsVScroller = (m_documentSize.Height > clientSize.Height);
				}

				// In Autohide both are hidden while animating. During a touch scroll, axes the
				// helper does not move are dropped unless both directions are allowed. With no
				// touch scroll both are hidden.
				if(this.ScrollBarsMode == Renvaren.UIElements.ScrollBarsMode.Autohide)
				{
					if(this.IsAnimating)
						bNeedsVScroller = bNeedsHScroller = false;
					else if(m_autoScrolling != null)
					{
						if(m_allowedScrollDirection != ScrollDirection.Both)
						{
							if(!m_autoScrolling.IsScrollingHorizontally)
								bNeedsHScroller = false;
							if(!m_autoScrolling.IsScrollingVertically)
								bNeedsVScroller = false;
						}
					}
					else if(this.IsAnimating || m_autoScrolling == null || !m_autoScrolling.IsScrolling)
						bNeedsVScroller = bNeedsHScroller = false;
				}
			}

			// hide elements
			if(ctrl != null)
				ctrl.PaintLocked = true;
			// Hiding happens with container painting locked, so the visibility changes do not
			// paint one by one.
			if(!bNeedsHScroller && HasHorizontalScroller)
			{
				m_horizontalScroller.Visible = false;
				bSetHScrollerPos = true;
			}
			if(!bNeedsVScroller && HasVerticalScroller)
			{
				m_verticalScroller.Visible = false;
				bSetVScrollerPos = true;
			}

			// always show in design mode
			if(Site != null && Site.DesignMode)
			{
				// In a designer, scrollers that are themselves sited in design mode stay shown.
				if(m_verticalScroller != null && m_verticalScroller.Site != null && m_verticalScroller.Site.DesignMode)
					bNeedsVScroller = true;
				if(m_horizontalScroller != null && m_horizontalScroller.Site != null && m_horizontalScroller.Site.DesignMode)
					bNeedsHScroller = true;
			}

			// check if scrollers available
			if(bNeedsVScroller || bNeedsHScroller)
				SetFlags(ScrollViewFlags.HasScrollers);
			else
				ResetFlags(ScrollViewFlags.HasScrollers);

			// show elements
			if(HasFlags(ScrollViewFlags.HasScrollers))
			{
				if(bNeedsHScroller)
				{
					// Reading the property creates the scroller if needed. Its maximum is
					// recomputed and the document width it reflects is cached.
					UIBaseScroller s = HorizontalScroller;
					s.SetFlags(ElementInternalFlags.RecalculateBounds);
					s.Visible = true;
					CalculateHorizontalMaxScrollPos();
					bSetHScrollerPos = true;
					m_scrollDocSize.Width = m_documentSize.Width;
				}
				if(bNeedsVScroller)
				{
					UIBaseScroller s = VerticalScroller;
					s.SetFlags(ElementInternalFlags.RecalculateBounds);
					s.Visible = true;
					CalculateVerticalMaxScrollPos();
					bSetVScrollerPos = true;
					m_scrollDocSize.Height = m_documentSize.Height;
				}
				SetScrollersPos(m_scrollPosition);
			}
			if(m_scrollDocSize.Width != m_documentSize.Width)
			{
				// A width change on an axis whose scroller is not shown still updates that
				// scroller's maximum, and reading the property creates the scroller if the axis is
				// listed.
				UIBaseScroller s = HorizontalScroller;
				if(s != null)
				{
					s.SetFlags(ElementInternalFlags.RecalculateBounds);
					CalculateHorizontalMaxScrollPos();
				}
				m_scrollDocSize.Width = m_documentSize.Width;
			}
			if(m_scrollDocSize.Height != m_documentSize.Height)
			{
				UIBaseScroller s = VerticalScroller;
				if(s != null)
				{
					s.SetFlags(ElementInternalFlags.RecalculateBounds);
					CalculateVerticalMaxScrollPos();
				}
				m_scrollDocSize.Height = m_documentSize.Height;
			}

			// validate state
			if(ctrl != null)
			{
				// Painting is unlocked before the changed scroller rectangles are invalidated.
				bool redraw = false;
				ctrl.PaintLocked = false;
				if(bSetVScrollerPos && m_verticalScroller != null)
				{
					SetScrollerPosition(m_verticalScroller, bRefresh);
					redraw = true;
				}
				if(bSetHScrollerPos && m_horizontalScroller != null)
				{
					SetScrollerPosition(m_horizontalScroller, bRefresh);
					redraw = true;
				}	
				return redraw;
			}
			return false;
		}

		private void SetScrollerPosition(UIBaseScroller scroller, bool bInvalidate)
		{
			// Clears the cached tracker rectangle and forces bounds recalculation. With
			// bInvalidate on a visible view, the scroller's area is invalidated in container
			// coordinates.
			scroller.SetFlags(ElementInternalFlags.RecalculateBounds);
			scroller.m_trackerRect = Rectangle.Empty;
			if(bInvalidate && Visible)
			{
				Rectangle r2 = ElementToContainer();
				Rectangle r = scroller.Bounds;
				r.Offset(r2.X, r2.Y);
				ElementContainer.Invalidate(r);
			}
		}

		private void StartAutohideScrollerTimer()
		{
			// Created on first need with a 1000 ms interval, and started only when a scroller is
			// shown.
			if(HasVerticalScroller || HasHorizontalScroller)
			{
				if(m_autoHideTimer == null)
				{
					m_autoHideTimer = new System.Windows.Forms.Timer();
					m_autoHideTimer.Interval = 1000;
					m_autoHideTimer.Tick += new EventHandler(OnAutoHideTimer);
				}
				m_autoHideTimer.Enabled = true;
			}
		}

		private void OnAutoHideTimer(object sender, EventArgs e)
		{
			// While a scroller holds capture the indicators stay, and the timer keeps ticking to
			// try again each second.
			if((m_horizontalScroller != null && m_horizontalScroller.Capture)
				|| (m_verticalScroller != null && m_verticalScroller.Capture))
				return;
			HideAutoScrollers();
		}

		internal void HideAutoScrollers()
		{
			// Stops the timer and recomputes. Outside a touch scroll in Autohide mode this hides
			// both indicators.
			if(m_autoHideTimer != null)
				m_autoHideTimer.Enabled = false;
			if(UpdateScrollIndicators())
				ElementContainer.Update();
		}

		internal bool SetFlags(ScrollViewFlags flag)
		{
			// Returns true only if some bit of flag was not already set. ResetFlags returns true
			// if any bit was set, and HasFlags needs all the bits.
			if ((m_scrollViewFlags & flag) != flag)
			{
				m_scrollViewFlags |= flag;
				return true;
			}
			else
				return false;
		}

		internal bool ResetFlags(ScrollViewFlags flag)
		{
			if((m_scrollViewFlags & flag) != 0)
			{
				m_scrollViewFlags &= ~flag;
				return true;
			}
			else
				return false;
		}

		internal bool HasFlags(ScrollViewFlags flag)
		{
			return (m_scrollViewFlags & flag) == (flag);
		}

		private UIElement ScrollBarBox
		{
			get
			{
				// The color comes from the horizontal scroller's back color, or from the theme
				// control color when there is none or it is fully transparent. The box is created
				// once, so later color changes do not reach it.
				if(m_scrollBarBox == null)
				{
					Color c = m_horizontalScroller != null ? m_horizontalScroller.BackColor : UIThemeManager.CurrentTheme.DefaultColors.Control;
					m_scrollBarBox = new UIElement();
					m_scrollBarBox.IsHitTestVisible = true;
					if(c.A == 0)
						c = UIThemeManager.CurrentTheme.DefaultColors.Control;
					m_scrollBarBox.BackColor = c;
				}
				return m_scrollBarBox;
			}
		}

		internal override bool RestoreBackground(UIPaintEventArgs e, Point pos)
		{
			Rectangle r1 = Rectangle.Empty;
			Rectangle r2 = Rectangle.Empty;
			// Restores the background behind the element, each shown scroller and the corner box.
			// It returns true if any part reported a restore, which ScrollDC uses to force the
			// scrollers to redraw.
			bool bDrawScrollBarBox = base.RestoreBackground(e, pos);
			if (HasHorizontalScroller)
			{
				r2 = m_horizontalScroller.Bounds;
				r2.Offset(pos.X, pos.Y);
				bDrawScrollBarBox |= m_horizontalScroller.RestoreBackground(e, r2.Location);
			}
			if (HasVerticalScroller)
			{
				r1 = m_verticalScroller.Bounds;
				r1.Offset(pos.X, pos.Y);
				bDrawScrollBarBox |= m_verticalScroller.RestoreBackground(e, r1.Location);
			}	
			if(m_scrollBarsMode == ScrollBarsMode.Inside || m_scrollBarsMode == ScrollBarsMode.OutOfContent)
			{
				if(m_horizontalScroller is UIScrollBar && m_verticalScroller is UIScrollBar)
				{
					Rectangle r = new Rectangle(r2.Right, r1.Bottom, r1.Width, r2.Height);
					ScrollBarBox.SetFixedBounds(r);
					bDrawScrollBarBox |= this.m_scrollBarBox.RestoreBackground(e, r.Location);
				}
			}
			return bDrawScrollBarBox;
		}
		#endregion
		#region DC Scroll

		internal bool DisableScrollDC
		{
			get
			{
				// When set, ScrollHelper never shifts pixels and every scroll step redraws.
				return (m_scrollViewFlags & ScrollViewFlags.DisableScrollDC) != 0;
			}
			set
			{
				if(value)
				{
					SetFlags(ScrollViewFlags.DisableScrollDC);
				}
				else
				{
					ResetFlags(ScrollViewFlags.DisableScrollDC);
				}
			}
		}

		internal bool ForceRedrawScrollDC
		{
			get
			{
				// Set by OnNotInvalidated during scrolling and cleared by the next ScrollDC.
				return (m_scrollViewFlags & ScrollViewFlags.ForceRedrawScrollDC) != 0;
			}
			set
			{
				if(value)
				{
					SetFlags(ScrollViewFlags.ForceRedrawScrollDC);
				}
				else
				{
					ResetFlags(ScrollViewFlags.ForceRedrawScrollDC);
				}
			}
		}

		private void ScrollDC()
		{
			// calculate delta
			Point delta = m_lastDrawPosition;
			// The delta is old minus new: scrolling down by 10 gives Y -10, which shifts pixels
			// up. Without a helper, and outside animation or scrolling, the view falls back to
			// invalidation.
			delta.X = delta.X - m_scrollPosition.X;
			delta.Y = delta.Y - m_scrollPosition.Y;
			if (delta.X == 0 && delta.Y == 0)
				return;

			// check visibility
			UIElementControl c = this.ElementContainer;
			if(c == null || c.IsDisposed || !this.IsEnabledVisible)
				return;

			// Templates and containers that cannot scroll do nothing here.
			if(IsTemplate || !c.CanScroll)
				return;

			// get scroll helper
			if (m_scrollHelper == null)
			{
				if(HasFlags(ElementInternalFlags.IsAnimating) || HasFlags(ElementInternalFlags.IsScrolling))
					GetScrollHelper(this.DoInvalidate);
				else
				{
					if(this.DoInvalidate)
					{
						this.Invalidate();
						c.Update();
					}
					return;
				}
			}
			ScrollHelper sh = m_scrollHelper;
			
			// get clipping
			Rectangle scrollDrawClip = sh.m_elementClip;

			// can use "scrolldc"?
			bool bScrollDC = m_scrollHelper.m_bUseScrollDC && (delta.X == 0 || delta.Y == 0) && !ForceRedrawScrollDC;
			// Pixel shifting handles one axis at a time, so diagonal moves and forced redraws
			// repaint fully. The force flag is consumed here.
			ForceRedrawScrollDC = false;

			// validate client and scroll area
			scrollDrawClip.Intersect(sh.m_clientRectInContainer);

			using (Graphics containerGraphics = c.CreateGraphics())
			{
				VirtualBackBuffer backBuffer = sh.m_backBuffer;
				Rectangle r = scrollDrawClip;

				// try to draw element in backbuffer from container backbuffer
				if(bScrollDC && !c.HasValidBackBuffer(sh.m_elementClip))
				{
					Rectangle cr = sh.m_elementClip;
					c.UpdateBackBuffer(backBuffer, ref cr, containerGraphics);
				}
				else
				{
					Graphics backBufferGraphics = backBuffer != null ? c.GetBackBufferGraphics(backBuffer, sh.m_elementClip) : containerGraphics;
					bool bDrawScrollers = HasFlags(ScrollViewFlags.HasScrollers);
					UIPaintEventArgs args = UIPaintEventArgs.Create(backBufferGraphics, sh.m_elementClip, containerGraphics);
					args.IntersectClip(sh.m_roundedClipRegion);

					if(!bScrollDC)
					{
						// Scrollers and a panorama background stay fixed relative to the view, so
						// the whole element clip is redrawn, not only the content.
						if(bDrawScrollers || PanoramaView)
							r = scrollDrawClip = sh.m_elementClip;

						if(sh.m_fillColor.A != 0)
						{
							using(Brush brush = new SolidBrush(sh.m_fillColor))
								backBufferGraphics.FillRectangle(brush, scrollDrawClip);
						}
						args.IntersectClip(scrollDrawClip);
						sh.m_drawElement.DrawElement(args, sh.m_drawElementOrigin);
						args.Dispose();
					}
					else
					{
						if(bDrawScrollers)
						{
							r = sh.m_elementClip;
							// The background under the scrollers is restored first, so they can be
							// drawn over freshly shifted content.
							m_backgroundWasRestored = RestoreBackground(args, sh.m_elementRectInContainer.Location);
						}

						Rectangle restoredClip = scrollDrawClip;
						// On success the clip narrows to the strip the shift uncovered, and only
						// that strip is filled and redrawn.
						if(ScrollDCApi.ScrollDC(backBufferGraphics, delta.X, delta.Y, scrollDrawClip, scrollDrawClip, out restoredClip))
							scrollDrawClip = restoredClip;
						if(sh.m_fillColor.A != 0)
						{
							using(Brush brush = new SolidBrush(sh.m_fillColor))
								backBufferGraphics.FillRectangle(brush, scrollDrawClip);
						}
                        UIClip oldClip = args.Clip;
						UIClip c2 = new UIClip(args, scrollDrawClip);
                        args.SetClip(c2);
						if(bDrawScrollers)
						{
							// DrawScrollers is cleared so the content draw leaves the scrollers
							// out. They are then drawn with the outer clip, on top of the shifted
							// pixels.
							ResetFlags(ScrollViewFlags.DrawScrollers);
							sh.m_drawElement.DrawElement(args, sh.m_drawElementOrigin);
							SetFlags(ScrollViewFlags.DrawScrollers);
                            args.SetClip(oldClip);
							DrawScrollers(args, sh.m_elementRectInContainer.Location);
						}
						else
						{
							sh.m_drawElement.DrawElement(args, sh.m_drawElementOrigin);
                            args.SetClip(oldClip);
						}

						if(sh.PostPaint != null)				
						{
							sh.PostPaint(args, sh.m_drawElementOrigin);
						}
                        args.Dispose();
						if (c2.Region != null)
							c2.Region.Dispose();
					}
				}

				// Copies r from the back buffer to the screen. r is the client clip, or the whole
				// element clip when scrollers or a full redraw are involved.
				if(containerGraphics != null && backBuffer != null)
					GraphicsEx.DrawImageEx(containerGraphics, backBuffer.GetImage(c), r.X, r.Y, r);
			}
		}

		internal ScrollHelper GetScrollHelper(bool bNeedRefresh)
		{
			// An existing helper is reused, and bNeedRefresh matters only when a new one is
			// created.
			if (m_scrollHelper == null)
			{
				m_scrollHelper = new ScrollHelper(this, bNeedRefresh);
			}
			return m_scrollHelper;
		}

		internal void CloseScrollHelper()
		{
			// Also clears IsScrolling, so closing the helper ends the scrolling state even without
			// a touch helper.
			if (m_scrollHelper != null)
			{
				m_scrollHelper.Close();
				m_scrollHelper = null;
			}
			ResetFlags(ElementInternalFlags.IsScrolling);
		}

		/// <summary>
		/// Holds container geometry for one scroll session: element and client rectangles in
		/// container coordinates, the visible clip, the ancestor to redraw, the fill color and
		/// whether pixel shifting is allowed. It is built at scroll start and dropped on end,
		/// resize or layout change because its rectangles go stale.
		/// </summary>
		internal class ScrollHelper
		{
			public VirtualBackBuffer m_backBuffer;
			public UIScrollView m_element;
			/// <summary>
			/// The view or an ancestor chosen by FindDrawElement or OptimizeScrollRect; drawing it
			/// repaints the scrolled area.
			/// </summary>
			public UIElement m_drawElement;
			public Rectangle m_elementRectInContainer;
			public Rectangle m_clientRectInContainer;
			public Rectangle m_elementClip;
			public Region m_roundedClipRegion;
			public Point m_drawElementOrigin;
			public bool m_bUseScrollDC;
			/// <summary>
			/// Transparent means no fill before redraw. It is set to the container's parent color
			/// when the search reaches the root.
			/// </summary>
			public Color m_fillColor = Color.Transparent;
			public ScrollPostPaintDescriptorHandler PostPaint;

			public ScrollHelper(UIScrollView element, bool bNeedRefresh)
			{
				// get basic infos
				UIElementControl c = element.ElementContainer;
				// Order matters: other scrolls are stopped, the geometry is computed and the draw
				// element chosen. Pixel shifting is then narrowed by clipping ancestors, rounded
				// corners and the screen bounds before the buffer is fetched and refreshed.
				this.m_bUseScrollDC = !element.DisableScrollDC;

				m_element = element;	
				// Another active scroller forces a buffer refresh, and scrolling ancestors are
				// stopped.
				if(!TouchScrollHelper.NoActiveScrollers)
				{
					bNeedRefresh = true;
					StopParentScrolls();
				}
				// Direct child scroll views are stopped, and the loop ends early once no scroller
				// is active.
				StopChildScrolls(m_element);		

				m_elementRectInContainer = ElementToContainer(m_element, ref m_elementClip);
				m_drawElement = FindDrawElement(element);
				
				if (m_bUseScrollDC)
				{
					Rectangle r = m_elementClip;
					// If a scroll view ancestor clips the element, drawing moves to that ancestor
					// and pixel shifting is turned off, because the clipped region no longer
					// matches.
					m_drawElement = OptimizeScrollRect(m_drawElement, ref r);
					if(r != m_elementClip)
						m_bUseScrollDC = false;
				}

				if(m_drawElement == m_element)
					m_drawElementOrigin = m_elementRectInContainer.Location;
				else
				{
					m_drawElementOrigin = m_drawElement.ElementToContainer().Location;
				}

				Point clientLoc = m_elementRectInContainer.Location;
				Rectangle padding = m_element.ContentRectangle;
				clientLoc.Offset(padding.Left, padding.Top);
				m_clientRectInContainer = new Rectangle(clientLoc.X, clientLoc.Y, padding.Width, padding.Height);

				if(m_bUseScrollDC)
				{					
					// Rounded corners inside the content turn pixel shifting off.
					m_bUseScrollDC = !m_element.ActualDrawObjects.RectContainRoundedCorners(m_element.Size, padding);
				}
				// validate to screen area
				Rectangle sr = c.RectangleToScreen(m_elementClip);
				// The clip is trimmed to the primary screen, so a view partly past the screen edge
				// keeps only its on-screen part.
				Rectangle sr2 = Screen.PrimaryScreen.Bounds;
				if(!sr2.Contains(sr))
				{
					sr.Intersect(sr2);
					m_elementClip = c.RectangleToClient(sr);
					m_clientRectInContainer.Intersect(m_elementClip);
				}

				// get buffer
				if(c != null && !c.IsDisposed)
					m_backBuffer = VirtualBackBufferManager.GetBackBuffer("BackBuffer");
				
				// refresh rect
				if(m_bUseScrollDC && !c.HasValidBackBuffer(m_elementRectInContainer))
				{
					bNeedRefresh = true;
				}

				if(bNeedRefresh)
					UpdateBackBuffer();
			}
		
			private void StopParentScrolls()
			{
				// Walks every ancestor, not only the nearest, and stops each scroll view that is
				// scrolling.
				for(UIElement e = m_element.Parent; e != null; e = e.Parent)
				{
					if(e is UIScrollView && ((UIScrollView)e).IsScrolling)
						((UIScrollView)e).StopScroll();
				}
			}

			internal Rectangle ElementToContainer(UIElement e, ref Rectangle visibleClip)
			{
				// Walks up the parents, adding each one's location and content inset, plus view
				// origin minus scroll position for scroll views, and clips to each parent's
				// content area. An element at (10,10) in a scroll view at (100,0), inset (2,2) and
				// scrolled to Y 50 lands at (112,-38). It stops after a parent with absolute
				// bounds.
				Rectangle r = e.Bounds;
				visibleClip = r;
				if((e.m_privateFlags & ElementInternalFlags.AbsoluteBounds) == 0)
				{
					for(UIElement parent = e.Parent; parent != null; parent = parent.Parent)
					{
						Rectangle content = parent.ContentRectangle;
						Rectangle bounds = parent.Bounds;
						Point parentLoc = bounds.Location;
						int xShift = 0;
						int yShift = 0;

						if(parent is UIScrollView)
						{
							UIScrollView sv = (UIScrollView)parent;
							xShift = sv.ViewOrigin.X - sv.ScrollPosition.X;
							yShift = sv.ViewOrigin.Y - sv.ScrollPosition.Y;
							r.X += xShift;
							r.Y += yShift;
							visibleClip.X += xShift;
							visibleClip.Y += yShift;
						}

						visibleClip.Intersect(new Rectangle(0, 0, content.Width, content.Height));
						xShift = parentLoc.X + content.Left;
						yShift = parentLoc.Y + content.Top;
						r.X += xShift;
						r.Y += yShift;
						visibleClip.X += xShift;
						visibleClip.Y += yShift;

						if((parent.m_privateFlags & ElementInternalFlags.AbsoluteBounds) != 0)
							break;
					}
				}
				return r;
			}

			private bool IsCoveredByElement(UIPanel parent, UIElement ctrl)
			{
				// True if any other visible child of parent intersects a rectangle at the origin
				// with ctrl's content size.
				Size size = ctrl.ContentSize;
				Rectangle limits = new Rectangle(0, 0, size.Width, size.Height);

				foreach(UIElement child in parent.Children)
				{
					if(child != ctrl && child.ElementIsVisible)
					{
						if(child.Bounds.IntersectsWith(limits))
							return true;
					}
				}
				return false;
			}

			private void StopChildScrolls(UIElement e)
			{
				// Only direct children of a panel are visited. Roller panels and scroll views are
				// stopped through their own StopScroll.
				if(e is UIPanel)
				{
					UIPanel p = (UIPanel)e;
					if(p.HasChildren)
					{
						for(int i = 0; i < p.Children.Count && !TouchScrollHelper.NoActiveScrollers; i++)
						{
							UIElement el = p.Children[i];
							if(el is UIRollerPanel)
								((UIRollerPanel)el).StopScroll();
							else if(el is UIScrollView)
								((UIScrollView)el).StopScroll();
						}
					}
				}
			}

			private UIElement OptimizeScrollRect(UIElement element, ref Rectangle scrollRect)
			{
				// Returns the last ancestor scroll view whose scrollers shrank scrollRect, or the
				// element itself when none did.
				for(UIElement e = element.Parent; e != null; e = e.Parent)
				{
					if(e is UIScrollView && RecalculateScrollRect((UIScrollView)e, ref scrollRect))
						element = e;
				}
				return element;
			}

			private bool RecalculateScrollRect(UIScrollView ctrl, ref Rectangle scrollRect)
			{
				// Removes the strips of the ancestor's scrollers from its border-inset area: a
				// scroller in the far half cuts from the end, otherwise from the start. Width 200
				// with a vertical scroller at X 190 gives 200-190 < 100, so the width becomes 190.
				// The result meets the content rectangle in container coordinates and clips
				// scrollRect, returning true if it shrank.
				bool bHasH = ctrl.HasHorizontalScroller;
				bool bHasV = ctrl.HasVerticalScroller;
				if(bHasH || bHasV)
				{
					Rectangle r = ctrl.Bounds;
					Size size = r.Size;
					int bo = ctrl.BorderOffset;
					Rectangle ctrlClip = ctrl.ContentRectangle;
					Rectangle outer = new Rectangle(bo, bo, size.Width - 2 * bo, size.Height - 2 * bo);
					if(bHasV)
					{				
						Rectangle vs = ctrl.VerticalScroller.Bounds;
						int m = outer.Width;
						if(m - vs.X < m / 2)
							outer.Width = vs.X;
						else
						{
							outer.X += vs.Right;
							outer.Width -= vs.Right;
						}
					}
					if(bHasH)
					{
						Rectangle hs = ctrl.HorizontalScroller.Bounds;
						int m = outer.Height;
						if(m - hs.Y < m / 2)
							outer.Height = hs.Y;
						else
						{
							outer.Y += hs.Bottom;
							outer.Height -= hs.Bottom;
						}
					}
					ctrlClip.Intersect(outer);
					
					Rectangle tmp = scrollRect;

					Point cp = ctrl.ElementToContainer().Location;
					ctrlClip.Offset(cp.X, cp.Y);
					scrollRect.Intersect(ctrlClip);
					if(scrollRect != tmp)
						return true;
				}
				return false;
			}

			private UIElement FindDrawElement(UIElement element)
			{
				// Walks up from the view to an element that can repaint the area alone: an opaque
				// back color, or a tiled image on the view itself without padding. Gradients and
				// other images turn pixel shifting off and stop the walk. Scroll view ancestors
				// that clip r also turn it off.
				Rectangle r = m_elementClip;
				for(; element != null; element = element.Parent )
				{
					UIBrushBase bd = element.ActualDrawObjects;
					if(bd != null)
					{
						if(UIBrushBase.IsGradientBrush(bd))
						{
							m_bUseScrollDC = false;
							break;
						}
						else if(bd.GetImage() != null)
						{
							if(bd.m_imageBrush.m_imageLyout ==  ImageLayout.Tile)
							{
								if(element.Padding == Thickness.Empty && m_element == element)
								{
									break;
								}
								else
								{
									m_bUseScrollDC = false;
									break;
								}
							}
							else
							{
								m_bUseScrollDC = false;
								break;
							}
						}
						else if(element.ActualDrawObjects.BackColor.A == 255)
						{
							break;
						}
					}
					if(element.Parent == null)
					{
						m_fillColor = m_element.ElementContainer.ParentBackColor;
						break;
					}
					else if(m_bUseScrollDC && element is UIScrollView && RecalculateScrollRect((UIScrollView)element, ref r))
					{
						m_bUseScrollDC = false;
					}
				}
				return element;
			}

			public void Close()
			{
				// Only the rounded clip region is released. The back buffer comes from
				// VirtualBackBufferManager and is not disposed here.
				if(this.m_roundedClipRegion != null)
				{
					m_roundedClipRegion.Dispose();
					m_roundedClipRegion = null;
				}
			}

			internal void UpdateBackBuffer()
			{
				// Refreshes the buffer for the whole element rectangle. Without a buffer it
				// invalidates that rectangle and updates the container at once.
				UIElementControl ctrl = m_element.ElementContainer;
				if (m_backBuffer != null)
				{
					Rectangle r = m_elementRectInContainer;
					ctrl.UpdateBackBuffer(m_backBuffer, ref r, null);
				}
				else
				{
					ctrl.Invalidate(m_elementRectInContainer);
					ctrl.Update();
				}
			}
		}
		#endregion
	}
}
