/*
 * Lists the non-hidden rows of the Templates table by name and lets the user create, clone, delete
 * and edit them through four image buttons. Each change is run as parameterised SQL through
 * ZendaliaApplication.Session and then followed by RefreshTemplates, which reloads the list and
 * reapplies the Selected name. Selected is the state shared between the list, the refresh and the
 * static ChooseTemplate entry point. ChooseTemplate opens the panel with a name preselected and,
 * on OK, returns the matching row.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Data;

using SeltaTro;
using SeltaTro.Data;
using SeltaTro.Forms;
using SeltaTro.Template.Application;
using SeltaTro.Template.Forms;
using SeltaTro.Controls;

namespace SeltaTro.Template.Admin {

    public class TemplateManager : PopupPanel {
        private System.Windows.Forms.ListBox listBox1;
        private System.Windows.Forms.Panel panel1;

        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        /// <summary>
        /// Action buttons, wired in InitializeComponent: imageBox4 edits, imageBox3 clones,
        /// imageBox2 deletes and imageBox1 creates a template.
        /// </summary>
        private SeltaTro.Controls.ImageBox imageBox4;
        private SeltaTro.Controls.ImageBox imageBox3;
        private SeltaTro.Controls.ImageBox imageBox2;
        private SeltaTro.Controls.ImageBox imageBox1;

        public TemplateManager() {
            // Required designer init.
            InitializeComponent();
        }

        /// <summary>
        /// Rebuilds the list from scratch, then selects Selected by name. A name no longer in the
        /// list gives IndexOf -1, which leaves nothing selected.
        /// </summary>
        private void RefreshTemplates() {
            listBox1.Items.Clear();
            // Rows with Hidden other than 0 never reach the list, so none of the list-based
            // actions can target them.
            DataTable table = ZendaliaApplication.Session.GetRecords( "SELECT * FROM [Templates] WHERE [Hidden]=0 ORDER BY [Name]");
            foreach (DataRow row in table.Rows)
                listBox1.Items.Add(row["Name"].ToString());

            if (!string.IsNullOrEmpty(Selected))
                listBox1.SelectedIndex = listBox1.Items.IndexOf(Selected);
        }

        /// <summary>
        /// Edits the selected template. The row is looked up by the listed name, and its text is
        /// loaded into a TextEditor captioned with that name.
        /// </summary>
        private void pictureBox4_Click( object sender, EventArgs e ) {
            try {
                if (listBox1.SelectedIndex < 0) {
                    ErrorDialog.ShowError( "Please select a template first." );
                    return;
                }

                using (TextEditor dlg = new TextEditor()) {
                    DataRow row = ZendaliaApplication.Session.FindRecord( "Templates", "Name", listBox1.Text );
                    if (row == null) {
                        ErrorDialog.ShowError( "Template not found" );
                        return;
                    }
                    dlg.Caption = listBox1.Text;
                    dlg.Filename = listBox1.Text;
                    if (!row.IsNull( "Template" ))
                        dlg.Template = row["Template"].ToString();

                    // The update is keyed by the row's Oid rather than its name, so it hits the
                    // row found above even if dlg.Caption no longer matches. It also forces Hidden
                    // to 0.
                    if (PopupDlg.ShowPanel( dlg ) == DialogResult.OK) {
                        string sql = "UPDATE [Templates] SET [Name]=@Param1, [Template]=@Param2, [Hidden]=0 WHERE [Oid]=@Param3";
                        ZendaliaApplication.Session.ExecSQL( sql, new object[] { dlg.Caption, dlg.Template, row["Oid"] } );
                        RefreshTemplates();
                    }
                }
            }
            catch (Exception ex) {
                ErrorDialog.ShowException( ex );
            }
        }

        /// <summary>
        /// Clones the selected template under a new name. Only Cancel aborts the prompt, and any
        /// other result goes on to the checks.
        /// </summary>
        private void pictureBox3_Click( object sender, EventArgs e ) {
            try {
                if (listBox1.SelectedIndex < 0) {
                    ErrorDialog.ShowError( "Please select a template first." );
                    return;
                }

                string caption = string.Empty;
                if (frmDialog.Instance.GetStringValue( "Name", ref caption ) == DialogResult.Cancel)
                    return;

                // see if already exists
                DataRow row = ZendaliaApplication.Session.FindRecord( "Templates", "Name", caption );
                if (row != null) {
                    ErrorDialog.ShowError( string.Format( "A template named '{0}' already exists", caption ) );
                    return;
                }

                // clone
                row = ZendaliaApplication.Session.FindRecord( "Templates", "Name", listBox1.Text );
                // Returns silently if the source row is gone, for example removed since the list
                // was loaded.
                if (row == null)
                    return;

                // A null Template column is copied as an empty string.
                string template = string.Empty;
                if (!row.IsNull( "Template" ))
                    template = row["Template"].ToString();

                string sql = "INSERT INTO [Templates] ([Oid], [Name], [Template]) VALUES (@Param1, @Param2, @Param3)";
                ZendaliaApplication.Session.ExecSQL( sql, new object[] { Guid.NewGuid(), caption, template } );
                RefreshTemplates();
            }
            catch (Exception ex) {
                ErrorDialog.ShowException( ex );
            }
        }

        /// <summary>
        /// Deletes after confirmation. Only the exact answer "No" aborts.
        /// </summary>
        private void pictureBox2_Click( object sender, EventArgs e ) {
            try {
                if (listBox1.SelectedIndex < 0) {
                    ErrorDialog.ShowError( "Please select a template first." );
                    return;
                }

                string substitute = string.Format( "Permanently delete '{0}'?", listBox1.Text );
                if (frmDialog.Instance.ShowMessage( "Delete Template", substitute, "Yes", "No" ) == "No")
                    return;

                // Deletes by Name, so every row with that name goes, hidden ones included.
                ZendaliaApplication.Session.ExecSQL( "DELETE FROM [Templates] WHERE [Name]=@Param1", new object[] { listBox1.Text } );
                RefreshTemplates();
            }
            catch (Exception ex) {
                ErrorDialog.ShowException( ex );
            }
        }

        /// <summary>
        /// Creates a template. The name must be non-empty and must not match any entry in listBox1,
        /// that is, any visible template.
        /// </summary>
        private void pictureBox1_Click( object sender, EventArgs e ) {
            try {
                string caption = string.Empty;
                if (frmDialog.Instance.GetStringValue( "Name", ref caption ) == DialogResult.Cancel)
                    return;

                if (string.IsNullOrEmpty( caption ))
                    return;

                // see if already exists
                foreach (string text in listBox1.Items) {
                    if (caption == text) {
                        ErrorDialog.ShowError( string.Format( "A template named '{0}' already exists.", caption ) );
                        return;
                    }
                }

                using (TextEditor dlg = new TextEditor()) {
                    dlg.Caption = caption;
                    dlg.Filename = caption;
                    // Nothing is inserted unless the editor returns OK. The new row gets Hidden=0
                    // so the refresh shows it.
                    if (PopupDlg.ShowPanel( dlg ) == DialogResult.OK) {
                        string sql = "INSERT INTO [Templates] ([Oid], [Name], [Template], [Hidden]) VALUES (@Param1, @Param2, @Param3, 0)";
                        ZendaliaApplication.Session.ExecSQL( sql, new object[] { Guid.NewGuid(), caption, dlg.Template } );
                        RefreshTemplates();
                    }
                }
            }
            catch (Exception ex) {
                ErrorDialog.ShowException( ex );
            }
        }

        /// <summary>
        /// Keeps Selected in step with the list, with an empty string when nothing is selected.
        /// </summary>
        private void listBox1_SelectedIndexChanged( object sender, EventArgs e ) {
            if (listBox1.SelectedIndex < 0)
                Selected = string.Empty;
            else
                Selected = listBox1.Text;
        }

        /// <summary>
        /// Template name in focus. Setting it before the panel is shown preselects that entry once
        /// the list loads.
        /// </summary>
        public string Selected {
            get { return sd; }
            set { sd = value; }
        }

        private string sd;

        /// <summary>
        /// Returns the Templates row whose name was selected when the panel closed with OK. It
        /// returns null on any other result, and also after an exception, which is shown first.
        /// </summary>
        public static DataRow ChooseTemplate( string Selected ) {
            try {
                using (TemplateManager dlg = new TemplateManager()) {
                    dlg.Caption = "Templates";
                    dlg.Selected = Selected;
                    if (PopupDlg.ShowPanel( dlg ) == DialogResult.OK) {
                        return ZendaliaApplication.Session.FindRecord( "Templates", "Name", dlg.Selected );
                    }
                }
                return null;
            }
            catch (Exception ex) {
                ErrorDialog.ShowException( ex );
                return null;
            }
        }

        /// <summary>
        /// The list is filled only when the panel is shown, which is also when a preset Selected is
        /// applied.
        /// </summary>
        private void TemplateManager_OnShown() {
            RefreshTemplates();
        }

        #region Component Designer generated code
        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose( bool disposing ) {
            if (disposing) {
                if (components != null) {
                    components.Dispose();
                }
            }
            base.Dispose( disposing );
        }

        private void InitializeComponent() {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(TemplateManager));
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
            this.listBox1.Size = new System.Drawing.Size(441, 327);
            this.listBox1.TabIndex = 3;
            this.listBox1.SelectedIndexChanged += new System.EventHandler(this.listBox1_SelectedIndexChanged);
            // 
            // panel1
            // 
            this.panel1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(48)))), ((int)(((byte)(48)))), ((int)(((byte)(48)))));
            this.panel1.Controls.Add(imageBox4);
            this.panel1.Controls.Add(imageBox3);
            this.panel1.Controls.Add(imageBox2);
            this.panel1.Controls.Add(imageBox1);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Right;
            this.panel1.Location = new System.Drawing.Point(441, 0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(94, 337);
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
            // TemplateManager
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(48)))), ((int)(((byte)(48)))), ((int)(((byte)(48)))));
            this.Controls.Add(this.listBox1);
            this.Controls.Add(this.panel1);
            this.Name = "TemplateManager";
            this.Size = new System.Drawing.Size(535, 337);
            this.OnShown += new SeltaTro.Controls.PopupPanel.AdminEventHandler(this.TemplateManager_OnShown);
            this.panel1.ResumeLayout(false);
            this.ResumeLayout(false);
        }
        #endregion
    }
}
