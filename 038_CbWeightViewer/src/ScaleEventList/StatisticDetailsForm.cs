/*
 * Shows one scale's statistics table in a grid sorted by Count descending and pages through it
 * nine rows at a time. Paging scrolls the grid's topmost visible row to page × 9 and does not
 * filter rows. The page count is computed once, in the constructor, after the grid is bound.
 */
using System;
using System.Data;
using System.Windows.Forms;
using Renvaren.Controls.CommonControls;
using Renvaren.Controls.SmartGrid;
using Renvaren.Controls.OutlookControls;

namespace CbWeightViewer.ScaleEventList
{
    internal partial class StatisticDetailsForm : System.Windows.Forms.Form
    {
        private const int pMaxRows = 9;
        private int pCurrentPage;      // 0-based
        private int pPagesNumber;    
        DataTable pDt;
        String pScale;

        /// <summary>
        /// Scrolls the grid and rebuilds the caption from pCurrentPage, so callers set pCurrentPage
        /// first.
        /// </summary>
        private void updateDisplay(int topMostRowIndex)
        {
            this.smartGrid.TopmostRowIndex = topMostRowIndex;
            this.labelCaption.Text = String.Format("{0}     [{1} / {2}]", pScale, pCurrentPage + 1, pPagesNumber);
        }

        public StatisticDetailsForm(String scale, DataTable table)
        {
            InitializeComponent();
            SmartGrid.AutoColumns = true;

            pDt = table;
            pScale = scale;
            
            if (pDt != null)
            {
                // Binding the DefaultView rather than the table lets header clicks re-sort the
                // grid by changing this same view's Sort.
                pDt.DefaultView.Sort = "Count DESC";
                smartGrid.DataSource = pDt.DefaultView;
            }

            // Must follow the binding, because pagesNumber counts the grid's rows.
            pPagesNumber = pagesNumber;
            pCurrentPage = 0;

            updateDisplay(pCurrentPage);
        }

        private int pagesNumber
        {
            get
            {
                // Ceiling division: 20 rows gives 20 / 9 = 2 with remainder 2, so 3 pages. 0 rows
                // gives 0 pages, which every button handler treats as nothing to page.
                int result = smartGrid.Rows.Count / pMaxRows;
                if (smartGrid.Rows.Count % pMaxRows > 0) result++;
                return result;
            }
        }

        private void imageButtonHome_Click(object sender, EventArgs e)
        {
            if (pPagesNumber == 0)
                return;

            if (pCurrentPage == 0)
                return;

            pCurrentPage = 0;
            updateDisplay(0);
        }

        private void imageButtonLast_Click(object sender, EventArgs e)
        {
            if (pPagesNumber == 0)
                return;

            if (pCurrentPage == (pPagesNumber - 1))
                return;

            pCurrentPage = (pPagesNumber - 1);
            // The last page starts at row (pages − 1) × 9, e.g. row 18 when there are 3 pages.
            updateDisplay(pCurrentPage * pMaxRows);
        }

        private void imageButtonPrev_Click(object sender, EventArgs e)
        {
            if (pPagesNumber == 0)
                return;

            if (pCurrentPage == 0)
                return;

            pCurrentPage--;

            updateDisplay(pCurrentPage * pMaxRows);
        }

        private void imageButtonNext_Click(object sender, EventArgs e)
        {
            if (pPagesNumber == 0)
                return;

            if (pCurrentPage >= (pPagesNumber - 1))
                return;

            pCurrentPage++;
            updateDisplay(pCurrentPage * pMaxRows);
        }

        private void imageButtonExit_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void smartGrid_HeaderClick(object sender, CellEventArgs e)
        {
            // Column 1 restores the initial Count-descending order and column 0 sorts by Date
            // ascending. Other columns are ignored.
            if (e.Cell.ColumnIndex == 1)
            {
                pDt.DefaultView.Sort = "Count DESC";
                smartGrid.Refresh();
                return;
            }

            if (e.Cell.ColumnIndex == 0)
            {
                pDt.DefaultView.Sort = "Date ASC";
                smartGrid.Refresh();
                return;
            }
        }
    }
}
