using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;
using Renvaren.UIElements;
using AccessLvl;
using Shortcuts.Localization;
using AdvUIControls;
using Log;
using CbScale;


namespace Shortcuts
{
    /// <summary>
    /// List of shortcuts with lookup, can work with empty shortcuts only for visual
    /// selection.
    /// </summary>
    public partial class List : AdvUIForm
    {
        /// <summary>
        /// Selected shortcut
        /// </summary>
        private Shortcut pSelectedItem;

        /// <summary>
        /// Init List
        /// </summary>
        public List()
        {
            // Without an argument the list opens in selection mode, with tapped tiles highlighted.
            _List(true);
        }

        /// <summary>
        /// Select mode
        /// True for selecting only, no action with shortcuts implemented
        /// </summary>
        private bool DesignTime
        {   
            get;
            set;
        }

        /// <summary>
        /// Init List
        /// </summary>
        /// <param name="designTime" type="bool">
        ///     <para>
        ///         True for selecting only, no action with shortcuts implemented
        ///     </para>
        /// </param>
        public List(bool designTime)
        {
            _List(designTime);
        }

        /// <summary>
        /// Init List
        /// </summary>
        /// <param name="designTime" type="bool">
        ///     <para>
        ///         True for selecting only, no action with shortcuts implemented
        ///     </para>
        /// </param>
        private void _List(bool designTime)
        {
            // Controls must exist before their texts are set, and DesignTime must be set before
            // filling because GetShortcutList receives it.
            this.InitializeComponent();
            this.initResources();
            this.DesignTime = designTime;
            this.initShortcutsList();
        }

        /// <summary>
        /// Assign texts from resource file
        /// </summary>
        private void initResources()
        {
            this.uiButtonClose.Text = Localization.Resource.uiButtonClose;
            this.uiButtonNextCmd.Text = Localization.Resource.uiButtonNextCmd;
            this.uiButtonPrevCmd.Text = Localization.Resource.uiButtonPrevCmd;
            this.uiCaption.Text = Localization.Resource.uiCaption;
        }

        /// <summary>
        /// Fill shortcut list
        /// </summary>
        private void initShortcutsList()
        {
            List<Shortcut> shortcuts = Manager.Instance.GetShortcutList(this.DesignTime);
            if (shortcuts == null)
            {
                // With no list only the empty designer page remains, and Next keeps its designer
                // state because checkNextCmd is skipped.
                return;
            }
            // The designer grid is 3 by 3, giving 9 slots per page; 20 entries give pages of 9, 9
            // and 2, the first being the designer grid.
            int itemsPerPage = this.uiUniformGrid.Columns * this.uiUniformGrid.Rows;

            UIUniformGrid grid = this.uiUniformGrid;
            int i = 0;
            int shortcutCounter = 0;
            while (i < shortcuts.Count)
            {
                // A new page is made only when another entry remains, so exactly 9 entries leave
                // no empty trailing page.
                if (shortcutCounter >= itemsPerPage)
                {
                    shortcutCounter = 0;
                    grid = new UIUniformGrid();
                    grid.Columns = this.uiUniformGrid.Columns;
                    grid.Rows = this.uiUniformGrid.Rows;
                    this.uiPagePanel.Children.Add(grid);
                }
                // A null entry adds no tile but still uses a slot, so page breaks always fall at
                // multiples of itemsPerPage in the list index.
                if (shortcuts[i] != null)
                {
                    shortcuts[i].Click += new UIMouseEventHandler(this.shortcut_Click);
                    grid.Children.Add(shortcuts[i]);
                }
                i++;
                shortcutCounter++;
            }
            // Prev starts disabled in the designer, so only Next needs setting here.
            this.checkNextCmd();
        }

        /// <summary>
        /// Selected shortcut by user
        /// </summary>
        public string SelectedItem
        {
            get
            {
                // Null until a tile is tapped; callers get the tile Name, not the tile.
                if (this.pSelectedItem != null)
                {
                    return this.pSelectedItem.Name;
                }
                return null;
            }
        }

        /// <summary>
        /// Chose shortcut handling
        /// </summary>
        /// <param name="sender">Changed object</param>
        /// <param name="e">N/A</param>
        private void shortcut_Click(object sender, UIMouseEventArgs e)
        {
            Shortcut shortcut = (Shortcut)sender;
            // Tiles are matched by Name, so tapping the selected tile again, or another tile with
            // the same Name, closes the form.
            if (this.pSelectedItem == null || shortcut.Name != this.pSelectedItem.Name)
            {
                // Highlighting happens only in selection mode; otherwise only the description
                // changes.
                if (this.pSelectedItem != null && this.DesignTime)
                {
                    this.pSelectedItem.Flat = true;
                    this.pSelectedItem.Accent = false;
                    this.pSelectedItem.Update();
                }
                this.pSelectedItem = shortcut;
                if (this.pSelectedItem != null && this.DesignTime)
                {
                    this.pSelectedItem.Flat = false;
                    this.pSelectedItem.Accent = true;
                    this.pSelectedItem.Update();
                }
                this.uiLabelShortcutDescription.Text = shortcut.Description;
            }     
            else{
                this.Close();
            }        
        }

        /// <summary>
        /// Close selector
        /// </summary>
        /// <param name="sender">Object what was changed (UIButton)</param>
        /// <param name="e">N/A</param>
        private void uiButtonClose_Click(object sender, UIMouseEventArgs e)
        {
            this.Close();
        }

        /// <summary>
        /// Go to previous page
        /// </summary>
        /// <param name="sender">Object what was changed (UIButton)</param>
        /// <param name="e">N/A</param>
        private void uiButtonPrevCmd_Click(object sender, UIMouseEventArgs e)
        {
            this.uiPagePanel.ShowPreviousPage(200);
            // Both buttons are rechecked after every move, since one step can reach either end.
            checkNextCmd();
            checkPrevCmd();
        }

        /// <summary>
        /// Goto to next page
        /// </summary>
        /// <param name="sender">Object what was changed (UIButton)</param>
        /// <param name="e">N/A</param>
        private void uiButtonNextCmd_Click(object sender, UIMouseEventArgs e)
        {
            this.uiPagePanel.ShowNextPage(200);
            checkNextCmd();
            checkPrevCmd();
        }

        /// <summary>
        /// Check next button enabled state.
        /// </summary>
        private void checkNextCmd()
        {
            // The designer grid is always a page, so with one page index 0 equals PageCount - 1
            // and Next is disabled.
            this.uiButtonNextCmd.Enabled = this.uiPagePanel.SelectedPageIndex != this.uiPagePanel.PageCount - 1;
        }

        /// <summary>
        /// Check previous button enabled state.
        /// </summary>
        private void checkPrevCmd()
        {
            this.uiButtonPrevCmd.Enabled = this.uiPagePanel.SelectedPageIndex != 0;
        }
    }
}
