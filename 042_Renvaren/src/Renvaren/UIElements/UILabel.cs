/*
 * Implements a control that draws text, an optional image, or both, and reports the size it needs
 * for layout. Text passes through TextFormat into a cached DisplayText. Images and their placement
 * live in a UIStateIcons object that is created only on demand, and most getters return fixed
 * defaults rather than create it. Measuring adds the padded text size to the image size according
 * to TextImageRelation. Painting repeats that arrangement: it places the text-and-image block by
 * the text alignment, draws the image, then draws the text trimmed to the label's rectangle.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using Renvaren.Drawing;
using Renvaren.UIElements.Controls;
using Renvaren.UIElements.Themes;
using Renvaren.Controls;
using System.Xml.Serialization;

namespace Renvaren.UIElements
{
	/// <summary>
	/// The UILabel displays text and images. 
	/// </summary>
    /// <example>
    /// To change text and text color of UILabel use:
    /// <code lang="CS">
    /// UILabel label;
    /// label.Text = "Hello World";
    /// label.ForeColor = Color.Orange;
    /// </code>
    /// </example>
    /// <example>
    /// To draw image as side panel on left side UILabel use:
    /// <code lang="CS">
    /// UILabel label; 
    /// label.ImageAlignment = Alignment.MiddleLeft;
    /// </code>
    /// </example>
    /// <seealso cref="UIButton"/>
    /// <seealso cref="UITextBox"/>
	public class UILabel: UIControl
	{
		#region constructors

		/// <summary>
		/// The public constructor passes a null style and name; only the internal one sets the
		/// layout rule to Moveable.
		/// </summary>
		public UILabel() : base(null, null){}

		internal UILabel(UIStyle style, string name) : base(style, name)
		{
			this.m_layoutRules = LayoutBehaviorRules.Moveable;
		}

		/// <summary>
		/// Labels start transparent to the mouse and in auto-size mode.
		/// </summary>
		internal override ElementInternalFlags DefaultFlags()
		{
			return ElementInternalFlags.TransparentMouse | ElementInternalFlags.AutoSizeMode;
		}

		/// <summary>
		/// The label owns its state icons and disposes them; clearing the field makes later getters
		/// return their defaults or create a fresh set.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if (disposing)
			{
				if (m_stateImages != null)
				{
					m_stateImages.Dispose();
					m_stateImages = null;
				}
			}
		
			base.Dispose (disposing);
		}

		#endregion

		#region fields

		/// <summary>
		/// Created on demand by StateImages or GetUIIcon; null means no image setting has been
		/// made.
		/// </summary>
		internal UIStateIcons m_stateImages;
        /// <summary>
        /// Holds the AutoEllipsis and NoWrap bits; an unset NoWrap bit means word wrap is on.
        /// </summary>
        internal LabelInternalFlags m_privateLabelFlags;

		/// <summary>
		/// Composite format applied to Text; "{0}" shows the text unchanged.
		/// </summary>
		private string m_formatString = "{0}";
		#endregion
		#region Properties
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public virtual string DisplayText
		{
			get 
			{
				// The result is cached in m_displayText until it is cleared, as TextFormat does. A
				// null or "{0}" format skips String.Format. For example, the format "{0} km" with
				// Text "5" gives "5 km".
				if(m_displayText == null)
					if(m_formatString == null || m_formatString.CompareTo("{0}") == 0)
						m_displayText = this.Text;
					else
						m_displayText = String.Format(m_formatString, this.Text);
				return m_displayText;
			}
		}

		[XmlAttribute]
		[DefaultValue("{0}")]
		public virtual string TextFormat
		{
			get{return m_formatString;}
			set 
			{
				if(m_formatString != value)
				{
					// Clear the cache before storing the new format so the next DisplayText read
					// rebuilds the string.
					m_displayText = null;
					m_formatString = value;
					this.InvalidateContent();
				}
			}
		}
		private Thickness m_textPadding = Thickness.Empty;

		[XmlAttribute]
		public Thickness TextPadding {
			get {
				return m_textPadding;
			}
			set {
				// Padding is added to the measured text size, so a change invalidates auto-size as
				// well as painting.
				if (m_textPadding != value) {
					m_textPadding = value;
					SetAutoSizeInvalid();
					Invalidate();
				}
			}
		}

		/// <summary>
		/// Thickness.Empty is the default and is not serialized.
		/// </summary>
		protected virtual bool ShouldSerializeTextPadding()
		{
			return m_textPadding != Thickness.Empty;
		}

		public virtual void ResetTextPadding()
		{
			this.TextPadding = Thickness.Empty;
		}


		#region Styles
		protected internal override bool ClipContentArea
		{
			// Content clipping is reported only when there is text to show, even if clipping was
			// requested.
			get {return base.ClipContentArea && !string.IsNullOrEmpty(DisplayText);}
			set {base.ClipContentArea = value;}
		}

		[XmlAttribute]
		[DefaultValue(false)]
		public bool AutoEllipsis
		{
			get 
			{ 
				return HasFlags(LabelInternalFlags.AutoEllipsis);
			}
			set 
			{ 
				// SetFlags and ResetFlags return true only when a bit changed, so assigning the
				// current value again causes no repaint.
				if(value)
				{ 
					if(SetFlags(LabelInternalFlags.AutoEllipsis))
						Invalidate();
				}
				else 
				{
					if(ResetFlags(LabelInternalFlags.AutoEllipsis))
						Invalidate();
				}
			}
		}

		[DefaultValue(true)]
		[XmlAttribute]
		public bool WordWrap
		{
			// Stored inverted as NoWrap, so a new label with no bits set wraps, matching
			// DefaultValue(true).
			get{return !HasFlags(LabelInternalFlags.NoWrap);}
			set 
			{ 
				if(value)
				{ 
					if(ResetFlags(LabelInternalFlags.NoWrap))
						Invalidate();
				}
				else
				{
					if(SetFlags(LabelInternalFlags.NoWrap))
						Invalidate();
				}
			}
		}

		#endregion

        #region image
        /// <summary>
        /// Creates the icon set on first access; setters use this, while getters read m_stateImages
        /// directly so that reading never allocates.
        /// </summary>
        internal UIStateIcons StateImages
        {
            get 
            {
                if (m_stateImages == null)
                    m_stateImages = new UIStateIcons();
                return m_stateImages; 
            }
        }


        /// <summary>
        /// Fetches the icon for the given state from the icon set, creating the set if needed, and
        /// passes OnStateIconPropertyChanged as its change handler.
        /// </summary>
        internal UIIcon GetUIIcon(ElementState state)
        {
            if (m_stateImages == null)
                m_stateImages = new UIStateIcons();
            return this.m_stateImages.GetValidStateIcon(state, new EventHandler(OnStateIconPropertyChanged));
        }

        /// <summary>
        /// An icon change can change the image size, so auto-size is invalidated as well as
        /// painting.
        /// </summary>
        internal void OnStateIconPropertyChanged(object sender, EventArgs e)
        {
            SetAutoSizeInvalid();
            Invalidate();
        }

		[XmlIgnore]
		public Image Image
		{
            get
            {
                if (this.m_stateImages == null)
                    return null;
                return this.m_stateImages.GetStateImage(ElementState.Normal);
            }
			set
			{
				// Comparing first means that assigning null to a label without icons creates
				// nothing.
				if (this.Image != value)
				{
                    this.GetUIIcon(ElementState.Normal).Image = value;
				}
			}
		}

        /// <summary>
        /// With no icon set there is no image to serialize.
        /// </summary>
        protected virtual bool ShouldSerializeImage()
        {
            if (this.m_stateImages == null)
                return false;
            return this.m_stateImages.ShouldSerializeImage(ElementState.Normal);
        }

        public virtual void ResetImage()
        {
            if (this.m_stateImages != null)
                m_stateImages.ResetImage(ElementState.Normal);
        }

		[DefaultValue("00FFFFFF")]
		[XmlIgnore]
		public Color ImageTransparentColor
		{
			get 
			{
				if(this.m_stateImages == null)
					return Color.Transparent; 
				return this.m_stateImages.ImageTransparentColor;
			}
			set
			{
				// Any value other than the current one, including Color.Transparent when no icons
				// exist, creates the icon set.
				if (value != this.ImageTransparentColor)
				{
                    this.StateImages.ImageTransparentColor = value;
                    Invalidate();
				}
			}
		}

		[XmlIgnore]
		public Alignment ImageAlignment
		{
			get 
			{
				if(this.m_stateImages == null)
					return Renvaren.Drawing.Alignment.MiddleCenter; 
				return this.m_stateImages.ImageAlignment;
			}
			set
			{
                // The alignment can move the image relative to the text, so auto-size is
                // recomputed as well.
                if (this.ImageAlignment != value)
				{
                    this.StateImages.ImageAlignment = value;
					SetAutoSizeInvalid();
                    Invalidate();
				}
			}
		}
 
        [XmlIgnore]
        public ImageListEx ImageList
		{
            get
            {
                if (this.m_stateImages == null)
                    return null;
                return this.m_stateImages.ImageList;
            }
            set
            {
                if (this.ImageList != value)
				{
                    this.StateImages.ImageList = value;
					SetAutoSizeInvalid();
                    Invalidate();
				}
			}
		}

        /// <summary>
        /// An image list that holds no images is not serialized.
        /// </summary>
        protected virtual bool ShouldSerializeImageList()
        {
            return this.ImageList != null && this.ImageList.Images.Count > 0;
        }

        public virtual void ResetImageList()
        {
            // With no icon set the list is already null, so nothing is done.
            if (this.m_stateImages != null)
                this.ImageList = null;
        }
        
		[XmlIgnore]
        public int ImageIndex
		{
            get
            {
                // Reports 0 without icons, the same value ResetImageIndex restores and
                // ShouldSerializeImageIndex treats as default.
                if (this.m_stateImages == null)
                    return 0;
                return this.m_stateImages.GetImageIndex(ElementState.Normal);
            }
            set
            {
                if (this.ImageIndex != value)
				{
                    this.GetUIIcon(ElementState.Normal).ImageIndex = value;
				}
			}
		}

		protected virtual bool ShouldSerializeImageIndex()
		{
			// The index is written only when it is non-zero and no StateIcon is chosen.
			return (this.ImageIndex != 0) && (this.StateIcon == StateIcon.None);
		}

		public virtual void ResetImageIndex()
		{
			this.ImageIndex = 0;
		}
        
		[XmlIgnore]
		public StateIcon StateIcon
		{
			get 
			{
				if (this.m_stateImages == null)
					return StateIcon.None;
				return this.m_stateImages.GetStateIcon(ElementState.Normal);
			}
            set
            {
                if (this.StateIcon != value)
                {
                    this.GetUIIcon(ElementState.Normal).StateIcon = value;
                    // Clearing the state icon also resets the image index to 0.
                    if (value == StateIcon.None)
                        this.ResetImageIndex();
                }
            }
		}

        [XmlAttribute]
        [DefaultValue(0)]
        public int TextImageSpacing
		{
            get
            {
                if (m_stateImages == null)
                    return 0;
                return m_stateImages.TextImageSpacing;
            }
			set
			{
                if (this.TextImageSpacing != value)
				{
                    this.StateImages.TextImageSpacing = value;
					SetAutoSizeInvalid();
                    Invalidate();
				}
			}
		}

		[XmlIgnore]
        public TextImageRelation TextImageRelation
		{
			get 
			{
				// Without icons the relation reads as ImageBeforeText.
				if(this.m_stateImages == null)
                    return TextImageRelation.ImageBeforeText; 
				return this.m_stateImages.TextImageRelation;
			}
			set
			{ 
                if (this.TextImageRelation != value)
				{
                    this.StateImages.TextImageRelation = value;
					SetAutoSizeInvalid();
                    Invalidate();
				}
			}
		}

		/// <summary>
		/// Reading FocusedImage creates the icon set and the focused icon, so the designer always
		/// gets an object to serialize; ShouldSerializeFocusedImage checks without creating either.
		/// </summary>
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
		[XmlIgnore]
		public UIIcon FocusedImage { get {return this.GetUIIcon(ElementState.Focused);} }

		protected virtual bool ShouldSerializeFocusedImage()
		{
            if (this.m_stateImages == null)
                return false;
            return this.m_stateImages.ShouldSerializeIcon(ElementState.Focused);
		}

        public void ResetFocusedImage()
        {
            // Passes the same handler as GetUIIcon, so the restored icon still triggers relayout
            // and repaint.
            if (this.m_stateImages != null)
                this.m_stateImages.ResetIcon(ElementState.Focused, new EventHandler(OnStateIconPropertyChanged));
        }

		[DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
		[XmlIgnore]
		public UIIcon DisabledImage { get {return this.GetUIIcon(ElementState.Disabled); } }

		protected virtual bool ShouldSerializeDisabledImage()
		{
            if (this.m_stateImages == null)
                return false;
            return this.m_stateImages.ShouldSerializeIcon(ElementState.Disabled);
		}

        public void ResetDisabledImage()
        {
            if (this.m_stateImages != null)
                this.m_stateImages.ResetIcon(ElementState.Disabled, new EventHandler(OnStateIconPropertyChanged));
		}

		#endregion
		#endregion

		/// <summary>
		/// Measures only when the label sits directly in a container control, offering int.MaxValue
		/// in both dimensions; otherwise the desired content size is empty.
		/// </summary>
		protected override Size OnCalculateDesiredContentSize()
		{
			if(ElementContainer != null)
                return this.MeasureContentSize(null, new Size(int.MaxValue , int.MaxValue));
			else
				return Size.Empty;
		}

        /// <summary>
        /// Measures str in the label's font, or the default font if none is set, and wraps at width
        /// only when width is positive; the text padding is then added. Without a Graphics it
        /// borrows one from the nearest live container up the parent chain, or else from the
        /// screen. For example, 40x12 text with padding Horizontal 4 and Vertical 2 gives 44x14. If
        /// no graphics can be obtained, only the padding is returned.
        /// </summary>
        private Size MeasureTextSize(Graphics gx, string str, int width)
        {
			Font f = Font; 
			Size sz = Size.Empty;

			if(f==null) f = UIControl.DefaultFont;

            if (gx != null)
            {
                if(width > 0)
					sz = GraphicsEx.MeasureString(gx, str, f, width, false);
                else
                    sz = GraphicsEx.MeasureString(gx, str, f, false);
            }
            else 
            {
                UIElementControl ec = ElementContainer; 
                if (ec == null)
                {
                    // Walk up the parents until one of them reports a container control.
                    for (UIElement el = Parent; ec == null && el != null; el = el.Parent)
                        ec = el.ElementContainer;
                }

                if (ec != null && !ec.IsDisposed)
                {
 					using(Graphics g = ec.CreateGraphics())
					{
						if(width > 0)
							sz = GraphicsEx.MeasureString(g, str, f, width, false);
						else
							sz = GraphicsEx.MeasureString(g, str, f, false);
					}
                }
				else
				{
					using (ScreenGraphics screen = new ScreenGraphics())
					{
						if(screen != null && screen.Graphics != null)
						{
							if(width > 0)
								sz = GraphicsEx.MeasureString(screen.Graphics, str, f, width, false);
							else
								sz = GraphicsEx.MeasureString(screen.Graphics, str, f, false);
						}
					}
				}
            }

			sz.Width += m_textPadding.Horizontal;
			sz.Height += m_textPadding.Vertical;
			return sz;
		}


		/// <summary>
		/// Text wraps at parentSize.Width unless NoWrap is set, in which case width 0 means no
		/// wrapping. The image size comes from the image list when ImageIndex is in range,
		/// otherwise from Image; with neither, only the text size is returned. For example, text
		/// 50x14 with a 16x16 image and spacing 4 gives 70x16 for ImageBeforeText, 50x34 for
		/// ImageAboveText and 50x16 for Overlay.
		/// </summary>
		protected internal override Size MeasureContentSize(Graphics gx, Size parentSize)
		{
            //Get size from text
            Size szText = Size.Empty;
            Size szImage = Size.Empty;
            string txt = this.DisplayText;
            if (!string.IsNullOrEmpty(txt))
            {
                int w;
                if ((m_privateLabelFlags & LabelInternalFlags.NoWrap) == 0)
                    w = parentSize.Width;
                else
                    w = 0;
                szText = MeasureTextSize(gx, txt, w);
            }

            //Get size from image
			if (m_stateImages != null)
			{
                Image img = this.Image;
                int iIndex = this.ImageIndex;
                int spacing = m_stateImages.TextImageSpacing;
				if (this.m_stateImages.ImageList != null && iIndex >= 0 && iIndex < this.m_stateImages.ImageList.Images.Count)
					szImage = this.m_stateImages.ImageList.ImageSize;
                else if (img != null)
                    szImage = img.Size;
                else
                    return szText;

                if (this.m_stateImages.TextImageRelation == TextImageRelation.Overlay)
				{
					if(szImage.Width > szText.Width)
						szText.Width = szImage.Width;
					if(szImage.Height > szText.Height)
						szText.Height = szImage.Height;
                }
                else if (this.m_stateImages.TextImageRelation == TextImageRelation.ImageBeforeText ||
                    this.m_stateImages.TextImageRelation == TextImageRelation.TextBeforeImage)
				{
                    szText.Width += szImage.Width + spacing;
					if(szImage.Height > szText.Height)
						szText.Height = szImage.Height;
				}
				else // above or below
				{
                    szText.Height += szImage.Height + spacing;
					if(szImage.Width > szText.Width)
						szText.Width = szImage.Width;
				}
                }
			return szText;
		}

		#region Style flags handling

 		/// <summary>
 		/// True only when every bit in flag is set.
 		/// </summary>
 		internal bool HasFlags(LabelInternalFlags flag)
		{
			return (this.m_privateLabelFlags & flag) == flag;
		}

		/// <summary>
		/// Returns true when at least one bit was missing and is now set.
		/// </summary>
		internal bool SetFlags(LabelInternalFlags flag)
		{
			if((this.m_privateLabelFlags & flag) != flag)
			{
				this.m_privateLabelFlags |= flag;
				return true;
			}
			return false;
		}

		/// <summary>
		/// Returns true when any bit was set; all bits of flag are then cleared.
		/// </summary>
		internal bool ResetFlags(LabelInternalFlags flag)
		{
			if((this.m_privateLabelFlags & flag ) != 0)
			{
				this.m_privateLabelFlags &= ~flag;
				return true;
			}
			return false;
		}
		#endregion

        #region Drawing

        /// <summary>
        /// Paints the display text with the image chosen for the label's current state.
        /// </summary>
        protected override void OnPaint(UIPaintEventArgs e, Rectangle rect)
        {
			OnDrawImageAndText(e, rect, this.DisplayText, this.ImageToDraw);
        }

        /// <summary>
        /// Calculate the location for the string according to the image alignment.
        /// </summary>
        /// <param name="a">Image alignment.</param>
        /// <param name="rect">UILabel's location rectangle.</param>
        /// <param name="sz">String Size.</param>
        /// <param name="text">Contains button text rectangle after image drawing.</param>
        /// <returns>The button text location for the given alignment.</returns>
        internal Point AlignmentToLocation(Renvaren.Drawing.Alignment a, Rectangle rect, Size sz, ref Rectangle text)
        {
            // Starts from rect's top-left corner. For MiddleCenter, a rect of (0,0,100,40) and sz
            // 20x10 give (40,15). Left and right alignments narrow the text rectangle by sz.Width
            // plus the spacing, and left alignments also shift its left edge; TopCenter and
            // BottomCenter reduce its height instead. An alignment with no case returns
            // rect.Location and leaves text unchanged.
            Point location = rect.Location;
            int imgSpacing = this.m_stateImages != null ? m_stateImages.TextImageSpacing : 0;

            switch (a)
            {
                case Renvaren.Drawing.Alignment.TopLeft:
                    text.X += sz.Width + imgSpacing;
                    text.Width -= sz.Width + imgSpacing;
                    break;
                case Renvaren.Drawing.Alignment.MiddleCenter:
                    location.X = rect.X + (rect.Width - sz.Width) / 2;
                    location.Y = rect.Y + (rect.Height - sz.Height) / 2;
                    break;
                case Renvaren.Drawing.Alignment.MiddleRight:
                    location.X = rect.Right - sz.Width;
                    location.Y = rect.Y + (rect.Height - sz.Height) / 2;
                    text.Width -= sz.Width + imgSpacing;
                    break;
                case Renvaren.Drawing.Alignment.MiddleLeft:
                    location.Y = rect.Y + (rect.Height - sz.Height) / 2;
                    text.X += sz.Width + imgSpacing;
                    text.Width -= sz.Width + imgSpacing;
                    break;
                case Renvaren.Drawing.Alignment.BottomCenter:
                    location.X = rect.X + (rect.Width - sz.Width) / 2;
                    location.Y = rect.Bottom - sz.Height;
                    text.Height -= sz.Height;
                    break;
                case Renvaren.Drawing.Alignment.BottomRight:
                    location.X = rect.Right - sz.Width;
                    location.Y = rect.Bottom - sz.Height;
                    text.Width -= sz.Width + imgSpacing;
                    break;
                case Renvaren.Drawing.Alignment.BottomLeft:
                    location.Y = rect.Bottom - sz.Height;
                    text.X += sz.Width + imgSpacing;
                    text.Width -= sz.Width + imgSpacing;
                    break;
                case Renvaren.Drawing.Alignment.TopCenter:
                    location.X = rect.X + (rect.Width - sz.Width) / 2;
                    text.Y += sz.Height;
                    text.Height -= sz.Height;
                    break;
                case Renvaren.Drawing.Alignment.TopRight:
                    location.X = rect.Right - sz.Width;
                    text.Width -= sz.Width + imgSpacing;
                    break;
            }
            return location;
        }
        
        /// <summary>
        /// Asks the icon set for the image matching the current element State; null when no icons
        /// exist.
        /// </summary>
        internal Image ImageToDraw
        {
            get
            {
                if (this.m_stateImages == null)
                    return null;
                return this.m_stateImages.GetImageToDraw(this.State);
            }
        }

        /// <summary>
        /// Draws the image and text within rect and returns the rectangle the text was drawn in.
        /// </summary>
        protected Rectangle OnDrawImageAndText(UIPaintEventArgs e, Rectangle rect, string txt, Image image)
        {
            Rectangle text = rect;

            if (image != null && m_stateImages != null)
            {
                TextImageRelation tiRelation = m_stateImages.TextImageRelation;
                Renvaren.Drawing.Alignment imgAlignment = m_stateImages.ImageAlignment;

                Size szImg = image.Size;
                Size szImgSpacing = szImg;
                int spacing = m_stateImages != null ? m_stateImages.TextImageSpacing : 0;

                // With Overlay or no text, the image is placed by ImageAlignment and the text
                // keeps the whole rect, so any text draws over the image.
                if ((tiRelation == TextImageRelation.Overlay) || (string.IsNullOrEmpty(txt)))
                {
                    Point imgPos = AlignmentToLocation(imgAlignment, rect, szImg, ref text);
                    m_stateImages.DrawImage(e, image, rect, imgPos.X, imgPos.Y);
                    // Undo the trimming AlignmentToLocation made to text.
                    text = rect;
                }
                else
                {
                    Point imgOffset = Point.Empty;//Image padding
                    Point spacePos = Point.Empty;//Image offset for center alignment

                    Font font = this.ActualDrawObjects.Font;
                    // The wrap width leaves out the padding and, for side-by-side layouts, the
                    // image width and spacing.
                    int wrapWidth = rect.Width - m_textPadding.Horizontal;
                    if (tiRelation == TextImageRelation.ImageBeforeText || tiRelation == TextImageRelation.TextBeforeImage)
                        wrapWidth -= szImgSpacing.Width + spacing; 

                    Size szText;
                    if (WordWrap)
                        szText = GraphicsEx.MeasureString(e.Graphics, txt, font != null ? font : DefaultFont, wrapWidth, false);
                    else
                        szText = GraphicsEx.MeasureString(e.Graphics, txt, font != null ? font : DefaultFont, false);
					szText.Width += m_textPadding.Horizontal;
					szText.Height += m_textPadding.Vertical;

                    // szSpace grows from the text size into the size of the whole text-and-image
                    // block.
                    Size szSpace = szText;

                    imgOffset.X = (szImgSpacing.Width - szImg.Width) / 2;
                    imgOffset.Y = (szImgSpacing.Height - szImg.Height) / 2;

                    // For example, 50x14 padded text with a 16x16 image, spacing 4 and
                    // ImageBeforeText make a 70x16 block; spacePos.Y = (16-14)/2 = 1 centers the
                    // text against the taller image.
                    if (tiRelation == TextImageRelation.ImageBeforeText || tiRelation == TextImageRelation.TextBeforeImage)
                    {
                        szSpace.Width += szImgSpacing.Width + spacing;
                        if (szSpace.Height < szImgSpacing.Height)
                        {
                            spacePos.Y = (szImgSpacing.Height - szSpace.Height) / 2;
                            szSpace.Height = szImgSpacing.Height;
                        }
                    }
                    else
                    {
                        szSpace.Height += szImgSpacing.Height + spacing;
                        if (szSpace.Width < szImgSpacing.Width)
                        {
                            spacePos.X = (szImgSpacing.Width - szSpace.Width) / 2;
                            szSpace.Width = szImgSpacing.Width;
                        }
                    }

                    // The whole block is placed by the label's text alignment, not the image
                    // alignment.
                    Point pos = AlignmentToLocation(m_textAlignment, rect, szSpace, ref text);
                    // In the example above, the image is drawn at pos.X, centered vertically at
                    // pos.Y, and the text rectangle becomes (pos.X+20, pos.Y+1, 50, 14).
                    if (tiRelation == TextImageRelation.ImageBeforeText)
                    {
                        m_stateImages.DrawImage(
                            e,
                            image,
                            rect,
                            pos.X + imgOffset.X,
                            pos.Y + (szSpace.Height - szImg.Height) / 2);
                        text = new Rectangle(pos.X + szImgSpacing.Width + spacing, pos.Y + spacePos.Y, szText.Width, szText.Height);
                    }
                    else if (tiRelation == TextImageRelation.TextBeforeImage)
                    {
                        text = new Rectangle(pos.X, pos.Y + spacePos.Y, szText.Width, szText.Height);
                        m_stateImages.DrawImage(
                            e,
                            image,
                            rect,
                            imgOffset.X + text.Right + spacing,
                            pos.Y + (szSpace.Height - szImg.Height) / 2);
                    }
                    else if (tiRelation == TextImageRelation.ImageAboveText)
                    {
                        m_stateImages.DrawImage(
                            e,
                            image,
                            rect,
                            pos.X + (szSpace.Width - szImg.Width) / 2,
                            pos.Y + imgOffset.Y);
                        text = new Rectangle(pos.X + spacePos.X, pos.Y + szImgSpacing.Height + spacing, szText.Width, szText.Height);
                    }
                    else if (tiRelation == TextImageRelation.TextAboveImage)
                    {
                        text = new Rectangle(pos.X + spacePos.X, pos.Y, szText.Width, szText.Height);
                        m_stateImages.DrawImage(
                            e,
                            image,
                            rect,
                            pos.X + (szSpace.Width - szImg.Width) / 2,
                            imgOffset.Y + text.Bottom + spacing);
                    }
                }
            }

            if (!string.IsNullOrEmpty(txt))
            {
				// Inset the text rectangle by the padding that was added when measuring.
				text.Offset(m_textPadding.Left, m_textPadding.Top);
                text.Width -= m_textPadding.Horizontal;
                text.Height -= m_textPadding.Vertical;
                // NoClip is always set; ellipsis and no-wrap are added from the label's settings.
                DrawStringOptions dso = DrawStringOptions.NoClip;
                if (AutoEllipsis)
                    dso |= DrawStringOptions.DrawEllipsis;
                if (!WordWrap)
                    dso |= DrawStringOptions.NoWrap;

                //Decrease the text size if it is out of the label
                if (text.Right > rect.Right)
                    text.Width -= text.Right - rect.Right;
                if (text.Bottom > rect.Bottom)
                    text.Height -= text.Bottom - rect.Bottom;
                // When content clipping is off and the text starts left of or above rect, a clip
                // to rect is set for this one draw and the previous clip restored afterwards.
                if (!this.HasFlags(ElementInternalFlags.ClipContent) && (text.Left < rect.Left || text.Top < rect.Top))
                {
                    UIClip prevClip = e.Clip;
                    using (Region rgn = new Region(rect))
                    {
                        UIClip clip = new UIClip(rgn, rect);
                        e.SetClip(clip);
                        this.DrawString(e.Graphics, txt, text, dso);
                        e.SetClip(prevClip);
                    }
                }
                else
                    this.DrawString(e.Graphics, txt, text, dso);
            }
			// The returned rectangle reflects the padding inset and the trimming to rect.
			return text;
        }

        #endregion
    }
}
