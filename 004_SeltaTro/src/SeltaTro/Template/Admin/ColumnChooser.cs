/*
 * A popup that lets the user pick and order columns for one step, using two lists. The left list
 * offers distinct variable names from Steps that are not already chosen; the right list starts
 * with the captions stored in Items for the current Step. The arrow buttons move names between the
 * lists and reorder the right one, and Captions is kept in step so each chosen name maps to its
 * display text. Step must be set before the panel is shown, since the load query filters on it.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using SeltaTro.Controls;
using SeltaTro.Forms;
using SeltaTro.Template.Application;
using SeltaTro.Template.Forms;

namespace SeltaTro.Template.Admin
{
    public class ColumnChooser : PopupPanel
    {
        /// <summary>
        /// Maps each chosen name, as it appears in the right list, to its display caption. Entries
        /// are added when a name is chosen and removed when it is sent back.
        /// </summary>
        private Dictionary<string, string> _Captions = new Dictionary<string, string>();
        public Dictionary<string, string> Captions { get { return _Captions; } }
        private System.Windows.Forms.Panel panel3;
        private System.Windows.Forms.ListBox listBox2;
        private System.Windows.Forms.Panel panel2;
        private ImageBox imageBox4;
        private ImageBox imageBox3;
        private ImageBox imageBox2;
        private ImageBox imageBox1;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.ListBox listBox1;
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Builds a new list from the right-hand list box, in on-screen order, so later reordering
        /// does not change lists already returned.
        /// </summary>
        public List<string> Selected
        {
            get
            {
                List<string> columns = new List<string>();
                foreach (string key in this.listBox2.Items)
                {
                    columns.Add(key);
                }
                return columns;
            }
        }

        public ColumnChooser()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Backing field for Step, the key used to load the stored choices.
        /// </summary>
        Guid mx;
        public Guid Step { get { return mx; } set { mx = value; } }

        /// <summary>
        /// Runs on OnShown: it fills the right list and Captions first, because the left list is
        /// then filtered against the right one.
        /// </summary>
        private void ColumnChooser_OnShown()
        {
            //get all existing columns
            var fd = ZendaliaApplication.Session.GetRecords("SELECT DISTINCT [Variable] FROM [Steps]");
            //populate captions if exists
            var bd = ZendaliaApplication.Session.GetRecords("SELECT [Caption],[Value] FROM [Items] WHERE [Step]=@Param1 ORDER BY [Index]", this.Step);

            // Rows are read in Index order, so the right list keeps the saved order. A row with a
            // null Value uses the upper-cased caption as its own caption.
            foreach (System.Data.DataRow row in bd.Rows)
            {
                if (row.IsNull("Caption")) continue;

                var value = row["Caption"].ToString().ToUpper();
                if (value == "ISACTIVE" || String.IsNullOrEmpty(value)) continue;

                this.listBox2.Items.Add(value);

                if (row.IsNull("Value"))
                    this.Captions.Add(value, value);
                else
                    this.Captions.Add(value, row["Value"].ToString());

            }

            foreach (System.Data.DataRow row in fd.Rows)
            {
                if (row.IsNull("Variable")) continue;

                var value = row["Variable"].ToString();
                if (value == "ISACTIVE" || String.IsNullOrEmpty(value)) continue;

                // Only names not already on the right are offered on the left. This check uses
                // the upper-cased name, as the chosen captions were upper-cased.
                if (this.listBox2.Items.IndexOf(value.ToUpper()) < 0)
                    this.listBox1.Items.Add(value);

            }


        }

        /// <summary>
        /// Gives the left panel half of the width not used by the button strip. For example, at 635
        /// wide: 635 - 80 = 555, and 555 / 2 = 277.
        /// </summary>
        private void ColumnChooser_Resize(object sender, EventArgs e)
        {
            var i = this.Width - panel2.Width;
            panel1.Width = i / 2;
        }

        /// <summary>
        /// Sends the selected chosen name back to the left list and drops its caption. With nothing
        /// selected it does nothing.
        /// </summary>
        private void imageBox4_Click(object sender, EventArgs e)
        {
            try
            {
                if (this.listBox2.SelectedIndex < 0) return;

                string s = (string)this.listBox2.Items[this.listBox2.SelectedIndex];

                this.listBox2.Items.Remove(s);
                this.listBox1.Items.Add(s);

                if (this.Captions.ContainsKey(s))
                {
                    this.Captions.Remove(s);
                }


            }
            catch (Exception ex)
            {
                ErrorDialog.ShowException(ex);
            }
        }

        private void imageBox3_Click(object sender, EventArgs e)
        {
            try {
                // The last item cannot move down. For example, with A,B,C and A selected, A is
                // copied in at index 2 to give A,B,A,C, the copy is selected, and the original at
                // 0 is removed, leaving B,A,C.
                if (this.listBox2.SelectedIndex >= 0 && this.listBox2.SelectedIndex < this.listBox2.Items.Count - 1)
                {
                    var i = this.listBox2.SelectedIndex;
                    this.listBox2.Items.Insert(i + 2, this.listBox2.Items[i]);
                    this.listBox2.SelectedIndex = i + 2;
                    this.listBox2.Items.RemoveAt(i);
                }



            }
            catch (Exception ex)
            {
                ErrorDialog.ShowException(ex);
            }
        }

        private void imageBox2_Click(object sender, EventArgs e)
        {
            try {
                // The first item cannot move up. For example, with A,B,C and C selected, inserting
                // C at 1 gives A,C,B,C. Subtracting 2 and removing at index + 2 takes out the old
                // copy at 3 only if the selection followed the item to 3 on insert.
                if (this.listBox2.SelectedIndex > 0)
                {
                    this.listBox2.Items.Insert(this.listBox2.SelectedIndex-1, this.listBox2.Items[this.listBox2.SelectedIndex]);
                    this.listBox2.SelectedIndex -= 2;
                    this.listBox2.Items.RemoveAt(this.listBox2.SelectedIndex + 2);
                }
            }
            catch (Exception ex)
            {
                ErrorDialog.ShowException(ex);
            }


        }

        /// <summary>
        /// Moves the selected offered name to the right list and asks the user for its caption,
        /// starting from the name itself.
        /// </summary>
        private void imageBox1_Click(object sender, EventArgs e)
        {
            try
            {
                if (this.listBox1.SelectedIndex < 0) return;

                string s = (String)this.listBox1.Items[this.listBox1.SelectedIndex];

                this.listBox1.Items.Remove(s);
                this.listBox2.Items.Add(s);
                string caption = s;
                frmDialog.Instance.GetStringValue("Caption", ref caption);
                this.Captions.Add(s, caption);

            }
            catch (Exception ex)
            {
                ErrorDialog.ShowException(ex);
            }


        }


        #region Component Designer generated code
        /// <summary> 
        /// Clean up any resources being used.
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
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ColumnChooser));
            this.panel3 = new System.Windows.Forms.Panel();
            this.listBox2 = new System.Windows.Forms.ListBox();
            this.panel2 = new System.Windows.Forms.Panel();
            this.imageBox4 = new SeltaTro.Controls.ImageBox();
            this.imageBox3 = new SeltaTro.Controls.ImageBox();
            this.imageBox2 = new SeltaTro.Controls.ImageBox();
            this.imageBox1 = new SeltaTro.Controls.ImageBox();
            this.panel1 = new System.Windows.Forms.Panel();
            this.listBox1 = new System.Windows.Forms.ListBox();
            this.panel3.SuspendLayout();
            this.panel2.SuspendLayout();
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // panel3
            // 
            this.panel3.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(48)))), ((int)(((byte)(48)))), ((int)(((byte)(48)))));
            this.panel3.Controls.Add(this.listBox2);
            this.panel3.Dock = System.Windows.Forms.DockStyle.Right;
            this.panel3.Location = new System.Drawing.Point(330, 0);
            this.panel3.Name = "panel3";
            this.panel3.Size = new System.Drawing.Size(305, 428);
            // 
            // listBox2
            // 
            this.listBox2.Dock = System.Windows.Forms.DockStyle.Right;
            this.listBox2.Font = new System.Drawing.Font("Arial", 18F, System.Drawing.FontStyle.Bold);
            this.listBox2.Location = new System.Drawing.Point(0, 0);
            this.listBox2.Name = "listBox2";
            this.listBox2.Size = new System.Drawing.Size(305, 422);
            this.listBox2.TabIndex = 2;
            // 
            // panel2
            // 
            this.panel2.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(48)))), ((int)(((byte)(48)))), ((int)(((byte)(48)))));
            this.panel2.Controls.Add(this.imageBox4);
            this.panel2.Controls.Add(this.imageBox3);
            this.panel2.Controls.Add(this.imageBox2);
            this.panel2.Controls.Add(this.imageBox1);
            this.panel2.Dock = System.Windows.Forms.DockStyle.Left;
            this.panel2.Location = new System.Drawing.Point(250, 0);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(80, 428);
            // 
            // imageBox4
            // 
            this.imageBox4.BackColor = System.Drawing.Color.Transparent;
            this.imageBox4.BorderColor = System.Drawing.Color.Black;
            this.imageBox4.Image = ((System.Drawing.Image)(resources.GetObject("imageBox4.Image")));
            this.imageBox4.ImageName = null;
            this.imageBox4.Location = new System.Drawing.Point(6, 248);
            this.imageBox4.Name = "imageBox4";
            this.imageBox4.Size = new System.Drawing.Size(64, 64);
            this.imageBox4.StretchMode = SeltaTro.Controls.ImageBox.ImageMode.Center;
            this.imageBox4.TabIndex = 17;
            this.imageBox4.Text = "imageBox4";
            this.imageBox4.Click += new System.EventHandler(this.imageBox4_Click);
            // 
            // imageBox3
            // 
            this.imageBox3.BackColor = System.Drawing.Color.Transparent;
            this.imageBox3.BorderColor = System.Drawing.Color.Black;
            this.imageBox3.Image = ((System.Drawing.Image)(resources.GetObject("imageBox3.Image")));
            this.imageBox3.ImageName = null;
            this.imageBox3.Location = new System.Drawing.Point(6, 170);
            this.imageBox3.Name = "imageBox3";
            this.imageBox3.Size = new System.Drawing.Size(64, 64);
            this.imageBox3.StretchMode = SeltaTro.Controls.ImageBox.ImageMode.Center;
            this.imageBox3.TabIndex = 16;
            this.imageBox3.Text = "imageBox3";
            this.imageBox3.Click += new System.EventHandler(this.imageBox3_Click);
            // 
            // imageBox2
            // 
            this.imageBox2.BackColor = System.Drawing.Color.Transparent;
            this.imageBox2.BorderColor = System.Drawing.Color.Black;
            this.imageBox2.Image = ((System.Drawing.Image)(resources.GetObject("imageBox2.Image")));
            this.imageBox2.ImageName = null;
            this.imageBox2.Location = new System.Drawing.Point(6, 92);
            this.imageBox2.Name = "imageBox2";
            this.imageBox2.Size = new System.Drawing.Size(64, 64);
            this.imageBox2.StretchMode = SeltaTro.Controls.ImageBox.ImageMode.Center;
            this.imageBox2.TabIndex = 15;
            this.imageBox2.Text = "imageBox2";
            this.imageBox2.Click += new System.EventHandler(this.imageBox2_Click);
            // 
            // imageBox1
            // 
            this.imageBox1.BackColor = System.Drawing.Color.Transparent;
            this.imageBox1.BorderColor = System.Drawing.Color.Black;
            this.imageBox1.Image = ((System.Drawing.Image)(resources.GetObject("imageBox1.Image")));
            this.imageBox1.ImageName = null;
            this.imageBox1.Location = new System.Drawing.Point(8, 14);
            this.imageBox1.Name = "imageBox1";
            this.imageBox1.Size = new System.Drawing.Size(64, 64);
            this.imageBox1.StretchMode = SeltaTro.Controls.ImageBox.ImageMode.Center;
            this.imageBox1.TabIndex = 14;
            this.imageBox1.Text = "imageBox1";
            this.imageBox1.Click += new System.EventHandler(this.imageBox1_Click);
            // 
            // panel1
            // 
            this.panel1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(48)))), ((int)(((byte)(48)))), ((int)(((byte)(48)))));
            this.panel1.Controls.Add(this.listBox1);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Left;
            this.panel1.Location = new System.Drawing.Point(0, 0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(250, 428);
            // 
            // listBox1
            // 
            this.listBox1.Dock = System.Windows.Forms.DockStyle.Right;
            this.listBox1.Font = new System.Drawing.Font("Arial", 18F, System.Drawing.FontStyle.Bold);
            this.listBox1.Location = new System.Drawing.Point(0, 0);
            this.listBox1.Name = "listBox1";
            this.listBox1.Size = new System.Drawing.Size(250, 422);
            this.listBox1.TabIndex = 1;
            // 
            // ColumnChooser
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(48)))), ((int)(((byte)(48)))), ((int)(((byte)(48)))));
            this.Controls.Add(this.panel3);
            this.Controls.Add(this.panel2);
            this.Controls.Add(this.panel1);
            this.Name = "ColumnChooser";
            this.Size = new System.Drawing.Size(635, 428);
            this.OnShown += new SeltaTro.Controls.PopupPanel.AdminEventHandler(ColumnChooser_OnShown);
            this.Resize += new EventHandler(ColumnChooser_Resize);
            this.panel3.ResumeLayout(false);
            this.panel2.ResumeLayout(false);
            this.panel1.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        #endregion
    }
}
