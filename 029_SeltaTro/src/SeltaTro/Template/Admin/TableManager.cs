/*
 * Popup panel that lists the rows of the Tables table by name, with buttons to add, edit and
 * delete them through SQL run on the session. The selection is held as the entry's text, and each
 * handler identifies a table by that name, looking up its row with FindRecord where it needs the
 * row's values. New and changed values come from a TableEditor and are written with INSERT or
 * UPDATE, after which the list is reloaded from the database. ChooseTable shows the panel modally
 * and returns the Tables row for the chosen name.
 */
namespace SeltaTro.Template.Admin
{
	using System;
	using System.Data;
	using System.ComponentModel;
	using System.Windows.Forms;
	using SeltaTro.Template.Forms;
	using SeltaTro.Template.Application;
	using SeltaTro.Forms;
	using SeltaTro.Controls;
	/// <summary>
	/// Summary description for TableManager.
	/// </summary>
	public class TableManager : SeltaTro.Controls.PopupPanel
	{
		private System.Windows.Forms.ListBox listBox1;
		private System.Windows.Forms.Panel panel1;
		private SeltaTro.Controls.ImageBox imageBox4;
		private SeltaTro.Controls.ImageBox imageBox3;
		private SeltaTro.Controls.ImageBox imageBox2;
		private SeltaTro.Controls.ImageBox imageBox1;
		/// <summary>
		/// Name of the highlighted table, or empty when the list has no selection.
		/// </summary>
		private string selected;
		public string Selected
		{
			get {return selected;}
			set {selected = value;}
		}
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components = null;

		public TableManager()
		{
			// Required designer support.
			InitializeComponent();
		}
      
		/// <summary>
		/// Stores the entry text, because names rather than indices identify tables throughout this
		/// class.
		/// </summary>
		private void listBox1_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			if (listBox1.SelectedIndex < 0) Selected = string.Empty;
			else Selected = listBox1.Text;
		}

		/// <summary>
		/// Edit: loads the named row into a TableEditor. The Add, Delete and Edit columns are cast
		/// straight to Guid, and a null DisplayField becomes empty.
		/// </summary>
		private void pictureBox4_Click(object sender, System.EventArgs e)
		{
			try
			{
				if (listBox1.SelectedIndex < 0) 
				{
					ErrorDialog.ShowError("Please select a table first");
					return;
				}
				DataRow table = 
					ZendaliaApplication.Session.FindRecord("Tables", "Name", listBox1.Text);
				// A name no longer found in the database ends the edit without a message.
				if (table == null) return;
				using (TableEditor editor = new TableEditor())
				{
					editor.TableId = (System.Guid)(table["Oid"]);
					editor.TableName = listBox1.Text;
					editor.AddCustoms = Convert.ToBoolean(table["AddCustoms"]);
					editor.AddSequence = (System.Guid)(table["Add"]);
					editor.DeleteSequence = (System.Guid)(table["Delete"]);
					editor.EditSequence = (System.Guid)(table["Edit"]);
					if (table.IsNull("DisplayField")) editor.DisplayField = string.Empty;
					else editor.DisplayField = table["DisplayField"].ToString();
					// Any result other than Cancel writes back. The UPDATE also sets Name from the
					// editor, so a rename is stored under the same Oid.
					if (PopupDlg.ShowPanel(editor) == DialogResult.Cancel) return;
					string SQL = 
						"UPDATE [Tables] SET [Name]=@Param1, [AddCustoms]=@Param2, " +
						"[Add]=@Param3, [Delete]=@Param4, [Edit]=@Param5, [DisplayFIeld]=@Param6 " +
						"WHERE [Oid]=@Param7";
					// Arguments are listed in @Param1 to @Param7 order, with TableId last to match
					// the WHERE clause.
					ZendaliaApplication.Session.ExecSQL(SQL, editor.TableName, editor.AddCustoms, 
						editor.AddSequence, editor.DeleteSequence, editor.EditSequence, editor.DisplayField, editor.TableId);
				}
				RefreshTables();
			} 
			catch (Exception ex) {ErrorDialog.ShowException(ex);}
		}

		/// <summary>
		/// Delete: after confirmation, removes the table's Columns rows by its Oid and then its
		/// Tables row by name.
		/// </summary>
		private void pictureBox2_Click(object sender, System.EventArgs e)
		{
			try
			{
				if (listBox1.SelectedIndex < 0) 
				{
					ErrorDialog.ShowError("Please select a table first");
					return;
				}
				string msg = 
					string.Format("Permanently delete '{0}'?", listBox1.Text);
				// Only the exact reply "No" cancels.
				if(frmDialog.Instance.ShowMessage("Please confirm", msg, new string[]{"Yes","No"})
					== "No") return;
				DataRow table = 
					ZendaliaApplication.Session.FindRecord("Tables", "Name", listBox1.Text);
				if (table == null) return;
				ZendaliaApplication.Session.ExecSQL
					("DELETE FROM [Columns] WHERE [Table]=@Param1", table["Oid"]);
				ZendaliaApplication.Session.ExecSQL
					("DELETE FROM [Tables] WHERE [Name]=@Param1", listBox1.Text);
				RefreshTables();
			} 
			catch (Exception ex) {ErrorDialog.ShowException(ex);}
		}

		/// <summary>
		/// Add: rejects a name that exactly matches a listed entry. The string comparison is
		/// case-sensitive, so "orders" is accepted when "Orders" exists.
		/// </summary>
		private void pictureBox1_Click(object sender, System.EventArgs e)
		{
			try
			{
				string TableName = string.Empty;
				if(frmDialog.Instance.GetStringValue("Table Name", ref TableName) 
					== DialogResult.Cancel) return;
				foreach(string name in listBox1.Items)
				{
					if (name == TableName)
					{
						ErrorDialog.ShowError
							(string.Format("A table named '{0}' already exists.", 
							TableName));
						return;
					}
				}
				using (TableEditor editor = new TableEditor())
				{
					// A fresh Oid and empty sequence Guids give the editor a blank definition to
					// fill.
					editor.TableId = System.Guid.NewGuid();
					editor.TableName = TableName;
					editor.DisplayField = string.Empty;
					editor.AddSequence = System.Guid.Empty;
					editor.DeleteSequence = System.Guid.Empty;
					editor.EditSequence = System.Guid.Empty;
					editor.AddCustoms = false;
					// Only OK inserts, and the INSERT uses whatever name the editor returns.
					if (PopupDlg.ShowPanel(editor) == DialogResult.OK)
					{
						string SQL = 
							"INSERT INTO [Tables] ([Oid], [Name], [AddCustoms], [Add], " +
							"[Delete], [Edit], [DisplayField]) VALUES (@Param1, @Param2, " +
							"@Param3, @Param4, @Param5, @Param6, @Param7)";
						ZendaliaApplication.Session.ExecSQL(SQL,  
							editor.TableId, editor.TableName, editor.AddCustoms, editor.AddSequence, 
							editor.DeleteSequence, editor.EditSequence, editor.DisplayField);
					}
				}
				// Runs after a cancel as well, so the list is reloaded either way.
				RefreshTables();
			} 
			catch (Exception ex) {ErrorDialog.ShowException(ex);}
		}

		private void TableManager_OnShown()
		{
			RefreshTables();
		}

		/// <summary>
		/// Clearing the items also clears the current list selection.
		/// </summary>
		private void RefreshTables()
		{
			listBox1.Items.Clear();
			DataTable table = 
				ZendaliaApplication.Session.GetRecords("SELECT * FROM [Tables] ORDER BY [Name]");
			foreach(DataRow row in table.Rows)
			{
				listBox1.Items.Add(row["Name"].ToString());
			}			
		}

		/// <summary>
		/// Returns null on any result other than OK, or when an exception occurs, after showing it
		/// in a dialog.
		/// </summary>
		public static DataRow ChooseTable(string Selected)
		{
			try
			{
				using (TableManager manager = new TableManager())
				{
					manager.Selected = Selected;
					manager.Caption = "Tables";
					if (PopupDlg.ShowPanel(manager) == DialogResult.OK)
					{
						return ZendaliaApplication.Session.FindRecord("Tables", "Name", manager.Selected);
					}
				}
				return null;
			}
			catch (Exception e) 
			{
				ErrorDialog.ShowException(e);
				return null;
			}
		}

		#region Component Designer generated code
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
			base.Dispose( disposing );
		}

		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(TableManager));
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
			this.listBox1.Size = new System.Drawing.Size(419, 327);
			this.listBox1.TabIndex = 5;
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
			this.panel1.Location = new System.Drawing.Point(419, 0);
			this.panel1.Name = "panel1";
			this.panel1.Size = new System.Drawing.Size(94, 335);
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
			// TableManager
			// 
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
			this.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(48)), ((System.Byte)(48)), ((System.Byte)(48)));
			this.Controls.Add(this.listBox1);
			this.Controls.Add(this.panel1);
			this.Name = "TableManager";
			this.Size = new System.Drawing.Size(513, 335);
			this.OnShown += new SeltaTro.Controls.PopupPanel.AdminEventHandler(this.TableManager_OnShown);
			this.panel1.ResumeLayout(false);
			this.ResumeLayout(false);

		}
		#endregion
	}
}
