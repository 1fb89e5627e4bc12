/*
 * Popup panel that lists rows of the Ports table and lets the user add, edit or delete them,
 * saving each change through the session's ApplyUpdates. RefreshDisplay reloads items ordered by
 * port and adds the list entries in the same order, so a list index addresses the row at that
 * index. The selection is kept as the row's Oid Guid, so it can be restored after each reload.
 * ChoosePort shows the panel modally and looks the chosen Oid up again on OK.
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
	/// Summary description for PortManager.
	/// </summary>
	public class PortManager : SeltaTro.Controls.PopupPanel
	{
		#region Members
		/// <summary>
		/// Rows from the last reload; list entry N shows row N.
		/// </summary>
		private DataTable items;
		private System.Windows.Forms.ListBox listBox1;
		private System.Windows.Forms.Panel panel1;
		private SeltaTro.Controls.ImageBox imageBox4;
		private SeltaTro.Controls.ImageBox imageBox3;
		private SeltaTro.Controls.ImageBox imageBox2;
		private SeltaTro.Controls.ImageBox imageBox1;
		/// <summary>
		/// Oid of the highlighted port. It is set by callers before showing and by the list's
		/// selection handler, and RefreshDisplay uses it to reselect.
		/// </summary>
		private Guid selectedId;
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components = null;
		#endregion

		#region Constructors
		public PortManager()
		{
			// Required designer support.
			InitializeComponent();
		}
		#endregion

		#region Properties
		public Guid Selected 
		{
			get {return selectedId;}
			set {selectedId = value;}
		}
		#endregion

		#region Public access
		/// <summary>
		/// Edit: the editor writes into the row in place. Only an OK result saves those changes
		/// with ApplyUpdates and reloads the list.
		/// </summary>
		private void pictureBox4_Click(object sender, System.EventArgs e)
		{
			try
			{
				if (listBox1.SelectedIndex < 0) 
				{
					ErrorDialog.ShowError("Please select a port first.");
					return;
				}
				DataRow row = 
					items.Rows[listBox1.SelectedIndex];
				using (PortEditor editor = new PortEditor())
				{
					editor.Caption = "Port";
					editor.Selected = row;
					if (PopupDlg.ShowPanel(editor) != DialogResult.OK) return;
					ZendaliaApplication.Session.ApplyUpdates(items);
					RefreshDisplay();
				}
			} 
			catch (Exception ex) {ErrorDialog.ShowException(ex);}
		}

		private void pictureBox2_Click(object sender, System.EventArgs e)
		{
			try
			{
				if (listBox1.SelectedIndex < 0) 
				{
					ErrorDialog.ShowError("Please select a port first.");
					return;
				}
				// Only the exact reply "No" cancels; any other returned string goes on to delete.
				if(frmDialog.Instance.ShowMessage("Delete Port", 
					"Permanently delete the seleced port?", new string[]{"Yes", "No"})
					== "No") return;
				DataRow row = 
					items.Rows[listBox1.SelectedIndex];
				// Delete marks the row as deleted rather than removing it, so ApplyUpdates can
				// carry the deletion to the database.
				row.Delete();
				ZendaliaApplication.Session.ApplyUpdates(items);
				RefreshDisplay();
			}
			catch (Exception ex) {ErrorDialog.ShowException(ex);}
		}

		/// <summary>
		/// Add: rejects a number that a loaded row already uses. For example, entering 4001 while a
		/// row holds 4001 shows an error and adds nothing.
		/// </summary>
		private void pictureBox1_Click(object sender, System.EventArgs e)
		{
			try
			{
				double port = 0;
				if(frmDialog.Instance.GetNumericValue("Port", ref port) 
					== DialogResult.Cancel) return;
				foreach(DataRow row in items.Rows)
				{
					int PortNumber = Convert.ToInt32(row["Port"]);
					if (port == PortNumber)
					{
						ErrorDialog.ShowError
							(string.Format("Port {0} is already defined", port));
						return;
					}
				}
				// The new row stays detached while the editor fills it and is added to items only
				// after OK, so a cancel leaves the table unchanged. Ignore is left unset, and the
				// editor reads that as false.
				DataRow newport = items.NewRow();
				newport["Oid"] = Guid.NewGuid();
				newport["Mode"] = 0;
				newport["Port"] = (int)port;
				newport["Host"] = string.Empty;
				newport["Baud"] = 0;
				newport["Parity"] = 0;
				newport["DataBits"] = 0;
				using (PortEditor editor = new PortEditor())
				{
					editor.Caption = "Port";
					editor.Selected = newport;
					if (PopupDlg.ShowPanel(editor) != DialogResult.OK) return;
					items.Rows.Add(newport);
					ZendaliaApplication.Session.ApplyUpdates(items);
					RefreshDisplay();
				}
			} 
			catch (Exception ex) {ErrorDialog.ShowException(ex);}
		}

		private void PortManager_OnShown()
		{
			RefreshDisplay();
		}

		private void RefreshDisplay()
		{
			listBox1.Items.Clear();
			items =
				ZendaliaApplication.Session.GetRecords
				("SELECT * FROM [Ports] ORDER BY [Port]");
			foreach(DataRow row in items.Rows)
			{
				int mode = Convert.ToInt32(row["Mode"]);
				int portnum = Convert.ToInt32(row["Port"]);
				string host = string.Empty;
				if (! row.IsNull("Host")) host = row["Host"].ToString();
				int index = -1;
				// Mode picks the label: 1 gives host:port, 2 gives TCP:port, and any other value
				// gives COM plus the number, e.g. mode 0 with port 3 shows "COM3:".
				switch(mode)
				{
					case /*IP port*/ 1:
						index = listBox1.Items.Add
							(string.Format("{0}:{1}", host, portnum));
						break;
					case /*TCP port*/ 2:
						index = listBox1.Items.Add
							(string.Format("TCP:{0}", portnum));
						break;
					default /*Serial port*/:
						index = listBox1.Items.Add
							(string.Format("COM{0}:", portnum));
						break;
				}
				// Setting SelectedIndex raises the selection handler, which stores the same Oid
				// again.
				if (Selected == (Guid)row["Oid"])
					listBox1.SelectedIndex = index;
			}
		}

		/// <summary>
		/// Returns null on any result other than OK.
		/// </summary>
		public static DataRow ChoosePort(Guid Selected)
		{
			using (PortManager manager = new PortManager())
			{
				manager.Caption = "Ports";
				manager.Selected = Selected;
				if (PopupDlg.ShowPanel(manager) == DialogResult.OK)
					return ZendaliaApplication.Session.FindRecord
						("Ports", "Oid", manager.Selected);
			}
			return null;
		}
		#endregion

		#region Events
		private void listBox1_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			try
			{
				if (listBox1.SelectedIndex < 0) return;
				DataRow row = 
					items.Rows[listBox1.SelectedIndex];
				Selected = (Guid)row["Oid"];
			}
			catch (Exception ex) {ErrorDialog.ShowException(ex);}
		}
		#endregion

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
			this.panel1.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(48)), ((System.Byte)(48)), ((System.Byte)(48)));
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
			this.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(48)), ((System.Byte)(48)), ((System.Byte)(48)));
			this.Controls.Add(this.listBox1);
			this.Controls.Add(this.panel1);
			this.Name = "PortManager";
			this.Size = new System.Drawing.Size(392, 332);
			this.OnShown += new SeltaTro.Controls.PopupPanel.AdminEventHandler(this.PortManager_OnShown);
			this.panel1.ResumeLayout(false);
			this.ResumeLayout(false);

		}
		#endregion
	}
}
