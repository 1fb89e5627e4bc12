/*
 * Popup for one table's settings that keeps most values directly in its controls: the name in
 * button3 and the caption, the display field in button1, and AddCustoms in the hidden check box.
 * Three sequence Guids (add, edit, delete) are picked by clicking image boxes. Each picker first
 * looks up the current sequence's name so the chooser can start from it. A confirmed clear resets
 * all three to Guid.Empty. Changes stay in the properties, and this class writes none of them
 * back.
 */
using System;
using System.Data;
using System.Windows.Forms;
using SeltaTro.Controls;
using SeltaTro.Forms;
using SeltaTro.Template.Application;
using SeltaTro.Template.Forms;
using SeltaTro.Data;

namespace SeltaTro.Template.Admin {
	public partial class TableEditor : PopupPanel {
		public bool AddCustoms {
			get {
				return checkBox1.Checked;
			}
			set {
				checkBox1.Checked = value;
			}
		}

        public Guid AddSequence { get; set; }
        public Guid DeleteSequence { get; set; }

		public string DisplayField {
			get {
				return button1.Text;
			}
			set {
				button1.Text = value;
			}
		}

		public Guid EditSequence { get; set; }
        /// <summary>
        /// Passed to the column chooser and the column manager; set it before either is opened.
        /// </summary>
        public Guid TableId { get; set; }
		public string TableName {
			get {
				return button3.Text;
			}
			set {
				button3.Text = value;
				base.Caption = value;
			}
		}

		public TableEditor() {
			InitializeComponent();
		}

		private void imageBox1_Click(object sender, EventArgs e) {
			try {
                using (ColumnManager dlg = new ColumnManager()) {
				    dlg.TableId = TableId;
				    dlg.Caption = TableName;
				    PopupDlg.ShowPanel(dlg);
                }
			} catch (Exception ex) {
				ErrorDialog.ShowException(ex);
			}
		}

		private void button3_Click(object sender, EventArgs e) {
			try {
				string DisplayName = TableName;
				if (frmDialog.Instance.GetStringValue("Table Name", ref DisplayName) == DialogResult.OK)
					TableName = DisplayName;
			} catch (Exception ex) {
				ErrorDialog.ShowException(ex);
			}
		}

		/// <summary>
		/// Bound to imageBox4. The stored Oid is looked up in Sequences only to preselect its name.
		/// If no row or no Name is found, an empty name is passed, and a null choice keeps the
		/// current value.
		/// </summary>
		private void pictureBox4_Click(object sender, EventArgs e) {
			try {
				DataRow dr = ZendaliaApplication.Session.FindRecord("Sequences", "Oid", EditSequence);
				string sequenceName = string.Empty;
				if (dr != null && !dr.IsNull("Name"))
					sequenceName = dr["Name"].ToString();
				dr = SequenceManager.ChooseSequence(sequenceName);
				if (dr != null)
                    EditSequence = (Guid)dr["Oid"];
			} catch (Exception ex) {
				ErrorDialog.ShowException(ex);
			}
		}

		/// <summary>
		/// Same pattern as the edit picker, bound to imageBox2 and storing DeleteSequence.
		/// </summary>
		private void pictureBox2_Click(object sender, EventArgs e) {
			try {
				DataRow dr = ZendaliaApplication.Session.FindRecord("Sequences", "Oid", DeleteSequence);
				string sequenceName = string.Empty;
				if (dr != null && !dr.IsNull("Name"))
					sequenceName = dr["Name"].ToString();
				dr = SequenceManager.ChooseSequence(sequenceName);
                if (dr != null)
                    DeleteSequence = (Guid)dr["Oid"];
			} catch (Exception ex) {
				ErrorDialog.ShowException(ex);
			}
		}

		/// <summary>
		/// Bound to imageBox3; sets AddSequence the same way.
		/// </summary>
		private void pictureBox1_Click(object sender, EventArgs e) {
			try {
				DataRow dr = ZendaliaApplication.Session.FindRecord("Sequences", "Oid", AddSequence);
				string sequenceName = string.Empty;
				if (dr != null && !dr.IsNull("Name"))
					sequenceName = dr["Name"].ToString();
				dr = SequenceManager.ChooseSequence(sequenceName);
				if (dr != null) {
					AddSequence = (Guid)dr["Oid"];
				}
			} catch (Exception ex) {
				ErrorDialog.ShowException(ex);
			}
		}

		private void button1_Click(object sender, EventArgs e) {
			try {
				// A null or empty result leaves DisplayField unchanged.
				string coldest = ColumnManager.ChooseColumn(TableId, this.DisplayField);
				if (!string.IsNullOrEmpty(coldest))
					this.DisplayField = coldest;
			} catch (Exception ex) {
				ErrorDialog.ShowException(ex);
			}
		}

		private void imageBox5_Click(object sender, EventArgs e) {
			try {
				if (frmDialog.Instance.ShowMessage("Please Confirm", "Clear macros?", new string[] { "Yes", "No" }) == "Yes") {
                    AddSequence = Guid.Empty;
                    DeleteSequence = Guid.Empty;
                    EditSequence = Guid.Empty;
				}
			} catch (Exception ex) {
				ErrorDialog.ShowException(ex);
			}
		}
	}
}
