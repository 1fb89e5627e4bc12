/*
 * A popup panel for editing one sequence's name, table and template; it shows each value as button
 * text and lets the user change it through a prompt or a chooser. The table and template Guids sit
 * in private fields, while the three names live only in the Text of button3, button1 and button2.
 * When the panel is shown, the table and template names are looked up from the Guids, so callers
 * must set TableId and TemplateId before showing it. The panel never saves anything itself; the
 * caller reads the properties back after the dialog returns OK.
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
    public class SequenceEditor : PopupPanel
    {
        #region Designer code
        private Label3D label3D3;
        /// <summary>
        /// Holds the sequence name as its Text and opens the rename prompt when clicked.
        /// </summary>
        private Button button3;
        private Label3D label3D1;
        private Button button1;
        private Label3D label3D2;
        private Button button2;
        private ImageBox imageBox1;
        /// <summary>
        /// Clears the template; it is the only control here that resets TemplateId to Guid.Empty.
        /// </summary>
        private Button button4;
        #region Dispose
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
        #endregion

        #region InitializeComponent
        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SequenceEditor));
            this.label3D3 = new SeltaTro.Controls.Label3D();
            this.button3 = new System.Windows.Forms.Button();
            this.label3D1 = new SeltaTro.Controls.Label3D();
            this.button1 = new System.Windows.Forms.Button();
            this.label3D2 = new SeltaTro.Controls.Label3D();
            this.button2 = new System.Windows.Forms.Button();
            this.imageBox1 = new SeltaTro.Controls.ImageBox();
            this.button4 = new System.Windows.Forms.Button();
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
            this.label3D3.Rotation = SeltaTro.Controls.Label3D.TextRotation.Rotate90;
            this.label3D3.ShadowColor = System.Drawing.Color.DarkGray;
            this.label3D3.Size = new System.Drawing.Size(101, 30);
            this.label3D3.TabIndex = 8;
            this.label3D3.Text = "Name";
            this.label3D3.TextPosition = SeltaTro.Controls.TextAlignment.CenterLeft;
            this.label3D3.TextStyle = SeltaTro.Controls.TextStyle.Flat;
            // 
            // button3
            // 
            this.button3.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.button3.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold);
            this.button3.Location = new System.Drawing.Point(3, 37);
            this.button3.Name = "button3";
            this.button3.Size = new System.Drawing.Size(366, 42);
            this.button3.TabIndex = 7;
            this.button3.Click += new System.EventHandler(this.button3_Click);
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
            this.label3D1.Rotation = SeltaTro.Controls.Label3D.TextRotation.Rotate90;
            this.label3D1.ShadowColor = System.Drawing.Color.DarkGray;
            this.label3D1.Size = new System.Drawing.Size(101, 30);
            this.label3D1.TabIndex = 10;
            this.label3D1.Text = "Table";
            this.label3D1.TextPosition = SeltaTro.Controls.TextAlignment.CenterLeft;
            this.label3D1.TextStyle = SeltaTro.Controls.TextStyle.Flat;
            // 
            // button1
            // 
            this.button1.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.button1.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold);
            this.button1.Location = new System.Drawing.Point(3, 119);
            this.button1.Name = "button1";
            this.button1.Size = new System.Drawing.Size(460, 42);
            this.button1.TabIndex = 9;
            this.button1.Click += new System.EventHandler(this.button1_Click);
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
            this.label3D2.Rotation = SeltaTro.Controls.Label3D.TextRotation.Rotate90;
            this.label3D2.ShadowColor = System.Drawing.Color.DarkGray;
            this.label3D2.Size = new System.Drawing.Size(101, 30);
            this.label3D2.TabIndex = 12;
            this.label3D2.Text = "Template";
            this.label3D2.TextPosition = SeltaTro.Controls.TextAlignment.CenterLeft;
            this.label3D2.TextStyle = SeltaTro.Controls.TextStyle.Flat;
            // 
            // button2
            // 
            this.button2.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.button2.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold);
            this.button2.Location = new System.Drawing.Point(3, 201);
            this.button2.Name = "button2";
            this.button2.Size = new System.Drawing.Size(460, 42);
            this.button2.TabIndex = 11;
            this.button2.Click += new System.EventHandler(this.button2_Click);
            // 
            // button4
            // 
            this.button4.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.button4.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold);
            this.button4.Location = new System.Drawing.Point(3, 251);
            this.button4.Name = "button4";
            this.button4.Size = new System.Drawing.Size(100, 42);
            this.button4.Text = "CLEAR";
            this.button4.TabIndex = 11;
            this.button4.Click += new System.EventHandler(this.button4_Click);
            // 
            // imageBox1
            // 
            this.imageBox1.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            this.imageBox1.BackColor = System.Drawing.Color.Transparent;
            this.imageBox1.BorderColor = System.Drawing.Color.Black;
            this.imageBox1.Image = ((System.Drawing.Image)(resources.GetObject("imageBox1.Image")));
            this.imageBox1.ImageName = null;
            this.imageBox1.Location = new System.Drawing.Point(387, 15);
            this.imageBox1.Name = "imageBox1";
            this.imageBox1.Size = new System.Drawing.Size(76, 64);
            this.imageBox1.StretchMode = SeltaTro.Controls.ImageBox.ImageMode.Center;
            this.imageBox1.TabIndex = 13;
            this.imageBox1.Text = "imageBox1";
            this.imageBox1.Click += new EventHandler(this.imageBox1_Click);

            // 
            // SequenceEditor
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.Controls.Add(this.imageBox1);
            this.Controls.Add(this.label3D2);
            this.Controls.Add(this.button2);
            this.Controls.Add(this.label3D1);
            this.Controls.Add(this.button1);
            this.Controls.Add(this.label3D3);
            this.Controls.Add(this.button3);
            this.Controls.Add(this.button4);
            this.Name = "SequenceEditor";
            this.Size = new System.Drawing.Size(467, 381);
            this.OnShown += new AdminEventHandler(this.SequenceEditor_OnShown);
            this.ResumeLayout(false);
        }
        #endregion

        #endregion

        // Common variables

        private System.Guid sequenceId;
        /// <summary>
        /// Guid.Empty here means "no table", and OnShown then shows an empty name.
        /// </summary>
        private System.Guid tableId;
        private System.Guid templateId;

        public System.Guid SequenceId
        {
            get { return sequenceId; }
            set { sequenceId = value; }
        }

        /// <summary>
        /// Stored in button3.Text; the setter also sets Caption, so the panel title follows a
        /// rename.
        /// </summary>
        public String SequenceName
        {
            get { return button3.Text; }
            set
            {
                button3.Text = value;
                Caption = value;
            }
        }

        public Guid TableId
        {
            get { return tableId; }
            set { tableId = value; }
        }

        /// <summary>
        /// This is only display text, and setting it does not change TableId; each caller sets the
        /// id and the name together.
        /// </summary>
        public String TableName
        {
            get { return button1.Text; }
            set
            {
                button1.Text = value;
            }
        }

        public Guid TemplateId
        {
            get { return templateId; }
            set { templateId = value; }
        }

        public String TemplateName
        {
            get { return button2.Text; }
            set
            {
                button2.Text = value;
            }
        }

        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        
        public SequenceEditor()
        {
            //
            // Required for Windows Form Designer support
            //
            InitializeComponent();
        }

        /// <summary>
        /// Turns the ids set by the caller into display names, because SequenceManager supplies
        /// only Guids. Guid.Empty or an id with no matching record gives an empty name instead of
        /// an error.
        /// </summary>
        private void SequenceEditor_OnShown()
        {
            DataRow rTable = ZendaliaApplication.Session.FindRecord("Tables", "Oid", TableId);
            if (rTable == null)
                TableName = String.Empty;
            else
                TableName = rTable["Name"].ToString();

            DataRow rTemplate = ZendaliaApplication.Session.FindRecord("Templates", "Oid", TemplateId);
            if (rTemplate == null)
                TemplateName = String.Empty;
            else
                TemplateName = rTemplate["Name"].ToString();
        }

        private void button3_Click(object sender, EventArgs e)
        {
            try
            {
                String strName = SequenceName;
                // strName is passed by ref already holding the current name, so the prompt opens
                // with it; the name changes only on OK.
                if (frmDialog.Instance.GetStringValue("Name", ref strName) == DialogResult.OK)
                {
                    SequenceName = strName;
                }
            }
            catch (Exception ex)
            {
                ErrorDialog.ShowError(ex.Message);
            }
        }

        private void imageBox1_Click(object sender, EventArgs e)
        {
            try
            {
                // The step list is keyed by SequenceId, so that id must be assigned before this
                // panel is shown. The using block disposes the StepManager once ShowPanel returns.
                using (StepManager form = new StepManager())
                {
                    form.SequenceId = this.SequenceId;
                    form.Caption = this.SequenceName;

                    // Display the form
                    PopupDlg.ShowPanel(form);
                }
            }
            catch (Exception ex)
            {
                ErrorDialog.ShowError(ex.Message);
            }
        }

        private void button1_Click(object sender, EventArgs e)
        {
            try
            {
                // A null result clears both the id and the name, so the sequence ends up with no
                // table.
                DataRow rTable = TableManager.ChooseTable(TableName);
                if (rTable == null)
                {
                    TableId = Guid.Empty;
                    TableName = String.Empty;
                }
                else
                {
                    TableId = (Guid)rTable["Oid"];
                    if (rTable.IsNull("Name"))
                        TableName = String.Empty;
                    else
                        TableName = rTable["Name"].ToString();
                }
            }
            catch (Exception ex)
            {
                ErrorDialog.ShowError(ex.Message);
            }
        }

        private void button2_Click(object sender, EventArgs e)
        {
            try
            {
                DataRow rTemplate = TemplateManager.ChooseTemplate(TemplateName);
                // Unlike the table chooser, a null result leaves the current template in place;
                // button4 is the way to clear it.
                if (rTemplate != null)
                {
                    TemplateId = (Guid)rTemplate["Oid"];
                    if (rTemplate.IsNull("Name"))
                        TemplateName = String.Empty;
                    else
                    TemplateName = rTemplate["Name"].ToString();
                }
            }
            catch (Exception ex)
            {
                ErrorDialog.ShowError(ex.Message);
            }
        }

        private void button4_Click(object sender, EventArgs e)
        {
            try
            {
                // Resets the id and the name together, so the saved Guid.Empty and the shown text
                // stay in step.
                TemplateId = Guid.Empty;
                TemplateName = String.Empty;
            }
            catch (Exception ex)
            {
                ErrorDialog.ShowError(ex.Message);
            }
        }
    }
}
