/*
 * A popup panel that lists the item rows belonging to one step row, with side buttons to add,
 * delete and edit them. Each time the panel is shown, RefreshItems reloads the rows filtered by
 * the Oid of the row set through Step, works out the next index and rebinds the grid. Add fills a
 * new row through the button editor, inserts a matching Sequences record and saves it. Edit and
 * delete act on the grid's current row and save the table back. Step must be set before the panel
 * is shown or any button is clicked, because every query reads its Oid.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

using SeltaTro.Controls;
using SeltaTro.Forms;
using SeltaTro.Template.Application;
using SeltaTro.Template.Forms;

namespace SeltaTro.Template.Admin
{
    public class ButtonManager : PopupPanel
    {
        private System.Windows.Forms.DataGrid dataGrid1;
        private System.Windows.Forms.Panel panel1;
        private SeltaTro.Controls.ImageBox imageBox4;
        private SeltaTro.Controls.ImageBox imageBox3;
        private SeltaTro.Controls.ImageBox imageBox2;
        private SeltaTro.Controls.ImageBox imageBox1;
        /// <summary>
        /// One more than the largest non-null Index loaded by RefreshItems, and used as the Index
        /// of the next added row. For example, indexes 1, 4 and 2 give 5, and no rows give 1.
        /// </summary>
        private int nextId;
        /// <summary>
        /// The table from the last refresh. It is replaced on every refresh and is the grid's data
        /// source, so the handlers save edits through it.
        /// </summary>
        private DataTable items;
        private DataRow gv;
        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose( bool disposing )
        {
            if( disposing )
            {
                if(components != null)
                    components.Dispose();
            }
            base.Dispose( disposing );
        }

        #region Component Designer generated code
        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ButtonManager));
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
            this.dataGrid1.BackgroundColor = System.Drawing.Color.FromArgb(((byte)(128)), ((byte)(128)), ((byte)(128)));
            this.dataGrid1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dataGrid1.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold);
            this.dataGrid1.Location = new System.Drawing.Point(0, 0);
            this.dataGrid1.Name = "dataGrid1";
            this.dataGrid1.Size = new System.Drawing.Size(315, 353);
            this.dataGrid1.TabIndex = 7;
            // 
            // panel1
            // 
            this.panel1.BackColor = System.Drawing.Color.FromArgb(((byte)(48)), ((byte)(48)), ((byte)(48)));
            this.panel1.Controls.Add(this.imageBox4);
            this.panel1.Controls.Add(this.imageBox3);
            this.panel1.Controls.Add(this.imageBox2);
            this.panel1.Controls.Add(this.imageBox1);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Right;
            this.panel1.Location = new System.Drawing.Point(315, 0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(94, 353);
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
            this.imageBox4.Click += new System.EventHandler(this.imageBox4_Click);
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
            this.imageBox2.Click += new System.EventHandler(this.imageBox2_Click);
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
            this.imageBox1.Click += new System.EventHandler(this.imageBox1_Click);
            // 
            // ButtonManager
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.Controls.Add(this.dataGrid1);
            this.Controls.Add(this.panel1);
            this.Name = "ButtonManager";
            this.Size = new System.Drawing.Size(409, 353);
            this.OnShown += new SeltaTro.Controls.PopupPanel.AdminEventHandler(this.ButtonManager_OnShown);
            this.panel1.ResumeLayout(false);
            this.ResumeLayout(false);

        }
        #endregion

        private System.ComponentModel.IContainer components = null;

        public ButtonManager()
        {
            InitializeComponent();
        }

        /// <summary>
        /// The parent row. Its Oid filters the loaded items and becomes the Step value of each new
        /// row.
        /// </summary>
        public DataRow Step
        {
            get { return gv; }
            set { gv = value; }
        }

        private void imageBox1_Click(object sender, System.EventArgs e)
        {
            try
            {
                DataRow dr = items.NewRow();
                // The same Guid g goes into the Sequence column and into the inserted Sequences
                // row, which links the two. The row's own Oid gets a separate Guid.
                Guid g = Guid.NewGuid();
                dr["Oid"] = Guid.NewGuid();
                dr["Step"] = Step["Oid"];
                dr["Caption"] = string.Empty;
                dr["Sequence"] = g;
                dr["Index"] = nextId;
                System.Diagnostics.Trace.WriteLine(g.ToString());
                using (ButtonEditor editor = new ButtonEditor())
                {
                    editor.Caption = "Button";
                    editor.Item = dr;
                    // The new row joins the table and is saved only on OK. On any other result it
                    // is dropped.
                    if (PopupDlg.ShowPanel(editor) == DialogResult.OK)
                    {
                        // The Sequences record is written before the item row is applied.
                        ZendaliaApplication.Session.ExecSQL("INSERT INTO [Sequences] (Oid) VALUES (@Param1)", g);
                        items.Rows.Add(dr);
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

        private void imageBox2_Click(object sender, System.EventArgs e)
        {
            try
            {
                // With no current row, CurrentRowIndex is -1 and the handler returns without doing
                // anything. Indexing through DefaultView picks the row in the order the grid
                // displays.
                if (dataGrid1.CurrentRowIndex < 0 || dataGrid1.CurrentRowIndex >= items.DefaultView.Count) return;
                DataRow dr = items.DefaultView[dataGrid1.CurrentRowIndex].Row;
                int index = Convert.ToInt32(dr["Index"]);
                string caption = string.Format("Permanently delete button {0}?", index);
                // Any answer other than "No" goes ahead with the delete.
                if (frmDialog.Instance.ShowMessage("Delete Button", caption, new string[] { "Yes", "No" }) == "No") return;
                // Delete only marks the row. ApplyUpdates sends the removal, and the refresh then
                // reloads the table without it.
                dr.Delete();
                ZendaliaApplication.Session.ApplyUpdates(items);
                RefreshItems();
            }
            catch (Exception ex)
            {
                ErrorDialog.ShowException(ex);
            }
        }

        private void imageBox4_Click(object sender, System.EventArgs e)
        {
            try
            {
                if (dataGrid1.CurrentRowIndex < 0 || dataGrid1.CurrentRowIndex >= items.DefaultView.Count) return;
                DataRow dr = items.DefaultView[dataGrid1.CurrentRowIndex].Row;
                using (ButtonEditor editor = new ButtonEditor())
                {
                    editor.Caption = "Button";
                    editor.Item = dr;
                    if (PopupDlg.ShowPanel(editor) == DialogResult.OK)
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

        private void ButtonManager_OnShown()
        {
            RefreshItems();
        }

        private void RefreshItems()
        {
            // Re-querying replaces items, so the grid shows what is stored rather than the edited
            // copy.
            items = ZendaliaApplication.Session.GetRecords("SELECT * FROM [Items] WHERE [Step]=@Param1 ORDER BY [Index]", Step["Oid"]);
            // Rows with a null Index are skipped. If every row is skipped, nextId ends at 1.
            nextId = 0;
            foreach (DataRow item in items.Rows)
            {
                if (item.IsNull("Index")) continue;
                int i = Convert.ToInt32(item["Index"]);
                if (i > nextId) nextId = i;
            }
            nextId++;
            dataGrid1.DataSource = items;
            dataGrid1.TableStyles.Clear();
            DataGridTableStyle dgStyle;
            DataGridTextBoxColumn tb;
            dgStyle = new DataGridTableStyle();
            // The style applies only if the returned table is named Items. Otherwise the grid
            // falls back to its default columns.
            dgStyle.MappingName = "Items";
            tb = new DataGridTextBoxColumn();
            tb.HeaderText = "Index";
            tb.MappingName = "Index";
            tb.Width = 100;
            dgStyle.GridColumnStyles.Add(tb);
            tb = new DataGridTextBoxColumn();
            tb.HeaderText = "Caption";
            tb.MappingName = "Caption";
            // The caption column takes the grid width minus 150. For example, a width of 315 gives
            // 165.
            tb.Width = dataGrid1.Width - 150;
            dgStyle.GridColumnStyles.Add(tb);
            dataGrid1.TableStyles.Add(dgStyle);
        }
    }
}
