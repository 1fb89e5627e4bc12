/*
 * A scrolling wrap panel that builds one child panel per DataSource element by cloning
 * DataTemplate and puts a clone of SelectedDataTemplate at the selected index. Setting DataSource,
 * DataTemplate or SelectedDataTemplate clears the selection and calls Update, which only marks the
 * layout stale. The next OnPaint then computes the item size, rebuilds the children and rearranges
 * them. A click on a child selects it and raises ItemClicked, and a change of index raises
 * SelectedItemChanged. While AutoColors is true, colors come from ColorSet and are refreshed when
 * the current color set changes.
 */
using System;
using System.Collections.Generic;
using Renvaren.UIElements;
using System.Drawing;
using System.Collections;
using System.Windows.Forms;

namespace AdvUIControls
{
    public class WrapDataView : UIWrapPanel
    {
        /// <summary>
        /// Computed by CalculateSize and given to every clone unless CustomItemSize is set.
        /// </summary>
        private Size pItemSize;
        /// <summary>
        /// False means the layout is stale; OnPaint rebuilds the children when it sees false.
        /// </summary>
        private bool pSizeCalculated = false;
        /// <summary>
        /// Element count taken when DataSource is set; CalculateSize uses it to add rows when
        /// scrolling is off.
        /// </summary>
        private int pItemsCount;
        EventHandler pItemClicked;

        public WrapDataView()
        {
            init();
            initColors();
            // The event is static, so Dispose removes this handler; otherwise the static event
            // would keep this control reachable.
            AdvUIControls.Drawing.ColorSet.CurrentColorSetChanged += currentColorSetChanged;
        }

        protected override void Dispose(bool disposing)
        {
            AdvUIControls.Drawing.ColorSet.CurrentColorSetChanged -= currentColorSetChanged;
            base.Dispose(disposing);
        }

        /// <summary>
        /// Sets up vertical-only scrolling, with the scroll bar shown only when needed, and 3-pixel
        /// spacing between children.
        /// </summary>
        private void init()
        {
            this.Font = new Font("Roboto Medium", 14, FontStyle.Regular);
            BorderThickness = 1;
            IsFocusable = false;
            ChildrenSpacing = new Size(3, 3);
            ChildrenHorizontalAlignment = HAlignment.Left;
            ChildrenVerticalAlignment = VAlignment.Top;
            EnableScroll = true;
            BounceMode = BounceMode.Vertical;
            VerticalScrollBarSize = 22;
            AllowedScrollDirection = ScrollDirection.Vertical;
            ScrollBarsVisibility = ScrollBars.Vertical;
            ScrollBarsMode = ScrollBarsMode.VisibleWhenNeeded;
        }
        private bool pAutoColors = true;
        /// <summary>
        /// Uses ColorSet while AutoColors is true and DefaultColorSet otherwise. This changes only
        /// the panel and its scroller; existing child panels keep the colors they got when they
        /// were created.
        /// </summary>
        private void initColors()
        {
            if (pAutoColors)
            {
                ForeColor = AdvUIControls.Drawing.ColorSet.ThemeTextColor;
                BorderColor = AdvUIControls.Drawing.ColorSet.ThemeCardColor;
            }
            else
            {
                ForeColor = AdvUIControls.Drawing.DefaultColorSet.ThemeTextColor;
                BorderColor = AdvUIControls.Drawing.DefaultColorSet.ThemeCardColor;
            }
            BackColor = Color.Transparent;
            FocusedBackground.BorderColor = BorderColor;
            DisabledBackground.BorderColor = BorderColor;

            // The thumb is styled only when the scroller is a UIScrollIndicator; any other
            // scroller keeps its own look.
            if (VerticalScroller is UIScrollIndicator)
            {
                UIScrollIndicator scroller = (UIScrollIndicator)VerticalScroller;
                scroller.BackColor = Color.Transparent;
                scroller.MinimalThumbSize = 60;
                scroller.Thumb.GripStyle = ScrollBarThumbGripStyle.LineLeftAlign;
                scroller.Thumb.BorderThickness = 0;
                scroller.Thumb.PressedBackground.BorderThickness = 0;
                scroller.Thumb.GripColor = pAutoColors ? AdvUIControls.Drawing.ColorSet.ThemePrimaryColor : AdvUIControls.Drawing.DefaultColorSet.ThemePrimaryColor;
                scroller.Thumb.BackColor = pAutoColors ? AdvUIControls.Drawing.ColorSet.ThemeCardSelectedColor : AdvUIControls.Drawing.DefaultColorSet.ThemeCardSelectedColor;
                scroller.Thumb.PressedBackground.BackColor = pAutoColors ? AdvUIControls.Drawing.ColorSet.ThemeDisabledColor : AdvUIControls.Drawing.DefaultColorSet.ThemeDisabledColor;
            }
        }

        private void currentColorSetChanged(object sender, EventArgs e)
        {
            // With AutoColors off, theme changes are ignored entirely.
            if (!pAutoColors) return;

            // The event may be raised on another thread, so the call is repeated on the UI thread
            // through Invoke before any property is touched.
            if (this.InvokeRequired)
            {
                this.Invoke(new EventHandler(currentColorSetChanged), new object[] { sender, e });
                return;
            }

            initColors();
        }

        public bool AutoColors
        {
            get { return pAutoColors; }
            // Only stores the flag. It takes effect for items created afterwards and on the next
            // theme change, which is ignored while the flag is false.
            set
            {
                pAutoColors = value;
            }
        }

        /// <summary>
        /// While true, Update returns at once, so changes to data or templates are not rebuilt
        /// until Update is called again after this is cleared.
        /// </summary>
        public bool UpdateDisabled { get; set; }

        public Size ItemSize
        {
            get { return pItemSize; }
        }

        /// <summary>
        /// When set, this size overrides the computed pItemSize for every created item.
        /// </summary>
        private Size? pCustomItemSize = null;
        public Size? CustomItemSize
        {
            get { return pCustomItemSize; }
            set { pCustomItemSize = value; }
        }

        /// <summary>
        /// Hides the base Update. It does not rebuild here: it marks the layout stale and
        /// invalidates, so the rebuild runs in the next OnPaint.
        /// </summary>
        public new void Update()
        {
            if (UpdateDisabled) return;
            pSizeCalculated = false;
            base.Update();
            Invalidate();
        }

        protected override void OnPaint(UIPaintEventArgs e, Rectangle rect)
        {
            // The size is computed first because the template clones read pItemSize; Rearrange
            // then lays out the fresh children.
            if (!pSizeCalculated)
            {
                InsertItems(CalculateSize());
                Rearrange();
                pSizeCalculated = true;
            }

            base.OnPaint(e, rect);
        }

        /// <summary>
        /// Example: Height 300, Width 400, template 200x100, vertical bar 22, padding 0, spacing 3.
        /// That gives 3 rows and 2 columns, so the item height is 300/3-6-0=94 and the item width
        /// is 400/2-6-22=172. It returns true only when a single cell fills the view.
        /// </summary>
        private bool CalculateSize()
        {
            // Without a template, pItemSize keeps its previous value.
            if (pDataTemplate == null) return false;
            int itemHeight = pDataTemplate.Height;
            int itemWidth = pDataTemplate.Width;
            int rowCount = itemHeight == 0 ? 1 : Height / itemHeight;
            if (rowCount < 1)
                rowCount = 1;
            int colCount = itemWidth == 0 ? 1 : Width / itemWidth;
            if (colCount < 1)
                colCount = 1;
            int verScroll = (this.ScrollBarsVisibility == ScrollBars.Both || this.ScrollBarsVisibility == ScrollBars.Vertical) ? this.VerticalScrollBarSize : 0;
            int horScroll = (this.ScrollBarsVisibility == ScrollBars.Both || this.ScrollBarsVisibility == ScrollBars.Horizontal) ? this.HorizontalScrollBarSize : 0;

            // When scrolling is off or the bars are hidden, rows are added until every element
            // fits, which makes the items shorter; for example, 7 elements in a 3x2 grid give 4
            // rows.
            while ((!EnableScroll || ScrollBarsVisibility == ScrollBars.None) && pItemsCount > rowCount * colCount)
                rowCount++;

            // A single row or column takes the full inner size with no spacing subtracted.
            if (rowCount == 1)
                pItemSize.Height = Height - Padding.Top - Padding.Bottom - horScroll;
            else
                pItemSize.Height = (Height - Padding.Top - Padding.Bottom) / rowCount - ChildrenSpacing.Height * 2 - horScroll;

            if (colCount == 1)
                pItemSize.Width = Width - Padding.Left - Padding.Right - verScroll;
            else
                pItemSize.Width = (Width - Padding.Left - Padding.Right) / colCount - ChildrenSpacing.Width * 2 - verScroll;

            return (rowCount == 1 && colCount == 1);
        }

        private void InsertItems(bool singleTemplate)
        {
            // Children are cleared even when nothing can be inserted, so a null source or template
            // leaves the panel empty.
            Children.Clear();
            if (pDataSource == null || pDataTemplate == null) return;
            try
            {
                foreach (object o in pDataSource)
                {
                    UIPanel item = CreateNewDataTemplate(o);
                    Children.Add(item);
                }

                // After a plain Update the stored index is applied again to the new children; the
                // DataSource and template setters clear it beforehand, so nothing is selected
                // then.
                SelectIndex(pSelectedIndex);
            }
            catch (Exception ex)
            {
                // An exception stops insertion; children added before it stay, and the error goes
                // to LogFile.ShowError.
                Log.LogFile.ShowError(ex);
            }
        }

        public event EventHandler ItemClicked
        {
            add { pItemClicked += value; }
            remove { pItemClicked -= value; }
        }

        private void onItemClicked()
        {
            if (pItemClicked != null) pItemClicked(this, null);
        }



        private int? pSelectedIndex = null;
        public int? SelectedIndex
        {
            get { return pSelectedIndex; }
            set { SelectIndex(value); }
        }

        /// <summary>
        /// A release that comes while the panel is scrolling does not select an item.
        /// </summary>
        void item_MouseUp(object sender, UIMouseEventArgs e)
        {
            if (IsScrolling) return;

            if (sender is UIPanel)
            {
                SelectItem((UIPanel)sender);
                onItemClicked();
            }
        }

        /// <summary>
        /// Finds the index by Equals over Children; a null panel or one that is not found clears
        /// the selection.
        /// </summary>
        private void SelectItem(UIPanel selectedPanel)
        {
            int? newIndex = null;
            if (selectedPanel != null)
            {
                for (int i = 0; i < Children.Count; i++)
                {
                    if (Children[i].Equals(selectedPanel))
                    {
                        newIndex = i;
                        break;
                    }
                }
            }

            SelectIndex(newIndex);
        }

        /// <summary>
        /// Works in two swaps. The previously selected child is replaced by a fresh normal clone
        /// built from its DataContext, then the new index gets a selected-template clone that is
        /// scrolled into view. Example: with 0 selected, selecting 2 turns child 0 back to normal,
        /// makes child 2 the selected clone and raises the event. Reapplying the same index swaps
        /// both ways without raising it.
        /// </summary>
        private void SelectIndex(int? NewSelectedIndex)
        {
            if (pSelectedIndex.HasValue && pDataTemplate != null &&
                pSelectedIndex >= 0 && Children.Count > pSelectedIndex.Value)
            {
                UIPanel newTMPanel = CreateNewDataTemplate(((UIPanel)Children[pSelectedIndex.Value]).DataContext);
                // The handler is detached from the panel being removed; the replacement clone
                // attaches its own.
                Children[pSelectedIndex.Value].MouseUp -= new UIMouseEventHandler(item_MouseUp);
                Children.RemoveAt(pSelectedIndex.Value);
                Children.Insert(pSelectedIndex.Value, newTMPanel);
            }

            // A null, negative or out-of-range index, or a missing selected template, skips the
            // swap, but the index is still stored below.
            if (NewSelectedIndex.HasValue && pSelectedDataTemplate != null &&
                NewSelectedIndex >= 0 && Children.Count > NewSelectedIndex.Value)
            {
                UIPanel newSelPanel = CreateNewSelectedTemplate(((UIPanel)Children[NewSelectedIndex.Value]).DataContext);
                Children[NewSelectedIndex.Value].MouseUp -= new UIMouseEventHandler(item_MouseUp);
                Children.RemoveAt(NewSelectedIndex.Value);
                Children.Insert(NewSelectedIndex.Value, newSelPanel);
                this.EnsureVisible(newSelPanel);
            }
            // The field is updated before the event so that handlers read the new index.
            if (pSelectedIndex != NewSelectedIndex)
            {
                pSelectedIndex = NewSelectedIndex;
                onSelectedItemChanged();
            }

            pSelectedIndex = NewSelectedIndex;
        }

        private EventHandler pSelectedItemChanged;
        public event EventHandler SelectedItemChanged
        {
            add { pSelectedItemChanged += value; }
            remove { pSelectedItemChanged -= value; }
        }

        private void onSelectedItemChanged()
        {
            if (pSelectedItemChanged != null) pSelectedItemChanged(this, null);
        }

        public object SelectedItem
        {
            get
            {
                if (!pSelectedIndex.HasValue) return null;
                // Any index outside Children returns null.
                if (pSelectedIndex.Value < 0 || pSelectedIndex.Value >= Children.Count) return null;
                if (Children[pSelectedIndex.Value] == null) return null;
                if (!(Children[pSelectedIndex.Value] is UIControl)) return null;
                return ((UIPanel)Children[pSelectedIndex.Value]).DataContext;
            }
            set
            {
                if (value == null)
                {
                    SelectIndex(null);
                    return;
                }

                // For an IList, the list position is taken as the child index, because children
                // are created in enumeration order.
                IList list = pDataSource as IList;
                if (list != null)
                {
                    for (int i = 0; i < list.Count; i++)
                        if (list[i].Equals(value))
                        {
                            SelectIndex(i);
                            return;
                        }
                }

                // Otherwise children are scanned by DataContext; if nothing matches, the selection
                // is left unchanged.
                foreach (UIPanel c in Children)
                    if (c.DataContext.Equals(value))
                    {
                        SelectItem(c);
                        return;
                    }
            }
        }

        private ICollection pDataSource;
        public ICollection DataSource
        {
            get { return pDataSource; }
            set { setDataSource(value); }
        }

        /// <summary>
        /// Marshals to the UI thread, then stores the source, clears the selection and schedules a
        /// rebuild.
        /// </summary>
        private void setDataSource(ICollection item)
        {
            if (this.InvokeRequired)
            {
                this.Invoke(new setDataSourceDelegate(setDataSource), new object[] { item });
                return;
            }

            pDataSource = item;
            // A null source counts as zero elements.
            pItemsCount = item != null ? item.Count : 0;
            pSelectedIndex = null;
            Update();
        }

        private UIPanel pDataTemplate;
        public UIPanel DataTemplate
        {
            get { return pDataTemplate; }
            set
            {
                pDataTemplate = value;
                pSelectedIndex = null;
                Update();
            }
        }


        /// <summary>
        /// Clones the template by its properties and wires MouseUp to this view's selection
        /// handler. Returns null when no template is set.
        /// </summary>
        public UIPanel CreateNewDataTemplate(object dataContext)
        {
            if (pDataTemplate == null) return null;
            UIPanel item = pDataTemplate.CloneByProperties<UIPanel>();
            item.DataContext = dataContext;
            item.MouseUp += item_MouseUp;
            item.Size = pCustomItemSize.HasValue ? pCustomItemSize.Value : pItemSize;
            if (AutoColors)
            {
                item.BackColor = AdvUIControls.Drawing.ColorSet.ThemeCardColor;
                item.ForeColor = AdvUIControls.Drawing.ColorSet.ThemeTextColor;
                item.BorderColor = AdvUIControls.Drawing.ColorSet.ThemeBorderColor;
            }
            
            return item;
        }

        private UIPanel pSelectedDataTemplate;
        public UIPanel SelectedDataTemplate
        {
            get { return pSelectedDataTemplate; }
            set
            {
                pSelectedDataTemplate = value;
                pSelectedIndex = null;
                Update();
            }
        }

        /// <summary>
        /// Same as CreateNewDataTemplate but uses the selected template and, under AutoColors, the
        /// selected card and primary colors.
        /// </summary>
        public UIPanel CreateNewSelectedTemplate(object dataContext)
        {
            if (pSelectedDataTemplate == null) return null;
            UIPanel item = pSelectedDataTemplate.CloneByProperties<UIPanel>();
            item.DataContext = dataContext;
            item.MouseUp += item_MouseUp;
            item.Size = pCustomItemSize.HasValue ? pCustomItemSize.Value : pItemSize;
            if (AutoColors)
            {
                 item.BackColor = AdvUIControls.Drawing.ColorSet.ThemeCardSelectedColor;
                 item.ForeColor =  AdvUIControls.Drawing.ColorSet.ThemePrimaryColor;
                 item.BorderColor = AdvUIControls.Drawing.ColorSet.ThemePrimaryColor;
            }            
            return item;
        }
        
        #region ShouldSerialize
        /// <summary>
        /// Following the designer ShouldSerialize convention, runtime state (the selected item, the
        /// data source and the index) is never written to designer code; templates and
        /// CustomItemSize are written only when set.
        /// </summary>
        protected bool ShouldSerializeSelectedItem()
        {
            return false;
        }
        protected bool ShouldSerializeSelectedDataTemplate()
        {
            return pSelectedDataTemplate != null;
        }
        protected bool ShouldSerializeDataTemplate()
        {
            return pDataTemplate != null;
        }
        protected bool ShouldSerializeCustomItemSize()
        {
            return pCustomItemSize.HasValue;
        }
        protected bool ShouldSerializeDataSource()
        {
            return false;
        }
        protected bool ShouldSerializeSelectedIndex()
        {
            return false;
        }
        #endregion

        /// <summary>
        /// Lets setDataSource pass itself to Invoke when it is called off the UI thread.
        /// </summary>
        private delegate void setDataSourceDelegate(ICollection item);
    }
}
