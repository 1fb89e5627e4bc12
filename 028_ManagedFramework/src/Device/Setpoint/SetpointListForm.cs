/*
 * Shows setpoints one page at a time in a wrap view, loading each page from SetpointManager by
 * offset and length. Clicking an item makes it the manager's Current, edits it in a modal
 * SetpointEditorForm, then reloads. After the reload the shown page is recomputed from the
 * manager's Position. The command bar's page buttons move through pages via pScrollDataManager,
 * and a move reloads only when it actually changes the page.
 */
namespace ManagedFramework.Device.Setpoint
{
    using System;
    using AccessLvl;
    using AdvUIControls;
    using AdvUIDataManager.List;
    using ManagedFramework.Device.Printer;
    using ManagedFramework.Localization.Resources;
    using Renvaren.UIElements;

    internal partial class SetpointListForm : AdvUIForm
    {
        /// <summary>
        /// Built with 6, and its PageItemsNumber is used as the page size in every offset and
        /// page-index calculation below.
        /// </summary>
        private readonly ScrollDataManager pScrollDataManager = new ScrollDataManager(6);

        public SetpointListForm()
        {
            InitializeComponent();

            this.tableCmd.Click += new TableCmd.ClickDelegate(this.tableCmd_Click);
            this.tableCmd.ButtonSearchEnabled = false;
            this.tableCmd.ButtonSortEnabled = false;

            this.initTemplate();
            this.initDataSource();
            this.wrapDataView.ItemClicked += this.itemClicked;

            this.tableCmd.ButtonAddEnabled = false;
            this.tableCmd.ButtonDeleteEnabled = false;
            this.tableCmd.ButtonPrintEnabled = false;
        }

        private void itemClicked(object sender, EventArgs e)
        {
            // SelectedItem must be a Setpoint or the cast throws. Current is set before the editor
            // is built because the editor receives it.
            SetpointManager.Instance.Current = (Setpoint)this.wrapDataView.SelectedItem;

            SetpointEditorForm setpointEditorForm = new SetpointEditorForm(SetpointManager.Instance.Current);
            setpointEditorForm.ShowDialog();
            // The dialog is disposed explicitly once ShowDialog returns.
            setpointEditorForm.Dispose();

            this.initDataSource();
        }

        private void tableCmd_Click(TableCmd.Button buttonClick)
        {
            switch (buttonClick)
            {
                // Buttons without a case here, such as search, sort, add and delete, do nothing.
                default:
                    return;
                case TableCmd.Button.PageFirst:
                    this.loadFirstPage();
                    return;
                case TableCmd.Button.PageNext:
                    this.loadNextPage();
                    return;
                case TableCmd.Button.PagePrev:
                    this.loadPrevPage();
                    return;
                case TableCmd.Button.PageLast:
                    this.loadLastPage();
                    return;
                case TableCmd.Button.Print:
                    // Prints every row the manager holds using the "Setpoint.xml" layout, not just
                    // the visible page.
                    PrinterManager.Print(PrinterManager.SelectPrint(), "Setpoint.xml", SetpointManager.Instance.Rows, true);
                    return;
                case TableCmd.Button.Exit:
                    this.Close();
                    return;
            }
        }

        private void initDataSource()
        {
            this.initCurrentPage();
            this.loadDataSource();
        }

        private void initCurrentPage()
        {
            if (SetpointManager.Instance.Position.HasValue)
            {
                // Integer division, for example Position 13 with 6 per page gives page index 2,
                // rows 12 to 17.
                this.pScrollDataManager.CurrentPage = SetpointManager.Instance.Position.Value / this.pScrollDataManager.PageItemsNumber;
            }
            else
            {
                this.pScrollDataManager.CurrentPage = 0;
            }
        }

        private void loadDataSource()
        {
            // Offset is page index times page size, so page 2 loads Load(12, 6).
            this.wrapDataView.DataSource = SetpointManager.Instance.Load(this.pScrollDataManager.CurrentPage * this.pScrollDataManager.PageItemsNumber, this.pScrollDataManager.PageItemsNumber);
            this.wrapDataView.SelectedItem = SetpointManager.Instance.Current;
            this.updatePagesNumber();
        }

        private void loadNextPage()
        {
            // A null result means no further page exists, so the current data is left as it is.
            if (this.pScrollDataManager.NextPage(SetpointManager.Instance.Count).HasValue)
            {
                this.loadDataSource();
            }
            return;
        }

        private void loadFirstPage()
        {
            if (this.pScrollDataManager.FirstPage().HasValue)
            {
                this.loadDataSource();
            }
            return;
        }

        private void loadPrevPage()
        {
            if (this.pScrollDataManager.PrevPage().HasValue)
            {
                this.loadDataSource();
            }
            return;
        }

        private void loadLastPage()
        {
            if (this.pScrollDataManager.LastPage(SetpointManager.Instance.Count).HasValue)
            {
                this.loadDataSource();
            }
            return;
        }

        private void initTemplate()
        {
            this.wrapDataView.DataTemplate = new SetpointListTemplate();
        }

        private void updatePagesNumber()
        {
            int pagesNumber = this.pScrollDataManager.GetPagesNumber(SetpointManager.Instance.Count);

            // With no pages the raw index is shown, as "[0 / 0]". Otherwise the index is made
            // 1-based, so index 2 of 4 pages reads "[3 / 4]".
            if (pagesNumber == 0)
            {
                this.uiLabelCaption.Text = string.Format("{2} [{0} / {1}]", this.pScrollDataManager.CurrentPage, pagesNumber, Resource.uiLabelCaptionSetpointForm);
                return;
            }

            this.uiLabelCaption.Text = string.Format("{2} [{0} / {1}]", this.pScrollDataManager.CurrentPage + 1, pagesNumber, Resource.uiLabelCaptionSetpointForm);
        }
    }
}
