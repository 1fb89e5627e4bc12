using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
#if !WindowsCE
using System.Drawing.Imaging;
#endif
using System.Windows.Forms;
using System.Xml.Serialization;
using Renvaren.Drawing;
using Renvaren.UIElements.Binding;
using Renvaren.UIElements.Internals;
using Renvaren.UIElements.Themes;
using Renvaren.UIElements.Controls;

namespace Renvaren.UIElements
{
	///<summary>
	///The UIListView represents a normal/enhanced listbox control. It is based on Symbian Series 60 list with some enhancement. <br></br>
	///In addition, the UIListView uses the concepts of the generic interfaces like UIScrollView (It's a subclass of UIScrollView). 
	///So you can use not only Stylus scrolling but also cursor scrolling on each support platform and elements like SmartPhone.
	///The Windows CE 5.0, there is no listbox that provides owner drawing, enabling you to draw each list element yourself. <br></br>
	///The UIListView provides this functionality for developers. <br></br>
	///An implementation of DataBinding is provided through the use of templates (normal, alternate and selected template). <br></br>
	///Binding provides a simple way for applications to present and interact with data.
	///</summary>
    public class UIBaseListView : UIScrollView
	{
		internal ListViewFlags m_listFlags;
		internal static int RowTemplateCount = 5;

		object m_dataSource; // this is a data source assigned by application
		string m_dataSourceMember;

		// data-handling members.
		CurrencyManager m_bindingManager;
		internal TemplateDataCollection m_dataCollection;

		// cached attributes
		internal bool bRefreshDataFlag = false;
		BindingManagerBase m_dataContextBindingManager;  //cache for Template's data.
		bool m_bNotResetPosition = false;

		private DataTemplateSelector m_dataTemplateSelector;

		internal int m_selectedIndex = -1;
        internal UIElement m_activeControl;
        internal UIPanel m_activeTemplate;
        internal TemplateList m_templates = new TemplateList(RowTemplateCount);

		Thickness m_cellPadding = Thickness.Empty;

		internal int m_rows;
		internal int m_columns = 1;
		internal int m_headerSize;
		internal int m_footerSize;

		internal System.Drawing.Size m_cellSize = new System.Drawing.Size(1,1);
		internal System.Drawing.Size m_AutoCellSize = System.Drawing.Size.Empty;
		internal static Size DefaultMinCellSize = new Size(40, 1);
		System.Drawing.Size m_cellMinimumSize = DefaultMinCellSize;

		internal static int MAX_CONTENT_SIZE = int.MaxValue;
		internal static System.Drawing.Size MaxContentSize = new System.Drawing.Size(MAX_CONTENT_SIZE, MAX_CONTENT_SIZE);

		private SelectionMode m_selectionMode = SelectionMode.Simple;
		internal ChangeAction m_selectionAction = ChangeAction.None;

		//caches
		int m_animationDelay = 300;
		internal int m_oldFontHeight;

		// row separator line
		internal int m_itemLineThickness;
		internal System.Drawing.SolidBrush m_rowLineBrush;

		private bool bLockDocRecalc;

		//Dynamic rows
		internal DynamicRowsList m_dynamicRowsList;
		internal bool m_bHasCustomRowHeights = false;

        ListViewInfo m_viewX = ListViewInfo.Empty;
        internal ListViewInfo m_viewY = ListViewInfo.Empty;

		//notifications
		public event SelectedIndexChangingEventHandler SelectedIndexChanging;
		public event SelectedIndexChangedEventHandler SelectedIndexChanged;
		public event EventHandler SelectedItemChanged;

		///<summary>
		///Initializes a new instance of the UIListView class.
		///</summary>
		public UIBaseListView()
            : this(null, null)
		{
		}

        internal UIBaseListView(UIStyle style, string name)
            : base(style, name)
		{
			BounceMode = BounceMode.HorizontalAndAlwaysVertical;
			m_allowedScrollDirection = ScrollDirection.BothSingle;
			m_scrollViewFlags = ScrollViewFlags.FitColumnsToView | ScrollViewFlags.FitRowsToView | ScrollViewFlags.AutoResizeCell 
                | ScrollViewFlags.AlignCellWidth | ScrollViewFlags.DrawScrollers | ScrollViewFlags.EnableScroll;
		}

		///<summary>
		/// Disposed unmanaged resources and performs other clean-up operations before the System.Resco.UIElements.UIListView 
		/// is reclaimed by garbage collection.
		///</summary>
		protected override void Dispose(bool disposing)
		{
			m_isDisposed = true;
			if (disposing)
			{
				if (m_bindingManager != null)
					HookBindingManager(m_bindingManager, false);
				HookDataContextBindingManager(m_dataContextBindingManager, false);
				if (m_dataCollection != null)
					m_dataCollection.Dispose();
				if (m_rowLineBrush != null)
					m_rowLineBrush.Dispose();
			}
			m_bindingManager = null;
			m_dataContextBindingManager = null;
			m_dataCollection = null;
			m_rowLineBrush = null;
			m_templates = null;

			base.Dispose(disposing);
		}

		protected override bool ShouldSerializeAllowedScrollDirection()
		{
			return m_allowedScrollDirection != ScrollDirection.BothSingle;
		}

		public override void ResetAllowedScrollDirection()
		{
			AllowedScrollDirection = ScrollDirection.BothSingle;
		}

        internal override TemplateList Templates
        {
            get { return m_templates; }
        }

        protected override void OnInitializeStyle(Themes.UIStyle style, string styleName)
		{
			base.OnInitializeStyle (style, styleName);
			// scrolling enabled
			this.ClipContentArea = true;
			this.SnapMode = ScrollSnapMode.SnapToGrid;
            this.TouchScrollDirection = ScrollDirection.Vertical;
		}

		#region UIUnit overrides

		protected override void ScaleElement(System.Drawing.SizeF factor, System.Windows.Forms.BoundsSpecified specified)
		{
			if (specified != BoundsSpecified.None)
			{
				m_headerSize = (int)(m_headerSize * factor.Height);
				m_footerSize = (int)(m_footerSize * factor.Height);
				CellMinimumSize = new Size(
					(int)(m_cellMinimumSize.Width * factor.Width), 
					(int)(m_cellMinimumSize.Height * factor.Height));
				ResetAutoCellSize(false);
			}
			m_templates.Scale(factor);
			base.ScaleElement(factor, specified);
		}

		#endregion

		#region Data members

		///<summary>The property name on the data source that provides the data for this element.</summary>
		[XmlAttribute]
		public string DataSourceMember
		{
			get { return m_dataSourceMember; }
			set
			{
				if (m_dataSourceMember != value)
				{
					if (string.IsNullOrEmpty(value))
						value = null;
					m_viewX = ListViewInfo.Empty;
					m_viewY = ListViewInfo.Empty;
					m_dataSourceMember = value;
					NotifyDataSourceChanged(false);
				}
			}
		}

        protected virtual bool ShouldSerializeDataSourceMember()
        {
            return !string.IsNullOrEmpty(m_dataSourceMember);
        }

        public void ResetDataSourceMember()
        {
            DataSourceMember = null;
        }

		///<summary>
        ///Gets a value indicating the data source for the element.
		///</summary>
		protected override object GetDataContext()
		{
			return DataSource;
		}		

		[XmlAttribute]
		public virtual object DataSource
		{
			get
			{
				// Check if DataSource was set by application				
				if (m_dataSource != null)
					return m_dataSource;

				// Check if DataSourceMember has been set
				string mem = m_dataSourceMember;
				if (!string.IsNullOrEmpty(mem))
				{
					if (mem.Equals(DataContextSource))
						return DataContext;

					// if no datasource was assigned, we check the DataSourceMember
					BindingContext bc = BindingContext;
					if (bc != null)
					{
						object container = DataContext;
						if (container != null)
						{
							BindingManagerBase manager = bc[container];
							if (manager != null)
								return BindingHelper.GetPropertyValue(manager, mem, manager.Current);
						}
					}
				}
				// if no data source available, return null and let the application initialize this element with some explicit data
				return null;
			}
			set 
			{
				SetDataSource(value, false);
			}
		}

        protected virtual bool ShouldSerializeDataSource()
        {
            return m_dataSource != null;
        }

		public virtual void ResetDataSource()
		{
			DataSource = null;
		}

		void SetDataSource(object value, bool force)
		{
			if (m_dataSource != value)
			{
				m_viewX = ListViewInfo.Empty;
				m_viewY = ListViewInfo.Empty;
				force = true;
			}
			if (force)
			{
				m_dataSource = value;
				NotifyDataSourceChanged(true);
			}
			else
			{
				bRefreshDataFlag = true;
			}
		}

		///<summary>
		///Notifies the source element that underlying data has been changed.
		///</summary>
		void NotifyDataSourceChanged(bool force)
		{
			if (!force && m_dataSource != null)
				return;

			SetAutoSizeInvalid();
			SetFlags(ElementInternalFlags.LayoutUpdated); // will call system paint event to force update of graphic elements

			if (BindingContext != null)
			{
				OnDataSourceChanged(EventArgs.Empty);
				if (DoInvalidate)
					Invalidate();
			}
			else
				ResetAutoCellSize(true);
		}

		protected virtual void OnDataSourceChanged(EventArgs e)
		{
            m_templates.SetDataContext(null); //reset all templates.
			m_dynamicRowsList = null;

			object dataSource = this.DataSource;

			// remove events
			if (m_bindingManager != null)
				HookBindingManager(m_bindingManager, false);
			m_bindingManager = null;

			if (m_dataCollection != null) 
				m_dataCollection.Dispose();
			m_dataCollection = null;

			if (dataSource != null)
			{
				if ((dataSource is IList) || (dataSource is System.ComponentModel.IListSource) || (dataSource is IEnumerable))
				{
					m_bindingManager = BindingContext[dataSource] as CurrencyManager;
					if (m_bindingManager != null)
						HookBindingManager(m_bindingManager, true);
				}	
				if (m_bindingManager == null)
					throw new ArgumentException("Not an IList, IListSource or IEnumerable");

				IList l = dataSource is System.ComponentModel.IListSource ? ((System.ComponentModel.IListSource)dataSource).GetList(): dataSource as IList;
				if (l != null)
					m_dataCollection = new TemplateDataCollection(l);

			}

			//important to lock content layout calculations
			bool suspendedLayout = IsLayoutSuspended;
			UIElementControl container = suspendedLayout ? null : this.ElementContainer;
			if (container != null)
				container.m_bSuspendLayout++;

			// force layout (ignore m_bSuspendLayout flag)
			if (HasFlags(ScrollViewFlags.AutoResizeCell))
				ResetAutoCellSize(false);
			else
				SetFlags(ElementInternalFlags.LayoutUpdated);

			if (!m_bNotResetPosition)
				ResetScrollPosition();

			// now unlock and force update if necessary
			if (container != null)
			{
				container.m_bSuspendLayout--;
				if (container.m_bSuspendLayout == 0)
					UpdateLayout();
			}

		}

		void HookBindingManager(CurrencyManager cm, bool bHook)
		{
			if (bHook)
			{
				cm.PositionChanged += new EventHandler(OnBindingManagerPositionChanged);
				cm.ListChanged += new ListChangedEventHandler(OnBindingManagerListChanged);		
			}
			else
			{
				cm.PositionChanged -= new EventHandler(OnBindingManagerPositionChanged);
				cm.ListChanged -= new ListChangedEventHandler(OnBindingManagerListChanged);
			}
		}

		void OnBindingManagerListChanged(object sender, ListChangedEventArgs e)
		{
			if (InvokeRequired)
			{
				Invoke(new Action<object, ListChangedEventArgs>(OnBindingManagerListChanged), new object[] { sender, e});
				return;
			}

			OnListChanged(e);		
		}

		internal virtual void OnListChanged(ListChangedEventArgs e)
		{
			if (m_dynamicRowsList != null)
				m_dynamicRowsList.OnDataChanged(e);
			switch(e.ListChangedType)
			{	
				case ListChangedType.ItemAdded:
				case ListChangedType.ItemDeleted:
				case ListChangedType.ItemMoved:
					ResetAutoCellSize(true);
					break;
				case ListChangedType.Reset:
					ResetAutoCellSize(true);
					break;
				case ListChangedType.ItemChanged:
					ResetDynamicRow(e.NewIndex);
					Invalidate(e.NewIndex);
					break;
			}
		}			

		void OnBindingManagerPositionChanged(object sender, EventArgs e)
		{
			if (InvokeRequired)
			{
				Invoke(new Action<object, EventArgs>(OnBindingManagerPositionChanged), new object[] { sender, e});
				return;
			}
			if (m_selectedIndex >= 0 && BindingManager != null && m_selectedIndex != BindingManager.Position)
				Select(BindingManager.Position, m_autoEnsureVisible, 0);
		}

		/// <summary>
		/// Gets the CurrencyManager associated with the current UIElement.
		/// </summary>
		protected CurrencyManager BindingManager
		{
			get { return m_bindingManager; }
		}		

		internal virtual int DataObjectCount
		{
			get { return m_bindingManager == null ? 0 : m_bindingManager.Count; }
		}

		void HookDataContextBindingManager(BindingManagerBase bmb, bool bHook)
		{
			if (bmb == null)
				return;

			if (bHook)
				bmb.CurrentItemChanged += new EventHandler(OnDataContextCurrentItemChanged);
			else
				bmb.CurrentItemChanged -= new EventHandler(OnDataContextCurrentItemChanged);
		}

		void OnDataContextCurrentItemChanged(object sender, EventArgs e)
		{
			m_bNotResetPosition = true;
			NotifyDataSourceChanged(false);
			m_bNotResetPosition = false;
		}

		protected internal override void OnDataContextChanged(EventArgs e)
		{
			HookDataContextBindingManager(m_dataContextBindingManager, false);

			m_dataContextBindingManager = null;

			object dataContext = DataContext;
			if (dataContext != null)
			{
				m_dataContextBindingManager = this.BindingContext[dataContext];
				if (m_dataContextBindingManager != null)
					HookDataContextBindingManager(m_dataContextBindingManager, true);
			}

			// call base method here
			base.OnDataContextChanged(e);		// this calls DataContextChanged event when dataContextSource has changed

			// notify 
			NotifyDataSourceChanged(false);
		}

		protected internal override void OnBindingContextChanged(EventArgs e)
		{
			if (m_dataSource != null)
				SetDataSource(m_dataSource, true);
			// call base method here
			base.OnBindingContextChanged(e);	// this calls DataContextChanged event when dataContextSource has changed
		}

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public DataTemplateSelector DataTemplateSelector
        {
            get 
            { 
                return m_dataTemplateSelector;
            }
            set
            {
                if (m_dataTemplateSelector != value)
                {
                    m_dataTemplateSelector = value;
                    if (m_dynamicRowsList != null)
                        m_dynamicRowsList.ResetAllRows();
                    Invalidate();
                }
            }
        }

        protected virtual bool ShouldSerializeDataTemplateSelector()
        {
            return this.DataTemplateSelector != null;
        }

        public virtual void ResetDataTemplateSelector()
        {
            DataTemplateSelector = null;
        }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual UIControl DataTemplate
		{
			get { return m_templates[0]; }
			set { SetTemplate(0, value); }
		}

		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual UIControl AlternateDataTemplate
		{
			get { return m_templates[1]; }
			set { SetTemplate(1, value); }
		}

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual UIControl SelectedDataTemplate
		{
			get{ return m_templates[2]; }
			set{ SetTemplate(2, value); }
		}

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual UIControl HeaderTemplate
		{
			get{ return m_templates[3]; }
			set{ SetTemplate(3, value); }
		}

		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual UIControl FooterTemplate
		{
			get{ return m_templates[4]; }
			set{ SetTemplate(4, value); }
		}

        [XmlAttribute]
		public Thickness CellPadding
		{
			get { return m_cellPadding; }
			set
			{
				if (value.Top < 0)
					value.Top = 0;
				if (value.Bottom < 0)
					value.Bottom = 0;

				if (m_cellPadding != value)
				{
					m_cellPadding = value;
					Invalidate();
				}
			}
		}

        private bool ShouldSerializeCellPadding()
        {
            return !m_cellPadding.IsEmpty;
        }
        #endregion
		// helpers
        protected internal override System.Drawing.Size DefaultSize
        {
            get { return new System.Drawing.Size(80, 100); }
        }

        // used for calculation of visibility
        internal System.Drawing.Size FullCellArea
        {
			get { return new Size(m_cellSize.Width + m_cellPadding.Horizontal, m_cellSize.Height + m_cellPadding.Vertical); }
        }

		#region Header & footer properties

		///<summary>
		///Gets or sets a value that specifies if the header row should be visible in the element.
		///</summary>
		[XmlAttribute, DefaultValue(false)]
		public bool HeaderVisible
		{
			get { return ((m_listFlags & ListViewFlags.HeaderVisible) == ListViewFlags.HeaderVisible); }
			set
			{
				if (HeaderVisible != value)
				{
					if (value)
						m_listFlags |= ListViewFlags.HeaderVisible;
					else
						m_listFlags &= ~(ListViewFlags.HeaderVisible);

					PostPaint = (m_listFlags & (ListViewFlags.HeaderVisible | ListViewFlags.FooterVisible)) != 0
                        ? new PostPaintDescriptorHandler(DrawHeaderFooter) : null;
					UpdateLayout();
				}
			}
		}

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public int HeaderSize
		{
			get 
			{	
				if (m_headerSize == 0 && (m_listFlags & ListViewFlags.HeaderVisible) == ListViewFlags.HeaderVisible)
				{
					UIControl template = HeaderTemplate;
					if (template.Layout.VerticalAlignment != VAlignment.Stretch)
						return template.Height;

					return m_cellSize.Height;
				}
				return m_headerSize;
			}
			set 
			{
				if (m_headerSize != value)
				{
					m_headerSize = value;
					UpdateLayout();
				}
			}
		}

        private bool ShouldSerializeHeaderSize()
        {
            return m_headerSize != 0;
        }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public int FooterSize
		{
			get
			{
				if (m_footerSize == 0 && (m_listFlags & ListViewFlags.FooterVisible) == ListViewFlags.FooterVisible)
				{
					UIControl template = FooterTemplate;
					if (template.Layout.VerticalAlignment != VAlignment.Stretch)
						return template.Height;

					return m_cellSize.Height;
				}
				return m_footerSize;
			}
			set 
			{
				if (m_footerSize != value)
				{
					m_footerSize = value;
					UpdateLayout();
				}
			}
		}

        private bool ShouldSerializeFooterSize()
        {
            return m_footerSize != 0;
        }

		///<summary>
		///Gets or sets a value that specifies if the footer row should be visible in the element.
		///</summary>
		[XmlAttribute, DefaultValue(false)]
		public bool FooterVisible
		{
			get { return ((m_listFlags & ListViewFlags.FooterVisible) == ListViewFlags.FooterVisible); }
			set
			{
				if (FooterVisible != value)
				{
					if (value)
						m_listFlags |= ListViewFlags.FooterVisible;
					else
						m_listFlags &= ~(ListViewFlags.FooterVisible);

					PostPaint = (m_listFlags & (ListViewFlags.HeaderVisible | ListViewFlags.FooterVisible)) != 0
                        ? new PostPaintDescriptorHandler(DrawHeaderFooter) : null;
					UpdateLayout();
				}
			}
		}

		#endregion

		///<summary>
		///Gets or sets a value that specifies the selection mode for this element.
		///</summary>
		[XmlAttribute, DefaultValue(SelectionMode.Simple)]
		public SelectionMode SelectionMode
		{
			get { return this.m_selectionMode; }
			set
			{
				if (m_selectionMode != value)
				{
					m_selectionMode = value;
					if (m_selectionMode == SelectionMode.None && m_selectedIndex >= 0)
					{
						m_selectedIndex = -1;
						Invalidate();
					}
				}
			}
		}

		///<summary>
		///Gets or sets a value indicating whether the control should be laid out and scrolled in vertical or horizontal orientation.
		///</summary>
		[XmlAttribute, DefaultValue(System.Windows.Forms.Orientation.Vertical)]
		public System.Windows.Forms.Orientation Orientation
		{
			get
			{
				return (TouchScrollDirection == ScrollDirection.Horizontal) ? System.Windows.Forms.Orientation.Horizontal : System.Windows.Forms.Orientation.Vertical;
			}
			set
			{
				if (Orientation != value)
				{
					TouchScrollDirection = (value == System.Windows.Forms.Orientation.Horizontal) ? ScrollDirection.Horizontal : ScrollDirection.Vertical;
					SetFlags(ElementInternalFlags.LayoutUpdated);
					Invalidate();
				}
			}
		}

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public Size CellSize
		{	
			get { return m_cellSize; }
			set 
			{
				if (value.Width < m_cellMinimumSize.Width) 
                    value.Width = m_cellMinimumSize.Width;
				if (value.Height < m_cellMinimumSize.Height)
                    value.Height = m_cellMinimumSize.Height;

				if (m_cellSize != value) 
				{
					if (value.Width <= 0 || value.Height <= 0)
                        throw new ArgumentException("Value must be a positive number.");
					m_cellSize = value;
					SetFlags(ElementInternalFlags.LayoutUpdated);
					ResetFlags(ScrollViewFlags.AutoResizeCell);
				}
			}
		}

		///<summary>
		///Gets or sets a value indicating the minimum size of the cell.
		///</summary>
		[XmlAttribute]
		public Size CellMinimumSize
		{
			get { return m_cellMinimumSize; }
			set 
			{
				if (m_cellMinimumSize != value)
				{
					Size oldsz = m_cellSize;
					m_cellMinimumSize = value;
					if (m_AutoCellSize.Width < m_cellMinimumSize.Width)
					{
						m_cellSize.Width = CellMinimumSize.Width;
						SetFlags(ElementInternalFlags.LayoutUpdated);
					}
					if (m_AutoCellSize.Height < m_cellMinimumSize.Height)
					{
						m_cellSize.Height = m_cellMinimumSize.Height;
						SetFlags(ElementInternalFlags.LayoutUpdated);
					}
					if (oldsz != m_cellSize)
					{
						// refresh only if parent rearrange content and update is needed
						if (Parent != null && HasFlags(ScrollViewFlags.AutoResizeCell) && HasFlags(ElementInternalFlags.LayoutUpdated))
							Parent.ResetFlags(ElementInternalFlags.RearrangePanel);
						Invalidate();
					}
				}
			}
		}

        protected virtual bool ShouldSerializeCellMinimumSize()
        {
            return m_cellMinimumSize != Constants.DPIScaleSize(DefaultMinCellSize);
        }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public int TopVisibleRow
        {
            get { return m_viewY.StartIndex; }
        }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public int BottomVisibleRow
        {
            get { return m_viewY.EndIndex; }
        }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public int AnimationDelay
        {
            get { return m_animationDelay; }
            set { m_animationDelay = value; }
        }

		///<summary>
		///Gets the bounding rectangle of the cell.
		///</summary>
		///<param name="iIndex">Index of requested row.</param>
		public virtual Rectangle GetCellBounds(int iIndex)
		{
			if (iIndex >= 0 && iIndex < this.DataObjectCount && !DocumentSize.IsEmpty)
			{
				if (m_dynamicRowsList != null)
					return m_dynamicRowsList.GetCellBounds(iIndex, ref m_viewY);

				Size area = FullCellArea;
				int columnpos, rowpos;

				if (TouchScrollDirection == ScrollDirection.Horizontal)
				{
					columnpos = iIndex / m_rows;
					rowpos = iIndex % m_rows;
				}
				else
				{
					rowpos = iIndex / m_columns;
					columnpos = iIndex % m_columns;
				}

				return new Rectangle(m_cellPadding.Left + columnpos * area.Width, m_cellPadding.Top + (rowpos) * area.Height, m_cellSize.Width, m_cellSize.Height);
			}
			return Rectangle.Empty;
		}

        /// <summary>
        /// Determines whether the row is visible.
        /// </summary>
        /// <param name="iIndex">The index of requested cell.</param>
        /// <param name="cell">The rectangle of requested cell.</param>
        public bool IsVisible(int iIndex, ref Rectangle cell)
        {
            if (iIndex >= 0 && iIndex < DataObjectCount)
            {
                cell = GetCellBounds(iIndex);
                return cell.IntersectsWith(Bounds);
            }

            return false;
        }

		internal System.Drawing.Point IndexToScrollPos(int iIndex)
		{
			// then we need to know which column should start
			int columnpos;
			int rowpos;
			if (iIndex < 0)
				iIndex = 0;
			if (iIndex > this.DataObjectCount)
				iIndex = this.DataObjectCount;

			if (this.TouchScrollDirection == ScrollDirection.Horizontal)
			{
				rowpos = iIndex / m_rows;
				columnpos = iIndex % m_rows;
			}
			else 
			{
				rowpos = iIndex / m_columns;
				columnpos = iIndex % m_columns;
			}

			Size area = FullCellArea;
			return new Point(columnpos * area.Width, rowpos * area.Height);
		}

		#region ScrollViewElement extensions

		///<summary>
		///Gets or sets a value that specify if element should auto set cell size according maximal size of items. 
		///In vertical ScrollDirection meaning that the control will not scroll horizontally
		///</summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public bool EnableAutoResizeCell
		{
			get { return HasFlags(ScrollViewFlags.AutoResizeCell); }
			set
			{
				if (value)
				{
					if (SetFlags(ScrollViewFlags.AutoResizeCell))
					{
						ResetAutoCellSize(true);
					}
					return;
				}
				if (ResetFlags(ScrollViewFlags.AutoResizeCell))
				{
					ResetAutoCellSize(true);
				}
			}
		}

		/// <summary>
        /// Resets the cell size to default calculated value.
		/// </summary>
		public void ResetAutoCellSize(bool bRecalculateDocument)
		{
			if (HasFlags(ScrollViewFlags.AutoResizeCell))
			{
				//force recalculation of max row size and content size
				m_AutoCellSize.Height = 0;
				if (bRecalculateDocument)
					this.UpdateLayout();
				else
					SetFlags(ElementInternalFlags.LayoutUpdated);
			}
		}
		#endregion

        public override void ResetScrollPosition()
        {
			if (SelectedIndex != -1)
				SelectedIndex = -1;
			base.ResetScrollPosition();
        }

		#region Selection

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public int SelectedIndex
		{
			get 
			{
				return m_selectedIndex;
			}
			set
			{
				this.Select(value, false, -1);
			}
		}

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public object SelectedItem
		{
			get 
			{
				int index = this.SelectedIndex;
				if (index < 0)
					return null;

				return BindingManager != null && index < BindingManager.Count 
                    ? BindingManager.List[index] : null;
			}
			set
			{
				if (BindingManager != null && value != null)
				{
					object obj = SelectedItem;
					if (obj != null && value.Equals(obj))
						return;
					for (int i = 0; i < DataObjectCount; i++)
					{
						object curObj = BindingManager.List[i];
						if (curObj != null && value.Equals(curObj))
						{
							SelectedIndex = i;
							break;
						}
					}
				}
				else
					SelectedIndex = -1;
			}
		}

		private bool m_autoEnsureVisible = true;

		/// <summary>
		/// Automatically ensure visibility of selected items.
		/// </summary>
		public bool AutoEnsureVisible
		{
			get { return this.m_autoEnsureVisible; }
			set { this.m_autoEnsureVisible = value; }
		}

		/// <summary>
		/// Selects the item and ensures its visibility according to specified timeout.
		/// </summary>
		/// <param name="iIndex">Item index.</param>
		/// <param name="ensureVisible">Ensure item visibility.</param>
		public void Select(int iIndex, bool ensureVisible)
		{
			this.Select(iIndex, ensureVisible, -1);
		}

		internal bool ChangeSelection(int iIndex)
		{
			int index = this.SelectedIndex;
			if (this.DataObjectCount == 0)
				iIndex = -1;
			else if (this.DataObjectCount <= iIndex)
				iIndex = this.DataObjectCount - 1;

			if (iIndex == index)
			{
				return false;
			}
			SelectedIndexChangingEventArgs e = new SelectedIndexChangingEventArgs(
				iIndex, index, m_selectionAction);
			OnSelectedIndexChanging(e);
			if (e.Cancel)
				return false;

			m_selectedIndex = iIndex;

			if (m_selectedIndex >= 0 && BindingManager != null)
				BindingManager.Position = m_selectedIndex;

			return true;
		}

		/// <summary>
		/// Selects the item and ensures its visibility according to specified timeout.
		/// </summary>
		/// <param name="iIndex">Item index.</param>
		/// <param name="ensureVisible">Ensure item visibility.</param>
		/// <param name="animationDelay">Animation delay in ms before item is ensured visible.</param>
		public virtual bool Select(int iIndex, bool ensureVisible, int animationDelay)
		{
			int oldselindex = this.SelectedIndex;
			if (!ChangeSelection(iIndex))
				return false;

			UIElementControl c = ElementContainer;
			if (!IsLayoutSuspended && c != null && c.Visible && !IsTemplate && this.CanInvalidate)
			{
				// set update if we changed position of focused element
				bool bNoUpdate = false;
				if (oldselindex >= 0)
				{
					int tem_selindex = m_selectedIndex;
					m_selectedIndex = oldselindex;
					Invalidate(m_selectedIndex);
					m_selectedIndex = tem_selindex;
					ResetDynamicRow(oldselindex);
					bNoUpdate = true;
				}

				if (m_selectedIndex >= 0)
				{
					bNoUpdate = true;
					ResetDynamicRow(m_selectedIndex);
					if (!ensureVisible || !EnsureVisible(m_selectedIndex, animationDelay))
						Invalidate(m_selectedIndex);
					else
						bNoUpdate = false;
				}
				RecalculateRowSizeChange(m_selectedIndex);

				// perform update when another control tries to change this container. This cause missing paint
				if (bNoUpdate)
					c.Update();
			}

			OnSelectedItemChanged(EventArgs.Empty);
			OnSelectedIndexChanged(new SelectedIndexChangedEventArgs(
				m_selectedIndex, oldselindex, m_selectionAction));
			return true;
		}

		/// <summary>
		/// Raises the SelectedIndexChanging event.
		/// </summary>
		/// <param name="e">Event arguments.</param>
		protected virtual void OnSelectedIndexChanging(
			SelectedIndexChangingEventArgs e)
		{
			if (this.SelectedIndexChanging != null
				&& !this.HasFlags(ScrollViewFlags.SelectionNtfLocked))
				this.SelectedIndexChanging(this, e);
		}

		/// <summary>
		/// Raises the SelectedIndexChanged event.
		/// </summary>
		/// <param name="e">Event arguments.</param>
		protected virtual void OnSelectedIndexChanged(
			SelectedIndexChangedEventArgs e)
		{
			if (this.SelectedIndexChanged != null
				&& !this.HasFlags(ScrollViewFlags.SelectionNtfLocked))
				this.SelectedIndexChanged(this, e);
		}

		/// <summary>
		/// Raises the SelectedItemChanged event.
		/// </summary>
		/// <param name="args">Event arguments.</param>
		protected virtual void OnSelectedItemChanged(
			EventArgs args)
		{
			if (this.SelectedItemChanged != null)
				this.SelectedItemChanged(this, args);
		}

		internal virtual void RecalculateRowSizeChange(int newIndex)
		{
			m_rows = this.DataObjectCount;
			if (m_rows <= 0 || m_dynamicRowsList == null)
				return;
			if (m_cellSize.Width <= 0 || m_cellSize.Height <= 0)
				return;

			Rectangle contentRect = this.ContentRectangle;
			ListViewDrawInfo drawY = new ListViewDrawInfo(contentRect.Top, contentRect.Bottom);
			Size docsize = DocumentSize;
			int oldheight = docsize.Height;

			if (m_rows != m_dynamicRowsList.Count)
				m_dynamicRowsList.ResetAllRows();

			using (UIGraphics graphics = UIGraphics.FromElement(this))
                m_dynamicRowsList.CalculateDraw(graphics.Graphics,
					ref m_viewY, ref drawY,
					ScrollPosition.Y, ViewOrigin.Y,
					m_rows,
					contentRect.Top, contentRect.Bottom);

			if (oldheight != DocumentSize.Height)
			{
				m_AutoCellSize.Height = 0;
				SetFlags(ElementInternalFlags.LayoutUpdated);
				Invalidate();
			}
		}

		internal override void CorrectDocumentHeight(int docHeight)
		{
			if (this.ScrollBarsMode == ScrollBarsMode.OutOfContent)
			{
				Size docsize = DocumentSize;
				int oldDocHeight = docsize.Height;
				if (docHeight != oldDocHeight)
				{
					Size contsize = ContentSize;
					int cnvHeight = contsize.Height;
					if ((docHeight > cnvHeight && oldDocHeight <= cnvHeight) ||
						(docHeight <= cnvHeight && oldDocHeight > cnvHeight))
					{
						m_AutoCellSize.Height = 0;
						SetFlags(ElementInternalFlags.LayoutUpdated);
						Invalidate();
					}
				}
			}
			base.CorrectDocumentHeight(docHeight);
		}
		#endregion

		private void ScrollPostPaintHeaderFooter(UIPaintEventArgs e, System.Drawing.Point pos)
		{
			Rectangle r = m_Bounds;
			Rectangle content = ContentRectangle;

			r.Location = pos;
			content.X += r.X;
			content.Y += r.Y;

			using (System.Drawing.Region rgn = new System.Drawing.Region(r))
			{
				UIClip old = e.Clip;
				e.SetClip(rgn);
				this.DrawHeaderFooter(e, r, content);
				e.SetClip(old);
			}
			this.PostPaint = new PostPaintDescriptorHandler(DrawHeaderFooter);
		}
        private void DrawHeaderFooter(UIPaintEventArgs e, Rectangle bounds, Rectangle content)
        {
            UIControl hctrl = null;
            UIControl fctrl = null;
            int hsz = 0;
            int fsz = 0;
            Rectangle cr = e.Clip.Rectangle;
            if ((m_listFlags & ListViewFlags.HeaderVisible) != 0 && (hsz = HeaderSize) > 0)
            {
                if (cr.Top < content.Top)
                    hctrl = SelectTemplate(-1);
                content.Y -= hsz;
                content.Height += hsz;
            }
            else
                content.Y = content.Bottom; // no header

            if ((m_listFlags & ListViewFlags.FooterVisible) != 0)
            {
                if ((fsz = FooterSize) > 0)
                {
                    if (cr.Bottom > content.Bottom)
                        fctrl = SelectTemplate(-2);
                    content.Height += fsz;
                }
            }

            if (hctrl == null && fctrl == null)
                return; // nothing to draw

            cr.Intersect(content); //clip region must be separated from header and footer.

            Point pos = new Point(0, 0);
            Size sz = FullCellArea;

            using (System.Drawing.Region rgn = new Region(cr))
            {
                UIClip old = e.Clip;
                int fromxpos = 0, toxpos = 0;
                int clrstartpos = content.X + m_cellPadding.Left;
                e.SetClip(rgn);
                pos.X = m_currentDrawX.StartDrawPos;
                if (hctrl != null)
                {
                    fromxpos = 0;
                    hctrl.ResetFlags(ElementInternalFlags.ClipContent);
                    pos.Y = m_cellPadding.Top + content.Top;
                    sz.Height = m_cellPadding.Vertical + hsz;
                    hctrl.SetPosition(pos, sz);
                    DrawObjects ho = hctrl.ActualDrawObjects.HasFill ? hctrl.ActualDrawObjects: this.m_actualDrawObjects.HasFill ? this.m_actualDrawObjects: null;
                    if (ho != null)
                    {
                        if (clrstartpos < pos.X)
                            ho.FillRectangle(e, new Rectangle(
                                clrstartpos, 
                                pos.Y,
                                pos.X - clrstartpos, sz.Height), Point.Empty);
                        if ((toxpos = pos.X + hctrl.Bounds.Width) < cr.Right)
                            ho.FillRectangle(e, new Rectangle(toxpos, pos.Y, cr.Right - toxpos, sz.Height), Point.Empty);
                    }
                    if (toxpos > clrstartpos)
                        OnPaintCell(e, -1, fromxpos, hctrl);

                    if (this.m_paintCell != null)
                        this.m_paintCell(this, e, -1, fromxpos, 
                            new Rectangle(pos.X, pos.Y, sz.Width, sz.Height));
                }
                if (fctrl != null)
                {
                    toxpos = 0;
                    fromxpos = 0;
                    fctrl.ResetFlags(ElementInternalFlags.ClipContent);
                    pos.Y = content.Bottom - fsz + m_cellPadding.Top;
                    sz.Height = m_cellPadding.Vertical + fsz;

                    fctrl.SetPosition(pos, sz);
                    DrawObjects ho = fctrl.ActualDrawObjects.HasFill ? fctrl.ActualDrawObjects : this.m_actualDrawObjects.HasFill ? this.m_actualDrawObjects : null;
                    if (ho != null)
                    {
                        if (clrstartpos < pos.X)
                            ho.FillRectangle(e, new Rectangle(
                                clrstartpos,
                                pos.Y,
                                pos.X - clrstartpos, sz.Height), Point.Empty);
                        if ((toxpos = pos.X + fctrl.Bounds.Width) < cr.Right)
                            ho.FillRectangle(e, new Rectangle(toxpos, pos.Y, cr.Right - toxpos, sz.Height), Point.Empty);
                    }

                    if (toxpos > clrstartpos)
                        OnPaintCell(e, -2, fromxpos, fctrl);

                    if (this.m_paintCell != null)
                        this.m_paintCell(this, e, -2, fromxpos, new Rectangle(pos.X, pos.Y, sz.Width, sz.Height));
                }
                e.SetClip(old);
            }
		}
        internal override void DrawElement(UIPaintEventArgs e, System.Drawing.Point pos)
		{
			if (HasFlags(ElementInternalFlags.LayoutUpdated))
				this.ProcessLayoutUpdate();

			ValidateLoopScroll();

			if (m_scrollHelper != null)
			{
				m_scrollHelper.PostPaint = PostPaint != null ? new ScrollPostPaintDescriptorHandler(this.ScrollPostPaintHeaderFooter) : null;
				PostPaint = null;
			}
			base.DrawElement(e, pos);
		}

		private ListViewDrawInfo m_currentDrawX;

		protected override void OnPaint(UIPaintEventArgs e, Rectangle rect)
		{
			int count = this.DataObjectCount;
			if (count == 0)
			{
				m_currentDrawX = new ListViewDrawInfo(0,0);
				return; //no data to display
			}

			Size cellsize = this.CellSize;
			if (cellsize.Width <= 0 || cellsize.Height <= 0)
				return;

			Graphics gr = e.Graphics;
			// check the selection template ------------------------------------------------------------------------
			m_templates.Enabled(Enabled);
			UIControl templ = m_templates[2];
			if (templ != null)
			{
				if (this.Focused)
					templ.CreateActualDrawObjects(ElementState.Focused);
				else
					templ.CreateActualDrawObjects(Enabled ? ElementState.Normal: ElementState.Disabled);
			}
			// check the draw clip pos ------------------------------------------------------------------------
			Rectangle clip = e.Clip.Rectangle;
			ListViewDrawInfo drawY = new ListViewDrawInfo(clip.Top, clip.Bottom);
			bool bSelectedInRect = false;

			// calculate draw clip pos for horizontal
			m_currentDrawX = new ListViewDrawInfo(clip.Left, clip.Right);
			// crop draw clip rectangle to temporary item bounding rectangle
			if (drawY.StartClipPos < rect.Top)
                drawY.StartClipPos = rect.Top;
			if (drawY.EndClipPos > rect.Bottom)
                drawY.EndClipPos = rect.Bottom;
			if (m_currentDrawX.StartClipPos < rect.Left)
                m_currentDrawX.StartClipPos = rect.Left;
			if (m_currentDrawX.EndClipPos > rect.Right)
                m_currentDrawX.EndClipPos = rect.Right;

			m_currentDrawX.CanScrollInLoop = drawY.CanScrollInLoop = CanScrollInLoop();
			CalculateDraw(gr, true, ref m_viewX, ref m_currentDrawX, ScrollPosition.X, ViewOrigin.X, cellsize.Width + m_cellPadding.Horizontal, m_columns, rect.Left, rect.Right);

			// if we draw normal calculate start position
			if (m_dynamicRowsList != null)
			{
				if (count != m_dynamicRowsList.Count)
					m_dynamicRowsList.ResetAllRows();
                
				m_dynamicRowsList.CalculateDraw(gr, 
                    ref m_viewY, 
                    ref drawY,
					ScrollPosition.Y, ViewOrigin.Y, m_rows,
                    rect.Top, rect.Bottom);
			}
			else
				CalculateDraw(gr, false, ref m_viewY, ref drawY,
					ScrollPosition.Y, ViewOrigin.Y, cellsize.Height + m_cellPadding.Vertical, m_rows, rect.Top, rect.Bottom);

			// add padding
			m_currentDrawX.StartDrawPos += m_cellPadding.Left;
			drawY.StartDrawPos += m_cellPadding.Top;

			DrawItems(e, ref m_currentDrawX, ref drawY, ref bSelectedInRect);

			if (bSelectedInRect && SelectedIndex >= 0)
				DrawItems(e, ref m_currentDrawX, ref drawY, ref bSelectedInRect);

			m_viewX.OffsetView(-rect.Left);
			m_viewY.OffsetView(-rect.Top);
			bRefreshDataFlag = false;
		}

        protected internal override void OnLostFocus()
        {
            base.OnLostFocus();

			if (DoInvalidate)
				this.Invalidate();
        }

        protected internal override void OnGotFocus()
        {
			base.OnGotFocus();

			if (this.DoInvalidate)
				this.Invalidate();
        }

		internal override bool CanScrollInLoop()
		{
			if (!base.CanScrollInLoop())
				return false;

			if (TouchScrollDirection == ScrollDirection.Horizontal)
			{
				return ((m_columns * FullCellArea.Width) >= ContentSize.Width);
			}
			else if (TouchScrollDirection == ScrollDirection.Vertical)
			{
				return ((m_rows * FullCellArea.Height) >= ContentSize.Height);
			}
			return true;
		}

		internal virtual void DrawItems(UIPaintEventArgs e, ref ListViewDrawInfo drawX, ref ListViewDrawInfo drawY, ref bool bSelected)
		{
			Rectangle rect = e.Clip.Rectangle;
			Graphics gr = e.Graphics;
			Size drawsize = m_cellSize;
			Point drawpt = new Point(drawX.StartDrawPos, drawY.StartDrawPos);
			Size area = FullCellArea;
			bool bSelectedInRect = false;

			int iRowStart = drawY.StartDrawIndex;
			int iColumnStart = drawX.StartDrawIndex;
			var itemsep = m_itemLineThickness;
			var clipw = rect.Width;
			if (m_rowLineBrush == null)
				itemsep = 0;

			// draw grid
			if (this.TouchScrollDirection == ScrollDirection.Horizontal)
			{
				int posy = drawpt.Y;
				while (drawpt.X < drawX.EndClipPos)
				{
					int nextcolpos = drawpt.X + area.Width;
					if (!drawX.CanScrollInLoop)
					{
						if (iColumnStart >= m_columns)
							break;
						if (iColumnStart < 0)
						{
							iColumnStart++;
							drawpt.X = nextcolpos;
							continue;
						}
					}
					else
					{
						if (iColumnStart >= m_columns)
							iColumnStart = 0;
					}

					drawpt.Y = posy;
					for (int row = iRowStart; drawpt.Y < drawY.EndClipPos && row < m_rows && this.ToIndex(row, iColumnStart) < this.DataObjectCount; row++)
					{
						int index = this.ToIndex(row, iColumnStart);
						bool bSelectedCell = m_selectedIndex == index;
						if (bSelectedCell)
							bSelectedInRect = true;

						if ((bSelected && bSelectedCell == true) || (!bSelected && !bSelectedCell))
						{
							UIControl template = 
								this.SelectTemplate(index);
							if (template != null)
							{
								template.SetPosition(drawpt, drawsize);
								if (drawX.InClipHArea(template))
								{
									this.OnPaintCell(e, row, iColumnStart, template);

									if (this.m_paintCell != null)
										this.m_paintCell(this, e, row, iColumnStart, new Rectangle(drawpt.X, drawpt.Y, drawsize.Width, drawsize.Height));

									// hairline
									if (itemsep > 0)
										gr.FillRectangle(m_rowLineBrush, 
											new Rectangle(rect.X, drawpt.Y + area.Height - itemsep, clipw, itemsep));
								}
							}
						}
						drawpt.Y += area.Height;
					}
					iColumnStart++;
					drawpt.X = nextcolpos;
				}

			}
			else // vertical
			{
				int posx = drawpt.X;
				// create optimized loop on basis if we have static or dynamic rows
				if (m_dynamicRowsList != null)
				{
					// prepare to new loop
					bSelectedInRect = false;
					while (drawpt.Y < drawY.EndClipPos)
					{
						int nextrowpos = drawpt.Y + area.Height;
						if (!drawX.CanScrollInLoop)
						{
							if (iRowStart >= m_rows)
								break;
							if (iRowStart < 0)
							{
								iRowStart++;
								drawpt.Y = nextrowpos;
								continue;
							}
						}
						else
						{
							if (iRowStart >= m_rows)
								iRowStart = 0;
						}

						drawpt.X = posx;
						UIControl template = this.SelectTemplate(iRowStart);
						Size cellsizeTemplate = drawsize;
						cellsizeTemplate.Height = m_dynamicRowsList.CalculateRowHeight(gr, template, iRowStart);

						if (template != null)
						{
							template.SetPosition(drawpt, cellsizeTemplate);
							if (drawX.InClipHArea(template))
							{
								this.OnPaintCell(e, iRowStart, 0, template);

								if (this.m_paintCell != null)
									this.m_paintCell(this, e, iRowStart, 0, new Rectangle(drawpt.X, drawpt.Y, cellsizeTemplate.Width, cellsizeTemplate.Height));

								// hairline
								if (itemsep > 0)
									gr.FillRectangle(m_rowLineBrush, 
										new Rectangle(rect.X, drawpt.Y + cellsizeTemplate.Height - itemsep, clipw, itemsep));
							}
						}
						nextrowpos = drawpt.Y + cellsizeTemplate.Height + m_cellPadding.Vertical;
						iRowStart++;
						drawpt.Y = nextrowpos;
					}
				}
				else
				{
					while (drawpt.Y < drawY.EndClipPos)
					{
						int nextrowpos = drawpt.Y + area.Height;
						if (!drawX.CanScrollInLoop)
						{
							if (iRowStart >= m_rows)
								break;
							if (iRowStart < 0)
							{
								iRowStart++;
								drawpt.Y = nextrowpos;
								continue;
							}
						}
						else
						{
							if (iRowStart >= m_rows)
								iRowStart = 0;
						}

						drawpt.X = posx;
						for (int col = iColumnStart; drawpt.X < drawX.EndClipPos && col < m_columns; col++)
						{
							int index = this.ToIndex(iRowStart, col);
							bool bSelectedCell = m_selectedIndex == index;
							if (bSelectedCell)
								bSelectedInRect = true;

							if ((bSelected && bSelectedCell == true) || (!bSelected && !bSelectedCell))
							{
								UIControl template = this.SelectTemplate(index);
								if (template != null)
								{
									template.SetPosition(drawpt, drawsize);
									if (drawX.InClipHArea(template))
									{
										this.OnPaintCell(e, iRowStart, col, template);

										if (this.m_paintCell != null)
											this.m_paintCell(this, e, iRowStart, col, new Rectangle(drawpt.X, drawpt.Y, drawsize.Width, drawsize.Height));

										// hairline
										if (itemsep > 0)
											gr.FillRectangle(m_rowLineBrush, 
												new Rectangle(rect.X, drawpt.Y + area.Height - itemsep, clipw, itemsep));
									}
								}
							}
							drawpt.X += area.Width;
						}
						iRowStart++;
						drawpt.Y = nextrowpos;
					}
				}
			}
			bSelected = bSelectedInRect;
		}
        #region Event handlers

        private UIPaintCellEventHandler m_paintCell;

        /// <summary>
        /// Occurs when the cell is about to be painted.
        /// </summary>
        public event UIPaintCellEventHandler PaintCell
        {
            add { this.m_paintCell += value; }
            remove { this.m_paintCell -= value; }
        }

		/// <summary>
		/// Raises the PaintCell event.
		/// </summary>
		/// <param name="e">The event data.</param>
		/// <param name="row">The zero-based row (line) number. If this is a header or footer row, the value is -1 and -2.</param>
		/// <param name="col">The zero-based column number.</param>
		/// <param name="template">The template to be painted.</param>
		protected virtual void OnPaintCell(UIPaintEventArgs e, int row, int col, UIControl template)
		{
			template.DrawElement(e, template.Bounds.Location);
		}
		#endregion

		internal int GetRowHeight(Graphics gx, int row)
		{
			if (row < 0 || row >= DataObjectCount)
				return -1;

			if (m_dynamicRowsList != null)
				return m_dynamicRowsList.CalculateRowHeight(gx, SelectTemplate(row), row) + m_cellPadding.Vertical;

			Size cellsize = this.FullCellArea;
			return cellsize.Height;
		}

		/// <summary>
		/// Calculates start view & draw position for specified view line position and item line size.
		/// </summary>
		/// <param name="bHorizontal">Horizontal or vertical orientation</param>
		/// <param name="rowInfo">returned view indices and position</param>
		/// <param name="draw">returned draw start position</param>
		/// <param name="scrollPos">scrolled position</param>
		/// <param name="viewOffset">view start position</param>
		/// <param name="itemSize">Size of item (width or height according to orientation)</param>
		/// <param name="count">Number of columns (rows) of items</param>
		/// <param name="minViewPos">Min position expected to be visible (content left/top edge)</param>
		/// <param name="maxViewPos">Max position expected to be visible (content right/bottom edge)</param>
		internal virtual void CalculateDraw(Graphics gr, bool bHorizontal, 
			ref ListViewInfo rowInfo, ref ListViewDrawInfo draw, 
			int scrollPos, int viewOffset,
			int itemSize, int count, int minViewPos, int maxViewPos)
		{
			// let's do one by one item size
			int rowpos = scrollPos / itemSize;
			int viewpos = -(scrollPos % itemSize);
			// add clip value for second step scroll
			viewpos += minViewPos + viewOffset;
			// add clipping size one item over clip rectangle
			int clipoffset = (viewpos - minViewPos + itemSize - 1) / itemSize;

			rowpos -= clipoffset;
			viewpos -= clipoffset * itemSize;

			// add previous rows if position is negative
			if (rowpos < 0)
			{
				// if loopped then add to end
				if (draw.CanScrollInLoop)
				{
					if (count > 0)
					{
						int modulo = (-rowpos) % count;
						rowpos = count - modulo;
					}
				}
				else
				{
					viewpos += -rowpos * itemSize;
					rowpos = 0;
				}
			}

			rowInfo.StartIndex = rowpos;
			rowInfo.StartLogPos = rowpos * itemSize;
			rowInfo.StartViewPos = viewpos;

			// summarize item index of end clip position
			int viewend = (maxViewPos - minViewPos) / itemSize - 1;
			int endviewpos = viewpos + (viewend + 1) * itemSize;
			viewend += rowpos;
			while (endviewpos < maxViewPos)
			{
				endviewpos += itemSize;
				viewend++;
			}

			if (viewend >= count)
				viewend = count - 1;

			rowInfo.EndIndex = viewend;
			rowInfo.EndViewPos = rowInfo.StartViewPos + (viewend - rowpos + 1) * itemSize;

			while (draw.StartClipPos > viewpos + itemSize && rowpos + 1 < count)
			{
				viewpos += itemSize;
				rowpos++;
			}

			draw.StartDrawIndex = rowpos;
			draw.StartDrawPos = viewpos;
		}

		internal Size Measure(int count)
		{
			int datacount = this.DataObjectCount;
			if (count < 0 || count > datacount)
				count = datacount;

			Size sz = Size.Empty;
			if (count > 0)
			{
				sz = GetOptimalCellSize();
				sz.Height *= count;
			}

			AddBorderAndPaddingForStretch(ref sz);

			return sz;
		}

        /// <summary>
        /// Gets a rectangle that represents the client area of the element for the purposes of content measurement and arrangement.
        /// </summary>
        public override Rectangle ContentRectangle
        {
            get
            {
                Rectangle r = base.ContentRectangle;
                if ((m_listFlags & ListViewFlags.HeaderVisible) != 0)
                {
                    int size = HeaderSize;
                    r.Y += size + m_cellPadding.Top;
                    r.Height -= size + m_cellPadding.Vertical;
                }
                if ((m_listFlags & ListViewFlags.FooterVisible) != 0)
                {
                    int size = FooterSize;
                    r.Height -= size - m_cellPadding.Vertical;
                }
                return r;
            }
        }

		/// <summary>
		/// Retrieves the bounding rectangle for the specified scroller.
		/// </summary>
		/// <param name="scroller">One of the values of <see cref="System.Windows.Forms.Orientation"/>.</param>
		/// <returns>Bounding rectangle.</returns>
		public override Rectangle GetScrollerRectangle(Orientation scroller)
		{
			Rectangle content = this.ContentRectangle;
			int b = BorderOffset;
			Size size = this.Size;
            if (scroller == Orientation.Horizontal)
            {
                int h = HasBothScrollers ? this.VerticalScroller.Size.Width : 0;
                if (this.ScrollBarsMode == ScrollBarsMode.OutOfContent || this.ScrollBarsMode == ScrollBarsMode.Default && this.HorizontalScroller is UIScrollBar)
                    return new Rectangle(b, b, size.Width - 2 * b - h, size.Height - 2 * b);

                int width = content.Width;
                int hdif = size.Width - content.Right;

                if (hdif < h)
                    width -= (h - hdif);

                if ((m_listFlags & ListViewFlags.FooterVisible) != 0)
                    return new Rectangle(content.Left, content.Top, width, content.Height);
                else
                    return new Rectangle(content.Left, b, width, size.Height - 2 * b);
            }
            else
            {
                int v = HasBothScrollers ? this.HorizontalScroller.Size.Height : 0;
                if (this.ScrollBarsMode == ScrollBarsMode.OutOfContent || this.ScrollBarsMode == ScrollBarsMode.Default && this.VerticalScroller is UIScrollBar)
                    return new Rectangle(b, b, size.Width - 2 * b, size.Height - 2 * b - v);

                int height = content.Height;
                int vdif = size.Height - content.Bottom;

                if (vdif < v)
                    height -= (v - vdif);
                return new Rectangle(b, content.Top, size.Width - 2 * b, height);
            }
		}

		#region UIUnit List overrides

		protected internal override System.Drawing.Size MeasureContentSize(Graphics gx, Size availableSize)
		{
			int datacount = this.DataObjectCount;
			if (datacount > 0)
			{
				availableSize = GetOptimalCellSize();
				availableSize.Height *= datacount;
				return availableSize;
			}

			return Size.Empty;
		}

		internal int MeasureTemplateHeight(Graphics gx, UIControl tmp)
		{
			if (tmp == null)
				return m_cellSize.Height;

			if (tmp.VerticalAlignment != VAlignment.Stretch)
				return tmp.Size.Height;

			Size psz;
			int wid;
			if (tmp.HorizontalAlignment != HAlignment.Stretch)
				wid = tmp.Size.Width;
			else
				wid = m_cellSize.Width;

			psz = new Size(wid, MAX_CONTENT_SIZE);
			if (gx != null)
			{
				int sz = tmp.MeasureBoundingSize(gx, psz).Height;
				return sz > 0 ? sz : m_cellSize.Height;
			}
			using (Graphics gr = ElementContainer.CreateGraphics())
			{
				int sz = tmp.MeasureBoundingSize(gr, psz).Height;
				return sz > 0 ? sz : m_cellSize.Height;
			}
		}

		/// <summary>
		/// Computes the size of cell from measured display elements.
		/// </summary>
		/// <returns>Size of cell.</returns>
		protected Size MeasureCellSize()
		{
			DynamicRowsList drl = m_dynamicRowsList;
			int selind = m_selectedIndex;
			int dtaCount = DataObjectCount;
			m_selectedIndex = -1;
			m_dynamicRowsList = null;
            UIControl template = dtaCount > 0 ? SelectTemplate(0) : DataTemplate;
			ElementLayout li = template.Layout;
			m_selectedIndex = selind;

			if (li.HorizontalAlignment != HAlignment.Stretch && li.VerticalAlignment != VAlignment.Stretch)
			{
				m_dynamicRowsList = drl;
				return li.Size;
			}

			using (UIGraphics uigx = UIGraphics.FromElement(this))
			{
				Graphics gx = uigx.Graphics;
				//use template sizes
				Size ret = MaxContentSize;
				if (li.HorizontalAlignment != HAlignment.Stretch)
					ret.Width = li.Width;
				else if (HasFlags(ScrollViewFlags.AlignCellWidth))
				{
					// recalculate optimal size
					Size availableSize = this.ContentSize;
					// get width of template from max template width
					int availableWidth = availableSize.Width;
					ret.Width = (availableWidth - m_cellPadding.Horizontal) / m_columns;
					if (this.ScrollBarsMode == ScrollBarsMode.OutOfContent)
					{
						int w = HasVerticalScroller ? availableWidth + this.VerticalScroller.Width : availableWidth;
						ret.Width = (w - m_cellPadding.Horizontal) / m_columns;
						int reqheight = availableSize.Height;
						// estimate space * estimate each row
						for (int iIndex = 0; iIndex < dtaCount && reqheight > 0; iIndex++)
						{
							template = SelectTemplate(iIndex);
							ElementLayout tl = template.Layout;
							if (tl.ContainStretch)
								reqheight -= template.MeasureBoundingSize(gx, ret).Height;
							else
								reqheight -= template.Layout.Size.Height;
						}
						// check the nessesity to use scroll bar
						if (reqheight < 0)
							ret.Width = (w - m_cellPadding.Horizontal - this.VerticalScroller.Width) / m_columns;
						else
							ret.Width = (w - m_cellPadding.Horizontal) / m_columns;
					}
				}

				if (li.VerticalAlignment != VAlignment.Stretch)
					ret.Height = li.Height;
				if (ret.Width == MAX_CONTENT_SIZE || ret.Height == MAX_CONTENT_SIZE)
				{
					// calculate optimal height
					Size meas = MeasureCellSize(gx, ret);

					if (ret.Width == MAX_CONTENT_SIZE)
						ret.Width = meas.Width;
					if (ret.Height == MAX_CONTENT_SIZE)
						ret.Height = meas.Height;
				}
				m_dynamicRowsList = drl;
				return ret;
			}
		}

		/// <summary>
		/// Computes the size of cell from measured display elements.
		/// </summary>
		/// <returns>Size of cell.</returns>
		protected virtual Size MeasureCellSize(Graphics gx, Size availableSize)
		{
			int count = DataObjectCount;
			if (count <= 0)
				return Size.Empty;

			// calculate optimal size
			Size ret = System.Drawing.Size.Empty;
			int rowearlymaxheight = 0;
			int reqsize = 0;
			if (availableSize.Width != MAX_CONTENT_SIZE)
			{
				// do next iteration if we have at least one template
				Size sz = this.ContentSize;
				int reqHeight = sz.Height;

				// we need check cell size only for visible row in cycle below
				int startrow = m_viewY.StartIndex;
				if (startrow > count)
					startrow = (count > 0) ? (count - 1) : 0;

				for (int iIndex = startrow; iIndex < count && reqsize < reqHeight; iIndex++)
				{
					UIControl template = this.SelectTemplate(iIndex);
					if (template != null)
					{
						// do template stuff
						ElementLayout l = template.Layout;
						Size tsz;
						if (l.ContainStretch)
							tsz = template.MeasureBoundingSize(gx, availableSize);
						else
							tsz = template.Layout.Size;
						reqsize += tsz.Height;
						if (ret.Width < tsz.Width)
							ret.Width = tsz.Width;
						if (ret.Height < tsz.Height)
						{
							ret.Height = tsz.Height;
							if (rowearlymaxheight == 0)
								rowearlymaxheight = ret.Height;
						}
					}
				}
			}
			else
			{
				// Iterate through all elements of control
				for (int iIndex = 0; iIndex < count; iIndex++)
				{
					UIControl template = this.SelectTemplate(iIndex);
					if (template != null)
					{
						// do template stuff
						ElementLayout l = template.Layout;
						Size tsz;
						if (l.ContainStretch)
							tsz = template.MeasureBoundingSize(gx, availableSize);
						else
							tsz = template.Layout.Size;
						reqsize += tsz.Height;
						if (ret.Width < tsz.Width)
							ret.Width = tsz.Width;
						if (ret.Height < tsz.Height)
						{
							ret.Height = tsz.Height;
							if (rowearlymaxheight == 0)
								rowearlymaxheight = ret.Height;
						}
					}
				}
			}
			return ret;
		}
		#endregion

		internal int ToIndex(int row, int col)
		{
			if (this.TouchScrollDirection == ScrollDirection.Horizontal)
				return col * this.m_rows + row;
			else
				return row * this.m_columns + col;
		}

		#region Utilities

		///<summary>Converts a point for item location to an item index relative to the scrolling content. </summary>
		///<param name="p">Point in the element' scrolling content.</param>
		///<param name="fixLoopMargins">true to fix item index when control is in loop mode.</param>
		public int PositionToIndex(System.Drawing.Point p, bool fixLoopMargins)
		{
			int ret = 0;
			int count;
			if ((count = DataObjectCount) > 0)
			{
				if (fixLoopMargins)
				{
					// cycle element
					if (TouchScrollDirection == ScrollDirection.Vertical)
						ret = p.Y / FullCellArea.Height;
					else
						ret = p.X / FullCellArea.Width;

					if (ret < 0)
						ret += 10 * count; // origin moved to nearest negative loop

					ret %= count;
				}
				else
				{
					if (TouchScrollDirection == ScrollDirection.Vertical)
					{
						if (p.Y < 0)
							p.Y = p.Y - (FullCellArea.Height - 1);

						ret = p.Y / FullCellArea.Height;
					}
					else
					{
						if (p.X < 0)
							p.X = p.X - (FullCellArea.Width - 1);

						ret = p.X / FullCellArea.Width;
					}
				}
			}
			return ret;
		}

		///<summary>Converts an item index to a point in scrolling content for item location.</summary>
		///<param name="iIndex">The zero-based item index.</param>
		public System.Drawing.Point IndexToPosition(int iIndex)
		{
			int row;
			int col;
			if (TouchScrollDirection == ScrollDirection.Horizontal)
			{
				row = iIndex / m_rows;
				col = iIndex % m_rows;
			}
			else
			{
				row = iIndex / m_columns;
				col = iIndex % m_columns;
			}
			Size area = this.FullCellArea;
			return new Point(col * area.Width, row * area.Height);
		}

		#endregion

		internal override void ProcessLayoutUpdate()
		{
			if (bLockDocRecalc)
				return;

            if (!IsLayoutSuspended)
            {
                // ignore ProcessLayoutUpdate events while layout is processing
                bool autoResize = HasFlags(ScrollViewFlags.AutoResizeCell);
                SetFlags(ElementInternalFlags.IsUpdatingLayout, ElementInternalFlags.LayoutUpdated | ElementInternalFlags.IsUpdatingLayout);
                bLockDocRecalc = true;
				bRefreshDataFlag = true;
                OnLayoutUpdated();
                if (autoResize)
                    SetFlags(ScrollViewFlags.AutoResizeCell);
                else
                    ResetFlags(ScrollViewFlags.AutoResizeCell);

				ResetFlags(ElementInternalFlags.LayoutUpdated | ElementInternalFlags.IsUpdatingLayout);
                bLockDocRecalc = false;
            }
            else
                SetFlags(ElementInternalFlags.LayoutUpdated); // make layout update possible when suspended layout is turned off
        }

		///<summary>
		///Gets a value indicating whether the rows in element have custom dimensions.
		///</summary>
		[XmlAttribute, DefaultValue(false)]
		public bool HasDifferentRowHeights
		{
			get { return m_bHasCustomRowHeights; }
			set
			{
				if (m_bHasCustomRowHeights != value)
				{
					m_bHasCustomRowHeights = value;
					UpdateLayout();
				}
			}
		}

		///<summary>Updates document size elements managed by the container and determines cell layout.</summary>
        protected internal override void OnLayoutUpdated()
        {
            m_columns = 1;
            m_rows = this.DataObjectCount;

			if (m_dynamicRowsList == null && m_rows > 0 && SupportDynamicRows())
				m_dynamicRowsList = new DynamicRowsList(this);

			m_cellSize = GetOptimalCellSize();
            UpdateDocumentSize();
        }

        internal virtual void UpdateDocumentSize()
        {
            if (this.DataObjectCount > 0)
            {
                // automatic scroll direction determination
                Size contentsize = this.ContentSize;
                ScrollDirection tsd = this.TouchScrollDirection;
                if (tsd == ScrollDirection.Horizontal)
                {
                    int iCellHeight = m_cellSize.Height;
                    if (m_cellSize.Height == 0 && ElementContainer != null)
                    {
                        UIControl template = SelectTemplate(-1);	// check header template
                        if (template != null)
                        {
                            Size ctlsize = template.DesiredSize;
                            iCellHeight = ctlsize.Height;
                        }
                    }
                    m_cellSize.Width = m_AutoCellSize.Width;
                    if (iCellHeight > 0)
                    {
                        // estimate columns number in the device display's vertical direction
                        m_rows = contentsize.Height / iCellHeight;
                        if (m_rows <= 0)
                            m_rows = 1;
                        m_columns = (this.DataObjectCount + m_rows - 1) / m_rows;
                    }
                }
                else // only vertical supported
                {
                    Size cell = this.FullCellArea;
                    int rdWidth = cell.Width * m_columns;
                    tsd = ScrollDirection.Vertical;

                    if (contentsize.Width > rdWidth)
                    {
                        // check align width to fit start col width
                        if (HasFlags(ScrollViewFlags.AlignCellWidth))
                        {
                            m_cellSize.Width = contentsize.Width / m_columns - m_cellPadding.Horizontal;
                            if (this.ScrollBarsMode == ScrollBarsMode.OutOfContent
                                  && !this.VerticalScroller.Visible)
                                m_cellSize.Width -= VerticalScroller.Width;   //compensate scroller occurrence
                        }
                    }
                    else if (contentsize.Width < rdWidth)
                        tsd = ScrollDirection.BothSingle;
                }
                this.TouchScrollDirection = tsd;
            }

            RefreshDocumentSize();
        }

		internal void RefreshDocumentSize()
		{
			// std process
			Size sz = this.FullCellArea;
			int count;
			if (m_dynamicRowsList != null && (count = this.DataObjectCount) > 0)
			{
				Size contentsize = this.ContentSize;
				int simpleBottom = contentsize.Height;
				ListViewDrawInfo drawYSimple = new ListViewDrawInfo(0, simpleBottom);
				if (count != m_dynamicRowsList.Count)
					m_dynamicRowsList.ResetAllRows();

				int height;
				using (var gr = CreateGraphicsEx())
					height = m_dynamicRowsList.CalculateDraw(gr.Graphics, 
                        ref m_viewY, ref drawYSimple,
						ScrollPosition.Y, 
                        ViewOrigin.Y, m_rows, 0, simpleBottom);

				if (height < 0)
					height = m_rows * sz.Height;
                
				if (TouchScrollDirection == ScrollDirection.BothSingle)
					SetDocument(false, height, sz.Width, 1, 1);
				else
					SetDocument(false, height, m_columns, 1, sz.Width);
			}
			else
			{
				if (TouchScrollDirection == ScrollDirection.BothSingle)
					SetDocument(false, m_rows, sz.Width, sz.Height, 1);
				else
					SetDocument(false, m_rows, m_columns, sz.Height, sz.Width);
			}
			ResetDynamicRow(m_selectedIndex);
		}

		#region EditList members

		internal Size GetOptimalCellSize()
		{
			Size ret = m_cellSize;

			if ((m_scrollViewFlags & ScrollViewFlags.AutoResizeCell) == ScrollViewFlags.AutoResizeCell)
			{
				if (this.DataObjectCount > 0)
				{
					if (m_AutoCellSize.Height == 0 || m_AutoCellSize.Width == 0)
					{
						bool bAutoSizeValid = HasFlags(ElementInternalFlags.ValidAutoSize);
						SetFlags(ElementInternalFlags.ValidAutoSize);
                        if (m_dynamicRowsList != null)
                            m_dynamicRowsList.ResetAllRows();
						m_AutoCellSize.Height = 1; //avoid second recalculation -> measurement measurement in measurement...
						m_AutoCellSize = MeasureCellSize();
						m_oldFontHeight = FontHeight;
						if (bAutoSizeValid)
							SetFlags(ElementInternalFlags.ValidAutoSize);
						else
							ResetFlags(ElementInternalFlags.ValidAutoSize);

						// check the parent changes
						if (Parent != null && ret != m_AutoCellSize)
							Parent.SetFlags(ElementInternalFlags.LayoutUpdated | ElementInternalFlags.RearrangePanel, ElementInternalFlags.LayoutUpdated | ElementInternalFlags.RearrangePanel | ElementInternalFlags.ValidAutoSize);
					}
					ret = m_AutoCellSize;
				}
				else
				{
					return m_cellMinimumSize;
				}
			}
			else
                m_AutoCellSize = ret;

			if (ret.Width < m_cellMinimumSize.Width)
				ret.Width = m_cellMinimumSize.Width;
			if (ret.Height < m_cellMinimumSize.Height)
				ret.Height = m_cellMinimumSize.Height;

			return ret;
		}

		#endregion

        protected override void OnResize(Size newCtrlSize)
        {
			if (m_cellSize.Height == 1)
				SetFlags(ElementInternalFlags.LayoutUpdated);

            if (HasFlags(ElementInternalFlags.LayoutUpdated))
                ProcessLayoutUpdate();
            else if (!IsLayoutSuspended)
                UpdateDocumentSize();
            base.OnResize(newCtrlSize);
        }

        protected override void OnParentChanged(EventArgs e)
        {
            if (ElementContainer != null)
                ResetAutoCellSize(false);
            base.OnParentChanged(e);
        }

        #region Commands

        protected override bool ShouldSerializeBounceMode()
        {
            return this.BounceMode != BounceMode.HorizontalAndAlwaysVertical;
        }

        public override void ResetBounceMode()
        {
            this.BounceMode = BounceMode.HorizontalAndAlwaysVertical;
        }
        #endregion

		#region Input events
		protected internal override void OnClick(UIMouseEventArgs e)
		{
			if (!Focused)
				Focus();

			// check draw lock
			if (!HasFlags(ScrollViewFlags.IgnoreClick) && this.m_selectionMode != SelectionMode.None)
			{
				if (this.m_selectionAction == ChangeAction.Return)
				{
					int oldIndex = this.SelectedIndex;
					if (oldIndex >= 0)
						OnSelectedIndexChanged(new SelectedIndexChangedEventArgs(oldIndex, oldIndex, m_selectionAction));
				}
				else
				{
					int newIndex = GetCellAtPoint(e.ContentLocation);
					if (newIndex >= 0)
					{
						if (newIndex == m_selectedIndex && this.m_selectionMode == SelectionMode.SimpleCheck)
							newIndex = -1;

						this.m_selectionAction = ChangeAction.Mouse;
						this.Select(newIndex, false);
						this.m_selectionAction = ChangeAction.None;
					}
				}
			}
			base.OnClick(e);
		}

		/// <summary>
		/// Gets the index of cell at the specified point.
		/// </summary>
		/// <param name="p">the position of cell relative to the top-left corner of container</param>
		/// <returns>index of cell or -1 on failure</returns>
        protected virtual int GetCellAtPoint(System.Drawing.Point p)
        {
            int row = 0, col = 0;
            if (!GetCellAtPoint(p, ref row, ref col) || ToIndex(row, col) >= DataObjectCount)
                return -1;

            return ToIndex(row, col);
        }

        /// <summary>
        /// Gets the index of cell at the specified point.
        /// </summary>
        /// <param name="p">the position of cell relative to the top-left corner of container</param>
        /// <param name="row">the row of the cell</param>
        /// <param name="column">the column of the cell</param>
        /// <returns>true if the point lies within a cell</returns>
        protected virtual bool GetCellAtPoint(System.Drawing.Point p, ref int row, ref int column)
        {
            if (m_rows == 1 && m_dynamicRowsList != null)
				row = m_dynamicRowsList.GetRowAtPosition(p.Y, ref m_viewY);
			else if (m_rows > 0)
			{
				Size doc = DocumentSize;
				if (p.X < 0 || p.Y < 0 || p.X >= doc.Width || p.Y >= doc.Height)
					return false;

				if (m_dynamicRowsList == null)
				{
					Size area = this.FullCellArea;
					column = p.X / area.Width;
					row = p.Y / area.Height;
				}
				else
					row = m_dynamicRowsList.GetRowAtPosition(p.Y, ref m_viewY);
			}
            return column >= 0 && column < m_columns 
                && row >= 0 && row < m_rows;
        }

		/// <summary>
		/// Raises the KeyDown event.
		/// </summary>
		/// <param name="e">Event arguments.</param>
		protected override void OnKeyDown(KeyEventArgs e)
		{
			base.OnKeyDown (e);
			if (e.Handled)
				return;

            if (m_activeControl != null 
                && m_activeControl.Focused) //do not call OnKeyDown twice
			{
				m_activeControl.ProcessKeyDown(e);
				if (e.Handled)
					return;
			}

			if (e.KeyCode == Keys.Enter)
			{
				//apply WM_COMMAND
				this.m_selectionAction = ChangeAction.Return;
				this.OnClick(new UIMouseEventArgs(this));
				this.m_selectionAction = ChangeAction.None;
				return;
			}

			if (this.CanScroll)
			{
				this.m_selectionAction = ChangeAction.Key;
				switch (e.KeyCode)
				{
					case Keys.Up:
						if (m_selectedIndex > 0)
						{
							this.Select(m_selectedIndex == -1 
                                ? this.DataObjectCount - 1 : m_selectedIndex - 1, true);
							e.Handled = true;
						}
						break;

					case Keys.Down:
						if (m_selectedIndex < this.DataObjectCount - 1)
						{
							Select(m_selectedIndex + 1, true);
							e.Handled = true;
						}
						break;

					case Keys.Left:
					case Keys.Right:
						if ((this.TouchScrollDirection & ScrollDirection.Horizontal) != 0)
						{
							Point tmp = ScrollPosition;
							Point pos = tmp;
							pos.X += (e.KeyCode == Keys.Left) ? -1 : 1;
							ScrollPosition = pos;
							if (tmp != ScrollPosition)
								e.Handled = true;
						}
						break;
				}
				this.m_selectionAction = ChangeAction.None;
			}
		}

		/// <summary>
		/// Raises the KeyUp event.
		/// </summary>
		/// <param name="e">Event arguments.</param>
		protected override void OnKeyUp(KeyEventArgs e)
		{
			base.OnKeyUp (e);
			if (e.Handled)
				return;

			if (m_activeControl != null && m_activeControl.Focused)
				m_activeControl.ProcessKeyUp(e);
		}
		#endregion

		#region Appearance

        internal override void SetDefaultAppearance(UIElementAppearance p, UIStyle style)
		{
            this.m_textAlignment = Alignment.MiddleLeft;
            style.DefaultColors.DefaultWindowAppearance(p, 1, false);

            if (style.Theme.DefaultCornerRadius >= 0)
                this.m_roundedCornerRadius = (short)style.Theme.DefaultCornerRadius;

            if (style != null)
            {
                Colors c = style.DefaultColors;
                UIStyle s;

                s = style.AddElementStyle("DataTemplate");
                if (s != null)
                {
                    p = s.UIBaseAppearance;
                    s.m_padding = new Thickness(4, 3);
                    s.m_textAlignment = Alignment.MiddleLeft;

                    UIAppearance.SetForeColor(ref p.Disabled, c.DisabledText);
                }

                s = style.AddElementStyle("HeaderTemplate");
                if (s != null)
                {
                    p = s.UIBaseAppearance;
                    s.m_padding = new Thickness(4, 3);
                    s.m_textAlignment = Alignment.MiddleLeft;

                    p.Text.Font = new Font(Fonts.Default.Control.Name, 9f, FontStyle.Bold);
                    UIAppearance.SetForeColor(ref p.Disabled, c.DisabledText);
                }

                s = style.AddElementStyle("FooterTemplate");
                if (s != null)
                {
                    p = s.UIBaseAppearance;
                    s.m_padding = new Thickness(4, 3);
                    s.m_textAlignment = Alignment.MiddleLeft;

                    UIAppearance.SetForeColor(ref p.Disabled, c.DisabledText);
                }

                s = style.AddElementStyle("SelectedDataTemplate");
                if (s != null)
                {
                    p = s.UIBaseAppearance;
                    s.m_padding = new Thickness(4, 3);
                    s.m_textAlignment = Alignment.MiddleLeft;

                    p.Set(Colors.GetColor(48, c.Highlight), Color.Transparent, c.HighlightText, 0);
                    UIAppearance.Set(ref p.Focused, c.FocusedBkgnd, c.Highlight, Color.Transparent, 0);
                    UIAppearance.Set(ref p.Disabled, c.DisabledBkgnd, c.DisabledBkgnd, Color.Transparent, 0);
                }
            }
		}
        #endregion

        #region Template methods

        protected internal UIControl SelectTemplate(int itemIndex)
        {
            object dataItem = null;
            bool suspended = true;

            if (m_control != null)
            {
                suspended = m_control.HasFlags(ControlInternalFlags.NoInvalidation);
                m_control.SetFlags(ControlInternalFlags.NoInvalidation);
            }

            if (itemIndex >= 0 && itemIndex < DataObjectCount)
            {               
                if (BindingManager != null)
                    dataItem = BindingManager.List[itemIndex];                
            }
            else if (itemIndex < -2) // below header/footer indices
                itemIndex = -100; // fools selector to default template 
            
			UIControl template = SelectTemplate(dataItem, itemIndex);
			if (template != null && template != m_activeTemplate && !template.IsTemplate)
            {
                template.BindingContext = new BindingContext();
                template.RegisterAsTemplate(this);
                bRefreshDataFlag = true;
            }
            
            SelectTemplateData(template, itemIndex);

			if (m_dynamicRowsList != null && !HasFlags(ElementInternalFlags.IsUpdatingLayout))
				m_dynamicRowsList.OnTemplateSelected(itemIndex, template);

            if (!suspended)
            {
                m_control.ResetFlags(ControlInternalFlags.NoInvalidation);
            }

			return template;
		}

		protected virtual UIControl SelectTemplate(object item, int itemIndex)
		{
			UIControl ret = null;

			if (this.DataTemplateSelector != null)
				ret = this.DataTemplateSelector.SelectTemplate(this, item, itemIndex);

			if (ret == null)
				ret = SelectDefaultTemplate(item, itemIndex);

			return ret;
		}

		internal UIControl SelectDefaultTemplate(object item, int itemIndex)
		{
            if (itemIndex >= 0)
            {
                if (itemIndex == SelectedIndex)
                    return SelectedDataTemplate;

                if (m_templates[1] != null && (itemIndex % 2 == 1))
                    return AlternateDataTemplate;

                return DataTemplate;
            }

            // header and footer

            if (itemIndex == -1)
                return HeaderTemplate;

            if (itemIndex == -2)
                return FooterTemplate;

            return null;
		}

        /// <summary>
        /// Selects data from collection for the specified template.
        /// </summary>
        /// <param name="template">The template.</param>
        /// <param name="itemIndex">Index of the item.</param>
        protected virtual void SelectTemplateData(UIControl template, int itemIndex)
        {
            if (template != null && itemIndex >= 0 && m_dataCollection != null)
            {
                bool suspendDrawing = SuspendedRedraw;
                bool refresh = false;
                SuspendedRedraw = true;

				BindingManagerBase current = template.BindingContext[m_dataCollection];
				if (current != null)
				{
					CurrencyManager manager = current as CurrencyManager;
					if (manager != null)
					{
						if (bRefreshDataFlag && manager.Position == itemIndex)
							refresh = true;

						manager.Position = itemIndex;
					}
				}

				template.DataContext = m_dataCollection;

                if (refresh)
                    ((CurrencyManager)current).Refresh();
                
                SuspendedRedraw = suspendDrawing;
            }
        }
		#endregion

		void SetTemplate(int id, UIControl value)
		{
			if (m_templates[id] != value)
			{
				// release the template and references
				SetAutoSizeInvalid();
				if (m_templates[id] != null)
				{
					m_templates[id].SetContainer(null, null);
					m_templates[id].ResetFlags(ElementInternalFlags.Template);
				}
                if (m_dynamicRowsList != null)
                    m_dynamicRowsList.ResetAllRows();
				m_templates[id] = value;
				if (value != null)
				{
					value.BindingContext = new BindingContext();
					value.RegisterAsTemplate(this);
				}

				// rebuild layout
				UpdateLayout();
			}
		}

        public virtual void Invalidate(int iIndex)
		{
			if (m_dynamicRowsList != null)
				InvalidateContent();
			else
			{
				Rectangle cell = GetCellBounds(iIndex);
				InvalidateContent(cell);
			}
		}

		/// <summary>
		/// Ensures the visibility of the specified item.
		/// </summary>
		/// <param name="iIndex">Item index.</param>
		/// <param name="animationTimeout">Animation timeout in milliseconds.</param>
		/// <returns>true if the scroll position was changed, false otherwise.</returns>
		public virtual bool EnsureVisible(int iIndex, int animationTimeout)
		{
			Size size = this.ContentSize;
			Size area = FullCellArea;
			Point pos = ScrollPosition;
			
			if (animationTimeout < 0)
				animationTimeout = m_animationDelay;

			int column;
			int row;
			if (TouchScrollDirection == ScrollDirection.Horizontal)
			{
				row = iIndex / m_rows;
				column = iIndex % m_rows;
			}
			else
			{
				row = iIndex / m_columns;
				column = iIndex % m_columns;
			}

			// check column for cell direct touch
			if (m_columns > 1)
				pos.X = CalculateVisibility(pos.X, pos.X - ViewOrigin.X, column, m_columns, area.Width, size.Width);

			// check row visibility for full cell direct touch
			if (m_dynamicRowsList == null)
				pos.Y = CalculateVisibility(pos.Y, pos.Y - ViewOrigin.Y, row, m_rows, area.Height, size.Height);
			else
			{
				if (this.DataObjectCount != m_dynamicRowsList.Count)
					m_dynamicRowsList.ResetAllRows();

				if (!m_dynamicRowsList.IsVisible(iIndex, pos.Y, size.Height))
				{
					DynamicRowsList.RowInfo rowinf = m_dynamicRowsList.GetRowInfo(iIndex);
					pos.Y = rowinf.Position;
				}
			}

			if (pos != ScrollPosition)
			{
				if (animationTimeout > 0)
				{
					this.Refresh();
					SetScrollPosition(pos, animationTimeout);
				}
				else
				{
					ScrollPosition = pos;
					this.Invalidate();
				}
				return true;
			}
			return false;
		}

		private int CalculateVisibility(int pos, int y, int index, int count, int cellSize, int contentSize)
		{
			// check column range
			if (index >= 0 && index < count)
			{
				int minpos = y / cellSize;
				int maxpos = (y + contentSize - 1) / cellSize;
				if (index < minpos)
					return index * cellSize;

				if (index > maxpos || (((index + 1) * cellSize) - y - 1) > contentSize)
				{
					int delta = maxpos - minpos;
					index -= (delta - 1);
					if (index < 0)
						index = 0;
					return index * cellSize;
				}
			}
			return pos;
		}

        /// <summary>
        /// Resets the specified dynamic row. Use this method, if the content of dynamic row was changed and need to be refreshed.
        /// </summary>
        /// <param name="iIndex">Index of the row to be refreshed.</param>
        internal void ResetDynamicRow(int iIndex)
        {
			if (m_dynamicRowsList != null)
				m_dynamicRowsList.Reset(m_cellSize.Width, iIndex);
        }

		internal bool IsDynamicRowTest(int iIndex, ref int height)
		{
			UIControl template = this.SelectTemplate(iIndex);
			if (template.VerticalAlignment != VAlignment.Stretch)
			{
				height = template.Layout.Height;
				return false;
			}
			if (template is UIPanel)
			{
				int width;
				if (template.HorizontalAlignment != HAlignment.Stretch)
					width = template.Size.Width;
				else
					width = m_cellSize.Width;

				System.Drawing.Size maxsize = new Size(width, MAX_CONTENT_SIZE);
				height = template.MeasureBoundingSize(maxsize).Height;

				if (height <= 0)
					height = m_cellSize.Height;
				return true;
			}
			UIText text = template.FocusedText;
			if (text != null && text.Font != null)
				height = text.FontHeight(ElementContainer);
			else
				height = template.FontHeight;

			return template is UILabel && ((UILabel)template).WordWrap;
		}

		internal virtual bool SupportDynamicRows()
		{
			if (m_bHasCustomRowHeights)
				return true;

			if ((this.TouchScrollDirection & ScrollDirection.Vertical) == ScrollDirection.Vertical)
			{
				
				int selIndex = m_selectedIndex;
				int height = 0;
				bool result = false;
				m_selectedIndex = -1;
				result = IsDynamicRowTest(0, ref height);
				if (!result)
				{
					// test if size depends on template selection
					int height2 = height;
					m_selectedIndex = 0;
					result = IsDynamicRowTest(0, ref height2);
					m_selectedIndex = selIndex;
					if (height != height2)
						result = true; // different size depends on selection
				}

				m_selectedIndex = selIndex;
				return result;
			}

			return false;
		}


	}
}
