/*
 * Draws a color swatch and an optional caption side by side inside a UI element. Two ElementLayout
 * objects place the swatch and the label within the element's rectangle. MeasureContentSize and
 * OnPaint both read these layouts, while the setters and OnColorBoxSizeChanged replace them and
 * flag the parent for a new layout pass. Instances start out sharing static default layouts, which
 * ScaleElement swaps for private copies before scaling. The two pens made in the constructor
 * outline the swatch and are released in Dispose.
 */
using System.Drawing;
using Renvaren.Drawing;

namespace Renvaren.UIElements.Templates
{
	/// <summary>
	/// Basic color item
	/// </summary>
	public class UIColorItem : UIControl
	{
        /// <summary>
        /// The label's default left margin is the swatch width plus the gap, 30 + 4 = 34 pixels, so
        /// text starts just after the swatch.
        /// </summary>
        internal static int m_colorBoxWidth = 30;
        internal static int m_colorLabelMarginX = 4;
        /// <summary>
        /// Shared by every instance until ScaleElement or a setter replaces the reference; scaling
        /// these in place would affect all instances still using them.
        /// </summary>
        internal static ElementLayout m_defaultColorBoxLayout = new ElementLayout(0) { Width = m_colorBoxWidth, HorizontalAlignment = HAlignment.Left };
        internal static ElementLayout m_defaultColorLabelLayout = new ElementLayout(new Thickness(m_colorLabelMarginX + m_colorBoxWidth, 0, 0, 0));
        ElementLayout m_colorBoxLayout = m_defaultColorBoxLayout;
        ElementLayout m_labelLayout = m_defaultColorLabelLayout;
        /// <summary>
        /// Dark pen for the outer outline and the empty-color cross; white pen for the inner
        /// outline.
        /// </summary>
        protected Pen m_blackPen;
        protected Pen m_whitePen;
        Color m_color = Color.Empty;
        bool m_bShowColorName = true;

    
        /// <summary>
		/// Constructor
		/// </summary>
        public UIColorItem()
        {
            m_blackPen = new Pen(Color.FromArgb(60, 60, 60));
            m_whitePen = new Pen(Color.White);
        }

		/// <summary>
		/// Pens are disposed only on explicit disposal, but the references are cleared on both
		/// paths.
		/// </summary>
		protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (m_blackPen != null)
                    m_blackPen.Dispose();

                if (m_whitePen != null)
                    m_whitePen.Dispose();
            }

            m_blackPen = null;
            m_whitePen = null;

            base.Dispose(disposing);
        }
        /// <summary>
        /// Returns or sets the color.
        /// </summary>
        public Color Color
        {
            get { return m_color; }
            set
            {
                // Repaints only on an actual change; Color.Empty is drawn as a crossed box.
                if (m_color != value)
                {
                    m_color = value;
                    Invalidate();
                }
            }
        }
        /// <summary>
        /// Gets a Size that is the lower-right corner of the bounding rectangle that is the specified size and arranged according to the dock and anchor settings.
        /// </summary>
        /// <param name="gx">Graphics context.</param>
        /// <param name="availableSize">The available size that this object can give to child objects.</param>
        /// <returns>The size that this element determines it needs during layout, based on its agreement with its parent element for how much space is available to it.</returns>
        protected internal override System.Drawing.Size MeasureContentSize(Graphics gx, Size availableSize)
        {
            // Starts from the swatch's fixed size plus its margin on the aligned side; a stretched
            // axis takes the whole available extent instead.
            var colorBoxSize = m_colorBoxLayout.Size;

            if (m_colorBoxLayout.HorizontalAlignment == HAlignment.Stretch)
                colorBoxSize.Width = availableSize.Width;
            else if (m_colorBoxLayout.HorizontalAlignment == HAlignment.Left)
                colorBoxSize.Width += m_colorBoxLayout.Margin.Left;
            else if (m_colorBoxLayout.HorizontalAlignment == HAlignment.Right)
                colorBoxSize.Width += m_colorBoxLayout.Margin.Right;

            // MAX_CONTENT_SIZE stands for an unbounded height, in which case a stretched swatch
            // falls back to one line of text.
            if (m_colorBoxLayout.VerticalAlignment == VAlignment.Stretch)
                colorBoxSize.Height = (availableSize.Height == UIBaseListView.MAX_CONTENT_SIZE) ? this.FontHeight : availableSize.Height;
            else if (m_colorBoxLayout.VerticalAlignment == VAlignment.Top)
                colorBoxSize.Height += m_colorBoxLayout.Margin.Top;
            else if (m_colorBoxLayout.VerticalAlignment == VAlignment.Bottom)
                colorBoxSize.Height += m_colorBoxLayout.Margin.Bottom;

            // The caption affects the result only when the element stretches. A stretched swatch
            // grows to at least the caption width; otherwise the width becomes label margin plus
            // caption width, so margin 34 and caption 60 give 94.
            if (m_layout.ContainStretch)
            {
                if (this.m_bShowColorName == true)
                {
                    string title = Text;
                    
                    if (!string.IsNullOrEmpty(title))
                    {
                       Size sizeCaption = this.MeasureString(gx, Text);

                        if (m_colorBoxLayout.HorizontalAlignment == HAlignment.Stretch)
                        {
                            //color pattern controll
                            if (colorBoxSize.Width < sizeCaption.Width)
                                colorBoxSize.Width = sizeCaption.Width;
                        }
                        else
                        {
                            //label control
                            colorBoxSize.Width = m_labelLayout.Margin.Horizontal + sizeCaption.Width;
                        }

                        if (sizeCaption.Height > colorBoxSize.Height)
                                colorBoxSize.Height = sizeCaption.Height;
                    }
                }
                else if(colorBoxSize.Height == 0)
                    colorBoxSize.Height = FontHeight;
            }


            return colorBoxSize;
        }

        /// <summary>
        /// Gets or sets a value indicating whether the color name is visible.
        /// </summary>
        public bool ShowColorName
        {
            get { return m_bShowColorName; }

            set
            {
                if (m_bShowColorName != value)
                {
                    m_bShowColorName = value;
                }
            }
        }
        /// <summary>
		/// Returns or sets the size of color rectangle.
		/// </summary>
		public Size ColorBoxSize
		{
            get { return this.m_colorBoxLayout.Size; }
			// Setting goes through OnColorBoxSizeChanged so that a subclass can apply its own
			// sizing rules.
			set { OnColorBoxSizeChanged(value);}
		}

        /// <summary>
        /// Occurs when color box size is changed
        /// </summary>
        internal virtual bool OnColorBoxSizeChanged(Size sz)
        {
                    
            // A zero dimension means stretch, so it counts as unchanged when that axis already
            // stretches; && binds tighter than ||, so each test reads "same size, or zero and
            // already stretching". False signals that nothing changed.
            if (sz.Width == m_colorBoxLayout.Width || sz.Width == 0 && m_colorBoxLayout.HorizontalAlignment == HAlignment.Stretch)
                if (sz.Height == m_colorBoxLayout.Height ||	sz.Height == 0 && m_colorBoxLayout.VerticalAlignment == VAlignment.Stretch)
				    return false;
		    
            // Fixed sizes are left-aligned and vertically centred. (40, 0) gives a 40-wide swatch
            // stretched vertically, and the label margin becomes 4 + 40 = 44.
            m_colorBoxLayout = new ElementLayout((sz.Width == 0) ? HAlignment.Stretch : HAlignment.Left, (sz.Height == 0) ? VAlignment.Stretch : VAlignment.Center, 0, 0, 0, 0, sz.Width, sz.Height);
           
            m_labelLayout = new ElementLayout(new Thickness( (m_colorLabelMarginX + sz.Width),0,0,0));

            // The parent does the relayout; here only its flag is set.
            if (this.Parent != null)
                Parent.SetFlags(ElementInternalFlags.LayoutUpdated);

			return true;
        }

        /// <summary>
        /// Sets or gets the color block layout.
        /// </summary>
        public ElementLayout ColorBoxLayout
        {
            get { return this.m_colorBoxLayout; }
            set 
            {
                // The new layout is stored by reference, not copied.
                m_colorBoxLayout = value;
                if (this.Parent != null)
                    Parent.SetFlags(ElementInternalFlags.LayoutUpdated);
            }
        }

        /// <summary>
        /// Sets or gets the label layout.
        /// </summary>
        public ElementLayout LabelLayout
        {
            get { return this.m_labelLayout; }
            set 
            {
                m_labelLayout = value;
                if (this.Parent != null)
                    Parent.SetFlags(ElementInternalFlags.LayoutUpdated);
            }
        }

        /// <summary>
        /// Draw element
        /// </summary>
        protected override void OnPaint(UIPaintEventArgs e, Rectangle rect)
        {
            Graphics gx = e.Graphics; 
            
            // When rect is tall enough, the swatch height becomes rect.Height - 1, so the outline
            // drawn by DrawRectangle, which covers one pixel past the height, stays inside rect.
            Rectangle colorRect = m_colorBoxLayout.GetBounds(rect);
            if(rect.Height >= colorRect.Height)
                colorRect.Height = rect.Height - 1;

            //do not draw if colour marker is not in invalidated rect
            if (colorRect.IntersectsWith(e.Clip.Rectangle))
            {
                if (!Color.IsEmpty)
                {
                    using (Brush b = new SolidBrush(Color))
                    {
                        // The fill and the white outline use a rectangle one pixel inside the
                        // black outline, giving a double border.
                        Rectangle inner = colorRect;
                        inner.Inflate(-1, -1);
                        gx.FillRectangle(b, inner);
                        gx.DrawRectangle(m_whitePen, inner);
                        gx.DrawRectangle(m_blackPen, colorRect);
                    }
                }
                else
                {
                    //crossed box for an empty color
                    gx.DrawRectangle(m_blackPen, colorRect);
                    gx.DrawLine(m_blackPen, colorRect.Left, colorRect.Top, colorRect.Right, colorRect.Bottom);
                    gx.DrawLine(m_blackPen, colorRect.Left, colorRect.Bottom, colorRect.Right, colorRect.Top);
                }
            }

            // The label is drawn whether or not the swatch passed the clip test.
            if (ShowColorName && !string.IsNullOrEmpty(Text))
            {
                Rectangle labelRect = this.m_labelLayout.GetBounds(rect);
                DrawString(gx, Text, labelRect);
            }
         }

        /// <summary>
        /// The default layouts are shared statics, so they are replaced with fresh copies before
        /// Scale, which would otherwise resize the swatch of every instance still using them.
        /// </summary>
        protected override void ScaleElement(SizeF factor, System.Windows.Forms.BoundsSpecified specified)
        {
            base.ScaleElement(factor, specified);
            // specified is a flags value; zero means no bounds are being scaled.
            if (specified != 0)
            {
                if (object.ReferenceEquals(m_colorBoxLayout, m_defaultColorBoxLayout))
                    m_colorBoxLayout = new ElementLayout(0) { Width = m_colorBoxWidth, HorizontalAlignment = HAlignment.Left };
                if (object.ReferenceEquals(m_labelLayout, m_defaultColorLabelLayout))
                    m_labelLayout = new ElementLayout(new Thickness(m_colorLabelMarginX + m_colorBoxWidth, 0, 0, 0));
                this.m_colorBoxLayout.Scale(factor.Width, factor.Height);
                this.m_labelLayout.Scale(factor.Width, factor.Height);
            }
        }
        /// <summary>
        /// Sets the theme appearance.
        /// </summary>
        internal override void SetDefaultAppearance(UIElementAppearance p, Themes.UIStyle style)
		{
			// Two pixels on each side and one pixel above and below, with text centred vertically
			// at the left.
			Padding = new Thickness(2,1,2,1);
            m_textAlignment = Alignment.MiddleLeft;
        }

    }
}
