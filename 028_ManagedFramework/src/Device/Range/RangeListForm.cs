/*
 * Lists the ranges kept by RangeManager.Instance, six a page, in a WrapDataView whose items are
 * RangeListTemplate panels bound to Range.Description. The paging buttons of the TableCmd move
 * pScrollDataManager's page and load that slice again. Exit closes the form. Clicking an item
 * makes it RangeManager's Current, opens the editor modally and then rebuilds the list from
 * RangeManager's Position. The form and the editor share their state only through RangeManager's
 * Current, Position and Count.
 */
namespace ManagedFramework.Device.Range
{
    using System;
    using AccessLvl;
    using AdvUIControls;
    using AdvUIControls.Media;
    using AdvUIDataManager.List;
    using ManagedFramework.Localization.Resources;
    using Renvaren.UIElements;

    /// <summary>
    /// The paged list of the ranges (six a page), as SetpointListForm lists the setpoints: a click
    /// opens RangeEditorForm on the range, Exit closes the list.
    /// </summary>
    internal partial class RangeListForm : AdvUIForm
    {
        /// <summary>
        /// Six items a page: page n starts at range n * 6.
        /// </summary>
        private readonly ScrollDataManager pScrollDataManager = new ScrollDataManager(6);

        public RangeListForm()
        {
            InitializeComponent();

            // Dispose removes this handler and the ItemClicked one again.
            this.tableCmd.Click += new TableCmd.ClickDelegate(this.tableCmd_Click);
            this.tableCmd.ButtonSearchEnabled = false;
            this.tableCmd.ButtonSortEnabled = false;

            this.wrapDataView.DataTemplate = new RangeListTemplate();
            this.initDataSource();
            this.wrapDataView.ItemClicked += this.itemClicked;

            this.tableCmd.ButtonAddEnabled = false;
            this.tableCmd.ButtonDeleteEnabled = false;
            this.tableCmd.ButtonPrintEnabled = false;
        }

        private void itemClicked(object sender, EventArgs e)
        {
            // Storing the selection in RangeManager lets loadDataSource select it again after any
            // reload.
            RangeManager.Instance.Current = (Range)this.wrapDataView.SelectedItem;

            using (RangeEditorForm rangeEditorForm = new RangeEditorForm(RangeManager.Instance.Current))
                rangeEditorForm.ShowDialog();

            // After the editor closes, the list goes back to the page of the remembered range, not
            // the page last shown.
            this.initDataSource();
        }

        private void tableCmd_Click(TableCmd.Button buttonClick)
        {
            int? page = null;
            switch (buttonClick)
            {
                case TableCmd.Button.PageFirst:
                    page = this.pScrollDataManager.FirstPage();
                    break;
                case TableCmd.Button.PageNext:
                    page = this.pScrollDataManager.NextPage(RangeManager.Instance.Count);
                    break;
                case TableCmd.Button.PagePrev:
                    page = this.pScrollDataManager.PrevPage();
                    break;
                case TableCmd.Button.PageLast:
                    page = this.pScrollDataManager.LastPage(RangeManager.Instance.Count);
                    break;
                case TableCmd.Button.Exit:
                    this.Close();
                    return;
            }
            // Buttons this switch does not handle leave page null, so nothing is loaded again for
            // them.
            if (page.HasValue)
            {
                this.loadDataSource();
            }
        }

        /// <summary>
        /// Starts on the page of the remembered range, else on the first page.
        /// </summary>
        private void initDataSource()
        {
            // Integer division gives the page index: with Position 13, 13 / 6 = 2, the third page,
            // which holds ranges 12 to 17. With no Position the list starts on page 0.
            this.pScrollDataManager.CurrentPage = RangeManager.Instance.Position.HasValue ? RangeManager.Instance.Position.Value / this.pScrollDataManager.PageItemsNumber : 0;
            this.loadDataSource();
        }

        private void loadDataSource()
        {
            // The slice starts at CurrentPage * PageItemsNumber: page 2 loads 6 ranges from index
            // 12.
            this.wrapDataView.DataSource = RangeManager.Instance.Load(this.pScrollDataManager.CurrentPage * this.pScrollDataManager.PageItemsNumber, this.pScrollDataManager.PageItemsNumber);
            this.wrapDataView.SelectedItem = RangeManager.Instance.Current;

            int pagesNumber = this.pScrollDataManager.GetPagesNumber(RangeManager.Instance.Count);
            // The caption is the resource text followed by "[page / pages]". With no ranges it
            // shows "[0 / 0]", not "[1 / 0]".
            this.uiLabelCaption.Text = string.Format("{2} [{0} / {1}]", pagesNumber == 0 ? 0 : this.pScrollDataManager.CurrentPage + 1, pagesNumber, Resource.uiLabelCaptionRangeForm);
        }
    }

    /// <summary>
    /// One range of the list: its description (instance, scale, output and limits).
    /// </summary>
    internal class RangeListTemplate : UIUserPanel
    {
        public RangeListTemplate()
        {
            AdvUILabel uiLabelDescription = new AdvUILabel();
            uiLabelDescription.DataBindings.Add(new ElementBinding("Text", "Description", System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged, false));
            uiLabelDescription.Font = new System.Drawing.Font("Roboto", 12F, System.Drawing.FontStyle.Bold);
            uiLabelDescription.Layout = new ElementLayout(HAlignment.Stretch, VAlignment.Stretch, 0, 0, 0, 0, 299, 94);
            // The label stretches over the whole panel, so its mouse-up is passed on to the panel
            // as the panel's own.
            uiLabelDescription.MouseUp += (sender, e) => OnMouseUp(e);
            this.Children.Add(uiLabelDescription);
            this.EnableScroll = false;
            this.Padding = new Thickness(3);
            this.RoundedCornerRadius = 3;
            this.Size = new System.Drawing.Size(305, 100);
        }

        protected override void OnMouseDown(UIMouseEventArgs e)
        {
            // The beep plays on the press, before the base handling runs.
            Beeper.Instance.Play();
            base.OnMouseDown(e);
        }
    }
}
