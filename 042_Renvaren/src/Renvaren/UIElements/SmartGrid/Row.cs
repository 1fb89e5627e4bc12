using System;
using System.Collections;
using System.Windows.Forms;
using System.Drawing;
using System.ComponentModel;
using System.Globalization;

namespace Renvaren.UIElements.SmartGrid
{
	/// <summary>
	/// Represents single row in the smart grid.
	/// </summary>
	public class Row
	{
		private int m_height;
		private object m_data;
		private object m_headerData;
		private Mapping m_map;
		private CurrencyManager m_manager;
		private RowCollection m_rowCollection;
		internal bool m_rowHeightChanged = true;
		private bool m_enabled = true;
		private AutoSizeRowMode m_autoSizeRowMode;
		private bool			m_autoSizeRowHeightRecalculate = true;

		/// <summary>
		/// Binds specified data to the row.
		/// </summary>
		/// <param name="data">Data object to be bound to row. If it is IList, each entry is bound to cell, otherwise, data object is bound to cell 0.</param>
		/// <returns>Created row.</returns>
		public static Row BindTo(object data)
		{
			// The data is taken as a plain object, so a non-list object can be bound here, unlike
			// the IList constructors.
			return new Row(UISmartGrid.DefaultRowHeight, data, null);
		}
		/// <summary>
		/// Creates row with height 'UISmartGrid.DefaultRowHeight' and null data.
		/// </summary>
		public Row() : this((IList)null)
		{
		}

		/// <summary>
		/// Creates row with specified height and data.
		/// </summary>
		/// <param name="height">Height of the row in pixels.</param>
		/// <param name="list">Array of objects to be bound to each cell respectively.</param>
		public Row(int height, IList list) : this(height, list, null)
		{
		}

		internal Row(int height, object data, Mapping map)
		{
			m_height = height;
			m_data = data;
			m_map = map;
			m_manager = null;
			m_rowCollection = null;
		}

		internal Row(int height, CurrencyManager manager, RowCollection collection, Mapping map)
		{
			m_height = height;
			m_data = null;
			m_map = map;
			m_manager = manager;
			m_rowCollection = collection;
		}		

		/// <summary>
		/// Creates row with specified count of columns. Each cell has value set to null.
		/// </summary>
		/// <param name="count">Count of columns that row should contain.</param>
		public Row(int count) : this(UISmartGrid.DefaultRowHeight, new object[count], null)
		{
			// Rows built through the public constructors start with the height-changed flag
			// cleared; the internal constructors leave it set.
			m_rowHeightChanged = false;
		}

		/// <summary>
		/// Creates row with default height and specified data.
		/// </summary>
		/// <param name="list">Array of objects to be bound to each cell respectively.</param>
		public Row(IList list) : this(UISmartGrid.DefaultRowHeight, list)
		{
			m_rowHeightChanged = false;
		}

		/// <summary>
		/// Creates new row with default height, specified data and mapping.
		/// </summary>
		/// <param name="list">Data to be bound to cells.</param>
		/// <param name="map">Mapping to be used for this row.</param>
		public Row(IList list, Mapping map) : this(UISmartGrid.DefaultRowHeight, list, map)
		{
			m_rowHeightChanged = false;
		}

		/// <summary>
		/// Creates row with default height and specified count of cells.
		/// </summary>
		/// <param name="map">Mapping used to determine column count.</param>
		public Row(Mapping map) : this(UISmartGrid.DefaultRowHeight, new object[map.FieldCount], map)
		{
			m_rowHeightChanged = false;
		}


		/// <summary>
		/// Gets actual data bound to this row.
		/// </summary>
		public object Data
		{
			get
			{
				// Rows owned by a bound collection fetch their item lazily from the manager's list
				// by their position in the collection, then cache it. A position past the end of
				// the list leaves the data null.
				if (m_data == null && m_manager != null && m_rowCollection != null) 
				{
					int index = m_rowCollection.IndexOf(this);
					if (index < m_manager.List.Count)
						m_data = m_manager.List[index];
				}
				return m_data;
			}
		}

		/// <summary>
		/// Gets or sets data for row header.
		/// </summary>
		/// <remarks>
		/// Header data is shown when ShowRowHeader in UISmartGrid is set to true.
		/// </remarks>
		public object HeaderData
		{
			get
			{
				// A header row keeps its header text on the column collection's header column, not
				// in this row.
				if (this.Data is ColumnCollection)
					return ((ColumnCollection)this.Data).HeaderColumn.HeaderText;
				return m_headerData;
			}
			set
			{
				if (this.Data is ColumnCollection)
					((ColumnCollection)this.Data).HeaderColumn.HeaderText = Convert.ToString(value);
				else
					m_headerData = value;
			}
		}

		/// <summary>
		/// Clears the cached item so the next Data read fetches it again from the manager.
		/// </summary>
		internal void Reset()
		{
			m_data = null;
		}

		/// <summary>
		/// Gets or sets array of strings, which is returned bound to this cell.
		/// </summary>
		/// <remarks>
		/// This property style is not suitable for using with databases. Use the 
		/// indexer: row[i] instead.
		/// </remarks>
		public string[] StringData
		{
			get 
			{
				if (this.Data is string[])
					return (string[])this.Data;
				// Null data gives an empty array. Any data that is not a string array gives null.
				if (this.Data == null)
					return new string[] {};
				return null;
			}
			set {m_data = value;}
		}

		/// <summary>
		/// Gets or sets height of the row in pixels.
		/// </summary>
		public int Height
		{
			get {return m_height;}
			set 
			{
				if(m_height != value) 
				{
					// Setting the same height does nothing. A real change raises the parent's
					// resize event with the old height.
					m_rowHeightChanged = true;
					int oldHeight = m_height;
					m_height = value;
					if (m_rowCollection != null && m_rowCollection.Parent != null)
                        m_rowCollection.Parent.OnRowResize(new RowResizeEventArgs(this, oldHeight));
				}
			}
		}

		/// <summary>
		/// Returns whether this row is header, i.e. Data is ColumnCollection.
		/// </summary>
		public bool IsHeader
		{
			get {return (this.Data is ColumnCollection);}
		}

		/// <summary>
		/// Gets or sets the underlying data bound to this row by column index.
		/// </summary>
		/// <remarks>
		/// If index is negative, it returns the HeaderData.
		/// If index >= cell count, it returns null.
		/// </remarks>
		public object this[int index]
		{
			get
			{
				if (index < 0) 
					return this.HeaderData;
                if (this.Data is IList && index >= 0 && index < ((IList)this.Data).Count)
					return ((IList)this.Data)[index];
				return null;
			}
			set 
			{ 
				if (index < 0)
					this.HeaderData = value;
                else if (this.Data is IList && index >= 0 && index < ((IList)this.Data).Count)
				{
					((IList)this.Data)[index] = value;
					// The parent is told about the change only when the index is valid and the
					// data is a list. Any other write is ignored silently.
					if (m_rowCollection != null && m_rowCollection.Parent != null)
					{
						int rowIndex = m_rowCollection.IndexOf(this);
						m_rowCollection.Parent.SetChangeLocalRow(rowIndex, true);
					}
				}
			}
		}

		/// <summary>
		/// Gets or sets the underlying data bound to this row by column name.
		/// </summary>
		/// <remarks>
		/// If column with specified name is not exist, it returns null.
		/// </remarks>
		public object this[string name]
		{
			get
			{
				PropertyDescriptorCollection pdc = null;
				PropertyDescriptor pd = null;
					
				// Mapping descriptors take precedence over the data's own properties. The name
				// match ignores case.
				if (m_map != null)
					pdc = m_map.GetPropertyDescriptors();
				else if (this.Data != null)
					pdc = TypeDescriptor.GetProperties(this.Data);
				
				if (pdc != null)
					pd = pdc.Find(name, true);
				if (pd != null)
					return pd.GetValue(this.Data);
					
				return null;
			}
			set
			{
				PropertyDescriptorCollection pdc = null;
				PropertyDescriptor pd = null;
					
				if (m_map != null)
					pdc = m_map.GetPropertyDescriptors();
				else if (this.Data != null)
					pdc = TypeDescriptor.GetProperties(this.Data);
				
				if (pdc != null)
					pd = pdc.Find(name, true);
					
				if (pd != null)
				{
					// A direct set is tried first. On any failure, the value is converted with the
					// current culture and set again. A failure on that second set propagates.
					try
					{
						pd.SetValue(this.Data, value);
					}
					catch
					{
						pd.SetValue(this.Data, Convert.ChangeType(value, pd.PropertyType, CultureInfo.CurrentCulture));
					}
				}
			}
		}

		/// <summary>
		/// Gets or sets the underlying data bound to this row by column object reference.
		/// </summary>
		public object this[Column column]
		{
			get
			{
				if (this.Data == null)
					return null;
				// In a header row every column yields its own header text.
				if (this.Data is ColumnCollection)
					return column.HeaderText;

				// An empty DataMember means a lookup by position through column.Index. Otherwise
				// the lookup is by property name.
				if (column.DataMember == String.Empty)
					return this[column.Index];
				return this[column.DataMember];
			}
			set
			{
				if (column.DataMember == String.Empty)
					this[column.Index] = value;
				else
					this[column.DataMember] = value;
			}
		}

		/// <summary>
		/// Gets/sets whether the row and its cells are enabled/disabled
		/// </summary>
		public bool Enabled
		{
			get {return m_enabled;}
			set
			{
				if (m_enabled != value)
				{
					m_enabled = value;
				}
			}
		}

		/// <summary>
		/// Auto size computation mode 
		/// </summary>
		public AutoSizeRowMode AutoSizeRowMode
		{
			get {return m_autoSizeRowMode; }
			set 
			{
				if (m_autoSizeRowMode != value)
				{
					AutoSizeRowMode oldAutoSizeMode = m_autoSizeRowMode;
					m_autoSizeRowMode = value;
					// Marks this row for remeasuring before the parent regroups and resizes its
					// auto-sized rows.
					m_autoSizeRowHeightRecalculate = true;
					if (m_rowCollection != null && m_rowCollection.Parent != null)
					{
						m_rowCollection.Parent.UpdateAutoRows(oldAutoSizeMode, m_autoSizeRowMode);
						m_rowCollection.Parent.AutoResizeRows();
					}
				}
			}
		}

		internal int GetPreferredHeight(Graphics gr, AutoSizeRowMode autoSizeMode, ColumnCollection columns, int defaultHeight, bool alternating, bool rtl)
		{
			// AllCells always remeasures. DisplayedCells remeasures only while the flag is set.
			// Any other mode returns the stored Height. The result is never below defaultHeight.
			if (autoSizeMode == AutoSizeRowMode.AllCells || (m_autoSizeRowHeightRecalculate && autoSizeMode == AutoSizeRowMode.DisplayedCells))
			{
				int height = defaultHeight;
				// Padding scales with DPI: 6 px vertical and 4 px horizontal at 96 DPI, 9 and 6 at
				// 144 DPI. Text wraps at the column width minus the horizontal padding.
				int mx = (int)(6 * (gr.DpiY / 96f));
				int dx = (int)(4 * (gr.DpiX / 96f));
				bool isHeader = this.IsHeader;
				foreach (Column c in columns)
				{
					Style style = c.GetStyle(isHeader, false, alternating);
					string str = style.Format(this[c]);
					Size size = Renvaren.Drawing.GraphicsEx.MeasureString(gr, str, style.Font, c.Width - dx, rtl);
					// For example, text 15 px high at 96 DPI needs a row height of 21.
					int newHeight = size.Height + mx;
					if (height<newHeight)
						height = newHeight;
				}
				// Clearing the flag stops DisplayedCells from remeasuring until
				// OnRecalculateHeight or a mode change sets it again.
				m_autoSizeRowHeightRecalculate = false;
				return height;
			}
			return this.Height;
		}

		internal void OnRecalculateHeight()
		{
			m_autoSizeRowHeightRecalculate = true;
		}
	}

}
