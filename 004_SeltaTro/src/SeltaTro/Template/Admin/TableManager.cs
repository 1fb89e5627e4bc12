/*
 * Shows the names from the Tables records in a list and lets the user add, edit or delete them
 * with image buttons on a side panel, or pick one through the static ChooseTable. RefreshTables
 * fills the list when the panel's OnShown event fires, and each handler reruns it after changing
 * data. Edit and delete find the record by the selected name through Session.FindRecord. Add and
 * edit open a TableEditor inside PopupDlg and write its values back with parameterized SQL.
 * Exceptions in each handler are caught and shown with ErrorDialog instead of escaping the click.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;

using System.Windows.Forms;
using SeltaTro;
using SeltaTro.Data;
using SeltaTro.Controls;
using SeltaTro.Forms;
using SeltaTro.Template.Forms;
using SeltaTro.Template.Application;

namespace SeltaTro.Template.Admin
{
    /// <summary>
    /// Meant to be shown through PopupDlg.ShowPanel; a newly constructed instance has an empty list
    /// until OnShown runs RefreshTables.
    /// </summary>
    public class TableManager : PopupPanel
    {
        /// <summary>
        /// Holds table names as plain strings, and the handlers use the selected text as the key
        /// for finding the record, so the add handler refuses a name already in the list.
        /// </summary>
        private ListBox listBox1;
        private Panel panel1;
        private ImageBox imageBox4;
        private ImageBox imageBox3;
        private ImageBox imageBox2;
        private ImageBox imageBox1;

        /// <summary>
        /// Disposes the components container only when one was created; base.Dispose then releases
        /// the child controls.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Fills the left area with the list and docks a 94-pixel panel on the right for the
        /// buttons: imageBox1 adds, imageBox2 deletes, imageBox4 edits, and imageBox3 starts
        /// hidden. It also hooks OnShown, which is what loads the list.
        /// </summary>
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
            this.panel1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(48)))), ((int)(((byte)(48)))), ((int)(((byte)(48)))));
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
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(48)))), ((int)(((byte)(48)))), ((int)(((byte)(48)))));
            this.Controls.Add(this.listBox1);
            this.Controls.Add(this.panel1);
            this.Name = "TableManager";
            this.Size = new System.Drawing.Size(513, 335);
            this.OnShown += new SeltaTro.Controls.PopupPanel.AdminEventHandler(this.TableManager_OnShown);
            this.panel1.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        /// <summary>
        /// Name picked in the list, or empty when nothing is selected; ChooseTable reads it after
        /// the dialog closes.
        /// </summary>
        private string _Selected;
        public string Selected { get => _Selected; set => _Selected = value; }

        private System.ComponentModel.IContainer components = null;

        public TableManager()
        {
            InitializeComponent();
        }

        /// <summary>
        /// A negative index means no selection, so Selected is set to an empty string instead of
        /// reading Text.
        /// </summary>
        private void listBox1_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (listBox1.SelectedIndex < 0)
                Selected = string.Empty;
            else
                Selected = listBox1.Text;
        }

        private void pictureBox4_Click(object sender, EventArgs e)
        {
            try
            {
                if (listBox1.SelectedIndex < 0)
                {
                    ErrorDialog.ShowError("Please select a table first");
                    return;
                }

                Session s = ZendaliaApplication.Session;
                // Matches on the displayed name; if no row is found the handler returns without a
                // message.
                DataRow r = s.FindRecord("Tables", "Name", new object[] { listBox1.Text });
                if (r == null)
                    return;

                using (TableEditor edit = new TableEditor())
                {
                    // Oid, Add, Delete and Edit are unboxed straight to Guid, while a null
                    // DisplayField is passed to the editor as an empty string.
                    edit.TableId = (Guid)r["Oid"];
                    edit.TableName = listBox1.Text;
                    edit.AddCustoms = Convert.ToBoolean(r["AddCustoms"]);
                    edit.AddSequence = (Guid)r["Add"];
                    edit.DeleteSequence = (Guid)r["Delete"];
                    edit.EditSequence = (Guid)r["Edit"];
                    if (r.IsNull("DisplayField"))
                        edit.DisplayField = string.Empty;
                    else
                        edit.DisplayField = r["DisplayField"].ToString();

                    // Cancel leaves the database untouched; any other result saves.
                    if (PopupDlg.ShowPanel(edit) == DialogResult.Cancel)
                        return;

                    // The row is matched by Oid, not by name, so renaming a table in the editor
                    // updates the same row; values bind to Param1 through Param7 in array order.
                    string sql = "UPDATE [Tables] SET [Name]=@Param1, [AddCustoms]=@Param2, [Add]=@Param3, [Delete]=@Param4, [Edit]=@Param5, [DisplayFIeld]=@Param6 WHERE [Oid]=@Param7";
                    ZendaliaApplication.Session.ExecSQL(sql, new object[] { edit.TableName, edit.AddCustoms, edit.AddSequence, edit.DeleteSequence, edit.EditSequence, edit.DisplayField, edit.TableId });
                }

                RefreshTables();
            }
            catch (Exception ex)
            {
                ErrorDialog.ShowException(ex);
            }
        }

        private void pictureBox2_Click(object sender, EventArgs e)
        {
            try
            {
                if (listBox1.SelectedIndex < 0)
                {
                    ErrorDialog.ShowError("Please select a table first");
                    return;
                }

                // Only the answer "No" aborts; any other returned string goes on to delete.
                string msg = string.Format("Permanently delete '{0}'?", listBox1.Text);
                if (frmDialog.Instance.ShowMessage("Please confirm", msg, new string[] { "Yes", "No" }) == "No")
                    return;

                DataRow r = ZendaliaApplication.Session.FindRecord("Tables", "Name", new object[] { listBox1.Text });
                if (r == null)
                    return;

                // Columns rows that refer to the table's Oid are removed first, then the table row
                // itself by name, so no column rows are left pointing at a removed table.
                ZendaliaApplication.Session.ExecSQL("DELETE FROM [Columns] WHERE [Table]=@Param1", new object[] { r["Oid"] });
                ZendaliaApplication.Session.ExecSQL("DELETE FROM [Tables] WHERE [Name]=@Param1", new object[] { listBox1.Text });

                RefreshTables();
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
                string name = string.Empty;
                // Cancel stops before anything is created; on OK, name holds the entered text.
                if (frmDialog.Instance.GetStringValue("Table Name", ref name) == DialogResult.Cancel)
                    return;

                // C# string equality is case-sensitive, so 'Orders' and 'orders' count as
                // different names here.
                foreach (string item in listBox1.Items)
                {
                    if (item == name)
                    {
                        ErrorDialog.ShowError(string.Format("A table named '{0}' already exists.", name));
                        return;
                    }
                }

                using (TableEditor edit = new TableEditor())
                {
                    // A new table gets a fresh Guid and empty sequence Guids; the row is inserted
                    // only if the editor returns OK.
                    edit.TableId = Guid.NewGuid();
                    edit.TableName = name;
                    edit.DisplayField = string.Empty;
                    edit.AddSequence = Guid.Empty;
                    edit.DeleteSequence = Guid.Empty;
                    edit.EditSequence = Guid.Empty;
                    edit.AddCustoms = false;

                    if (PopupDlg.ShowPanel(edit) == DialogResult.OK)
                    {
                        string sql = "INSERT INTO [Tables] ([Oid], [Name], [AddCustoms], [Add], [Delete], [Edit], [DisplayField]) VALUES (@Param1, @Param2, @Param3, @Param4, @Param5, @Param6, @Param7)";
                        ZendaliaApplication.Session.ExecSQL(sql, new object[] { edit.TableId, edit.TableName, edit.AddCustoms, edit.AddSequence, edit.DeleteSequence, edit.EditSequence, edit.DisplayField });
                    }
                }

                // Runs even when the editor was cancelled, which just reloads the same names.
                RefreshTables();
            }
            catch (Exception ex)
            {
                ErrorDialog.ShowException(ex);
            }
        }

        private void TableManager_OnShown()
        {
            RefreshTables();
        }

        /// <summary>
        /// Clears the list and reloads every name from the Tables records, sorted by Name in SQL.
        /// </summary>
        private void RefreshTables()
        {
            listBox1.Items.Clear();
            DataTable t = ZendaliaApplication.Session.GetRecords("SELECT * FROM [Tables] ORDER BY [Name]", new object[0]);
            foreach (DataRow r in t.Rows)
            {
                listBox1.Items.Add(r["Name"].ToString());
            }
        }

        /// <summary>
        /// Seeds Selected, shows the panel modally, and on OK returns the Tables row whose name was
        /// selected when it closed; cancel or an exception gives null.
        /// </summary>
        public static DataRow ChooseTable(string Selected)
        {
            try
            {
                using (TableManager form = new TableManager())
                {
                    form.Selected = Selected;
                    form.Caption = "Tables";
                    if (PopupDlg.ShowPanel(form) == DialogResult.OK)
                    {
                        return ZendaliaApplication.Session.FindRecord("Tables", "Name", new object[] { form.Selected });
                    }
                }
                return null;
            }
            catch (Exception ex)
            {
                ErrorDialog.ShowException(ex);
                return null;
            }
        }
    }
}
