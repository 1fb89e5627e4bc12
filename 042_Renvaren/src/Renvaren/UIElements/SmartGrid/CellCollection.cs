/*
 * Builds and paints the grid's on-screen cell matrix. Create lays out the visible rows (the
 * header, then docked rows, then rows from the topmost index) and the visible columns (the row
 * header, then docked columns, then scrolled columns) into m_Cells[displayRow, displayColumn] with
 * pixel positions. It lets the parent customize each cell as it goes. Draw then paints the cells
 * and grid lines inside the stored rectangle. Mapping helpers translate data indices to display
 * positions, and the resize methods share m_resizex/m_resizey across BeginResize, DrawDragDrop and
 * FinishResize. Most members return -1, 0 or null until Create has built m_Cells; under
 * RightToLeft, x positions are mirrored.
 */
namespace Renvaren.UIElements.SmartGrid
{
	using System;
	using System.Collections;
	using System.Collections.Generic;
	using System.Drawing;

	public class CellCollection
	{
		internal CellCollection(UISmartGrid parent)
		{
			Parent = parent;
		}

		/// <summary>
		/// Inclusive range of scrolled columns set by GetVisibleColumns; a last index of -1 means
		/// none is visible.
		/// </summary>
		int iFirstVisibleColumn = 0;
		int iLastVisibleColumn = 0;

		internal void SetParent(UISmartGrid parent)
		{
			Parent = parent;
		}

		private void DrawBackground(Graphics gr)
		{
			SolidBrush brush = (SolidBrush)UISmartGrid.GetBrush(Parent.BackgroundColor);

			Rectangle rect;
			if(m_Cells == null) 
			{
				rect = new Rectangle(m_x, m_y, m_width, m_height);
				gr.FillRectangle(brush, rect);
				return;
			}

			bool rightToLeft = this.Parent != null ? this.Parent.RightToLeft : false;
			if (this.GridWidth < m_width) 
			{
				// The filled strip starts one pixel past GridWidth in left-to-right layout.
				rect = new Rectangle(rightToLeft ? m_x : m_x + this.GridWidth + 1, m_y, m_width - this.GridWidth - 1, this.GridHeight);
				gr.FillRectangle(brush, rect);
			}

			if (this.GridHeight < m_height) 
			{
				rect = new Rectangle(m_x, m_y + this.GridHeight, m_width, m_height - this.GridHeight);
				gr.FillRectangle(brush, rect);
			}
		}

		/// <summary>
		/// A non-negative iIndex draws from that display row (vertical) or column onward; a
		/// negative iIndex draws only up to -iIndex, skipping the header and docked rows when
		/// vertical. With rows 0..4, a visible header and 1 docked row, iIndex -3 vertical draws
		/// only display row 2. In the Changed state with changed rows present, only those rows are
		/// redrawn.
		/// </summary>
		private void DrawCells(Graphics gr, int iIndex, bool bVertical, UISmartGrid.DrawState state, Hashtable rowsChanged)
		{
			if(m_Cells != null) 
			{
				if(state != UISmartGrid.DrawState.Changed || rowsChanged.Count == 0) 
				{
					if(iIndex >= 0) 
					{
						int iMaxX = m_Cells.GetLength(0);
						int iMaxY = m_Cells.GetLength(1);
						for(int i= (bVertical) ? iIndex : 0; i < iMaxX; i++) 
						{
							for(int j = iMaxY -1; j >= ((bVertical) ? 0 : iIndex); j--) 
							{
								m_Cells[i,j].Draw(gr);
							}
						}
					}
					else 
					{
						int start = Parent.DockedRows + ((Parent.ColumnHeadersVisible)?1:0), end = m_Cells.GetLength(0), maxX = m_Cells.GetLength(1);
						if(bVertical) 
						{
							end = (-iIndex > end) ? end : -iIndex;
						}
						else 
						{
							maxX = (-iIndex > maxX) ? maxX :-iIndex;
						}
						for(int i = (bVertical) ? start : 0; i < end; i++) 
						{
							for(int j = maxX -1; j >= 0; j--) 
							{
								m_Cells[i,j].Draw(gr);
							}
						}
					}
				}

				// Keys are data row indices; rows that are not currently displayed map to -1 and
				// are skipped.
				foreach (int key in rowsChanged.Keys) 
				{
					int index = RowToDisplay(key);
					int maxX = m_Cells.GetLength(1);
					if(index >= 0) 
					{
						for(int j = maxX -1; j >= 0; j--) 
						{
							m_Cells[index, j].Draw(gr);
						}
					}
				}
			}
		}

		/// <summary>
		/// Draws column separators, row lines, and header-coloured lines after the header row and
		/// column and after the last docked row and column.
		/// </summary>
		private void DrawGrid(Graphics gr)
		{
			if (m_Cells == null)
			{
				return;
			}
			bool rightToLeft = this.Parent != null ? this.Parent.RightToLeft : false;
			int nMaxX = m_Cells.GetLength(1);
			int nMaxY = m_Rows.Count;
			int nDockedColumns = Parent.DockedColumns;
			int nDockedRows = Parent.DockedRows;
			int nColumnCount = Parent.Columns.Count;
			if(nDockedColumns > nColumnCount) 
			{
				nDockedColumns = nColumnCount;
			}

			// The x boundary of the docked area, shifted like Create's left offset when the
			// vertical scrollbar is visible and RightToLeft differs from RightToLeftVScroll.
			// Scrolled separators at or before it would fall under the docked columns, so they are
			// not drawn.
			int scroll = Parent.Columns.m_ColumnDistances[nDockedColumns] + 
				(rightToLeft? -m_x : m_x) + ((Parent.ScrollVVisible && (Parent.RightToLeft ^ Parent.RightToLeftVScroll))? Parent.ScrollWidth - Parent.ScrollbarBorder : 0);
			if(nMaxX == 0 || nMaxY == 0) 
			{
				return;
			}
			// Display index of the header row or column, or -1 when it is hidden.
			int topHeader = (Parent.ColumnHeadersVisible)?0:-1;
			int fromHeader = (Parent.RowHeadersVisible)?0:-1;
			// Display index of the last docked row or column: with a visible header and 2 docked
			// rows, topDock is 2, while without a header it is 1.
			int topDock = (nDockedRows > 0)?topHeader + nDockedRows:-1;
			int fromDock = (nDockedColumns > 0)?fromHeader + nDockedColumns:-1;
			int skipFirstHeader = m_Cells[0,0].X + ((rightToLeft)?m_Cells[0,0].Width:0);
			int top = m_Cells[0,0].Y;
			int headerh = (Parent.ColumnHeadersVisible)?m_Cells[0,0].Height - 1:0;
			int headerw = (Parent.RowHeadersVisible)?m_Cells[0,0].Width:0;

			for(int i=0;i < nMaxX; i++) 
			{
				Cell temp = m_Cells[0,i];
				int x = (rightToLeft)?temp.X:temp.X + temp.Width - 1;

				// column separators
				if(temp.Column.GridLine) 
				{
					if(headerh > 0) 
					{
						if(i < nDockedColumns || ((rightToLeft) ? this.m_width - x : x) > scroll) 
						{
							gr.FillRectangle(UISmartGrid.GetBrush(Parent.HeaderGridLineColor), x,top,1, headerh+1);
						}
					}
					if(i < Parent.DockedColumns || ((rightToLeft) ? this.m_width - x : x) > scroll) 
					{
						gr.FillRectangle(UISmartGrid.GetBrush(Parent.GridLineColor), x, top + headerh, 1, this.GridHeight-headerh);
					}
				}
			}
			// Horizontal lines run between skipFirstHeader and this far edge of the last displayed
			// column.
			int lastX = m_Cells[0,nMaxX-1].X + ((rightToLeft)?0:m_Cells[0,nMaxX-1].Width);

			// line accross the grid buldings
			if(Parent.GridLines) 
			{
				for(int i=0; i < nMaxY; i++) 
				{
					int y = m_Cells[i,0].Y+m_Cells[i,0].Height - 1;
					// The header row and the docked boundary get a full-width header-colour line;
					// other rows get a header-colour segment across the row header and the grid
					// colour for the rest.
					if(i == topHeader || i == topDock) 
					{
						gr.FillRectangle(UISmartGrid.GetBrush(Parent.HeaderGridLineColor), (rightToLeft)?lastX:skipFirstHeader, y, (rightToLeft)?skipFirstHeader-lastX:lastX-skipFirstHeader, 1);
					}
					else 
					{
						if(headerw > 0) 
						{
							gr.FillRectangle(UISmartGrid.GetBrush(Parent.HeaderGridLineColor), (rightToLeft)?skipFirstHeader-headerw:skipFirstHeader, y, (rightToLeft)?headerw:headerw, 1);
						}
						gr.FillRectangle(UISmartGrid.GetBrush(Parent.GridLineColor), (rightToLeft)?lastX:skipFirstHeader+headerw, y, (rightToLeft)?skipFirstHeader-lastX-headerw:lastX-skipFirstHeader-headerw, 1);
					}
				}
			}
			else 
			{
				if(topHeader >= 0) 
				{
					int y = m_Cells[topHeader,0].Y+m_Cells[topHeader,0].Height - 1;
					gr.FillRectangle(UISmartGrid.GetBrush(Parent.HeaderGridLineColor), (rightToLeft)?lastX:skipFirstHeader, y, (rightToLeft)?skipFirstHeader-lastX:lastX-skipFirstHeader, 1);
				}
				// Checked against the matrix because the docked rows may outnumber the rows that
				// fit on screen.
				if(topDock >= 0 && topDock < m_Cells.GetLength(0)) 
				{
					int y = m_Cells[topDock,0].Y+m_Cells[topDock,0].Height - 1;
					gr.FillRectangle(UISmartGrid.GetBrush(Parent.HeaderGridLineColor), (rightToLeft)?lastX:skipFirstHeader, y, (rightToLeft)?skipFirstHeader-lastX:lastX-skipFirstHeader, 1);
				}
			}

			// vertical lines
			if(fromHeader >= 0) 
			{
				int x = m_Cells[0,fromHeader].X + ((rightToLeft)?0:m_Cells[0,fromHeader].Width-1);
				gr.FillRectangle(UISmartGrid.GetBrush(Parent.HeaderGridLineColor), x, top, 1, this.GridHeight);
			}
			if(fromDock >= 0) 
			{
				int x = m_Cells[0,fromDock].X+((rightToLeft)?0:m_Cells[0,fromDock].Width-1);
				gr.FillRectangle(UISmartGrid.GetBrush(Parent.HeaderGridLineColor), x, top, 1, this.GridHeight);
			}
		}		

		/// <summary>
		/// The rectangle is stored first because DrawGrid's mirroring and the resize preview read
		/// it; cells are painted before the lines so the lines stay on top.
		/// </summary>
		internal void Draw(Graphics gr, Rectangle rect, int iIndex, bool bVertical, UISmartGrid.DrawState state, Hashtable rowsChanged)
		{
			if(Parent == null)
				return;

			m_x = rect.X;
			m_y = rect.Y;
			m_width = rect.Width;
			m_height = rect.Height;
			DrawCells(gr, iIndex, bVertical, state, rowsChanged);
			DrawGrid(gr);
		}

		/// <summary>
		/// Appends the header row with index -1, then rows from 0 while docked rows remain, then
		/// jumps to nTopMostRowIndex. Rows of zero height are skipped and not counted. The loop
		/// stops once the total exceeds height, so the last row may be partly visible; the total
		/// pixel height is returned.
		/// </summary>
		private int CreateListOfVisibleRows(List<RowWithIndex> list, RowCollection rows, int docked, int nTopMostRowIndex, int offsety, int height)
		{
			int count = rows.Count;
			int visibleCount = 0;
			if (Parent.ColumnHeadersVisible)
			{
				list.Add(new RowWithIndex(Parent.Rows.HeaderRow, -1));
				offsety += Parent.Rows.HeaderRow.Height;
			}

			for (int i = (docked == 0) ? ((nTopMostRowIndex <= 0) ? 0 : nTopMostRowIndex) : 0; i < count; i++)
			{
				Row row = rows[i];
				int rowHeight = row.Height;
				if (rowHeight > 0)
				{
					list.Add(new RowWithIndex(row, i));
					offsety += rowHeight;
					visibleCount++;
				}
				if (offsety > height)
				{
					break;
				}
				if ((docked > 0) && (visibleCount == docked) && (nTopMostRowIndex > -1))
				{
					// The row before the topmost one is used because the loop increments next:
					// with 2 docked rows and a topmost index of 10, rows 0 and 1 are followed by
					// row 10.
					i = nTopMostRowIndex - 1;
					docked = 0;
				}
			}
			return offsety;
		}

		/// <summary>
		/// Linear scan of the first column's row indices; the display row is returned, or -1 when
		/// the row isn't shown.
		/// </summary>
		internal int RowToDisplay(int ix)
		{
			if (m_Cells == null) return -1;

			for(int i=0; i<m_Rows.Count; i++)
			{
				if(m_Cells[i,0].RowIndex == ix) return i;
			}
			return -1;
		}

		/// <summary>
		/// Matches by Column object in the first display row and returns the display column or -1.
		/// </summary>
		private int ColumnToDisplay(int ix)
		{
			Column col = Parent.Columns[ix];

			if (m_Cells!=null && m_Cells.GetLength(0) > 0) 
			{
				for(int i=0; i<m_Cells.GetLength(1); i++)
				{
					if(m_Cells[0,i].Column == col) return i;
				}
			}
			return -1;
		}

		internal int GetLength(int nDimension)
		{
			if (m_Cells != null) 
			{
				return m_Cells.GetLength(nDimension);
			}

			return 0;
		}

		/// <summary>
		/// dist holds column start offsets that include the row header, so dist[0] is the header
		/// width. With dist = [0,100,200,300], no header or docking, ScrollHPos 150 and width 200,
		/// the first loop stops at 2 and steps back to 1, and the last loop stops at 3 (cnt),
		/// giving columns 1..2. dist[cnt] is read before the bound check, so it needs cnt+1
		/// entries.
		/// </summary>
		private void GetVisibleColumns()
		{
			int cnt = Parent.Columns.Count;			
			int[] dist = Parent.Columns.m_ColumnDistances;
			int nDockedColumns = Parent.DockedColumns;

			if(nDockedColumns > cnt) 
			{
				nDockedColumns = cnt;
			}
			
			// width of dock columns
			int nDockedWidth = dist[nDockedColumns];
			if(Parent.RowHeadersVisible) 
			{
				nDockedWidth -= dist[0];
			}

			// width of the client area without docked columns
			int nClient = Parent.Width;
			
			// scan columns
			iFirstVisibleColumn = nDockedColumns;
			if(dist[iFirstVisibleColumn] + nDockedWidth <= Parent.ScrollHPos) 
			{
				while( (dist[iFirstVisibleColumn] + nDockedWidth <= Parent.ScrollHPos) && iFirstVisibleColumn < cnt) 
				{
					iFirstVisibleColumn++;
				}
				iFirstVisibleColumn--;
			}
			iLastVisibleColumn = iFirstVisibleColumn;
			while( dist[iLastVisibleColumn] < Parent.ScrollHPos + nClient&& iLastVisibleColumn < cnt ) 
			{
				iLastVisibleColumn++;
			}
			iLastVisibleColumn --;
		}

		/// <summary>
		/// Returns whether the listed rows fill the area's height. With no parent, no columns or no
		/// visible column, m_Cells is cleared and false is returned.
		/// </summary>
		internal bool Create(Rectangle clientRect)
		{
			if(Parent == null) 
			{
				m_Cells = null;
				return false;
			}

			bool rightToLeft = this.Parent != null ? this.Parent.RightToLeft : false;
			Size clientSize = Parent.Size;

			m_x = clientRect.X;
			m_y = clientRect.Y;
			m_width = clientRect.Width;
			m_height = clientRect.Height;
			int cnt = Parent.Columns.Count;
			
			if(cnt == 0) 
			{
				m_Cells = null;
				return false;
			}

			int[] dist = Parent.Columns.m_ColumnDistances;
			// Same scrollbar shift as DrawGrid's scroll boundary.
			int left = m_x +  ((Parent.ScrollVVisible && (Parent.RightToLeft ^ Parent.RightToLeftVScroll))? Parent.ScrollWidth - Parent.ScrollbarBorder : 0);
			int height = m_y;

			bool wholeDocument = true;

			int nDockedColumns = Parent.DockedColumns;

			if(nDockedColumns > cnt) 
			{
				nDockedColumns = cnt;
			}
			
			GetVisibleColumns();

			if(iLastVisibleColumn == -1) 
			{
				m_Cells = null;
				return false;
			}

			// Right edge of the last visible column after scrolling, never less than the docked
			// width; in the example above this is 200+100-150-1 = 149.
			this.GridWidth = dist[iLastVisibleColumn] + Parent.Columns[iLastVisibleColumn].Width - Parent.ScrollHPos - 1;
			if(this.GridWidth < dist[nDockedColumns])
				this.GridWidth = dist[nDockedColumns];

			m_Rows.Clear();
			int sumheight = CreateListOfVisibleRows(m_Rows, Parent.Rows, Parent.DockedRows, Parent.TopmostRowIndexInternal, 0, m_height);
			this.GridHeight = Math.Min(sumheight,m_height);
			// DocumentFitsVertically compares the untrimmed sum, while GridHeight is clipped to
			// the area.
			this.DocumentFitsVertically = (sumheight <= m_height);
			wholeDocument = (this.GridHeight >= m_height);
			
			// Columns = scrolled visible + docked + one for the row header; rows come from m_Rows,
			// so display row y matches m_Rows[y].
			m_Cells = new Cell[m_Rows.Count, iLastVisibleColumn - iFirstVisibleColumn + 1 + nDockedColumns 
				+ ((Parent.RowHeadersVisible)?1:0)];

			int sumy = height;
			for(int y = 0; y < m_Rows.Count; y++) 
			{
				Row currentRow = m_Rows[y].Row;
				int rowRawIndex = m_Rows[y].Index;
				int sumx = left;
				bool bSelected = false;
				bSelected = (Parent.ActiveRowIndex == rowRawIndex);
				// Offset of the first scrolled column from the scroll position: dist[1]=100 with
				// ScrollHPos 150 gives -50, so that column starts half hidden. dist already
				// includes the header and docked widths, which is why sumx restarts at left.
				int skipPixels = dist[iFirstVisibleColumn] - Parent.ScrollHPos;
				int k=0;
				int x=0;
				if(Parent.RowHeadersVisible) 
				{
					// The row header cell uses column index -1, then x advances to 0 for the
					// docked columns.
					x = -1;
					bool fullRowBSelected = false;
					if(bSelected) 
					{
						// A cell is selected in the active row when the grid selects full rows or
						// the cell's column is the active one.
						fullRowBSelected = Parent.FullRowSelect || Parent.ActiveColumnIndex == x;
					}
					// In right-to-left layout the left edge is mirrored from the client width:
					// width - sumx - cellWidth.
					Cell rowCell = new RowHeaderCell(Parent, rowRawIndex, x, (rightToLeft)?clientSize.Width - sumx - Parent.RowHeaderWidth:sumx, sumy, fullRowBSelected);
					if(Parent.Columns.HeaderColumn.CustomizeCells) 
					{
						// CustomizeArgs is one reused object; the handler may replace Cell, and
						// the value read back is stored.
						this.CustomizeArgs.Cell = rowCell;
						// fill CustomizeArgs
						Parent.OnCustomizeCell(this.CustomizeArgs);
						rowCell = this.CustomizeArgs.Cell;
					}
					m_Cells[y,k] = rowCell;
					k++;
					x++;
					sumx += Parent.RowHeaderWidth;
				}

				while(x < nDockedColumns) 
				{
					bool fullRowBSelected = false;
					if(bSelected) 
					{
						fullRowBSelected = Parent.FullRowSelect || Parent.ActiveColumnIndex == x;
					}
					Cell curCell;
					if(Parent.Columns[x].CustomizeCells) 
					{
						// Check-box cells are created only for data rows, so the header row (index
						// -1) gets an ordinary or custom cell.
						if(Parent.Columns[x].CellEdit == CellEditType.CheckBox && rowRawIndex >= 0) 
						{
							this.CustomizeArgs.Cell = new CheckBoxCell(Parent, rowRawIndex, x, (rightToLeft)?clientSize.Width - sumx - Parent.Columns[x].Width:sumx, sumy, fullRowBSelected);
						}
						else 
						{
							this.CustomizeArgs.Cell = new CustomCell(Parent, rowRawIndex, x, (rightToLeft)?clientSize.Width - sumx - Parent.Columns[x].Width:sumx, sumy, fullRowBSelected);
						}
						// fill CustomizeArgs
						Parent.OnCustomizeCell(this.CustomizeArgs);
						curCell = this.CustomizeArgs.Cell;
					}
					else 
					{
						if(rowRawIndex >= 0 && Parent.Columns[x].CellEdit == CellEditType.CheckBox) 
						{
							curCell = new CheckBoxCell(Parent, rowRawIndex, x, (rightToLeft)?clientSize.Width - sumx - Parent.Columns[x].Width:sumx, sumy, fullRowBSelected);
						}
						else 
						{
							curCell = new Cell(Parent, rowRawIndex, x, (rightToLeft)?clientSize.Width - sumx - Parent.Columns[x].Width:sumx, sumy, fullRowBSelected);
						}
					}
					m_Cells[y,k] = curCell;
					sumx += Parent.Columns[x].Width;
					x++;
					k++;
				}

				sumx = left;

				// draw visible columns
				x = iFirstVisibleColumn;
				while(x <= iLastVisibleColumn) 
				{
					bool fullRowBSelected = false;
					if(bSelected) 
					{
						fullRowBSelected = Parent.FullRowSelect || Parent.ActiveColumnIndex == x;
					}
					Cell temp;
					if(Parent.Columns[x].CustomizeCells) 
					{
						if(Parent.Columns[x].CellEdit == CellEditType.CheckBox && rowRawIndex >= 0) 
						{
							this.CustomizeArgs.Cell = new CheckBoxCell(Parent, rowRawIndex, x, (rightToLeft)?clientSize.Width - sumx - Parent.Columns[x].Width - skipPixels:sumx + skipPixels, sumy, fullRowBSelected);
						}
						else 
						{
							this.CustomizeArgs.Cell = new CustomCell(Parent, rowRawIndex, x, (rightToLeft)?clientSize.Width - sumx - Parent.Columns[x].Width - skipPixels:sumx + skipPixels, sumy, fullRowBSelected);
						}
						// fill CustomizeArgs
						Parent.OnCustomizeCell(this.CustomizeArgs);
						temp = this.CustomizeArgs.Cell;
					}
					else 
					{
						if(rowRawIndex >= 0 && Parent.Columns[x].CellEdit == CellEditType.CheckBox) 
						{
							temp = new CheckBoxCell(Parent, rowRawIndex, x, (rightToLeft)?clientSize.Width - sumx - Parent.Columns[x].Width - skipPixels:sumx + skipPixels, sumy, fullRowBSelected);
						}
						else 
						{
							temp = new Cell(Parent, rowRawIndex, x, (rightToLeft)?clientSize.Width - sumx - Parent.Columns[x].Width - skipPixels:sumx + skipPixels, sumy, fullRowBSelected);
						}
					}
					m_Cells[y,k] = temp;
					sumx += Parent.Columns[x].Width;
					x++;
					k++;
				}
				// Rows stack downward by height, starting from the area's top.
				sumy += currentRow.Height;
			}
			return wholeDocument;
		}

		/// <summary>
		/// Draws the resize preview line for the border chosen by BeginResize. A column's width is
		/// reduced by dx (increased in right-to-left layout) with a minimum of 2, so width 80 with
		/// dx -20 puts the line at x+100, clamped inside the area. A row's height is reduced by dy.
		/// </summary>
		internal void DrawDragDrop(Graphics gr, int dx, int dy)
		{
			if(m_resizex > -1) 
			{
				bool rightToLeft = this.Parent != null ? this.Parent.RightToLeft : false;
				int x = m_Cells[0,m_resizex].X;
				int width = m_Cells[0,m_resizex].Width + ((rightToLeft)?dx:-dx);
				if(width < 2)
					width = 2;
				
				if(rightToLeft) 
				{
					x += m_Cells[0,m_resizex].Width - width;
					if(x <= 0)
						x = 0;
				}
				else 
				{
					x += width;
					if(x >= m_width)
						x = m_width - 1;
				}
				gr.DrawLine(UISmartGrid.GetPen(Color.Black), x, m_y, x, m_y + m_height);
				return;
			}

			if(m_resizey > -1) 
			{
				int y = m_Cells[m_resizey,0].Y;
				int height = m_Cells[m_resizey,0].Height - dy;
				if(height < 2)
					height = 2;
				
				y += height;
				if(y >= m_height)
					y = m_height - 1;

				gr.DrawLine(UISmartGrid.GetPen(Color.Black), m_x, y, m_x + m_width, y);
			}
		}

		/// <summary>
		/// Marks the left edge of the displayed column whose ColumnIndex matches; if none matches,
		/// it marks the right edge of the last displayed column. The pen's width is set back to 1
		/// at the end.
		/// </summary>
		internal void DrawDragDropColumn(Graphics gr, int columnIndex)
		{
			if (m_Cells == null || m_Cells.Length < 1)
			{
				return;
			}

			int columnCount = m_Cells.GetLength(1);
			Pen p = UISmartGrid.GetPen(Color.Black);
			p.Width = 2f;

			int index;
			for (index = 0; index < columnCount; index++)
			{
				if (m_Cells[0, index].ColumnIndex == columnIndex)
				{
					gr.DrawLine(UISmartGrid.GetPen(Color.Black), m_Cells[0, index].X, m_y, m_Cells[0, index].X, m_y + m_height);
					break;
				}
			}

			if (index == columnCount)
			{
				gr.DrawLine(UISmartGrid.GetPen(Color.Black), m_Cells[0, index - 1].X + m_Cells[0, index - 1].Width, m_y, m_Cells[0, index - 1].X + m_Cells[0, index - 1].Width, m_y + m_height);
			}

			p.Width = 1f;
		}
        
		/// <summary>
		/// Hit-tests a border near the pointer: within the header row it looks for a column's right
		/// edge (left in right-to-left) within the sensitivity, where an edge at 200 with
		/// sensitivity 2 matches 198..202. Within the row header it scans row bottoms from the last
		/// row up. On a match it records the border and returns true.
		/// </summary>
		internal bool BeginResize(int xs, int ys)
		{
			if(m_Cells == null || m_Cells.Length < 1) 
			{
				return false;
			}

			bool rightToLeft = this.Parent != null ? this.Parent.RightToLeft : false;
			int columnResizeSensitivity = Parent == null ? (int)(2 * UISmartGrid.ScaleFactor.Width) : Parent.ColumnResizeSensitivity;	// 2 for 96 ppi
			int rowResizeSensitivity = Parent == null ? (int)(2 * UISmartGrid.ScaleFactor.Height) : Parent.ColumnResizeSensitivity;		// 2 for 96 ppi
			if(Parent.ColumnHeadersVisible && ys < m_Cells[0,0].Height) 
			{  // resize in headers
				for(int i = 0; i < m_Cells.GetLength(1); i++) 
				{
					if(m_Cells[0,i].X + ((rightToLeft)?0:m_Cells[0,i].Width) - columnResizeSensitivity <= xs) 
					{
						if(m_Cells[0,i].X + ((rightToLeft)?0:m_Cells[0,i].Width) + columnResizeSensitivity >= xs) 
						{
							m_resizex = i;
							m_resizey = -1;
							return true;
						}
					}
				}
			}
			else if(Parent.RowHeadersVisible && xs < m_Cells[0,0].Width) 
			{ // resize in rows
				for(int i = m_Rows.Count -1; i >=0; i--) 
				{
					if(m_Cells[i,0].Y + m_Cells[i,0].Height - rowResizeSensitivity <= ys) 
					{
						if(m_Cells[i,0].Y + m_Cells[i,0].Height + rowResizeSensitivity >= ys) 
						{
							m_resizex = -1;
							m_resizey = i;
							return true;
						}
					}
				}
			}
			return false;
		}

		/// <summary>
		/// Applies the same width or height arithmetic as DrawDragDrop, clamped to the area, to the
		/// column or to the row through Rows.SetHeight. The resize state is always cleared and true
		/// returned, even when nothing was being resized.
		/// </summary>
		internal bool FinishResize(int dx, int dy)
		{
			if(m_Cells == null) return true;

			if(m_resizex > -1 && m_resizex < m_Cells.GetLength(1)) 
			{
				bool rightToLeft = this.Parent != null ? this.Parent.RightToLeft : false;
				int x = m_Cells[0,m_resizex].X;
				int width = m_Cells[0,m_resizex].Width;

				if(rightToLeft) 
				{
					width += dx;
				}
				else 
				{
					width -= dx;
				}

				if(width < 2) 
				{
					width =2;
				}

				if(rightToLeft) 
				{
					if(x + m_Cells[0,m_resizex].Width - width <= 0) 
					{
						width = x + m_Cells[0,m_resizex].Width;
					}
				}
				else 
				{
					if(x + width >= m_width)
						width = m_width - x; 
				}

				m_Cells[0,m_resizex].Column.Width = width;
			}
				
			else if(m_resizey > -1 && m_resizey < m_Cells.GetLength(0)) 
			{
				int y = m_Cells[m_resizey,0].Y;
				int height = m_Cells[m_resizey,0].Height - dy;

				if(height < 2) 
				{
					height = 2;
				}

				if(y + height >= m_height) 
				{
					height = m_height - y - 1;
				}

				Row ro = m_Cells[m_resizey,0].Row; 
				Parent.Rows.SetHeight(Parent.Rows.IndexOf(ro), height);
			}
			m_resizex = -1;
			m_resizey = -1;
			return true;
		}

		/// <summary>
		/// Commits a pending edit first, deselects the old display cell or row, and sets the new
		/// active cell. The new display position is mapped only after that. The parameters arrive
		/// as data indices and are reused for display indices; positions that are not displayed are
		/// skipped.
		/// </summary>
		internal void ChangeActiveCell(int ixOldRow, int ixOldColumn, int ixNewRow, int ixNewColumn)
		{
			if(Parent.Dirty)
			{
				Parent.Validate(true);
			}

			if(Parent.FullRowSelect) 
			{
				ixOldRow = RowToDisplay(ixOldRow);
				if(ixOldRow >= 0) 
				{
					for(int i=m_Cells.GetLength(1) - 1; i >= 0; i--)
					{
						m_Cells[ixOldRow, i].Selected = false;
					}
				}

				Parent.SetActiveCellInternal(ixNewRow, ixNewColumn);
				                                
				ixNewRow = RowToDisplay(ixNewRow);
				if(ixNewRow >= 0) 
				{
					for(int i=m_Cells.GetLength(1) - 1; i >= 0; i--)
					{
						m_Cells[ixNewRow, i].Selected = true;
					}
				}
			}
			else 
			{
				ixOldRow = RowToDisplay(ixOldRow);
				ixOldColumn = ColumnToDisplay(ixOldColumn);
				if(ixOldRow >= 0 && ixOldColumn >= 0) 
				{
					m_Cells[ixOldRow, ixOldColumn].Selected = false;
				}

				Parent.SetActiveCellInternal(ixNewRow, ixNewColumn);
				                                
				ixNewRow = RowToDisplay(ixNewRow);
				ixNewColumn = ColumnToDisplay(ixNewColumn);
				if(ixNewRow >= 0 && ixNewColumn >= 0) 
				{
					m_Cells[ixNewRow, ixNewColumn].Selected = true;
				}
			}
		}

		/// <summary>
		/// Points past GridWidth or GridHeight return null. The row is the lowest one whose top is
		/// at or above y, falling back to display row 0; the column is the one whose x range
		/// contains x.
		/// </summary>
		public Cell GetCellAtPoint(int x, int y)
		{
			int i=0;
			int j=0;
			int maxX=0;

			if (m_Cells == null)
				return null;

			bool rightToLeft = (this.Parent != null) ? this.Parent.RightToLeft : false;
			int bottom = m_y + this.GridHeight;
			if ((rightToLeft? this.m_width - x : x) >= this.GridWidth || y >= bottom) 
			{
				return null;
			}

			// find row
			maxX=m_Cells.GetLength(1);
				
			for(i=m_Rows.Count - 1; i > 0; i--) 
			{
				if(m_Cells[i,0].Y <= y) 
				{
					break;
				}
			}

			// find column
			for(j=0; j < maxX; j++) 
			{
				int left = m_Cells[i,j].X;
				int width = m_Cells[i,j].Width;

				if(left <= x && left + width > x) 
				{
					return m_Cells[i, j];
				}
			}
			return null;
		}


		/// <summary>
		/// Returns the displayed cell when the grid is not dirty and both indices are on screen;
		/// otherwise it builds a new Cell for the data indices that is not part of m_Cells.
		/// </summary>
		public virtual Cell this[int iRow, int iColumn]
		{
			get
			{
				if(!Parent.Dirty) 
				{
					int i = RowToDisplay(iRow);
					int j = ColumnToDisplay(iColumn);
					if(i >= 0 && j >= 0) 
					{
						return m_Cells[i,j];
					}
				}
				return new Cell(Parent, iRow, iColumn);
			}
		}

		/// <summary>
		/// Data index of the first row after the header and docked rows, or -1 when no such row is
		/// displayed.
		/// </summary>
		internal int FirstVisibleRowIndex
		{
			get
			{
				if(m_Cells == null) 
				{
					return -1;
				}

				int start = Parent.DockedRows;
				if(Parent.ColumnHeadersVisible)
				{
					start++;
				}
				if(start < m_Cells.GetLength(0)) 
				{
					return m_Cells[start, 0].RowIndex;
				}
				return -1;
			}
		}

		/// <summary>
		/// When the horizontal scrollbar is visible, this walks up from the last row while its
		/// estimated top lies below Height - ScrollHeight. Any exception yields -1.
		/// </summary>
		internal int LastVisibleRowIndex
		{
			get
			{
				try 
				{
					if(m_Cells == null)
					{
						return -1;
					}
					int end = m_Cells.GetLength(0);

					if(end <= 0) 
					{
						return -1;
					}
					end -= 1;
					Cell last;
					if(Parent != null && Parent.ScrollHVisible) 
					{  // skip inivisible rows
						last = m_Cells[end,0];
						int lastPoint = last.Y;
						int max = Parent.Height - Parent.ScrollHeight;
						while(lastPoint > max && end > 0) 
						{
							end--;
							last = m_Cells[end,0];
							lastPoint -= last.Height;
						}
					}
					else 
					{
						last = m_Cells[end,0];
					}
					return last.RowIndex;
				}
				catch 
				{
					return -1;
				}
			}
		}

		/// <summary>
		/// Indexes the matrix directly by display row then display column, with no mapping.
		/// </summary>
		internal Cell GetCell(int x, int y)
		{
			return m_Cells[x, y];
		}

		/// <summary>
		/// Pairs a Row with its data index; the header row uses -1.
		/// </summary>
		class RowWithIndex
		{
			public RowWithIndex(Row row, int index)
			{
				Row = row;
				Index = index;
			}
			public Row Row;
			public int Index;
		}

		/// <summary>
		/// Display matrix [row, column]; when shown, row 0 is the column header and column 0 is the
		/// row header.
		/// </summary>
		internal Cell[,] m_Cells;
		private int m_x = 0;
		private int m_y = 0;
		private int m_width = 0;
		private int m_height = 0;
		internal int GridWidth = 0;
		internal int GridHeight = 0;
		/// <summary>
		/// Display column or row picked by BeginResize; -1 when none, and at most one is set.
		/// </summary>
		private int m_resizex = -1;
		private int m_resizey = -1;
		/// <summary>
		/// Parallels the first dimension of m_Cells and is rebuilt on each Create.
		/// </summary>
		List<RowWithIndex> m_Rows = new List<RowWithIndex>();
		private UISmartGrid Parent;
		CustomizeCellEventArgs CustomizeArgs = new CustomizeCellEventArgs();
		internal bool DocumentFitsVertically = false;
	}
}
