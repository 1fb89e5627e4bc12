/*
 * A popup panel for picking report columns and their order: names from the Columns table fill the
 * left list, image buttons move them into the right list and reorder it, and Selected reads the
 * right list back in order. Columns must be assigned before the panel is shown, because OnShown
 * fills the left list.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;
using SeltaTro.Forms;

namespace SeltaTro.Template.Admin
{
    public partial class ReportColumns : SeltaTro.Controls.PopupPanel
    {
        private DataTable ij;

        public DataTable Columns
        {
            get { return this.ij; }
            set { this.ij = value; }
        }

        public List<string> Selected
        {
            get
            {
                List<string> bb = new List<string>();
                // The cast to string holds because both lists only receive the strings added in
                // OnShown.
                foreach (string col in (listBox2.Items))
                {
                    bb.Add(col);
                }
                return bb;
            }
        }

        public ReportColumns()
        {
            this.InitializeComponent();
        }

        private void ReportColumns_Resize(object sender, EventArgs e)
        {
            // The left list gets half the width left over by the button strip and the docked-fill
            // right panel takes the rest: 538 minus 80 leaves 458, so each list panel is 229 wide.
            int ii = this.Width - this.panel2.Width;
            this.panel1.Width = ii / 2;
        }

        private void imageBox1_Click(object sender, EventArgs e)
        {
            try
            {
                if (listBox1.SelectedIndex < 0) return;
                listBox2.Items.Add(listBox1.Items[listBox1.SelectedIndex]);
                listBox1.Items.RemoveAt(listBox1.SelectedIndex);
            }
            catch (Exception ex)
            {
                ErrorDialog.ShowException(ex);
            }
        }

        private void imageBox2_Click(object sender, EventArgs e)
        {
            try
            {
                // No selection and index 0 are excluded. With A,B,C and C at 2, a copy is inserted
                // at 1 (A,C,B,C), the index is lowered by 2 and the entry two past it, the old C,
                // is removed, leaving A,C,B.
                if (listBox2.SelectedIndex > 0)
                {
                    listBox2.Items.Insert(listBox2.SelectedIndex - 1, listBox2.Items[listBox2.SelectedIndex]);
                    listBox2.SelectedIndex -= 2;
                    listBox2.Items.RemoveAt(listBox2.SelectedIndex + 2);
                }
            }
            catch (Exception ex)
            {
                ErrorDialog.ShowException(ex);
            }
        }

        private void imageBox3_Click(object sender, EventArgs e)
        {
            try
            {
                // The last item cannot move down. With A at 0 in A,B,C, a copy goes to 2
                // (A,B,A,C), is selected, and the original at 0 is removed, leaving B,A,C.
                if (listBox2.SelectedIndex >= 0 && listBox2.SelectedIndex < listBox2.Items.Count - 1)
                {
                    int ix = listBox2.SelectedIndex;
                    listBox2.Items.Insert(ix + 2, listBox2.Items[ix]);
                    listBox2.SelectedIndex = ix + 2;
                    listBox2.Items.RemoveAt(ix);
                }
            }
            catch (Exception ex)
            {
                ErrorDialog.ShowException(ex);
            }
        }

        private void imageBox4_Click(object sender, EventArgs e)
        {
            try
            {
                if (listBox2.SelectedIndex < 0) return;
                listBox1.Items.Add(listBox2.Items[listBox2.SelectedIndex]);
                listBox2.Items.RemoveAt(listBox2.SelectedIndex);
            }
            catch (Exception ex)
            {
                ErrorDialog.ShowException(ex);
            }
        }

        private void ReportColumns_OnShown()
        {
            if (this.Columns == null) return;

            foreach (DataRow row in this.Columns.Rows)
            {
                // Rows with a null Name are skipped; any other value is turned into text by the
                // interpolation.
                if (row.IsNull("Name")) continue;

                string s = $"{row["Name"]}";
                listBox1.Items.Add(s);

            }
        }
    }
}
