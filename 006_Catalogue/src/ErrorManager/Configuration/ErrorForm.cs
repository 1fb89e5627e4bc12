/*
 * Shows error-manager configuration records whose IdResource matches a pattern in a paged grid,
 * lets the user pick a category and an output for each, and writes them back on save. The
 * constructor loads the records into pDbList and copies them into a DataTable bound to the grid in
 * the same order, so row i stands for pDbList[i]. The navigation handlers move pCurrentPage and
 * scroll the grid by pMaxRows rows per page. The combo edit handlers write the chosen number into
 * the cell and set pChanged, which Save and Exit read to decide whether to write back or ask the
 * user.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using ManagedFramework.Device.IO;
using Catalogue.Localization;

namespace Catalogue.ErrorManager.Configuration
{
    partial class ErrorForm : Form
    {
        #region Constants
        /// <summary>
        /// Rows per page; page count and each page's top row index are derived from it.
        /// </summary>
        private const int pMaxRows = 4;
        #endregion

        #region Variables
        private int pCurrentPage;
        private int pPagesNumber;
        private bool pChanged;

        private string pCaption;

        private List<ErrorManagerCfg> pDbList;
        #endregion

        #region Public methods
        /// <summary>
        /// pagesNumber counts the grid's rows, so it must be read only after DataSource is set.
        /// </summary>
        public ErrorForm(string resourceType, string caption)
        {
            InitializeComponent();
            initOutputCombo();
            initResources();

            this.smartGrid.DataSource = this.loadDataSource(resourceType);
            pPagesNumber = this.pagesNumber;
            pCurrentPage = 0;
            pCaption = caption;
            this.updateDisplay(pCurrentPage);
        }
        #endregion

        #region Private methods
        private void updateDisplay(int topMostRowIndex)
        {
            this.smartGrid.TopmostRowIndex = topMostRowIndex;

            // The page is shown 1-based: page index 0 of 3 pages reads "caption [1 / 3]".
            labelCaption.Text = String.Format("{0} [{1} / {2}]", pCaption, pCurrentPage + 1, pPagesNumber);
        }       

        private void initResources()
        {
            this.column1.HeaderText = Resource.column1;
            this.column2.HeaderText = Resource.column2;
            this.column3.HeaderText = Resource.column3;
            this.imageButtonExit.Text = Resource.imageButtonExit;
            this.imageButtonHome.Text = Resource.imageButtonHome;
            this.imageButtonLast.Text = Resource.imageButtonLast;
            this.imageButtonNext.Text = Resource.imageButtonNext;
            this.imageButtonPrev.Text = Resource.imageButtonPrev;
            this.imageButtonSave.Text = Resource.imageButtonSave;
        }

        private void initOutputCombo()
        {
            List<string> outputList = IOManager.OutputList();
            // The leading empty entry lets the user clear the output; AfterCustomEdit stores it as
            // null.
            outputList.Insert(0, String.Empty);
            foreach (string s in outputList)
            {
                this.comboBoxOutput.Items.Add(s);
            }
        }

        private DataTable loadDataSource(string resourceType)
        {
            DataTable dt = new DataTable("ErrorManager");
            dt.Columns.Add("IdResource");
            dt.Columns.Add("LocalizedResource");
            dt.Columns.Add("CategoryNumber");
            dt.Columns.Add("OutputNumber");

            try
            {
                // resourceType is used as a LIKE pattern with single quotes doubled, so any
                // wildcards in it still match.
                pDbList = ErrorManagerCfgDbManager.ErrorManagerCfgDbMgr.Repository.ToList(0, 0, "IdResource", true, String.Format("WHERE IdResource LIKE '{0}'", resourceType == null ? null : resourceType.Replace("'", "''")));
            }
            catch (Exception exc)
            {
                // On failure the error is logged and no table is returned, leaving the grid
                // without data.
                Log.LogFile.ReportError(exc);
                return null;
            }

            //Insert data into dt
            if (pDbList != null)
            {
                foreach (ErrorManagerCfg ecmDb in pDbList)
                {
                    DataRow row = dt.NewRow();

                    row[0] = ecmDb.IdResource;
                    // The displayed text is looked up in the localization resources by the
                    // record's IdResource.
                    row[1] = Resource.ResourceManager.GetString(ecmDb.IdResource);
                    row[2] = ecmDb.CategoryNumber;
                    row[3] = ecmDb.OutputNumber;

                    dt.Rows.Add(row);
                }
            }

            return dt;
        }
        #endregion

        #region Properties
        private int pagesNumber
        {
            get
            {
                // Ceiling division: 9 rows give 9 / 4 = 2 plus 1 for the remainder, so 3 pages; 8
                // rows give exactly 2.
                int pages = this.smartGrid.Rows.Count / pMaxRows;

                if (this.smartGrid.Rows.Count % pMaxRows > 0)
                    pages++;

                return pages;
            }
        }
        #endregion

        #region Events
        private void imageButtonHome_Click(object sender, EventArgs e)
        {
            // Zero pages means the grid is empty, so there is nowhere to move.
            if (pPagesNumber == 0)
                return;

            if (pCurrentPage != 0)
            {
                pCurrentPage = 0;
                this.updateDisplay(0);
            }
        }

        private void imageButtonLast_Click(object sender, EventArgs e)
        {
            if (pPagesNumber == 0)
                return;

            if (pCurrentPage != pPagesNumber - 1)
            {
                pCurrentPage = pPagesNumber - 1;
                // The top row of the last page is page index times pMaxRows: with 3 pages, page 2
                // starts at row 8.
                this.updateDisplay(pCurrentPage * pMaxRows);
            }
        }

        private void imageButtonPrev_Click(object sender, EventArgs e)
        {
            if (pPagesNumber == 0)
                return;

            if (pCurrentPage > 0)
            {
                pCurrentPage--;
                this.updateDisplay(pCurrentPage * pMaxRows);
            }
        }

        private void imageButtonNext_Click(object sender, EventArgs e)
        {
            if (pPagesNumber == 0)
                return;

            if (pCurrentPage < pPagesNumber - 1)
            {
                pCurrentPage++;
                this.updateDisplay(pCurrentPage * pMaxRows);
            }
        }

        private void smartGrid1_AfterCustomEdit(object sender, Renvaren.Controls.SmartGrid.CustomEditEventArgs e)
        {
            // Both combo columns share this handler; e.Control is whichever combo that column
            // edits with. With no selection the cell and pChanged are left untouched, and an empty
            // item stores null.
            ComboBox CB = (ComboBox)e.Control;
            if (CB.SelectedItem == null)
                return;

            if (!String.IsNullOrEmpty(CB.SelectedItem.ToString()))
                e.Cell.Data = int.Parse(CB.SelectedItem.ToString());
            else
                e.Cell.Data = null;

            pChanged = true;
        }

        private void smartGrid1_BeforeCustomEdit(object sender, Renvaren.Controls.SmartGrid.CustomEditEventArgs e)
        {
            ComboBox CB = (ComboBox)e.Control;
            // Preselects the combo item whose text equals the cell's current text.
            CB.SelectedItem = e.Cell.Text;
        }

        private void imageButtonSave_Click(object sender, EventArgs e)
        {
            try
            {
                // Ends any edit still open before pChanged is read.
                smartGrid.EndEdit();
                if (pChanged)
                {
                    // Every record is written back, not only edited ones, pairing table row i with
                    // pDbList[i].
                    for (int i = 0; i < pDbList.Count; i++)
                    {
                        pDbList[i].CategoryNumber = this.getValue(((DataTable)smartGrid.DataSource).Rows[i][2]);
                        pDbList[i].OutputNumber = this.getValue(((DataTable)smartGrid.DataSource).Rows[i][3]);

                        ErrorManagerCfgDbManager.ErrorManagerCfgDbMgr.Repository.Update(pDbList[i]);
                    }
                    // Cleared only after all updates succeed; on an exception it stays true and
                    // the form stays open, which the Exit handler uses to detect a failed save.
                    pChanged = false;
                }
            }
            catch (Exception exc)
            {
                Log.LogFile.ReportError(exc);
                return;
            }
            //Close this form
            this.Close();
        }

        private Nullable<Int32> getValue(object value)
        {
            // Empty cells hold DBNull and become null; anything else goes through Convert.ToInt32.
            if (value == DBNull.Value)
                return null;

            return Convert.ToInt32(value);
        }

        private void imageButtonExit_Click(object sender, EventArgs e)
        {
            smartGrid.EndEdit();
            if (pChanged)
            {
                // Yes saves and closes unless the save failed; Cancel keeps the form open; No
                // falls through and closes, dropping the edits.
                DialogResult result = AdvUIControls.Messagebox.YesNoCancelMessage.ShowDialog(Catalogue.Localization.Resource.txt_ParamChanged);
                switch (result)
                { 
                    case DialogResult.Yes:
                        imageButtonSave_Click(sender, e);
                        if (pChanged)
                            return;
                        break;
                    case DialogResult.Cancel:
                        return;
                }
            }
            //Close this form
            this.Close();
        }
        #endregion
    }
}
