/*
 * Loads the configuration log, sorts its header rows newest first and numbers them, and binds them
 * to the list. A checkbox narrows the list to rows marked METRO through the table's DefaultView,
 * so list positions must be mapped back to rows through RowNr. Selecting a row fills three labels
 * from the first detail row whose Header_ID matches that header's ID. Printing asks whether to
 * send only METRO rows or all rows, then raises the print event with the header and detail tables.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Renvaren.UIElements;
using CbWeightViewer.MetroLog;
using CbWeightViewer.LanguageResources;
using System.Data;
using Renvaren.Drawing;
using DorteTor.AdvUIControls.Messagebox;
using Log;

namespace CbWeightViewer.Graphic
{
   /// <summary>
   /// Logging Configuration Form
   /// </summary>
    public partial class ConfigLogForm : Form
    {
        /// <summary>
        /// Header table
        /// </summary>
        private DataTable pHeaderTable;
        /// <summary>
        /// Detail table
        /// </summary>
        private DataTable pDetailTable;

       /// <summary>
       /// Constructor 
       /// </summary>
        public ConfigLogForm()
        {
            // Must run first: it creates advUIListHeader, which the constructor binds below.
            InitializeComponent();
            ConfigurationLogger.PopulateLogDataset(out pHeaderTable, out pDetailTable);
            // ToTable copies the rows in the sorted order, so the numbering loop gives RowNr 1 to
            // the newest DateTime, 2 to the next, and so on.
            pHeaderTable.DefaultView.Sort = "DateTime DESC";
            int iCount = 1;
            pHeaderTable = pHeaderTable.DefaultView.ToTable();
            foreach (DataRow dr in pHeaderTable.Rows)
            {
                // Relies on the log data already having a RowNr column; numbering starts at 1, so
                // 0 never matches a row.
                dr["RowNr"] = iCount;
                iCount++;
            }
            advUIListHeader.DataSource = pHeaderTable;
        }

       /// <summary>
       /// Select List Item Event Handler
       /// </summary>
       /// <param name="sender"></param>
       /// <param name="e"></param>
        private void advUIListHeader_SelectedIndexChanged(object sender, SelectedIndexChangedEventArgs e)
        {
            // Stays empty when nothing matches, so the detail search then looks for an empty
            // Header_ID.
            string filter = string.Empty;
            // The list shows DefaultView, so the selected index is looked up there to get its RowNr.
            int selRowNr = advUIListHeader.SelectedIndex >= 0 ? (int)pHeaderTable.DefaultView[advUIListHeader.SelectedIndex]["RowNr"] : 0;
            // Maps the RowNr back to the header's ID; this lookup still works while a filter hides
            // rows, because RowNr values are not renumbered.
            foreach (DataRow dr in pHeaderTable.Rows)
            {
                if ((int)dr["RowNr"] == selRowNr)
                {
                    filter = dr["ID"].ToString();
                    break;
                }
            }

            // Only the first matching detail row is shown; IsEmpty records whether one was found.
            bool IsEmpty = true;
            foreach (DataRow dr in pDetailTable.Rows)
            {

                if (dr["Header_ID"].ToString() == filter)
                {
                    advUILblParamValue.Text = dr["Parameter"].ToString();
                    advUILblPrecValue.Text = dr["Original"].ToString();
                    advUILblCurrentValue.Text = dr["Current"].ToString();
                    IsEmpty = false;
                    break;

                }
            }

            // For example, with no selection selRowNr is 0, no ID is found, and all three labels
            // are cleared.
            if (IsEmpty)
            {
                advUILblParamValue.Text = string.Empty;
                advUILblPrecValue.Text = string.Empty;
                advUILblCurrentValue.Text = string.Empty;
            }


        }

       /// <summary>
       /// Check Change Event Handler
       /// </summary>
       /// <param name="sender"></param>
       /// <param name="e"></param>
        private void advUICheckMetro_CheckedChanged(object sender, EventArgs e)
        {
            // The filter acts only on DefaultView; pHeaderTable.Rows still holds every row, which
            // the print handler uses.
            if (advUICheckMetro.Checked)
                pHeaderTable.DefaultView.RowFilter = "Metro = 'METRO'";
             else
                pHeaderTable.DefaultView.RowFilter = "";

            advUIListHeader.DataSource = pHeaderTable;
        }

       /// <summary>
       /// Close button Click Event Handler
       /// </summary>
       /// <param name="sender"></param>
       /// <param name="e"></param>
        private void pBtnClose_Click(object sender, UIMouseEventArgs e)
        {
            this.Close();
        }

       /// <summary>
       /// Print button Click Event Handler
       /// </summary>
       /// <param name="sender"></param>
       /// <param name="e"></param>
        private void pBtnPrint_Click(object sender, UIMouseEventArgs e)
        {
            // Button order fixes the returned index: 0 prints METRO rows, 1 prints all, and Abort
            // (2) or null matches no case and does nothing.
            string[] btnsMessage = new string[3] { Resource.st_PrintOnlyMetro, Resource.st_PrintAll, Resource.st_Abort };
            try
            {
                int? iRetVal = ListMessage.ShowDialog(Resource.msg_SelectPrintType, true, btnsMessage);
                switch (iRetVal)
                {
                    case 0:
                        // Clone copies only the columns; ImportRow then adds each METRO row,
                        // whatever the checkbox state.
                        DataTable PrintTable = pHeaderTable.Clone();
                        foreach (DataRow dr in pHeaderTable.Rows)
                        {
                            if (dr["Metro"].ToString() == "METRO")
                            {
                                PrintTable.ImportRow(dr);
                            }
                        }
                        CbWeightViewer.Events.OnPrintConfigLog(new CbWeightViewer.Events.PrintConfigLogEventArgs(PrintTable, pDetailTable));
                        break;
                    case 1:
                        // Sends every header row, even while the METRO filter hides some in the
                        // list.
                        CbWeightViewer.Events.OnPrintConfigLog(new CbWeightViewer.Events.PrintConfigLogEventArgs(pHeaderTable, pDetailTable));
                        break;

                }
            }
            catch (Exception ex)
            {
                // Errors from the dialog or the print event are written to the log, not shown.
                LogFile.ReportError(ex);
            }
        }
    }
}
