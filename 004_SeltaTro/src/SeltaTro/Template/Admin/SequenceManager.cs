/*
 * A popup panel that lists sequences by name and adds, edits and deletes rows in the Sequences
 * table. RefreshSequences reloads the list from the database and then reselects the name held in
 * Selected, and that field is kept current by the list's selection event. Add and edit both fill a
 * SequenceEditor, show it, and write an INSERT or UPDATE only when it returns OK. Every lookup
 * goes by Name, so the list acts as the key, and duplicate names are refused when adding.
 * ChooseSequence wraps the panel as a picker that returns the chosen row.
 */
using System;
using System.Windows.Forms;
using SeltaTro.Data;
using SeltaTro.Controls;
using System.Data;
using SeltaTro.Forms;
using SeltaTro.Template.Application;
using SeltaTro.Template.Forms;
using System.Drawing;

namespace SeltaTro.Template.Admin
{
    public class SequenceManager : PopupPanel
    {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.ListBox listBox1;
        private System.Windows.Forms.Panel panel1;
        private ImageBox imageBox4;
        private ImageBox imageBox3;
        private ImageBox imageBox2;
        private ImageBox imageBox1;
        /// <summary>
        /// The selected sequence name. It survives list reloads and is the value ChooseSequence
        /// looks up after OK.
        /// </summary>
        private string selectedName;

        public string Selected
        {
            get { return selectedName; }
            set { selectedName = value; }
        }

        public SequenceManager()
        {
            //
            // Required for Windows Form Designer support
            //
            InitializeComponent();
        }

        private void pictureBox4_Click(object sender, System.EventArgs e)
        {
            try
            {
                // Every action that needs a row checks for a selection first, because
                // listBox1.Text would be empty without one.
                if (listBox1.SelectedIndex < 0)
                {
                    ErrorDialog.ShowError("Please select a macro first.");
                    return;
                }

                using (SequenceEditor form = new SequenceEditor())
                {
                    form.SequenceName = listBox1.Text;

                    // The row is found by its display name rather than by Oid, which relies on
                    // names being unique.
                    DataRow rSequence = ZendaliaApplication.Session.FindRecord("Sequences", "Name", listBox1.Text);
                    if (rSequence == null)
                    {
                        ErrorDialog.ShowError("Macro not found");
                        return;
                    }
                    form.SequenceId = (Guid)rSequence["Oid"];

                    // Template
                    if (rSequence.IsNull("Template"))
                        form.TemplateId = Guid.Empty;
                    else
                        form.TemplateId = (Guid)rSequence["Template"];

                    // Table
                    if (rSequence.IsNull("Table"))
                        form.TableId = Guid.Empty;
                    else
                        form.TableId = (Guid)rSequence["Table"];

                    // The arguments fill @Param1 to @Param4 by position, so their order must match
                    // the SQL: name, table, template, then Oid.
                    if (PopupDlg.ShowPanel(form) == DialogResult.OK)
                    {
                        Selected = form.SequenceName;
                        String strSQL = "UPDATE [Sequences] SET [Name]=@Param1, [Table]=@Param2, [Template]=@Param3 WHERE [Oid]=@Param4";
                        ZendaliaApplication.Session.ExecSQL(strSQL, 
                            form.SequenceName, form.TableId, form.TemplateId, form.SequenceId);
                    }
                }

                // Runs after both OK and cancel, but not after the early returns above.
                RefreshSequences();
            }
            catch (Exception ex)
            {
                ErrorDialog.ShowException(ex);
            }
        }

        private void pictureBox3_Click(object sender, System.EventArgs e)
        {
            try
            {
                ErrorDialog.ShowError("Clone macro is not implemented.");
            }
            catch (Exception ex)
            {
                ErrorDialog.ShowException(ex);
            }
        }

        private void pictureBox2_Click(object sender, System.EventArgs e)
        {
            try
            {
                if (listBox1.SelectedIndex < 0)
                {
                    ErrorDialog.ShowError("Please select a macro first.");
                    return;
                }

                String strMessage = String.Format("Permanently delete '{0}'?", listBox1.Text);
                // ShowMessage returns the label of the pressed button, and only the exact text
                // "No" stops the delete.
                if (frmDialog.Instance.ShowMessage("Delete Macro", strMessage, "Yes", "No") == "No")
                    return;

                // Deletes by name, the same key used for lookups.
                ZendaliaApplication.DeleteSequence(listBox1.Text);
                RefreshSequences();
            }
            catch (Exception ex)
            {
                ErrorDialog.ShowException(ex);
            }
        }

        private void pictureBox1_Click(object sender, System.EventArgs e)
        {
            try
            {
                using (SequenceEditor form = new SequenceEditor())
                {
                    String strName = String.Empty;
                    // Only Cancel ends here; OK with any string, including an empty one, goes on
                    // to the duplicate check.
                    if (frmDialog.Instance.GetStringValue("Macro Name", ref strName) == DialogResult.Cancel)
                        return;

                    // An exact, case-sensitive comparison against the names currently shown. For
                    // example, "Intro" and "intro" both pass.
                    foreach (String name in listBox1.Items)
                    {
                        if (name == strName)
                        {
                            ErrorDialog.ShowError(String.Format("A macro named '{0}' already exists.", strName));
                            return;
                        }
                    }

                    // The Guid is created here, but the row is inserted only if the editor returns
                    // OK.
                    form.SequenceId = Guid.NewGuid();
                    form.SequenceName = strName;
                    form.TableId = Guid.Empty;
                    form.TemplateId = Guid.Empty;

                    if (PopupDlg.ShowPanel(form) == DialogResult.OK)
                    {
                        Selected = form.SequenceName;
                        // Table and template are written as Guid.Empty values rather than NULL
                        // when none is chosen.
                        String strSQL = "INSERT INTO [Sequences] ([Oid], [Name], [Table], [Template]) VALUES (@Param1, @Param2, @Param3, @Param4)";
                        ZendaliaApplication.Session.ExecSQL(strSQL, form.SequenceId, form.SequenceName, form.TableId, form.TemplateId);
                    }
                }

                RefreshSequences();
            }
            catch (Exception ex)
            {
                ErrorDialog.ShowError(ex.Message);
            }
        }

        private void SequenceManager_OnShown()
        {
            RefreshSequences();
        }

        private void RefreshSequences()
        {
            listBox1.Items.Clear();

            // Rows whose Name is NULL are left out, since they could be neither shown nor found by
            // name; the rest come sorted by name.
            DataTable dt = ZendaliaApplication.Session.GetRecords("SELECT * FROM [Sequences] WHERE [Name] IS NOT NULL ORDER BY [Name]");
            foreach (DataRow row in dt.Rows)
            {
                listBox1.Items.Add(row["Name"].ToString());
            }

            // IndexOf gives -1 for a name that is no longer listed, such as one just deleted,
            // which leaves nothing selected.
            if (!String.IsNullOrEmpty(Selected))
                listBox1.SelectedIndex = listBox1.Items.IndexOf(Selected);
        }

        /// <summary>
        /// Shows the manager as a picker with the given name preselected. It returns the full
        /// Sequences row on OK, and null on cancel or after an error has been shown.
        /// </summary>
        public static DataRow ChooseSequence(String Selected)
        {
            try
            {
                using (SequenceManager form = new SequenceManager())
                {
                    form.Caption = "Macros";
                    form.Selected = Selected;
                    if (PopupDlg.ShowPanel(form) == DialogResult.OK)
                    {
                        // The row is looked up again by name, because the list holds only strings.
                        return ZendaliaApplication.Session.FindRecord("Sequences", "Name", form.Selected);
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

        private void listBox1_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            // Keeps Selected in step with the list, so reloads and ChooseSequence use the latest
            // choice.
            if (listBox1.SelectedIndex < 0)
                Selected = String.Empty;
            else
                Selected = listBox1.Text;
        }

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // The designer container is disposed only on an explicit Dispose, not from the
            // finalizer path.
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code
        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SequenceManager));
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
            this.listBox1.Size = new System.Drawing.Size(482, 452);
            this.listBox1.TabIndex = 3;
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
            this.panel1.Location = new System.Drawing.Point(482, 0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(94, 470);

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
            this.imageBox4.Click += new EventHandler(this.pictureBox4_Click);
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
            this.imageBox3.Click += new EventHandler(this.pictureBox3_Click);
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
            this.imageBox2.Click += new EventHandler(this.pictureBox2_Click);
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
            this.imageBox1.Click += new EventHandler(this.pictureBox1_Click);
            
            
            // 
            // SequenceManager
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(48)), ((System.Byte)(48)), ((System.Byte)(48)));
            this.Controls.Add(this.listBox1);
            this.Controls.Add(this.panel1);
            this.Name = "SequenceManager";
            this.Size = new System.Drawing.Size(576, 470);
            this.OnShown += new AdminEventHandler(this.SequenceManager_OnShown);
            this.panel1.ResumeLayout(false);
            this.ResumeLayout(false);
        }
        #endregion
    }
}
