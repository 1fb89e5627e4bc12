/*
 * Builds a paged command bar for table views: a fixed Close button sits beside a page panel. The
 * panel's first page holds the search and record-navigation buttons. Its later pages, built only
 * when first needed, hold the edit, sort, print and export buttons. Every command button reports
 * through the single Click event as a Button value, while the page-switching buttons only move the
 * page panel. An enable state set before a lazily built button exists is kept in a field and
 * applied when that button is created. AddButton lets callers append their own buttons to the last
 * page, opening a new page when one fills.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Renvaren.UIElements;
using AdvUIControls;

namespace AccessLvl
{
	/// <summary>
	/// The control raises Button values and leaves the handling to its owner, which subscribes to
	/// Click. Pages are kept as children of uiPagePanel: index 0 is uiUniformGrid1, then
	/// uiUniformGrid2 and uiUniformGrid3 once created, then any pages that AddButton opens.
	/// </summary>
	public class TableCmd : UIUserPanel
    {
        /// <summary>
        /// The primary names carry explicit values 0 to 13, and every alias below reuses one of
        /// them. So an alias is the same number: a switch on the enum cannot hold both INSERT and
        /// Add as separate cases, and a handler comparing against Add also matches INSERT.
        /// </summary>
        public enum Button
        { NEXT = 0, PREV = 1, LAST = 2, FIRST = 3, SEARCH = 4, CLOSE = 5, INSERT = 6, UPDATE = 7, DELETE = 8, PRINT=9, SORT=10, EXPORT=11, NEXT_CMD=12, PREV_CMD = 13,
          // The names the list forms (003) and the setpoint list (028) give the same buttons. 003's
          // Previous and CliffLeft load the next and the last page (EditableObjectForm), so they
          // stand on the Next and Last buttons.
          EXIT = CLOSE, Exit = CLOSE, Search = SEARCH, Add = INSERT, Modify = UPDATE, Delete = DELETE, Print = PRINT, Sort = SORT, Export = EXPORT,
          Previous = NEXT, Next = PREV, CliffLeft = LAST, CliffRight = FIRST, PageNext = NEXT, PagePrev = PREV, PageFirst = FIRST, PageLast = LAST };
        /// <summary>
        /// The handler receives only the pressed button's value, with no sender and no mouse
        /// details.
        /// </summary>
        public delegate void ClickDelegate(Button buttonClick);

        /// <summary>
        /// Raised only through OnClick. NEXT_CMD and PREV_CMD are never raised, because the
        /// page-switching buttons move the panel directly instead.
        /// </summary>
        public event ClickDelegate Click;

        #region * Private property
        /// <summary>
        /// These six flags hold the enable state requested for buttons that createGrid2 or
        /// createGrid3 has not built yet. They default to true, so a lazily built button starts
        /// enabled unless a setter ran earlier. Once the button exists, the setters write to it
        /// directly and the flag is no longer read.
        /// </summary>
        private bool pButtonAddEnabled = true;
        private bool pButtonModifyEnabled = true;
        private bool pButtonDeleteEnabled = true;
        private bool pButtonSortEnabled = true;
        private bool pButtonPrintEnabled = true;
        private bool pButtonExportCSVCmdEnabled = true;
        #endregion //* Private property

        #region * Constructors
        /// <summary>
        /// initResources must run after InitializeComponent, because it assigns text and images to
        /// buttons that InitializeComponent creates. The buttons of pages two and three get their
        /// resources later, inside createGrid2 and createGrid3.
        /// </summary>
        public TableCmd()
        {
            InitializeComponent();
            initResources();
        }
        #endregion //* Constructors

        #region * Initialization
        /// <summary>
        /// Covers only the buttons that exist after InitializeComponent: Close, Search, the four
        /// navigation buttons and the first page's next-page button.
        /// </summary>
        private void initResources()
        {
            //
            // Button navigation
            //
            initResources(uiButtonClose, AccessLvl.TableCmd.Button.CLOSE);
            initResources(uiButtonSearch, AccessLvl.TableCmd.Button.SEARCH);
            initResources(uiButtonNext, AccessLvl.TableCmd.Button.NEXT);
            initResources(uiButtonPrev, AccessLvl.TableCmd.Button.PREV);
            initResources(uiButtonFirst, AccessLvl.TableCmd.Button.FIRST);
            initResources(uiButtonLast, AccessLvl.TableCmd.Button.LAST);
            initResources(uiButtonNextCmd, AccessLvl.TableCmd.Button.NEXT_CMD);
        }

        /// <summary>
        /// Looks up the text and image for a button value in the shared TableCmdResourceManager
        /// instance and copies both onto the control. Because aliases share values, asking for Add
        /// or INSERT yields the same resource.
        /// </summary>
        private void initResources(AdvUIButton uiItem, Button item)
        {
            BtnResources resource = TableCmdResourceManager.Instance.GetResource(item);
            uiItem.Text = resource.Text;
            uiItem.SmartImage = resource.Image;
        }
        #endregion //* Initialization

        #region *Properties

        /// <summary>
        /// Setter only, with no getter. The navigation, Search, Close and NextCmd buttons always
        /// exist after construction, so these setters write straight to the control without a null
        /// check.
        /// </summary>
        public bool ButtonFirstEnabled
        {
            set
            {
                this.SuspendLayout();
                uiButtonFirst.Enabled = value;
                this.ResumeLayout();
            }
        }

        public bool ButtonLastEnabled
        {
            set
            {
                this.SuspendLayout();
                uiButtonLast.Enabled = value;
                this.ResumeLayout();
            }
        }

        public bool ButtonPrevEnabled
        {
            set
            {
                this.SuspendLayout();
                uiButtonPrev.Enabled = value;
                this.ResumeLayout();
            }
        }

        public bool ButtonNextEnabled
        {
            set
            {
                this.SuspendLayout();
                uiButtonNext.Enabled = value;
                this.ResumeLayout();
            }
        }

        /// <summary>
        /// Uses two paths. If the button has already been built, it is enabled or disabled at once.
        /// Otherwise the value is stored in pButtonAddEnabled, and createGrid2 copies it onto the
        /// new button. Calling this before the second page is opened is therefore safe and still
        /// takes effect.
        /// </summary>
        public bool ButtonAddEnabled
        {
            set
            {
                if (uiButtonAdd != null)
                {
                    this.SuspendLayout();
                    uiButtonAdd.Enabled = value;
                    this.ResumeLayout();
                }
                else
                {
                    pButtonAddEnabled = value;
                }
            }

        }

        /// <summary>
        /// Works like ButtonAddEnabled, with pButtonModifyEnabled as the stored value read by
        /// createGrid2.
        /// </summary>
        public bool ButtonModifyEnabled
        {
            set
            {
                if (uiButtonModify != null)
                {
                    this.SuspendLayout();
                    uiButtonModify.Enabled = value;
                    this.ResumeLayout();
                }
                else
                {
                    pButtonModifyEnabled = value;
                }
            }

        }

        /// <summary>
        /// Works like ButtonAddEnabled, with pButtonDeleteEnabled as the stored value read by
        /// createGrid2.
        /// </summary>
        public bool ButtonDeleteEnabled
        {
            set
            {
                if (uiButtonDelete != null)
                {
                    this.SuspendLayout();
                    uiButtonDelete.Enabled = value;
                    this.ResumeLayout();
                }
                else
                {
                    pButtonDeleteEnabled = value;
                }
            }

        }

        /// <summary>
        /// Close lives outside the page panel, so disabling it affects the button shown on every
        /// page.
        /// </summary>
        public bool ButtonCloseEnabled
        {
            set
            {
                this.SuspendLayout();
                uiButtonClose.Enabled = value;
                this.ResumeLayout();
            }
        }

        /// <summary>
        /// Sort is built by createGrid2; until then the value waits in pButtonSortEnabled.
        /// </summary>
        public bool ButtonSortEnabled 
        {
            set
            {
                if (uiButtonSort != null)
                {
                    this.SuspendLayout();
                    uiButtonSort.Enabled = value;
                    this.ResumeLayout();
                }
                else
                {
                    pButtonSortEnabled = value;
                }
            }

        }

        public bool ButtonSearchEnabled
        {
            set
            {
                this.SuspendLayout();
                uiButtonSearch.Enabled = value;
                this.ResumeLayout();
            }
        }

        /// <summary>
        /// Print is built by createGrid3, the third page, so the stored value can wait through two
        /// lazy steps.
        /// </summary>
        public bool ButtonPrintEnabled
        {
            set
            {
                if (uiButtonPrint != null)
                {
                    this.SuspendLayout();
                    uiButtonPrint.Enabled = value;
                    this.ResumeLayout();
                }
                else
                {
                    pButtonPrintEnabled = value;
                }
            }

        }


        /// <summary>
        /// Affects only the first page's next-page button. The next-page buttons created later, in
        /// createGrid2 and by AddButton, are separate controls and are not changed by this setter.
        /// </summary>
        public bool ButtonNextCmdEnabled
        {
            set
            {
                this.SuspendLayout();
                uiButtonNextCmd.Enabled = value;
                this.ResumeLayout();
            }
        }

        /// <summary>
        /// Export is built by createGrid3; until then the value waits in
        /// pButtonExportCSVCmdEnabled.
        /// </summary>
        public bool ButtonExportCSVCmdEnabled
        {
            set
            {
                if (uiButton_ExportCSV != null)
                {
                    this.SuspendLayout();
                    uiButton_ExportCSV.Enabled = value;
                    this.ResumeLayout();
                }
                else
                {
                    pButtonExportCSVCmdEnabled = value;
                }
            }

        }
        #endregion *Properties

        #region * Events
        /// <summary>
        /// The null check lets a click with no subscribers pass silently instead of throwing.
        /// </summary>
        private void OnClick(Button button)
        {
            if (Click != null)
            {
                this.Click(button);
            }
        }
        #endregion * Events

        #region *** Handlers ***

        /// <summary>
        /// Each handler below maps one fixed button to its enum value. Add reports INSERT and
        /// Modify reports UPDATE.
        /// </summary>
        private void uiButtonClose_Click(object sender, UIMouseEventArgs e)
        {
            this.OnClick(Button.CLOSE);
        }

        private void uiButtonSearch_Click(object sender, UIMouseEventArgs e)
        {
            this.OnClick(Button.SEARCH);
        }

        private void uiButtonFirst_Click(object sender, UIMouseEventArgs e)
        {
            this.OnClick(Button.FIRST);
        }

        private void uiButtonLast_Click(object sender, UIMouseEventArgs e)
        {
            this.OnClick(Button.LAST);
        }

        private void uiButtonPrev_Click(object sender, UIMouseEventArgs e)
        {
            this.OnClick(Button.PREV);
        }

        private void uiButtonNext_Click(object sender, UIMouseEventArgs e)
        {
            this.OnClick(Button.NEXT);
        }

        private void uiButtonSort_Click(object sender, UIMouseEventArgs e)
        {
            this.OnClick(Button.SORT);
        }

        private void uiButtonPrint_Click(object sender, UIMouseEventArgs e)
        {
            this.OnClick(Button.PRINT);
        }

        private void uiButtonDelete_Click(object sender, Renvaren.UIElements.UIMouseEventArgs e)
        {
            this.OnClick(Button.DELETE);
        }

        private void uiButtonAdd_Click(object sender, Renvaren.UIElements.UIMouseEventArgs e)
        {
            this.OnClick(Button.INSERT);
        }

        /// <summary>
        /// Every next-page button on the first page, or created by AddButton, routes here. Calling
        /// createGrid2 again after the page exists returns at once, so only the page change
        /// happens.
        /// </summary>
        private void uiButtonNextCmd_Click(object sender, Renvaren.UIElements.UIMouseEventArgs e)
        {
            createGrid2(); //Kreiranje tocnog panela samo na zahtjev
            uiPagePanel.ShowNextPage();
        }
 
        /// <summary>
        /// Builds the second page once. The null check on uiUniformGrid2 stops a second call from
        /// adding a duplicate page to the panel.
        /// </summary>
        private void createGrid2()
        {
                //Ukoliko je već kreiran
                if (uiUniformGrid2 != null)
                    return;
                this.SuspendLayout();
                this.uiUniformGrid2 = new Renvaren.UIElements.UIUniformGrid();
                // Six equal columns in one row, the same shape as the first page. Six buttons are
                // added below, so this page is full.
                this.uiUniformGrid2.Columns = 6;
                this.uiUniformGrid2.Font = null;
                this.uiUniformGrid2.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Stretch, Renvaren.UIElements.VAlignment.Stretch, 0, 0, 0, 0, 519, 74);
                this.uiUniformGrid2.Name = "TCuiUniformGrid2";
                this.uiUniformGrid2.Rows = 1;
                this.uiUniformGrid2.TabIndex = 4;

                //
                // uiButtonPrevCmd
                //
                this.uiButtonPrevCmd = new AdvUIButton();
                this.uiButtonPrevCmd.Font = new System.Drawing.Font("Roboto", 12f, FontStyle.Bold);
                this.uiButtonPrevCmd.IsFocusable = false;
                this.uiButtonPrevCmd.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Stretch, Renvaren.UIElements.VAlignment.Stretch, 0, 0, 0, 0, 86, 74);
                this.uiButtonPrevCmd.Name = "TCuiButtonPrevCmd";
                this.uiButtonPrevCmd.RoundedCornerRadius = 0;
                this.uiButtonPrevCmd.TextImageRelation = Renvaren.UIElements.TextImageRelation.ImageAboveText;
                this.uiButtonPrevCmd.TextImageSpacing = 3;
                this.uiButtonPrevCmd.Click += new Renvaren.UIElements.UIMouseEventHandler(this.uiButtonPrevCmd_Click);
                initResources(uiButtonPrevCmd, AccessLvl.TableCmd.Button.PREV_CMD);

                //
                // uiButtonAdd
                //
                this.uiButtonAdd = new AdvUIButton();
                this.uiButtonAdd.Font = new System.Drawing.Font("Roboto", 12f, FontStyle.Bold);
                // Add, Modify and Delete are the only buttons on this page given an AccessLevel:
                // ADVANCED for Add, SETUP for the other two.
                this.uiButtonAdd.AccessLevel = AccessLevelEnum.ADVANCED;
                this.uiButtonAdd.IsFocusable = false;
                this.uiButtonAdd.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Stretch, Renvaren.UIElements.VAlignment.Stretch, 0, 0, 0, 0, 86, 74);
                this.uiButtonAdd.Name = "TCuiButtonAdd";
                this.uiButtonAdd.RoundedCornerRadius = 0;
                this.uiButtonAdd.TextImageRelation = Renvaren.UIElements.TextImageRelation.ImageAboveText;
                this.uiButtonAdd.TextImageSpacing = 3;
                this.uiButtonAdd.Click += new Renvaren.UIElements.UIMouseEventHandler(this.uiButtonAdd_Click);
                // Applies any enable state that ButtonAddEnabled stored before this button
                // existed.
                this.uiButtonAdd.Enabled = pButtonAddEnabled;
                initResources(uiButtonAdd, AccessLvl.TableCmd.Button.INSERT);


                //
                // uiButtonModify
                //
                this.uiButtonModify = new AdvUIButton();
                this.uiButtonModify.Font = new System.Drawing.Font("Roboto", 12f, FontStyle.Bold);
                this.uiButtonModify.AccessLevel = AccessLevelEnum.SETUP;
                this.uiButtonModify.IsFocusable = false;
                this.uiButtonModify.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Stretch, Renvaren.UIElements.VAlignment.Stretch, 0, 0, 0, 0, 86, 74);
                this.uiButtonModify.Name = "TCuiButtonModify";
                this.uiButtonModify.RoundedCornerRadius = 0;
                this.uiButtonModify.TextImageRelation = Renvaren.UIElements.TextImageRelation.ImageAboveText;
                this.uiButtonModify.TextImageSpacing = 3;
                this.uiButtonModify.Click += new Renvaren.UIElements.UIMouseEventHandler(this.uiButtonModify_Click);
                this.uiButtonModify.Enabled = pButtonModifyEnabled;
                initResources(uiButtonModify, AccessLvl.TableCmd.Button.UPDATE);

                //
                // uiButtonDelete
                //
                this.uiButtonDelete = new AdvUIButton();
                this.uiButtonDelete.Font = new System.Drawing.Font("Roboto", 12f, FontStyle.Bold);
                this.uiButtonDelete.AccessLevel = AccessLevelEnum.SETUP;
                this.uiButtonDelete.IsFocusable = false;
                this.uiButtonDelete.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Stretch, Renvaren.UIElements.VAlignment.Stretch, 0, 0, 0, 0, 86, 74);
                this.uiButtonDelete.Name = "TCuiButtonDelete";
                this.uiButtonDelete.RoundedCornerRadius = 0;
                this.uiButtonDelete.TextImageRelation = Renvaren.UIElements.TextImageRelation.ImageAboveText;
                this.uiButtonDelete.TextImageSpacing = 3;
                this.uiButtonDelete.Click += new Renvaren.UIElements.UIMouseEventHandler(this.uiButtonDelete_Click);
                this.uiButtonDelete.Enabled = pButtonDeleteEnabled;
                initResources(uiButtonDelete, AccessLvl.TableCmd.Button.DELETE);

                //
                // uiButtonSort
                //
                this.uiButtonSort = new AdvUIButton();
                this.uiButtonSort.Font = new System.Drawing.Font("Roboto", 12f, FontStyle.Bold);
                this.uiButtonSort.IsFocusable = false;
                this.uiButtonSort.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Stretch, Renvaren.UIElements.VAlignment.Stretch, 0, 0, 0, 0, 86, 74);
                this.uiButtonSort.Name = "TCuiButtonSort";
                this.uiButtonSort.RoundedCornerRadius = 0;
                this.uiButtonSort.TextImageRelation = Renvaren.UIElements.TextImageRelation.ImageAboveText;
                this.uiButtonSort.TextImageSpacing = 3;
                this.uiButtonSort.Click += new Renvaren.UIElements.UIMouseEventHandler(this.uiButtonSort_Click);
                this.uiButtonSort.Enabled = pButtonSortEnabled;
                initResources(uiButtonSort, AccessLvl.TableCmd.Button.SORT);

                //
                // uiButtonNext2Cmd
                //
                this.uiButtonNext2 = new AdvUIButton();
                this.uiButtonNext2.Font = new System.Drawing.Font("Roboto", 12f, FontStyle.Bold);
                this.uiButtonNext2.IsFocusable = false;
                this.uiButtonNext2.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Stretch, Renvaren.UIElements.VAlignment.Stretch, 0, 0, 0, 0, 86, 74);
                this.uiButtonNext2.Name = "TCuiButtonNext2";
                this.uiButtonNext2.RoundedCornerRadius = 0;
                this.uiButtonNext2.TextImageRelation = Renvaren.UIElements.TextImageRelation.ImageAboveText;
                this.uiButtonNext2.TextImageSpacing = 3;
                // The second page's forward button is wired to a different handler from the first
                // page's, because moving forward from here must build the third page instead.
                this.uiButtonNext2.Click += new Renvaren.UIElements.UIMouseEventHandler(this.uiButtonNext2Cmd_Click);
                initResources(uiButtonNext2, AccessLvl.TableCmd.Button.NEXT_CMD);

                //
                // createGrid2
                //
                this.uiUniformGrid2.Children.Add(uiButtonPrevCmd);
                this.uiUniformGrid2.Children.Add(uiButtonAdd);
                this.uiUniformGrid2.Children.Add(uiButtonModify);
                this.uiUniformGrid2.Children.Add(uiButtonDelete);
                this.uiUniformGrid2.Children.Add(uiButtonSort);
                this.uiUniformGrid2.Children.Add(uiButtonNext2);
                // This grid goes after uiUniformGrid1, so it becomes page index 1 as long as
                // AddButton has not appended pages first. AddButton always builds this grid before
                // it appends anything.
                uiPagePanel.Children.Add(uiUniformGrid2);
                this.ResumeLayout();
        }

        /// <summary>
        /// Builds the third page if needed, then advances the panel from page two to page three.
        /// </summary>
        private void uiButtonNext2Cmd_Click(object sender, Renvaren.UIElements.UIMouseEventArgs e)
        {
                createGrid3(); //Kreiranje tocnog panela samo na zahtjev
                uiPagePanel.ShowNextPage();
        }

        /// <summary>
        /// Builds the third page once, guarded by the null check on uiUniformGrid3 in the same way
        /// as createGrid2.
        /// </summary>
        private void createGrid3()
        {
                //Ukoliko je već kreiran
                if (uiUniformGrid3 != null)
                    return;
                this.SuspendLayout();
                this.uiUniformGrid3 = new Renvaren.UIElements.UIUniformGrid();
                this.uiUniformGrid3.Columns = 6;
                this.uiUniformGrid3.Font = null;
                this.uiUniformGrid3.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Stretch, Renvaren.UIElements.VAlignment.Stretch, 0, 0, 0, 0, 519, 74);
                this.uiUniformGrid3.Name = "TCuiUniformGrid3";
                this.uiUniformGrid3.Rows = 1;
                this.uiUniformGrid3.TabIndex = 5;

                //
                // uiButtonPrev2Cmd
                //
                this.uiButtonPrev2 = new AdvUIButton();
                this.uiButtonPrev2.Font = new System.Drawing.Font("Roboto", 12f, FontStyle.Bold);
                this.uiButtonPrev2.IsFocusable = false;
                this.uiButtonPrev2.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Stretch, Renvaren.UIElements.VAlignment.Stretch, 0, 0, 0, 0, 86, 74);
                this.uiButtonPrev2.Name = "TCuiButtonPrev2";
                this.uiButtonPrev2.RoundedCornerRadius = 0;
                this.uiButtonPrev2.TextImageRelation = Renvaren.UIElements.TextImageRelation.ImageAboveText;
                this.uiButtonPrev2.TextImageSpacing = 3;
                // Reuses the handler of the second page's back button, since going back only calls
                // ShowPreviousPage and needs no page-specific work.
                this.uiButtonPrev2.Click += new Renvaren.UIElements.UIMouseEventHandler(this.uiButtonPrevCmd_Click);
                initResources(uiButtonPrev2, AccessLvl.TableCmd.Button.PREV_CMD);

                //
                // uiButtonPrint
                //
                this.uiButtonPrint = new AdvUIButton();
                this.uiButtonPrint.Font = new System.Drawing.Font("Roboto", 12f, FontStyle.Bold);
                this.uiButtonPrint.IsFocusable = false;
                this.uiButtonPrint.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Stretch, Renvaren.UIElements.VAlignment.Stretch, 0, 0, 0, 0, 86, 74);
                this.uiButtonPrint.Name = "TCuiButtonPrint";
                this.uiButtonPrint.RoundedCornerRadius = 0;
                this.uiButtonPrint.TextImageRelation = Renvaren.UIElements.TextImageRelation.ImageAboveText;
                this.uiButtonPrint.TextImageSpacing = 3;
                this.uiButtonPrint.Click += new Renvaren.UIElements.UIMouseEventHandler(this.uiButtonPrint_Click);
                this.uiButtonPrint.Enabled = pButtonPrintEnabled;
                initResources(uiButtonPrint, AccessLvl.TableCmd.Button.PRINT);

                //
                // uiButtonExportCSV
                //
                this.uiButton_ExportCSV = new AdvUIButton();
                this.uiButton_ExportCSV.Font = new System.Drawing.Font("Roboto", 12f, FontStyle.Bold);
                this.uiButton_ExportCSV.IsFocusable = false;
                this.uiButton_ExportCSV.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Stretch, Renvaren.UIElements.VAlignment.Stretch, 0, 0, 0, 0, 86, 74);
                this.uiButton_ExportCSV.Name = "TCuiButton_ExportCSV";
                this.uiButton_ExportCSV.RoundedCornerRadius = 0;
                this.uiButton_ExportCSV.TextImageRelation = Renvaren.UIElements.TextImageRelation.ImageAboveText;
                this.uiButton_ExportCSV.TextImageSpacing = 3;
                this.uiButton_ExportCSV.Click += new Renvaren.UIElements.UIMouseEventHandler(this.uiButtonExportCSV_Click);
                // Applies any enable state that ButtonExportCSVCmdEnabled stored earlier.
                this.uiButton_ExportCSV.Enabled = pButtonExportCSVCmdEnabled;
                initResources(uiButton_ExportCSV, AccessLvl.TableCmd.Button.EXPORT);

                //
                // createGrid3
                //
                this.uiUniformGrid3.Children.Add(uiButtonPrev2);
                this.uiUniformGrid3.Children.Add(uiButtonPrint);
                this.uiUniformGrid3.Children.Add(uiButton_ExportCSV);
                uiPagePanel.Children.Add(uiUniformGrid3);
                this.ResumeLayout();
        }

        /// <summary>
        /// Shared by every back button, whether built here, in createGrid3 or by AddButton. It
        /// steps the panel one page back.
        /// </summary>
        private void uiButtonPrevCmd_Click(object sender, Renvaren.UIElements.UIMouseEventArgs e)
        {
            uiPagePanel.ShowPreviousPage();
        }

        private void uiButtonModify_Click(object sender, Renvaren.UIElements.UIMouseEventArgs e)
        {
            this.OnClick(Button.UPDATE);
        }

        private void uiButtonExportCSV_Click(object sender, Renvaren.UIElements.UIMouseEventArgs e)
        {
            this.OnClick(Button.EXPORT);
        }


        #endregion *** Handlers ***

        /// <summary>
        /// Page 0 is uiUniformGrid1, the search and navigation page added in InitializeComponent.
        /// </summary>
        public void ShowFirstPage()
        {
            uiPagePanel.ShowPage(0);
        }

        /// <summary>
        /// Builds both lazy pages first, so the last panel child is at least uiUniformGrid3. An
        /// item goes onto that page while it holds fewer than five children. Otherwise a forward
        /// button fills the sixth cell, and a new page starts with a back button and the item.
        /// Worked example: grid3 starts with 3 children, so the first call makes 4 and the second
        /// makes 5. The third call adds a forward button (6) and opens a new page holding 2
        /// children. That new page then takes three more items before the next overflow.
        /// </summary>
        public void AddButton(AdvUIControls.AdvUIButton item)
        {
            this.createGrid2();
            this.createGrid3();
            // The cast assumes the last page panel child is a UIUniformGrid, which holds for every
            // page this class adds.
            Renvaren.UIElements.UIUniformGrid grid = (Renvaren.UIElements.UIUniformGrid)uiPagePanel.Children[uiPagePanel.Children.Count - 1];
            if (grid.Children.Count < 5)
                grid.Children.Add(item);
            else
            {
                // The forward button is placed before the new page exists. Its handler runs
                // createGrid2, which returns early by then, and moves one page forward.
                grid.Children.Add(nextCmdButton);
                // The new page sets only Columns and Rows. It has no Layout, Name or TabIndex,
                // unlike the pages built in createGrid2 and createGrid3.
                grid = new Renvaren.UIElements.UIUniformGrid();
                grid.Columns = 6;
                grid.Rows = 1;
                grid.Children.Add(prevCmdButton);
                grid.Children.Add(item);
                uiPagePanel.Children.Add(grid);
            }
        }

        /// <summary>
        /// Each read builds a new button, wired to uiButtonNextCmd_Click and given the NEXT_CMD
        /// resources. So every read adds another control instead of reusing one.
        /// </summary>
        private AdvUIButton nextCmdButton
        {
            get
            {
                    AdvUIButton button = new AdvUIButton();
                    button.IsFocusable = false;
                    button.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Stretch, Renvaren.UIElements.VAlignment.Stretch, 0, 0, 0, 0, 86, 74);
                    button.RoundedCornerRadius = 0;
                    button.TextImageRelation = Renvaren.UIElements.TextImageRelation.ImageAboveText;
                    button.TextImageSpacing = 3;
                    button.Click += new Renvaren.UIElements.UIMouseEventHandler(this.uiButtonNextCmd_Click);
                    initResources(button, AccessLvl.TableCmd.Button.NEXT_CMD);
                    return button;
            }
        }

        /// <summary>
        /// Like nextCmdButton, each read returns a new back button, wired to the shared
        /// uiButtonPrevCmd_Click handler.
        /// </summary>
        private AdvUIButton prevCmdButton
        {
            get
            {
                    AdvUIButton button = new AdvUIButton();
                    button.IsFocusable = false;
                    button.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Stretch, Renvaren.UIElements.VAlignment.Stretch, 0, 0, 0, 0, 86, 74);
                    button.RoundedCornerRadius = 0;
                    button.TextImageRelation = Renvaren.UIElements.TextImageRelation.ImageAboveText;
                    button.TextImageSpacing = 3;
                    button.Click += new Renvaren.UIElements.UIMouseEventHandler(this.uiButtonPrevCmd_Click);
                    initResources(button, AccessLvl.TableCmd.Button.PREV_CMD);
                    return button;
            }
        }

        #region *** Renvaren UserPanel plus Desginer code ***

        /// <summary>
        /// The fields for the second and third pages stay null until createGrid2 and createGrid3
        /// run. The enable setters and the creation guards test for null on exactly these fields.
        /// </summary>
        private IContainer components;
        private UIGridPanel uiGridPanelBack;
        private AdvUIButton uiButtonClose;
        private UIPagePanel uiPagePanel;
        private UIUniformGrid uiUniformGrid1;
        private AdvUIButton uiButtonFirst;
        private AdvUIButton uiButtonPrev;
        private AdvUIButton uiButtonNext;
        private AdvUIButton uiButtonLast;
        private AdvUIButton uiButtonSearch;
        private AdvUIButton uiButtonNextCmd;
        private UIUniformGrid uiUniformGrid2;
        private AdvUIButton uiButtonPrevCmd;
        private AdvUIButton uiButtonAdd;
        private AdvUIButton uiButtonModify;
        private AdvUIButton uiButtonDelete;
        private AdvUIButton uiButtonSort;
        private UIUniformGrid uiUniformGrid3;
        private AdvUIButton uiButtonPrev2;
        private AdvUIButton uiButtonNext2;
        private AdvUIButton uiButtonPrint;
        private AdvUIButton uiButton_ExportCSV;

        /// <summary>
        /// Disposes components only when disposing is true and components is non-null, then always
        /// passes disposal to the base panel.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
        if (disposing && (this.components != null))
        {
        this.components.Dispose();
        }
            base.Dispose(disposing);
        }







        /// <summary>
        /// Builds only the permanent parts of the bar. uiGridPanelBack has one row and two columns:
        /// a 100 percent column for the page panel and a fixed 90 pixel column for Close, so Close
        /// stays on screen while pages change. The page panel starts with uiUniformGrid1 as its
        /// only page, and scrolling is turned off on both the panel and the control.
        /// </summary>
        private void InitializeComponent()
        {
            this.uiGridPanelBack = new Renvaren.UIElements.UIGridPanel();
            this.uiButtonClose = new AdvUIButton();
            this.uiPagePanel = new Renvaren.UIElements.UIPagePanel();
            this.uiUniformGrid1 = new Renvaren.UIElements.UIUniformGrid();
            this.uiButtonSearch = new AdvUIButton();
            this.uiButtonFirst = new AdvUIButton();
            this.uiButtonPrev = new AdvUIButton();
            this.uiButtonNext = new AdvUIButton();
            this.uiButtonLast = new AdvUIButton();
            this.uiButtonNextCmd = new AdvUIButton();
            this.SuspendLayout();
            // 
            // uiGridPanelBack
            // 
            this.uiGridPanelBack.Children.Add(this.uiButtonClose, 1, 0);
            this.uiGridPanelBack.Children.Add(this.uiPagePanel, 0, 0);
            this.uiGridPanelBack.Columns.Add(new Renvaren.UIElements.GridLinePosition(100D, Renvaren.UIElements.GridLineValueType.Percentage, true));
            this.uiGridPanelBack.Columns.Add(new Renvaren.UIElements.GridLinePosition(90D, Renvaren.UIElements.GridLineValueType.Pixel, true));
            this.uiGridPanelBack.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Stretch, Renvaren.UIElements.VAlignment.Stretch, 0, 0, 0, 0, 640, 80);
            this.uiGridPanelBack.Name = "uiGridPanelBack";
            this.uiGridPanelBack.Rows.Add(new Renvaren.UIElements.GridLinePosition(100D, Renvaren.UIElements.GridLineValueType.Percentage, true));

            // 
            // uiButtonClose
            // 
            this.uiButtonClose.Font = new System.Drawing.Font("Roboto", 12F, FontStyle.Bold);
            this.uiButtonClose.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Stretch, Renvaren.UIElements.VAlignment.Stretch, 0, 0, 0, 0, 90, 80);
            this.uiButtonClose.Name = "TableCMDuiButtonClose";
            this.uiButtonClose.Padding = new Renvaren.UIElements.Thickness(3);
            this.uiButtonClose.RoundedCornerRadius = 0;
            this.uiButtonClose.TabIndex = 1;
            this.uiButtonClose.TextImageRelation = Renvaren.UIElements.TextImageRelation.ImageAboveText;
            this.uiButtonClose.TextImageSpacing = 3;
            this.uiButtonClose.Click += new Renvaren.UIElements.UIMouseEventHandler(this.uiButtonClose_Click);
            
            // 
            // uiPagePanel
            // 
            this.uiPagePanel.Children.Add(this.uiUniformGrid1);
            this.uiPagePanel.EnableScroll = false;
            this.uiPagePanel.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Stretch, Renvaren.UIElements.VAlignment.Stretch, 0, 0, 0, 0, 550, 80);
            this.uiPagePanel.Name = "uiPagePanel";
            this.uiPagePanel.Padding = new Renvaren.UIElements.Thickness(0);
            this.uiPagePanel.ScrollBarsVisibility = System.Windows.Forms.ScrollBars.None;
            this.uiPagePanel.TabIndex = 2;
            // 
            // uiUniformGrid1
            // 
            this.uiUniformGrid1.Children.Add(this.uiButtonSearch);
            this.uiUniformGrid1.Children.Add(this.uiButtonFirst);
            this.uiUniformGrid1.Children.Add(this.uiButtonPrev);
            this.uiUniformGrid1.Children.Add(this.uiButtonNext);
            this.uiUniformGrid1.Children.Add(this.uiButtonLast);
            this.uiUniformGrid1.Children.Add(this.uiButtonNextCmd);
            this.uiUniformGrid1.Columns = 6;
            this.uiUniformGrid1.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Stretch, Renvaren.UIElements.VAlignment.Stretch, 0, 0, 0, 0, 550, 80);
            this.uiUniformGrid1.Name = "uiUniformGrid1";
            this.uiUniformGrid1.Rows = 1;
            this.uiUniformGrid1.TabIndex = 3;
            // 
            // uiButtonSearch
            // 
            this.uiButtonSearch.Font = new System.Drawing.Font("Roboto", 12F, FontStyle.Bold);
            this.uiButtonSearch.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Stretch, Renvaren.UIElements.VAlignment.Stretch, 0, 0, 0, 0, 91, 80);
            this.uiButtonSearch.Name = "TableCMDuiButtonSearch";
            this.uiButtonSearch.Padding = new Renvaren.UIElements.Thickness(3);
            this.uiButtonSearch.RoundedCornerRadius = 0;
            this.uiButtonSearch.TabIndex = 1;
            this.uiButtonSearch.TextImageRelation = Renvaren.UIElements.TextImageRelation.ImageAboveText;
            this.uiButtonSearch.TextImageSpacing = 3;
            this.uiButtonSearch.Click += new Renvaren.UIElements.UIMouseEventHandler(this.uiButtonSearch_Click);
            // 
            // uiButtonFirst
            // 
            this.uiButtonFirst.Font = new System.Drawing.Font("Roboto", 12F, FontStyle.Bold);
            this.uiButtonFirst.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Stretch, Renvaren.UIElements.VAlignment.Stretch, 0, 0, 0, 0, 91, 80);
            this.uiButtonFirst.Name = "TableCMDuiButtonFirst";
            this.uiButtonFirst.Padding = new Renvaren.UIElements.Thickness(3);
            this.uiButtonFirst.PressedText.ForeColor = System.Drawing.Color.Transparent;
            this.uiButtonFirst.RoundedCornerRadius = 0;
            this.uiButtonFirst.TabIndex = 1;
            this.uiButtonFirst.TextImageRelation = Renvaren.UIElements.TextImageRelation.ImageAboveText;
            this.uiButtonFirst.TextImageSpacing = 3;
            this.uiButtonFirst.Click += new Renvaren.UIElements.UIMouseEventHandler(this.uiButtonFirst_Click);
            // 
            // uiButtonPrev
            // 
            this.uiButtonPrev.Font = new System.Drawing.Font("Roboto", 12F, FontStyle.Bold);
            this.uiButtonPrev.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Stretch, Renvaren.UIElements.VAlignment.Stretch, 0, 0, 0, 0, 91, 80);
            this.uiButtonPrev.Name = "TableCMDuiButtonPrev";
            this.uiButtonPrev.Padding = new Renvaren.UIElements.Thickness(3);
            this.uiButtonPrev.RoundedCornerRadius = 0;
            this.uiButtonPrev.TabIndex = 1;
            this.uiButtonPrev.TextImageRelation = Renvaren.UIElements.TextImageRelation.ImageAboveText;
            this.uiButtonPrev.TextImageSpacing = 3;
            this.uiButtonPrev.Click += new Renvaren.UIElements.UIMouseEventHandler(this.uiButtonPrev_Click);
            // 
            // uiButtonNext
            // 
            this.uiButtonNext.Font = new System.Drawing.Font("Roboto", 12F, FontStyle.Bold);
            this.uiButtonNext.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Stretch, Renvaren.UIElements.VAlignment.Stretch, 0, 0, 0, 0, 91, 80);
            this.uiButtonNext.Name = "TableCMDuiButtonNext";
            this.uiButtonNext.Padding = new Renvaren.UIElements.Thickness(3);
            this.uiButtonNext.RoundedCornerRadius = 0;
            this.uiButtonNext.TabIndex = 1;
            this.uiButtonNext.TextImageRelation = Renvaren.UIElements.TextImageRelation.ImageAboveText;
            this.uiButtonNext.TextImageSpacing = 3;
            this.uiButtonNext.Click += new Renvaren.UIElements.UIMouseEventHandler(this.uiButtonNext_Click);
            // 
            // uiButtonLast
            // 
            this.uiButtonLast.Font = new System.Drawing.Font("Roboto", 12F, FontStyle.Bold);
            this.uiButtonLast.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Stretch, Renvaren.UIElements.VAlignment.Stretch, 0, 0, 0, 0, 91, 80);
            this.uiButtonLast.Name = "TableCMDuiButtonLast";
            this.uiButtonLast.Padding = new Renvaren.UIElements.Thickness(3);
            this.uiButtonLast.RoundedCornerRadius = 0;
            this.uiButtonLast.TabIndex = 1;
            this.uiButtonLast.TextImageRelation = Renvaren.UIElements.TextImageRelation.ImageAboveText;
            this.uiButtonLast.TextImageSpacing = 3;
            this.uiButtonLast.Click += new Renvaren.UIElements.UIMouseEventHandler(this.uiButtonLast_Click);
            // 
            // uiButtonNextCmd
            // 
            this.uiButtonNextCmd.Font = new System.Drawing.Font("Roboto", 12F, FontStyle.Bold);
            this.uiButtonNextCmd.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Stretch, Renvaren.UIElements.VAlignment.Stretch, 0, 0, 0, 0, 91, 80);
            this.uiButtonNextCmd.Name = "TableCMDuiButtonNextCmd";
            this.uiButtonNextCmd.Padding = new Renvaren.UIElements.Thickness(3);
            this.uiButtonNextCmd.RoundedCornerRadius = 0;
            this.uiButtonNextCmd.TabIndex = 1;
            this.uiButtonNextCmd.TextImageRelation = Renvaren.UIElements.TextImageRelation.ImageAboveText;
            this.uiButtonNextCmd.TextImageSpacing = 3;
            this.uiButtonNextCmd.Click += new Renvaren.UIElements.UIMouseEventHandler(this.uiButtonNextCmd_Click);
            // 
            // TableCmd
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
            this.Children.Add(this.uiGridPanelBack);
            this.EnableScroll = false;
            this.ScrollBarsVisibility = System.Windows.Forms.ScrollBars.None;
            this.Size = new System.Drawing.Size(640, 80);
            this.ResumeLayout();
        }
        #endregion
    }
}
