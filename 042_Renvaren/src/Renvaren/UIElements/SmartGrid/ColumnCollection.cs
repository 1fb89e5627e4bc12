/*
 * Holds the ordered columns of a UISmartGrid plus a separate row-header column, and keeps an array
 * of running column offsets for the grid. CollectionBase hooks set each added column's Parent,
 * rebuild the offsets after inserts and removals, and report inserts, replacements, removals and
 * clears to the grid through OnColumnsChanged. The header column is not in the list; it is reached
 * through HeaderColumn or a negative index. The parent grid is needed from construction until
 * Dispose, which disposes the header and the listed columns.
 */
using System;
using System.Collections;

namespace Renvaren.UIElements.SmartGrid
{
	public class ColumnCollection : CollectionBase, IDisposable
	{
        private UISmartGrid Parent;
		private Column m_HeaderColumn;

		/// <summary>
		/// Running offsets: entry 0 is the header width when row headers are shown, else 0, and
		/// entry i adds the width of column i-1. Example: header 40 with columns 100 and 50 gives
		/// {40, 140, 190}.
		/// </summary>
		internal int[] m_ColumnDistances;

		internal void UpdateColumnDistances()
		{
            m_ColumnDistances = new int[Parent.Columns.Count + 1];

            if (Parent.RowHeadersVisible)
                m_ColumnDistances[0] = m_HeaderColumn.Width;
            else
                m_ColumnDistances[0] = 0;

            for (int i = 1; i <= this.Count; ++i)
                m_ColumnDistances[i] = m_ColumnDistances[i - 1] + this[i - 1].Width;
		}

		internal ColumnCollection(UISmartGrid parent)
		{
		    Parent = parent;

			m_HeaderColumn = new Column(Column.ColumnType.RowHeader, "", "");
			m_HeaderColumn.SetAlignment(Renvaren.Drawing.AlignmentDefault.Default);

			// Before any column is added the offsets hold only this starting value.
			if (Parent.RowHeadersVisible)
				m_ColumnDistances = new int[] {m_HeaderColumn.Width};
			else
				m_ColumnDistances = new int[] {0};

			m_HeaderColumn.Parent = parent;
		}

        public void Dispose()
        {
            // Disposes the header first, then every listed column, and finally drops the grid
            // reference.
            if (m_HeaderColumn != null) m_HeaderColumn.Dispose();
            m_HeaderColumn = null;
            foreach (Column col in this)
                col.Dispose();
            Parent = null;
        }

		/// <summary>
		/// HeaderColumn is a default column that is automatically added to every instance of a table.
		/// It is there to provide all necessary properties (Font, ForeColor, BackColor, DefaultValueStyle, 
		/// Width, Alignment, etc.) for all row headers.
		/// </summary>
		public Column HeaderColumn
		{
			get { return m_HeaderColumn; }
		}

		public int IndexOf(Column column)
		{
			return this.InnerList.IndexOf (column);
		}

		public void Remove(Column column)
		{
			this.List.Remove (column);
		}

		public int Add(Column column)
		{
			return base.List.Add (column);
		}

		public void Insert(int index, Column column)
		{
			this.List.Insert (index, column);
		}

		public Column this[int index]
		{
			get
			{
				// Any negative index, such as -1, yields the row-header column instead of
				// throwing.
				if (index < 0)
					return m_HeaderColumn;
				else
					return (Column) this.InnerList[index];
			}
		}

		public Column this[string name]
		{
			get
			{
				// Returns the first column whose Name matches exactly, or null when none does.
				Column c = null;
				for(int i = 0; i < this.Count; i++)
				{
					c = (Column) this.InnerList[i];
					if(c.Name == name)
						return c;
				}
				return null;
			}
		}

		/// <summary>
		/// Sum of the widths of all columns, it is the width of a row.
		/// </summary>
		/// <value>Width of a row.</value>
		internal int Width
		{
			get 
			{
                // Sums only the listed columns; the header width is left out, unlike entry 0 of
                // the offsets array.
                int w = 0;

				for(int i = 0; i < this.Count; i++)
				{
					Column col = (Column) this.InnerList[i];
					w += col.Width;
				}
				return w;
			}
		}

		protected override void OnInsertComplete(int index, object value)
		{
			base.OnInsertComplete (index, value);
			((Column) value).Parent = Parent;
            // Offsets are rebuilt before the grid is notified, so its handler sees the new values.
            UpdateColumnDistances();
			Parent.OnColumnsChanged(new ColumnsChangedEventArgs((Column) value, index, ColumnsChangedEventArgs.ChangeType.Insert));
		}

		protected override void OnSetComplete(int index, object oldValue, object newValue)
		{
			base.OnSetComplete (index, oldValue, newValue);
			((Column) oldValue).Parent = null;
			((Column) newValue).Parent = Parent;
			Parent.OnColumnsChanged(new ColumnsChangedEventArgs((Column) newValue, index, ColumnsChangedEventArgs.ChangeType.Other));
		}

		private void CancelControl(Column c)
		{
		}

		protected override void OnRemove(int index, object value)
		{
			CancelControl(value as Column);
			base.OnRemove (index, value);
		}

		protected override void OnRemoveComplete(int index, object value)
		{
			base.OnRemoveComplete (index, value);
			Parent.OnColumnsChanged(new ColumnsChangedEventArgs((Column) value, index, ColumnsChangedEventArgs.ChangeType.Remove));
			// Here the grid is notified first, so its handler still sees the offsets from before
			// the removal.
			UpdateColumnDistances();
		}

		protected override void OnClear()
		{
			foreach (Column c in this.InnerList)
				CancelControl(c);

			base.OnClear ();
		}

		protected override void OnClearComplete()
		{
			base.OnClearComplete();

			// Checked because Dispose sets Parent to null; a clear after that raises no event.
			if(this.Parent != null)
				Parent.OnColumnsChanged(new ColumnsChangedEventArgs(null, -1, ColumnsChangedEventArgs.ChangeType.Clear));
		}

		internal void Scale(float scaleFactor)
		{
			foreach(Column c in this.InnerList)
			{
				// The int cast truncates, so a width of 75 at factor 1.5 becomes 112, not 113.
				c.MinimumWidth = (int)(c.MinimumWidth * scaleFactor);
				c.Width = (int)(c.Width * scaleFactor);
			}
			m_HeaderColumn.Width = (int)(m_HeaderColumn.Width * scaleFactor);
            // The grid lays itself out again only after every column and the header have been
            // scaled.
            Parent.UpdateLayout();
		}
	}
}
