/*
 * A scroll indicator element that draws one thumb over its content area and lets the user drag it
 * to change Value. The thumb is a template button kept in slot 0 of a three-slot template list;
 * the Thumb property creates it on first use through CreateButton and OnCreateButton, which also
 * subscribe to its invalidation. MeasureTracker computes the thumb rectangle from Minimum,
 * Maximum, Value and the content size, and the result is cached in m_trackerRect until the thumb
 * size limits change. A mouse press installs a ThumbMouseHandler that turns drag offsets into new
 * Value settings, while scaling and resizing set m_bLockUpdate so template invalidations in those
 * passes cause no repaints.
 */
using System.Drawing;
using System.Xml.Serialization;
using System.Windows.Forms;
using System.ComponentModel;

namespace Renvaren.UIElements
{
	public class UIScrollIndicator : UIBaseScroller
	{
		#region Private Members

		#region Internal Members
		/// <summary>
		/// Values double as indices into m_templates; OnCreateButton here builds only Thumb, so
		/// slots 1 and 2 stay null unless an override returns buttons.
		/// </summary>
		internal enum ButtonType
		{
			Thumb = 0, 
			UpButton = 1, 
			DownButton = 2
		};
		/// <summary>
		/// While true, OnTemplateInvalidated ignores template invalidations; ScaleElement and
		/// OnResize save and restore the prior value, so an outer lock survives a nested one.
		/// </summary>
		internal bool m_bLockUpdate = false;

		private Internals.DrawObjects m_trackerDrawObj = new Internals.DrawObjects();
		internal TemplateList m_templates = new TemplateList(3);
		#endregion
		#endregion

		#region Inherited
		/// <summary>
		/// Initializes a new instance of the <see cref="UIScrollIndicator"/> class with horizontal orientation.
		/// </summary>
        public UIScrollIndicator() : this(Orientation.Horizontal)
		{
		}

		/// <summary>
		/// Initializes a new instance of the <see cref="UIScrollIndicator"/> class with a specified orientation.
		/// </summary>
		/// <param name="bOrientation">Specifies the scrolling orientation.</param>
		public UIScrollIndicator(Orientation bOrientation) : base(bOrientation)
		{
			m_minTrackSize = 20;
            SetFlags(ElementInternalFlags.ClipRoundedBounds, ElementInternalFlags.TransparentMouse | ElementInternalFlags.ClipRoundedBounds);
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing)
			{
				// Each template's Invalidated handler is removed so templates stop calling back
				// into this element; null slots are skipped, and nothing is done once the list is
				// already disposed.
				if (!m_templates.IsDisposed)
				{
					for (int i = 0; i < m_templates.List.Count; i++)
					{
						if (m_templates[i] != null)
						{
							m_templates[i].Invalidated -= new UIInvalidateEventHandler(OnTemplateInvalidated);
						}
					}
				}

				if (m_trackerDrawObj != null)
				{
					m_trackerDrawObj.Empty();
					m_trackerDrawObj = null;
				}
			}
			base.Dispose (disposing);
		}

		protected override void ScaleElement(SizeF factor, BoundsSpecified specified)
		{
			bool oldValue = m_bLockUpdate;
			// Scaling changes every template, and without the lock each change would invalidate
			// this element separately.
			m_bLockUpdate = true;
			m_templates.Scale(factor);
			m_bLockUpdate = oldValue;
			base.ScaleElement(factor, specified);
		}



		#region Events

		protected internal override Size DefaultSize { 
			get
			{
                return new Size(200, 11);
			}
		}

		internal override TemplateList Templates
		{
			get { return m_templates; }
		}
		#endregion
		#endregion

		#region Properties
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
		public UIScrollThumb Thumb
		{
			get
			{
				// MeasureTracker and OnPaint read Thumb, so the first of them creates the thumb.
				if (m_templates[0] == null)
				{ //autocreate
					CreateButton(UIScrollIndicator.ButtonType.Thumb);
				}
				return (UIScrollThumb)m_templates[0];
			}
		}
		#endregion

		#region Behaviour

		internal void CreateButton(UIScrollIndicator.ButtonType type)
		{
			UIButton t = OnCreateButton(type);
			// A null result is stored as well, and Thumb then returns null.
			m_templates[(int)type] = t;

			//common properties
			if (t != null)
			{
				// Templates are not focusable and are registered to this element; setting
				// LayoutUpdated makes the layout account for the new button.
				t.IsFocusable = false;
				t.RegisterAsTemplate(this);
				t.ScaleIfNotScaled();
				SetFlags(ElementInternalFlags.LayoutUpdated);
				t.Invalidated += new UIInvalidateEventHandler(OnTemplateInvalidated);
			}
		}

		public void OnTemplateInvalidated(object sender, UIInvalidateEventArgs e)
		{
			if (m_bLockUpdate == false && sender is UIButton)
			{
				// The thumb's place comes from Value, so a thumb change repaints all content,
				// while other buttons invalidate only their own bounds.
				if (sender == m_templates[0])
				{	//thumb
					InvalidateContent();
					return;
				}

				Rectangle bounds = ((UIButton)sender).Bounds;
				Invalidate(bounds);
			}
		}
		
		internal virtual UIButton OnCreateButton(UIScrollIndicator.ButtonType type)
		{
			switch (type)
			{
				case UIScrollIndicator.ButtonType.Thumb:
					return new UIScrollThumb(ScrollBarThumbGripStyle.None);
			}
			return null;			
		}
		/// <summary>
		/// Gets or sets the minimal size of the UIScrollIndicator element.
		/// </summary>
		[XmlAttribute]
		public int MinimalThumbSize
		{
			get{ return m_minTrackSize;}
			set
			{
				// Sizes below 1 are raised to 1, so 0 or -5 become 1.
				if (value < 1)
				{
					value = 1;
				}
				if (m_minTrackSize != value)
				{
					m_minTrackSize = value;
					// Clearing the cache makes the next mouse hit test or press call
					// MeasureTracker again.
					m_trackerRect = Rectangle.Empty;
					InvalidateContent();
				}
			}
		}
		
		protected bool ShouldSerializeMinimalThumbSize()
		{
			// Serialized only when it differs from Constants.DPIScaleX(20).
			return (m_minTrackSize != Constants.DPIScaleX(20));
		}
		/// <summary>
		/// Gets or sets the maximal size of the UIScrollIndicator element.
		/// </summary>
		[XmlAttribute]
		[DefaultValue(0)]
		public int MaximalThumbSize
		{
			get{ return m_maxTrackSize;}
			set
			{
				// Not clamped; MeasureTracker applies it only when it is at least
				// MinimalThumbSize, so the default 0 sets no upper limit.
				if (m_maxTrackSize != value)
				{
					m_maxTrackSize = value;
					m_trackerRect = Rectangle.Empty; 
					InvalidateContent();
				}

			}
		}

		protected override void OnResize(Size newCtrlSize)
		{
			bool update = m_bLockUpdate;
			m_bLockUpdate = true;
			UpdateLayout();
			m_bLockUpdate = update;
			base.OnResize(newCtrlSize);
		}

		protected internal override void OnLayoutUpdated()
		{
			base.OnLayoutUpdated ();
			UIButton button;
			// Clears the thumb's cached layout so it is rebuilt after this element's layout
			// changes.
			if ((button = (UIButton)m_templates[0]) != null) 
				button.m_layout = ElementLayout.Empty; 
		}
		#endregion

		protected override Rectangle MeasureTracker()
		{

			Rectangle rect = ContentRectangle;			
			// This fixed floor is separate from m_minTrackSize and applies to short tracks and to
			// a thumb shrunk by overscroll.
			int minTrackSize = 8;
			int range = Maximum-Minimum;
			int currentValue = Value-Minimum;
			int all_x = rect.Width;
			int all_y = rect.Height;

			// An empty or inverted range makes the thumb fill the whole content area.
			if (range <= 0)
			{ 
				return new Rectangle(0, 0, all_x, all_y);
			}

			// For example, radius 2 gives a floor of 6.
			if (Thumb.RoundedCornerRadius > 0)
				minTrackSize = 2 * Thumb.RoundedCornerRadius + 2;	//if the thumb is circular, we need at least at px in width

			int all;
			if (Orientation == Orientation.Horizontal)
				all = all_x;
			else
				all = all_y;

			//navigation too short to measure
			if (all <= minTrackSize)
			{ 
				return new Rectangle(0, 0, all_x, all_y);
			}

			// Each value unit takes one pixel of travel: content 200 with range 150 gives 50;
			// range 190 gives 10, which is then raised to m_minTrackSize (20 by default).
			int sizeOfTrack = all-range;

			if (sizeOfTrack < m_minTrackSize)
				sizeOfTrack = m_minTrackSize;

			if (sizeOfTrack > m_maxTrackSize && m_maxTrackSize >= m_minTrackSize)
				sizeOfTrack = m_maxTrackSize;

			int pos;
			// Value below Minimum pins the thumb at 0 and shrinks it: size 50, length 200 and
			// currentValue -40 give 50*160/200 = 40.
			if (currentValue < 0)
			{
				pos = 0;
				if ((sizeOfTrack = (sizeOfTrack * (all +currentValue))/all) < minTrackSize)
				{
					sizeOfTrack = minTrackSize;

				}
			}
			else if(currentValue > range)
			{
				// Past Maximum the thumb shrinks the same way by the excess and is pinned to the
				// far end.
				if ((sizeOfTrack = (sizeOfTrack * (all - (currentValue - range)))/all) < minTrackSize)
				{
					sizeOfTrack = minTrackSize;
				}
				pos = all-sizeOfTrack;
			}
			else
			{
				// The product is taken in long so large ranges cannot overflow int: value 75, free
				// travel 150 and range 150 give pos 75.
				long mulRes = (long)currentValue * (long)(all-sizeOfTrack);
				long divRes = mulRes / range;
				pos = (int)divRes;
			}
			// The rectangle is relative to ContentRectangle and spans its full width or height
			// across the scroll axis.
			if (Orientation != Orientation.Horizontal)
				return new Rectangle(0,pos,all_x, sizeOfTrack);
			else
				return new Rectangle(pos,0,sizeOfTrack, all_y);
		}

		/// <summary>
		/// Handles the Paint message of the <see cref="UIScrollIndicator"/> control.
		/// </summary>
		/// <param name="e">An <see cref="PaintEventArgs"/> that contains the event data.</param>
		protected override void OnPaint(UIPaintEventArgs e, Rectangle clipRect)
		{
			UIScrollThumb thumb;
			UIButton button = thumb = Thumb;
			
			if (thumb != null)
			{
				// The thumb shows its pressed state while a mouse handler, set up by OnMouseDown,
				// is active.
				button.Check = m_mouseHandler != null;
				
				if (m_trackerRect.Width > 0 && m_trackerRect.Height > 0)
					DrawFixedTemplate(e, button, m_trackerRect, clipRect.Location);
			}
		}

		/// <summary>
		/// Hit test: true only when the pointer, moved into content coordinates by subtracting the
		/// element location and content offset, lies within the thumb along the scroll axis, edges
		/// included.
		/// </summary>
		internal override bool DoMouseHandle(UIMouseEventArgs e)
		{
			Point p = e.Location;
			Point p0 = this.Location;
			Point p1 = this.ContentRectangle.Location;
			Size size = m_trackerRect.Size;

			if (size.IsEmpty)
				m_trackerRect = MeasureTracker();

			if (Orientation == Orientation.Horizontal)
			{
				int vp = p.X - p0.X - p1.X;
				return m_trackerRect.Left <= vp && m_trackerRect.Right >= vp;
			}
			else
			{
				int vp = p.Y - p0.Y - p1.Y;
				return m_trackerRect.Top <= vp && m_trackerRect.Bottom >= vp;
			}
		}


		protected override void OnMouseDown(UIMouseEventArgs e)
		{
			if (m_mouseHandler != null)
			{
				base.OnMouseDown(e);
				return;
			}
			if (!Enabled)
				return;
			if (m_trackerRect.Size.IsEmpty)
				m_trackerRect = MeasureTracker();

			// The handler keeps the thumb rectangle as it was at the press.
			m_mouseHandler = new ThumbMouseHandler(this, m_trackerRect);

			base.OnMouseDown (e);
		}



		internal override void SetDefaultAppearance(UIElementAppearance p, Themes.UIStyle style)
		{
            // Padding of 3 on each side shrinks ContentRectangle and with it the thumb's track.
            Padding = new Thickness(3);
			//internal class names are not localization sensitive
			Themes.UIStyle styleTracker;
			if ((styleTracker = style.AddElementStyle("Thumb")) != null)
			{
				p = styleTracker.UIBaseAppearance;
				styleTracker.m_roundedCornerRadius = 2;

				// Sets the Thumb style's normal and pressed appearances, and both keep their
				// border width unscaled.
				p.Set(Color.FromArgb(0x40000000), Color.FromArgb(0,0,0), Color.Transparent, 1);
				UIAppearance.Set(ref p.Pressed, Color.White, Color.FromArgb(0,0,0), Color.Transparent, 1);
				p.Brush.DisableBorderScale = p.Pressed.m_brush.DisableBorderScale = true;
			}
		}

		#region Mouse Handling Logic
		internal class ThumbMouseHandler: UIBaseScroller.IMouseHandler
		{
			protected UIButton m_tracker;
			protected int downPosition;

			public ThumbMouseHandler(UIScrollIndicator ctrl, Rectangle trackerSize): base(ctrl, trackerSize.Size)
			{
				m_tracker = ((UIScrollIndicator)m_scroller).Thumb;
				// The thumb's starting edge along the scroll axis, the base for every later drag.
				downPosition = (m_scroller.Orientation == Orientation.Vertical) ? trackerSize.Y : trackerSize.X;
			}

			public override void ProcessMouseDown(UIMouseEventArgs e)
			{
				m_tracker.Check = true;
				m_scroller.InvalidateContent();
			}

			public override void ProcessMouseUp(UIMouseEventArgs e)
			{
				m_tracker.Check = false;
				m_scroller.InvalidateContent();
			}

			public override void ProcessMouseMove(UIMouseEventArgs e)
			{
				int position;
				if (m_scroller.Orientation == Orientation.Vertical)
					position = e.Location.Y - e.MouseDownLocation.Y;
				else
					position = e.Location.X - e.MouseDownLocation.X;
				// The drag offset from the press point is added to the thumb's starting edge, so a
				// thumb starting at 40 and dragged 15 pixels maps position 55 to a Value through
				// CalculatePosition.
				m_scroller.Value = CalculatePosition(downPosition + position);
			}
		}
		#endregion
	}
}
