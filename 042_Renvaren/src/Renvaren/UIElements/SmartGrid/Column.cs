using System;
using System.ComponentModel;
using System.Drawing;
using System.Reflection.Emit;
using System.Globalization;
using System.Windows.Forms;

using System.ComponentModel.Design.Serialization;
using Renvaren.Drawing;

namespace Renvaren.UIElements.SmartGrid
{
	/// <summary>
	/// Summary description for Column.
	/// </summary>
	[System.ComponentModel.DesignerCategory("Component")]
	[DesignTimeVisible(false)]
	public class Column : Component 
	{
		//////////////////////////////////////////////////////// constructors
		/// <summary>
		///		Initializes a new instance of the <see cref="Column"/> class.
		/// </summary>
		public Column()
		{
			// The fill weight of 100 matters only relative to the other Fill columns.
			m_width = UISmartGrid.DefaultColumnWidth;
			m_minimumWidth = UISmartGrid.DefaultColumnMinimumWidth;
			m_fillWeight = 100;
			m_HeaderText = "";
			m_DataMember = "";
			m_ImageMember = "";
		}

		/// <summary>
		///		Initializes a new instance of the <see cref="Column"/> class.
		/// </summary>
		/// <param name="width">Column width</param>
		/// <param name="headerText">Column header text</param>
		/// <param name="dataMember">Column data binding</param>
		public Column(int width, string headerText, string dataMember)
		{
			m_width = width;
			m_fillWeight = 100;
			m_HeaderText = headerText;
			m_DataMember = dataMember;
			m_ImageMember = "";
		}

		/// <summary>
		///		Copy constructor
		/// </summary>
		/// <param name="column">Column to be copied</param>
		public Column(Column column)
		{
			m_width = column.m_width;
			m_HeaderText = column.m_HeaderText;
			m_DataMember = column.m_DataMember;
			m_ImageMember = column.m_ImageMember;
			this.m_ImageList = column.m_ImageList;
            
			this.Style = column.Style;
			this.HeaderStyle = column.HeaderStyle;
			this.AlternatingStyle = column.AlternatingStyle;            
			this.SelectionStyle = column.SelectionStyle;
			this.m_bCustomizeCells = column.CustomizeCells;
            this.m_bGridLine = column.m_bGridLine;
			this.m_Alignment = column.m_Alignment;
			m_fillWeight = column.m_fillWeight;
			m_minimumWidth = column.m_minimumWidth;
			m_autoSizeColumnMode = column.AutoSizeColumnMode;
		}


		//////////////////////////////////////////////////////////// methods
		/// <summary>
		/// Releases the unmanaged resources used by the <see cref="Column"/> and optionally releases the managed resources.
		/// </summary>
		/// <param name="disposing">true to release both managed and unmanaged resources; false to release only unmanaged resources.</param>
		protected override void Dispose(bool disposing)
		{
			// Clearing Parent first makes Index return -1 and stops the setters from notifying the
			// grid.
			this.Parent = null;
			base.Dispose(disposing);
		}


		//////////////////////////////////////////////////////// properties
		/// <summary>Cell edit type</summary>
		public CellEditType CellEdit
		{
			get
			{
				return m_cellEdit;
			}
			set
			{
				m_cellEdit = value;
			}
		}
		/// <summary>
		///		Gets or sets the value which determines how cells of this column are edited.  
		/// </summary>
		public EditMode EditMode
		{
			get
			{
				return this.m_editMode;
			}
			set
			{
				// Auto attaches the arrow-key handler to the editing control and every other mode
				// detaches it. Removal with a new delegate works because delegates compare by
				// target and method.
				m_editMode = value;
				if (value == EditMode.Auto)
				{
					if (this.CellEditCustomControl != null)
						this.CellEditCustomControl.KeyDown += new KeyEventHandler(this.CustomControl_KeyDown);
				}
				else
				{
					if (this.CellEditCustomControl != null)
						this.CellEditCustomControl.KeyDown -= new KeyEventHandler(this.CustomControl_KeyDown);
				}
			}
		}

		/// <summary>
		/// Determines if the CellEdit property should be serialized to the 
		/// InitializeComponent method.
		/// </summary>
		protected virtual bool ShouldSerializeCellEdit()
		{
			return m_cellEdit != CellEditType.None;
		}
		/// <summary>
		/// Determines if the EditMode property should be serialized to the 
		/// InitializeComponent method.
		/// </summary>
		protected virtual bool ShouldSerializeEditMode()
		{
			return m_editMode != UISmartGrid.DefaultEditMode;
		}

		/// <summary>
		///		Gets control used for editing cells of this column.
		/// </summary>
		public Control CellEditCustomControl
		{
			get
			{
				return m_EditingControl;
			}
			set
			{
			}
		}
		/// <summary>
		/// Determines if the CellEditCustomControl property should be serialized 
		/// to the InitializeComponent method.
		/// </summary>
		protected virtual bool ShouldSerializeCellEditCustomControl()
		{
			return m_EditingControl != null;
		}

		/// <summary>
		///		Gets or sets style of cells in this column. 
		/// </summary>
		public string Style
		{
			get
			{
				if (m_Style == null)
					return "";
				return m_Style;
			}
			set
			{
				// The comparison goes through the getter, which maps null to "". So null and ""
				// count as equal and cause no layout update. "" is stored as null.
				if (Style != value)
				{
					if (value == "")
						value = null;
					m_Style = value;
					this.OnColumnChanged();
				}
			}
		}
		/// <summary>
		///		Gets or sets style of header cell. 
		/// </summary>
		public string HeaderStyle
		{
			get
			{
				if (m_HeaderStyle == null)
					return "";
				return m_HeaderStyle;
			}
			set
			{
				if (HeaderStyle != value)
				{
					if (value == "")
						value = null;
					m_HeaderStyle = value;
					this.OnColumnChanged();
				}
			}
		}
		/// <summary>
		///		Gets or sets style of alternating cells in this column. 
		/// </summary>
		public string AlternatingStyle
		{
			get
			{
				if (m_AlternatingStyle == null)
					return "";
				return m_AlternatingStyle;				
			}
			set
			{
				if (AlternatingStyle != value)
				{
					if (value == "")
						value = null;
					m_AlternatingStyle = value;
					this.OnColumnChanged();
				}
			}
		}
		/// <summary>
		///		Gets or sets style of selected cells in this column.
		/// </summary>
		public string SelectionStyle
		{
			get
			{
				if (m_SelectionStyle == null)
					return "";
				return m_SelectionStyle;				
			}
			set
			{
				if (SelectionStyle != value)
				{
					if (value == "")
						value = null;
					m_SelectionStyle = value;
					this.OnColumnChanged();
				}
			}
		}
		/// <summary>
		///		Gets or sets column width.
		/// </summary>
		public int Width
		{
			get
			{
				return m_width;
			}
			set
			{
                if (m_width != value)
				{
					// The change test runs on the raw value and negatives are then stored as 0.
					// The old width goes to the grid so it can react to the difference.
					if (value < 0) value = 0;
					int iOldWidth = m_width;
					m_width = value;
                    if (this.Parent != null)
                        this.Parent.OnColumnResize(new ColumnResizeEventArgs(this, iOldWidth));
				}
			}
		}
		/// <summary>
		///		Gets or sets minimum column width.
		/// </summary>
		public int MinimumWidth
		{
			get
			{
				return m_minimumWidth;
			}
			set
			{
				if (m_minimumWidth != value)
				{
					// The minimum is not enforced here; it is applied only by GetPreferredWidth.
					m_minimumWidth = value;
				}

			}
		}
		/// <summary>
		///		Gets or sets the fill weight for this column.
		/// </summary>
		public float FillWeight
		{
			get
			{
				return m_fillWeight;
			}
			set
			{
				if (m_fillWeight != value)
				{
					// Zero or negative throws and leaves the weight unchanged. The message reads,
					// for example, "Value of '0' is not valid for 'FillWeight'. 'FillWeight' must
					// be greater than 0".
					if (value <= 0)
					{
						object[] args = new object[3];
						args[0] = "FillWeight";
						args[1] = value.ToString(System.Globalization.CultureInfo.CurrentCulture);
						args[2] = 0.ToString(System.Globalization.CultureInfo.CurrentCulture);
						throw new ArgumentOutOfRangeException("FillWeight", string.Format("Value of '{1}' is not valid for '{0}'. '{0}' must be greater than {2}", args));
					}
					m_fillWeight = value;

				}

			}
		}

		/// <summary>
		///		Gets or sets the rule for resizing of a column. 
		/// </summary>
		public AutoSizeColumnMode AutoSizeColumnMode
		{
			get
			{
				return m_autoSizeColumnMode;
			}
			set
			{
				if (m_autoSizeColumnMode != value)
				{
					m_autoSizeColumnMode = value;
					if (this.Parent != null)
					{
						// The grid re-evaluates which columns auto-size before resizing them.
						this.Parent.UpdateAutoColumns();
                        this.Parent.AutoResizeColumns();
					}
				}
			}
		}
		/// <summary>
		/// Determines if the AutoSizeColumnMode property should be serialized 
		/// to the InitializeComponent method.
		/// </summary>
		protected virtual bool ShouldSerializeAutoSizeColumnMode()
		{
			return m_autoSizeColumnMode != AutoSizeColumnMode.NotSet;
		}



		/// <summary>
		///		Gets or sets the alignment of the content of the column's cells in relation to the container's rectangle. 
		/// </summary>
		public AlignmentDefault Alignment
		{
			get
			{
				return m_Alignment;
			}
			set
			{
				// Default is stored as TopLeft, so the setter never keeps Default.
				if (value == AlignmentDefault.Default)
					value = AlignmentDefault.TopLeft;
				if (value != m_Alignment)
				{
					m_Alignment = value;
					this.OnColumnChanged();
				}
			}
		}
		/// <summary>
		/// Sets the field directly, skipping the Default mapping and the layout update.
		/// </summary>
		internal void SetAlignment(AlignmentDefault align)
		{
			this.m_Alignment = align;
		}

		/// <summary>
		///		Gets or sets header text.
		/// </summary>
		public string HeaderText
		{
			get
			{
				return m_HeaderText;
			}
			set
			{
				if (m_HeaderText != value)
				{
					m_HeaderText = value;

					// Header row height depends on the text, so it is recalculated before the
					// general layout update.
					if (this.Parent != null && this.Parent.Rows != null && this.Parent.Rows.HeaderRow != null)
					{
						this.Parent.Rows.HeaderRow.OnRecalculateHeight();
						this.Parent.SetChangeLocalRow(-1, true);
					}

					this.OnColumnChanged();
				}
			}
		}
		/// <summary>
		///		Gets or sets string defining a data binding to appropriate cell content.
		/// </summary>
		public string DataMember
		{
			get
			{
				return m_DataMember;
			}
			set
			{
				if (m_DataMember != value)
				{
					m_DataMember = value;
					this.OnColumnChanged();
				}
			}
		}
		/// <summary>
		///		Gets or sets string defining a data binding to appropriate cell image.
		/// </summary>
		public string ImageMember
		{
			get
			{
				return m_ImageMember;
			}
			set
			{
				if (m_ImageMember != value)
				{
					m_ImageMember = value;
					this.OnColumnChanged();
				}
			}
		}
		public ImageList ImageList
		{
			get
			{
				return m_ImageList;
			}
			set
			{
				if (value != m_ImageList)
				{
					if (m_ImageList != null)
					{
						// Cached images of the old list are dropped before it is replaced.
						ImageCache.GlobalCache.Clear(m_ImageList);
					}
					EventHandler detachImageList = new EventHandler(OnDetachImageList);
					if (m_ImageList != null)
					{
						m_ImageList.Disposed -= detachImageList;
					}
					m_ImageList = value;
					if (value != null)
					{
						// When the attached list is disposed, OnDetachImageList clears this
						// property.
						value.Disposed += detachImageList;
					}

				}
				this.OnColumnChanged();
			}
		}
		private void OnDetachImageList(object sender, EventArgs e)
		{
			this.ImageList = null;
		}
		/// <summary>
		/// Determines if the ImageList property should be serialized 
		/// to the InitializeComponent method.
		/// </summary>
		protected virtual bool ShouldSerializeImageList()
		{
			return m_ImageList != null;
		}

		/// <summary>
		///		Gets or sets whether user can customize cells in this column.
		/// </summary>
		public bool CustomizeCells
		{
			get
			{
				return m_bCustomizeCells;
			}
			set
			{
				if (m_bCustomizeCells != value)
				{
					m_bCustomizeCells = value;
					this.OnColumnChanged();
				}
			}
		}
		/// <summary>
		///		Gets index of this column in parent grid. Returns -1 if this column is detached from the grid.
		/// </summary>
		public int Index
		{
			get
			{
				if (Parent == null)
					return -1;
				// Also -1 when the parent's column collection does not contain this column.
				return Parent.Columns.IndexOf(this);
			}
		}

		/// <summary>
		/// Gets or sets whether vertical grid line between cells is visible.
		/// </summary>
		public bool GridLine
		{
			get
			{
				return m_bGridLine;
			}
			set
			{
				if (m_bGridLine != value)
				{
					m_bGridLine = value;
					this.OnColumnChanged();
				}
			}
		}

		/// <summary>
		/// Gets or sets the name of this column.
		/// </summary>
		public string Name
		{
			get
			{
				if (m_name == null)
					return "";
				else
					return m_name;
			}
			set
			{
				// Null and "" are both stored as null, and the getter returns "" for them.
				if (value == null || value.Length == 0)
					m_name = null;
				else
					m_name = value;
			}
		}

		/// <summary>
		/// Gets or sets the tooltip click weight. Valid values are between -1 and 100.
		/// </summary>
		public float ToolTipClickWeight
		{
			get { return m_tooltipClickWeight; }
			set
			{
				if (m_tooltipClickWeight != value)
				{
					// The range is -1 to 100 inclusive, and the field starts at -1.
					if (value < -1 || value > 100)
					{
						object[] args = new object[4];
						args[0] = "ToolTipClickWeight";
						args[1] = value.ToString(System.Globalization.CultureInfo.CurrentCulture);
						args[2] = (-1).ToString(System.Globalization.CultureInfo.CurrentCulture);
						args[3] = 100.ToString(System.Globalization.CultureInfo.CurrentCulture);
						throw new ArgumentOutOfRangeException("ToolTipClickWeight", string.Format("Value of '{1}' is not valid for '{0}'. '{0}' must be between {2} and {3}.", args));
					}
					m_tooltipClickWeight = value;
				}
			}
		}



		////////////////////////////////////////////////////////// event handlers
		private void CustomControl_KeyDown(object sender, KeyEventArgs e)
		{
			// Arrow keys move the active row or column only while attached and only if no earlier
			// handler took the key.
			if (!e.Handled && this.Parent != null)
			{
				// This is the cell selected before the move; the edit check below uses its column.
				Cell cell = this.Parent.SelectedCell;
				if (this.EditMode == default(EditMode))
					return;
				switch (e.KeyData)
				{
					case (Keys.Up):
						if (this.Parent != null && this.Parent.ActiveRowIndex > 0)
						{
							this.Parent.ActiveRowIndex--;
							if (cell.Column.CellEdit == CellEditType.Custom && cell.Column.EditMode == EditMode.Auto)
							{
								// The key is marked handled only when editing restarts in the new
								// cell.
								e.Handled = true;
								this.Parent.EditSelectedCell(true, false);
							}
						}
						break;
					case (Keys.Down):
						// Down may go past the last loaded row while the DbConnector is open.
						if (this.Parent != null && (this.Parent.ActiveRowIndex < this.Parent.Rows.Count - 1 || this.Parent.DbConnector.IsOpen))
						{
							this.Parent.ActiveRowIndex++;
							if (cell.Column.CellEdit == CellEditType.Custom && cell.Column.EditMode == EditMode.Auto)
							{
								e.Handled = true;
								this.Parent.EditSelectedCell(true, false);
							}
						}
						break;
					case (Keys.Left):
						if (this.Parent != null && this.Parent.ActiveColumnIndex > 0)
						{
							this.Parent.ActiveColumnIndex--;
							if (cell.Column.CellEdit == CellEditType.Custom && cell.Column.EditMode == EditMode.Auto)
							{
								e.Handled = true;
								this.Parent.EditSelectedCell(true, false);
							}
						}
						break;
					case (Keys.Right):
						if (this.Parent != null && this.Parent.ActiveColumnIndex < this.Parent.Columns.Count - 1)
						{
							this.Parent.ActiveColumnIndex++;
							if (cell.Column.CellEdit == CellEditType.Custom && cell.Column.EditMode == EditMode.Auto)
							{
								e.Handled = true;
								this.Parent.EditSelectedCell(true, false);
							}
						}
						break;
				}
			}
		}

		protected virtual bool ShouldSerializeAlignment()
		{
			// At design time, if the designer reports the column as localizable, Alignment is
			// always serialized. The designer is called by reflection, and a non-bool result falls
			// through.
			if ((this.Site != null) && (this.Site.DesignMode))
			{
				object obj1 = ReflectionHelper.InvokeStaticMethod("Design.ColumnDesigner", "IsLocalizable", new object[] { this.Site });
				if ((obj1 is bool) && ((bool)obj1))
				{
					return true;
				}
			}
			return (this.m_Alignment != AlignmentDefault.TopLeft);
		}



		////////////////////////////////////////////////////////////// overrides
		/// <summary>
		///		Returns string representation of the Column object.
		/// </summary>
		/// <returns>String representation of the Column object.</returns>
		public override string ToString()
		{
			return m_HeaderText;
		}


		/////////////////////////////////////////////////////////// interface
		public virtual Column Clone()
		{
			return new Column( this );
		}
		internal Image GetImage(Cell cell)
		{
			Image img = null;
			object obj = null;
			// The image index comes from the ImageMember field when set, otherwise from this
			// column's own cell value.
			if (this.m_ImageMember != "")
				obj = cell.Row[m_ImageMember];
			else
				obj = cell.Row[this];

			if (this.m_ImageList != null)
			{
				try
				{
					// For example, a value of "2" with five images returns image 2. Values that
					// are out of range or not convertible give null.
					int iImage = Convert.ToInt32(obj);
					if (iImage >= 0 && iImage < m_ImageList.Images.Count)
						return ImageCache.GlobalCache[m_ImageList, iImage];
				}
				catch { }
			}

			return img;
		}
		internal Style GetStyle(bool header, bool selected, bool alternating)
		{
			string style;
			// Priority is header, then selected, then alternating, then normal. A detached column
			// gets a default Style.
			if (header)
				style = m_HeaderStyle;
			else if (selected)
				style = m_SelectionStyle;
			else if (alternating)
				style = m_AlternatingStyle;
			else
				style = m_Style;
			if (this.Parent != null)
				return this.Parent.GetStyle(style, header);
			return new Style();
		}
		internal Style GetStyle(Cell cell)
		{
			if (cell != null)
				return this.GetStyle(cell.Header, cell.Selected, cell.Alternating);
			return this.GetStyle(true, false, false);
		}
		/// <summary>
		/// Columns must be processed in turn with the same width and allFillWeight. Each call
		/// subtracts what it takes, so later Fill columns share only the remainder.
		/// </summary>
		internal int GetPreferredWidth(Graphics gr, AutoSizeColumnMode autoSizeColumnMode, ref int width, ref float allFillWeight)
		{
			int newWidth = 0;

			switch (autoSizeColumnMode)
			{
				case AutoSizeColumnMode.AllCellsExceptHeader:
				case AutoSizeColumnMode.AllCells:
					// The header is measured only when the mode's flags include ColumnHeader.
					newWidth = this.AutoSizeCellsRecalculate(gr, true, newWidth, (autoSizeColumnMode & AutoSizeColumnMode.ColumnHeader) == AutoSizeColumnMode.ColumnHeader);
					break;
				case AutoSizeColumnMode.DisplayedCellsExceptHeader:
				case AutoSizeColumnMode.DisplayedCells:
					newWidth = this.AutoSizeCellsRecalculate(gr, false, newWidth, (autoSizeColumnMode & AutoSizeColumnMode.ColumnHeader) == AutoSizeColumnMode.ColumnHeader);
					break;
				case AutoSizeColumnMode.ColumnHeader:
					newWidth = this.AutoSizeHeaderRecalculate(gr);
					break;
				case AutoSizeColumnMode.Fill:
					// For example, width 300, allFillWeight 200 and FillWeight 100 give 150.
					// Afterwards width is 150 and allFillWeight is 100, so a second weight-100
					// column also gets 150.
					newWidth = (int)(this.FillWeight / allFillWeight * width);
					break;
				// Unknown modes keep the current Width.
				default:
				case AutoSizeColumnMode.NotSet:
					newWidth = Width;
					break;
			}
			// The minimum applies in every mode, and the remaining width is reduced by the clamped
			// value.
			newWidth = newWidth < MinimumWidth ? MinimumWidth : newWidth;
			width = width - newWidth;
			if (autoSizeColumnMode == AutoSizeColumnMode.Fill)
				allFillWeight = allFillWeight - FillWeight;
			return newWidth;
		}
		private int AutoSizeHeaderRecalculate(Graphics gr)
		{
			// The header width is cached and measured again only after OnColumnChanged sets the
			// flag. The measured text width has a fixed 8 added.
			if (this.m_autoSizeHeaderRecalculate)
			{
				System.Drawing.SizeF headerSize = gr.MeasureString(m_HeaderText, this.GetStyle(true, false, false).Font);
				m_autoSizeHeaderWidth = (int)headerSize.Width + 8;
				this.m_autoSizeHeaderRecalculate = false;
			}
			return m_autoSizeHeaderWidth;
		}
		private int AutoSizeCellsRecalculate(Graphics gr, bool allCells, int width, bool withHeader)
		{
			int newWidth = width;

			if (this.Parent != null && this.Parent.Cells != null)
			{
				int firstVisible = allCells? 0 : Parent.Cells.FirstVisibleRowIndex;
				// The upper bound is exclusive in both branches.
				int lastVisible = allCells ? Parent.Rows.Count : Parent.Cells.LastVisibleRowIndex;
				Style styleNonalt = this.GetStyle(false, false, false);
				Style styleAlt = this.GetStyle(false, false, true);
				// When no rows are in range, the header width is the floor even if the header is
				// excluded.
				if (withHeader || lastVisible - firstVisible <= 0)
				{
					newWidth = this.AutoSizeHeaderRecalculate(gr);
				}
				for (int i = firstVisible; i < lastVisible; i++)
				{
					Row row = Parent.Rows[i];
					if (row != null)
					{						
						// Odd row indices use the alternating style, matching how the rows are
						// drawn.
						Style style = (i & 1) == 1 ? styleAlt : styleNonalt;
						string sText = style.Format(row[this]);
						System.Drawing.SizeF sizef = gr.MeasureString(sText, style.Font);
						newWidth = (int)sizef.Width + 8 > newWidth ? (int)sizef.Width + 8 : newWidth;
					}
				}
			}
			return newWidth;
		}

		//////////////////////////////////////////////////// private methods
		private void OnColumnChanged()
		{
			// Any column change can alter header text or font, so the cached header width is
			// invalidated before layout.
			this.m_autoSizeHeaderRecalculate = true;
			if (this.Parent != null)
				this.Parent.UpdateLayout();
		}


		//////////////////////////////////////////////////// member variables
		public UISmartGrid                  Parent = null;

        private int                         m_width;
        private int                         m_minimumWidth;
        private float                       m_fillWeight;

		private string                      m_HeaderText;
		private string                      m_DataMember;
		private string                      m_ImageMember;
		private ImageList                   m_ImageList = null;

        private string                      m_Style = null;
        private string                      m_HeaderStyle = null;            
        private string                      m_AlternatingStyle = null;
        private string                      m_SelectionStyle = null;
        private bool                        m_bCustomizeCells = false;
		private AlignmentDefault			m_Alignment = AlignmentDefault.TopLeft;
        private bool                        m_bGridLine = true;
		private string                      m_name = null;
        
		private CellEditType                m_cellEdit;
        private EditMode                    m_editMode = UISmartGrid.DefaultEditMode;
		private Control                     m_EditingControl = null;
		private AutoSizeColumnMode m_autoSizeColumnMode;
        private int m_autoSizeHeaderWidth;
        private bool m_autoSizeHeaderRecalculate = true;

		private float m_tooltipClickWeight = -1;
	}
}
