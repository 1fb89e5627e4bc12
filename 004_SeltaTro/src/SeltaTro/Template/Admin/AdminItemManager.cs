/*
 * Shows the AdminItems records in a grid, with image buttons to add, delete or edit the selected
 * record. Each change is sent to the database through Session.ApplyUpdates on the shared items
 * table, after which RefreshItems reloads the table with a new query and rebuilds the grid's
 * column style. The table is first loaded when the panel's OnShown event fires.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using System.Data;

using SeltaTro.Forms;
using SeltaTro.Controls;
using SeltaTro.Template.Forms;
using SeltaTro.Template.Application;

namespace SeltaTro.Template.Admin
{
    public partial class AdminItemManager : PopupPanel
    {
        public AdminItemManager()
        {
            InitializeComponent();
        }

        private void pictureBox4_Click(object sender, EventArgs e)
        {
            try
            {
                // The grid's row index is checked against the DefaultView count, and the row is
                // taken from that view because the grid shows the view's order.
                if (dataGrid1.CurrentRowIndex < 0 || 
                    dataGrid1.CurrentRowIndex >= items.DefaultView.Count) return;

                DataRow item = items.DefaultView[dataGrid1.CurrentRowIndex].Row;
                using (AdminItemEditor dlg = new AdminItemEditor())
                {
                    dlg.Caption = "Admin Item";
                    dlg.Item = item;
                    // The editor is handed the live DataRow, and updates are applied only when it
                    // closes with OK.
                    if (PopupDlg.ShowPanel (dlg)== DialogResult.OK)
                    {
                        ZendaliaApplication.Session.ApplyUpdates(items);
                        RefreshItems();
                    }
                }
            }
            catch (Exception ex)
            {
                ErrorDialog.ShowException(ex);
            }
            
        }

        private void pictureBox3_Click(object sender, EventArgs e)
        {

        }

        private void pictureBox2_Click(object sender, EventArgs e)
        {
            try
            {
                if (dataGrid1.CurrentRowIndex < 0 ||
                    dataGrid1.CurrentRowIndex >= items.DefaultView.Count) return;

                DataRow item = items.DefaultView[dataGrid1.CurrentRowIndex].Row;
                string message = string.Format ("Permanently delete item '{0}' -> '{1}'?", item["Group"], item["Name"]);
                // Only the answer No cancels; any other result from the dialog goes ahead with the
                // delete.
                if (frmDialog.Instance.ShowMessage("Delete Admin Item", message, new string[] { "Yes", "No" }) == "No") return;
                // Delete only marks the row as deleted; ApplyUpdates then removes the record from
                // the database.
                item.Delete();
                ZendaliaApplication.Session.ApplyUpdates(items);
                RefreshItems();

            }
            catch (Exception ex)
            {
                ErrorDialog.ShowException(ex);
            }
        }

        private void pictureBox1_Click(object sender, EventArgs e)
        {
            try
            {
                // NewRow creates a row with this table's schema but does not add it, so a
                // cancelled editor leaves the table unchanged.
                DataRow item = items.NewRow();
                item["Oid"] = Guid.NewGuid();
                item["Name"] = string.Empty;
                item["Group"] = string.Empty;
                item["Mode"] = 0;
                // New items start with a fresh Oid, empty text and an empty Macro Guid.
                item["Macro"] = Guid.Empty;
                using (AdminItemEditor dlg = new AdminItemEditor())
                {
                    dlg.Caption = "Admin Item";
                    dlg.Item = item;
                    if (PopupDlg.ShowPanel(dlg) == DialogResult.OK)
                    {
                        items.Rows.Add(item);
                        ZendaliaApplication.Session.ApplyUpdates(items);
                        RefreshItems();
                    }
                }
            }
            catch (Exception ex)
            {
                ErrorDialog.ShowException(ex);
            }

        }

        private void AdminItemManager_OnShown()
        {
            RefreshItems();
            
        }

        private void RefreshItems()
        {
            items= ZendaliaApplication.Session.GetRecords("SELECT * FROM [AdminItems] ORDER BY [Group],[Name]");

            dataGrid1.DataSource =items;
            dataGrid1.TableStyles.Clear();
            DataGridTableStyle tableStyle = new DataGridTableStyle();
            // The style applies only if the loaded table's TableName is AdminItems.
            tableStyle.MappingName = "AdminItems";

            DataGridTextBoxColumn column = new DataGridTextBoxColumn();
            column.HeaderText = "Group";
            column.MappingName = "Group";
            column.Width =100;

            tableStyle.GridColumnStyles.Add(column);
            column = new DataGridTextBoxColumn();
            column.HeaderText = "Name";
            column.MappingName = "Name";
            // The Name column takes the rest of the width: on a grid 496 wide it gets 346.
            column.Width = dataGrid1.Width - 150;

            tableStyle.GridColumnStyles.Add(column);

            dataGrid1.TableStyles.Add(tableStyle);

        }

    }
}
