/*
 * A popup panel listing the names of the Columns records whose Table equals TableId. The list is
 * reloaded by RefreshColumns each time the panel is shown and after every add, edit or delete.
 * Selected follows the list's text. ChooseColumn shows the panel and returns Selected on OK, or
 * null on any other result or an error. One image box adds a column (name prompt, duplicate check,
 * then a ColumnEditor), one deletes after a Yes confirmation, and one edits through a
 * ColumnEditor. TableId must be set before the panel is shown, because every query filters on it.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

using SeltaTro.Forms;
using SeltaTro.Data;
using SeltaTro.Controls;
using SeltaTro.Template.Application;

namespace SeltaTro.Template.Admin
{
	public class ColumnManager: PopupPanel
	{
		private System.Windows.Forms.ListBox listBox1;
		private System.Windows.Forms.Panel panel1;
		private SeltaTro.Controls.ImageBox imageBox4;
		private SeltaTro.Controls.ImageBox imageBox3;
		private SeltaTro.Controls.ImageBox imageBox2;
		private SeltaTro.Controls.ImageBox imageBox1;
		/// <summary>
		/// Holds the result of the last RefreshColumns query; only its Name values reach the list.
		/// </summary>
		private DataTable Columns;
		private string _selected;
		private Guid _tableid;

		/// <summary> 
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if ( components != null )
					components.Dispose();
			}
			base.Dispose( disposing );
		}

		#region Component Designer generated code
		/// <summary> 
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;

		/// <summary> 
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ColumnManager));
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
			this.listBox1.Dock = System.Windows.Forms.DockStyle.Left;
			this.listBox1.Font = new System.Drawing.Font("Arial", 16F, System.Drawing.FontStyle.Bold);
			this.listBox1.Location = new System.Drawing.Point(0, 0);
			this.listBox1.Name = "listBox1";
			this.listBox1.Size = new System.Drawing.Size(340, 327);
			this.listBox1.TabIndex = 7;
			this.listBox1.SelectedIndexChanged += new System.EventHandler(this.listBox1_SelectedIndexChanged);
			// 
			// panel1
			// 
			this.panel1.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(48)), ((System.Byte)(48)), ((System.Byte)(48)));
			this.panel1.Controls.Add(this.imageBox4);
			this.panel1.Controls.Add(this.imageBox3);
			this.panel1.Controls.Add(this.imageBox2);
			this.panel1.Controls.Add(this.imageBox1);
			this.panel1.Dock = System.Windows.Forms.DockStyle.Right;
			this.panel1.Location = new System.Drawing.Point(340, 0);
			this.panel1.Name = "panel1";
			this.panel1.Size = new System.Drawing.Size(94, 333);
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
			// ColumnManager
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
			this.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(48)), ((System.Byte)(48)), ((System.Byte)(48)));
			this.Controls.Add(this.listBox1);
			this.Controls.Add(this.panel1);
			this.Name = "ColumnManager";
			this.Size = new System.Drawing.Size(434, 333);
			this.OnShown += new SeltaTro.Controls.PopupPanel.AdminEventHandler(this.ColumnManager_OnShown);
			this.panel1.ResumeLayout(false);
			this.ResumeLayout(false);
		}
		#endregion

		public string Selected
		{
			get { return _selected; }
			set { _selected = value; }
		}

		public Guid TableId
		{
			get { return _tableid; }
			set { _tableid = value; }
		}



		public ColumnManager() {
			InitializeComponent();
		}

		private void listBox1_SelectedIndexChanged(object sender, System.EventArgs e) {
			// An index of -1 means no row is selected, so Selected becomes empty rather than
			// keeping a stale name.
			if (listBox1.SelectedIndex < 0) Selected = string.Empty; else Selected = listBox1.Text;
		}

		private void pictureBox4_Click(object sender, System.EventArgs e) {
			try {
				// Check we have selected a record first
				if (listBox1.SelectedIndex < 0) {
					ErrorDialog.ShowError("Please select a column first");
					return;
				}

				// Get the Column Data
				DataRow _row = ZendaliaApplication.Session.FindRecord("Columns", "Table;Name", TableId, listBox1.Text);
				if (_row == null) return;

				using (ColumnEditor _item = new ColumnEditor()) {

					// Set properties
					_item.ColumnId = (Guid)_row["Oid"];
					_item.ColumnName = listBox1.Text;
					// Convert.ToInt32 throws on a DBNull DataType or MaxLength; the catch below
					// reports that error.
					_item.DataType = Convert.ToInt32(_row["DataType"]);
					_item.DataSize = Convert.ToInt32(_row["MaxLength"]);

					// Display the dialog
					if (PopupDlg.ShowPanel(_item) == DialogResult.Cancel) return;

					// Save the column
					const string _sql = "UPDATE [Columns] SET [Name]=@Param1, [DataType]=@Param2, [MaxLength]=@Param3 WHERE [Oid]=@Param4";
					// The update is keyed on Oid, so a name changed in the editor still updates
					// the same record. The values fill @Param1 to @Param4 in order.
					ZendaliaApplication.Session.ExecSQL(_sql, _item.ColumnName, _item.DataType, _item.DataSize, _item.ColumnId);
				}
				RefreshColumns();
			}
			catch (Exception ex) {
				ErrorDialog.ShowException(ex);
			}
		}

		private void pictureBox3_Click(object sender, System.EventArgs e) {
		}

		private void pictureBox2_Click(object sender, System.EventArgs e) {
			try {
				// Check we have selected a record first
				if (listBox1.SelectedIndex < 0) {
					ErrorDialog.ShowError("Please select a column first");
					return;
				}

				// Delete the column
				string strMsg = string.Format("Permanently delete '{0}'?", listBox1.Text);
				// Only an exact "Yes" deletes. The list is refreshed whichever answer is chosen.
				if (Template.Forms.frmDialog.Instance.ShowMessage("Delete Column", strMsg, new string[] {"Yes", "No"}) == "Yes")
					ZendaliaApplication.Session.ExecSQL("DELETE FROM [Columns] WHERE [Table]=@Param1 AND [Name]=@Param2", TableId, listBox1.Text);

				// Re-populate list
				RefreshColumns();
			}
			catch (Exception ex) {
				ErrorDialog.ShowException(ex);
			}
		}

		/// <summary>
		/// Adds a column. The new name is checked against the current list, then edited with String
		/// type and size 50 as defaults, then inserted.
		/// </summary>
		private void pictureBox1_Click(object sender, System.EventArgs e) {
			try {
				// Choose column name
				string strName = string.Empty;
				if (Template.Forms.frmDialog.Instance.GetStringValue("Column Name", ref strName) == DialogResult.Cancel) return;

				// Check name doesn't already exist
				foreach (string strTest in listBox1.Items) {
					// The comparison is an exact, case-sensitive match, so "Price" and "price"
					// count as different names.
					if (strTest == strName) {
						ErrorDialog.ShowError(string.Format("A column named '{0}' already exists.", strName));
						return;
					}
				}

				using (ColumnEditor _item = new ColumnEditor()) {
					_item.ColumnName = strName;
					_item.DataType = (int)DataTypes.String;
					_item.DataSize = 50;

					// Display the dialog
					if (PopupDlg.ShowPanel(_item) == DialogResult.Cancel) return;

					// Create a new column
					string strSQL = "INSERT INTO [Columns] ([Oid], [Table], [Name], [DataType], [MaxLength]) VALUES (@Param1, @Param2, @Param3, @Param4, @Param5)";
					// A new Guid becomes the Oid, and the remaining values fill @Param2 to @Param5
					// in order.
					ZendaliaApplication.Session.ExecSQL(strSQL, Guid.NewGuid(), TableId, _item.ColumnName, _item.DataType, _item.DataSize);
				}
				RefreshColumns();
			}
			catch (Exception ex) {
				ErrorDialog.ShowException(ex);
			}
		}

		private void ColumnManager_OnShown() {
			RefreshColumns();

			// Show selected column
			// (The desktop ListBox throws on IndexOf(null); with none selected nothing is.)
			listBox1.SelectedIndex = Selected == null ? -1 : listBox1.Items.IndexOf(Selected);
		}

		private void RefreshColumns() {
			// Populate list box
			listBox1.Items.Clear();
			// Clearing the list first stops a reload from duplicating names. ORDER BY keeps the
			// list alphabetical.
			Columns = ZendaliaApplication.Session.GetRecords(@"SELECT * FROM [Columns] WHERE [Table]=@Param1 ORDER BY [Name]", TableId);
			foreach (DataRow _row in Columns.Rows) listBox1.Items.Add(_row["Name"].ToString());
		}

		public static string ChooseColumn(Guid TableId, string Selected) {
			try {
				using (ColumnManager _item = new ColumnManager()) {
					_item.TableId = TableId;
					_item.Selected = Selected;
					_item.Caption = "Columns";
					// The panel is disposed when the using block ends, so Selected is read inside
					// the block before that happens.
					if (PopupDlg.ShowPanel(_item) == DialogResult.OK) {
						return _item.Selected;
					}
				}
				// Any result other than OK returns null. An exception also returns null, after it
				// has been shown.
				return null;
			}
			catch (Exception ex) {
				ErrorDialog.ShowException(ex);
				return null;
			}
		}
	}
}
