/*
 * Scrolls one formatted string through a scroll view. It runs either as a one-line ticker along
 * one axis or as a wrapped block that moves vertically. The text is measured once and cached in
 * m_textSize. Changing the text, format or font clears that cache and calls UpdateLayout, and for
 * the wrapping types so does a change in content width. The OnLayoutUpdated override then sizes
 * the scroll document and picks the scroll direction. A WinForms Timer drives MoveToNextPos, which
 * gets the next offset from GetNextPosition and applies it with SetScrollPosition, while OnPaint
 * wraps the position into the document and draws one or two copies of the text so the loop joins
 * up. Setters that change timing pause the timer through Pause and resume it only if it had been
 * running.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using System.Xml.Serialization;
using Renvaren.Drawing;
using Renvaren.UIElements;
using Renvaren.UIElements.Controls;
using Renvaren.UIElements.Internals;
using Renvaren.UIElements.Themes;

namespace Renvaren.UIElements
{
    /// <summary>
    /// Represents a label that supports horizontal or vertical animation of a string.
    /// </summary>
    public class UIAnimatedLabel : UIScrollView
    {
        /// <summary>
        /// Provides information about a string fragment that has the same length in all <see cref="Graphics"/> instances.
        /// </summary>
        [StructLayout(LayoutKind.Sequential)]
        private struct BlockInfo
        {
            /// <summary>
            /// The index of the first character in the text block.
            /// </summary>
            public ushort textIndex;

            /// <summary>
            /// The length of the text block.
            /// </summary>
            public ushort textSize;

            /// <summary>
            /// The size of the text block.
            /// </summary>
            /// <remarks>
            /// This size is identical for all <see cref="Graphics"/> instances.
            /// </remarks>
            public Size size;

            /// <summary>
            /// Stores the start index truncated to ushort, so an index above 65535 wraps around;
            /// the length and size start at zero.
            /// </summary>
            public BlockInfo(int index)
            {
                textIndex = (ushort)index;
                textSize = 0;
                size = Size.Empty;
            }
        }

        /// <summary>
        /// Provides information about the block length of a string in all <see cref="Graphics"/> instances.
        /// </summary>
        private class TextBlocks : System.Collections.Generic.List<BlockInfo>
        {
            /// <summary>
            /// Clears the collected block information.
            /// </summary>
            public void AnalyzeText(string txt)
            {
                base.Clear();
            }
        }

        // constants
        private const int LimitMoveOffset = 1;

        // members
        private string m_formatString = "{0}";
        private AnimationType m_animationType = AnimationType.FromRightToLeft;
        /// <summary>
        /// Fed to CalculateTimerInterval, which divides it by 60000 to get the distance per
        /// millisecond; the setter rejects values below 1.
        /// </summary>
        private int m_animationSpeed = 3000;
        private int m_timerInterval = 30;
        private int m_currentTimerInterval = 30;
        /// <summary>
        /// Signed scroll step in pixels, applied on each tick. Its sign sets the direction, and
        /// GetNextPosition flips it at the ends for the bouncing types.
        /// </summary>
        private int m_moveOffset = 1;
        private Timer m_animationTimer;
        /// <summary>
        /// Cached measurement of DisplayText; Size.Empty means the next layout must measure again.
        /// </summary>
        private Size m_textSize = Size.Empty;
        /// <summary>
        /// Content width at the moment m_textSize was measured, compared in OnResize to decide
        /// whether wrapped text needs measuring again.
        /// </summary>
        private int m_contentWidth;

        /// <summary>
        /// Gap added after the text on the scrolled axis so the repeated copy in a loop does not
        /// touch the previous one; computed once, DPI-scaled, and shared by all instances.
        /// </summary>
        private static int m_textMargin = Constants.DPIScaleX(20);

        public UIAnimatedLabel()
            : this(null, null)
        {
        }

        /// <summary>
        /// Turns on loop scrolling and hides the scroll bars by default;
        /// ShouldSerializeScrollBarsVisibility treats None as the default to match.
        /// </summary>
        internal UIAnimatedLabel(UIStyle style, string name)
            : base(style, name)
        {
            this.SetFlags(ScrollViewFlags.LoopScrollEnabled);
            this.ScrollBarsVisibility = ScrollBars.None;
        }

        internal override ElementInternalFlags DefaultFlags()
        {
            // Content is clipped to the label and mouse input passes through it.
            return ElementInternalFlags.ClipContent | ElementInternalFlags.TransparentMouse;
        }

        protected override void Dispose(bool disposing)
        {
            // When disposing, StopAnimation disposes the timer; on the finalizer path the timer is
            // only dropped, because other managed objects must not be touched there.
            if (disposing)
                this.StopAnimation();
            else if (m_animationTimer != null)
                m_animationTimer = null;
            base.Dispose(disposing);
        }

        protected override bool ShouldSerializeScrollBarsVisibility()
        {
            return this.ScrollBarsVisibility != ScrollBars.None;
        }

        /// <summary>
        /// Gets the display text of the label.
        /// </summary>
        /// <remarks>
        /// The result of the property is calculated using the format specified in <see cref="TextFormat" /> and <see cref="UIElement.Text" />.
        /// </remarks>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual string DisplayText
        {
            // String.Format throws FormatException when TextFormat is not a valid format string,
            // and that exception reaches every reader of DisplayText, including painting and
            // layout.
            get { return String.Format(m_formatString, this.Text); }
        }

        /// <summary>
        /// Gets or sets the formatting for the text of a label.
        /// </summary>
        [DefaultValue("{0}")]
        public string TextFormat
        {
            get { return m_formatString; }
            set
            {
                if (m_formatString != value)
                {
                    // The cached size is cleared before the new format is stored so that the
                    // UpdateLayout below measures the new display text.
                    m_textSize = Size.Empty;
                    m_formatString = value;
                    this.UpdateLayout();
                }
            }
        }

        /// <summary>
        /// Gets or sets the text to be animated.
        /// </summary>
        [XmlAttribute]
        public override string Text
        {
            get { return base.Text; }
            set
            {
                // The cache is cleared and layout rerun even when the value is unchanged.
                m_textSize = Size.Empty;
                base.Text = value;
                this.UpdateLayout();
            }
        }

        /// <summary>
        /// Gets or sets the type of animation that will be used to scroll the text in the label.
        /// </summary>
        [DefaultValue(AnimationType.FromRightToLeft)]
        public AnimationType AnimationType
        {
            get { return m_animationType; }
            set
            {
                if (m_animationType != value)
                {
                    // Pause returns true only when it actually stopped a running animation, so the
                    // resume below happens only in that case.
                    bool bPause = this.Pause(true);
                    m_animationType = value;
                    this.CalculateTimerInterval();
                    // AnimationType is tested as a bit set: loop scrolling is on when the type
                    // shares any bit with mask 0x33 and off otherwise.
                    this.EnableScrollInLoop((m_animationType & (AnimationType)0x33) != 0);
                    this.UpdateLayout();
                    if (bPause)
                        this.Pause(false);
                }
            }
        }

        /// <summary>
        /// Gets or sets the speed of the animation.
        /// </summary>
        [DefaultValue(3000)]
        public int AnimationSpeed
        {
            get { return m_animationSpeed; }
            set
            {
                if (m_animationSpeed != value)
                {
                    // Rejecting zero and negatives keeps the per-millisecond speed that
                    // CalculateTimerInterval divides by away from zero.
                    if (value < 1)
                        throw new ArgumentOutOfRangeException("AnimationSpeed", String.Format("Value of '{0}' is not valid for 'AnimationSpeed'. 'AnimationSpeed' must be greater than 0.", value));
                    bool bPause = this.Pause(true);
                    m_animationSpeed = value;
                    // The interval is recomputed here only when a running animation was paused;
                    // StartAnimation computes it when it creates the timer.
                    if (bPause)
                    {
                        this.CalculateTimerInterval();
                        this.Pause(false);
                    }
                }
            }
        }

        /// <summary>
        /// Turns AnimationSpeed into a step size and a tick interval whose ratio matches the speed,
        /// aiming at about 30 ms per tick. With the default 3000: dspeed = 0.05, drate = 1.5, step
        /// = (int)2.0 = 2, and interval = (int)(2 / 0.05) = 40 ms. With 100: drate is about 0.05,
        /// so the step is the 1-pixel minimum and the interval is 600 ms. The interval is returned
        /// and also stored in both m_timerInterval and m_currentTimerInterval.
        /// </summary>
        private int CalculateTimerInterval()
        {
            double dspeed = m_animationSpeed / 60000.0;
            double drate = 30.0 * dspeed;
            if (drate < 1.0)
                m_moveOffset = LimitMoveOffset;
            else
                m_moveOffset = (int)(drate + 0.5);

            m_timerInterval = (int)(m_moveOffset / dspeed);
            // Intervals below 20 ms are raised to 20 and the step is rescaled by dspeed; the cast
            // truncates toward zero.
            if (m_timerInterval < 20)
            {
                m_timerInterval = 20;
                m_moveOffset = (int)(m_moveOffset * dspeed);
            }
            // Types that share no bit with mask 0x55 move in the negative direction.
            if ((m_animationType & (AnimationType)0x55) == 0)
                m_moveOffset = -m_moveOffset;
            m_currentTimerInterval = m_timerInterval;
            return m_timerInterval;
        }

        public void ResetTextPosition()
        {
            // Stopping first keeps a timer tick from moving the text again after the scroll
            // position is reset.
            this.StopAnimation();
            this.ResetScrollPosition();
            this.InvalidateContent();
        }

        /// <summary>
        /// Gets a value indicating whether the animation is currently running.
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public bool AnimationStarted
        {
            // True while a timer exists, including while Pause(true) holds it paused.
            get { return m_animationTimer != null; }
        }

        /// <summary>
        /// Starts animation of the text.
        /// </summary>
        public bool StartAnimation()
        {
            // The timer is created only once and starts disabled, and Pause(false) below enables
            // it. Calling this while the animation is already running therefore returns false.
            if (m_animationTimer == null)
            {
                this.CalculateTimerInterval();
                m_animationTimer = new Timer();
                m_animationTimer.Tick += this.AnimationTimerTick;
                m_animationTimer.Interval = m_timerInterval;
                m_animationTimer.Enabled = false;
            }
            return this.Pause(false);
        }

        /// <summary>
        /// Stops the animation.
        /// </summary>
        public bool StopAnimation()
        {
            // Disposes the timer and clears IsAnimating; returns whether there was a timer to
            // stop.
            if (m_animationTimer != null)
            {
                m_animationTimer.Dispose();
                m_animationTimer = null;
                this.ResetFlags(ElementInternalFlags.IsAnimating);
                return true;
            }
            return false;
        }

        /// <summary>
        /// Switches the timer between running and paused, keeping IsAnimating and the scroll helper
        /// in step with it. Returns true only when the state changed; with no timer, or when
        /// already in the requested state, it does nothing and returns false. Resuming re-applies
        /// m_timerInterval, so a speed or type change made while paused takes effect.
        /// </summary>
        private bool Pause(bool bPause)
        {
            if (m_animationTimer != null)
            {
                bool isAnimating = this.HasFlags(ElementInternalFlags.IsAnimating);
                if (bPause && isAnimating)
                {
                    this.ResetFlags(ElementInternalFlags.IsAnimating);
                    this.CloseScrollHelper();
                    m_animationTimer.Enabled = false;
                    return true;
                }
                else if (!bPause && !isAnimating)
                {
                    this.SetFlags(ElementInternalFlags.IsAnimating);
                    this.GetScrollHelper(true);
                    m_animationTimer.Interval = m_timerInterval;
                    m_animationTimer.Enabled = true;
                    return true;
                }
                return false;
            }
            return false;
        }

        protected override void OnPaint(UIPaintEventArgs e, Rectangle rect)
        {
            // Nothing is drawn for an empty display text.
            string sz = this.DisplayText;
            if (!String.IsNullOrEmpty(sz))
            {
                ScrollDirection scrDir = this.TouchScrollDirection;
                DrawStringOptions dtFlags = DrawStringOptions.None;
                Rectangle screenRect = rect;
                Size docSize = this.DocumentSize;

                Rectangle itemRect;
                // With no scroll direction the text fits, so it is drawn in the full rectangle
                // with default options; otherwise it is drawn in a rectangle the size of the
                // document.
                if (scrDir == ScrollDirection.None)
                {
                    itemRect = rect;
                }
                else
                {
                    if (scrDir == ScrollDirection.Horizontal)
                    {
                        Alignment txtAlign = this.TextAlignment;
                        dtFlags = DrawStringOptions.NoWrap;
                        // A horizontal ticker's single line is placed vertically by the text
                        // alignment. Middle alignments center it: a 40 px tall rect and a 20 px
                        // document move Y down by 10. Bottom alignments put its bottom on the
                        // rect's bottom, and top alignments keep Y.
                        switch (txtAlign)
                        {
                            case Alignment.MiddleCenter:
                            case Alignment.MiddleLeft:
                            case Alignment.MiddleRight:
                                rect.Y = rect.Y + (rect.Height - docSize.Height) / 2;
                                break;
                        }
                        if (txtAlign == Alignment.BottomLeft || txtAlign == Alignment.BottomCenter || txtAlign == Alignment.BottomRight)
                            rect.Y = rect.Bottom - docSize.Height;
                    }
                    itemRect = new Rectangle(rect.X, rect.Y, docSize.Width, docSize.Height);
                }

                Point scrollPos = this.ScrollPosition;

                Point viewOrigin = this.ViewOrigin;
                if (docSize.Width > 0)
                {
                    // Wraps the scroll position into [0, width). C# % keeps the sign of the
                    // dividend, so negative positions are first shifted by 20 widths: width 200
                    // and X = -50 give 3950 % 200 = 150.
                    scrollPos.X = scrollPos.X < 0 ? scrollPos.X + 20 * docSize.Width : scrollPos.X;
                    scrollPos.X = scrollPos.X % docSize.Width;
                }

                if (docSize.Height > 0)
                {
                    scrollPos.Y = scrollPos.Y < 0 ? scrollPos.Y + 20 * docSize.Height : scrollPos.Y;
                    scrollPos.Y = scrollPos.Y % docSize.Height;
                }

                // Shifts the text by the wrapped scroll offset relative to the view origin.
                itemRect.Offset(viewOrigin.X - scrollPos.X, viewOrigin.Y - scrollPos.Y);
                this.DrawString(e.Graphics, sz, itemRect, dtFlags);
                // In loop mode, when the text is larger than the view, a second copy fills the gap
                // left by the first; intersecting with the view gives the visible part of the
                // first copy.
                if (this.HasFlags(ScrollViewFlags.LoopScrollEnabled))
                {
                    itemRect.Intersect(rect);
                    if (scrDir == ScrollDirection.Horizontal)
                    {
                        if (screenRect.Width < docSize.Width)
                        {
                            // The first copy ends inside the view, so the next copy starts at its
                            // visible right edge and spans the view width.
                            if (itemRect.Right < rect.Right)
                            {
                                itemRect.X = itemRect.Right;
                                itemRect.Width = rect.Width;
                                this.DrawString(e.Graphics, sz, itemRect, dtFlags);
                            }
                            else if (itemRect.Left > rect.Left)
                            {
                                itemRect.X = itemRect.Left - docSize.Width;
                                itemRect.Width = docSize.Width;
                                this.DrawString(e.Graphics, sz, itemRect, dtFlags);
                            }
                        }
                    }
                    else
                    {
                        // The same rule applied vertically for the wrapped types.
                        if (screenRect.Height < docSize.Height)
                        {
                            if (itemRect.Bottom < rect.Bottom)
                            {
                                itemRect.Y = itemRect.Bottom;
                                itemRect.Height = rect.Height;
                                this.DrawString(e.Graphics, sz, itemRect, dtFlags);
                            }
                            else if (itemRect.Top > rect.Top)
                            {
                                itemRect.Y = itemRect.Top - docSize.Height;
                                itemRect.Height = docSize.Height;
                                this.DrawString(e.Graphics, sz, itemRect, dtFlags);
                            }
                        }
                    }
                }
            }
        }

        protected internal override void OnFontChanged(UIElement fontOwner, Font font)
        {
            // A font change alters the measured size, so the cache is cleared before layout is
            // rerun.
            m_textSize = Size.Empty;
            base.OnFontChanged(fontOwner, font);
            this.UpdateLayout();
        }

        protected override void OnResize(Size newCtrlSize)
        {
            // For types sharing a bit with mask 0xF0 the text wraps to the content width, so a
            // width change requires measuring again; other types ignore resizes here.
            bool bSetDocument = (m_animationType & (AnimationType)0xF0) != 0;
            base.OnResize(newCtrlSize);
            if (bSetDocument)
            {
                if (m_contentWidth != this.ContentSize.Width)
                {
                    m_textSize = Size.Empty;
                    this.UpdateLayout();
                }
            }
        }

        /// <summary>
        /// Sizes the scroll document from the text and picks the scroll direction. The animation is
        /// paused while this runs and resumed at the end whenever a timer exists.
        /// </summary>
        protected internal override void OnLayoutUpdated()
        {
            string displayText = this.DisplayText;
            ScrollDirection scrDir = ScrollDirection.None;
            this.Pause(true);
            if (String.IsNullOrEmpty(displayText))
            {
                // Empty text gets a zero document and stops the animation, after which the final
                // Pause(false) does nothing because no timer remains.
                this.SetDocument(0, 0, 1, 1);
                this.StopAnimation();
            }
            else
            {
                Size contentSize = this.ContentSize;
                bool bSetDocument = (m_animationType & (AnimationType)0xF0) != 0;
                if (m_textSize.IsEmpty)
                {
                    // Wrapping types measure against the content width; the others get an
                    // unbounded width so the text stays on one line.
                    int maxWidth = !bSetDocument ? Int32.MaxValue : this.ContentSize.Width;
                    // Measures with the hosting control's Graphics when there is one and with a
                    // screen Graphics otherwise; both are disposed right after measuring.
                    if (this.ElementContainer != null)
                    {
                        using (Graphics graphics = this.ElementContainer.CreateGraphics())
                        {
                            m_textSize = this.MeasureString(graphics, displayText, maxWidth);
                        }
                    }
                    else
                    {
                        using (ScreenGraphics screenGfx = new ScreenGraphics())
                        {
                            m_textSize = this.MeasureString(screenGfx.Graphics, displayText, maxWidth);
                        }
                    }
                    m_contentWidth = contentSize.Width;
                }

                Size textSize = m_textSize;
                // The margin is added only on the scrolled axis, and scrolling is needed only when
                // the content is smaller than the bare text. For example, content width 150 and
                // text width 200 give a 220-wide document that scrolls horizontally, while text
                // width 120 gives no scrolling.
                if (bSetDocument)
                {
                    textSize.Height = textSize.Height + m_textMargin;
                    scrDir = contentSize.Height < m_textSize.Height ? ScrollDirection.Vertical : ScrollDirection.None;
                }
                else
                {
                    textSize.Width = textSize.Width + m_textMargin;
                    scrDir = contentSize.Width < m_textSize.Width ? ScrollDirection.Horizontal : ScrollDirection.None;
                }

                // Height is passed before width, in the same order as the empty-text call above.
                this.SetDocument(textSize.Height, textSize.Width, 1, 1);
                this.TouchScrollDirection = scrDir;
            }
            this.Pause(false);
        }

        /// <summary>
        /// Computes where the next tick should scroll to without applying it. The position moves by
        /// m_moveOffset along the touch scroll direction. For types sharing a bit with mask 0x0C
        /// (horizontal) or 0xC0 (vertical), it is clamped to [0, document - page] and the step is
        /// reversed at either end: document 300, page 100 and X = 205 become 200 with a negative
        /// step. The result is then wrapped into [0, document).
        /// </summary>
        private Point GetNextPosition()
        {
            Point scrPos = this.ScrollPosition;
            Size docSz = this.DocumentSize;

            if (this.TouchScrollDirection == ScrollDirection.Horizontal && docSz.Width > 0)
            {
                scrPos.X = scrPos.X + m_moveOffset;
                if ((m_animationType & (AnimationType)0x0C) != 0)
                {
                    Size pageSz = this.ContentSize;
                    int pageWidth = pageSz.Width;
                    if (scrPos.X > docSz.Width - pageWidth)
                    {
                        scrPos.X = docSz.Width - pageWidth;
                        m_moveOffset = -m_moveOffset;
                    }
                    else if (scrPos.X < 0)
                    {
                        scrPos.X = 0;
                        m_moveOffset = -m_moveOffset;
                    }
                }

                // This is necessary when the text is scrolled to the left by the finger or middle button and focus is moved
                if (scrPos.X < 0) scrPos.X = scrPos.X + 3 * docSz.Width;
                // The modulo brings a position that ran past the end back to the start, e.g. width
                // 220 and X = 221 give 1.
                scrPos.X = scrPos.X % docSz.Width;
            }
            else if (docSz.Height > 0)
            {
                scrPos.Y = scrPos.Y + m_moveOffset;
                if ((m_animationType & (AnimationType)0xC0) != 0)
                {
                    Size pageSz = this.ContentSize;
                    int pageHeight = pageSz.Height;
                    if (scrPos.Y > docSz.Height - pageHeight)
                    {
                        scrPos.Y = docSz.Height - pageHeight;
                        m_moveOffset = -m_moveOffset;
                    }
                    else if (scrPos.Y < 0)
                    {
                        scrPos.Y = 0;
                        m_moveOffset = -m_moveOffset;
                    }
                }

                // This is necessary when the text is scrolled up by the finger or middle button and focus is moved
                if (scrPos.Y < 0) scrPos.Y = scrPos.Y + 3 * docSz.Height;
                scrPos.Y = scrPos.Y % docSz.Height;
            }

            return scrPos;
        }

        private void AnimationTimerTick(object sender, EventArgs e)
        {
            // Ticks do nothing once the hosting control is gone or disposed, and also while
            // TouchScrollHelper.NoActiveScrollers is false, so automatic steps do not run during
            // touch scrolling.
            if (this.ElementContainer != null && !this.ElementContainer.IsDisposed && TouchScrollHelper.NoActiveScrollers)
                this.MoveToNextPos();
        }

        private void MoveToNextPos()
        {
            UIElementControl container = this.ElementContainer;
            if (container != null && !container.IsDisposed)
            {
                // No step is taken while a scroll is already in progress.
                if (!this.IsScrolling)
                {
                    // Text that fits needs no scrolling, so the animation stops itself on the
                    // first tick.
                    if (this.TouchScrollDirection == ScrollDirection.None)
                    {
                        this.StopAnimation();
                    }
                    else if (this.Visible)
                    {
                        m_currentTimerInterval = m_timerInterval;
                        Point oldPos = this.ScrollPosition;
                        Point newPos = this.GetNextPosition();
                        // m_currentTimerInterval becomes 5 when the position did not change and
                        // 200 while the label is hidden; a hidden label is not moved.
                        if (newPos.X != oldPos.X || newPos.Y != oldPos.Y)
                            this.SetScrollPosition(newPos, ScrollType.Scroll);
                        else
                            m_currentTimerInterval = 5;
                    }
                    else
                    {
                        m_currentTimerInterval = 200;
                    }
                }
            }
        }
    }
}
