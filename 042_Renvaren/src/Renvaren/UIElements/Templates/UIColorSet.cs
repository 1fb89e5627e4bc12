/*
 * Extends the color item into a palette: a row of equal swatches, one for each entry in ColorList,
 * below an optional caption line. MeasureContentSize, GetCellAtPoint and OnPaint all derive
 * positions from ColorBoxSize, the caption height FontHeight + 1 and the list length, so hit
 * testing lines up with what is painted. SelectedIndex marks one swatch with an outline whose
 * shade contrasts with that swatch. The two pens for this outline are created here and disposed
 * alongside the base pens.
 */
using System.Drawing;
using Renvaren.Drawing;
using System.Collections.Generic;

namespace Renvaren.UIElements.Templates
{
	/// <summary>
	/// Basic colorSet item
	/// </summary>
	public class UIColorSet : UIColorItem
    {

        protected Pen m_darkSelectedPen;
        protected Pen m_lightSelectedPen;
        List<Color> m_colorList = null;
        int m_selectedIndex = -1;

    
        /// <summary>
		/// Constructor
		/// </summary>
        public UIColorSet()
        {
            // One more than the DPI-scaled width of 1, used by both selection pens.
            int selectedPenWidth = Constants.DPIScaleX(1) + 1; //at least 1 pixel wide

            m_darkSelectedPen = new Pen(Color.FromArgb(60, 60, 60), selectedPenWidth);
            m_lightSelectedPen = new Pen(Color.FromArgb(240, 240, 240), selectedPenWidth);

            // The label sits at the top left after the swatch width and gap, and the swatch row is
            // pinned to the bottom, so the caption line stays above the swatches; both setters
            // also flag the parent for relayout.
            ElementLayout defaultColorLabelLayout = new ElementLayout(new Thickness(UIColorItem.m_colorLabelMarginX + UIColorItem.m_colorBoxWidth, 0, 0, 0));
            defaultColorLabelLayout.HorizontalAlignment = HAlignment.Left;
            defaultColorLabelLayout.VerticalAlignment = VAlignment.Top;
            this.LabelLayout = defaultColorLabelLayout;
            this.ColorBoxLayout = new ElementLayout(0) {  Width = UIColorItem.m_colorBoxWidth, Height = 25, HorizontalAlignment = HAlignment.Left, VerticalAlignment = VAlignment.Bottom };
        }

		protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (this.m_darkSelectedPen != null)
                    this.m_darkSelectedPen.Dispose();

                if (this.m_lightSelectedPen != null)
                    this.m_lightSelectedPen.Dispose();
            }

            this.m_darkSelectedPen = null;
            this.m_lightSelectedPen = null;
            
            base.Dispose(disposing);
        }

        #region --- public interface ---

        /// <summary>
        /// Occurs when color box size is changed
        /// </summary>
        internal override bool OnColorBoxSizeChanged(Size sz)
        {
            // A zero height becomes a scaled 20 pixels here, instead of stretching as in the base
            // class.
            if (sz.Height == 0)
                sz.Height = Constants.DPIScaleX(20);

            if (sz == this.ColorBoxLayout.Size)
                return false;
            
            // The existing swatch margin is carried over into the new layout.
            Thickness ColorBoxMargin = this.ColorBoxLayout.Margin;

            ElementLayout defaultColorLabelLayout = new ElementLayout(new Thickness(UIColorItem.m_colorLabelMarginX + sz.Width, 0, 0, 0));
            defaultColorLabelLayout.HorizontalAlignment = HAlignment.Left;
            defaultColorLabelLayout.VerticalAlignment = VAlignment.Top;
            this.LabelLayout = defaultColorLabelLayout;

            this.ColorBoxLayout = new ElementLayout(0) { Width = sz.Width, Height = sz.Height, HorizontalAlignment = HAlignment.Left, VerticalAlignment = VAlignment.Bottom, Margin = ColorBoxMargin };
            
            if (this.Parent != null)
                this.Parent.SetFlags(ElementInternalFlags.LayoutUpdated);

			return true;
        }

        /// <summary>
        /// Gets a Size that is the lower-right corner of the bounding rectangle that is the specified size and arranged according to the dock and anchor settings.
        /// </summary>
        /// <param name="gx">Graphics context.</param>
        /// <param name="availableSize">The available size that this object can give to child objects.</param>
        /// <returns>The size that this element determines it needs during layout, based on its agreement with its parent element for how much space is available to it.</returns>
        protected internal override System.Drawing.Size MeasureContentSize(Graphics gx, Size availableSize)
        {
            // The width is one swatch per color, so a 30 by 25 box with 5 colors gives 150 by 25.
            // A zero height falls back to the swatch width, making the swatches square.
            Size fixedSize = ColorBoxSize;
            if (ColorList != null)
            {
                Size boxSize = ColorBoxSize;
                fixedSize.Width = (boxSize.Width * ColorList.Count); 
            }

            if (fixedSize.Height == 0)
                fixedSize.Height = ColorBoxSize.Width;

            // The caption counts only when the element stretches: it widens the result if it is
            // longer and adds its height plus one separator pixel, so an 80 by 13 caption turns
            // 150 by 25 into 150 by 39.
            if(HorizontalAlignment == HAlignment.Stretch || VerticalAlignment == VAlignment.Stretch)
                if (ShowColorName)
                {
                    string title = Text;

                    if (!string.IsNullOrEmpty(title))
                    {
						Size sizeCaption = MeasureString(gx, title);

                        if (sizeCaption.Width > fixedSize.Width)
							fixedSize.Width = sizeCaption.Width;

                        fixedSize.Height += sizeCaption.Height + 1;
                    }
                }

			return fixedSize;
        }


        /// <summary>
		/// Returns cell at specified point.
		/// </summary>
		/// <param name="pX">X coordinate</param>
		/// <param name="pY">Y coordinate</param>
		protected internal virtual int GetCellAtPoint(int pX, int pY)
		{
			// The origin comes from Bounds plus Padding, so points are in the parent's
			// coordinates; -1 means the point is outside the swatch row.
			int selectedIndex = -1;
			Size boxSize = ColorBoxSize;
			int itemWidth = boxSize.Width;
			int itemHeight = boxSize.Height;
			int startX = 0, startY = 0;
			// Without a list one cell is assumed, so a hit there still yields index 0.
			int pCount = this.ColorList != null ? this.ColorList.Count : 1;
			
			if(itemHeight == 0)
				itemHeight = itemWidth;

			startX += this.Bounds.Left + this.Padding.Left;
			// The caption line is skipped just as OnPaint skips it, by FontHeight plus one pixel.
			startY = ((ShowColorName) ? (this.FontHeight + 1) : 0) + this.Bounds.Top + this.Padding.Top;

			// With Bounds.Left 10, Padding.Left 2 and swatch width 30, pX 75 gives (75 - 12) / 30
			// = 2.
			if (pX >= startX && pX < startX + pCount * itemWidth && pY >= startY && pY < startY + itemHeight )
				selectedIndex = (pX - startX) / itemWidth;
			
			return selectedIndex;
		}
        /// <summary>
        /// Returns or sets color array of color set.
        /// </summary>
        public List<Color> ColorList
        {
            get { return m_colorList; } 
            // Compared by reference: assigning another list repaints, while editing the same list
            // in place does not.
            set { if (m_colorList != value){
                m_colorList = value;
                Invalidate();
            }}
        }
        /// <summary>
        /// Returns or sets the selected index
        /// </summary>
        public int SelectedIndex
        {
            get { return m_selectedIndex; }

            set
            {
                // Not checked against the list; a value with no matching swatch simply shows no
                // selection.
                if (m_selectedIndex != value)
                {
                    m_selectedIndex = value;
                    Invalidate();
                }
            }
        }

        #endregion

        /// <summary>
        /// Draw element
        /// </summary>
        protected override void OnPaint(UIPaintEventArgs e, Rectangle rect)
        {
            Graphics gx = e.Graphics;
            int startX = rect.Left, startY = rect.Top;
            if (ShowColorName)
            {
                DrawString(gx, Text, new Rectangle(startX, startY, rect.Width, FontHeight));
                startY += (FontHeight + 1);
            }

            if (ColorList != null)
            {
                // Swatches start one pixel in so that the outer outline at startX does not cover
                // the first one.
                int x = startX + 1; //border pixel
                
                Size boxSize = ColorBoxSize;
                int itemWidth = boxSize.Width;
                
                int itemHeight = boxSize.Height;
                if(itemHeight == 0)
                    itemHeight = ColorBoxSize.Width; 
                
                for (int i = 0; i < ColorList.Count; i++)
                {
                    Color c = ColorList[i];
                    
                    using (Brush b = new SolidBrush(c))
                    {
                        // Filled one pixel short of itemHeight, leaving the bottom row for the
                        // outer outline.
                        gx.FillRectangle(b, x, startY, itemWidth, itemHeight - 1);
                    }
                    
                    if (this.SelectedIndex == i)
                    {
                        // The channel average picks the outline: above 128 gets the dark pen,
                        // otherwise the light one. White averages 255 and gets dark; navy (0, 0,
                        // 128) averages 42 and gets light.
                        int luminance = (c.R + c.G + c.B) / 3; //quick and dirty color luminance algorithm
                        gx.DrawRectangle(luminance > 128 ? this.m_darkSelectedPen : this.m_lightSelectedPen, x, startY, itemWidth - 2, itemHeight - 2);
                    }
                    
                    x += itemWidth;
                }
                
                // A single outline around the whole row, starting one pixel above the swatches.
                gx.DrawRectangle(m_blackPen, startX, startY - 1, ColorList.Count * itemWidth, itemHeight);
            }
        }

        /// <summary>
        /// Sets the theme appearance.
        /// </summary>
        internal override void SetDefaultAppearance(UIElementAppearance p, Themes.UIStyle style)
		{
			// Padding of a DPI-scaled 2 on all four sides.
			Padding = new Thickness(Constants.DPIScaleX(2));
			TextAlignment = Alignment.MiddleLeft;

        }

    }
}
