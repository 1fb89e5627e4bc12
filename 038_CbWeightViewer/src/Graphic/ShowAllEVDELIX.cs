using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace CbWeightViewer.Graphic
{
    internal partial class ShowAllEVDELIX : Form
    {
        private Dictionary<int, EVDELIXWeight> tmpList;

        public ShowAllEVDELIX()
        {
            this.InitializeComponent();
        }

        private void pClose_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void pSelect_Click(object sender, EventArgs e)
        {
            // Clear first so rows from a previously loaded date do not remain.
            pEVDELIXGrid.Rows.Clear();
            pEVDELIXGrid.Enabled = false;
            pWait.Visible = true;
            // Repaint now so the wait icon appears before the load below blocks the UI thread.
            this.Refresh();

            var manager = new EVDELIXWeightManager();

            // Get Dict
            this.tmpList = manager.EvdelixShowDate(pDateSelector.Value);

            // If list is null return
            if (this.tmpList == null)
            {
                pWait.Visible = false;
                pEVDELIXGrid.Enabled = true;
                return;
            }

            // Create each row wit the distinct key in the dictionary
            foreach (var kvp in this.tmpList)
            {
                var row = new Renvaren.Controls.SmartGrid.Row(1);
                row.Height = 35;
                // The key goes in as an int, which pEVDELIXGrid_CellClick casts back to look it up in
                // tmpList.
                row[0] = kvp.Key;
                pEVDELIXGrid.Rows.Add(row);
            }
            pWait.Visible = false;
            pEVDELIXGrid.Enabled = true;
        }

        private void pEVDELIXGrid_CellClick(object sender, Renvaren.Controls.SmartGrid.CellEventArgs e)
        {
            // Check that it is a evdelix
            if (this.tmpList == null || !this.tmpList.ContainsKey((int) e.Cell.Data)) return;

            // Get values for the specific mpid
            var evdelixId = (int) e.Cell.Data;

            var manager = new EVDELIXWeightManager();

            // Get Dict
            var evdelix = manager.EvdelixShowEvdelix(evdelixId);

            this.Refresh();

            // show details page of evdelix weight
            var showEVDELIX = new ShowEVDELIX(evdelix);
            showEVDELIX.ShowDialog();
            // A form shown with ShowDialog is not disposed when it closes, so it is disposed here.
            showEVDELIX.Dispose();

        }
    }
}
