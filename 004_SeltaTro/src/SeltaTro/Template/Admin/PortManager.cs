/*
 * Shows the rows of the Ports table in a popup panel and lets the user add, edit, delete and pick
 * one. RefreshDisplay reloads the whole table into items and rebuilds the list. Each list box
 * index points to the row at the same position in items.Rows, and every handler relies on that.
 * The Selected Guid is shared state: the caller sets it before showing, RefreshDisplay uses it to
 * reselect, selection changes update it, and ChoosePort reads it after OK. Changes are made on
 * DataRows and saved by passing the whole table to ApplyUpdates.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

namespace SeltaTro.Template.Admin
{
    public class PortManager : SeltaTro.Controls.PopupPanel
    {
        private System.Windows.Forms.ListBox listBox1;
        private System.Windows.Forms.Panel panel1;
        private SeltaTro.Controls.ImageBox imageBox4;
        private SeltaTro.Controls.ImageBox imageBox3;
        private SeltaTro.Controls.ImageBox imageBox2;
        private SeltaTro.Controls.ImageBox imageBox1;
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Latest result of the Ports query, in the same order as the list box entries, so it is
        /// replaced whenever the list is rebuilt.
        /// </summary>
        private DataTable items;
        private Guid gu;
        public Guid Selected
        {
            get { return gu; }
            set { gu = value; }
        }

        public PortManager()
        {
            InitializeComponent();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(PortManager));
            this.listBox1 = new System.Windows.Forms.ListBox();
            this.panel1 = new System.Windows.Forms.Panel();
            this.imageBox4 = new SeltaTro.Controls.ImageBox();
            this.imageBox3 = new SeltaTro.Controls.ImageBox();
            this.imageBox2 = new SeltaTro.Controls.ImageBox();
            this.imageBox1 = new SeltaTro.Controls.ImageBox();
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // listBox1
            // 
            this.listBox1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.listBox1.Font = new System.Drawing.Font("Arial", 16F, System.Drawing.FontStyle.Bold);
            this.listBox1.Location = new System.Drawing.Point(0, 0);
            this.listBox1.Name = "listBox1";
            this.listBox1.Size = new System.Drawing.Size(298, 327);
            this.listBox1.TabIndex = 7;
            this.listBox1.SelectedIndexChanged += new System.EventHandler(this.listBox1_SelectedIndexChanged);
            // 
            // panel1
            // 
            this.panel1.BackColor = System.Drawing.Color.FromArgb(48, 48, 48);
            this.panel1.Controls.Add(this.imageBox4);
            this.panel1.Controls.Add(this.imageBox3);
            this.panel1.Controls.Add(this.imageBox2);
            this.panel1.Controls.Add(this.imageBox1);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Right;
            this.panel1.Location = new System.Drawing.Point(298, 0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(94, 332);
            // 
            // imageBox4
            // 
            this.imageBox4.BackColor = System.Drawing.Color.Transparent;
            this.imageBox4.BorderColor = System.Drawing.Color.Black;
            this.imageBox4.Image = ((System.Drawing.Image)(resources.GetObject("imageBox4.Image")));
            this.imageBox4.ImageName = null;
            this.imageBox4.Location = new System.Drawing.Point(15, 267);
            this.imageBox4.Name = "imageBox4";
            this.imageBox4.Size = new System.Drawing.Size(64, 64);
            this.imageBox4.StretchMode = SeltaTro.Controls.ImageBox.ImageMode.Stretch;
            this.imageBox4.TabIndex = 10;
            this.imageBox4.Text = "imageBox4";
            this.imageBox4.Click += new System.EventHandler(this.pictureBox4_Click);
            // 
            // imageBox3
            // 
            this.imageBox3.BackColor = System.Drawing.Color.Transparent;
            this.imageBox3.BorderColor = System.Drawing.Color.Black;
            this.imageBox3.Image = ((System.Drawing.Image)(resources.GetObject("imageBox3.Image")));
            this.imageBox3.ImageName = null;
            this.imageBox3.Location = new System.Drawing.Point(15, 186);
            this.imageBox3.Name = "imageBox3";
            this.imageBox3.Size = new System.Drawing.Size(64, 64);
            this.imageBox3.StretchMode = SeltaTro.Controls.ImageBox.ImageMode.Stretch;
            this.imageBox3.TabIndex = 9;
            this.imageBox3.Text = "imageBox3";
            this.imageBox3.Visible = false;
            // 
            // imageBox2
            // 
            this.imageBox2.BackColor = System.Drawing.Color.Transparent;
            this.imageBox2.BorderColor = System.Drawing.Color.Black;
            this.imageBox2.Image = ((System.Drawing.Image)(resources.GetObject("imageBox2.Image")));
            this.imageBox2.ImageName = null;
            this.imageBox2.Location = new System.Drawing.Point(15, 105);
            this.imageBox2.Name = "imageBox2";
            this.imageBox2.Size = new System.Drawing.Size(64, 64);
            this.imageBox2.StretchMode = SeltaTro.Controls.ImageBox.ImageMode.Stretch;
            this.imageBox2.TabIndex = 8;
            this.imageBox2.Text = "imageBox2";
            this.imageBox2.Click += new System.EventHandler(this.pictureBox2_Click);
            // 
            // imageBox1
            // 
            this.imageBox1.BackColor = System.Drawing.Color.Transparent;
            this.imageBox1.BorderColor = System.Drawing.Color.Black;
            this.imageBox1.Image = ((System.Drawing.Image)(resources.GetObject("imageBox1.Image")));
            this.imageBox1.ImageName = null;
            this.imageBox1.Location = new System.Drawing.Point(15, 24);
            this.imageBox1.Name = "imageBox1";
            this.imageBox1.Size = new System.Drawing.Size(64, 64);
            this.imageBox1.StretchMode = SeltaTro.Controls.ImageBox.ImageMode.Stretch;
            this.imageBox1.TabIndex = 4;
            this.imageBox1.Text = "imageBox1";
            this.imageBox1.Click += new System.EventHandler(this.pictureBox1_Click);
            // 
            // PortManager
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.BackColor = System.Drawing.Color.FromArgb(48, 48, 48);
            this.Controls.Add(this.listBox1);
            this.Controls.Add(this.panel1);
            this.Name = "PortManager";
            this.Size = new System.Drawing.Size(392, 332);
            this.OnShown += new SeltaTro.Controls.PopupPanel.AdminEventHandler(this.PortManager_OnShown);
            this.panel1.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        /// <summary>
        /// Edits the selected row in place through PortEditor, then saves the table and reloads
        /// only when the editor returns OK.
        /// </summary>
        private void pictureBox4_Click(object sender, EventArgs e)
        {
            try
            {
                if (listBox1.SelectedIndex < 0)
                {
                    SeltaTro.Forms.ErrorDialog.ShowError("Please select a port first.");
                    return;
                }

                // This index is valid only because RefreshDisplay adds exactly one list entry per
                // row, in row order.
                DataRow row = items.Rows[listBox1.SelectedIndex];

                using (PortEditor popup = new PortEditor())
                {
                    popup.Caption = "Port";
                    popup.Selected = row;
                    if (SeltaTro.Forms.PopupDlg.ShowPanel(popup) == DialogResult.OK)
                    {
                        SeltaTro.Template.Application.ZendaliaApplication.Session.ApplyUpdates(items);
                        RefreshDisplay();
                    }
                }
            }
            catch (Exception err)
            {
                SeltaTro.Forms.ErrorDialog.ShowException(err);
            }
        }

        /// <summary>
        /// Deletes the selected row after confirmation; any answer other than the exact string "No"
        /// goes ahead.
        /// </summary>
        private void pictureBox2_Click(object sender, EventArgs e)
        {
            try
            {
                if (listBox1.SelectedIndex < 0)
                {
                    SeltaTro.Forms.ErrorDialog.ShowError("Please select a port first.");
                    return;
                }

                string result = SeltaTro.Template.Forms.frmDialog.Instance.ShowMessage("Delete Port", "Permanently delete the seleced port?",
                    "Yes", "No");
                if (result == "No")
                    return;

                DataRow row = items.Rows[listBox1.SelectedIndex];
                // Delete marks a loaded row as deleted rather than removing it, so ApplyUpdates
                // can send the removal to the database.
                row.Delete();

                SeltaTro.Template.Application.ZendaliaApplication.Session.ApplyUpdates(items);
                RefreshDisplay();
            }
            catch (Exception err)
            {
                SeltaTro.Forms.ErrorDialog.ShowException(err);
            }        
        }

        /// <summary>
        /// Adds a port: asks for a number, rejects one already in the table, and fills a new row
        /// with defaults before opening the editor.
        /// </summary>
        private void pictureBox1_Click(object sender, EventArgs e)
        {
            try
            {
                double port = 0;
                System.Windows.Forms.DialogResult rt = SeltaTro.Template.Forms.frmDialog.Instance.GetNumericValue("Port", ref port);
                if (rt == DialogResult.Cancel)
                    return;

                foreach (DataRow row in items.Rows)
                {
                    int compareValue = Convert.ToInt32(row["Port"]);
                    if (port == compareValue)
                    {
                        SeltaTro.Forms.ErrorDialog.ShowError(String.Format("Port {0} is already defined", port));
                        return;
                    }
                }

                // NewRow gives a detached row with the table's columns; it joins items.Rows only
                // after OK, so cancelling leaves the table unchanged.
                DataRow newRow = items.NewRow();
                newRow["Oid"] = Guid.NewGuid();
                // Mode 0 falls into the default branch of RefreshDisplay, so a new port 3 is
                // listed as "COM3:" until edited.
                newRow["Mode"] = 0;
                newRow["Port"] = (int)port;
                newRow["Host"] = String.Empty;
                newRow["Baud"] = 0;
                newRow["Parity"] = 0;
                newRow["DataBits"] = 0;

                using (PortEditor popup = new PortEditor())
                {
                    popup.Caption = "Port";
                    popup.Selected = newRow;
                    if (SeltaTro.Forms.PopupDlg.ShowPanel(popup) == DialogResult.OK)
                    {
                        items.Rows.Add(newRow);
                        SeltaTro.Template.Application.ZendaliaApplication.Session.ApplyUpdates(items);
                        RefreshDisplay();
                    }
                }
            }
            catch (Exception err)
            {
                SeltaTro.Forms.ErrorDialog.ShowException(err);
            }
        }

        private void PortManager_OnShown()
        {
            RefreshDisplay();
        }

        private void RefreshDisplay()
        {
            listBox1.Items.Clear();

            // Sorting by Port sets the list order that the index mapping depends on; items is
            // replaced before the loop so selection events index the new table.
            items = SeltaTro.Template.Application.ZendaliaApplication.Session.GetRecords("SELECT * FROM [Ports] ORDER BY [Port]");

            foreach (DataRow row in items.Rows)
            {
                int mode = Convert.ToInt32(row["Mode"]);
                int port = Convert.ToInt32(row["Port"]);
                string host = String.Empty;

                if (!row.IsNull("Host"))
                    host = row["Host"].ToString();

                int idx = 0;
                // For port 4001: mode 1 with host "srv" shows "srv:4001", mode 2 shows "TCP:4001",
                // and any other mode shows "COM4001:".
                switch (mode)
                {
                    case 1:
                        idx = listBox1.Items.Add(String.Format("{0}:{1}", host, port));
                        break;

                    case 2:
                        idx = listBox1.Items.Add(String.Format("TCP:{0}", port));
                        break;

                    default:
                        idx = listBox1.Items.Add(String.Format("COM{0}:", port));
                        break;
                }

                // Setting SelectedIndex raises SelectedIndexChanged, which writes this same Oid
                // back to Selected.
                if (Selected == (Guid)row["Oid"])
                    listBox1.SelectedIndex = idx;
            }
        }

        /// <summary>
        /// Opens a port picker starting on the given Oid; after OK it looks up the row by the final
        /// Selected value, otherwise returns null.
        /// </summary>
        public static DataRow ChoosePort(Guid Selected)
        {
            using (PortManager popup = new PortManager())
            {
                popup.Caption = "Ports";
                popup.Selected = Selected;
                if (SeltaTro.Forms.PopupDlg.ShowPanel(popup) == DialogResult.OK)
                    return SeltaTro.Template.Application.ZendaliaApplication.Session.FindRecord("Ports", "Oid", popup.Selected);
            }

            return null;
        }

        /// <summary>
        /// Keeps Selected in step with the list; a negative index, as after Items.Clear, is ignored
        /// so the previous Guid stays.
        /// </summary>
        private void listBox1_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                if (listBox1.SelectedIndex < 0)
                    return;
                DataRow row = items.Rows[listBox1.SelectedIndex];

                Selected = (Guid)row["Oid"];
            }
            catch (Exception err)
            {
                SeltaTro.Forms.ErrorDialog.ShowException(err);
            }
        }
    }
}
