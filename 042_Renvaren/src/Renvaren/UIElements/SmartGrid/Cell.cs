/*
 * Models one grid cell at a row and column index. Its size is read live from its Column and Row,
 * its style and image come from the column, and Data reads and writes through the row's indexer
 * for that column. Data and selection changes are reported to the owning grid through
 * SetChangeLocal. Draw paints the background, an optional image, the formatted text with an
 * optional tooltip, and an optional border, using the grid's palette wherever a style color is
 * Transparent. CustomCell lets one cell override Text, Image and Style while keeping the column
 * values as fallbacks.
 */
using System;
using System.Drawing;
using System.Runtime.CompilerServices;
using System.Xml.Serialization;

namespace Renvaren.UIElements.SmartGrid
{
	public class Cell
	{
		protected UISmartGrid Parent;

		public readonly int RowIndex;
		public readonly int ColumnIndex;
		public readonly Column Column;
		public readonly Row Row;

		/// <summary>
		/// m_X and m_Y are the cell's pixel origin for drawing; the short constructor leaves both
		/// at -1.
		/// </summary>
		private int m_X;
		private int m_Y;
		/// <summary>
		/// m_Width and m_Height are only used when Column or Row is null; otherwise Width and
		/// Height read the live column and row sizes.
		/// </summary>
		private int m_Width;
		private int m_Height;

		private Style m_Style;
		private bool m_bSelected;

		/// <summary>
		/// Border settings belong to this cell object and start off, black and zero wide.
		/// </summary>
		private bool m_border;
		private Color m_borderColor;
		private int m_borderWidth;

		internal Rectangle Rectangle
		{
			get
			{
				return new Rectangle(m_X,m_Y,m_Width,m_Height);
			}
		}

		internal Cell(UISmartGrid parent, int rowIndex, int columnIndex):this(parent,rowIndex,columnIndex,-1,-1,false)
		{
		}

		internal Cell(UISmartGrid parent, int rowIndex, int columnIndex, int x,int y,bool bSelected)
		{
			this.RowIndex = rowIndex;
			this.ColumnIndex = columnIndex;
			this.Parent = parent;

			m_X = x;
			m_Y = y;
			// Column and Row are looked up once and kept; Width, Height, Style and Data all go
			// through them afterwards.
			this.Column = parent.Columns[columnIndex];
			this.Row = parent.Rows[rowIndex];
			m_Width = this.Column != null ? this.Column.Width : UISmartGrid.DefaultColumnWidth;
			m_Height = this.Row != null ? this.Row.Height : UISmartGrid.DefaultRowHeight;
			m_Style = this.Column.GetStyle(this);
			m_bSelected = bSelected;
			m_border = false;
			m_borderColor = Color.Black;
		}

		/// <summary>
		/// Copies parent, indices, position and selection only, so border settings go back to their
		/// defaults.
		/// </summary>
		internal Cell(Cell cell):this(cell.Parent, cell.RowIndex, cell.ColumnIndex, cell.X, cell.Y, cell.Selected)
		{
		}

		public virtual bool IsInEditMode
		{
			get
			{
				return Parent.IsInEditMode(this);
			}
		}

		public int X
		{
			get
			{
				return m_X;
			}
		}

		public int Y
		{
			get
			{
				return m_Y;
			}
		}

		public bool Alternating
		{
			get
			{
				// Odd row indexes count as alternating: row 3 gives 3 & 1 = 1. Header row -1 also
				// yields true, but CellTypeIndex checks Header first.
				return (RowIndex & 1) == 1;
			}
		}

		public bool Header
		{
			get
			{
				// A negative row or column index marks a header cell.
				return ColumnIndex < 0 || RowIndex < 0;
			}
		}

		public virtual bool Selected
		{
			get
			{
				return m_bSelected;
			}
			set
			{
				// The grid is only notified on a real change. Selected passes false to
				// SetChangeLocal, while the Data setter passes true.
				if (m_bSelected != value)
				{
					m_bSelected = value;
					Parent.SetChangeLocal(this, false);
				}
			}
		}

		public int Width
		{
			get
			{
				if(this.Column != null)
				{
					return Column.Width;
				}
				else
					return m_Width;
			}
		}

		public int Height
		{
			get
			{
				if(Row != null)
				{
					return Row.Height;
				}
				else
					return  m_Height;
			}
		}

		public virtual Image Image
		{
			get
			{
				return Column.GetImage(this);
			}
			set
			{
			}
		}

		public object Data
		{
			get
			{
				// The value lives in the row, keyed by column, so any Cell object for the same
				// position sees the same data.
				return Row[Column];
			}
			set
			{
				Row[Column] = value;
				Parent.SetChangeLocal(this, true);
			}
		}

		public virtual string Text
		{
			get
			{
				// Formats through the virtual Style, so a CustomCell style override also changes
				// the shown text.
				return Style.Format(this.Data);
			}
			set
			{
			}
		}

		public virtual Style Style
		{
			get
			{

				return Column.GetStyle(this);
			}
			set
			{
			}
		}

		public bool Border
		{
			get
			{
				return m_border;
			}
			set
			{
				if(m_border != value)
				{
					m_border = value;
				}
			}
		}

		public Color BorderColor
		{
			get
			{
				return m_borderColor;
			}
			set
			{
				m_borderColor = value;
			}
		}

		public int BorderWidth
		{
			get
			{
				return m_borderWidth;
			}
			set
			{
				m_borderWidth = value;
			}
		}

		/// <summary>
		/// Picks the palette slot for the background, checked in priority order: header 3, selected
		/// 2, alternating 1, otherwise 0. Draw adds 4 to get the default text color, so the slots
		/// run from 0 to 7.
		/// </summary>
		internal int CellTypeIndex
		{
			get
			{
				if(Header)
				{
					return 3;
				}
				else
				{
					if(Selected)
					{
						return 2;
					}
					else
					{
						if(Alternating)
						{
							return 1;
						}
						else
						{
							return 0;
						}
					}
				}
			}
		}

		protected internal virtual void Draw(Graphics gr)
		{
			bool rightToLeft = Parent != null ? Parent.RightToLeft : false;
			Style sty = Style;
			int cellWidth = Width;
			int cellHeight = Height;
			int cellTypeIndex = CellTypeIndex;
			Color color = (sty.BackColor);
			// Transparent in the style means the cell has no color of its own, so the grid's
			// palette entry for this cell type is used.
			if(color == Color.Transparent)
			{
				color = Parent.GetColor(cellTypeIndex);
			}
		
			bool bLines = Parent != null && Parent.GridLines ;
			bool colLine = Column != null && Column.GridLine ;

			if(Header && Parent != null && Parent.HeaderVistaStyle || Selected && Parent != null && Parent.SelectionVistaStyle)
			{
				Renvaren.Drawing.GraphicsEx.DrawVistaGradient(gr,color,new Rectangle(m_X + (rightToLeft && colLine ? 1 : 0), m_Y, cellWidth - (colLine ? 1 : 0), cellHeight - (Header || bLines ? 1 : 0)), Renvaren.Drawing.FillDirection.Vertical);
			}
			else
			{
				// The fill leaves one pixel on the right (on the left in right-to-left) when the
				// column draws a grid line, and one at the bottom for headers or when grid lines
				// are on. For example, an 80x20 cell with both becomes a 79x19 fill.
				gr.FillRectangle(UISmartGrid.GetBrush(color),m_X + (rightToLeft && colLine ? 1 : 0), m_Y, cellWidth - (colLine ? 1 : 0), cellHeight- (Header || bLines ? 1 : 0));
			}


			ImagePosition position = sty.ImagePosition;
			// Foreground suppresses the text and None suppresses the image; every other position
			// keeps both.
			string text = position == ImagePosition.Foreground ? null : Text;
			Image image = position == ImagePosition.None ? null : Image;

			// Margins scale with DPI: 2, 1, 4 and 2 pixels at 96 DPI, and 3, 1, 6 and 3 at 144
			// DPI. The text is inset by lrm on the left and loses lmr in width, which is lrm on
			// each side.
			float ky = gr.DpiX/96f;
			float kx = gr.DpiY/96f;
			int lrm = (int)(2*ky);
			int tbm = (int)(1*kx);
			int lmr = (int)(4*ky);
			int tmb = (int)(2*kx);

			Rectangle imgRectangle;
			Rectangle textRectangle;
			
			if(position == ImagePosition.Background || position == ImagePosition.Foreground)
			{
				imgRectangle = new Rectangle(m_X, m_Y, cellWidth, cellHeight);
				textRectangle = new Rectangle(m_X + lrm, m_Y + tbm, cellWidth - lmr, cellHeight - tmb);
			}
			else if(image != null)
			{
				int imgWidth = image.Width;
				// With AutoResize the image width follows the grid scale factor, and it is then
				// capped at the cell width.
				if(sty.AutoResize && UISmartGrid.ScaleFactor.Width != 1)
				{
					imgWidth = (int)(UISmartGrid.ScaleFactor.Width * imgWidth);
				}
				imgWidth = Math.Min(imgWidth,cellWidth);
				if(position == ImagePosition.Left)
				{
					imgRectangle = new Rectangle(m_X, m_Y, imgWidth, cellHeight);
					// Text gets what is left. A 50-pixel cell with a 16-pixel image at 96 DPI
					// leaves 50 - 16 - 4 = 30 pixels; if nothing is left, the text is dropped.
					textRectangle = new Rectangle(m_X + imgWidth + lrm, m_Y + tbm, cellWidth - imgWidth - lmr, cellHeight - tmb);
					if(textRectangle.Width <= 0)
						text = null;
				}
				else
				{
					// Any position other than Left puts the image against the right edge, with X
					// clamped to 0.
					imgRectangle = new Rectangle(m_X + cellWidth - imgWidth, m_Y, imgWidth, cellHeight);
					if(imgRectangle.X < 0)
						imgRectangle.X = 0;
					textRectangle = new Rectangle(m_X + lrm, m_Y + tbm, cellWidth - imgWidth - lmr, cellHeight - tmb);
					if(textRectangle.Width <= 0)
						text = null;
				}
			}
			else
			{
				imgRectangle = Rectangle.Empty;
				textRectangle = new Rectangle(m_X + lrm, m_Y + tbm, cellWidth - lmr, cellHeight - tmb);

			}
			
			if(image != null)
			{
				Renvaren.Drawing.AlignmentDefault ia = sty.ImageAlignment;
				if(ia == Renvaren.Drawing.AlignmentDefault.Default)
				{
					ia = Column.Alignment;
				}
				Color tc = sty.TransparentColor;
				if(sty.AutoTransparent)
				{
					// AutoTransparent uses the top-left pixel as the transparent color, which
					// requires the image to be a Bitmap.
					tc = ((Bitmap)image).GetPixel(0,0);
				}
				Renvaren.Drawing.Utility.DrawImage(gr,image,imgRectangle, tc, (Renvaren.Drawing.Alignment)ia, sty.AutoResize);
			}
			
			if(text != null)
			{
				Color fc = sty.ForeColor;
				// A disabled row uses DisabledColor; if that is Transparent as well, a fixed grid
				// palette entry is used.
				if(!Row.Enabled)
				{
					fc = sty.DisabledColor;
					if(fc == Color.Transparent)
					{
						fc = Parent.GetColor(0xA);
					}
					
				}
				
				// A color that is still Transparent falls back to palette slot 4 to 7 for this
				// cell type.
				if(fc == Color.Transparent)
				{
					fc = Parent.GetColor(4 + cellTypeIndex);
				}

				Renvaren.Drawing.AlignmentDefault ta = sty.TextAlignment;
				if(ta == Renvaren.Drawing.AlignmentDefault.Default)
				{
					ta = Column.Alignment;
				}
				
				Renvaren.Drawing.DrawStringOptions opts = Renvaren.Drawing.DrawStringOptions.None;
				if(Parent != null)
				{
					opts |= UISmartGrid.GetRtlWordWrap(Parent.RightToLeft);
					if (Parent.ShowToolTips && Parent.ToolTipType == ToolTipType.Dots)
						opts |= Renvaren.Drawing.DrawStringOptions.DrawEllipsis;
				}
				Rectangle textBounds = Rectangle.Empty;

				bool textFit = Renvaren.Drawing.GraphicsEx.DrawAlignedString(gr, text, sty.Font, UISmartGrid.GetBrush(fc), textRectangle, (Renvaren.Drawing.Alignment)ta, opts, out textBounds);
				// Text that does not fit gets a tooltip built from the measured textBounds;
				// without a column the click weight is -1.
				if(!textFit && Parent != null && Parent.ShowToolTips)
					Renvaren.Drawing.Utility.DrawToolTip(Parent, gr, UISmartGrid.GetBrush(fc), textRectangle, textBounds, text, (Column != null ? Column.ToolTipClickWeight : -1));
			}

			if(m_border == true)
			{ 
				Pen pen = UISmartGrid.GetPen(m_borderColor);
				pen.Width = m_borderWidth;
				// The rectangle is inset by half the pen width so the centred stroke stays inside
				// the cell. With width 3, 3/2 = 1, the rectangle starts one pixel in and is
				// cellWidth - 4 wide.
				Rectangle rect = new Rectangle(m_X + m_borderWidth/2, m_Y + m_borderWidth/2, cellWidth - 2 - m_borderWidth/2*2, cellHeight - 2 - m_borderWidth/2*2);
				gr.DrawRectangle(pen, rect);
				// The pen comes from GetPen, so its width is set back to 1 after drawing.
				pen.Width = 1;
			}
		}		
	}

	/// <summary>
	/// A null override field means the Cell value derived from the column is used, so assigning
	/// null restores it. Draw reads these virtual properties, so the overrides show when painting.
	/// </summary>
	public class CustomCell : Cell
	{
		private string m_Text;
		private Image m_Image;
		private Style m_Style;

		public CustomCell(Cell cell):base(cell)
		{
		}

		internal CustomCell(UISmartGrid parent, int rowIndex, int columnIndex, int x,int y,bool bSelected):base(parent, rowIndex, columnIndex, x,y,bSelected)
		{
		}

		public override string Text
		{
			get
			{
				if(m_Text == null)
				{
					return base.Text;
				}
				else
					return m_Text;
			}
			set
			{
				m_Text = value;
			}
		}

		public override Image Image
		{
			get
			{
				if(m_Image == null)
				{
					return base.Image;
				}
				else
					return m_Image;
			}
			set
			{
				m_Image = value;
			}
		}

		public override Style Style
		{
			get
			{
				if(m_Style == null)
				{
					return base.Style;
				}
				else
					return m_Style;
			}
			set
			{
				m_Style = value;
			}
		}
	}
}
