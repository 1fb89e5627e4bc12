// Replacement for the missing part of the Renvaren UI toolkit: namespace Renvaren.Controls.AdvancedList, the
// template list: each data row is drawn with a RowTemplate whose TextCells show the row's values (CellSource
// ColumnIndex) or fixed texts (ConstantData) at their place; an optional header row stays on top; the rows scroll
// by scroll bar, by dragging (TouchScrolling) or SetScrollPos, and a tap selects a row (AutoSelectRow).
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Drawing;
using System.Windows.Forms;
using Renvaren.Drawing;

namespace Renvaren.Controls.AdvancedList
{
	public enum Alignment
	{
		Left = Drawing.Alignment.MiddleLeft, Center = Drawing.Alignment.MiddleCenter, Right = Drawing.Alignment.MiddleRight,
		TopLeft = Drawing.Alignment.TopLeft, TopCenter = Drawing.Alignment.TopCenter, TopRight = Drawing.Alignment.TopRight,
		BottomLeft = Drawing.Alignment.BottomLeft, BottomCenter = Drawing.Alignment.BottomCenter, BottomRight = Drawing.Alignment.BottomRight
	}

	public enum SelectionMode { None, One, MultiSimple, MultiExtended }

	/// <summary>What a cell shows: the row value at ColumnIndex, else ConstantData.</summary>
	public class CellSource
	{
		public CellSource() { ColumnIndex = -1; }
		public int ColumnIndex { get; set; }
		public object ConstantData { get; set; }
	}

	public class TextCell
	{
		public TextCell()
		{
			CellSource = new CellSource();
			Alignment = Alignment.Left;
			ForeColor = Color.Transparent;
			SelectedForeColor = Color.Transparent;
			SelectedBackColor = Color.Transparent;
		}

		public string Name { get; set; }
		public string DesignName { get; set; }
		public Point Location { get; set; }
		/// <summary>Size in the row; width -1 = to the right edge of the row.</summary>
		public Size Size { get; set; }
		public Alignment Alignment { get; set; }
		public Font TextFont { get; set; }
		public Color ForeColor { get; set; }
		public Color SelectedForeColor { get; set; }
		public Color SelectedBackColor { get; set; }
		public CellSource CellSource { get; private set; }

		internal void Draw(Graphics g, Rectangle row, Row data, RowTemplate template, bool selected, Font font)
		{
			Rectangle rc = new Rectangle(row.X + Location.X, row.Y + Location.Y, Size.Width < 0 ? row.Width - Location.X : Size.Width, Size.Height < 0 ? row.Height - Location.Y : Size.Height);
			object value = CellSource.ColumnIndex >= 0 ? (data.Data != null && CellSource.ColumnIndex < data.Data.Length ? data.Data[CellSource.ColumnIndex] : null) : CellSource.ConstantData;
			if (selected && SelectedBackColor.A != 0)
				using (SolidBrush back = new SolidBrush(SelectedBackColor))
					g.FillRectangle(back, rc);
			Color color = selected && SelectedForeColor.A != 0 ? SelectedForeColor : ForeColor.A != 0 ? ForeColor : template.ForeColor;
			if (value != null)
				using (SolidBrush brush = new SolidBrush(color))
					GraphicsEx.DrawAlignedString(g, Convert.ToString(value), TextFont ?? font, brush, rc, (Drawing.Alignment)Alignment, DrawStringOptions.NoWrap | DrawStringOptions.DrawEllipsis);
		}
	}

	public class RowTemplate
	{
		public RowTemplate()
		{
			CellTemplates = new List<TextCell>();
			Height = 16;
			BackColor = Color.Transparent;
			ForeColor = SystemColors.ControlText;
		}

		public string Name { get; set; }
		public int Height { get; set; }
		public Color BackColor { get; set; }
		public Color ForeColor { get; set; }
		public List<TextCell> CellTemplates { get; private set; }
	}

	public class Row
	{
		/// <summary>Template indexes: -1 = the list's TemplateIndex / SelectedTemplateIndex.
		/// The two alternate indexes are not used by this list.</summary>
		public Row(int templateIndex, int selectedTemplateIndex, int alternateTemplateIndex, int alternateSelectedTemplateIndex, object[] data)
		{
			TemplateIndex = templateIndex;
			SelectedTemplateIndex = selectedTemplateIndex;
			Data = data;
		}

		public int TemplateIndex { get; set; }
		public int SelectedTemplateIndex { get; set; }
		public object[] Data { get; set; }
		public bool Selected { get; set; }
	}

	public class HeaderRow : Row
	{
		public HeaderRow(int templateIndex, object[] data) : base(templateIndex, -1, -1, -1, data) { }
	}

	public class RowCollection : Collection<Row>
	{
		readonly Control m_owner;
		internal RowCollection(Control owner) { m_owner = owner; }
		protected override void InsertItem(int index, Row item) { base.InsertItem(index, item); m_owner.PerformLayout(); m_owner.Invalidate(); }
		protected override void RemoveItem(int index) { base.RemoveItem(index); m_owner.PerformLayout(); m_owner.Invalidate(); }
		protected override void ClearItems() { base.ClearItems(); m_owner.PerformLayout(); m_owner.Invalidate(); }
	}

	public class AdvancedList : Control
	{
		readonly VScrollBar m_scroll = new VScrollBar();
		BorderStyle m_borderStyle;
		int m_dragY = -1, m_dragStart;

		public AdvancedList()
		{
			SetStyle(ControlStyles.AllPaintingInWmPaint | ControlStyles.OptimizedDoubleBuffer | ControlStyles.UserPaint | ControlStyles.ResizeRedraw, true);
			Templates = new List<RowTemplate>();
			DataRows = new RowCollection(this);
			AutoSelectRow = true;
			SelectionMode = SelectionMode.One;
			ScrollbarWidth = 16;
			m_scroll.Visible = false;
			m_scroll.ValueChanged += delegate { Invalidate(); };
			Controls.Add(m_scroll);
		}

		public List<RowTemplate> Templates { get; private set; }
		public RowCollection DataRows { get; private set; }
		public HeaderRow HeaderRow { get; set; }
		public bool ShowHeader { get; set; }
		public int TemplateIndex { get; set; }
		public int SelectedTemplateIndex { get; set; }
		public bool AutoSelectRow { get; set; }
		public SelectionMode SelectionMode { get; set; }
		public int ScrollbarWidth { get; set; }
		public bool TouchScrolling { get; set; }
		public BorderStyle BorderStyle { get { return m_borderStyle; } set { m_borderStyle = value; Invalidate(); } }

		RowTemplate TemplateOf(Row row, bool selected)
		{
			int index = selected ? (row.SelectedTemplateIndex >= 0 ? row.SelectedTemplateIndex : SelectedTemplateIndex) : (row.TemplateIndex >= 0 ? row.TemplateIndex : TemplateIndex);
			return index >= 0 && index < Templates.Count ? Templates[index] : null;
		}

		int HeightOf(Row row)
		{
			RowTemplate template = TemplateOf(row, row.Selected);
			return template != null ? template.Height : 16;
		}

		int HeaderHeight { get { return ShowHeader && HeaderRow != null ? HeightOf(HeaderRow) : 0; } }

		int ContentHeight()
		{
			int height = 0;
			foreach (Row row in DataRows)
				height += HeightOf(row);
			return height;
		}

		protected override void OnLayout(LayoutEventArgs e)
		{
			base.OnLayout(e);
			int view = ClientSize.Height - HeaderHeight, content = ContentHeight();
			m_scroll.Visible = content > view;
			m_scroll.Bounds = new Rectangle(ClientSize.Width - ScrollbarWidth, HeaderHeight, ScrollbarWidth, Math.Max(0, view));
			m_scroll.Maximum = Math.Max(0, content);
			m_scroll.LargeChange = Math.Max(1, view);
			if (!m_scroll.Visible)
				m_scroll.Value = 0;
		}

		int MaxScroll { get { return Math.Max(0, m_scroll.Maximum - m_scroll.LargeChange + 1); } }

		/// <summary>Scrolls so that the row at rowIndex is shown (at the bottom when it was below).</summary>
		public void SetScrollPos(int rowIndex, int cellIndex, int offset)
		{
			PerformLayout();
			int y = 0;
			for (int i = 0; i < rowIndex && i < DataRows.Count; i++)
				y += HeightOf(DataRows[i]);
			int bottom = rowIndex >= 0 && rowIndex < DataRows.Count ? y + HeightOf(DataRows[rowIndex]) : y;
			int view = ClientSize.Height - HeaderHeight;
			int pos = m_scroll.Value;
			if (y < pos)
				pos = y;
			else if (bottom > pos + view)
				pos = bottom - view;
			m_scroll.Value = Math.Max(0, Math.Min(pos + offset, MaxScroll));
		}

		protected override void OnPaint(PaintEventArgs e)
		{
			Graphics g = e.Graphics;
			g.Clear(BackColor);
			int width = ClientSize.Width - (m_scroll.Visible ? ScrollbarWidth : 0);
			int y = HeaderHeight - m_scroll.Value;
			g.SetClip(new Rectangle(0, HeaderHeight, width, ClientSize.Height - HeaderHeight));
			foreach (Row row in DataRows)
			{
				int h = HeightOf(row);
				if (y + h > HeaderHeight && y < ClientSize.Height)
					DrawRow(g, row, new Rectangle(0, y, width, h));
				y += h;
			}
			g.ResetClip();
			if (HeaderHeight > 0)
				DrawRow(g, HeaderRow, new Rectangle(0, 0, width, HeaderHeight));
			if (m_borderStyle != BorderStyle.None)
				ControlPaint.DrawBorder(g, ClientRectangle, SystemColors.WindowFrame, ButtonBorderStyle.Solid);
			base.OnPaint(e);
		}

		void DrawRow(Graphics g, Row row, Rectangle rc)
		{
			RowTemplate template = TemplateOf(row, row.Selected);
			if (template == null)
				return;
			if (template.BackColor.A != 0)
				using (SolidBrush back = new SolidBrush(template.BackColor))
					g.FillRectangle(back, rc);
			foreach (TextCell cell in template.CellTemplates)
				cell.Draw(g, rc, row, template, row.Selected, Font);
		}

		Row RowAt(int y)
		{
			int top = HeaderHeight - m_scroll.Value;
			foreach (Row row in DataRows)
			{
				int h = HeightOf(row);
				if (y >= Math.Max(top, HeaderHeight) && y < top + h)
					return row;
				top += h;
			}
			return null;
		}

		protected override void OnMouseDown(MouseEventArgs e)
		{
			base.OnMouseDown(e);
			m_dragY = e.Y;
			m_dragStart = m_scroll.Value;
		}

		protected override void OnMouseMove(MouseEventArgs e)
		{
			base.OnMouseMove(e);
			if (TouchScrolling && m_dragY >= 0 && m_scroll.Visible)
				m_scroll.Value = Math.Max(0, Math.Min(m_dragStart - (e.Y - m_dragY), MaxScroll));
		}

		protected override void OnMouseUp(MouseEventArgs e)
		{
			base.OnMouseUp(e);
			bool tap = Math.Abs(e.Y - m_dragY) < 5;
			m_dragY = -1;
			Row row = tap && AutoSelectRow && SelectionMode != SelectionMode.None ? RowAt(e.Y) : null;
			if (row == null)
				return;
			if (SelectionMode == SelectionMode.One)
				foreach (Row other in DataRows)
					if (other != row)
						other.Selected = false;
			row.Selected = SelectionMode == SelectionMode.One || !row.Selected;
			PerformLayout();
			Invalidate();
		}
	}
}
