using System;
using System.Collections;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DBLib.DataManager;
using DesignPatterns;

namespace AdvUIDataManager.List
{
    /// <summary>
    /// Use with Query Page use for calculate page.
    /// </summary>
    public class ScrollDataManager
    {
        /// <summary>
        /// Default page size comes from the screen height: 12 items from 600 pixels up, otherwise
        /// 6. It is read once, when the instance is created.
        /// </summary>
        int pPageItemsNumber = Screen.PrimaryScreen.Bounds.Height >= 600 ? 12 : 6;

        /// <summary>
        /// PageItemsNumber is item on page
        /// </summary>
        public int PageItemsNumber
        {
            get { return pPageItemsNumber; }
            set
            {
                // Zero and negative values are ignored and the previous value is kept. The
                // divisions and remainders below therefore always have a positive divisor.
                if (value > 0) pPageItemsNumber = value;
            }
        }

        /// <summary>
        /// initialize with page items number
        /// </summary>
        /// <param name="pageItemsNumber">PageItemsNumber is item on page</param>
        public ScrollDataManager(int pageItemsNumber)
        {
            // Goes through the setter, so a non-positive argument leaves the screen-based default
            // in place.
            PageItemsNumber = pageItemsNumber;
        }
        
        /// <summary>
        /// get and set current page
        /// </summary>
        public int CurrentPage { get; set; }
        
        /// <summary>
        /// get numbers of pages
        /// </summary>
        /// <param name="itemNumber">numbers items from query</param>
        /// <returns></returns>
        public int GetPagesNumber(int itemNumber)
        {
            // Ceiling division. With 25 items and 12 per page, 25 / 12 = 2, and the remainder 1
            // adds a third page, giving 3. With 24 items the result is 2, and with 0 items it is
            // 0.
            int pagesNumber = itemNumber / PageItemsNumber;
            if (itemNumber % PageItemsNumber > 0) pagesNumber++;
            return pagesNumber; 
        }

        /// <summary>
        /// get numbers of pages in format [currentPage/pagesNumber]
        /// 
        /// </summary>
        /// <param name="itemNumber">numbers items from query</param>
        /// <returns></returns>
        public string GetPagesNumberStringFormat(int itemNumber)
        {
            int pagesNumber = GetPagesNumber(itemNumber);
            // CurrentPage is zero-based and displayed one-based. With CurrentPage 1, 25 items and
            // 12 per page this gives "[2/3]". With no items it gives "[0/0]", provided CurrentPage
            // is 0.
            return String.Format("[{0}/{1}]", pagesNumber == 0 ? CurrentPage : CurrentPage + 1, pagesNumber);
        }
        
        /// <summary>
        /// go to Nexst Page
        /// </summary>
        /// <returns></returns>
        public int? NextPage(int itemNumber)
        {
            // Returns the new page index, or null when there is no further page. CurrentPage
            // changes only when a value is returned.
            if (itemNumber == 0 || PageItemsNumber == 0) return null;
            int pageNumbers = itemNumber / PageItemsNumber;
            // With 25 items and 12 per page, full pages = 2. From page 0 this moves to 1. From
            // page 1, the remainder 1 allows moving to 2, the partial page. From page 2 the result
            // is null.
            if (CurrentPage + 1 < pageNumbers) return CurrentPage += 1;
            else if (CurrentPage + 1 == pageNumbers && itemNumber % PageItemsNumber != 0) return CurrentPage += 1;
            // With 24 items there is no remainder, so from page 1 this returns null.
            return null;
        }
        
        /// <summary>
        ///  go to last Page
        /// </summary>
        /// <returns></returns>
        public int? LastPage(int itemNumber)
        {
            if (itemNumber == 0 || PageItemsNumber == 0) return null;
            // The last index is items / size, minus one when the division is exact. For 25 items
            // it is 2; for 24 items it is 1.
            int last = itemNumber % PageItemsNumber;
            int cur = itemNumber / PageItemsNumber;
            if (last == 0) cur--;
            // Returns null when already on the last page, so the caller skips a reload.
            if (cur != CurrentPage)
            {
                CurrentPage = cur;
                return CurrentPage;
            }
            return null;
        }
        
        /// <summary>
        /// go to first page
        /// </summary>
        /// <returns></returns>
        public int? FirstPage()
        {
            // Returns null when already on page 0. A fresh instance starts there, so first-page
            // loads return null until the page has moved.
            if (CurrentPage != 0)
            {
                CurrentPage = 0;
                return CurrentPage;
            }
            return null;
        }
        
        /// <summary>
        /// go to Prev Page
        /// </summary>
        /// <returns></returns>
        public int? PrevPage()
        {
            // Never goes below 0. On page 0 the result is null and nothing changes.
            if (CurrentPage > 0)
            {
                CurrentPage -= 1;
                return CurrentPage;
            }
            return null;
        }
    }

    /// <summary>
    /// ScrollEditableObject
    /// </summary>
    public class ScrollEditableObject<T> : ScrollDataManager where T : EditableObject
    {
        private readonly IDataManager<T> pDataManager;

        /// <summary>
        /// Sort by 
        /// </summary>
        public string SortBy { get; set; }

        /// <summary>
        /// Where clause
        /// </summary>
        public string Where { get; set; }

        /// <summary>
        /// Sorting type
        /// </summary>
        public bool Ascending { get; set; }

        /// <summary>
        /// ScrollEditableObject
        /// </summary>
        /// <param name="pageItemsNumber">Number of items on the page</param>
        /// <param name="dataManager">Data manager</param>
        /// <param name="sortBy">Sort by</param>
        /// <param name="ascending">Sorting type</param>
        /// <param name="where">Where clause</param>
        public ScrollEditableObject(int pageItemsNumber, IDataManager<T> dataManager, string sortBy, bool ascending, string where)
            : base(pageItemsNumber)
        {
            pDataManager = dataManager;
            SortBy = sortBy;
            Ascending = ascending;
            Where = where;
        }

        /// <summary>
        /// Load next page data collection, this method use data manager from method Select(offset, limit, orderBy, asc, where, command)
        /// </summary>
        /// <param name="command">Database command</param>
        public ICollection LoadNextPage(IDbCommand command)
        {
            // The page must move before Select runs, because the offset reads the updated
            // CurrentPage. For page 2 at 12 per page that is offset 24 with limit 12. LastSize is
            // taken as the total item count. When the move returns null, no query runs and null is
            // returned.
            return NextPage(pDataManager.LastSize).HasValue ? pDataManager.Select(CurrentPage * PageItemsNumber, PageItemsNumber, SortBy, Ascending, Where, command) : null;
        }

        /// <summary>
        /// Load last page data collection, this method use data manager from method Select(offset, limit, orderBy, asc, where, command)
        /// </summary>
        /// <param name="command">Database command</param>
        public ICollection LoadLastPage(IDbCommand command)
        {
            return !LastPage(pDataManager.LastSize).HasValue ? null : pDataManager.Select(CurrentPage * PageItemsNumber, PageItemsNumber, SortBy, Ascending, Where, command);
        }
        
        /// <summary>
        /// load first page data collection, this method use data manager from method Select(offset, limit, orderBy, asc, where, command)
        /// </summary>
        /// <param name="command">Database command</param>
        public ICollection LoadFirstPage(IDbCommand command)
        {
            return !FirstPage().HasValue ? null : pDataManager.Select(CurrentPage * PageItemsNumber, PageItemsNumber, SortBy, Ascending, Where, command);
        }

        /// <summary>
        /// Load previous page data collection, this method use data manager from method Select(offset, limit, orderBy, asc, where, command)
        /// </summary>
        /// <param name="command">Database command</param>
        public ICollection LoadPrevPage(IDbCommand command)
        {
            return !PrevPage().HasValue ? null : pDataManager.Select(CurrentPage * PageItemsNumber, PageItemsNumber, SortBy, Ascending, Where, command);
        }
    }

    /// <summary>
    /// ScrollString
    /// </summary>
    class ScrollString : ScrollDataManager
    {
        /// <summary>
        /// DataSource
        /// </summary>
        public string[] DataSource { get; set; }

        /// <summary>
        /// ScrollString
        /// </summary>
        /// <param name="pageItemsNumber">Number of items on the page</param>
        public ScrollString(int pageItemsNumber)
            : base(pageItemsNumber)
        {
        }

        /// <summary>
        /// Load next page data collection from DataSource
        /// </summary>
        /// <returns></returns>
        public ICollection LoadNextPage()
        {
            // DataSource must be set before Next or Last, because its Length is read. ToArray
            // copies the page. The final partial page is shorter: 25 items at 12 per page gives 1
            // item on page 2.
            return NextPage(DataSource.Length).HasValue ? DataSource.Skip(CurrentPage * PageItemsNumber).Take(PageItemsNumber).ToArray() : null;
        }

        /// <summary>
        /// Load last page data collection from DataSource
        /// </summary>
        public ICollection LoadLastPage()
        {
            return !LastPage(DataSource.Length).HasValue ? null : DataSource.Skip(CurrentPage * PageItemsNumber).Take(PageItemsNumber).ToArray();
        }
        
        /// <summary>
        /// load first page data collection from DataSource
        /// </summary>
        public ICollection LoadFirstPage()
        {
            return !FirstPage().HasValue ? null : DataSource.Skip(CurrentPage * PageItemsNumber).Take(PageItemsNumber).ToArray();
        }

        /// <summary>
        /// Load previous page data collection from DataSource
        /// </summary>
        public ICollection LoadPrevPage()
        {
            return !PrevPage().HasValue ? null : DataSource.Skip(CurrentPage * PageItemsNumber).Take(PageItemsNumber).ToArray();
        }
    }

    /// <summary>
    /// StringForm
    /// </summary>
    class StringForm : Form
    {
        private string[] pStringData;
        private string pSelectedItem;

        /// <summary>
        /// StringData
        /// </summary>
        public string[] StringData
        {
            get { return pStringData; }
            set { pStringData = value; }
        }

        /// <summary>
        /// SelectedItem
        /// </summary>
        public string SelectedItem
        {
            get { return pSelectedItem; }
            set { pSelectedItem = value; }
        }

        /// <summary>
        /// UIItemSize
        /// </summary>
        public Size? UIItemSize
        {
            get { return WrapDataView.CustomItemSize; }
            set { WrapDataView.CustomItemSize = value; }
        }

        /// <summary>
        /// Form_Load
        /// </summary>
        protected override void form_Load(object sender, EventArgs e)
        {
            try
            {
                // The scroller is rebuilt on every load and shares the pStringData array
                // reference.
                ScrollDataManager = new ScrollString(PageItemsNumber);
                ((ScrollString)ScrollDataManager).DataSource = pStringData;
                TableCmd.ButtonNextCmdEnabled = false; //default value

                if (PageItemsNumber > 0 && pStringData != null)
                {
                    // The first page is bound directly instead of through LoadFirstPage, because
                    // the scroller starts on page 0 and LoadFirstPage would return null there.
                    WrapDataView.DataSource = pStringData.Take(PageItemsNumber).ToList();
                    CaptionPage = ScrollDataManager.GetPagesNumberStringFormat(pStringData.Length);
                }
                else
                {
                    // With no page size or no data, the whole array is bound without paging and no
                    // page caption is set.
                    WrapDataView.DataSource = pStringData;
                }

                WrapDataView.SelectedItem = pSelectedItem;
                // Subscribed after the initial selection is applied, so any change raised by that
                // assignment does not reach pSelectedItem.
                WrapDataView.SelectedItemChanged += selectedItemChanged;

            }
            catch (Exception ex)
            {
                Log.LogFile.ShowError(ex);
            }
        }

        /// <summary>
        /// UiButtonPrevTemplate_Click
        /// </summary>
        protected override void uiButtonPrevTemplate_Click(object sender, Renvaren.UIElements.UIMouseEventArgs e)
        {
        }

        /// <summary>
        /// UiButtonNextTemplate_Click
        /// </summary>
        protected override void uiButtonNextTemplate_Click(object sender, Renvaren.UIElements.UIMouseEventArgs e)
        {
        }

        /// <summary>
        /// UiSegmentedButton_ItemCheckChanged
        /// </summary>
        protected override void uiSegmentedButton_ItemCheckChanged(object sender, Renvaren.UIElements.UIBaseButtonBar.UIBarItemEventArgs e)
        {
        }

        /// <summary>
        /// Form_Closed
        /// </summary>
        protected override void form_Closed(object sender, EventArgs e)
        {
        }

        private void selectedItemChanged(object sender, EventArgs e)
        {
            pSelectedItem = (string)WrapDataView.SelectedItem;
        }

        /// <summary>
        /// Dispose
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // Unsubscribed first so the view no longer refers to this form's handler when base
            // disposal runs.
            WrapDataView.SelectedItemChanged -= selectedItemChanged;
            base.Dispose(disposing);
        }

        /// <summary>
        /// TableCmd_Click
        /// </summary>
        protected override void tableCmd_Click(AccessLvl.TableCmd.Button buttonClick)
        {
            try
            {
                switch (buttonClick)
                {
                    case AccessLvl.TableCmd.Button.NEXT:
                        // Each navigation case rebinds only when the scroller actually moved. A
                        // null result leaves the view and the caption unchanged.
                        ICollection new_data = ((ScrollString)ScrollDataManager).LoadNextPage();
                        if (new_data != null)
                        {
                            WrapDataView.DataSource = new_data;
                            // The page count uses StringData, the same array that was handed to
                            // the scroller at load.
                            CaptionPage = ScrollDataManager.GetPagesNumberStringFormat(StringData.Length);
                        }
                        break;
                    case AccessLvl.TableCmd.Button.PREV:
                        new_data = ((ScrollString)ScrollDataManager).LoadPrevPage();
                        if (new_data != null)
                        {
                            WrapDataView.DataSource = new_data;
                            CaptionPage = ScrollDataManager.GetPagesNumberStringFormat(StringData.Length);
                        }
                        break;
                    case AccessLvl.TableCmd.Button.LAST:
                        new_data = ((ScrollString)ScrollDataManager).LoadLastPage();
                        if (new_data != null)
                        {
                            WrapDataView.DataSource = new_data;
                            CaptionPage = ScrollDataManager.GetPagesNumberStringFormat(StringData.Length);
                        }
                        break;
                    case AccessLvl.TableCmd.Button.FIRST:
                        new_data = ((ScrollString)ScrollDataManager).LoadFirstPage();
                        if (new_data != null)
                        {
                            WrapDataView.DataSource = new_data;
                            CaptionPage = ScrollDataManager.GetPagesNumberStringFormat(StringData.Length);
                        }
                        break;
                    case AccessLvl.TableCmd.Button.EXIT:
                        Close();
                        break;
                }
            }
            catch (Exception ex)
            {
                // Errors are logged and not rethrown, so the form stays open.
                Log.LogFile.ShowError(ex);
            }
        }
    }

    /// <summary>
    /// StringListManager
    /// </summary>
    class StringListManager : ListManager
    {
        /// <summary>
        /// create form
        /// </summary>
        public StringListManager()
        {
            // Closing on selection and the plain string templates are set here. Callers only
            // supply StringData and optionally SelectedItem.
            Form = new StringForm {CloseFormOnSelectedItem = true, DataTemplate = new StringTemplate(), SelectedDataTemplate = new SelectedStringTemplate()};                       
        }

        /// <summary>
        /// StringData
        /// </summary>
        public string[] StringData
        {
            get { return ((StringForm)Form).StringData; }
            set { ((StringForm)Form).StringData = value; }
        }

        /// <summary>
        /// SelectedItem
        /// </summary>
        public string SelectedItem
        {
            get { return ((StringForm)Form).SelectedItem; }
            set { ((StringForm)Form).SelectedItem = value; }
        }

        /// <summary>
        /// UIItemSize
        /// </summary>
        public Size? UIItemSize
        {
            get { return ((StringForm)Form).UIItemSize; }
            set { ((StringForm)Form).UIItemSize = value; }
        }
    }
}
