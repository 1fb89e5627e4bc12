/*
 * Lets an administrator list, add, edit and delete remote scale records, stored in the "Scales"
 * table, from a popup panel. A grid shows each record's Name, and image buttons on the right call
 * the add, delete and edit handlers, with a fourth button hidden and its handler empty. Each
 * accepted change is written back with ApplyUpdates, after which RefreshItems reloads the table
 * from the session and rebinds the grid. The first load happens when the panel raises OnShown.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using System.Data.SqlServerCe;

using SeltaTro.Controls;
using SeltaTro.Forms;
using SeltaTro.Template.Forms;
using SeltaTro.Template.Application;

namespace SeltaTro.Template.Admin
{
    /// <summary>
    /// Summary description for RemoteManager.
    /// </summary>
    public class RemoteManager : PopupPanel
    {
        private System.Windows.Forms.DataGrid dataGrid1;
        private System.Windows.Forms.Panel panel1;
		private SeltaTro.Controls.ImageBox imageBox4;
		private SeltaTro.Controls.ImageBox imageBox3;
		private SeltaTro.Controls.ImageBox imageBox2;
		private SeltaTro.Controls.ImageBox imageBox1;
		/// <summary>
		/// Reassigned on every RefreshItems, so any DataRow held from an earlier load belongs to a
		/// table the grid no longer shows.
		/// </summary>
		private DataTable items;
		/// <summary> 
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			// base.Dispose also disposes the grid, panel and image boxes that InitializeComponent
			// added as child controls.
			base.Dispose( disposing );
		}
		#region Windows Form Designer generated code
		/// <summary> 
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(RemoteManager));
			this.dataGrid1 = new System.Windows.Forms.DataGrid();
			this.panel1 = new System.Windows.Forms.Panel();
			this.imageBox4 = new SeltaTro.Controls.ImageBox();
			this.imageBox3 = new SeltaTro.Controls.ImageBox();
			this.imageBox2 = new SeltaTro.Controls.ImageBox();
			this.imageBox1 = new SeltaTro.Controls.ImageBox();
			this.panel1.SuspendLayout();
			this.SuspendLayout();
			// 
			// dataGrid1
			// 
			this.dataGrid1.BackgroundColor = System.Drawing.Color.FromArgb(((System.Byte)(128)), ((System.Byte)(128)), ((System.Byte)(128)));
			this.dataGrid1.Dock = System.Windows.Forms.DockStyle.Fill;
			this.dataGrid1.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold);
			this.dataGrid1.Location = new System.Drawing.Point(0, 0);
			this.dataGrid1.Name = "dataGrid1";
			this.dataGrid1.Size = new System.Drawing.Size(565, 466);
			this.dataGrid1.TabIndex = 9;
			// 
			// panel1
			// 
			this.panel1.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(48)), ((System.Byte)(48)), ((System.Byte)(48)));
			this.panel1.Controls.Add(this.imageBox4);
			this.panel1.Controls.Add(this.imageBox3);
			this.panel1.Controls.Add(this.imageBox2);
			this.panel1.Controls.Add(this.imageBox1);
			this.panel1.Dock = System.Windows.Forms.DockStyle.Right;
			this.panel1.Location = new System.Drawing.Point(565, 0);
			this.panel1.Name = "panel1";
			this.panel1.Size = new System.Drawing.Size(94, 466);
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
			this.imageBox3.Click += new System.EventHandler(this.pictureBox3_Click);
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
			// RemoteManager
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
			this.Controls.Add(this.dataGrid1);
			this.Controls.Add(this.panel1);
			this.Name = "RemoteManager";
			this.Size = new System.Drawing.Size(659, 466);
			this.OnShown += new SeltaTro.Controls.PopupPanel.AdminEventHandler(this.RemoteManager_OnShown);
			this.panel1.ResumeLayout(false);
			this.ResumeLayout(false);

        }
		#endregion

        private System.ComponentModel.IContainer components = null;
        public RemoteManager()
        {
			InitializeComponent();
        }
        private void pictureBox4_Click(object sender, System.EventArgs e)
        {
            // Errors from the editor, ApplyUpdates or the reload are reported through ErrorDialog
            // instead of escaping the click handler.
            try
            {
                // Verify the current index.
                if (dataGrid1.CurrentRowIndex < 0 ||
                    dataGrid1.CurrentRowIndex >= items.DefaultView.Count) return;
                // The index comes from the grid, which follows the view's order, so the row is
                // looked up through DefaultView rather than items.Rows.
                DataRow item = items.DefaultView[dataGrid1.CurrentRowIndex].Row;
                using (RemoteEditor rw = new RemoteEditor())
                {
                    rw.Caption = "Remote Scale";
                    rw.Item = item;
                    if (PopupDlg.ShowPanel(rw) == DialogResult.OK)
                    {
                        ZendaliaApplication.Session.ApplyUpdates(items);
                        RefreshItems();
                    }
                }
            }
            catch (Exception ex) { ErrorDialog.ShowException(ex); }
        }
        /// <summary>
        /// Bound to imageBox3, which InitializeComponent sets invisible.
        /// </summary>
        private void pictureBox3_Click(object sender, System.EventArgs e)
        {
        }
        private void pictureBox2_Click(object sender, System.EventArgs e)
        {
            try
            {
                // Verify the current index.
                if (dataGrid1.CurrentRowIndex < 0 ||
                    dataGrid1.CurrentRowIndex >= items.DefaultView.Count) return;
                DataRow item = items.DefaultView[dataGrid1.CurrentRowIndex].Row;
                string prompt = string.Format("Permanently delete remote scale {0}?",
                    item["Name"]);
                // Only an exact "No" cancels; any other answer deletes.
                if (frmDialog.Instance.ShowMessage("Delete Scale", prompt,
                    new string[] {"Yes", "No"}) == "No") return;
                // For a stored row, Delete only marks it as deleted, so ApplyUpdates can send the
                // removal before the reload.
                item.Delete();
                ZendaliaApplication.Session.ApplyUpdates(items);
                RefreshItems();
            }
            catch (Exception ex) { ErrorDialog.ShowException(ex); }
        }
        private void pictureBox1_Click(object sender, System.EventArgs e)
        {
            try
            {
                // Get a name for the new remote scale.
                string name = string.Empty;
                // Returns at once on Cancel; the typed name comes back through the ref argument.
                if (frmDialog.Instance.GetStringValue("Name", 
                    ref name) == DialogResult.Cancel) return;
                // Verify that the name is new.
                foreach (DataRow i in items.Rows)
                    if (name == i["Name"].ToString())
                    {
                        // Names are matched exactly and case-sensitively, so "Scale1" and "scale1"
                        // are both allowed.
                        ErrorDialog.ShowError(string.Format(
                            "A remote scale named '{0}' already exists.", name));
                        return;
                    }
                // Create a new remote scale and edit it.
                DataRow item = items.NewRow();
                // NewRow returns a detached row with the table's columns; these fields are filled
                // before the editor receives it.
                item["Oid"] = Guid.NewGuid();
                item["Port"] = Guid.Empty;
                item["Name"] = name;
                // Model starts at 0 and Port at Guid.Empty.
                item["Model"] = 0;
                using (RemoteEditor rw = new RemoteEditor())
                {
                    rw.Caption = "Remote Scale";
                    rw.Item = item;
                    // The row joins items only on OK, so cancelling discards it without touching
                    // the table.
                    if (PopupDlg.ShowPanel(rw) == DialogResult.OK)
                    {
                        // Save the changes.
                        items.Rows.Add(item);
                        ZendaliaApplication.Session.ApplyUpdates(items);
                        RefreshItems();
                    }
                }
            }
            catch (Exception ex) { ErrorDialog.ShowException(ex); }
        }
        private void RefreshItems()
        {
            // GetAllRecords serializes Scales into a DataTable.
            items = ZendaliaApplication.Session.GetAllRecords("Scales");
            dataGrid1.DataSource = items;
            // Clearing first is needed because the collection rejects a second style with the same
            // MappingName.
            dataGrid1.TableStyles.Clear();

            // Reset the table style.
		    DataGridTableStyle ts = new System.Windows.Forms.DataGridTableStyle();
		    // The style applies only when this matches the TableName of the returned table;
		    // otherwise the grid shows all of its columns.
		    ts.MappingName = "Scales";
		    DataGridTextBoxColumn boxName = new System.Windows.Forms.DataGridTextBoxColumn();
		    boxName.HeaderText = "Name";
		    boxName.MappingName = "Name";
		    // The Name column fills the grid width minus 150 pixels; at the designer width of 565
		    // that is 415.
		    boxName.Width = dataGrid1.Width - 150;

            // Display the scales by name.
		    ts.GridColumnStyles.Add(boxName);
            dataGrid1.TableStyles.Add(ts);
        }
        /// <summary>
        /// Wired to the PopupPanel OnShown event in InitializeComponent, so the table is loaded
        /// each time the panel is shown.
        /// </summary>
        private void RemoteManager_OnShown()
        {
            RefreshItems();
        }
    }
}
