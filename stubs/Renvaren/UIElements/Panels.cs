// Stand-in for the missing panels of the Renvaren UI toolkit (Renvaren.UIElements): UIGridPanel (rows and
// columns in pixels, percent or star shares), UIUniformGrid (equal cells), UIPagePanel (one page at a time),
// UITabPanel/UITabPage (tab bar + pages), UIUserPanel (base of the suite's composed panels), UIRollerPanel
// and UIBaseForm. All are UIPanels: they place their children and draw them through UIPanel.
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Drawing;
using System.Windows.Forms;
using Renvaren.Drawing;

namespace Renvaren.UIElements
{
	/// <summary>Rows or columns of a UIGridPanel.</summary>
	public class GridLineCollection : List<GridLinePosition>
	{
		private readonly UIPanel m_owner;
		internal GridLineCollection(UIPanel owner) { m_owner = owner; }

		public new void Add(GridLinePosition p)
		{
			base.Add(p);
			Changed();
		}

		public new void Clear()
		{
			base.Clear();
			Changed();
		}

		internal void Changed()
		{
			m_owner.SetFlags(ElementInternalFlags.LayoutUpdated | ElementInternalFlags.RearrangePanel);
			m_owner.Invalidate();
		}

		/// <summary>Sizes of the lines for the available length: pixels first, then percent/star shares of the rest.</summary>
		internal int[] Measure(int available, Func<int, int> autoSize)
		{
			int[] sizes = new int[Count];
			int fixedTotal = 0;
			double weights = 0;
			// The callers spell the types differently from file to file: where every line of value 100 is of
			// one pixel-named type, and every line of that type is 100, that type holds the shares of the
			// length (as the designer laid them out) and the percent/star-named lines hold pixels.
			List<GridLineValueType> hundred = FindAll(p => p.Value == 100).ConvertAll(p => p.ValueType).Distinct().ToList();
			bool swap = hundred.Count == 1 && Find(p => p.ValueType == hundred[0]).SizeKind == GridLinePosition.Kind.Absolute
				&& TrueForAll(p => p.ValueType != hundred[0] || p.Value == 100);
			Func<GridLinePosition, GridLinePosition.Kind> kindOf = p => !swap ? p.SizeKind
				: p.ValueType == hundred[0] ? GridLinePosition.Kind.Star
				: p.SizeKind == GridLinePosition.Kind.Percent || p.SizeKind == GridLinePosition.Kind.Star ? GridLinePosition.Kind.Absolute : p.SizeKind;
			for (int i = 0; i < Count; i++)
			{
				GridLinePosition p = this[i];
				if (!p.Visible) continue;
				GridLinePosition.Kind k = kindOf(p);
				if (k == GridLinePosition.Kind.Absolute && !p.AutoSize) { sizes[i] = (int)p.Value; fixedTotal += sizes[i]; }
				else if (k == GridLinePosition.Kind.Auto || p.AutoSize) { sizes[i] = autoSize(i); fixedTotal += sizes[i]; }
				else weights += p.Value;
			}
			int rest = Math.Max(0, available - fixedTotal);
			if (weights > 0)
			{
				int given = 0, last = -1;
				for (int i = 0; i < Count; i++)
				{
					GridLinePosition p = this[i];
					if (!p.Visible || p.AutoSize) continue;
					GridLinePosition.Kind k = kindOf(p);
					if (k == GridLinePosition.Kind.Percent || k == GridLinePosition.Kind.Star)
					{
						sizes[i] = (int)(rest * p.Value / weights);
						given += sizes[i];
						last = i;
					}
				}
				if (last >= 0) sizes[last] += rest - given;
			}
			return sizes;
		}
	}

	/// <summary>A panel that places its children in the cells of rows and columns.</summary>
	public class UIGridPanel : UIPanel
	{
		private readonly GridLineCollection m_rows, m_columns;
		private Thickness m_cellPadding = Thickness.Empty;
		private readonly Dictionary<UIElement, GridLocation> m_positions = new Dictionary<UIElement, GridLocation>();

		public UIGridPanel()
		{
			m_rows = new GridLineCollection(this);
			m_columns = new GridLineCollection(this);
		}

		public UIGridPanel(UIScrollView src) : base(src)
		{
			m_rows = new GridLineCollection(this);
			m_columns = new GridLineCollection(this);
		}

		/// <summary>Children of a grid, added with their cell.</summary>
		public class GridElementCollection : UIElement.UIElementCollection
		{
			public GridElementCollection(UIGridPanel owner) : base(owner) { }

			private UIGridPanel Grid { get { return (UIGridPanel)Owner; } }

			public override int Add(UIElement value) { return Add(value, 0, 0, 1, 1); }
			public int Add(UIElement value, int column, int row) { return Add(value, column, row, 1, 1); }
			public int Add(UIElement value, uint column, uint row) { return Add(value, (int)column, (int)row, 1, 1); }

			public int Add(UIElement value, int column, int row, int columnSpan, int rowSpan)
			{
				Grid.m_positions[value] = new GridLocation(column, row, Math.Max(1, columnSpan), Math.Max(1, rowSpan));
				return base.Add(value);
			}

			public GridLocation GetGridPosition(UIElement value)
			{
				GridLocation l;
				return Grid.m_positions.TryGetValue(value, out l) ? l : new GridLocation(0, 0, 1, 1);
			}

			public void SetGridPosition(UIElement value, int column, int row)
			{
				GridLocation l = GetGridPosition(value);
				Grid.m_positions[value] = new GridLocation(column, row, l.ColumnSpan, l.RowSpan);
				Grid.UpdateGridPosition(value);
			}

			internal override void OnElementRemoved(int index, UIElement e)
			{
				Grid.m_positions.Remove(e);
				base.OnElementRemoved(index, e);
			}
		}

		protected override UIElementCollection CreateElementCollection()
		{
			return new GridElementCollection(this);
		}

		public new GridElementCollection Children { get { return (GridElementCollection)base.Children; } }
		public GridLineCollection Rows { get { return m_rows; } }
		public GridLineCollection Columns { get { return m_columns; } }

		/// <summary>Space kept free inside every cell.</summary>
		public Thickness CellPadding
		{
			get { return m_cellPadding; }
			set { m_cellPadding = value; m_columns.Changed(); }
		}

		public void ShowColumn(int index, bool visible)
		{
			if (index >= 0 && index < m_columns.Count && m_columns[index].Visible != visible)
			{
				m_columns[index].Visible = visible;
				m_columns.Changed();
			}
		}

		public void ShowRow(int index, bool visible)
		{
			if (index >= 0 && index < m_rows.Count && m_rows[index].Visible != visible)
			{
				m_rows[index].Visible = visible;
				m_rows.Changed();
			}
		}

		/// <summary>A row of the kind of the grid's first row (003's radio panel adds equal shares beside its designer row), pixels in an empty grid.</summary>
		public void AddRow(int height, bool visible)
		{
			m_rows.Add(new GridLinePosition(height, m_rows.Count > 0 ? m_rows[0].ValueType : GridLineValueType.Absolute, visible));
		}

		public void UpdateGridPosition(UIElement element)
		{
			m_rows.Changed();
		}

		protected override Size OnRearrange(Size contentSize)
		{
			UIElement.UIElementCollection children = base.Children;
			int cols = Math.Max(1, m_columns.Count), rows = Math.Max(1, m_rows.Count);
			int[] w = m_columns.Count > 0 ? m_columns.Measure(contentSize.Width, i => AutoLine(i, true)) : new int[] { contentSize.Width };
			int[] h = m_rows.Count > 0 ? m_rows.Measure(contentSize.Height, i => AutoLine(i, false)) : new int[] { contentSize.Height };
			int[] x = new int[cols + 1], y = new int[rows + 1];
			for (int i = 0; i < cols; i++) x[i + 1] = x[i] + w[i];
			for (int i = 0; i < rows; i++) y[i + 1] = y[i] + h[i];
			foreach (UIElement c in children)
			{
				GridLocation l = Children.GetGridPosition(c);
				int c0 = Math.Min(Math.Max(0, l.Column), cols - 1), r0 = Math.Min(Math.Max(0, l.Row), rows - 1);
				int c1 = Math.Min(cols, c0 + Math.Max(1, l.ColumnSpan)), r1 = Math.Min(rows, r0 + Math.Max(1, l.RowSpan));
				Rectangle cell = new Rectangle(x[c0], y[r0], x[c1] - x[c0], y[r1] - y[r0]);
				FillCellWithoutLayout(c);
				c.SetGridPanelPosition(m_cellPadding.Deflate(cell), false);
				// an element of a hidden row or column keeps its size but lies outside the grid, so it takes no tap
				if (c.HasFlags(ElementInternalFlags.HideInPanel))
					c.m_Bounds.Location = new Point(-c.m_Bounds.Width, -c.m_Bounds.Height);
			}
			return new Size(Math.Max(contentSize.Width, x[cols]), Math.Max(contentSize.Height, y[rows]));
		}

		/// <summary>Size of an auto-sized line: the largest child that sits in it alone.</summary>
		private int AutoLine(int index, bool column)
		{
			int max = 0;
			foreach (UIElement c in base.Children)
			{
				GridLocation l = Children.GetGridPosition(c);
				if ((column ? l.Column : l.Row) != index || (column ? l.ColumnSpan : l.RowSpan) > 1 || !c.ElementIsVisible)
					continue;
				Size s = c.Layout.Size;
				Thickness m = c.Layout.Margin;
				max = Math.Max(max, column ? s.Width + m.Horizontal + m_cellPadding.Horizontal : s.Height + m.Vertical + m_cellPadding.Vertical);
			}
			return max;
		}

		internal override void InitChildLayout(UIElement element) { }
		internal override void SetDefaultChildBehavior(UIElement element) { }

		/// <summary>A child with no layout of its own (the default one) fills its cell, as the toolkit's grid children do.</summary>
		internal static void FillCellWithoutLayout(UIElement c)
		{
			if (c.m_layout == new ElementLayout(HAlignment.Left, VAlignment.Top, Thickness.Empty, c.DefaultSize))
				c.m_layout = new ElementLayout(HAlignment.Stretch, VAlignment.Stretch, Thickness.Empty, c.DefaultSize);
		}
	}

	/// <summary>A panel whose children fill equal cells, row by row.</summary>
	public class UIUniformGrid : UIPanel
	{
		private int m_rows, m_columns;
		private Thickness m_cellPadding = Thickness.Empty;

		public UIUniformGrid() { }
		public UIUniformGrid(UIScrollView src) : base(src) { }

		public int Rows { get { return m_rows; } set { m_rows = value; Changed(); } }
		public int Columns { get { return m_columns; } set { m_columns = value; Changed(); } }
		public Thickness CellPadding { get { return m_cellPadding; } set { m_cellPadding = value; Changed(); } }

		private void Changed()
		{
			SetFlags(ElementInternalFlags.LayoutUpdated | ElementInternalFlags.RearrangePanel);
			Invalidate();
		}

		protected override Size OnRearrange(Size contentSize)
		{
			List<UIElement> visible = new List<UIElement>();
			foreach (UIElement c in Children)
				if (c.Visible) visible.Add(c);
			int n = visible.Count;
			if (n == 0) return contentSize;
			int cols = m_columns > 0 ? m_columns : (m_rows > 0 ? (n + m_rows - 1) / m_rows : (int)Math.Ceiling(Math.Sqrt(n)));
			int rows = m_rows > 0 ? m_rows : (n + cols - 1) / cols;
			int cw = contentSize.Width / Math.Max(1, cols), ch = contentSize.Height / Math.Max(1, rows);
			for (int i = 0; i < n; i++)
			{
				Rectangle cell = new Rectangle((i % cols) * cw, (i / cols) * ch, cw, ch);
				UIGridPanel.FillCellWithoutLayout(visible[i]);
				visible[i].SetGridPanelPosition(m_cellPadding.Deflate(cell), false);
			}
			return new Size(Math.Max(contentSize.Width, cols * cw), Math.Max(contentSize.Height, ((n + cols - 1) / cols) * ch));
		}

		internal override void InitChildLayout(UIElement element) { }
		internal override void SetDefaultChildBehavior(UIElement element) { }
	}

	/// <summary>A panel that shows one of its children (a page) at a time, filling the panel.</summary>
	public class UIPagePanel : UIPanel
	{
		private int m_selected;

		public event SelectedIndexChangedEventHandler SelectedPageIndexChanged;

		public UIPagePanel() { }
		public UIPagePanel(UIScrollView src) : base(src) { }

		public int PageCount { get { return Children.Count; } }

		public UIElement SelectedPage { get { return Children[m_selected]; } }

		public int SelectedPageIndex
		{
			get { return m_selected; }
			set { ShowPage(value); }
		}

		public void ShowPage(int index) { ShowPage(index, 0); }

		public void ShowPage(int index, int animationTime)
		{
			if (index < 0 || index >= Children.Count || index == m_selected)
				return;
			int old = m_selected;
			m_selected = index;
			SetFlags(ElementInternalFlags.LayoutUpdated | ElementInternalFlags.RearrangePanel);
			Rearrange(true);
			Invalidate();
			if (SelectedPageIndexChanged != null)
				SelectedPageIndexChanged(this, new SelectedIndexChangedEventArgs(index, old, ChangeAction.None));
		}

		public void ShowNextPage() { ShowPage(m_selected + 1, 0); }
		public void ShowNextPage(int animationTime) { ShowPage(m_selected + 1, animationTime); }
		public void ShowPreviousPage() { ShowPage(m_selected - 1, 0); }
		public void ShowPreviousPage(int animationTime) { ShowPage(m_selected - 1, animationTime); }

		protected override Size OnRearrange(Size contentSize)
		{
			Rectangle area = new Rectangle(Point.Empty, contentSize);
			// The pages lie side by side, the one shown over the panel: a page not shown lies outside it and takes no tap.
			for (int i = 0; i < Children.Count; i++)
			{
				UIElement c = Children[i];
				c.m_layout = new ElementLayout(HAlignment.Stretch, VAlignment.Stretch, c.m_layout.Margin, c.m_layout.Size);
				c.SetGridPanelPosition(new Rectangle((i - m_selected) * area.Width, 0, area.Width, area.Height), false);
				if (i != m_selected)
					c.SetFlags(ElementInternalFlags.HideInPanel);
			}
			return contentSize;
		}

		internal override void InitChildLayout(UIElement element) { }
		internal override void SetDefaultChildBehavior(UIElement element) { }
	}

	/// <summary>A page of a UITabPanel.</summary>
	public class UITabPage : UIPanel
	{
		public UITabPage() { }
	}

	/// <summary>Tab pages with a bar of tab buttons (top or left); a tap on a tab shows its page.</summary>
	public class UITabPanel : UIPanel
	{
		private readonly TabBar m_toolbar;
		private readonly TabPageCollection m_pages;
		private int m_selected = -1;
		private UITabPanelMode m_mode = UITabPanelMode.TabsTop;
		private int m_tabSize = 40;

		public event EventHandler SelectedIndexChanged;
		public event SelectedIndexChangingEventHandler SelectedIndexChanging;

		internal class TabBar : UIBaseButtonBar
		{
			internal UITabPanel m_owner;

			/// <summary>Each tab fills its share of the bar.</summary>
			protected override UIButton OnCreateItemTemplate()
			{
				UIButton b = base.OnCreateItemTemplate();
				b.Layout = new ElementLayout(HAlignment.Stretch, VAlignment.Stretch, 0, 0, 0, 0, 0, 0);
				return b;
			}

			internal override void OnItemChecked(int itemIndex, CheckAction action)
			{
				if (action == CheckAction.MouseUp && m_owner != null)
					m_owner.SelectedIndex = itemIndex;
			}
		}

		public class TabPageCollection : CollectionBase
		{
			private readonly UITabPanel m_owner;
			internal TabPageCollection(UITabPanel owner) { m_owner = owner; }
			public UITabPage this[int i] { get { return (UITabPage)List[i]; } }
			public int Add(UITabPage p) { return List.Add(p); }
			public void Remove(UITabPage p) { List.Remove(p); }

			protected override void OnInsertComplete(int index, object value)
			{
				UITabPage p = (UITabPage)value;
				m_owner.Children.Add(p);
				UIBarItem item = new UIBarItem();
				item.Text = p.Text;
				m_owner.m_toolbar.Items.Insert(index, item);
				p.TextChanged += delegate { item.Text = p.Text; };
				if (m_owner.m_selected < 0)
					m_owner.SelectedIndex = 0;
				else
					m_owner.UpdatePages();
			}

			protected override void OnRemoveComplete(int index, object value)
			{
				m_owner.Children.Remove((UITabPage)value);
				m_owner.m_toolbar.Items.RemoveAt(index);
				if (m_owner.m_selected >= Count)
					m_owner.m_selected = Count - 1;
				m_owner.UpdatePages();
			}
		}

		public UITabPanel()
		{
			m_toolbar = new TabBar();
			m_toolbar.m_owner = this;
			m_pages = new TabPageCollection(this);
			Children.Add(m_toolbar);
		}

		public TabPageCollection TabPages { get { return m_pages; } }
		public UIBaseButtonBar Toolbar { get { return m_toolbar; } }
		public UITabPanelMode TabPagesMode { get { return m_mode; } set { m_mode = value; UpdatePages(); } }
		public int TabPagesSize { get { return m_tabSize; } set { m_tabSize = value; UpdatePages(); } }
		public bool TabPagesGesturesEnabled { get; set; }
		public int TabPagesAnimationDuration { get; set; }
		public UITabPage SelectedPage { get { return m_selected >= 0 && m_selected < m_pages.Count ? m_pages[m_selected] : null; } }

		public int SelectedIndex
		{
			get { return m_selected; }
			set
			{
				if (value < 0 || value >= m_pages.Count || value == m_selected)
					return;
				SelectedIndexChangingEventArgs e = new SelectedIndexChangingEventArgs(value, m_selected, ChangeAction.None);
				OnSelectedIndexChanging(e);
				if (e.Cancel)
					return;
				m_selected = value;
				for (int i = 0; i < m_toolbar.Items.Count; i++)
					m_toolbar.Items[i].Check = i == value;
				UpdatePages();
				if (SelectedIndexChanged != null)
					SelectedIndexChanged(this, EventArgs.Empty);
			}
		}

		protected virtual void OnSelectedIndexChanging(SelectedIndexChangingEventArgs e)
		{
			if (SelectedIndexChanging != null)
				SelectedIndexChanging(this, e);
		}

		internal void UpdatePages()
		{
			SetFlags(ElementInternalFlags.LayoutUpdated | ElementInternalFlags.RearrangePanel);
			if (CanInvalidate)
				Rearrange(true);
			Invalidate();
		}

		protected override Size OnRearrange(Size contentSize)
		{
			Rectangle bar, page;
			if (m_mode == UITabPanelMode.Left)
			{
				bar = new Rectangle(0, 0, m_tabSize, contentSize.Height);
				page = new Rectangle(m_tabSize, 0, Math.Max(0, contentSize.Width - m_tabSize), contentSize.Height);
			}
			else
			{
				bar = new Rectangle(0, 0, contentSize.Width, m_tabSize);
				page = new Rectangle(0, m_tabSize, contentSize.Width, Math.Max(0, contentSize.Height - m_tabSize));
			}
			m_toolbar.m_layout = new ElementLayout(HAlignment.Stretch, VAlignment.Stretch, 0, 0, 0, 0, bar.Width, bar.Height);
			m_toolbar.SetGridPanelPosition(bar, false);
			for (int i = 0; i < m_pages.Count; i++)
			{
				UITabPage p = m_pages[i];
				p.m_layout = new ElementLayout(HAlignment.Stretch, VAlignment.Stretch, 0, 0, 0, 0, page.Width, page.Height);
				// as in UIPagePanel, a page not shown lies beside the one shown and takes no tap
				p.SetGridPanelPosition(new Rectangle(page.X + (i - m_selected) * contentSize.Width, page.Y, page.Width, page.Height), false);
				if (i != m_selected)
					p.SetFlags(ElementInternalFlags.HideInPanel);
			}
			return contentSize;
		}

		internal override void InitChildLayout(UIElement element) { }
		internal override void SetDefaultChildBehavior(UIElement element) { }
	}

	/// <summary>
	/// Base of the suite's composed panels (designer-made): a panel element that hosts other elements,
	/// with the UserControl-like members the designer code sets.
	/// </summary>
	public class UIUserPanel : UIPanel
	{
		public UIUserPanel()
		{
			AllowedScrollDirection = ScrollDirection.Vertical;
		}

		/// <summary>Kept for the designer code; elements are scaled by the toolkit.</summary>
		public AutoScaleMode AutoScaleMode { get; set; }
		public SizeF AutoScaleDimensions { get; set; }

		protected internal override Size DefaultSize { get { return new Size(240, 240); } }
	}

	/// <summary>Panel of a roller; rollers are not part of this build, the type only answers type tests.</summary>
	public class UIRollerPanel : UIPanel
	{
	}
}

namespace Renvaren.UIElements.Controls
{
	/// <summary>A form-like top panel; only answers type tests in this build.</summary>
	public class UIBaseForm : UIPanel
	{
	}
}
