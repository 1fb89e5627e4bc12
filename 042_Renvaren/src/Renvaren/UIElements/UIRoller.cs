using System;
using System.ComponentModel;
using System.Windows.Forms;
using System.Xml.Serialization;
using System.Drawing;
using Renvaren.UIElements.Themes;
using Renvaren.Drawing;

namespace Renvaren.UIElements
{
    /// <summary>
    /// Represents an element that allows to enter a integer value by selection.
    /// </summary>
    public class UIRoller : UIListView
    {
        private int	m_rollerHeight;

        ///<summary>Provides access to the default roller height.</summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public static int DefaultRollerHeight
        {
            set {  UIThemeManager.CurrentTheme.m_roller.DefaultHeight = value; }
            get { return UIThemeManager.CurrentTheme.m_roller.DefaultHeight;}
        }

        private UILabel m_rollerTitle = null;
        private bool m_bShowRollerTitle = false;
		
		///<summary>
		/// Initializes an instance of this class.
		///</summary>
		public UIRoller() : this(null, null) { }

        ///<summary>
        /// Initializes an instance of this class.
        ///</summary>
        internal UIRoller(UIStyle style, string name)
            : base(style, name)
        {
            // The first item starts selected.
            this.m_selectedIndex = 0;
            m_allowedScrollDirection = ScrollDirection.Vertical ;
            this.m_scrollViewFlags = ScrollViewFlags.AutoResizeCell | ScrollViewFlags.FitRowsToView | 
				ScrollViewFlags.FitColumnsToView | ScrollViewFlags.EnableScroll | ScrollViewFlags.DoNotOptimizePadding;
            // Plain clicks are left to OnClick here, which selects the row under the pointer.
            SetFlags(ScrollViewFlags.IgnoreClick);
            // This runs after the flags are set so the AutoResizeCell flag is seen and the auto
            // cell size starts empty.
            OnAutoSizeChanged();
            this.Orientation = System.Windows.Forms.Orientation.Vertical ;
			this.ScrollBarsVisibility = ScrollBars.None;
        }

        /// <summary>
        /// Initializes the flags of the element with default values.
        /// </summary>
        /// <returns></returns>
        internal override ElementInternalFlags DefaultFlags()
        {
            return base.DefaultFlags() | ElementInternalFlags.AutoSizeMode;
        }

        /// <summary>
        /// Returns a value whether the allowed scroll direction should be serialized or not.
        /// </summary>
        /// <returns>Returns false if the allowed scroll direction has default value. Otherwise, returns true.</returns>
        protected override bool ShouldSerializeAllowedScrollDirection()
        {
            return (this.m_allowedScrollDirection != ScrollDirection.Vertical);
        }

        /// <summary>
        /// Resets the allowed scroll direction to default value.
        /// </summary>
        public override void ResetAllowedScrollDirection()
        {
            this.AllowedScrollDirection = ScrollDirection.Vertical;
        }

        /// <summary>
        /// Gets the default size of the element.
        /// </summary>
        protected internal override Size DefaultSize
        {
            get
            {
                return UIThemeManager.CurrentTheme.RollerBkgnd.Size;
            }
        }

        /// <summary>
        /// Gets or sets the height of the ui roller.
        /// </summary>
        internal int RollerHeight
        {
            get
            {
                // Zero means the height was never set from a background image, so the theme
                // background height is used lazily and cached.
                if (m_rollerHeight == 0)
                {
                    m_rollerHeight = this.DefaultSize.Height;
                }
                return m_rollerHeight;
            }
            set
            {
                if (m_rollerHeight != value)
                {
                    m_rollerHeight = value;
                }
            }
        }

        /// <summary>
        /// Selects an item at a specified index.
        /// </summary>
        /// <param name="iIndex">An index of an item to be selected.</param>
        /// <param name="ensureVisible">Specifies whether the scroll position should be updated.</param>
        /// <param name="animationDelay">Specifies the animation delay.</param>
        /// <returns>Returns true if selection was changed. Otherwise, returns false.</returns>
        public override bool Select(int iIndex, bool ensureVisible, int animationDelay)
        {
            int oldIndex = iIndex;
            int oldSelected = this.SelectedIndex;

            if (this.CanScrollInLoop())
            {
                int count;
                if ((count = this.DataObjectCount) > 0)
                {
                    if (iIndex < 0)
                    {
                        iIndex = iIndex % count + count;
                    }
                    iIndex %= count;
                }
            }
            if (this.ChangeSelection(iIndex))
            {
                if (!((UIRectangle)this).HasFlags(ElementInternalFlags.LayoutUpdated) && !this.IsLayoutSuspended)
                {
                    Point scrollOffset = this.ScrollPosition;
                    if (this.Orientation == Orientation.Vertical)
                    {
                        Size size = this.CellSize;
                        scrollOffset.Y = size.Height * oldIndex;
                    }
                    else
                        scrollOffset.X = this.CellSize.Width * oldIndex;
                    if (this.ScrollPosition != scrollOffset)
					{
                        this.SetScrollPosition(scrollOffset, animationDelay < 0 ? this.AnimationDelay : animationDelay);
					}
                }
                OnSelectedIndexChanged(new SelectedIndexChangedEventArgs(iIndex, oldSelected, this.m_selectionAction));
                return true;
            }
            return false;
        }

        /// <summary>
        /// Gets the layout rules of the element in the process of layouting.
        /// </summary>
        public override LayoutBehaviorRules LayoutBehavior
        {
            get
            {
                m_layoutRules = LayoutBehaviorRules.RuleE | LayoutBehaviorRules.RuleE2 | LayoutBehaviorRules.RuleG;
                if (AutoSize)
                    m_layoutRules &= ~(LayoutBehaviorRules.RuleC | LayoutBehaviorRules.RuleC2 | LayoutBehaviorRules.RuleF);
                return m_layoutRules;
            }
        }

        /// <summary>
        /// Notifies about auto size property change.
        /// </summary>
        protected override void OnAutoSizeChanged()
        {
            // With auto-resized cells the cached cell size is cleared so it is recomputed.
            // Otherwise it keeps the fixed cell size.
            m_AutoCellSize = (this.m_scrollViewFlags & ScrollViewFlags.AutoResizeCell) != 0 ? Size.Empty : this.m_cellSize;
            m_layoutRules = this.LayoutBehavior;
        }

        /// <summary>
        /// Gets or sets the template of the roller titles. This property is not serialized and should be used only programatically.
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public UILabel TitleTemplate
        {
            set
            {
                m_rollerTitle = value;
                // Clearing the template also hides the titles, because drawing and sizing read
                // TitleTemplate, which would otherwise recreate a default label.
                if (m_rollerTitle == null)
                {
                    ShowRollerTitles = false;
                }
                else
                {
                    m_rollerTitle.SetAlignment(HAlignment.Stretch, VAlignment.Stretch);
                    m_rollerTitle.RegisterAsTemplate(this);
                }
            }
            get
            {
                // A default single-line, centred label is created on first access.
                if (m_rollerTitle == null)
                {
                    TitleTemplate = new UILabel() { WordWrap = false, TextAlignment = Alignment.MiddleCenter };
                }
                return m_rollerTitle;
            }
        }

        /// <summary>
        /// Gets or sets whether the roller titles should be shown. 
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public bool ShowRollerTitles
        {
            set
            {
                if (m_bShowRollerTitle != value)
                {
                    // A title change alters the total height, so the cached auto size is
                    // invalidated and the size recomputed, or deferred while layout is suspended.
                    m_bShowRollerTitle = value;
                    this.SetAutoSizeInvalid();
                    if (this.IsLayoutSuspended)
                        this.SetFlags(ElementInternalFlags.RecalculateBounds);
                    else
                        RecalculateSize(true);
                }
            }
            get
            {
                return m_bShowRollerTitle;
            }
        }

        /// <summary>
        /// Gets or sets the roller title. The value is serialized upon any value.
        /// Null and empty strings are serializedas an empty string in markup XML document.
        /// </summary>
        [DefaultValue("")]
        [XmlAttribute]
        public string Title
        {
            set 
            {
                // Setting the title creates the template if needed. Repainting happens only when
                // titles are visible.
                TitleTemplate.Text = value;
                if (m_bShowRollerTitle)
                    this.Invalidate();
            }
            get 
            {
                // Reading the title never creates a template, so it is null until one exists.
                if (m_rollerTitle == null)
                    return null;
                return m_rollerTitle.Text; 
            }
        }

        /// <summary>
        /// Gets or sets a Boolean value indicating whether the user is able to scroll an element in loop.
        /// </summary>
        [DefaultValue(false)]
        [XmlAttribute]
        public bool EnableLoopScroll
        {
            set
            {
                this.EnableScrollInLoop(value);
            }
            get
            {
                return (HasFlags(ScrollViewFlags.LoopScrollEnabled));
            }
        }

        /// <summary>
        /// Gets an estimated roller title height.
        /// </summary>
        internal int TitleHeight
        {
            get
            {
                UILabel label = this.TitleTemplate;
                // This is the label's font height plus vertical padding and both borders. For
                // example, 16 + 4 + 2 × 1 = 22.
                return label.FontHeight + label.Padding.Vertical + 2 * label.BorderOffset;
            }
        }

        /// <summary>
        /// Scales the position, size, and layout of the child controls of the element.
        /// </summary>
        protected override void ScaleElement(SizeF factor, BoundsSpecified specified)
        {
            // Without a brush the base scaling is enough. The cell-specific scaling below applies
            // only with a background brush.
            if (!UIAppearance.HasBrush(m_baseAppearance))
            {
                base.ScaleElement(factor, specified);
                return;
            }
            // The minimum size is captured before ScaleLayout so it is scaled from its unscaled
            // value.
            Size cellMinimumSize = this.CellMinimumSize;
            if (specified != BoundsSpecified.None)
                this.ScaleLayout(factor);
            this.m_templates.Scale(factor);
            if (specified != BoundsSpecified.None)
            {
                this.CellMinimumSize = new Size((int)(cellMinimumSize.Width * factor.Width), (int)(cellMinimumSize.Height * factor.Height));
                // With auto-resized cells the cached size is cleared so it is recomputed at the
                // new scale.
                if ((this.m_scrollViewFlags & ScrollViewFlags.AutoResizeCell) != 0)
                    this.m_AutoCellSize = Size.Empty;
                else
                    this.m_cellSize = this.m_AutoCellSize = new Size((int)(this.m_cellSize.Width * factor.Width), (int)(this.m_cellSize.Height * factor.Height));
            }
            ((UIRectangle)this).ResetFlags(ElementInternalFlags.ValidAutoSize);
            ((UIRectangle)this).SetFlags(ElementInternalFlags.LayoutChangeMask);
        }

        /// <summary>
        /// Calculates the required size of the roller's content.
        /// </summary>
        /// <param name="gx">The Graphics instance for measuring.</param>
        /// <param name="availableSize">The size which is available for element.</param>
        /// <returns>The size needed for UIRoller.</returns>
        protected internal override Size MeasureContentSize(Graphics gx, Size availableSize)
        {
            Size content = this.GetOptimalCellSize();
            int height = m_rollerHeight;
            if (m_bShowRollerTitle)
                height += TitleHeight;
            // Content height excludes padding and borders. For example, a roller height of 200, a
            // 20 px title, a vertical padding of 20 and a BorderOffset of 2 give 200 + 20 - 20 - 4
            // = 196.
            content.Height = height - (this.Padding.Vertical + BorderOffset * 2);
            return content;
        }

        /// <summary>
        /// Calculates the size desired by the element.
        /// </summary>
        protected override Size OnCalculateDesiredContentSize()
        {
            return this.MeasureContentSize(null, Size.Empty);
        }

        /// <summary>
        /// Gets the roller height (including title).
        /// </summary>
        private int EstimatedRollerHeight
        {
            get
            {
                return this.m_rollerHeight + 2 * this.BorderOffset + (this.m_bShowRollerTitle ? this.TitleHeight : 0);
            }
        }

        /// <summary>
        /// Returns an estimated data fit size.
        /// </summary>
        public Size EstimatedDataFitSize()
        {
            // This applies when in auto-size mode and the cached auto size is stale. The size is
            // revalidated and the layout size returned instead of the estimate.
            if (this.GetFlags(ElementInternalFlags.AutoSizeMode | ElementInternalFlags.ValidAutoSize) == (ElementInternalFlags.AutoSizeMode))
            {
                this.ValidateAutoSize();
                return this.Layout.Size;
            }
            int height = this.m_rollerHeight + 2 * this.BorderOffset + (m_bShowRollerTitle ? this.TitleHeight : 0);
            return new Size(this.Width, height);
        }

        internal void RecalculateSize(bool force)
        {
            // Only a roller outside a UIRollerPanel, or a containers panel without a parent,
            // resizes itself here. Inside a UIRollerPanel the panel rearranges its rollers.
            bool showAsOverlay = false;

            // While layout is suspended, no immediate layout pass or repaint is done. Only the
            // flags are set.
            if (this.IsLayoutSuspended)
                force = false;
            ((UIRectangle)this).SetFlags(ElementInternalFlags.LayoutUpdated | ElementInternalFlags.RecalculateBounds);
            if (this.Parent != null)
            {
                this.Parent.SetFlags(ElementInternalFlags.RearrangePanel | ElementInternalFlags.RecalculateBounds);
                if (!(this.Parent is UIRollerPanel))
                    showAsOverlay = true;
                else
                    this.Parent.SetFlags(ElementInternalFlags.RearrangePanel | ElementInternalFlags.RecalculateBounds);
            }
            else if (this.IsContainersPanel)
                showAsOverlay = true;
            if (showAsOverlay)
            {
                Size desSize = EstimatedDataFitSize();
                this.Resize(desSize);
            }
            if (force)
            {
                ProcessLayoutUpdate();
                Invalidate();
            }
        }

        /// <summary>
        /// Gets the estimated minimum size.
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public Size EstimatedMinimumSize
        {
            get
            {
                int borderOffset = 2 * BorderOffset;
                return new Size(
                    CellMinimumSize.Width + Padding.Horizontal + borderOffset, 
                    m_rollerHeight + (m_bShowRollerTitle ? TitleHeight : 0) + borderOffset);
            }
        }


        /// <summary>
        /// Auto-sizes the roller and cells to the given width.
        /// </summary>
        internal Size SetCtrlWidth(int width)
        {
            int borderOffset = 2 * BorderOffset;
            Thickness p = this.Padding;
            int padding = p.Horizontal + borderOffset;
            Size elementSize = new Size(0, m_rollerHeight + (m_bShowRollerTitle ? TitleHeight : 0) + borderOffset);
            // Width is reduced by horizontal padding and both borders to give the cell width. For
            // example, 100 - (8 + 4) gives 88. A non-positive result keeps the previous cell size.
            width -= padding;
            if (width > 0)
                m_cellSize = m_AutoCellSize = new Size(width, GetOptimalCellSize().Height);
            Size cellSize = this.FullCellArea;
            SetDocument(m_rows, m_columns, cellSize.Height, cellSize.Width);
            // The returned width is rebuilt from the cell width, so it equals the input only when
            // the cell size was updated.
            elementSize.Width = m_cellSize.Width + padding;
            return elementSize;
        }

        /// <summary>
        /// Gets a rectangle representing the content area of the element.
        /// </summary>
        public override Rectangle ContentRectangle
        {
            get
            {
                // The title sits above the rows, so content starts below it and loses its height.
                if (this.m_bShowRollerTitle)
                {
                    Rectangle rectangle = base.ContentRectangle;
                    int titleHeight = this.TitleHeight;
                    rectangle.Y += titleHeight;
                    rectangle.Height -= titleHeight;
                    return rectangle;
                }
                return base.ContentRectangle;
            }
        }

        /// <summary>
        /// Draws the element.
        /// </summary>
        /// <param name="e">Event handler parameter with information required for paint operation.</param>
        /// <param name="offset">The offset of the element from the left corner of the parent container.</param>
        internal override void DrawElement(UIPaintEventArgs e, Point offset)
        {
            if (m_isDisposed)
                return;

            // While scrolling, the selected index is cleared so no row is drawn as selected while
            // items move past the centre. The saved value is put back at the end of the method, so
            // the selection itself does not change.
            int selected = m_selectedIndex;
            if (this.IsScrolling)
                m_selectedIndex = -1;

            if (this.m_bShowRollerTitle)
            {
                int titleHeight = this.TitleHeight;
                Size s = this.Size;
                s.Height = titleHeight;
                if (e.Clip.Rectangle.Y < offset.Y + s.Height)
                    this.TitleTemplate.DrawElement(e, offset, s);
            }
            base.DrawElement(e, offset);
            m_selectedIndex = selected;
        }

        /// <summary>
        /// Draws the background of an UIRoller element on the <usercontrol>UIPaintEventArgs</usercontrol>. 
        /// </summary>
        /// <param name="e">The event-handler parameter <usercontrol>UIPaintEventArgs</usercontrol> with information needed for paint opertation.</param>
        /// <param name="p">The offset of UIRoller's respond to container.</param>
        protected internal override void OnPaintBackground(UIPaintEventArgs e, Point p)
        {
            if (!m_actualDrawObjects.HasFill)
                return;
            // The background fill skips the title band, leaving the title's own appearance to
            // paint it.
            if (this.m_bShowRollerTitle)
            {
                int titleHeight = TitleHeight;
                Rectangle bounds = this.Bounds;
                bounds.Y += titleHeight;
                bounds.Height -= titleHeight;
                m_actualDrawObjects.FillRectangle(e, bounds, p);
            }
            else
                base.OnPaintBackground(e, p);
        }

        /// <summary>
        /// Provides a handler for click event.
        /// </summary>
        /// <param name="e"><usercontrol>UIMouseEventArgs</usercontrol> arguments required for mouse event</param>
        protected internal override void OnClick(UIMouseEventArgs e)
        {
            if (this.Enabled && e.Button == System.Windows.Forms.MouseButtons.Left)
            {
                // ContentRectangle excludes the title, so clicks on the title never change the
                // selection.
                if (this.ContentRectangle.Contains(e.Location))
                {
                    int newIndex = PositionToIndex(e.ContentLocation, false);
                    if (newIndex != m_selectedIndex)
                    {
                        int dataCount = this.DataObjectCount;
                        // Out-of-range indices are accepted only in loop mode, where Select wraps
                        // them.
                        if ((newIndex >= 0 && newIndex < dataCount) || this.CanScrollInLoop())
                        {
                            // The action is set only for this call, so the raised event reports a
                            // mouse change. It is reset so later selections are not attributed to
                            // the mouse.
                            m_selectionAction = ChangeAction.Mouse;
                            this.Select(newIndex, false, 300);
                            m_selectionAction = ChangeAction.None;
                        }
                    }
                }
            }
            base.OnClick(e);
        }

        /// <summary>
        /// Provides a handler for the resize event of an element.
        /// </summary> 
        protected override void OnResize(Size newCtrlSize)
        {
            // The height is forced to the roller height plus borders and title, whatever height
            // was requested. For example, with a roller height of 200, a BorderOffset of 2 and a
            // title of 20, the height is 224. Only a containers panel is actually resized again,
            // and base.OnResize runs only when the heights already match.
            int minHeight = EstimatedRollerHeight;
            if (minHeight != newCtrlSize.Height)
            {
                this.m_layout.Height = minHeight;
                if (this.IsContainersPanel)
                {
                    newCtrlSize.Height = minHeight;
                    this.Resize(newCtrlSize);
                }
            }
            else
                base.OnResize(newCtrlSize);
        }

        /// <summary>
        /// Called when a font has been changed.
        /// </summary>
        /// <param name="font">New font.</param>
        protected internal override void OnFontChanged(UIElement fontOwner, Font font)
        {
            m_templates.ResetFont();
            if (this.DataObjectCount != 0)
            {
                this.ResetAutoCellSize(false);
                if (this.IsLayoutSuspended)
                    this.SetFlags(ElementInternalFlags.LayoutUpdated | ElementInternalFlags.RecalculateBounds);
                else
                {
                    this.RecalculateSize(false);
                    if (this.Parent != null && this.Parent is UIRollerPanel && fontOwner == this && HasFlags(ElementInternalFlags.RearrangePanel))
                        ((UIRollerPanel)this.Parent).Rearrange();
                }
            }
        }

        /// <summary>
        /// Provides a handler for changes of the background brush.
        /// </summary>
        /// <param name="sender">The source of the change.</param>
        /// <param name="e">Information about the changed brush property.</param>
        protected override void OnBackgroundChanged(object sender, UIBrushEventArgs e)
        {
            base.OnBackgroundChanged(sender, e);
            if ((e.Property & BrushProperty.BorderThickness) == BrushProperty.BorderThickness || (e.Property & BrushProperty.Image) == BrushProperty.Image)
            {
                // The roller height follows the background image height whenever the image or
                // border thickness changes.
                if (BackgroundImage != null)
                {
                    m_rollerHeight = BackgroundImage.Height;
                }
                this.SetAutoSizeInvalid();
                // While layout is suspended, recalculation is deferred through the
                // RecalculateBounds flag.
                if (this.IsLayoutSuspended)
                    this.SetFlags(ElementInternalFlags.RecalculateBounds);
                else
                    this.RecalculateSize(false);
                
            }
        }

        /// <summary>
        /// Provides a handler for the event that occurs after a value of a section has been changed.
        /// </summary>
        protected override void OnScrollPropertyChanged()
        {
            // Rows are rebuilt from the current cell area, then the scroll position is realigned
            // so the selected row stays centred.
            Size cellSize = FullCellArea;
            SetDocument(m_rows, m_columns, cellSize.Height, cellSize.Width);
            int selected = this.SelectedIndex;
            if (selected >= 0)
            {
                Point scrollOffset = this.ScrollPosition;
                if (this.Orientation == Orientation.Vertical)
                    scrollOffset.Y = cellSize.Height * selected;
                else
                    scrollOffset.X = cellSize.Width * selected;
                if (this.ScrollPosition != scrollOffset)
                    this.ScrollPosition = scrollOffset;
            }
            base.OnScrollPropertyChanged();
        }

        /// <summary>
        /// Limits the scroll position to the document unless loop scrolling is enabled.
        /// </summary>
        /// <param name="scrollPosition">The requested scroll position.</param>
        /// <returns>The validated scroll position.</returns>
        internal override Point ValidateScrollPosition(Point scrollPosition)
        {
            // In loop mode positions are left unbounded, so the list can spin past either end.
            if (!this.CanScrollInLoop())
            {
                if (this.Orientation == Orientation.Vertical)
                {
                    scrollPosition.X = 0;
                    int maxPosition;
                    // The upper clamp runs before the lower one. When the document is shorter than
                    // the grid, the maximum is negative and the position ends at 0.
                    if (scrollPosition.Y > (maxPosition = this.DocumentSize.Height - this.GridSize.Height))
                        scrollPosition.Y = maxPosition;
                    if (scrollPosition.Y < 0)
                        scrollPosition.Y = 0;
                }
                else
                {
                    scrollPosition.Y = 0;
                    int maxPosition;
                    if (scrollPosition.X > (maxPosition = this.DocumentSize.Width - this.GridSize.Width))
                        scrollPosition.X = maxPosition;
                    if (scrollPosition.X < 0)
                        scrollPosition.X = 0;
                }
            }
            return scrollPosition;
        }

        /// <summary>
        /// Gets a value whether the control supports dynamic cell size or not.
        /// </summary>
        /// <returns>Returns true if the control supports dynamic cell. Otherwise, returns faslse.</returns>
        internal override bool SupportDynamicRows()
        {
            return false;
        }

        /// <summary>
        /// Called when user wants to manually update the layout.
        /// </summary>
        protected internal override void OnLayoutUpdated()
        {
            // The layout is always vertical here, so each item is one row in a single column.
            Orientation orientation = Orientation.Vertical;
            int dataCount = this.DataObjectCount;
            int rollerPadding = (UIThemeManager.CurrentTheme.m_roller.VPadding);

            ((UIRectangle)this).ResetFlags(ElementInternalFlags.LayoutUpdated);
            Size size = this.Size;
            // Only the top padding is taken from the theme's roller VPadding. The left, right and
            // bottom values are kept.
            this.Padding = new Thickness(this.Padding.Left, rollerPadding, this.Padding.Right, this.Padding.Bottom);
            if (orientation == Orientation.Horizontal)
            {
                m_columns = dataCount;
                m_rows = 1;
            }
            else
            {
                m_rows = dataCount;
                m_columns = 1;
            }
            m_cellSize = GetOptimalCellSize();
            if (!AutoSize)
            {
                int borderOffset = 2 * BorderOffset;
                int w = Size.Width - (this.Padding.Horizontal + borderOffset);
                // Without auto size, cells stretch to the roller's inner width. Widths of 1 or
                // less are ignored.
                if (w > 1)
                    m_cellSize.Width = w;
            }
            else if (this.Parent != null && !this.Parent.HasFlags(ElementInternalFlags.IsRearranging))
            {
                // Inside a UIRollerPanel the panel is only flagged to rearrange, whereas inside
                // another UIPanel the roller resizes itself.
                if (this.Parent is UIRollerPanel)
                {
                    Size newSize = EstimatedDataFitSize();
                    if (size != newSize)
                    {
                        Parent.SetFlags(ElementInternalFlags.RearrangePanel);
                    }
                }
                else if (this.Parent is UIPanel)
                {
                    Size newSize = EstimatedDataFitSize();
                    Resize(newSize);
                }
            }
            // This is the vertical centre of the roller's viewing band, and the document origin
            // below is shifted so a row's middle lands on it. For example, with a roller height of
            // 200, a VPadding of 10 and DPIScaleY(1) = 1, the offset is (200 - 20 - 1) / 2 = 89.
            // With a cell height of 40 the origin Y becomes 89 - 20 = 69.
            int offset = (m_rollerHeight - 2 * rollerPadding - Constants.DPIScaleY(1)) / 2;
            Size cellSize = FullCellArea;
            SetDocument(m_rows, m_columns, cellSize.Height, cellSize.Width, new Point(0, offset - cellSize.Height / 2));
            if (dataCount > 0)
            {
                // A negative selection is treated as the first item so the roller always shows a
                // centred row when data exists.
                int selected = this.m_selectedIndex < 0 ? 0 : m_selectedIndex;
                Point selectedOffset = this.IndexToPosition(selected);
                if (this.ScrollPosition != selectedOffset)
                    this.SetScrollPosition(selectedOffset, 0);
            }
        }

        /// <summary>
        /// Centers the roller on the first item.
        /// </summary>
        public override void ResetScrollPosition()
        {
            if (this.DataObjectCount > 0)
            {
                // With items, the scroll resets to the top and the first item is selected.
                SetScrollPosition(Point.Empty, ScrollType.None);
                if (this.SelectedIndex != 0)
                    this.SelectedIndex = 0;
                this.HideAutoScrollers();
            }
            else
                base.ResetScrollPosition();
        }

        bool bOnTouchScrollLocked = false;

        /// <summary>
        /// Provides a hanlder for smart device's touch screen events. For proper working of the method please reference to: UIMouseEventArgs.TouchDevice
        /// </summary>
        /// <param name="e">Scroll arguments passed by <see cref="UIScrollEventArgs"/>.</param>
        protected internal override void OnTouchScroll(UIScrollEventArgs e)
        {
            // This is a re-entrancy guard. The base handler and Select can raise further scroll
            // events while this one is still being handled, and those nested calls are ignored.
            if (bOnTouchScrollLocked)
                return;
            bOnTouchScrollLocked = true;
            int prevSelected = m_selectedIndex;
            bool equalSelected = false;
            if (e.Type == ScrollType.End || e.Type == ScrollType.None)
            {
                // The row under the final scroll position becomes the selection. It is wrapped by
                // the item count, so loop scrolling past the end maps back into range. With no
                // items the selection becomes -1.
                m_selectedIndex = this.PositionToIndex(e.NewScrollPosition, true);
                int count = this.DataObjectCount;
                m_selectedIndex = count > 0 ? m_selectedIndex % count : -1;
                // This records whether the scroll ended without moving. In that case the selected
                // row is only repainted below.
                equalSelected = !this.Moved();
            }
            base.OnTouchScroll(e);
            if (e.Type == ScrollType.End || e.Type == ScrollType.None)
            {
                if (equalSelected)
                    Invalidate(SelectedIndex);
                if (prevSelected != m_selectedIndex)
                {
                    // The previous index is restored before calling Select. This lets
                    // ChangeSelection detect the change and report the correct old index in
                    // SelectedIndexChanged.
                    int i = m_selectedIndex;
                    m_selectedIndex = prevSelected;
                    this.Select(i, false, 0);
                }
            }
            bOnTouchScrollLocked = false;
        }

        protected override bool ShouldSerializeScrollBarsVisibility()
        {
            return this.ScrollBarsVisibility != ScrollBars.None;
        }


        /// <summary>
        /// Provides a handler for key down event.
        /// </summary>
        /// <param name="e"><usercontrol>System.Windows.Forms.KeyEventArgs</usercontrol> with event parameters.</param> 
        protected override void OnKeyDown(KeyEventArgs e)
        {
            base.OnKeyDown(e);
            if (!e.Handled)
            {
                // Up and Down are marked handled so they do not move focus away from the roller.
                if (e.KeyCode == Keys.Up || e.KeyCode == Keys.Down)
                    e.Handled = true;
                else if (e.KeyCode == Keys.Left || e.KeyCode == Keys.Right || e.KeyCode == Keys.Tab)
                {
                    // we are in container, so let it decide, where focus should go
                    if (this.Parent is UIRollerPanel)
                        ((UIRollerPanel)this.Parent).ProcessKeyDown(e);
                }
            }
        }

        /// <summary>
        /// The method is called after initializing element with style.
        /// </summary>
        /// <param name="style">Style to initialize.</param>
        /// <param name="styleName">Name of the style to initialize.</param>
        protected override void OnInitializeStyle(UIStyle style, string styleName)
        {
            base.OnInitializeStyle(style, styleName);
            if (BackgroundImage != null)
                m_rollerHeight = BackgroundImage.Height;
        }


        #region Serialization
        /// <summary>
        /// Returns a value whether the padding should be serialized or not.
        /// </summary>
        /// <returns>Returns false if the padding has default value. Otherwise, returns true.</returns>
        protected override bool ShouldSerializePadding()
        {
            if (this.Style != null)
            {
                UIRollerStyle rs = this.Style.Theme.m_roller;
                // Padding counts as default only when it equals the DPI-scaled theme paddings.
                // Without a style it is always serialized.
                return this.Padding != Renvaren.UIElements.Constants.DPIScaleThickness(rs.HPadding, rs.VPadding, rs.HPadding, rs.VPadding);
            }
            return true;
        }

        /// <summary>
        /// Returns a value whether the scroll bars mode should be serialized or not.
        /// </summary>
        /// <returns>Returns false if the scroll bars mode has default value. Otherwise, returns true.</returns>
        protected override bool ShouldSerializeScrollBarsMode()
        {
            ScrollBarsMode mode = this.ScrollBarsMode;
            // Both None and Autohide are treated as defaults for the roller.
            return mode != ScrollBarsMode.None && mode != ScrollBarsMode.Autohide;
        }

        /// <summary>
        /// Sets default appearance for specific style.
        /// </summary>
        internal override void SetDefaultAppearance(UIElementAppearance p, UIStyle style)
        {
            UIColorTheme cs = style.DefaultColors;
            UIRollerStyle rs = style.Theme.m_roller;
            System.Drawing.Image img = null;
            UIBrush brush = p.Brush;
            brush.BorderThickness = 0;
            this.m_textAlignment = Renvaren.Drawing.Alignment.MiddleCenter;
            // The roller height is taken from the theme background image when one is applied to
            // the brush.
            if ((img = UIThemeManager.CurrentTheme.RollerBkgnd.SetBrushImage(brush, true)) != null)
                this.m_rollerHeight = img.Height;
            Padding = new Thickness(rs.HPadding, rs.VPadding,rs.HPadding, rs.VPadding);
            UIText text = p.Text;
            text.Font = rs.Text;
            text.ForeColor = System.Drawing.Color.DimGray;

            if (style != null)
            {
                UIStyle elmStyle;
                if ((elmStyle = style.AddElementStyle("Title")) != null)
                {
                    p = elmStyle.UIBaseAppearance;
                    // The title style gets its own padding and centring, separate from the
                    // roller's padding.
                    elmStyle.m_padding = new Thickness(0, 0, 2, 2);
                    elmStyle.m_textAlignment = Renvaren.Drawing.Alignment.MiddleCenter;
                    p.Set(rs.TitleBackColor, Color.Transparent, rs.TitleColor, 0);
                    p.Text.Font = rs.Title;
                }
                // Selected rows are drawn centred in black, as opposed to the dim grey used for
                // other rows.
                if ((elmStyle = style.AddElementStyle("SelectedDataTemplate")) != null)
                {
                    p = elmStyle.UIBaseAppearance;
                    elmStyle.m_textAlignment = Renvaren.Drawing.Alignment.MiddleCenter;
                    p.Text.ForeColor = Color.Black;
                }
            }
        }
        #endregion
    }
}
