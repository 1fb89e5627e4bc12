/*
 * Turns a label into a clickable link. While a press is held over the text, the text is drawn in
 * the active-link color; once the link is marked visited it uses the visited color; otherwise it
 * uses the normal fore color. Each paint stores the rectangle the text actually covers, and the
 * mouse handlers test against that rectangle. This decides whether a press starts activation and
 * whether later moves and the release still count as a click. Activation is cleared on mouse up
 * and on losing focus. Each change to a color or state redraws the content.
 */
using System;
using Renvaren.Drawing;
using Renvaren.UIElements.Themes;
using System.Xml.Serialization;
using System.Drawing;
using System.ComponentModel;

namespace Renvaren.UIElements
{
    public class UILinkLabel : UILabel
    {
        public UILinkLabel()
        {
            this.WordWrap = false;
            this.m_layoutRules = LayoutBehaviorRules.Moveable;
        }

        internal override ElementInternalFlags DefaultFlags()
        {
            return ElementInternalFlags.IsFocusable | ElementInternalFlags.AutoSizeMode | ElementInternalFlags.IsTabStop;
        }

        internal override void SetDefaultAppearance(UIElementAppearance p, UIStyle style)
        {
            base.SetDefaultAppearance(p, style);
            UIText t = p.Text;
            t.ForeColor = Color.Blue;
            t.Font = style.DefaultFonts.LinkLabel;
        }

        [XmlAttribute]
        [DefaultValue(typeof(Color), "FFFF0000")]
        public Color ActiveLinkColor
        {
            get
            {
                return this.m_activeLinkColor;
            }

            set
            {
                if (this.m_activeLinkColor != value)
                {
                    // An empty color falls back to red, the same as the field's initial value, so
                    // the property never holds Color.Empty.
                    if (value.IsEmpty)
                    {
                        value = Color.Red;
                    }

                    this.m_activeLinkColor = value;
                    this.InvalidateContent();
                }
            }
        }

        [XmlAttribute]
        [DefaultValue(typeof(Color), "FF800080")]
        public Color VisitedLinkColor
        {
            get
            {
                return this.m_visitedLinkColor;
            }

            set
            {
                if (this.m_visitedLinkColor != value)
                {
                    if (value.IsEmpty)
                    {
                        // An empty color falls back to blue, not to the initial purple.
                        value = Color.Blue;
                    }

                    this.m_visitedLinkColor = value;
                    this.InvalidateContent();
                }
            }
        }

        [DefaultValue(false)]
        [XmlAttribute]
        public bool LinkVisited
        {
            get
            {
                return this.m_linkVisited;
            }

            set
            {
                if (this.m_linkVisited != value)
                {
                    this.m_linkVisited = value;
                    this.InvalidateContent();
                }
            }
        }

        protected override void OnPaint(UIPaintEventArgs e, Rectangle rect)
        {
            // The shared fore color is only overridden for this paint and is restored at the end,
            // so later drawing still sees the normal color.
            Color oldColor = this.ActualDrawObjects.ForeColor;

            if (this.LinkActivated)
            {
                this.ActualDrawObjects.ForeColor = this.ActiveLinkColor;
            }
            else if (this.LinkVisited)
            {
                this.ActualDrawObjects.ForeColor = this.VisitedLinkColor;
            }

            Rectangle textArea = this.OnDrawImageAndText(e, rect, this.DisplayText, this.ImageToDraw);
            Rectangle containerRect = this.ElementToContainer();
            // Subtracting the element's container position stores the link area relative to the
            // element rather than the container.
            textArea.Offset(-containerRect.X, -containerRect.Y);

            Size textSize = base.MeasureString(e.Graphics, this.DisplayText, textArea.Width);
            // The link area exists only after a paint. Until then it is empty, so every press is
            // cancelled.
            this.m_linkArea = this.CalculateLinkArea(textArea, textSize);
            this.ActualDrawObjects.ForeColor = oldColor;
        }

        protected override void OnMouseDown(UIMouseEventArgs e)
        {
            // A press outside the drawn text cancels both the click and the matching up event, so
            // only the text itself acts as the link.
            if (!this.m_linkArea.IsEmpty && this.m_linkArea.Contains(e.Location))
            {
                this.LinkActivated = true;
                this.m_mouseDown = true;
            }
            else
            {
                e.ClickCanceled = true;
                e.UpEventCanceled = true;
            }

            base.OnMouseDown(e);
        }

        protected internal override void OnMouseMove(UIMouseEventArgs e)
        {
            if (this.m_mouseDown)
            {
                // While the button is held, moving off the text cancels the click and deactivates
                // the link. Moving back onto it re-enables both.
                e.ClickCanceled = this.m_linkArea.IsEmpty || !this.m_linkArea.Contains(e.Location);
                e.UpEventCanceled = e.ClickCanceled;
                this.LinkActivated = !e.ClickCanceled;
            }

            base.OnMouseMove(e);
        }

        protected internal override void OnMouseUp(UIMouseEventArgs e)
        {
            // State is reset before the base handler runs, so the redraw shows the link as
            // inactive.
            this.m_mouseDown = false;
            this.LinkActivated = false;
            base.OnMouseUp(e);
        }

        protected internal override void OnLostFocus()
        {
            this.m_mouseDown = false;
            this.LinkActivated = false;
            base.OnLostFocus();
        }

        private bool LinkActivated
        {
            get
            {
                return this.m_linkActivated;
            }

            set
            {
                if (this.m_linkActivated != value)
                {
                    this.m_linkActivated = value;
                    this.InvalidateContent();
                }
            }
        }

        /// <summary>
        /// Shrinks the text area to the measured text size and shifts it by the alignment. For
        /// example, with an area 100 wide and text 40 wide, right alignment gives an offset of 60
        /// and centre alignment halves it to 30. Text wider than the area gets no offset and keeps
        /// the full width.
        /// </summary>
        private Rectangle CalculateLinkArea(Rectangle rect, Size size)
        {
            Alignment align = this.TextAlignment;

            // When the alignment holds every bit of MiddleLeft, the text stays at the left edge
            // and no horizontal shift is applied.
            if ((align & Alignment.MiddleLeft) != Alignment.MiddleLeft)
            {
                int hOffset = size.Width < rect.Width ? rect.Width - size.Width : 0;

                if ((align & Alignment.MiddleRight) != Alignment.MiddleRight)
                {
                    hOffset /= 2;
                }

                rect.X += hOffset;
            }

            if (size.Width < rect.Width)
            {
                rect.Width = size.Width;
            }

            // The vertical case mirrors the horizontal one, using TopCenter for no shift and
            // BottomCenter for the full offset.
            if ((align & Alignment.TopCenter) != Alignment.TopCenter)
            {
                int vOffset = size.Height < rect.Height ? rect.Height - size.Height : 0;

                if ((align & Alignment.BottomCenter) != Alignment.BottomCenter)
                {
                    vOffset /= 2;
                }

                rect.Y += vOffset;
            }

            if (size.Height < rect.Height)
            {
                rect.Height = size.Height;
            }

            return rect;
        }

        private bool m_linkVisited;
        private bool m_linkActivated;
        private bool m_mouseDown;

        private Color m_activeLinkColor = Color.Red;
        private Color m_visitedLinkColor = Color.Purple;
        /// <summary>
        /// Stays empty until the first paint records where the text was drawn.
        /// </summary>
        private Rectangle m_linkArea = Rectangle.Empty;
    }
}
