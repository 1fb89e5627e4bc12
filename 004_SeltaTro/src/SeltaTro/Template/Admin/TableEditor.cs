/*
 * Holds one table's settings for editing: its name, its display field, a custom-fields flag and
 * three sequence ids used for add, delete and edit. The name and display field live only as the
 * text of two buttons, the flag in a hidden checkbox, and the ids in Guid fields. Callers set the
 * properties, show the panel and read the properties back. Button handlers open pickers: a text
 * prompt for the name, ColumnManager for the columns of TableId, and
 * SequenceManager.ChooseSequence for the sequences. None of the handlers here writes to the
 * session itself.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using SeltaTro.Forms;
using SeltaTro.Template.Application;
using SeltaTro.Template.Forms;

namespace SeltaTro.Template.Admin
{
    public class TableEditor : SeltaTro.Controls.PopupPanel
    {
        #region Private data
        private SeltaTro.Controls.ImageBox imageBox1;
        private SeltaTro.Controls.Label3D label3D3;
        private System.Windows.Forms.Button button3;
        private SeltaTro.Controls.Label3D label3D1;
        private System.Windows.Forms.Button button1;
        private System.Windows.Forms.CheckBox checkBox1;
        private System.Windows.Forms.Panel panel1;
        private SeltaTro.Controls.ImageBox imageBox4;
        private SeltaTro.Controls.ImageBox imageBox2;
        private SeltaTro.Controls.ImageBox imageBox3;
        private SeltaTro.Controls.Label3D label3D2;
        private SeltaTro.Controls.ImageBox imageBox5;
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Guid.Empty means no sequence has been chosen; imageBox5_Click resets all three sequence
        /// fields to it.
        /// </summary>
        private Guid addSequence = Guid.Empty;
        private Guid deleteSequence = Guid.Empty;
        private Guid editSequence = Guid.Empty;
        private Guid tableId = Guid.Empty;
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Mapping of controls to handlers: button3 edits the name, button1 picks the display
        /// field, and imageBox1 opens the column manager. In the sequence strip, imageBox3 sets the
        /// add sequence (through pictureBox1_Click), imageBox2 the delete sequence, imageBox4 the
        /// edit sequence, and imageBox5 clears all three.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(TableEditor));
            label3D3 = new SeltaTro.Controls.Label3D();
            button3 = new System.Windows.Forms.Button();
            imageBox1 = new SeltaTro.Controls.ImageBox();
            label3D1 = new SeltaTro.Controls.Label3D();
            button1 = new System.Windows.Forms.Button();
            checkBox1 = new System.Windows.Forms.CheckBox();
            panel1 = new System.Windows.Forms.Panel();
            imageBox4 = new SeltaTro.Controls.ImageBox();
            imageBox2 = new SeltaTro.Controls.ImageBox();
            imageBox3 = new SeltaTro.Controls.ImageBox();
            label3D2 = new SeltaTro.Controls.Label3D();
            imageBox5 = new SeltaTro.Controls.ImageBox();
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // label3D3
            // 
            this.label3D3.BackColor = System.Drawing.Color.Transparent;
            this.label3D3.BorderColor = System.Drawing.Color.Black;
            this.label3D3.BorderWidth = 0;
            this.label3D3.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold);
            this.label3D3.ForeColor = System.Drawing.Color.Black;
            this.label3D3.HighlightColor = System.Drawing.Color.White;
            this.label3D3.Location = new System.Drawing.Point(3, 3);
            this.label3D3.Name = "label3D3";
            this.label3D3.Offset = 2;
            this.label3D3.Rotation = 0;
            this.label3D3.ShadowColor = System.Drawing.Color.DarkGray;
            this.label3D3.Size = new System.Drawing.Size(101, 30);
            this.label3D3.TabIndex = 15;
            this.label3D3.Text = "Name";
            this.label3D3.TextPosition = SeltaTro.Controls.TextAlignment.CenterLeft;
            this.label3D3.TextStyle = SeltaTro.Controls.TextStyle.Flat;
            // 
            // button3
            // 
            this.button3.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.button3.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold);
            this.button3.Location = new System.Drawing.Point(3, 37);
            this.button3.Name = "button3";
            this.button3.Size = new System.Drawing.Size(366, 42);
            this.button3.TabIndex = 14;
            this.button3.Click += new System.EventHandler(this.button3_Click);
            // 
            // imageBox1
            // 
            this.imageBox1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.imageBox1.BackColor = System.Drawing.Color.Transparent;
            this.imageBox1.BorderColor = System.Drawing.Color.Black;
            this.imageBox1.Image = ((System.Drawing.Image)(resources.GetObject("imageBox1.Image")));
            this.imageBox1.ImageName = null;
            this.imageBox1.Location = new System.Drawing.Point(387, 15);
            this.imageBox1.Name = "imageBox1";
            this.imageBox1.Size = new System.Drawing.Size(76, 64);
            this.imageBox1.StretchMode = SeltaTro.Controls.ImageBox.ImageMode.Center;
            this.imageBox1.TabIndex = 16;
            this.imageBox1.Text = "imageBox1";
            this.imageBox1.Click += new System.EventHandler(this.imageBox1_Click);
            // 
            // label3D1
            // 
            this.label3D1.BackColor = System.Drawing.Color.Transparent;
            this.label3D1.BorderColor = System.Drawing.Color.Black;
            this.label3D1.BorderWidth = 0;
            this.label3D1.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold);
            this.label3D1.ForeColor = System.Drawing.Color.Black;
            this.label3D1.HighlightColor = System.Drawing.Color.White;
            this.label3D1.Location = new System.Drawing.Point(3, 85);
            this.label3D1.Name = "label3D1";
            this.label3D1.Offset = 2;
            this.label3D1.Rotation = 0;
            this.label3D1.ShadowColor = System.Drawing.Color.DarkGray;
            this.label3D1.Size = new System.Drawing.Size(177, 30);
            this.label3D1.TabIndex = 18;
            this.label3D1.Text = "Display Field";
            this.label3D1.TextPosition = SeltaTro.Controls.TextAlignment.CenterLeft;
            this.label3D1.TextStyle = SeltaTro.Controls.TextStyle.Flat;
            // 
            // button1
            // 
            this.button1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.button1.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold);
            this.button1.Location = new System.Drawing.Point(3, 119);
            this.button1.Name = "button1";
            this.button1.Size = new System.Drawing.Size(460, 42);
            this.button1.TabIndex = 17;
            this.button1.Click += new System.EventHandler(this.button1_Click);
            // 
            // checkBox1
            // 
            this.checkBox1.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold);
            this.checkBox1.Location = new System.Drawing.Point(258, 177);
            this.checkBox1.Name = "checkBox1";
            this.checkBox1.Size = new System.Drawing.Size(179, 20);
            this.checkBox1.TabIndex = 21;
            this.checkBox1.Text = "Add Custom Fields";
            this.checkBox1.Visible = false;
            // 
            // panel1
            // 
            this.panel1.BackColor = System.Drawing.Color.White;
            this.panel1.Controls.Add(this.imageBox5);
            this.panel1.Controls.Add(this.imageBox4);
            this.panel1.Controls.Add(this.imageBox2);
            this.panel1.Controls.Add(this.imageBox3);
            this.panel1.Location = new System.Drawing.Point(3, 203);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(330, 71);
            // 
            // imageBox4
            // 
            this.imageBox4.BackColor = System.Drawing.Color.Transparent;
            this.imageBox4.BorderColor = System.Drawing.Color.Black;
            this.imageBox4.Image = ((System.Drawing.Image)(resources.GetObject("imageBox4.Image")));
            this.imageBox4.ImageName = null;
            this.imageBox4.Location = new System.Drawing.Point(167, 3);
            this.imageBox4.Name = "imageBox4";
            this.imageBox4.Size = new System.Drawing.Size(64, 64);
            this.imageBox4.StretchMode = SeltaTro.Controls.ImageBox.ImageMode.Stretch;
            this.imageBox4.TabIndex = 25;
            this.imageBox4.Text = "imageBox4";
            this.imageBox4.Click += new System.EventHandler(this.pictureBox4_Click);
            // 
            // imageBox2
            // 
            this.imageBox2.BackColor = System.Drawing.Color.Transparent;
            this.imageBox2.BorderColor = System.Drawing.Color.Black;
            this.imageBox2.Image = ((System.Drawing.Image)(resources.GetObject("imageBox2.Image")));
            this.imageBox2.ImageName = null;
            this.imageBox2.Location = new System.Drawing.Point(85, 3);
            this.imageBox2.Name = "imageBox2";
            this.imageBox2.Size = new System.Drawing.Size(64, 64);
            this.imageBox2.StretchMode = SeltaTro.Controls.ImageBox.ImageMode.Stretch;
            this.imageBox2.TabIndex = 24;
            this.imageBox2.Text = "imageBox2";
            this.imageBox2.Click += new System.EventHandler(this.pictureBox2_Click);
            // 
            // imageBox3
            // 
            this.imageBox3.BackColor = System.Drawing.Color.Transparent;
            this.imageBox3.BorderColor = System.Drawing.Color.Black;
            this.imageBox3.Image = ((System.Drawing.Image)(resources.GetObject("imageBox3.Image")));
            this.imageBox3.ImageName = null;
            this.imageBox3.Location = new System.Drawing.Point(3, 3);
            this.imageBox3.Name = "imageBox3";
            this.imageBox3.Size = new System.Drawing.Size(64, 64);
            this.imageBox3.StretchMode = SeltaTro.Controls.ImageBox.ImageMode.Stretch;
            this.imageBox3.TabIndex = 23;
            this.imageBox3.Text = "imageBox3";
            this.imageBox3.Click += new System.EventHandler(this.pictureBox1_Click);
            // 
            // label3D2
            // 
            this.label3D2.BackColor = System.Drawing.Color.Transparent;
            this.label3D2.BorderColor = System.Drawing.Color.Black;
            this.label3D2.BorderWidth = 0;
            this.label3D2.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold);
            this.label3D2.ForeColor = System.Drawing.Color.Black;
            this.label3D2.HighlightColor = System.Drawing.Color.White;
            this.label3D2.Location = new System.Drawing.Point(3, 167);
            this.label3D2.Name = "label3D2";
            this.label3D2.Offset = 2;
            this.label3D2.Rotation = 0;
            this.label3D2.ShadowColor = System.Drawing.Color.DarkGray;
            this.label3D2.Size = new System.Drawing.Size(177, 30);
            this.label3D2.TabIndex = 26;
            this.label3D2.Text = "Editor Sequences";
            this.label3D2.TextPosition = SeltaTro.Controls.TextAlignment.CenterLeft;
            this.label3D2.TextStyle = SeltaTro.Controls.TextStyle.Flat;
            // 
            // imageBox5
            // 
            this.imageBox5.BackColor = System.Drawing.Color.Transparent;
            this.imageBox5.BorderColor = System.Drawing.Color.Black;
            this.imageBox5.Image = ((System.Drawing.Image)(resources.GetObject("imageBox5.Image")));
            this.imageBox5.ImageName = null;
            this.imageBox5.Location = new System.Drawing.Point(255, 4);
            this.imageBox5.Name = "imageBox5";
            this.imageBox5.Size = new System.Drawing.Size(64, 64);
            this.imageBox5.StretchMode = SeltaTro.Controls.ImageBox.ImageMode.Stretch;
            this.imageBox5.TabIndex = 26;
            this.imageBox5.Text = "imageBox5";
            this.imageBox5.Click += new System.EventHandler(this.imageBox5_Click);
            // 
            // TableEditor
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.Controls.Add(this.label3D2);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.checkBox1);
            this.Controls.Add(this.label3D1);
            this.Controls.Add(this.button1);
            this.Controls.Add(this.imageBox1);
            this.Controls.Add(this.label3D3);
            this.Controls.Add(this.button3);
            this.Name = "TableEditor";
            this.Size = new System.Drawing.Size(467, 288);
            this.panel1.ResumeLayout(false);
            this.ResumeLayout(false);

        }
        #endregion

        /// <summary>
        /// The checkbox is hidden, so this value changes only when code sets it.
        /// </summary>
        public bool AddCustoms
        {
            get { return checkBox1.Checked; }
            set { checkBox1.Checked = value; }
        }

        public Guid AddSequence
        {
            get { return this.addSequence; }
            set { this.addSequence = value; }
        }

        public Guid DeleteSequence
        {
            get { return this.deleteSequence; }
            set { this.deleteSequence = value; }
        }

        /// <summary>
        /// The button's text is the only place the value is kept.
        /// </summary>
        public string DisplayField
        {
            get { return button1.Text; }
            set { button1.Text = value; }
        }

        public Guid EditSequence
        {
            get { return this.editSequence; }
            set { this.editSequence = value; }
        }

        public Guid TableId
        {
            get { return this.tableId; }
            set { this.tableId = value; }
        }

        public string TableName
        {
            get { return button3.Text; }
            // Setting Caption as well makes the popup title follow a rename.
            set { button3.Text = value; Caption = value; }
        }

        #region Public methods
        public TableEditor()
        {
            InitializeComponent();
        }
        #endregion

        #region Events
        private void imageBox1_Click(object sender, EventArgs e)
        {
            try
            {
                using (ColumnManager dlg = new ColumnManager())
                {
                    dlg.TableId = TableId;
                    dlg.Caption = TableName;
                    // The dialog result is ignored; this panel keeps no column state of its own.
                    PopupDlg.ShowPanel(dlg);
                }
            }
            catch (Exception ex)
            {
                ErrorDialog.ShowException(ex);
            }
        }

        private void button3_Click(object sender, EventArgs e)
        {
            try
            {
                string tableName = TableName;
                // GetStringValue edits tableName by reference, and the new name is applied only on
                // OK.
                if (frmDialog.Instance.GetStringValue("Table Name", ref tableName) == DialogResult.OK)
                    TableName = tableName;
            }
            catch (Exception ex)
            {
                ErrorDialog.ShowException(ex);
            }
        }

        private void pictureBox4_Click(object sender, EventArgs e)
        {
            try
            {
                // The current sequence's Name is looked up only to preselect it in the chooser. If
                // the id is Empty, matches no record or has a null Name, an empty string is passed
                // instead.
                DataRow sequence = ZendaliaApplication.Session.FindRecord("Sequences", "Oid", EditSequence) ;
                string sequenceName = string.Empty;
                if(sequence != null && !sequence.IsNull("Name"))
                    sequenceName = sequence["Name"].ToString();
                // A null return, meaning nothing was chosen, keeps the existing id. Casting a
                // DBNull Oid throws, and the catch below reports it.
                sequence = SequenceManager.ChooseSequence(sequenceName);
                if (sequence != null)
                    EditSequence = (Guid)sequence["Oid"];
            }
            catch (Exception ex)
            {
                ErrorDialog.ShowException(ex);
            }
        }

        /// <summary>
        /// Works the same way as the edit-sequence handler, but for DeleteSequence.
        /// </summary>
        private void pictureBox2_Click(object sender, EventArgs e)
        {
            try
            {
                DataRow sequence = ZendaliaApplication.Session.FindRecord("Sequences", "Oid", DeleteSequence);
                string sequenceName = string.Empty;
                if(sequence != null && !sequence.IsNull("Name"))
                    sequenceName = sequence["Name"].ToString() ;
                sequence = SequenceManager.ChooseSequence(sequenceName);
                if (sequence != null)
                    DeleteSequence = (Guid)sequence["Oid"];
            }
            catch (Exception ex)
            {
                ErrorDialog.ShowException(ex);
            }
        }

        /// <summary>
        /// Works the same way as the edit-sequence handler, but for AddSequence.
        /// </summary>
        private void pictureBox1_Click(object sender, EventArgs e)
        {
            try
            {
                DataRow sequence = ZendaliaApplication.Session.FindRecord("Sequences", "Oid", AddSequence);
                string sequenceName = string.Empty;
                if (sequence != null && !sequence.IsNull("Name"))
                    sequenceName = sequence["Name"].ToString();
                sequence = SequenceManager.ChooseSequence(sequenceName);
                if (sequence != null)
                {
                    AddSequence = (Guid)sequence["Oid"];
                }
            }
            catch (Exception ex)
            {
                ErrorDialog.ShowException(ex);
            }
        }

        private void button1_Click(object sender, EventArgs e)
        {
            try
            {
                // ChooseColumn receives the current field, and a null or empty result keeps it.
                string displayField = ColumnManager.ChooseColumn(TableId, DisplayField);
                if(!string.IsNullOrEmpty(displayField))
                    DisplayField = displayField;
            }
            catch (Exception ex)
            {
                ErrorDialog.ShowException(ex);
            }
        }

        private void imageBox5_Click(object sender, EventArgs e)
		{
			try
			{
                // Only an exact "Yes" clears the ids. The name and display field are left
                // unchanged.
                if (frmDialog.Instance.ShowMessage("Please Confirm", "Clear macros?","Yes","No") == "Yes")
				{
                    AddSequence = Guid.Empty;
                    DeleteSequence = Guid.Empty;
                    EditSequence = Guid.Empty;
                }
			}
			catch(Exception ex)
			{
				ErrorDialog.ShowException(ex);
			}
		}
        #endregion
    }
}
