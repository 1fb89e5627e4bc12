/*
 * Shows a popup panel for editing a block of multiline text, with a right-hand strip of image
 * buttons to load a .txt file, save to a .txt file, clear after confirmation, and rename. The name
 * in Filename suggests the file name in both file dialogs, and a rename also becomes the panel
 * caption. EditText builds the panel, fills in caption, name and text, shows it through
 * PopupDlg.ShowPanel and returns the edited text only on OK. Each handler catches any exception
 * and shows it in an error dialog.
 */
using System;
using System.Windows.Forms;
using System.IO;
using SeltaTro.Forms;
using SeltaTro.Garvevo;

using SeltaTro.Template.Forms;
using SeltaTro.Utility;

namespace SeltaTro.Template.Admin
{
    public class TextEditor : SeltaTro.Controls.PopupPanel
    {
        private Panel panel1;
        private SeltaTro.Controls.ImageBox imageBox4;
        private SeltaTro.Controls.ImageBox imageBox3;
        private SeltaTro.Controls.ImageBox imageBox2;
        private SeltaTro.Controls.ImageBox imageBox1;
        private OpenFileDialog openFileDialog1;
        private SaveFileDialog saveFileDialog1;
        private TextBox textBox1;
        /// <summary>
        /// Backing field for Filename; it stays null until set, which EditText does from the
        /// caption.
        /// </summary>
        private string dr;

        /// <summary>
        /// Stores no flag of its own: it shows or hides the rename button directly.
        /// </summary>
        public bool AllowRename
        {
            get { return this.imageBox4.Visible; }
            set { this.imageBox4.Visible = value; }
        }
        public string Filename
        {
            get { return dr; }
            set { dr = value; }
        }

        /// <summary>
        /// Reads and writes the text box contents directly, so the text is never copied elsewhere.
        /// </summary>
        public string Template
        {
            get { return this.textBox1.Text; }
            set { this.textBox1.Text = value; }
        }

        private System.ComponentModel.IContainer components = null;

        public TextEditor()
        {
            InitializeComponent();
        }

        private void pictureBox4_Click(object sender, EventArgs e)
        {
            try
            {
                // The current name is passed by ref so the prompt starts from it; only an OK
                // result adopts the edited value as both Filename and Caption.
                string s = this.Filename;
                if (frmDialog.Instance.GetStringValue("Name", ref s) == DialogResult.OK)
                {
                    this.Filename = s;
                    this.Caption = s;
                }
            }
            catch (Exception ex) { ErrorDialog.ShowException(ex); }
        }
        private void pictureBox3_Click(object sender, EventArgs e)
        {
            try
            {
                ///Clear text
                if (frmDialog.Instance.ShowMessage("Please confirm", "Clear the text box?", new string[] { "Yes", "No" }) == "Yes")
                    this.textBox1.Text = String.Empty;
            }
            catch (Exception ex) { ErrorDialog.ShowException(ex); }
        }
        private void pictureBox2_Click(object sender, EventArgs e)
        {
            try
            {
                saveFileDialog1.InitialDirectory = ScaleManager.USBDrive;
                // Suggests the name with a .txt extension, e.g. "Label A" becomes "Label A.txt".
                saveFileDialog1.FileName = System.IO.Path.ChangeExtension(this.Filename, ".txt");
                if (saveFileDialog1.ShowDialog() == DialogResult.OK)
                {
                    // Forces the extension again on the chosen path, so a typed "notes.csv" is
                    // written as "notes.txt".
                    Strings.SaveText(System.IO.Path.ChangeExtension(saveFileDialog1.FileName, ".txt"), this.textBox1.Text);
                }
            }
            catch (Exception ex) { ErrorDialog.ShowException(ex); }
        }
        private void pictureBox1_Click(object sender, EventArgs e)
        {
            try
            {
                openFileDialog1.InitialDirectory = ScaleManager.USBDrive;
                // A null or empty name clears the suggestion, replacing the designer default
                // "openFileDialog1".
                if (string.IsNullOrEmpty(this.Filename))
                    openFileDialog1.FileName = string.Empty;
                else
                    openFileDialog1.FileName = System.IO.Path.ChangeExtension(this.Filename, ".txt");
                if (openFileDialog1.ShowDialog() == DialogResult.OK)
                {
                    // The loaded text replaces the whole contents; Filename is left unchanged.
                    this.textBox1.Text = Strings.LoadText(openFileDialog1.FileName);
                }
            }
            catch (Exception ex) { ErrorDialog.ShowException(ex); }
        }

        public static string EditText(string Caption, string Text)
        {
            try
            {
                using (TextEditor dlg = new TextEditor())
                {
                    // The rename button is hidden, so the name stays equal to the caption.
                    dlg.AllowRename = false;
                    dlg.Caption = Caption;
                    dlg.Filename = Caption;
                    dlg.Template = Text;
                    // Any other dialog result, or an exception, yields null, so callers cannot
                    // tell a cancel from a failure.
                    if (PopupDlg.ShowPanel(dlg) == DialogResult.OK)
                        return dlg.Template;
                    return null;
                }
            }
            catch (Exception ex) { ErrorDialog.ShowException(ex); return null; }
        }
        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose( bool disposing )
        {
            // Owned components are released only on an explicit Dispose call, not during
            // finalization.
            if( disposing )
            {
                if (components != null) 
                {
                    components.Dispose();
                }
            }
            base.Dispose( disposing );
        }

        #region #### Designer generated code ####

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(TextEditor));
            this.panel1 = new System.Windows.Forms.Panel();
            this.imageBox4 = new SeltaTro.Controls.ImageBox();
            this.imageBox3 = new SeltaTro.Controls.ImageBox();
            this.imageBox2 = new SeltaTro.Controls.ImageBox();
            this.imageBox1 = new SeltaTro.Controls.ImageBox();
            this.openFileDialog1 = new System.Windows.Forms.OpenFileDialog();
            this.saveFileDialog1 = new System.Windows.Forms.SaveFileDialog();
            this.textBox1 = new System.Windows.Forms.TextBox();
            this.panel1.SuspendLayout();
            this.SuspendLayout();

            this.panel1.BackColor = System.Drawing.Color.FromArgb(48, 48, 48);
            this.panel1.Controls.Add(this.imageBox4);
            this.panel1.Controls.Add(this.imageBox3);
            this.panel1.Controls.Add(this.imageBox2);
            this.panel1.Controls.Add(this.imageBox1);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Right;
            this.panel1.Location = new System.Drawing.Point(373, 0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(94, 381);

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

            this.openFileDialog1.FileName = "openFileDialog1";
            this.openFileDialog1.Filter = "Text|*.txt";
            this.saveFileDialog1.Filter = "Text|*.txt";

            this.textBox1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.textBox1.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold);
            this.textBox1.Location = new System.Drawing.Point(0, 0);
            this.textBox1.Multiline = true;
            this.textBox1.Name = "textBox1";
            this.textBox1.Size = new System.Drawing.Size(373, 381);
            this.textBox1.TabIndex = 4;

            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.BackColor = System.Drawing.Color.FromArgb(48, 48, 48);
            this.Controls.Add(this.textBox1);
            this.Controls.Add(this.panel1);
            this.Name = "TextEditor";
            this.Size = new System.Drawing.Size(467, 381);
            this.panel1.ResumeLayout(false);
            this.ResumeLayout(false);
        }
        #endregion

    }
}
