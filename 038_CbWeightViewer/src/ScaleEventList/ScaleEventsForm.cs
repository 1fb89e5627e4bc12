/*
 * Shows one scale's event log as a grid paged ten rows at a time. The constructor maps the scale
 * letter A to D to a log file through ScaleDiagnosticManager.GetFileName, reads that file into a
 * five-column table with loadDataSource, binds it to the grid, then counts the pages once into
 * pPagesNumber. The Home, Prev, Next and Last handlers move pCurrentPage within 0 to
 * pPagesNumber-1 and call updateDisplay, which scrolls the grid to the page's first row and
 * rewrites the caption. Exit closes the form.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Windows.Forms;
using System.IO;
using Renvaren.Controls.CommonControls;
using Renvaren.Controls.OutlookControls;
using Renvaren.Controls.SmartGrid;
using Log;

namespace CbWeightViewer.ScaleEventList
{
    /// <summary>
    /// Scale event list form
    /// </summary>
    internal partial class ScaleEventsForm : Form
    {
        #region Private constants.
        /// <summary>
        /// max rows per page
        /// </summary>
        private const int pMaxRows = 10;
        /// <summary>
        /// list data separator
        /// </summary>
        private const char pSeparator = ';';
        #endregion
        #region Private data member.
        /// <summary>
        /// Current page 
        /// </summary>
        private int pCurrentPage;
        /// <summary>
        /// Number of pages
        /// </summary>
        private int pPagesNumber;
        /// <summary>
        /// Scale name
        /// </summary>
        private string pCaption;
        #endregion
        #region Private properties.

        /// <summary>
        /// Pages in list
        /// </summary>
        private int pagesNumber
        {
            // The result comes from the grid's current row count, so it only means something after
            // DataSource is bound; the constructor reads it once and keeps it in pPagesNumber.
            get
            {
                int result = (smartGrid.Rows.Count / pMaxRows);
                // Rounds up so that a partial last page counts: 23 rows give 23/10 = 2 full pages
                // plus 1 for the 3 leftover rows, so 3 pages; 20 rows give exactly 2; 0 rows give
                // 0.
                if ((smartGrid.Rows.Count % pMaxRows) > 0)
                {
                    result++;
                }
                return (result);
            }
        }
        #endregion
        #region Private functions.
        /// <summary>
        /// Update screen content
        /// </summary>
        /// <param name="topMostRowIndex">first line index</param>
        private void updateDisplay(int topMostRowIndex)
        {
            // Scrolls the grid so the page's first row is on top; callers pass pCurrentPage *
            // pMaxRows, so page index 2 gives row 20.
            smartGrid.TopmostRowIndex = topMostRowIndex;
            // The page is shown counting from 1: index 2 of 3 pages reads "A [3 / 3]", so pCaption
            // and pPagesNumber must be set before the first call.
            labelCaption.Text = string.Format("{0} [{1} / {2}]", pCaption, pCurrentPage + 1, pPagesNumber);
        }
        #endregion
        #region Public functions.
        /// <summary>
        /// default constructor
        /// </summary>
        /// <param name="scale">scale name</param>
        public ScaleEventsForm(string scale)
        {
            InitializeComponent();

            SmartGrid.AutoColumns = true;
            // Only the letters A to D select a file, each mapped to a numbered name fragment for
            // GetFileName; any other name leaves DataSource unset.
            switch (scale)
            {
                case "A":
                    smartGrid.DataSource = loadDataSource(ScaleDiagnosticManager.GetFileName("_1_"));
                    break;
                case "B":
                    smartGrid.DataSource = loadDataSource(ScaleDiagnosticManager.GetFileName("_2_"));
                    break;
                case "C":
                    smartGrid.DataSource = loadDataSource(ScaleDiagnosticManager.GetFileName("_3_"));
                    break;
                case "D":
                    smartGrid.DataSource = loadDataSource(ScaleDiagnosticManager.GetFileName("_4_"));
                    break;

            }
            
            smartGrid.AutoSizeColumnsMode = AutoSizeColumnsMode.ColumnHeader;
            smartGrid.AutoSizeRowsMode = AutoSizeRowsMode.All;
            // Counted after the data is bound, because pagesNumber reads the grid's row count; all
            // later navigation uses this stored value.
            pPagesNumber = pagesNumber;
            pCurrentPage = 0;
            pCaption = scale;
            updateDisplay(pCurrentPage);
        }

        /// <summary>
        /// Load log content to form data storage grid
        /// </summary>
        /// <returns>loaded table</returns>
        private DataTable loadDataSource(string fileName)
        {
            // Returns null rather than an empty table when there is no file name or the file is
            // missing; only the missing-file case is logged.
            if (String.IsNullOrEmpty(fileName))
            {
                return (null);
            }
            if (!File.Exists(fileName))
            {
                LogFile.StoreMessage("File not exist" + fileName);
                return (null);
            }
            // Five unnamed columns, so each line needs at least five fields; any field after the
            // fifth is dropped.
            DataTable result = new DataTable();
            result.Columns.Add(new DataColumn());
            result.Columns.Add(new DataColumn());
            result.Columns.Add(new DataColumn());
            result.Columns.Add(new DataColumn());
            result.Columns.Add(new DataColumn());

            using (StreamReader sr = new StreamReader(fileName))
            {
                try
                {
                    while (!sr.EndOfStream)
                    {
                        string _line = sr.ReadLine();
                        // Blank lines are skipped, and a line such as "a;b;c;d;e" becomes one row
                        // with five cells.
                        if (!string.IsNullOrEmpty(_line))
                        {
                            string[] _field = _line.Split(pSeparator);
                            DataRow _data = result.NewRow();
                            // A line with fewer than five fields makes this indexing throw; the
                            // catch below then ends the reading, and the rows added before that
                            // line are still returned.
                            _data[0] = _field[0];
                            _data[1] = _field[1];
                            _data[2] = _field[2];
                            _data[3] = _field[3];
                            _data[4] = _field[4];
                            result.Rows.Add(_data);                        
                        }
                    }
                }
                catch (Exception ex)
                {
                    LogFile.StoreError(ex);
                }
            }
            return result;
        }
        #endregion
        #region Private event handler.
        /// <summary>
        /// Show home page
        /// </summary>
        /// <param name="sender">Object sender</param>
        /// <param name="e">Event parameters</param>
        private void imageButtonHome_Click(object sender, EventArgs e)
        {
            // With no rows there are no pages, so each of the four navigation handlers returns at
            // once.
            if (pPagesNumber == 0)
            {
                return;
            }
            // Redraws only when the form is not already on the first page.
            if (pCurrentPage != 0)
            {
                pCurrentPage = 0;
                updateDisplay(0);
            }
        }

        /// <summary>
        /// Show last page
        /// </summary>
        /// <param name="sender">Object sender</param>
        /// <param name="e">Event parameters</param>
        private void imageButtonLast_Click(object sender, EventArgs e)
        {
            if (pPagesNumber == 0)
            {
                return;
            }
            // For 23 rows the last index is 2, so the grid scrolls to row 20 and the caption shows
            // page 3.
            if (pCurrentPage != pPagesNumber - 1)
            {
                pCurrentPage = pPagesNumber - 1;
                updateDisplay(pCurrentPage * pMaxRows);
            }
        }

        /// <summary>
        /// Show prevoius page
        /// </summary>
        /// <param name="sender">Object sender</param>
        /// <param name="e">Event parameters</param>
        private void imageButtonPrev_Click(object sender, EventArgs e)
        {
            if (pPagesNumber == 0)
            {
                return;
            }
            // Keeps the index at 0 or above, so pressing Prev on the first page does nothing.
            if (pCurrentPage > 0)
            {
                pCurrentPage--;
                updateDisplay(pCurrentPage * pMaxRows);
            }
        }

        /// <summary>
        /// Show next page
        /// </summary>
        /// <param name="sender">Object sender</param>
        /// <param name="e">Event parameters</param>
        private void imageButtonNext_Click(object sender, EventArgs e)
        {
            if (pPagesNumber == 0)
            {
                return;
            }
            // Keeps the index at pPagesNumber-1 or below, so pressing Next on the last page does
            // nothing.
            if (pCurrentPage < pPagesNumber - 1)
            {
                pCurrentPage++;
                updateDisplay(pCurrentPage * pMaxRows);
            }
        }

        /// <summary>
        /// Handle close button
        /// </summary>
        /// <param name="sender">object sender</param>
        /// <param name="e">event parameters</param>
        private void imageButtonExit_Click(object sender, EventArgs e)
        {
            Close();
        }
        #endregion

        #region Designer generated code
        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing); 
        }
        #endregion
    }    
}
