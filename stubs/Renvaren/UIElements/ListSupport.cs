// Stand-in for the missing list helpers of the Renvaren UI toolkit (Renvaren.UIElements): DynamicRowsList
// (rows of a UIBaseListView with their own heights) and the template action event of UIListView.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using Renvaren.UIElements.Controls;

namespace Renvaren.UIElements
{
	public delegate void UIListViewTemplateActionEventHandler(object sender, UIListViewTemplateActionEventArgs e);

	public class UIListViewTemplateActionEventArgs : EventArgs
	{
		public UIListViewTemplateActionEventArgs(UITemplateActionEventArgs action, int index, object item)
		{
			Action = action; Index = index; Item = item;
		}
		public UITemplateActionEventArgs Action { get; private set; }
		public int Index { get; private set; }
		public object Item { get; private set; }
	}

	/// <summary>Rows of a list view that have their own heights (custom or measured from the row template).</summary>
	internal class DynamicRowsList
	{
		internal struct RowInfo
		{
			public int Position;
			public int Height;
		}

		private readonly UIBaseListView m_owner;
		private readonly List<int> m_heights = new List<int>();
		private readonly Dictionary<int, int> m_custom = new Dictionary<int, int>();

		public DynamicRowsList(UIBaseListView owner)
		{
			m_owner = owner;
		}

		public int Count { get { return m_heights.Count; } }

		/// <summary>Height of a row.</summary>
		public int this[int index] { get { return HeightOf(index); } }

		private int DefaultHeight { get { return Math.Max(1, m_owner.FullCellArea.Height); } }

		private int HeightOf(int i)
		{
			int h;
			if (m_custom.TryGetValue(i, out h)) return h;
			h = i < m_heights.Count ? m_heights[i] : -1;
			return h > 0 ? h : DefaultHeight;
		}

		public void ResetAllRows()
		{
			m_heights.Clear();
			int n = m_owner.DataObjectCount;
			for (int i = 0; i < n; i++)
				m_heights.Add(-1);
		}

		public void OnDataChanged(ListChangedEventArgs e) { ResetAllRows(); }

		public void Reset(int width, int fromIndex)
		{
			for (int i = Math.Max(0, fromIndex); i < m_heights.Count; i++)
				m_heights[i] = -1;
		}

		public void SetCustomHeight(int index, int height) { m_custom[index] = height; }

		public void OnTemplateSelected(int index, UIControl template) { }

		public int CalculateRowHeight(Graphics g, UIControl template, int row)
		{
			int h;
			if (m_custom.TryGetValue(row, out h)) return h;
			if (row < m_heights.Count && m_heights[row] > 0) return m_heights[row];
			h = DefaultHeight;
			if (template != null && template.AutoSize && g != null)
				h = Math.Max(1, template.MeasureBoundingSize(g, new Size(m_owner.ContentSize.Width, int.MaxValue)).Height);
			if (row < m_heights.Count) m_heights[row] = h;
			return h;
		}

		public RowInfo GetRowInfo(int index)
		{
			RowInfo r = new RowInfo();
			for (int i = 0; i < index; i++)
				r.Position += HeightOf(i);
			r.Height = HeightOf(index);
			return r;
		}

		public Rectangle GetCellBounds(int index, ref ListViewInfo view)
		{
			RowInfo r = GetRowInfo(index);
			return new Rectangle(0, r.Position, m_owner.FullCellArea.Width, r.Height);
		}

		public int GetRowAtPosition(int y, ref ListViewInfo view)
		{
			int pos = 0;
			for (int i = 0; i < m_heights.Count; i++)
			{
				int h = HeightOf(i);
				if (y < pos + h) return i;
				pos += h;
			}
			return -1;
		}

		public bool IsVisible(int index, int viewPos, int viewHeight)
		{
			RowInfo r = GetRowInfo(index);
			return r.Position >= viewPos && r.Position + r.Height <= viewPos + viewHeight;
		}

		/// <summary>Finds the rows in view for the scroll position; returns the height of all rows.</summary>
		public int CalculateDraw(Graphics g, ref ListViewInfo rowInfo, ref ListViewDrawInfo draw,
			int scrollPos, int viewOffset, int count, int minViewPos, int maxViewPos)
		{
			int pos = 0, start = -1, end = -1, startPos = 0, endPos = 0;
			int origin = minViewPos + viewOffset - scrollPos;
			for (int i = 0; i < count && i < m_heights.Count; i++)
			{
				int h = HeightOf(i);
				int view = origin + pos;
				if (start < 0 && view + h > minViewPos) { start = i; startPos = pos; }
				if (view < maxViewPos) { end = i; endPos = view + h; }
				pos += h;
			}
			if (start < 0) start = 0;
			rowInfo.StartIndex = start;
			rowInfo.StartLogPos = startPos;
			rowInfo.StartViewPos = origin + startPos;
			rowInfo.EndIndex = end;
			rowInfo.EndViewPos = endPos;
			draw.StartDrawIndex = start;
			draw.StartDrawPos = origin + startPos;
			return pos;
		}
	}
}
