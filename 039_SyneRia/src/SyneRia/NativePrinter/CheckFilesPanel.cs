/*
 * Shows the .xml and .bpl files of a folder as check boxes on pages and tracks how many of them
 * are checked. Load clears the previous pages and builds enough Rows × Columns grids to hold every
 * file. It fills the grids in file order and shows the first page, and the side buttons then step
 * through the pages. Each check box writes its full path into Tag and reports changes to one
 * shared counter, which drives ItemChecked, the ItemCheckedChanged event and the null result of
 * SelectedItems. Rows and Columns are only read inside Load, so set them before calling it.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Renvaren.UIElements;
using System.Windows.Forms;
using System.Drawing;
using System.IO;
using AccessLvl;
using AdvUIControls;
using AdvUIControls.Drawing;

namespace SyneRia.NativePrinter
{
    class CheckFilesPanel : UIUserPanel
    {
        /// <summary>
        /// Capacity of one page, recomputed by every Load as columns × rows.
        /// </summary>
        int pMaxItem = 0;
        /// <summary>
        /// Number of check boxes currently checked; raised and lowered by item_CheckedChanged and
        /// set back to zero by deleteAll.
        /// </summary>
        int pItemChecked = 0;
        event EventHandler evItemCheckedChanged;

        /// <summary>
        /// With the defaults of 7 rows and 2 columns a page holds 14 files.
        /// </summary>
        int pRows = 7;
        public int Rows
        {
            set { pRows = value; }
        }

        int pColumns = 2;
        public int Columns
        {
            set { pColumns = value; }
        }

        public CheckFilesPanel()
            : base()
        {
            InitializeComponent();

            RoundedCornerRadius = 3;
            BorderThickness = 1;
            BorderColor = ColorSet.ThemeBorderColor;
        }

        /// <summary>
        /// Returns false, with the page panel hidden, when the folder does not exist or holds no
        /// .xml or .bpl file; otherwise returns true with the first page shown.
        /// </summary>
        public bool Load(string folder)
        {
            // Runs before the folder check, so a failed Load still leaves the panel empty with the
            // counter at zero.
            deleteAll();
            DirectoryInfo dirInfo = new DirectoryInfo(folder);
            if (!dirInfo.Exists)
            {
                this.uiPagePanel.Visible = false;
                return false;
            }

            pMaxItem = pColumns * pRows;
            // All .xml files come first, then all .bpl files, each group in the order GetFiles
            // returns them.
            List<FileInfo> fileInfo = dirInfo.GetFiles("*.xml").ToList();
            fileInfo.AddRange(dirInfo.GetFiles("*.bpl").ToList());

            if (fileInfo.Count < 1)
            {
                this.uiPagePanel.Visible = false;
                this.uiButtonPreviousPage.Visible = false;
                this.uiButtonNextPage.Visible = false;
                return false;
            }

            // For example, 30 files at 14 per page need 3 grids.
            int itemNumber = getPagesNumber(fileInfo.Count, pMaxItem);
            for (int i = 0; i < itemNumber; i++)
            {
                UIUniformGrid grid = new UIUniformGrid()
                {
                    Rows = pRows,
                    Columns = pColumns,
                    Layout = new ElementLayout(HAlignment.Left, VAlignment.Top, 0, 0, 0, 0, 614, 478),
                };
                uiPagePanel.Children.Add(grid);
            }

            for (int i = 0; i < fileInfo.Count; i++)
            {
                var fileInfoItem = fileInfo[i];
                AdvUICheckBox item = new AdvUICheckBox()
                {
                    AutoColors = true,
                    AutoSize = false,
                    Layout = new ElementLayout(HAlignment.Left, VAlignment.Top, 2, 2, 2, 2, 301, 40),
                    Text = fileInfoItem.Name,
                    Tag = fileInfoItem.FullName,
                    IsFocusable = false,
                };
                // Page index is i / pMaxItem, so with 14 per page files 0–13 go to grid 0 and file
                // 15 goes to grid 1; grids were created in advance, so this index is always in
                // range.
                item.CheckedChanged += new EventHandler(item_CheckedChanged);
                ((UIUniformGrid)uiPagePanel.Children[i / pMaxItem]).Children.Add(item);
            }
            this.uiPagePanel.Visible = true;
            uiPagePanel.ShowPage(0, 200);
            // Next is needed only when a second page exists, and Previous stays hidden because
            // page 0 is shown.
            this.uiButtonNextPage.Visible = (itemNumber > 1);
            this.uiButtonPreviousPage.Visible = false;
            return true;
        }

        /// <summary>
        /// Empties every grid before dropping the grids, then zeroes the counter so a fresh load
        /// starts with nothing counted as checked.
        /// </summary>
        private void deleteAll()
        {
            foreach (UIUniformGrid grid in uiPagePanel.Children)
            {
                grid.Children.Clear();
            }
            uiPagePanel.Children.Clear();
            pItemChecked = 0;
        }

        /// <summary>
        /// True when at least one box is checked, read from the counter rather than the boxes.
        /// </summary>
        public bool ItemChecked
        {
            get { return pItemChecked != 0; }
        }

        public event EventHandler ItemCheckedChanged
        {
            add
            {
                evItemCheckedChanged += value;
            }

            remove
            {
                evItemCheckedChanged -= value;
            }
        }

        /// <summary>
        /// The event fires on every check, because the count is at least 1 after the increment, but
        /// on an uncheck only when the count reaches zero. Example: check A (1, fires), check B (2,
        /// fires), uncheck A (1, silent), uncheck B (0, fires).
        /// </summary>
        private void item_CheckedChanged(object sender, EventArgs e)
        {
            if (((UICheckBox)sender).Checked)
            {
                pItemChecked++;
                if (pItemChecked > 0)
                {
                    onItemCheckedChanged();
                }
            }
            else
            {
                pItemChecked--;
                if (pItemChecked == 0)
                {
                    onItemCheckedChanged();
                }
            }
        }

        /// <summary>
        /// Raised with this panel as sender and null event args, and only when a handler is
        /// attached.
        /// </summary>
        void onItemCheckedChanged()
        {
            if (evItemCheckedChanged != null)
            {
                evItemCheckedChanged.Invoke(this, null);
            }
        }

        /// <summary>
        /// After moving forward, Next hides on the last page (index 2 of 3 pages gives 2 + 1 == 3),
        /// and Previous is shown because the panel can no longer be on page 0.
        /// </summary>
        private void uiButtonNextPage_Click(object sender, UIMouseEventArgs e)
        {
            uiPagePanel.ShowNextPage(200);

            if (uiPagePanel.SelectedPageIndex + 1 == uiPagePanel.PageCount)
            {
                this.uiButtonNextPage.Visible = false;
            }
            this.uiButtonPreviousPage.Visible = true;
        }

        /// <summary>
        /// Mirror of the Next handler: Previous hides on page 0, and Next is shown because the
        /// panel has just left a later page.
        /// </summary>
        private void uiButtonPreviousPage_Click(object sender, UIMouseEventArgs e)
        {
            uiPagePanel.ShowPreviousPage(200);

            if (uiPagePanel.SelectedPageIndex == 0)
            {
                this.uiButtonPreviousPage.Visible = false;
            }
            this.uiButtonNextPage.Visible = true;
        }

        /// <summary>
        /// Null, not an empty list, when nothing is checked; Items returns every loaded path.
        /// </summary>
        public List<string> SelectedItems
        {
            get { return getItems(true); }
        }

        public List<string> Items
        {
            get { return getItems(false); }
        }

        /// <summary>
        /// Only checked boxes are touched; unchecked ones are left as they are.
        /// </summary>
        public void ResetSelectedItems()
        {
            foreach (UIUniformGrid grid in uiPagePanel.Children)
            {
                foreach (UICheckBox item in grid.Children)
                {
                    if (item.Checked)
                    {
                        item.Checked = false;
                    }
                }
            }
        }

        /// <summary>
        /// With check true, returns null when the counter is zero, else the full paths of the
        /// checked boxes. With check false, returns every path, or an empty list when nothing is
        /// loaded. Paths come page by page in load order.
        /// </summary>
        List<string> getItems(bool check)
        {
            if (pItemChecked == 0)
            {
                if (check)
                {
                    return null;
                }
            }
            List<string> list = new List<string>();
            foreach (UIUniformGrid grid in uiPagePanel.Children)
            {
                foreach (UICheckBox item in grid.Children)
                {
                    if (check)
                    {
                        if (item.Checked)
                        {
                            list.Add(item.Tag.ToString());
                        }
                    }
                    else
                    {
                        list.Add(item.Tag.ToString());
                    }
                }
            }
            return list;
        }

        /// <summary>
        /// Only unchecked boxes take the new value; checked boxes keep their current enabled state.
        /// </summary>
        public bool Enabled
        {
            set
            {
                foreach (UIUniformGrid grid in uiPagePanel.Children)
                {
                    foreach (UICheckBox item in grid.Children)
                    {
                        if (!item.Checked)
                        {
                            item.Enabled = value;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Ceiling division: 30 items at 14 per page gives 2 with remainder 2, so 3 pages; 28 items
        /// gives exactly 2.
        /// </summary>
        private int getPagesNumber(int itemNumber, int maxItemNumber)
        {
            int i = itemNumber / maxItemNumber;
            if ((itemNumber % maxItemNumber) > 0)
            {
                i++;
            }
            return i;
        }

        #region Dispose
        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null)
                    components.Dispose();
            }
            base.Dispose(disposing);
        }

        #endregion

        #region Component Designer generated code
        private System.ComponentModel.IContainer components;

        /// <summary>
        /// Three columns: 60 px for the Previous button, the page panel taking the remaining width,
        /// then 60 px for the Next button.
        /// </summary>
        private Renvaren.UIElements.UIGridPanel uiGridPanel;
        private AccessLvl.AdvUIButton uiButtonPreviousPage;
        private Renvaren.UIElements.UIPagePanel uiPagePanel;
        private AccessLvl.AdvUIButton uiButtonNextPage;

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CheckFilesPanel));
            this.uiGridPanel = new Renvaren.UIElements.UIGridPanel();
            this.uiButtonPreviousPage = new AccessLvl.AdvUIButton();
            this.uiPagePanel = new Renvaren.UIElements.UIPagePanel();
            this.uiButtonNextPage = new AccessLvl.AdvUIButton();
            this.SuspendLayout();
            // 
            // uiGridPanel
            // 
            this.uiGridPanel.Children.Add(this.uiButtonPreviousPage, 0, 0);
            this.uiGridPanel.Children.Add(this.uiPagePanel, 1, 0);
            this.uiGridPanel.Children.Add(this.uiButtonNextPage, 2, 0);
            this.uiGridPanel.Columns.Add(new Renvaren.UIElements.GridLinePosition(60D, Renvaren.UIElements.GridLineValueType.Pixels));
            this.uiGridPanel.Columns.Add(new Renvaren.UIElements.GridLinePosition(100D, Renvaren.UIElements.GridLineValueType.Percents));
            this.uiGridPanel.Columns.Add(new Renvaren.UIElements.GridLinePosition(60D, Renvaren.UIElements.GridLineValueType.Pixels));
            this.uiGridPanel.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Left, Renvaren.UIElements.VAlignment.Top, 0, 0, 0, 0, 688, 420);
            this.uiGridPanel.Name = "uiGridPanel";
            this.uiGridPanel.Rows.Add(new Renvaren.UIElements.GridLinePosition(100D, Renvaren.UIElements.GridLineValueType.Percents));
            // 
            // uiButtonPreviousPage
            // 
            this.uiButtonPreviousPage.BackColor = System.Drawing.Color.Transparent;
            this.uiButtonPreviousPage.Flat = true;
            this.uiButtonPreviousPage.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Left, Renvaren.UIElements.VAlignment.Top, 0, 0, 0, 0, 60, 420);
            this.uiButtonPreviousPage.Name = "uiButtonPreviousPage";
            this.uiButtonPreviousPage.SmartImage = ((System.Drawing.Image)(resources.GetObject("uiButtonPreviousPage.SmartImage")));
            this.uiButtonPreviousPage.TabIndex = 2;
            this.uiButtonPreviousPage.Visible = false;
            this.uiButtonPreviousPage.Click += new Renvaren.UIElements.UIMouseEventHandler(this.uiButtonPreviousPage_Click);
            // 
            // uiPagePanel
            // 
            this.uiPagePanel.EnableScroll = false;
            this.uiPagePanel.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Left, Renvaren.UIElements.VAlignment.Top, 0, 0, 0, 0, 568, 420);
            this.uiPagePanel.Name = "uiPagePanel";
            this.uiPagePanel.Padding = new Renvaren.UIElements.Thickness(0, 0, 0, 0);
            this.uiPagePanel.ScrollBarsVisibility = System.Windows.Forms.ScrollBars.None;
            this.uiPagePanel.TabIndex = 3;
            // 
            // uiButtonNextPage
            // 
            this.uiButtonNextPage.BackColor = System.Drawing.Color.Transparent;
            this.uiButtonNextPage.Flat = true;
            this.uiButtonNextPage.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Left, Renvaren.UIElements.VAlignment.Top, 0, 0, 0, 0, 60, 420);
            this.uiButtonNextPage.Name = "uiButtonNextPage";
            this.uiButtonNextPage.SmartImage = ((System.Drawing.Image)(resources.GetObject("uiButtonNextPage.SmartImage")));
            this.uiButtonNextPage.TabIndex = 1;
            this.uiButtonNextPage.Visible = false;
            this.uiButtonNextPage.Click += new Renvaren.UIElements.UIMouseEventHandler(this.uiButtonNextPage_Click);
            // 
            // CheckFilesPanel
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Children.Add(this.uiGridPanel);
            this.EnableScroll = false;
            this.ScrollBarsVisibility = System.Windows.Forms.ScrollBars.None;
            this.Size = new System.Drawing.Size(688, 420);
            this.ResumeLayout();
        }

        #endregion
    }
}
