// Replacement for the missing part of the Renvaren UI toolkit: namespace Renvaren.Controls.SmartGrid, the WinForms
// SmartGrid control: columns over rows that are either its own (Row(n), row[i] = value) or bound to a DataTable /
// DataView (DataSource; cell edits write back to the data row). It paints header and rows, scrolls by
// TopmostRowIndex or its scroll bar, raises CellClick / HeaderClick, and edits cells with the column's custom control
// (BeforeCustomEdit, AfterCustomEdit).
using System;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using Renvaren.Drawing;

namespace Renvaren.Controls.SmartGrid
{
	public enum AutoSizeColumnsMode { None, AllCells, ColumnHeader, Fill }
	public enum AutoSizeColumnMode { NotSet, None, AllRows, AllCells, ColumnHeader, Fill }
	public enum AutoSizeRowsMode { None, RowHeight, All }
	public enum CellEditType { None, CheckBox, Custom, CustomControl }
	public enum EditMode { Auto, OnEnter, OnClick }

	public enum Alignment
	{
		MiddleCenter = Drawing.Alignment.MiddleCenter, MiddleLeft = Drawing.Alignment.MiddleLeft, MiddleRight = Drawing.Alignment.MiddleRight,
		TopLeft = Drawing.Alignment.TopLeft, TopCenter = Drawing.Alignment.TopCenter, TopRight = Drawing.Alignment.TopRight,
		BottomLeft = Drawing.Alignment.BottomLeft, BottomCenter = Drawing.Alignment.BottomCenter, BottomRight = Drawing.Alignment.BottomRight
	}

	public delegate void CellClickHandler(object sender, CellEventArgs e);
	public delegate void CustomEditHandler(object sender, CustomEditEventArgs e);

	/// <summary>One cell; RowIndex -1 = the header.</summary>
	public class Cell
	{
		internal Cell(SmartGrid grid, int rowIndex, int columnIndex)
		{
			Grid = grid;
			RowIndex = rowIndex;
			ColumnIndex = columnIndex;
		}

		public SmartGrid Grid { get; private set; }
		public int RowIndex { get; private set; }
		public int ColumnIndex { get; private set; }

		public object Data
		{
			get { return RowIndex < 0 ? Grid.Columns[ColumnIndex].HeaderText : Grid.Rows[RowIndex][ColumnIndex]; }
			set { if (RowIndex >= 0) Grid.Rows[RowIndex][ColumnIndex] = value; }
		}

		public string Text
		{
			get { object data = Data; return data == null || data == DBNull.Value ? string.Empty : data.ToString(); }
		}
	}

	public class CellEventArgs : EventArgs
	{
		public CellEventArgs(Cell cell) { Cell = cell; }
		public Cell Cell { get; private set; }
	}

	public class CustomEditEventArgs : EventArgs
	{
		public CustomEditEventArgs(Cell cell, Control control) { Cell = cell; Control = control; }
		public Cell Cell { get; private set; }
		public Control Control { get; private set; }
	}

	public class Column : Component
	{
		public Column()
		{
			Width = 50;
			Alignment = Alignment.MiddleLeft;
		}

		public string Name { get; set; }
		public string HeaderText { get; set; }
		public int Width { get; set; }
		/// <summary>Field of the data row shown in the column; empty = the field with the column's index.</summary>
		public string DataMember { get; set; }
		public AutoSizeColumnMode AutoSizeColumnMode { get; set; }
		public CellEditType CellEdit { get; set; }
		public Control CellEditCustomControl { get; set; }
		public EditMode EditMode { get; set; }
		public Alignment Alignment { get; set; }
	}

	/// <summary>A row: own values (Row(n)) or a bound DataRow / DataRowView.</summary>
	public class Row
	{
		readonly object[] m_values;
		internal readonly object m_data;
		internal SmartGrid m_grid;

		public Row(int cellCount)
		{
			m_values = new object[cellCount];
			Height = -1;
		}

		internal Row(object data)
		{
			m_data = data;
			Height = -1;
		}

		/// <summary>Height in pixels; -1 = the grid's RowHeight.</summary>
		public int Height { get; set; }

		public object this[int index]
		{
			get
			{
				if (m_data == null)
					return index < m_values.Length ? m_values[index] : null;
				string member = m_grid != null && index < m_grid.Columns.Count ? m_grid.Columns[index].DataMember : null;
				DataRowView view = m_data as DataRowView;
				DataRow row = view != null ? view.Row : (DataRow)m_data;
				if (!string.IsNullOrEmpty(member))
					return view != null ? view[member] : row[member];
				return index < row.Table.Columns.Count ? (view != null ? view[index] : row[index]) : null;
			}
			set
			{
				if (m_data == null)
				{
					m_values[index] = value;
					return;
				}
				string member = m_grid != null && index < m_grid.Columns.Count ? m_grid.Columns[index].DataMember : null;
				DataRowView view = m_data as DataRowView;
				DataRow row = view != null ? view.Row : (DataRow)m_data;
				if (!string.IsNullOrEmpty(member))
					row[member] = value ?? DBNull.Value;
				else
					row[index] = value ?? DBNull.Value;
			}
		}
	}

	public class ColumnCollection : Collection<Column>
	{
		readonly SmartGrid m_grid;
		internal ColumnCollection(SmartGrid grid) { m_grid = grid; }
		protected override void InsertItem(int index, Column item) { base.InsertItem(index, item); m_grid.Invalidate(); }
		protected override void ClearItems() { base.ClearItems(); m_grid.Invalidate(); }
	}

	public class RowCollection : Collection<Row>
	{
		readonly SmartGrid m_grid;
		internal RowCollection(SmartGrid grid) { m_grid = grid; }
		protected override void InsertItem(int index, Row item) { item.m_grid = m_grid; base.InsertItem(index, item); m_grid.OnRowsChanged(); }
		protected override void RemoveItem(int index) { base.RemoveItem(index); m_grid.OnRowsChanged(); }
		protected override void ClearItems() { base.ClearItems(); m_grid.OnRowsChanged(); }
	}

	public class SmartGrid : Control
	{
		/// <summary>True: a DataSource without columns gets one column per data field.</summary>
		public static bool AutoColumns { get; set; }

		object m_dataSource;
		int m_topRow;
		int m_selectedRow = -1;
		Cell m_editCell;
		readonly VScrollBar m_vScroll = new VScrollBar();
		ScrollBars m_scrollBars = ScrollBars.Vertical;

		public SmartGrid()
		{
			SetStyle(ControlStyles.AllPaintingInWmPaint | ControlStyles.OptimizedDoubleBuffer | ControlStyles.UserPaint | ControlStyles.ResizeRedraw, true);
			Columns = new ColumnCollection(this);
			Rows = new RowCollection(this);
			RowHeight = 20;
			ColumnHeaderHeight = 20;
			ColumnHeadersVisible = true;
			ScrollWidth = 16;
			BackgroundColor = SystemColors.AppWorkspace;
			HeaderBackColor = SystemColors.Control;
			HeaderForeColor = SystemColors.ControlText;
			SelectionBackColor = SystemColors.Highlight;
			SelectionForeColor = SystemColors.HighlightText;
			GridLineColor = SystemColors.ControlDark;
			m_vScroll.Visible = false;
			m_vScroll.ValueChanged += delegate { TopmostRowIndex = m_vScroll.Value; };
			Controls.Add(m_vScroll);
		}

		public event CellClickHandler CellClick;
		public event CellClickHandler HeaderClick;
		public event CustomEditHandler BeforeCustomEdit;
		public event CustomEditHandler AfterCustomEdit;

		public ColumnCollection Columns { get; private set; }
		public RowCollection Rows { get; private set; }
		public int RowHeight { get; set; }
		public int ColumnHeaderHeight { get; set; }
		public bool ColumnHeadersVisible { get; set; }
		public int RowHeaderWidth { get; set; }
		public int ScrollWidth { get; set; }
		public int ScrollHeight { get; set; }
		public bool FullRowSelect { get; set; }
		public bool AllowResize { get; set; }
		public AutoSizeColumnsMode AutoSizeColumnsMode { get; set; }
		public AutoSizeRowsMode AutoSizeRowsMode { get; set; }
		public Font HeaderFont { get; set; }
		public Color BackgroundColor { get; set; }
		public Color HeaderBackColor { get; set; }
		public Color HeaderForeColor { get; set; }
		public Color SelectionBackColor { get; set; }
		public Color SelectionForeColor { get; set; }
		public Color AlternatingBackColor { get; set; }
		public Color AlternatingForeColor { get; set; }
		public Color GridLineColor { get; set; }
		public ScrollBars ScrollBars { get { return m_scrollBars; } set { m_scrollBars = value; PerformLayout(); } }

		/// <summary>A DataTable or DataView; the rows follow it (Refresh re-reads it, e.g. after a new sort).</summary>
		public object DataSource
		{
			get { return m_dataSource; }
			set
			{
				m_dataSource = value;
				DataTable table = value as DataTable ?? (value is DataView ? ((DataView)value).Table : null);
				if (table != null && Columns.Count == 0 && AutoColumns)
					foreach (DataColumn dc in table.Columns)
						Columns.Add(new Column { Name = dc.ColumnName, HeaderText = dc.ColumnName, DataMember = dc.ColumnName });
				LoadRows();
			}
		}

		/// <summary>Index of the first row shown.</summary>
		public int TopmostRowIndex
		{
			get { return m_topRow; }
			set
			{
				int top = Math.Max(0, Math.Min(value, Rows.Count - 1));
				if (top == m_topRow)
					return;
				EndEdit();
				m_topRow = top;
				if (m_vScroll.Visible && m_vScroll.Value != top)
					m_vScroll.Value = Math.Min(top, m_vScroll.Maximum);
				Invalidate();
			}
		}

		public override void Refresh()
		{
			if (m_dataSource != null)
				LoadRows();
			base.Refresh();
		}

		void LoadRows()
		{
			EndEdit();
			Rows.Clear();
			if (m_dataSource is DataView)
				foreach (DataRowView view in (DataView)m_dataSource)
					Rows.Add(new Row(view));
			else if (m_dataSource is DataTable)
				foreach (DataRow row in ((DataTable)m_dataSource).Rows)
					if (row.RowState != DataRowState.Deleted)
						Rows.Add(new Row(row));
		}

		internal void OnRowsChanged()
		{
			if (m_topRow >= Rows.Count)
				m_topRow = Math.Max(0, Rows.Count - 1);
			m_selectedRow = -1;
			PerformLayout();
			Invalidate();
		}

		int HeaderHeight { get { return ColumnHeadersVisible ? ColumnHeaderHeight : 0; } }

		int HeightOf(Row row) { return row.Height >= 0 ? row.Height : RowHeight; }

		protected override void OnLayout(LayoutEventArgs e)
		{
			base.OnLayout(e);
			foreach (Column c in Columns)
				if (c.CellEditCustomControl != null && (m_editCell == null || Columns[m_editCell.ColumnIndex] != c))
					c.CellEditCustomControl.Visible = false;
			bool vertical = (m_scrollBars & ScrollBars.Vertical) != 0 && Rows.Count > VisibleRowCountFrom0();
			m_vScroll.Visible = vertical;
			if (vertical)
			{
				m_vScroll.Bounds = new Rectangle(ClientSize.Width - ScrollWidth, 0, ScrollWidth, ClientSize.Height);
				m_vScroll.Maximum = Math.Max(0, Rows.Count - 1);
				m_vScroll.LargeChange = Math.Max(1, VisibleRowCountFrom0());
			}
		}

		int VisibleRowCountFrom0()
		{
			int y = HeaderHeight, count = 0;
			foreach (Row row in Rows)
			{
				y += HeightOf(row);
				if (y > ClientSize.Height)
					break;
				count++;
			}
			return count;
		}

		/// <summary>Column widths after the auto-size modes, and the left edge of the first column.</summary>
		int[] ColumnWidths(Graphics g)
		{
			int[] widths = new int[Columns.Count];
			int available = ClientSize.Width - RowHeaderWidth - (m_vScroll.Visible ? ScrollWidth : 0), total = 0, fill = -1;
			Font headerFont = HeaderFont ?? Font;
			for (int i = 0; i < widths.Length; i++)
			{
				Column c = Columns[i];
				widths[i] = c.Width;
				bool byHeader = AutoSizeColumnsMode == AutoSizeColumnsMode.ColumnHeader || c.AutoSizeColumnMode == AutoSizeColumnMode.ColumnHeader;
				bool byCells = AutoSizeColumnsMode == AutoSizeColumnsMode.AllCells || c.AutoSizeColumnMode == AutoSizeColumnMode.AllCells || c.AutoSizeColumnMode == AutoSizeColumnMode.AllRows;
				if (byHeader || byCells)
				{
					int w = (int)g.MeasureString(c.HeaderText ?? string.Empty, headerFont).Width + 8;
					if (byCells)
						for (int r = 0; r < Rows.Count; r++)
							w = Math.Max(w, (int)g.MeasureString(new Cell(this, r, i).Text, Font).Width + 8);
					widths[i] = w;
				}
				if (c.AutoSizeColumnMode == AutoSizeColumnMode.Fill)
					fill = i;
				total += widths[i];
			}
			if (fill >= 0 && total < available)
				widths[fill] += available - total;
			else if (AutoSizeColumnsMode == AutoSizeColumnsMode.Fill && total > 0)
			{
				int used = 0;
				for (int i = 0; i < widths.Length; i++)
					used += widths[i] = i == widths.Length - 1 ? available - used : widths[i] * available / total;
			}
			return widths;
		}

		Rectangle CellBounds(Graphics g, int rowIndex, int columnIndex)
		{
			int[] widths = ColumnWidths(g);
			int x = RowHeaderWidth;
			for (int i = 0; i < columnIndex; i++)
				x += widths[i];
			int y = HeaderHeight;
			for (int r = m_topRow; r < rowIndex; r++)
				y += HeightOf(Rows[r]);
			return rowIndex < 0 ? new Rectangle(x, 0, widths[columnIndex], HeaderHeight) : new Rectangle(x, y, widths[columnIndex], HeightOf(Rows[rowIndex]));
		}

		protected override void OnPaint(PaintEventArgs e)
		{
			Graphics g = e.Graphics;
			g.Clear(BackgroundColor);
			int[] widths = ColumnWidths(g);
			int right = ClientSize.Width - (m_vScroll.Visible ? ScrollWidth : 0);
			using (Pen grid = new Pen(GridLineColor))
			{
				if (ColumnHeadersVisible)
				{
					int x = RowHeaderWidth;
					using (SolidBrush back = new SolidBrush(HeaderBackColor))
					using (SolidBrush fore = new SolidBrush(HeaderForeColor))
					{
						g.FillRectangle(back, 0, 0, right, HeaderHeight);
						for (int i = 0; i < widths.Length; i++)
						{
							Rectangle rc = new Rectangle(x, 0, widths[i], HeaderHeight);
							GraphicsEx.DrawAlignedString(g, Columns[i].HeaderText, HeaderFont ?? Font, fore, Rectangle.Inflate(rc, -3, 0), Drawing.Alignment.MiddleLeft, DrawStringOptions.NoWrap | DrawStringOptions.DrawEllipsis);
							g.DrawRectangle(grid, rc.X, rc.Y, rc.Width - 1, rc.Height - 1);
							x += widths[i];
						}
					}
				}
				int y = HeaderHeight;
				for (int r = m_topRow; r < Rows.Count && y < ClientSize.Height; r++)
				{
					int h = HeightOf(Rows[r]);
					bool alternate = (r % 2) == 1 && !AlternatingBackColor.IsEmpty;
					Color backColor = alternate ? AlternatingBackColor : BackColor;
					Color foreColor = (r % 2) == 1 && !AlternatingForeColor.IsEmpty ? AlternatingForeColor : ForeColor;
					if (r == m_selectedRow && FullRowSelect)
					{
						backColor = SelectionBackColor;
						foreColor = SelectionForeColor;
					}
					int x = RowHeaderWidth;
					using (SolidBrush back = new SolidBrush(backColor))
					using (SolidBrush fore = new SolidBrush(Enabled ? foreColor : SystemColors.GrayText))
					{
						if (RowHeaderWidth > 0)
						{
							using (SolidBrush header = new SolidBrush(HeaderBackColor))
								g.FillRectangle(header, 0, y, RowHeaderWidth, h);
							g.DrawRectangle(grid, 0, y, RowHeaderWidth - 1, h - 1);
						}
						for (int i = 0; i < widths.Length; i++)
						{
							Rectangle rc = new Rectangle(x, y, widths[i], h);
							g.FillRectangle(back, rc);
							GraphicsEx.DrawAlignedString(g, new Cell(this, r, i).Text, Font, fore, Rectangle.Inflate(rc, -3, 0), (Drawing.Alignment)Columns[i].Alignment, DrawStringOptions.NoWrap | DrawStringOptions.DrawEllipsis);
							g.DrawRectangle(grid, rc.X, rc.Y, rc.Width - 1, rc.Height - 1);
							x += widths[i];
						}
					}
					y += h;
				}
			}
			base.OnPaint(e);
		}

		Cell HitTest(Point pt)
		{
			using (Graphics g = CreateGraphics())
			{
				int[] widths = ColumnWidths(g);
				int column = -1;
				for (int i = 0, x = RowHeaderWidth; i < widths.Length; x += widths[i], i++)
					if (pt.X >= x && pt.X < x + widths[i])
						column = i;
				if (column < 0)
					return null;
				if (pt.Y < HeaderHeight)
					return new Cell(this, -1, column);
				for (int r = m_topRow, y = HeaderHeight; r < Rows.Count; y += HeightOf(Rows[r]), r++)
					if (pt.Y >= y && pt.Y < y + HeightOf(Rows[r]))
						return new Cell(this, r, column);
				return null;
			}
		}

		protected override void OnMouseClick(MouseEventArgs e)
		{
			base.OnMouseClick(e);
			Cell cell = HitTest(e.Location);
			if (cell == null)
				return;
			if (cell.RowIndex < 0)
			{
				if (HeaderClick != null)
					HeaderClick(this, new CellEventArgs(cell));
				return;
			}
			EndEdit();
			m_selectedRow = cell.RowIndex;
			Invalidate();
			if (CellClick != null)
				CellClick(this, new CellEventArgs(cell));
			Column column = Columns[cell.ColumnIndex];
			if (column.CellEdit == CellEditType.CustomControl && column.CellEditCustomControl != null)
				BeginCustomEdit(cell, column.CellEditCustomControl);
		}

		void BeginCustomEdit(Cell cell, Control control)
		{
			m_editCell = cell;
			if (BeforeCustomEdit != null)
				BeforeCustomEdit(this, new CustomEditEventArgs(cell, control));
			if (control.Parent != this)
				Controls.Add(control);
			using (Graphics g = CreateGraphics())
				control.Bounds = CellBounds(g, cell.RowIndex, cell.ColumnIndex);
			control.Visible = true;
			control.BringToFront();
			control.Focus();
			control.Leave += EditControlLeave;
		}

		void EditControlLeave(object sender, EventArgs e)
		{
			EndEdit();
		}

		/// <summary>Ends a custom edit: AfterCustomEdit takes the value, the control is hidden.</summary>
		public void EndEdit()
		{
			Cell cell = m_editCell;
			if (cell == null)
				return;
			m_editCell = null;
			Control control = Columns[cell.ColumnIndex].CellEditCustomControl;
			control.Leave -= EditControlLeave;
			if (AfterCustomEdit != null)
				AfterCustomEdit(this, new CustomEditEventArgs(cell, control));
			control.Visible = false;
			Invalidate();
		}
	}
}
