/*
 * Shows a paged list of EditableObject items and wires an editor, a sort dialog and a search
 * dialog to one data manager, driving all of them from the table command buttons. Loading goes
 * through loadDataSource, which merges FilterDataSource with the search filter into pFilter,
 * creates the ScrollEditableObject pager on first use and selects one page into WrapDataView.
 * Clicking an item switches to a details mode, where the pager holds one item per page and the
 * item can be shown with several templates; a second click, or Exit, restores the list page. Each
 * operation reuses the command given to the constructor or creates its own and closes it
 * afterwards, and deletes run in a transaction that is committed or rolled back here. DataManager
 * should be set before items are added or data is loaded.
 */
using AdvUIControls;
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using AccessLvl;
using System.Windows.Forms;
using System.Drawing;
using AdvUIButton = AdvUIControls.AdvUIButton;
using Messagebox = AdvUIControls.Messagebox;

namespace AdvUIDataManager.List
{
    /// <summary>
    /// Class representing a form with a list of EditableObject.
    /// </summary>
    /// <typeparam name="T">Type of the form properties</typeparam>
    public class EditableObjectForm<T> : AdvUIDataManager.List.Form where T : DesignPatterns.EditableObject
    {
        #region Fields
        /// <summary>
        /// Object handling the edits.
        /// </summary>
        public AdvUIDataManager.Editor.EditorManager<T> pEditorManager;
        /// <summary>
        /// Only its EndDataLoading event is touched in this class, to detach endDataLoadingManager
        /// in Dispose and in the end-of-loading handlers.
        /// </summary>
        DataLoadingManager<T> pDataLoadingManager = new DataLoadingManager<T>();

        /// <summary>
        /// Sort dialog. It receives DataManager, fonts, Ascending and SortBy from this form and
        /// hands the chosen sort back in the Sort button branch.
        /// </summary>
        private AdvUIDataManager.Sort.SortManager<T> pSortManager;
        /// <summary>
        /// Object handling the searches.
        /// </summary>
        private AdvUIDataManager.Search.SearchManager<T> pSearchManager;

        /// <summary>
        /// Command passed to the constructor, or null. When set, every operation reuses it instead
        /// of creating and closing a command of its own.
        /// </summary>
        private IDbCommand pCommand;
        /// <summary>
        /// True when the form was built without a command. Commands that LoadDataSource creates are
        /// then disposed after use.
        /// </summary>
        private bool pDisposeCommand;

        /// <summary>
        /// Event fired when edits has been saved.
        /// </summary>
        public event EventHandler ItemsSaved;
        /// <summary>
        /// Relays the editor manager's ItemsSaved to this form's ItemsSaved. It needs
        /// pEditorManager, so it can only run after init.
        /// </summary>
        private void initEvent()
        {
            pEditorManager.ItemsSaved += new EventHandler(itemSaved);
        }
        /// <summary>
        /// Re-raises the save with this form as sender and passes the editor's event args on
        /// unchanged.
        /// </summary>
        private void itemSaved(object sender, EventArgs e)
        {
            // The null check skips the call when nobody has subscribed.
            if (ItemsSaved != null)
                ItemsSaved(this, e);
        }

        /// <summary>
        /// Event fired when items has been deleted.
        /// </summary>
        public event EventHandler ItemsDeleted;
        /// <summary>
        /// Called from the Delete branch after a delete has succeeded. The sender is replaced by
        /// this form.
        /// </summary>
        private void itemsDeleted(object sender, EventArgs e)
        {
            if (ItemsDeleted != null)
                ItemsDeleted(this, e);
        }
        #endregion
        /// <summary>
        /// Constructor.
        /// </summary>
        public EditableObjectForm()
        {
            // The parameterless constructor also calls initEvent, so ItemsSaved is forwarded
            // from the editor manager. Both constructors raise ItemsSaved.
            init(null);
            // init must come first because it creates pEditorManager, which initEvent subscribes
            // to; in the other order initEvent would dereference null.
            initEvent();
        }
        /// <summary>
        /// Constructor.
        /// </summary>
        /// <param name="command">Command to use.</param>
        public EditableObjectForm(IDbCommand command)
        {
            // The given command is kept and reused by every operation; init records that it is not
            // owned by this form.
            init(command);
            initEvent();
        }
        /// <summary>
        /// Builds the editor, sort and search managers with default fonts and five editor rows,
        /// hooks editor closing, hides the two side grid columns and turns on delete confirmation.
        /// </summary>
        private void init(IDbCommand command)
        {
            // A null command means commands will be created per operation and belong to this form.
            pDisposeCommand = command == null;
            this.pCommand = command;

            pEditorManager = new AdvUIDataManager.Editor.EditorManager<T>();
            // Default row count for the edit window; EditorRowsNumber can change it later.
            pEditorManager.RowsNumber = 5;
            pEditorManager.ItemFont = new Font("Roboto Medium", 14F, FontStyle.Regular);
            pEditorManager.ItemHeaderFont = new Font("Roboto Medium", 14F, FontStyle.Regular);
            pEditorManager.HelpFont = new Font("Roboto Medium", 13F, FontStyle.Regular);

            // Editor closing is relayed to the handlers kept in pEditorClosingEventHandlerList;
            // Dispose removes this subscription.
            pEditorManager.EditorClosing += new EventHandler(pEditorManager_EditorClosing);

            pSortManager = new AdvUIDataManager.Sort.SortManager<T>();
            pSortManager.ItemFont = new Font("Roboto Medium", 14F, FontStyle.Regular);
            pSortManager.ItemHeaderFont = new Font("Roboto Medium", 14F, FontStyle.Regular);

            pSearchManager = new AdvUIDataManager.Search.SearchManager<T>();
            pSearchManager.ItemFont = new Font("Roboto Medium", 14F, FontStyle.Regular);
            pSearchManager.ItemHeaderFont = new Font("Roboto Medium", 14F, FontStyle.Regular);

            // Columns 0 and 2 hold the template navigation controls in details mode and stay
            // hidden on the plain list.
            uiGridPanelData.ShowColumn(0, false);
			uiGridPanelData.ShowColumn(2, false);
			
            // Delete asks for confirmation by default; set ShowDeleteBox to false to delete
            // without asking.
            ShowDeleteBox = true;
        }

        /// <summary>
        /// Used to know the event are subscribed, overrides the event EditorClosing.
        /// </summary>
        public new event EventHandler EditorClosing
        {
            // Handlers are kept in a private list without duplicates, so adding the same delegate
            // twice still runs it only once per closing.
            add
            {
                if (pEditorClosingEventHandlerList == null)
                    pEditorClosingEventHandlerList = new List<EventHandler>();

                if (!pEditorClosingEventHandlerList.Contains(value))
                    pEditorClosingEventHandlerList.Add(value);
            }
            // Removing a handler that was never added, or removing before any add, does nothing.
            remove
            {
                if (pEditorClosingEventHandlerList == null)
                    return;

                if (pEditorClosingEventHandlerList.Contains(value))
                    pEditorClosingEventHandlerList.Remove(value);
            }
        }
        /// <summary>
        /// Created on the first add and stays null until then; pEditorManager_EditorClosing returns
        /// early while it is null.
        /// </summary>
        private List<EventHandler> pEditorClosingEventHandlerList;
        /// <summary>
        /// Runs when the editor manager raises EditorClosing and calls each stored handler in
        /// subscription order with the editor's sender and args.
        /// </summary>
        private void pEditorManager_EditorClosing(object sender, EventArgs e)
        {
            if (pEditorClosingEventHandlerList == null)
                return;

            foreach (EventHandler item in pEditorClosingEventHandlerList)
            {
                item(sender, e);
            }
        }

        /// <summary>
        /// Used to know the event are subscribed, overrides the event FormClosed.
        /// </summary>
        public new event EventHandler FormClosed
        {
            // Same scheme as EditorClosing: a private handler list with no duplicates, filled
            // lazily.
            add
            {
                if (pFormClosedEventHandlerList == null)
                    pFormClosedEventHandlerList = new List<EventHandler>();

                if (!pFormClosedEventHandlerList.Contains(value))
                    pFormClosedEventHandlerList.Add(value);
            }
            // Ignores handlers that are not in the list, and a list that was never created.
            remove
            {
                if (pFormClosedEventHandlerList == null)
                    return;

                if (pFormClosedEventHandlerList.Contains(value))
                    pFormClosedEventHandlerList.Remove(value);
            }
        }
        /// <summary>
        /// Null until the first FormClosed subscriber; form_Closed does nothing until then.
        /// </summary>
        private List<EventHandler> pFormClosedEventHandlerList;
        /// <summary>
        /// Calls each stored FormClosed handler in subscription order with the sender and args it
        /// received.
        /// </summary>
        protected override void form_Closed(object sender, EventArgs e)
        {
            if (pFormClosedEventHandlerList == null)
                return;

            foreach (EventHandler item in pFormClosedEventHandlerList)
            {
                item(sender, e);
            }
        }
        /// <summary>
        /// Gets or sets a boolean indicating that the delete button should be visible 
        /// (when calling ShowDeleteBox before subscribing to the event on the sender object, if you want the event working correctly!).
        /// </summary>
        public bool ShowDeleteBox { get; set; }
        /// <summary>
        /// Gets or sets a boolean indicating that the print button should be visible 
        /// (when calling ShowPrintBox before subscribing to the event on the sender object, if you want the event working correctly!).
        /// </summary>
        public bool ShowPrintBox { get; set; }

        #region Properties
        /// <summary>
        /// Gets or sets the maximum number of items on the table.
        /// </summary>
        public int MaxItems
        {
            // The limit lives in the editor manager; loadDataSource enables Add only while the
            // counted rows stay below it.
            get { return pEditorManager.MaxItems; }
            set { pEditorManager.MaxItems = value; }
		}
		/// <summary>
		/// Gets or sets the default T object to override Item Default value.
		/// </summary>
		public T DefaultItem
		{
			// Passed straight to the editor manager, which keeps the value.
			get { return pEditorManager.DefaultItem; }
			set { pEditorManager.DefaultItem = value; }
		}

		/// <summary>
		/// Gets or sets the selected item on grid view.
        /// If SelectedItem is null then reset grid selection
		/// </summary>
		public T SelectedItem
		{
			// Cast to T from the view's selection; the setter hands null on to the view.
			get { return (T)WrapDataView.SelectedItem; }
			set { WrapDataView.SelectedItem = value; }
		}

        /// <summary>
        /// Gets or sets scroll mode for details list view
        /// </summary>
        public DetailsScrollMode DetailsScrollMode { get; set; }

        /// <summary>
        /// Ascending is the default; the setter pushes every change to the pager, search and sort
        /// managers.
        /// </summary>
        private bool pAscSorting = true;
        /// <summary>
        /// Gets or sets a boolean if sort is ascending.
        /// </summary>
        public bool AscSorting
        {
            get { return pAscSorting; }
            set
            {
                // Each target is set only if it exists, so setting this before the first load only
                // stores the value and the pager picks it up when loadDataSource creates it.
                pAscSorting = value;
                if (ScrollDataManager != null)
                    ((ScrollEditableObject<T>)ScrollDataManager).Ascending = pAscSorting;
                
                if (pSearchManager != null)
                    pSearchManager.Ascending = pAscSorting;
                
                if (pSortManager != null)
                    pSortManager.Ascending = pAscSorting;
            }
        }

        private Item pSortBy;
        /// <summary>
        /// Gets or sets the column on which the sort is done.
        /// </summary>
        public Item SortBy
        {
            get { return pSortBy; }
            set
            {
                // The sort column name is the item's ColumnName or, when that is empty, its
                // BindingDataMember; a null item gives null. Example: ColumnName "" with
                // BindingDataMember "Name" gives "Name".
                string sortByString = null;
                if (value != null)
                {
                    sortByString = value.ColumnName;
                    if (string.IsNullOrEmpty(sortByString))
                        sortByString = value.BindingDataMember;
                }

                // The sort manager gets the Item itself, while the pager and the search manager
                // get the string name.
                this.pSortBy = pSortManager.SortBy = value;

                // Before the first load there is no pager, so the search manager's SortBy is left
                // unchanged here and the Search button branch sets it from SortByValue instead.
                if (ScrollDataManager != null)
                    ((ScrollEditableObject<T>)ScrollDataManager).SortBy = pSearchManager.SortBy = sortByString;
            }
        }
        /// <summary>
        /// Explicit sort column name; when set and non-empty it takes precedence over the name
        /// derived from SortBy.
        /// </summary>
        private string pSortByValue;
        /// <summary>
        /// Gets the a string corresponding to SortBy.
        /// </summary>
        public string SortByValue
        {
            get
            {
                // An explicit value wins; otherwise the name is derived from SortBy by the same
                // rule as in the SortBy setter.
                if (!string.IsNullOrEmpty(pSortByValue))
                    return pSortByValue;

                if (SortBy == null)
                    return null;

                if (string.IsNullOrEmpty(SortBy.ColumnName))
                    return SortBy.BindingDataMember;

                return SortBy.ColumnName;
            }
            set
            {
                pSortByValue = value;
            }
        }

        /// <summary>
        /// Count of rows matching pFilter, refreshed by updateCaption when asked to recount, and
        /// compared with MaxItems to enable Add.
        /// </summary>
        private int pItemNumber;
        /// <summary>
        /// Combined filter built by loadDataSource and used for count, select, position, delete,
        /// print and export.
        /// </summary>
        private string pFilter = string.Empty;
        /// <summary>
        /// Gets the current filter.
        /// </summary>
        public string Filter
        {
            // Only the search manager's part of the filter; FilterDataSource is merged with it in
            // loadDataSource.
            get { return pSearchManager.Filter; }
        }
        /// <summary>
        /// Gets or sets a string corresponding to a filter on the data loaded.
        /// </summary>
        public string FilterDataSource
        {
            get;
            set;
        }

        /// <summary>
        /// Sets the page caption. Without a command argument it uses pCommand or creates one from
        /// the connection manager; with recount it first recomputes pItemNumber from pFilter.
        /// </summary>
        private void updateCaption(IDbCommand command, bool recount)
        {
            if (command == null)
            {
                if (pCommand != null)
                    command = pCommand;
                else if (DataManager != null && DataManager.ConnectionManager != null)
                    command = DataManager.ConnectionManager.CreateCommand();
            }

            if (DataManager != null)
            {
                // Without recount the caption is built from the last stored count, as the paging
                // buttons do.
                if (recount)
                    pItemNumber = DataManager.Count(pFilter, command);
            }
            // ScrollDataManager must exist here, which holds once loadDataSource has run.
            CaptionPage = ScrollDataManager.GetPagesNumberStringFormat(pItemNumber);
        }

        private DBLib.DataManager.IDataManager<T> pDataManager;
        /// <summary>
        /// Gets or sets the DataManager object.
        /// </summary>
        public DBLib.DataManager.IDataManager<T> DataManager
        {
            get { return pDataManager; }
            set
            {
                pDataManager = value;
                // Every manager shares this data manager. AddItem reads its type name for search
                // items, so set DataManager before adding searchable TextBoxItems.
                pEditorManager.DataManager = value;
                pSortManager.DataManager = value;
                pSearchManager.DataManager = value;
            }
        }
        /// <summary>
        /// Loads data source.
        /// </summary>
        public bool LoadDataSource()
        {
            // Loads the first page with the current filter and sort. Any exception is logged and
            // reported as false.
            IDbCommand command = null;
            try
            {
                if (pCommand != null)
                {
                    command = pCommand;
                }
                else if (DataManager.ConnectionManager != null)
                {
                    command = DataManager.ConnectionManager.CreateCommand();
                }
                // Loads PageItemsNumber rows from the pager's current page.
                return loadDataSource(PageItemsNumber, command);

            }
            catch (Exception ex)
            {
                Log.LogFile.ShowError(ex);
                return false;
            }
            finally
            {
                // Only a command created in this method is disposed; a command passed to the
                // constructor stays open for reuse.
                if (command != null && pDisposeCommand)
                    command.Dispose();
            }

        }

        /// <summary>
        /// Builds pFilter, creates the pager if needed and selects one page into the view. Returns
        /// false only when the form closes on selection and nothing was found.
        /// </summary>
        private bool loadDataSource(int itemNumber, IDbCommand command)
        {
            pFilter = Filter;
            string filterDataSourceValue = FilterDataSource ?? string.Empty;
            // Only when both parts are present are they joined with AND and the leading "WHERE "
            // or "where " removed from the search filter. Example: FilterDataSource "A=1" and
            // Filter "WHERE B=2" give "A=1 AND B=2".
            if (!string.IsNullOrEmpty(filterDataSourceValue) && !string.IsNullOrEmpty(Filter))
            {
                filterDataSourceValue += " AND ";
                pFilter = Filter.Replace("WHERE ", "").Replace("where ", "").Trim();
            }
            // If only one part is present it is used unchanged, and if neither is, pFilter becomes
            // the empty string.
            filterDataSourceValue += pFilter ?? string.Empty;
            pFilter = filterDataSourceValue;

            // The pager is created once, with the sort and filter of that moment; later changes
            // reach it through the AscSorting and SortBy setters and its Where property.
            if (ScrollDataManager == null)
                ScrollDataManager = new ScrollEditableObject<T>(PageItemsNumber, DataManager, SortByValue, AscSorting, pFilter);
            
            // While the search window must come first, nothing is selected; the Search branch
            // clears the flag and loads afterwards.
            if (ShowSearchWindowAsFirst)
                return true;
            
            List<T> myDataList;
            // Paged load starts at CurrentPage times the page size. Example: page 2 with 10 items
            // per page selects 10 rows from offset 20.
            if (itemNumber != 0)
            {
                myDataList = pDataManager.Select((long)(ScrollDataManager.CurrentPage * itemNumber), itemNumber, this.SortByValue, AscSorting, this.pFilter, command);

                // A null result shows zero pages instead of recounting.
                if (myDataList != null)
                    updateCaption(command, true);
                else
                    CaptionPage = ScrollDataManager.GetPagesNumberStringFormat(0);
            }
            else
            {
                // A zero item number selects with offset and count 0, and the caption uses the
                // size of the returned list.
                myDataList = pDataManager.Select(0, 0, this.SortByValue, AscSorting, this.pFilter, command);
                CaptionPage = ScrollDataManager.GetPagesNumberStringFormat(myDataList != null ? myDataList.Count : 0);
            }

            // pItemNumber is refreshed only in the paged branch; in the other branch the last
            // count is used.
            TableCmd.ButtonAddEnabled = EditEnabled && pItemNumber < MaxItems;
            WrapDataView.DataSource = myDataList;

            // When the form is a picker, an empty result shows a message and returns false.
            if (CloseFormOnSelectedItem)
            {
                if (myDataList == null || myDataList.Count == 0)
                {
                    string message = string.Format("{0}: {1}", DataManager.TextHeader, AdvUIDataManager.Resources.Resource.EmptyTable);
                    Messagebox.OkMessage.ShowDialog(message);
                    return false;
                }
            }
            return true;
        }

        /// <summary>
        /// Frees the resources.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // Detaches every handler this form attached and disposes EditorForm before the base
            // dispose. Removing freshly built delegates works because delegate equality compares
            // target and method.
            if (DataManager != null)
            {
                DataManager.DataLoading -= new DBLib.DataManager.DataLoadingHandler(dataLoading);
                DataManager.EndDataLoading -= new DBLib.DataManager.EndDataLoadingHandler(endDataLoading);
            }
            pDataLoadingManager.EndDataLoading -= new DataLoadingManager<T>.EndDataLoadingHandler(endDataLoadingManager);

            pEditorManager.EditorClosing -= new EventHandler(pEditorManager_EditorClosing);
            if (pEditorClosingEventHandlerList != null)
            {
                // Iterates over a copy because removing a handler through EditorClosing changes
                // the list being walked.
                foreach (EventHandler item in pEditorClosingEventHandlerList.ToArray())
                {
                    EditorClosing -= item;
                }
                pEditorClosingEventHandlerList.Clear();
            }

            if (pFormClosedEventHandlerList != null)
            {
                // Same copy-then-remove pattern for FormClosed.
                foreach (EventHandler item in pFormClosedEventHandlerList.ToArray())
                {
                    FormClosed -= item;
                }
                pFormClosedEventHandlerList.Clear();
            }

            // The editor form is disposed and the property set to null so later code cannot show
            // it again.
            if (EditorForm != null)
            {
                EditorForm.Dispose();
                EditorForm = null;
            }

            base.Dispose(disposing);
		}
        /// <summary>
        /// Does nothing until a DataManager is set.
        /// </summary>
        protected override void form_Load(object sender, EventArgs e)
        {
            if (DataManager == null)
                return;

            // Each dialog without its own caption takes the form's Caption.
            if (string.IsNullOrEmpty(pEditorManager.EditorCaption))
                pEditorManager.EditorCaption = Caption;
            if (string.IsNullOrEmpty(pSearchManager.EditorCaption))
                pSearchManager.EditorCaption = Caption;
            if (string.IsNullOrEmpty(pSortManager.EditorCaption))
                pSortManager.EditorCaption = Caption;

            // Modify stays off on the list page; entering details mode enables it.
            TableCmd.ButtonModifyEnabled = false;

            // Opens the search dialog right away; loadDataSource skipped the query for this case.
            if (ShowSearchWindowAsFirst)
            {
                tableCmd_Click(TableCmd.Button.Search);
            }
        }

        /// <summary>
        /// Occurs when a TablecmdButton is clicked.
        /// </summary>
        /// <param name="buttonClick">Clicked button.</param>
        protected override void tableCmd_Click(TableCmd.Button buttonClick)
        {
            // Exit in details mode returns to the list instead of closing; otherwise it clears the
            // search filter and closes the form.
            if (buttonClick == TableCmd.Button.Exit)
            {
                // The null sender fails the WrapDataView check, so Current is untouched and the
                // details-mode branch restores the list.
                if (this.pDetailsMode)
                    wrapDataView_ItemClicked(null, null);
                else
                {
                    pSearchManager.ClearFilter();
                    // Only done when the form owns its commands; pCommand is then reset to null.
                    if (pDisposeCommand)
                    {
                        if (DataManager.ConnectionManager != null)
                            DataManager.ConnectionManager.Close(pCommand);
                        this.pCommand = null;
                    }
                    this.Close();
                }
                return;
            }

            // Every other button needs a data manager.
            if (DataManager == null)
                return;

            // True only for Delete, so only a delete without an injected command opens a
            // transaction.
            bool isModify = buttonClick == TableCmd.Button.Delete;

            IDbCommand command = null;

            try
            {
                // An injected command is reused; otherwise a new one, or a transaction for Delete,
                // comes from the connection manager.
                if (pCommand == null)
                {
                    if (DataManager.ConnectionManager != null)
                        command = isModify ? DataManager.ConnectionManager.BeginTransaction() : DataManager.ConnectionManager.CreateCommand();
                }
                else
                    command = pCommand;

                System.Collections.ICollection dataRow;
                switch (buttonClick)
                {
                    // Each paging button asks the pager for a page, shows it if one was returned,
                    // syncs the current item when in details mode and rebuilds the caption without
                    // recounting.
                    case TableCmd.Button.Previous:

                        dataRow = ((ScrollEditableObject<T>)ScrollDataManager).LoadNextPage(command);
                        if (dataRow != null)
                        {
                            WrapDataView.DataSource = dataRow;
                            // In details mode the page holds a single item, which becomes the
                            // current and selected item.
                            setSelectedItem(dataRow, command);
                            updateCaption(command, false);
                        }
                        break;

                    case TableCmd.Button.Next:

                        dataRow = ((ScrollEditableObject<T>)ScrollDataManager).LoadPrevPage(command);
                        if (dataRow != null)
                        {
                            WrapDataView.DataSource = dataRow;
                            setSelectedItem(dataRow, command);
                            updateCaption(command, false);
                        }
                        break;
                    case TableCmd.Button.CliffLeft:

                        dataRow = ((ScrollEditableObject<T>)ScrollDataManager).LoadLastPage(command);
                        if (dataRow != null)
                        {
                            WrapDataView.DataSource = dataRow;
                            setSelectedItem(dataRow, command);
                            updateCaption(command, false);
                        }
                        break;
                    case TableCmd.Button.CliffRight:

                        dataRow = ((ScrollEditableObject<T>)ScrollDataManager).LoadFirstPage(command);
                        if (dataRow != null)
                        {
                            WrapDataView.DataSource = dataRow;
                            setSelectedItem(dataRow, command);
                            updateCaption(command, false);
                        }
                        break;

                    // Add with a custom editor form: SetCurrent(null) is passed before the dialog,
                    // and afterwards a non-null Current is located under the current sort and
                    // filter.
                    case TableCmd.Button.Add:
                        if (EditorForm != null)
                        {
                            this.DataManager.SetCurrent(null, command);
                            EditorForm.Command = command;
                            EditorForm.ShowDialog();
                            if (DataManager.Current != null)
                            {
                                // The pager jumps to the page that holds the item. Example:
                                // position 23 with 10 items per page gives page 2; no position
                                // gives page 0.
                                int? position = this.DataManager.GetPosition(this.DataManager.Current, this.SortByValue, AscSorting, this.pFilter, EditorForm.Command);
                                if (position != null)
                                    ScrollDataManager.CurrentPage = position.Value / PageItemsNumber;
                                else
                                    ScrollDataManager.CurrentPage = 0;


                                // The reload runs inside the using scope of a LoadingObject.
                                using (new LoadingObject())
                                {
                                    loadDataSource(PageItemsNumber, command);
                                }
                            }

                            // The caption is recounted with the editor form's command, which may
                            // have been replaced during the dialog.
                            CaptionPage = ScrollDataManager.GetPagesNumberStringFormat(DataManager.Count(pFilter, EditorForm.Command));
                        }
                        else
                        {
                            // Add through the editor manager: a null DataSource with
                            // SaveNewItemVisible set, and only a Yes result moves to the saved
                            // item's page.
                            pEditorManager.DataSource = null;
                            pEditorManager.SaveNewItemVisible = true;
                            if (pEditorManager.ShowDialogWindow(command) == DialogResult.Yes)
                            {
                                // Same page calculation as above, using the editor's DataSource as
                                // the saved item.
                                int? position = this.DataManager.GetPosition(pEditorManager.DataSource, this.SortByValue, AscSorting, this.pFilter, command);
                                if (position != null)
                                    ScrollDataManager.CurrentPage = position.Value / PageItemsNumber;
                                else
                                    ScrollDataManager.CurrentPage = 0;


                                using (new LoadingObject())
                                {
                                    loadDataSource(PageItemsNumber, command);
                                }
                            }
                            CaptionPage = ScrollDataManager.GetPagesNumberStringFormat(DataManager.Count(pFilter, command));

                        }
                        break;

                    // Modify is enabled only in details mode, where the view's DataSource is a
                    // one-item List<T>, so index 0 is the shown item.
                    case TableCmd.Button.Modify:

                        if (EditorForm != null)
                        {
                            this.DataManager.SetCurrent(((List<T>)WrapDataView.DataSource)[0], command);
                            EditorForm.Command = command;
                            EditorForm.ShowDialog();
                            // The view is refreshed to show the edited values.
                            WrapDataView.Update();

                        }
                        else
                        {
                            pEditorManager.DataSource = ((List<T>)WrapDataView.DataSource)[0];
                            pEditorManager.SaveNewItemVisible = false;
                            if (pEditorManager.ShowDialogWindow(command) == DialogResult.Yes)
                            {
                                WrapDataView.Update();
                            }

                        }
                        break;

                    // In details mode the current item is deleted; on the list page every row
                    // matching pFilter is deleted and the count is shown.
                    case TableCmd.Button.Delete:
                        bool deleted = false;
                        try
                        {
                            bool deleteChoice = true;
                            if (pDetailsMode)
                            {
                                if (ShowDeleteBox)
                                    deleteChoice = Messagebox.YesNoMessage.ShowDialog(AdvUIDataManager.Resources.Resource.Delete) == DialogResult.Yes;
                                if (deleteChoice)
                                {
                                    // pCurrentItem was set when details mode was entered or a page
                                    // was loaded.
                                    this.DataManager.Delete(pCurrentItem, command);

                                    // After the delete the pager goes back to page 0 before
                                    // reloading.
                                    this.ScrollDataManager.CurrentPage = 0;

                                    using (new LoadingObject())
                                    {
                                        // View updates are paused while the reload replaces its
                                        // data source.
                                        WrapDataView.UpdateDisabled = true;
                                        loadDataSource(PageItemsNumber, command);
                                        WrapDataView.UpdateDisabled = false;
                                    }

                                    // Commits only the transaction opened by this method, never an
                                    // injected command.
                                    if (isModify && pCommand == null)
                                    {
                                        if (DataManager.ConnectionManager != null)
                                        {
                                            DataManager.ConnectionManager.Commit(true, command);
                                        }
                                    }
                                    // The deleted item can no longer be shown in details, so the
                                    // list view is restored.
                                    setStdViewProp();
                                    deleted = true;
                                }
                                else
                                {
                                    // A declined delete still commits the transaction that was
                                    // opened for it.
                                    if (isModify && pCommand == null)
                                    {
                                        if (DataManager.ConnectionManager != null)
                                        {
                                            DataManager.ConnectionManager.Commit(true, command);
                                        }
                                    }
                                }
                            }
                            else
                            {
                                if (ShowDeleteBox)
                                {
                                    deleteChoice = Messagebox.YesNoMessage.ShowDialog(AdvUIDataManager.Resources.Resource.DeleteAll) == DialogResult.Yes;
                                }

                                if (deleteChoice)
                                {
                                    // Delete(pFilter) returns the number of deleted rows, which is
                                    // shown to the user.
                                    Messagebox.OkMessage.ShowDialog(string.Format("{0}: {1}",
                                        AdvUIDataManager.Resources.Resource.DeletedItems, this.DataManager.Delete(pFilter, command)));
                                    using (new LoadingObject())
                                    {
                                        loadDataSource(PageItemsNumber, command);
                                    }
                                    deleted = true;
                                }

                                // The commit runs whether or not the user confirmed.
                                if (isModify && pCommand == null)
                                {
                                    if (DataManager.ConnectionManager != null)
                                    {
                                        DataManager.ConnectionManager.Commit(true, command);
                                    }
                                }
                            }
                        }
                        catch (Exception)
                        {
                            // Rolls back a transaction opened here and rethrows; the outer catch
                            // logs the error and the command is closed afterwards.
                            if (isModify && pCommand == null && DataManager.ConnectionManager != null)
                            {
                                DataManager.ConnectionManager.Rollback(true, command);
                            }
                            throw;
                        }
                        // After a delete, subscribers are told and the page count is recomputed
                        // with a fresh command that is disposed right away.
                        if (deleted && DataManager.ConnectionManager != null)
                        {
                            itemsDeleted(this, null);
                            IDbCommand cmd = DataManager.ConnectionManager.CreateCommand();
                            try
                            {
                                this.ScrollDataManager.CurrentPage = 0;
                                CaptionPage = ScrollDataManager.GetPagesNumberStringFormat(DataManager.Count(pFilter, cmd));
                            }
                            finally
                            {
                                if (cmd != null)
                                    cmd.Dispose();
                            }
                        }
                        break;
                    // In details mode only the current item is printed; on the list page every
                    // matching row is printed in the current sort order. A count above zero counts
                    // as success.
                    case TableCmd.Button.Print:
                        if (this.pDetailsMode)
                        {
                            // Without ShowPrintBox, printing starts without asking.
                            if (!ShowPrintBox || Messagebox.YesNoMessage.ShowDialog(AdvUIDataManager.Resources.Resource.Print) == System.Windows.Forms.DialogResult.Yes)
                            {
                                if (this.DataManager.Print(pCurrentItem, command) > 0)
                                {
                                    Messagebox.OkMessage.ShowDialog(AdvUIDataManager.Resources.Resource.PrintCompleted);
                                }
                                else
                                {
                                    Messagebox.OkMessage.ShowDialog(AdvUIDataManager.Resources.Resource.PrintFailed);
                                }
                            }
                        }
                        else
                        {
                            if (!ShowPrintBox || Messagebox.YesNoMessage.ShowDialog(AdvUIDataManager.Resources.Resource.Print) == System.Windows.Forms.DialogResult.Yes)
                            {
                                int printed = this.DataManager.Print(SortByValue, AscSorting, pFilter, command);

                                if (printed > 0)
                                {
                                    Messagebox.OkMessage.ShowDialog(string.Format("{0}: {1}", AdvUIDataManager.Resources.Resource.PrintedItems, printed));
                                }
                                else
                                {
                                    Messagebox.OkMessage.ShowDialog(AdvUIDataManager.Resources.Resource.PrintFailed);
                                }
                            }
                        }
                        break;

                    case TableCmd.Button.Sort:
                        // Seeds the sort dialog with the current sort and filter.
                        pSortManager.Ascending = AscSorting;
                        pSortManager.SortBy = this.SortBy;
                        pSortManager.Filter = Filter;

                        if (pSortManager.ShowDialogWindow() == DialogResult.Yes)
                        {
                            // On Yes the chosen sort goes through this form's setters, which push
                            // it to the pager and search manager before reloading.
                            this.SortBy = pSortManager.SortBy;
                            this.AscSorting = pSortManager.Ascending;
                            using (new LoadingObject())
                            {
                                loadDataSource(PageItemsNumber, command);
                            }
                        }
                        break;

                    case TableCmd.Button.Search:
                        // Seeds the search dialog with the current sort and with the shared
                        // last-search operators.
                        pSearchManager.Ascending = this.AscSorting;
                        pSearchManager.SortBy = SortByValue;
                        pSearchManager.lstCurrentSearch = lstLastSearch;
                        if (pSearchManager.ShowDialogWindow() == DialogResult.Yes)
                        {
                            // On Yes the operators are stored back, the pager restarts at page 0
                            // with the new filter, and data is loaded for the first time if the
                            // search came first.
                            lstLastSearch = pSearchManager.lstCurrentSearch;
                            this.ShowSearchWindowAsFirst = false;
                            this.ScrollDataManager.CurrentPage = 0;
                            (this.ScrollDataManager as ScrollEditableObject<T>).Where = Filter;
                            
                            using (new LoadingObject())
                            {
                                loadDataSource(PageItemsNumber, command);
                            }
                        }
                        else
                        {
                            // Cancelling the initial search closes the form, because no data was
                            // ever loaded.
                            if (this.ShowSearchWindowAsFirst)
                            {
                                pSearchManager.ClearFilter();
                                this.DataManager.Filter = null;
                                this.Close();
                            }
                        }
                        break;
                    case TableCmd.Button.Export:
                        // Export targets: the extern folder, followed by each storage device whose
                        // check returns true.
                        List<string> choices = new List<string>();
                        choices.Add(Path.EnvironmentInfo.Instance.ExternFolder);
                        if (Path.StorageDevice.EnableHardDisk())
                        {
                            choices.Add(string.Format("{0}\\", "\\USB HD"));
                        }
                        if (Path.StorageDevice.EnableHardDisk2())
                        {
                            choices.Add(string.Format("{0}\\", "\\USB HD2"));
                        }
                        if (Path.StorageDevice.EnableHardDisk3())
                        {
                            choices.Add(string.Format("{0}\\", "\\USB HD3"));
                        }
                        if (Path.StorageDevice.EnableHardDisk4())
                        {
                            choices.Add(string.Format("{0}\\", "\\USB HD4"));
                        }
                        int rep = Messagebox.ListMessage.ShowDialog(AdvUIDataManager.Resources.Resource.SelectExportPath, true, choices.ToArray());
                        // A negative answer means the dialog was cancelled.
                        if (rep >= 0)
                        {
                            string path = choices[rep];
                            // Progress and completion handlers are attached before the export
                            // starts; endExport removes both.
                            DataManager.EndDataLoading += new DBLib.DataManager.EndDataLoadingHandler(endExport);
                            DataManager.DataLoading += new DBLib.DataManager.DataLoadingHandler(dataLoading);
                            ProgressPanelVisible = true;
                            ProgressBar = AdvUIDataManager.Resources.Resource.Loading;
                            ((DBLib.CSV.ICSVManager)DataManager).ExportCSV(path, pFilter);
                        }

                        break;
                }
            }
            catch (Exception ex)
            {
                Log.LogFile.ShowError(ex);
            }
            // Runs after every button except Exit, including after a logged error, and closes the
            // command when none was injected.
            if (pCommand == null && DataManager.ConnectionManager != null)
            {
                DataManager.ConnectionManager.Close(command);
            }
        }

        /// <summary>
        /// In details mode only, the first item of the data source becomes the current, selected
        /// and data-manager item. An empty source changes nothing.
        /// </summary>
        private void setSelectedItem(System.Collections.IEnumerable dataSource, IDbCommand command)
        {
            if (pDetailsMode)
            {
                System.Collections.IEnumerator enumerator = dataSource.GetEnumerator();
                if (enumerator.MoveNext())
                {
                    pCurrentItem = (T)enumerator.Current;
                    WrapDataView.SelectedItem = pCurrentItem;

                    if (DataManager != null)
                    {
                        this.DataManager.SetCurrent(pCurrentItem, command);
                    }
                }
            }
        }

        /// <summary>
        /// Gets or sets details data template.
        /// </summary>
        public Renvaren.UIElements.UIPanel DetailsDataTemplate { get; set; }

        /// <summary>
        /// Add a new  details data template.
        /// </summary>
        public void AddDetailsDataTemplate(Renvaren.UIElements.UIPanel item)
        {
            // The list is created on first use. The first template added also becomes
            // DetailsDataTemplate at index 0; later ones are reachable only through the navigation
            // controls.
            if (pDetailsDataTemplateList == null)
                pDetailsDataTemplateList = new List<Renvaren.UIElements.UIPanel>();
            pDetailsDataTemplateList.Add(item);

            if (pDetailsDataTemplateList.Count == 1)
            {
                DetailsDataTemplate = item;
                pCurrentDetailsDataTemplate = 0;
            }
        }

        /// <summary>
        /// Details templates in insertion order; the index below selects the shown one.
        /// </summary>
        private List<Renvaren.UIElements.UIPanel> pDetailsDataTemplateList;
        private int pCurrentDetailsDataTemplate;
        /// <summary>
        /// True while the view shows one item in details; it decides the branch of clicks, Exit,
        /// paging, delete and print.
        /// </summary>
        private bool pDetailsMode;
        /// <summary>
        /// Item shown in details mode; it is reset to default when the list returns.
        /// </summary>
        private T pCurrentItem;

        /// <summary>
        /// Steps back one template. Next is always shown again; Prev hides once the first template
        /// is reached, and a click at index 0 changes nothing.
        /// </summary>
        protected override void uiButtonPrevTemplate_Click(object sender, Renvaren.UIElements.UIMouseEventArgs e)
        {
            try
            {
                uiButtonNextTemplate.Visible = true;
                if (pCurrentDetailsDataTemplate == 0)
                    return;

                pCurrentDetailsDataTemplate--;
                WrapDataView.DataTemplate = pDetailsDataTemplateList[pCurrentDetailsDataTemplate];

                if (pCurrentDetailsDataTemplate == 0)
                    uiButtonPrevTemplate.Visible = false;
            }
            catch (Exception ex)
            {
                Log.LogFile.ShowError(ex);
            }
        }

        /// <summary>
        /// Steps forward one template, hiding Next at the last one; Prev becomes visible on every
        /// click.
        /// </summary>
        protected override void uiButtonNextTemplate_Click(object sender, Renvaren.UIElements.UIMouseEventArgs e)
        {
            try
            {
                uiButtonPrevTemplate.Visible = true;
                if (pCurrentDetailsDataTemplate == pDetailsDataTemplateList.Count - 1)
                    return;

                pCurrentDetailsDataTemplate++;
                WrapDataView.DataTemplate = pDetailsDataTemplateList[pCurrentDetailsDataTemplate];

                if (pCurrentDetailsDataTemplate == pDetailsDataTemplateList.Count - 1)
                    uiButtonNextTemplate.Visible = false;
            }
            catch (Exception ex)
            {
                Log.LogFile.ShowError(ex);
            }
        }

        /// <summary>
        /// Segment texts are "1" to "n", so the text minus one is the template index. Example: "2"
        /// selects index 1. Unchecked events are ignored.
        /// </summary>
        protected override void uiSegmentedButton_ItemCheckChanged(object sender, Renvaren.UIElements.UIBaseButtonBar.UIBarItemEventArgs e)
        {
            if (e.Item.Check)
                WrapDataView.DataTemplate = pDetailsDataTemplateList[int.Parse(e.Item.Text) - 1];
        }

        /// <summary>
        /// A click either returns the selection and closes a picker form, opens details for the
        /// clicked item, or, when already in details, returns to the list page.
        /// </summary>
        protected override void wrapDataView_ItemClicked(object sender, EventArgs e)
        {
            if (DataManager == null)
                return;

            try
            {
                // The clicked item becomes the data manager's Current only when the view raised
                // the event.
                if (DataManager != null && sender is AdvUIControls.WrapDataView)
                    DataManager.Current = (T)((AdvUIControls.WrapDataView)sender).SelectedItem;

                if (CloseFormOnSelectedItem)
                {
                    // Picker mode clears both filters and closes with DialogResult OK so the
                    // caller can read DataManager.Current.
                    pSearchManager.ClearFilter();
                    DataManager.Filter = null;
                    this.DialogResult = DialogResult.OK;
                    this.Close();
                }
                else
                {
                    IDbCommand command = null;
                    try
                    {
                        if (pCommand != null)
                            command = pCommand;
                        else if (DataManager != null && DataManager.ConnectionManager != null)
                            command = DataManager.ConnectionManager.CreateCommand();

                        if (!pDetailsMode)
                        {
                            // Without a details template the click stops here after setting
                            // Current.
                            if (DetailsDataTemplate == null)
                                return;

                            AdvUIControls.WrapDataView dataView = sender as AdvUIControls.WrapDataView;
                            if (dataView == null)
                                return;

                            T item = pCurrentItem = (T)dataView.SelectedItem;
                            if (item == null)
                                return;

                            int? selectedIndex = dataView.SelectedIndex;
                            if (selectedIndex.HasValue)
                            {
                                int index = selectedIndex.Value;
                                // More than one template enables navigation: arrows in columns 0
                                // and 2 for NEXT_PREV, otherwise a vertical segmented button in
                                // column 0.
                                if (pDetailsDataTemplateList != null && pDetailsDataTemplateList.Count > 1)
                                {
                                    if (DetailsScrollMode == DetailsScrollMode.NEXT_PREV)
                                    {
                                        uiGridPanelData.ShowColumn(0, true);
                                        uiGridPanelData.ShowColumn(2, true);

                                        // Each control is created and added to the grid once and
                                        // then reused on later clicks.
                                        if (uiButtonPrevTemplate == null)
                                        {
                                            uiButtonPrevTemplate = new AdvUIButton();
                                            uiButtonPrevTemplate.SmartImage = AdvUIDataManager.Resources.Resource.Arrow_Left;
                                            uiButtonPrevTemplate.Flat = true;
                                            uiButtonPrevTemplate.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Stretch, Renvaren.UIElements.VAlignment.Stretch, 0, 0, 0, 0, 50, 350);
                                            uiButtonPrevTemplate.Name = "uiButtonPrevTemplate";
                                            uiButtonPrevTemplate.Click += new Renvaren.UIElements.UIMouseEventHandler(uiButtonPrevTemplate_Click);
                                            uiGridPanelData.Children.Add(uiButtonPrevTemplate, 0, 0);
                                        }

                                        if (uiButtonNextTemplate == null)
                                        {
                                            uiButtonNextTemplate = new AdvUIButton();
                                            uiButtonNextTemplate.SmartImage = AdvUIDataManager.Resources.Resource.Arrow_Right;
                                            uiButtonNextTemplate.Flat = true;
                                            uiButtonNextTemplate.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Stretch, Renvaren.UIElements.VAlignment.Stretch, 0, 0, 0, 0, 50, 350);
                                            uiButtonNextTemplate.Name = "uiButtonNextTemplate";
                                            uiButtonNextTemplate.Click += new Renvaren.UIElements.UIMouseEventHandler(uiButtonNextTemplate_Click);
                                            uiGridPanelData.Children.Add(uiButtonNextTemplate, 2, 0);
                                        }

                                        // Arrow visibility follows the template index kept from
                                        // earlier navigation.
                                        uiButtonPrevTemplate.Visible = pCurrentDetailsDataTemplate != 0;
                                        uiButtonNextTemplate.Visible = pDetailsDataTemplateList == null || pCurrentDetailsDataTemplate != pDetailsDataTemplateList.Count - 1;
                                    }
                                    else
                                    {
                                        uiGridPanelData.ShowColumn(0, true);
                                        uiGridPanelData.ShowColumn(2, false);

                                        if (uiSegmentedButton == null)
                                        {
                                            uiSegmentedButton = new AdvUISegmentedButton();
                                            uiSegmentedButton.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Stretch, Renvaren.UIElements.VAlignment.Stretch, 0, 0, 0, 0, 50, 350);
                                            uiSegmentedButton.Name = "uiSegmentedButton";
                                            uiSegmentedButton.Orientation = System.Windows.Forms.Orientation.Vertical;
                                            uiSegmentedButton.Margin = new Renvaren.UIElements.Thickness(2);
                                            uiSegmentedButton.Visible = false;
                                            uiSegmentedButton.ItemCheckChanged += new Renvaren.UIElements.UIBaseButtonBar.UIBarItemEventHandler(uiSegmentedButton_ItemCheckChanged);

                                            // One segment per template, numbered from 1.
                                            if (pDetailsDataTemplateList != null)
                                            {
                                                for (int i = 0; i < pDetailsDataTemplateList.Count; i++)
                                                {
                                                    Renvaren.UIElements.UIBarItem barItem = new Renvaren.UIElements.UIBarItem();
                                                    barItem.Text = (i + 1).ToString();
                                                    uiSegmentedButton.Items.Add(barItem);
                                                }
                                            }
                                            uiGridPanelData.Children.Add(uiSegmentedButton, 0, 0);
                                        }

                                        uiSegmentedButton.Visible = true;
                                        // Checking the first segment raises ItemCheckChanged,
                                        // which shows template 1; DataTemplate is then set again
                                        // from DetailsDataTemplate further down.
                                        uiSegmentedButton.Items[0].Check = true;

                                        if (uiButtonPrevTemplate != null)
                                            uiButtonPrevTemplate.Visible = false;
                                        if (uiButtonNextTemplate != null)
                                            uiButtonNextTemplate.Visible = false;
                                    }
                                }
                                else
                                {
                                    // A single template needs no navigation, so both side columns
                                    // stay hidden.
                                    uiGridPanelData.ShowColumn(0, false);
                                    uiGridPanelData.ShowColumn(2, false);
                                }

                                // The pager switches to one item per page and CurrentPage becomes
                                // the item's absolute index. Example: 10 per page, page 3, clicked
                                // index 4 gives page 34.
                                ScrollDataManager.PageItemsNumber = 1;
                                ScrollDataManager.CurrentPage = index + PageItemsNumber * ScrollDataManager.CurrentPage;
                            }

                            // The caption is recounted, so it now reflects single-item pages.
                            updateCaption(command, true);

                            // The view shows only the clicked item, using the details template.
                            List<T> dataList = new List<T>(1) { item };
                            WrapDataView.UpdateDisabled = true;
                            WrapDataView.DataSource = dataList;
                            WrapDataView.UpdateDisabled = false;
                            WrapDataView.DataTemplate = DetailsDataTemplate;

                            // Add, sort, search and export are off in details; Modify follows
                            // EditEnabled.
                            pDetailsMode = true;
                            TableCmd.ButtonAddEnabled = false;
                            TableCmd.ButtonModifyEnabled = EditEnabled;
                            TableCmd.ButtonSortEnabled = false;
                            TableCmd.ButtonSearchEnabled = false;
                            TableCmd.ButtonExportCSVCmdEnabled = false;
                        }
                        else
                        {
                            uiGridPanelData.ShowColumn(0, false);
                            uiGridPanelData.ShowColumn(2, false);

                            // Back to full pages: the absolute index turns into its page. Example:
                            // 34 / 10 gives page 3.
                            ScrollDataManager.PageItemsNumber = PageItemsNumber;
                            ScrollDataManager.CurrentPage = ScrollDataManager.CurrentPage / PageItemsNumber;

                            WrapDataView.UpdateDisabled = true;
                            // The list is reloaded with updates paused, then the list-page
                            // settings are restored.
                            loadDataSource(PageItemsNumber, command);
                            WrapDataView.UpdateDisabled = false;

                            setStdViewProp();
                            pCurrentItem = default(T);
                        }
                    }
                    catch (Exception ex)
                    {
                        // Any error while switching views is logged and the form is closed.
                        Log.LogFile.ShowError(ex);
                        this.Close();
                    }
                    finally
                    {
                        // Closes the command opened for this click when it was not injected.
                        if (pCommand == null && DataManager != null && DataManager.ConnectionManager != null)
                            DataManager.ConnectionManager.Close(command);
                    }
                }
            }
            catch (Exception ex)
            {
                Log.LogFile.ShowError(ex);
            }
        }

        /// <summary>
        /// Restores the list page: hides and unchecks the template controls, shows the list
        /// template, resets details state and page size, and re-enables the list buttons.
        /// </summary>
        private void setStdViewProp()
        {
            if (uiSegmentedButton != null)
            {
                uiSegmentedButton.Visible = false;
                if (uiSegmentedButton.Items.Count > 0)
                {
                    for (int i = 0; i < uiSegmentedButton.Items.Count; i++)
                    {
                        uiSegmentedButton.Items[i].Check = false;
                    }
                }
            }

            if (uiButtonPrevTemplate != null)
                uiButtonPrevTemplate.Visible = false;
            if (uiButtonNextTemplate != null)
                uiButtonNextTemplate.Visible = false;

            DataTemplate.RoundedCornerRadius = 3;
            WrapDataView.DataTemplate = DataTemplate;
            pDetailsMode = false;
            pCurrentDetailsDataTemplate = 0;
            // The page size must be restored here as well, since leaving details by a delete does
            // not pass through the restore branch of wrapDataView_ItemClicked.
            ScrollDataManager.PageItemsNumber = PageItemsNumber;

            TableCmd.ButtonAddEnabled = EditEnabled;
            TableCmd.ButtonModifyEnabled = false;
            TableCmd.ButtonSortEnabled = true;
            TableCmd.ButtonSearchEnabled = true;
            TableCmd.ButtonExportCSVCmdEnabled = true;
            Update();
        }

        #region Font
        /// <summary>
        /// Backing fields stay null until the setters run, even though init gives the managers
        /// fonts directly.
        /// </summary>
        private Font pItemFont;
        private Font pItemHeaderFont;
        private Font pHelpFont;
        /// <summary>
        /// Gets or sets the font to use for the edit window.
        /// </summary>
        public Font ItemFont
        {
            get { return pItemFont; }
            set
            {
                // A new font is copied to the search, sort and editor managers in one chained
                // assignment.
                pSearchManager.ItemFont =
                pSortManager.ItemFont =
                pEditorManager.ItemFont = pItemFont = value;
            }
        }
        /// <summary>
        /// Gets or sets the font to use for the edit window.
        /// </summary>
        public Font ItemHeaderFont
        {
            get { return pItemHeaderFont; }
            set
            {
                pSearchManager.ItemHeaderFont =
                pSortManager.ItemHeaderFont =
                pEditorManager.ItemHeaderFont = pItemHeaderFont = value;
            }
        }
        /// <summary>
        /// Gets or sets the font to use for the help text.
        /// </summary>
        public Font HelpFont
        {
            get { return pHelpFont; }
            set
            {
                // Only the editor manager shows help text, so only it gets this font.
                pEditorManager.HelpFont = pHelpFont = value;
            }
        }
        #endregion

        /// <summary>
        /// Gets or sets the number of rows of the edit window.
        /// </summary>
        public int EditorRowsNumber
        {
            // Passed straight to the editor manager.
            get { return pEditorManager.RowsNumber; }
            set { pEditorManager.RowsNumber = value; }
        }

        /// <summary>
        /// Static, so it is shared by every form in the process: DataManager type name, then field
        /// name, then search operator. It keeps the last operators across form instances.
        /// </summary>
        private static Dictionary<string, Dictionary<string, string>> lstLastSearch = new Dictionary<string,Dictionary<string,string>>();
        #region KeyboardOverride

        /// <summary>
        /// Gets or sets the virtual keyboard to be used for the search window.
        /// </summary>
        public AdvUIControls.AdvUITextBox.DataTypeEnum? SearchKeyboardOverride
        {
            // Passed straight to the search manager.
            get { return pSearchManager.KeyboardOverride; }
            set { pSearchManager.KeyboardOverride = value; }
        }
        #endregion

        /// <summary>
        /// Adds an Item.
        /// </summary>
        public void AddItem(Item item)
        {
            // The first sortable item becomes the sort column unless one is already set.
            if (SortBy == null)
            {
                if (item.Sort)
                    this.SortBy = item;
            }

            // Set, Sort and Search each route the item to the matching manager; an item can go to
            // several.
            if (item.Set)
            {
                pEditorManager.AddItem(item);
            }

            if (item.Sort)
            {
                pSortManager.AddItem(item);
            }

            if (item.Search)
            {
                // Text search items get their default operator from the shared map: the field is
                // BindingDataMember, else ColumnName, and the key is the DataManager type name.
                if (item is TextBoxItem)
                {
                    var myDico = lstLastSearch.FirstOrDefault(q => q.Key == this.DataManager.GetType().Name);
                    var fld = item.BindingDataMember ?? item.ColumnName;
                    // FirstOrDefault returns a default pair when nothing matches, so equality with
                    // the default pair means not found.
                    if (!myDico.Equals(default(KeyValuePair<string, Dictionary<string, string>>)))
                    {
                        var def = myDico.Value.FirstOrDefault(q => q.Key == fld);
                        // A stored operator is reused; otherwise "CONTAINS" is set and recorded
                        // for the field. A null field gets nothing.
                        if (!def.Equals(default(KeyValuePair<string, string>)))
                            (item as TextBoxItem).DefaultSearch = def.Value;
                        else if (fld != null)
                        {
                            (item as TextBoxItem).DefaultSearch = "CONTAINS";
                            myDico.Value.Add(fld, "CONTAINS");
                        }
                    }
                    else if (fld != null)
                    {
                        // First searchable field for this data manager type creates its inner map,
                        // starting with "CONTAINS".
                        lstLastSearch.Add(this.DataManager.GetType().Name, new Dictionary<string,string>(){{fld, "CONTAINS"}});
                        (item as TextBoxItem).DefaultSearch = "CONTAINS";
                    }
                }
                pSearchManager.AddItem(item);
            }
        }
        #endregion

        #region IEditorForm
        /// <summary>
        /// Gets or sets the IEditorForm object.
        /// </summary>
        public IEditorForm EditorForm { get; set; }
        #endregion

        #region ShowSearchWindowAsFirst
        /// <summary>
        /// Gets or sets a boolean indicating that the search window should be visible before to load data.
        /// If true data are not loaded and LoadDataSource must be called
        /// </summary>
        public bool ShowSearchWindowAsFirst { get; set; }
        #endregion

        #region Override Methods

        /// <summary>
        /// Completion handler of the CSV export. Off the UI thread it re-enters itself through
        /// Invoke; on it, it detaches both export handlers and hides the progress panel.
        /// </summary>
        private void endExport(object result)
        {
            try
            {
                if (this.InvokeRequired)
                    Invoke(new DBLib.DataManager.EndDataLoadingHandler(endExport), result);
                else
                {
                    DataManager.DataLoading -= new DBLib.DataManager.DataLoadingHandler(dataLoading);
                    DataManager.EndDataLoading -= new DBLib.DataManager.EndDataLoadingHandler(endExport);
                    ProgressPanelVisible = false;
                    // A null result shows no completion message.
                    if (result != null)
                    {
                        Messagebox.OkMessage.ShowDialog(AdvUIDataManager.Resources.Resource.ExportComplete);
                    }
                }
            }
            catch (Exception ex)
            {
                Log.LogFile.ShowError(ex);
            }
        }

        /// <summary>
        /// Completion handler of a data load, marshalled to the UI thread like endExport. It
        /// detaches every loading handler and shows the loaded list, or an empty view with zero
        /// pages.
        /// </summary>
        private void endDataLoading(object result)
        {
            try
            {
                if (this.InvokeRequired)
                    Invoke(new DBLib.DataManager.EndDataLoadingHandler(endDataLoading), result);
                else
                {
                    DataManager.DataLoading -= new DBLib.DataManager.DataLoadingHandler(dataLoading);
                    DataManager.EndDataLoading -= new DBLib.DataManager.EndDataLoadingHandler(endDataLoading);
                    pDataLoadingManager.EndDataLoading -= new DataLoadingManager<T>.EndDataLoadingHandler(endDataLoadingManager);

                    if (result != null)
                    {
                        // The result is cast to List<T>, so the loader must deliver that type.
                        List<T> data = (List<T>)result;
                        WrapDataView.DataSource = data;
                        // A null command lets updateCaption take pCommand or create one for the
                        // recount.
                        updateCaption(null, true);
                    }
                    else
                    {
                        WrapDataView.DataSource = null;
                        CaptionPage = ScrollDataManager.GetPagesNumberStringFormat(0);
                    }

                    ProgressPanelVisible = false;

                }
            }
            catch (Exception ex)
            {
                Log.LogFile.ShowError(ex);
            }
        }
        /// <summary>
        /// Typed completion handler. Off the UI thread it forwards to endDataLoading with the same
        /// list; on it, it does the same work with a List&lt;T&gt;.
        /// </summary>
        private void endDataLoadingManager(List<T> result)
        {
            try
            {
                if (this.InvokeRequired)
                    Invoke(new DBLib.DataManager.EndDataLoadingHandler(endDataLoading), result);
                else
                {
                    DataManager.DataLoading -= new DBLib.DataManager.DataLoadingHandler(dataLoading);
                    DataManager.EndDataLoading -= new DBLib.DataManager.EndDataLoadingHandler(endDataLoading);
                    pDataLoadingManager.EndDataLoading -= new DataLoadingManager<T>.EndDataLoadingHandler(endDataLoadingManager);

                    if (result != null)
                    {
                        List<T> data = result;
                        WrapDataView.DataSource = data;
                        updateCaption(null, true);
                    }
                    else
                    {
                        WrapDataView.DataSource = null;
                        CaptionPage = ScrollDataManager.GetPagesNumberStringFormat(0);
                    }

                    ProgressPanelVisible = false;

                }
            }
            catch (Exception ex)
            {
                Log.LogFile.ShowError(ex);
            }
        }

        /// <summary>
        /// Progress handler, marshalled to the UI thread. It shows "index/itemsNumber", or just the
        /// index when the total is zero or less. Example: 40 and 200 give "40/200".
        /// </summary>
        private void dataLoading(int index, int itemsNumber)
        {
            try
            {
                if (this.InvokeRequired)
                    Invoke(new DBLib.DataManager.DataLoadingHandler(dataLoading), index, itemsNumber);
                else
                {
                    ProgressBar = itemsNumber > 0 ? string.Format("{0}/{1}", index, itemsNumber) : string.Format("{0}", index);
                }
            }
            catch (Exception ex)
            {
                Log.LogFile.ShowError(ex);
            }
        }
        #endregion
    }
}
