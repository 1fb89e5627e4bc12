/*
 * A scroll bar element that lays out two arrow buttons beside a track, paints the buttons and
 * optional track highlights, and turns mouse presses into changes of Value. Property setters store
 * a value and then request layout or a repaint. OnLayoutUpdated places the up and down buttons by
 * ArrowButtonsLayout and orientation, and ContentRectangle removes the same button space, so the
 * track sits between or beside the buttons. OnMouseDown hit-tests the down button, then the up
 * button, then the thumb and track, and stores one of three handlers in m_mouseHandler.
 * MouseHandler auto-repeats on a WinForms timer, and OnPaint reads that handler to pick which
 * track highlight to draw.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using System.Drawing;
using System.Xml.Serialization;
using Renvaren.UIElements.Themes;


namespace Renvaren.UIElements
{
	/// <summary>
	/// A control that enables scrolling of one or two-dimensional content that is too large to be fully displayed.
	/// </summary>
	public class UIScrollBar : UIScrollIndicator
	{
        /// <summary>
        /// Has no initializer. OnMouseDown reads it on each track press to choose between paging
        /// with MouseHandler and jumping with JumpMouseHandler.
        /// </summary>
        private ScrollBarTrackClickBehavior m_ScrollBarTrackClickBehavior;
        /// <summary>
        /// OnLayoutUpdated and ContentRectangle both branch on this value. A new layout case has to
        /// be added to both, or the buttons and the track will overlap or leave a gap.
        /// </summary>
        private ScrollBarArrowButtonsLayout m_ScrollBarArrowButtonsLayout = ScrollBarArrowButtonsLayout.Edges;
		/// <summary>
		/// The signed amount for a track press: minus this value before the thumb, plus it after
		/// the thumb.
		/// </summary>
		private int m_largeChange = 10;
        private int m_smallChange = 1;
        /// <summary>
        /// The thickness of each arrow button along the scroll axis, in pixels. It is used to place
        /// the buttons and to shrink ContentRectangle, and it is rescaled by ScaleElement.
        /// </summary>
        private int m_buttonSize = 18;
        private Thickness m_buttonPadding = Thickness.Empty;
        /// <summary>
        /// The interval in milliseconds between auto-repeat ticks after the first tick. The first
        /// tick always waits 300 ms, as set in MouseHandler.ProcessMouseDown.
        /// </summary>
        private int m_repeatDelay = 20;
        /// <summary>
        /// In Always mode both highlight regions are painted on every paint. In any other mode
        /// OnPaint paints only the side being page-scrolled by a MouseHandler.
        /// </summary>
        private HighlightTrackMode m_highLowHighlightMode = HighlightTrackMode.OnMouseEvent;
        /// <summary>
        /// Created only when the HighTrackHighlight getter first runs. Until then it is null, which
        /// is why OnPaint tests it with UIBrushBase.IsNull.
        /// </summary>
        private UIRoundedBrush m_HighTrackHighlight;
        private UIRoundedBrush m_LowTrackHighlight;

        /// <summary>
		/// Constructs UIScrollBar with Horizontal orientation.
		/// </summary>
		public UIScrollBar() : this(System.Windows.Forms.Orientation.Horizontal)
        { }

		/// <summary>
		/// Constructs UIScrollBar object with given orientation.
		/// </summary>
        public UIScrollBar(System.Windows.Forms.Orientation bOrientation)
            : base(bOrientation)
        {
            // Sets the inherited minimum track size to 20 before any layout runs.
            m_minTrackSize = 20;
            ResetFlags(ElementInternalFlags.TransparentMouse);
        }


        /// <summary>
        /// Not for public use. Internal framework use only.
        /// </summary>
		protected override void ScaleElement(SizeF factor, BoundsSpecified specified)
		{
			// The button size follows only the horizontal factor, in both orientations. The int
			// cast truncates, so 18 at a factor of 1.25 gives 22.5, which becomes 22.
			m_buttonSize = (int)(m_buttonSize * factor.Width);
			m_buttonPadding.Scale(factor.Width, factor.Height);
			base.ScaleElement (factor, specified);
		}

        /// <summary>
        /// Not for public use. Internal framework use only.
        /// </summary>
        protected internal override Size DefaultSize
        {
            // The same 200 by 20 is returned for both orientations.
            get { return new Size(200, 20); }
        }

        /// <summary>
        /// Gets or sets specification for a bounding rectangle or reservation of area for the two arrow buttons. The default value is <see cref="Renvaren.UIElements.ScrollBarArrowButtonsLayout.Edges"/>.
        /// </summary>
        [XmlAttribute, DefaultValue(ScrollBarArrowButtonsLayout.Edges)]
        public ScrollBarArrowButtonsLayout ArrowButtonsLayout
        {
            get { return m_ScrollBarArrowButtonsLayout; }
            set
            {
                if (m_ScrollBarArrowButtonsLayout != value)
                {
                    m_ScrollBarArrowButtonsLayout = value;
                    // The bounds are flagged for recalculation before layout is requested, because
                    // the button space that ContentRectangle subtracts depends on this layout.
                    SetFlags(ElementInternalFlags.RecalculateBounds);
                    UpdateLayout();
                }
            }
        }


        /// <summary>
        /// Gets or sets the behavior of clicking on the scroll bar track. The default value is <see cref="Renvaren.UIElements.ScrollBarTrackClickBehavior.Scroll"/>.
        /// </summary>
        [XmlAttribute, DefaultValue(ScrollBarTrackClickBehavior.Scroll)]
        public ScrollBarTrackClickBehavior TrackClickBehavior
        {
            get { return m_ScrollBarTrackClickBehavior; }
            set
            {
                if (m_ScrollBarTrackClickBehavior != value)
                {
                    // The value is only stored. It takes effect at the next OnMouseDown on the
                    // track, so no layout or repaint is needed.
                    m_ScrollBarTrackClickBehavior = value;
                }
            }
        }

        /// <summary>
        /// Gets or sets the value to be added to or subtracted from the scroll value when the track is clicked.
        /// </summary>
        [XmlAttribute, DefaultValue(10)]
        public int LargeChange
        {
            get { return m_largeChange; }
            set
            {
                // Zero and negative values are ignored and the previous amount is kept. An equal
                // value raises no change notification.
                if (m_largeChange != value && value > 0)
                {
                    m_largeChange = value;
                    this.OnScrollPropertyChanged(ScrollerPropery.LargeChange);
                }
            }
        }

        /// <summary>
        /// Gets or sets the value to be added to or subtracted from the scroll value for a small step.
        /// </summary>
        [XmlAttribute, DefaultValue(1)]
        public int SmallChange
        {
            get { return m_smallChange; }
            set
            {
                // Same rule as LargeChange: only positive, different values are stored and
                // announced.
                if (m_smallChange != value && value > 0)
                {
                    m_smallChange = value;
                    this.OnScrollPropertyChanged(ScrollerPropery.SmallChange);
                }
            }
        }

        /// <summary>
        /// Gets or sets the size of the buttons.
        /// </summary>
        [XmlAttribute, DefaultValueAttribute(18)]
        public int ButtonSize
        {
            get { return m_buttonSize; }
            set
            {
                if (m_buttonSize != value)
                {
                    // Layout is requested because button placement in OnLayoutUpdated and the
                    // track area in ContentRectangle both depend on this size.
                    m_buttonSize = value;
                    this.UpdateLayout();
                }
            }
        }

        protected bool ShouldSerializeButtonSize()
        {
            // Compares against the DPI-scaled 18 from Constants.DPIScaleX rather than the literal
            // in the DefaultValue attribute.
            return m_buttonSize != Constants.DPIScaleX(18);
        }

        /// <summary>
        /// Gets or sets the padding of the buttons.
        /// </summary>
        [XmlAttribute]
        public Thickness ButtonPadding
        {
            get { return m_buttonPadding; }
            set
            {
                if (m_buttonPadding != value)
                {
                    m_buttonPadding = value;
                    this.UpdateLayout();
                }
            }
        }

        protected bool ShouldSerializeButtonPadding()
        {
            // The property has no DefaultValue attribute, so this method alone decides
            // serialization: only non-empty padding is written.
            return m_buttonPadding != Thickness.Empty;
        }

        /// <summary>
        /// Gets or sets the time (in milliseconds) that the button must be pushed before auto-repeat begins.
        /// </summary>
        [XmlAttribute, DefaultValue(20)]
        public int RepeatDelay
        {
            get { return m_repeatDelay; }
            set
            {
                if (m_repeatDelay != value)
                {
                    // MouseHandler switches its timer to this value once, on the first tick that
                    // scrolls. A gesture that is already repeating keeps the interval it read
                    // then.
                    m_repeatDelay = value;
                }
            }
        }

        /// <summary>
        /// Gets the up button object.
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        public UISpinButton UpButton
        {
            get
            {
                // The button is created on first access through CreateButton and read back from
                // m_templates by its ButtonType index. The cast holds because OnCreateButton
                // returns a UISpinButton for every type except Thumb.
                if(m_templates[(int)ButtonType.UpButton] == null)
                    CreateButton(ButtonType.UpButton);

                return (UISpinButton)m_templates[(int)ButtonType.UpButton];
            }
        }

        /// <summary>
        /// Gets the down button object.
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        public UISpinButton DownButton
        {
            get
            {
                // Same lazy creation as UpButton, in the DownButton slot.
                if (m_templates[(int)ButtonType.DownButton] == null)
                    CreateButton(ButtonType.DownButton);

                return (UISpinButton)m_templates[(int)ButtonType.DownButton];
            }
        }


        /// <summary>
        /// Gets or sets mode when high/low track highlight will be drawn. The default value is <see cref="Renvaren.UIElements.HighlightTrackMode.OnMouseEvent"/>.
        /// </summary>
        [XmlAttribute, DefaultValue(HighlightTrackMode.OnMouseEvent)]
        public HighlightTrackMode HighLowTrackHighlightMode
        {
            get
            {
                return m_highLowHighlightMode;
            }
            set
            {
                if (m_highLowHighlightMode != value)
                {
                    m_highLowHighlightMode = value;
                    // Only a repaint is requested, because this mode affects OnPaint and not
                    // layout.
                    this.Invalidate();
                }
            }
        }


        /// <summary>
        /// Gets the high track highlight brush.
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        public UIRoundedBrush HighTrackHighlight
        {
            get
            {
                // Creating the brush on read lets callers edit it in place.
                // ShouldSerializeHighTrackHighlight still skips it while it is empty.
                if (m_HighTrackHighlight == null)
                    m_HighTrackHighlight = new UIRoundedBrush();
                return m_HighTrackHighlight;
            }
        }

        protected bool ShouldSerializeHighTrackHighlight()
        {
            return m_HighTrackHighlight != null && !m_HighTrackHighlight.IsEmpty;
        }

        /// <summary>
        /// Gets the low track highlight brush.
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        public UIRoundedBrush LowTrackHighlight
        {
            get
            {
                // Lazily created like the high brush. OnPaint uses it for the region after the
                // tracker.
                if (m_LowTrackHighlight == null)
                    m_LowTrackHighlight = new UIRoundedBrush();
                return m_LowTrackHighlight;
            }
        }

        protected bool ShouldSerializeLowTrackHighlight()
        {
            return m_LowTrackHighlight != null && !m_LowTrackHighlight.IsEmpty;
        }


        /// <summary>
        /// Gets or sets the foreground color of the up and down buttons.
        /// </summary>
        [XmlAttribute]
        public Color ArrowsColor
        {
            // The arrow color is stored as the scroll bar's own ForeColor. Setting it also sets
            // both buttons' ForeColor to Transparent, and reading UpButton and DownButton here
            // creates those buttons if they do not exist yet.
            get { return this.ForeColor; }
            set
            {
                this.ForeColor = value;
                UpButton.ForeColor = Color.Transparent;
                DownButton.ForeColor = Color.Transparent;
            }
        }

        protected bool ShouldSerializeArrowsColor()
        {
            // Mirrors ForeColor serialization, because the value is held in ForeColor.
            return this.ShouldSerializeForeColor();
        }


		internal override UIButton OnCreateButton(ButtonType type)
		{
            // Only the Thumb type gets a UIScrollThumb with a line grip. Each other type becomes a
            // UISpinButton, which the casts in UpButton and DownButton rely on.
            if (type == ButtonType.Thumb)
                return new UIScrollThumb(ScrollBarThumbGripStyle.Lines);

            return new UISpinButton();
		}

        /// <summary>
        /// Not for public use. Internal framework use only.
        /// </summary>
		protected internal override void OnLayoutUpdated()
		{
			// The base layout runs first, and then both arrow buttons are positioned and given
			// their arrow adornments.
			base.OnLayoutUpdated ();

            // None hides the up button. Edges and Beginning put it at the top or left edge. End
            // puts it one button size in from the bottom or right edge, directly before the down
            // button. When horizontal, the up button shows a left arrow.
            UIButton btn = UpButton;
			if (btn != null)
			{
				if(m_ScrollBarArrowButtonsLayout == ScrollBarArrowButtonsLayout.None)
					btn.Visible = false;
				else
				{
					btn.Visible = true;
					if(Orientation == Orientation.Vertical)
					{
						if(m_ScrollBarArrowButtonsLayout == ScrollBarArrowButtonsLayout.Edges || m_ScrollBarArrowButtonsLayout == ScrollBarArrowButtonsLayout.Beginning)
							btn.m_layout = new ElementLayout (HAlignment.Stretch, VAlignment.Top, m_buttonPadding.Left, m_buttonPadding.Top, m_buttonPadding.Right, 0, 0, m_buttonSize);
						else if(m_ScrollBarArrowButtonsLayout == ScrollBarArrowButtonsLayout.End)
							btn.m_layout = new ElementLayout (HAlignment.Stretch, VAlignment.Bottom, m_buttonPadding.Left, 0, m_buttonPadding.Right, m_buttonPadding.Bottom + m_buttonSize, 0, m_buttonSize);
						btn.AdornmentType = AdornmentType.UpArrow;
					}
					else
					{
						if(m_ScrollBarArrowButtonsLayout == ScrollBarArrowButtonsLayout.Edges || m_ScrollBarArrowButtonsLayout == ScrollBarArrowButtonsLayout.Beginning)
							btn.m_layout = new ElementLayout (HAlignment.Left, VAlignment.Stretch, m_buttonPadding.Left, m_buttonPadding.Top, 0, m_buttonPadding.Bottom, m_buttonSize, 0);
						else if(m_ScrollBarArrowButtonsLayout == ScrollBarArrowButtonsLayout.End)
							btn.m_layout = new ElementLayout (HAlignment.Right, VAlignment.Stretch, 0, m_buttonPadding.Top, m_buttonPadding.Right + m_buttonSize, m_buttonPadding.Bottom, m_buttonSize, 0);
						btn.AdornmentType = AdornmentType.LeftArrow;
					}
					btn.DefaultAdornmentType = btn.AdornmentType;
				}
			}

			// The down button mirrors the up button. Edges and End put it at the bottom or right
			// edge. Beginning puts it one button size past the top or left padding, right after
			// the up button. When horizontal, it shows a right arrow.
			if((btn = DownButton) != null)
			{
				if(m_ScrollBarArrowButtonsLayout == ScrollBarArrowButtonsLayout.None)
					btn.Visible = false;
				else
				{
					btn.Visible = true;
					if(Orientation == Orientation.Vertical)
					{
						if(m_ScrollBarArrowButtonsLayout == ScrollBarArrowButtonsLayout.Edges || m_ScrollBarArrowButtonsLayout == ScrollBarArrowButtonsLayout.End)
							btn.m_layout = new ElementLayout (HAlignment.Stretch, VAlignment.Bottom, m_buttonPadding, new Size(0, m_buttonSize));
						else if(m_ScrollBarArrowButtonsLayout == ScrollBarArrowButtonsLayout.Beginning)
							btn.m_layout = new ElementLayout (HAlignment.Stretch, VAlignment.Top, m_buttonPadding.Left, m_buttonPadding.Top + m_buttonSize, m_buttonPadding.Right, 0, 0, m_buttonSize);
						btn.AdornmentType = AdornmentType.DownArrow;
					}
					else
					{
						if(m_ScrollBarArrowButtonsLayout == ScrollBarArrowButtonsLayout.Edges || m_ScrollBarArrowButtonsLayout == ScrollBarArrowButtonsLayout.End)
							btn.m_layout = new ElementLayout (HAlignment.Right, VAlignment.Stretch, m_buttonPadding, new Size(m_buttonSize, 0));
						else if(m_ScrollBarArrowButtonsLayout == ScrollBarArrowButtonsLayout.Beginning)
							btn.m_layout = new ElementLayout (HAlignment.Left, VAlignment.Stretch, m_buttonPadding.Left + m_buttonSize, m_buttonPadding.Top, 0, m_buttonPadding.Bottom, m_buttonSize, 0);
						btn.AdornmentType = AdornmentType.RightArrow;
					}
					btn.DefaultAdornmentType = btn.AdornmentType;
				}
			}
		}

		/// <summary>
		/// The track area in element-local coordinates: the full size, inset by BorderOffset and
		/// Padding on each side, minus the button space for the current layout. For example,
		/// vertical Edges with Size 20x200, BorderOffset 1, Padding 2, button size 18 and empty
		/// button padding gives top 3+18=21 and height 200-36-(2+4)=158, so the result is
		/// (3,21,14,158).
		/// </summary>
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public override Rectangle ContentRectangle
		{
			get
			{
				Size size = Size;
				int offset = BorderOffset;
				int left = offset + Padding.Left;
				int top = offset + Padding.Top;
			
				if(m_ScrollBarArrowButtonsLayout != ScrollBarArrowButtonsLayout.None)
				{
					if (Orientation == System.Windows.Forms.Orientation.Vertical)
					{
						// Beginning shifts the track past both buttons and the top button padding.
						// End only shortens the track. Edges shifts past one button and shortens
						// by both buttons and the vertical button padding.
						if(m_ScrollBarArrowButtonsLayout == ScrollBarArrowButtonsLayout.Beginning)
						{
							int diff = m_buttonPadding.Top + (m_buttonSize + m_buttonSize);
							top += diff;
							size.Height -= diff;
						}
						else if(m_ScrollBarArrowButtonsLayout == ScrollBarArrowButtonsLayout.End)
						{
							size.Height -= m_buttonPadding.Bottom + (m_buttonSize + m_buttonSize);						
						}
						else
						{
							top += m_buttonPadding.Top + m_buttonSize;
							size.Height -= m_buttonSize + m_buttonSize + m_buttonPadding.Vertical;
						}
					}
					else
					{
						// The horizontal cases mirror the vertical ones, using widths and left and
						// right padding.
						if(m_ScrollBarArrowButtonsLayout == ScrollBarArrowButtonsLayout.Beginning)
						{
							int diff = m_buttonPadding.Left + (m_buttonSize + m_buttonSize);
							left += diff;
							size.Width -= diff;
						}
						else if(m_ScrollBarArrowButtonsLayout == ScrollBarArrowButtonsLayout.End)
						{
							size.Width -= m_buttonPadding.Right + (m_buttonSize + m_buttonSize);
						}
						else
						{
							left += m_buttonPadding.Left + m_buttonSize;
							size.Width -= m_buttonSize + m_buttonSize + m_buttonPadding.Horizontal;
						}
					}
				}
				// The border offset is doubled so it is removed from both sides of each dimension.
				offset *= 2;
				return new Rectangle (left, top, size.Width - (offset + Padding.Horizontal), size.Height - (offset + Padding.Vertical));
            }
		}

        /// <summary>
        /// Decides which arrow buttons need painting. An invisible button gives null. A visible
        /// button has its bounds laid out inside parentArea, shifted by the element's location, and
        /// tested against the current clip. As a side effect, SetBounds leaves each visible
        /// button's Bounds current before DrawTemplate uses it.
        /// </summary>
        private void IsInvalidated(UIPaintEventArgs e, out UIButton upBtn, out UIButton downBtn, Rectangle parentArea)
		{
			Point p = m_Bounds.Location;

			upBtn = UpButton as UIButton;
			if (upBtn != null && !upBtn.ElementIsVisible)
				upBtn = null;
			downBtn = DownButton as UIButton;
			if (downBtn != null && !downBtn.ElementIsVisible)
				downBtn = null;
		
			Graphics g = null;
			// Only the WinCE platform path uses the device context test. Elsewhere, or when
			// OutGraphics is null, the ClipRectangle intersection below is used.
			if (UIRectangle.WinCEPlatform)
				g = e.OutGraphics;

			if (g != null)
			{
				// While the HDC is held, the Graphics object cannot be used for drawing, so
				// ReleaseHdc sits in finally to run even if a bounds call throws.
				IntPtr hdc = g.GetHdc();
				try
				{
					if (upBtn != null)
					{
						upBtn.SetBounds(parentArea);
						Rectangle r = upBtn.Bounds;
						r.Offset(p.X, p.Y);
						HDCApi.RECT rect = new HDCApi.RECT(r);
						// RectVisible returns zero when no part of the rectangle lies inside the
						// device context's clipping region.
						if (HDCApi.RectVisible(hdc, ref rect) == 0)
							upBtn = null;
					}
					if (downBtn != null)
					{
						downBtn.SetBounds(parentArea);
						Rectangle r = downBtn.Bounds;
						r.Offset(p.X, p.Y);
						HDCApi.RECT rect = new HDCApi.RECT(r);
						if (HDCApi.RectVisible(hdc, ref rect) == 0)
							downBtn = null;
					}
				}
				finally
				{
					g.ReleaseHdc(hdc);
				}
			}
			else
			{
				// A button is skipped when its offset bounds do not intersect the clip rectangle
				// at all.
				Rectangle r = e.ClipRectangle;
				if (upBtn != null)
				{
					upBtn.SetBounds(parentArea);
					Rectangle r2 = upBtn.Bounds;
					r2.Offset(p.X, p.Y);
					if (!r.IntersectsWith(r2))
						upBtn = null;
				}
				if (downBtn != null)
				{
					downBtn.SetBounds(parentArea);
					Rectangle r2 = downBtn.Bounds;
					r2.Offset(p.X, p.Y);
					if (!r.IntersectsWith(r2))
						downBtn = null;
				}
			}
		}

		/// <summary>
		/// Called when the background of the element has to be redrawn.
		/// </summary>
		protected internal override void OnPaintBackground(UIPaintEventArgs e, Point p)
		{

			#region draw background template

			int borderTh = BorderThickness;
            UIClip clip = UIClip.Empty;
            UIClip origClip = e.Clip;
            // The element's own area inset by the border thickness on every side. For example,
            // 200x20 with a border of 1 gives (1,1,198,18). Buttons are laid out inside it.
            Rectangle parentArea = new Rectangle(borderTh, borderTh, m_Bounds.Width - 2 * borderTh, m_Bounds.Height - 2 * borderTh);
            if (this.m_actualDrawObjects.HasFill)
                this.m_actualDrawObjects.FillRectangle(e, this.m_Bounds, p);

            // A temporary clip to m_Bounds is set only when there is no rounded clip and some
            // button padding is more negative than the border thickness, so a button could reach
            // past the border. For example, a border of 1 with a left padding of -2 triggers it.
            if (!m_actualDrawObjects.HasRoundClip && (m_buttonPadding.Top < -borderTh || m_buttonPadding.Left < -borderTh || m_buttonPadding.Right < -borderTh || m_buttonPadding.Bottom < -borderTh))
            {
                clip = new UIClip(e, m_Bounds);
                e.SetClip(clip);
            }

            UIButton upBtn, downBtn;
            IsInvalidated(e, out upBtn, out downBtn, parentArea); 
            
			if (upBtn != null)
                DrawTemplate(e, upBtn, parentArea, m_Bounds.Location);

			if (downBtn != null)
                DrawTemplate(e, downBtn, parentArea, m_Bounds.Location);

            // Runs only when a region exists. The original clip is restored before the region is
            // disposed, so e never holds a disposed region.
            if (clip.Region != null)
            {
                e.SetClip(origClip);
                clip.Region.Dispose();
            }
			#endregion
		}

        /// <summary>
        /// Called when the UI of the element has to be redrawn.
        /// </summary>
        protected override void OnPaint(UIPaintEventArgs e, Rectangle rect)
        {
            // A zero Right edge is taken to mean the tracker has not been measured yet. It is
            // measured here because both highlight branches below read its edges.
            if (m_trackerRect.Right == 0)
                m_trackerRect = MeasureTracker();
            // The high region runs from the start of rect to the tracker's leading edge, and the
            // low region runs from its trailing edge to the end. For example, a horizontal rect
            // (0,0,160,14) with tracker X 40 and Right 70 gives high (0,0,40,14) and low
            // (70,0,90,14).
            if (m_highLowHighlightMode == HighlightTrackMode.Always)
            {
                Rectangle r = rect;
                if (!UIBrushBase.IsNull(m_HighTrackHighlight))
                {
                    if (Orientation == System.Windows.Forms.Orientation.Horizontal)
                        r.Width = m_trackerRect.X;
                    else
                        r.Height = m_trackerRect.Y;
                    if (r.Width > 0 && r.Height > 0)
                    {
                        Rectangle cl = e.ClipRectangle;
                        // The highlight is drawn only when it lies wholly inside the clip
                        // rectangle. A partial overlap skips it for this paint.
                        if (cl.Contains(r))
                            m_HighTrackHighlight.Draw(e, r);
                    }
                }
                if (!UIBrushBase.IsNull(m_LowTrackHighlight))
                {
                    if (Orientation == System.Windows.Forms.Orientation.Horizontal)
                    {
                        r.X += m_trackerRect.Right;
                        r.Width = rect.Width - m_trackerRect.Right;
                    }
                    else
                    {
                        r.Y += m_trackerRect.Bottom;
                        r.Height = rect.Height - m_trackerRect.Bottom;
                    }
                    if (r.Width > 0 && r.Height > 0)
                    {
                        Rectangle cl = e.ClipRectangle;
                        if (cl.Contains(r))
                            m_LowTrackHighlight.Draw(e, r);
                    }
                }
            }
            else if (m_mouseHandler is MouseHandler && ((MouseHandler)m_mouseHandler).IsPageScroll)
            {
                UIRoundedBrush r = null;
                Rectangle r1 = rect;
                if (!UIBrushBase.IsNull(m_HighTrackHighlight) && ((MouseHandler)m_mouseHandler).ScrollUnits < 0)
                {
                    r = m_HighTrackHighlight;
                    if (Orientation == Orientation.Horizontal)
                        r1.Width = m_trackerRect.X;
                    else
                        r1.Height = m_trackerRect.Y;
                }


                if (!UIBrushBase.IsNull(m_LowTrackHighlight) && ((MouseHandler)m_mouseHandler).ScrollUnits > 0)
                {
                    r = m_LowTrackHighlight;
                    if (Orientation == Orientation.Horizontal)
                    {
                        r1.X += m_trackerRect.Right;
                        r1.Width = rect.Width - m_trackerRect.Right;
                    }
                    else
                    {
                        r1.Y += m_trackerRect.Bottom;
                        r1.Height = rect.Height - m_trackerRect.Bottom;
                    }
                }
                if (r != null && e.ClipRectangle.Contains(r1))
                    r.Draw(e, r1);
            }
            // The base paint runs last, so anything it draws appears over the highlights.
            base.OnPaint(e, rect);
        }

		#region MouseHandler and position calculation

		internal override bool DoMouseHandle(UIMouseEventArgs e)
		{
			// The tracker is measured here if its size is still empty, because OnMouseDown passes
			// m_trackerRect to the handlers it creates.
			if(m_trackerRect.Size.IsEmpty)
				m_trackerRect = MeasureTracker();

			return true;
		}

		private UIElement ButtonIsUnderPoint(Point p, ButtonType button)
		{
            // The point is compared with the button's Bounds directly. The button must also be
            // enabled and visible to count as hit.
            UIElement btn = m_templates[(int)button];
            if (btn != null && btn.IsEnabledVisible && btn.Bounds.Contains(p))
                return btn;
			return null;
		}


		protected override void OnMouseDown(UIMouseEventArgs e)
		{
			if (!Enabled)
				return;

            Point p = e.Location;
			int scrollUnits = 0;
			
			// Any previous handler is dropped. If nothing is hit and there is no enabled, visible
			// thumb, the handler stays null.
			m_mouseHandler = null;
			UIElement btn;
            // The down button is tested before the up button, so the down button wins where the
            // two overlap.
            if((btn = ButtonIsUnderPoint(p, ButtonType.DownButton)) != null)
				m_mouseHandler = new MouseHandler(this, m_trackerRect.Size, (UIButton)btn, ButtonType.DownButton);
			else if((btn = ButtonIsUnderPoint(p, ButtonType.UpButton)) != null)
				m_mouseHandler = new MouseHandler(this, m_trackerRect.Size, (UIButton)btn, ButtonType.UpButton);
			else
			{
				btn = m_templates[(int)ButtonType.Thumb];
				if(btn != null && btn.IsEnabledVisible)
				{
					Rectangle contentRect = ContentRectangle;
					Rectangle thumb = btn.Bounds;
                    // The point is shifted by the ContentRectangle origin before it is compared
                    // with the thumb bounds.
                    p.Offset(-contentRect.X, -contentRect.Y);
                    if (Orientation == System.Windows.Forms.Orientation.Vertical)
					{
                        // For example, vertical with LargeChange 10, thumb Top 40 and Bottom 70: a
                        // press at content Y 20 gives -10, Y 55 starts a thumb drag, and Y 90
                        // gives +10.
                        if (p.Y < thumb.Top)
                            scrollUnits = -LargeChange;
                        else if (p.Y < thumb.Bottom)
							m_mouseHandler = new ThumbMouseHandler(this, m_trackerRect);
						else
							scrollUnits = LargeChange;
                   }
					else
					{
                        if (p.X < thumb.Left)
                            scrollUnits = -LargeChange;
                        else if (p.X < thumb.Right)
							m_mouseHandler = new ThumbMouseHandler(this, m_trackerRect);
						else
							scrollUnits = LargeChange;
					}

					// Only track presses reach this point. Jump mode ignores the computed
					// scrollUnits, and Scroll mode pages by them with auto-repeat.
					if(m_mouseHandler == null)
					{
                        if (m_ScrollBarTrackClickBehavior == ScrollBarTrackClickBehavior.Jump)
							m_mouseHandler = new JumpMouseHandler(this, m_trackerRect);
						else
							m_mouseHandler = new MouseHandler(this, m_trackerRect.Size, scrollUnits);
					}
				}
			}

			base.OnMouseDown (e);
		}

        internal override void SetDefaultAppearance(UIElementAppearance p, UIStyle style)
        {
            // Padding is set on the element itself. p is then reassigned to each sub-style's
            // appearance, so the control's own brush is configured first.
            Colors colors = style.DefaultColors;

            // control appearance ---------------------
            Padding = new Thickness(2);
            p.m_brush.BackColor = colors.Control;
            p.m_brush.BorderThickness = 1;
            p.m_brush.DisableBorderScale = true;
            p.m_brush.BorderColor = Color.DarkGray;
            // up button appearance --------------------
            UIStyle arrowStyle;
            // AddElementStyle may return null, and in that case that part's appearance is left
            // untouched.
            if ((arrowStyle = style.AddElementStyle("UpButton")) != null)
            {
                p = arrowStyle.UIBaseAppearance;
                p.ResetBrush();
                UIAppearance.SetForeColor(ref p.Pressed, Color.White);
                UIAppearance.SetForeColor(ref p.Disabled, Color.Gray);
            }
            // down button appearance -------------------
            if ((arrowStyle = style.AddElementStyle("DownButton")) != null)
            {
                p = arrowStyle.UIBaseAppearance;
                p.ResetBrush();
                UIAppearance.SetForeColor(ref p.Pressed, Color.White);
                UIAppearance.SetForeColor(ref p.Disabled, Color.Gray);
            }

            // thumb appearance -------------------------
            UIStyle thumbStyle;
            if ((thumbStyle = style.AddElementStyle("Thumb")) != null)
            {
                p = thumbStyle.UIBaseAppearance;
                // The thumb gets a corner radius of 2 and its own normal and disabled appearances.
                // Border scaling is disabled on both, as it is for the control brush.
                thumbStyle.m_roundedCornerRadius = 2;
                p.Set(Color.White, Color.Gray, Color.Transparent, 1);
                UIAppearance.Set(ref p.Disabled, Color.LightGray, Color.Gray, Color.Transparent, 1);
                p.Brush.DisableBorderScale = true;
                p.Disabled.m_brush.DisableBorderScale = true;
            }
        }

		/// <summary>
		/// Moves the thumb so its center lands under the pointer, then hands over to the inherited
		/// thumb handling.
		/// </summary>
		class JumpMouseHandler : ThumbMouseHandler
		{
			Rectangle m_trackerRect;

            public JumpMouseHandler(UIScrollBar ctrl, Rectangle trackerRect)
                : base(ctrl, trackerRect)
			{
				m_trackerRect = trackerRect;
			}

			public override void ProcessMouseDown(UIMouseEventArgs e)
			{
				int pos;
				if(m_scroller.Orientation == System.Windows.Forms.Orientation.Vertical)
				{
                    Point p = e.Location;
                    // The center is placed under the pointer. For example, content Top 21, tracker
                    // height 30 and a press at Y 100 give 100-21-15=64, which is passed to
                    // CalculatePosition.
                    pos = p.Y - m_scroller.ContentRectangle.Top - m_trackerRect.Height / 2;
                }
				else
				{
                    pos = e.Location.X - m_scroller.ContentRectangle.Left - m_trackerRect.Width / 2;
                }
				m_scroller.Value = CalculatePosition(pos);
                base.ProcessMouseDown(e);
                // After the scroll bar updates, the tracker rectangle is read back so the
                // inherited downPosition holds the thumb's new leading coordinate instead of the
                // one captured before the jump.
                m_scroller.Update();
                m_trackerRect = m_scroller.m_trackerRect;
                downPosition = m_scroller.Orientation == System.Windows.Forms.Orientation.Vertical ? m_trackerRect.Y : m_trackerRect.X;												
			}
		}

        /// <summary>
        /// Handles arrow-button presses and track page presses with timer auto-repeat. Given a
        /// Thumb-type button, it instead drags by a grab offset.
        /// </summary>
        class MouseHandler : UIBaseScroller.IMouseHandler
        {
            /// <summary>
            /// The pressed button. It is null for a track press, and IsPageScroll and OnTimerTick
            /// rely on that.
            /// </summary>
            UIButton m_activeTmp;
            ButtonType m_buttonType;
            System.Windows.Forms.Timer m_timer;
            Point m_mousePos;
            int m_thumbOffset, m_scrollUnits;
            /// <summary>
            /// Zero until the first tick that scrolls, which switches the timer to RepeatDelay and
            /// sets this to 1.
            /// </summary>
            int m_timerState;

            public MouseHandler(UIScrollBar ctrl, Size trackerSize, int scrollUnits)
                : base(ctrl, trackerSize)
            {
                m_activeTmp = null;
                m_scrollUnits = scrollUnits;
                m_buttonType = ButtonType.Thumb;
            }

            public MouseHandler(UIScrollBar ctrl, Size trackerSize, UIButton activeTmp, ButtonType type)
                : base(ctrl, trackerSize)
            {
                m_activeTmp = activeTmp;
                m_buttonType = type;
                m_scrollUnits = 0;
            }

            public bool IsPageScroll
            {
                get{ return m_activeTmp == null; }
            }

            public int ScrollUnits
            {
                get { return m_scrollUnits; }
            }

            public override void ProcessMouseUp(UIMouseEventArgs e)
            {
                // Stopping and disposing the timer ends auto-repeat. A later tick cannot fire on
                // the released gesture.
                if (m_timer != null)
                {
                    m_timer.Dispose();
                    m_timer = null;
                }
                if (m_activeTmp != null)
                    m_activeTmp.Check = false;
                // The whole scroller is repainted so any page-scroll highlight drawn by OnPaint is
                // cleared.
                m_scroller.Invalidate();
            }

            public override void ProcessMouseDown(UIMouseEventArgs e)
            {
                //switch Enabled button and Pressed button
                m_mousePos = e.Location;
                if (m_activeTmp != null)
                {
                    if (m_activeTmp != null)
                    {
                        // The button is checked and only its bounds are invalidated, so it
                        // repaints in the pressed state.
                        m_activeTmp.Check = true;
                        m_scroller.Invalidate(m_activeTmp.Bounds);
                    }
                    if (m_buttonType == ButtonType.UpButton)
                    {
                        // Arrow steps are fixed at plus or minus one unit here, and SmallChange is
                        // not read.
                        m_scrollUnits = -1;
                        m_timer = new System.Windows.Forms.Timer();
                    }
                    else if (m_buttonType == ButtonType.DownButton)
                    {
                        m_scrollUnits = 1;
                        m_timer = new System.Windows.Forms.Timer();
                    }
                    else
                    {
                        Point p = m_activeTmp.Location;
                        m_thumbOffset = m_scroller.Orientation == System.Windows.Forms.Orientation.Vertical ? m_mousePos.Y - p.Y : m_mousePos.X - p.X;
                    }
                }
                else if (m_scrollUnits != 0)
                {
                    //scroll value
                    m_timer = new System.Windows.Forms.Timer();
                }

                if (m_timer != null)
                {
                    // The first step is applied immediately on press. The timer then waits 300 ms
                    // before its first tick.
                    m_scroller.Value += m_scrollUnits;
                    m_timer.Interval = 300;
                    m_timer.Tick += new EventHandler(OnTimerTick);
                    m_timer.Enabled = true;
                }
                m_scroller.Update();
            }

            private void OnTimerTick(object sender, EventArgs e)
            {
                // For a button press, ticks do nothing while the pointer is off the button, but
                // the timer keeps running. Moving back onto the button resumes scrolling.
                if (m_activeTmp != null)
                {
                    if (!m_activeTmp.Bounds.Contains(m_mousePos))
                        return;
                }
                else if (m_buttonType == ButtonType.Thumb)
                {
                    // For a track press, scrolling stops once the thumb reaches the pointer.
                    // Paging back halts when the pointer is no longer before the thumb's leading
                    // edge, and paging forward halts when it is no longer past the trailing edge.
                    Rectangle r = m_scroller.ContentRectangle;
                    Rectangle r1 = ((UIScrollBar)m_scroller).Thumb.Bounds;
                    Point p = m_mousePos;
                    p.Offset(-r.X, -r.Y);
                    if (m_scroller.Orientation == System.Windows.Forms.Orientation.Vertical)
                    {
                        if (m_scrollUnits < 0 && p.Y > r1.Top)
                            return;
                        else if (m_scrollUnits > 0 && p.Y < r1.Bottom)
                            return;
                    }
                    else
                    {
                        if (m_scrollUnits < 0 && p.X > r1.Left)
                            return;
                        else if(m_scrollUnits > 0 && p.X < r1.Right)
                            return;
                    }
                }

                m_scroller.Value += m_scrollUnits;

                // The switch happens only on a tick that scrolled. With the default RepeatDelay of
                // 20, repeats then come every 20 ms after the initial 300 ms.
                if (m_timerState == 0)
                {
                    m_timerState = 1;
                    m_timer.Interval = ((UIScrollBar)m_scroller).RepeatDelay;
                }
            }

            public override void ProcessMouseMove(UIMouseEventArgs e)
            {
                // The position is always stored so OnTimerTick tests the current pointer against
                // the button or thumb.
                m_mousePos = e.Location;
                // Dragging happens only when a Thumb-type button was passed in. The thumb's
                // leading edge follows the pointer minus the offset captured at press, and
                // CalculatePosition converts that edge into Value.
                if (m_activeTmp != null && (m_buttonType == ButtonType.Thumb))
                {
                    Rectangle r = m_activeTmp.Bounds;
                    if (m_scroller.Orientation == System.Windows.Forms.Orientation.Vertical)
                    {
                        r.Y = m_mousePos.Y - m_thumbOffset;
                        m_scroller.Value = CalculatePosition(r.Y);
                    }
                    else
                    {
                        r.X = m_mousePos.X - m_thumbOffset;
                        m_scroller.Value = CalculatePosition(r.X);
                    }
                }
            }
        }
		#endregion
	}
}
