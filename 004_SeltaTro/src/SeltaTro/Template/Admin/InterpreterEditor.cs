/*
 * A popup panel that edits one interpreter record, the DataRow held in Item, and shows its port,
 * name, start text, end text and format as button captions. Whenever the panel is shown,
 * RefreshDisplay looks up the Ports record named by the row's Port value and rebuilds every
 * caption, so Item must be set before showing. Each text button opens a string dialog and writes
 * the accepted value both to its caption and to the row. The macro button creates a Sequences
 * record on first use and opens a step editor on it.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using SeltaTro.Template.Application;

namespace SeltaTro.Template.Admin
{
    public class InterpreterEditor : SeltaTro.Controls.PopupPanel
    {
        #region Private Fields

        /// <summary>
        /// Ports record found by the last RefreshDisplay, or null when none matches; btnPort_Click
        /// reads it to preselect the current port.
        /// </summary>
        private DataRow port;

        private SeltaTro.Controls.Label3D label3D4;

        private System.Windows.Forms.Button btnName;

        private SeltaTro.Controls.Label3D label3D3;

        private System.Windows.Forms.Button btnFormat;

        private SeltaTro.Controls.Label3D label3D1;

        private System.Windows.Forms.Button btnMacro;

        private SeltaTro.Controls.Label3D lblOut2;

        private System.Windows.Forms.Button btnPostamble;

        private SeltaTro.Controls.Label3D lblOut1;

        private System.Windows.Forms.Button btnPreamble;

        private SeltaTro.Controls.Label3D label3D2;

        private System.Windows.Forms.Button btnPort;

        /// <summary>
        /// Backing field of Item.
        /// </summary>
        private DataRow lf;

        private System.ComponentModel.IContainer components = null;

        #endregion

        #region Private Methods

        private void InterpreterEditor_OnShown()
        {
            this.RefreshDisplay();
        }

        private void RefreshDisplay()
        {
            // The lookup reruns on every refresh, so a port changed elsewhere shows up the next
            // time the panel opens.
            this.port = ZendaliaApplication.Session.FindRecord("Ports", "Oid", new object[] { this.Item["Port"] });
            if (this.port == null)
                this.btnPort.Text = "Not Selected";
            else
            {
                int mode = Convert.ToInt32(this.port["Mode"]);
                int port = Convert.ToInt32(this.port["Port"]);

                // Mode selects the caption: mode 1 with Host "plc" and Port 502 gives "plc:502",
                // mode 2 gives "TCP:502", and any other mode, e.g. 0 with Port 3, gives "COM3:".
                switch (mode)
                {
                    case 1:
                        this.btnPort.Text = 
                            string.Format("{0}:{1}",
                            this.port["Host"].ToString(),
                            port);
                        break;

                    case 2:
                        this.btnPort.Text = string.Format("TCP:{0}", port);
                        break;

                    default:
                        this.btnPort.Text = string.Format("COM{0}:", port);
                        break;
                }
            }

            this.btnName.Text = this.Item["Name"].ToString();
            this.btnPreamble.Text = this.Item["Preamble"].ToString();
            this.btnPostamble.Text = this.Item["Postamble"].ToString();
            this.btnFormat.Text = this.Item["Format"].ToString();

        }

        private void btnPort_Click(object sender, EventArgs e)
        {
            try
            {
                // With no current port, Guid.Empty is passed to the chooser.
                Guid oid = Guid.Empty;
                if (this.port != null)
                    oid = (Guid)this.port["Oid"];

                DataRow dr = PortManager.ChoosePort(oid);
                // A null result leaves Item and the display unchanged.
                if (dr != null)
                {
                    this.Item["Port"] = dr["Oid"];
                    // The refresh reloads this.port from the new Oid, so a later click preselects
                    // the new choice.
                    this.RefreshDisplay();
                }
            }
            catch (Exception ex)
            {
                SeltaTro.Forms.ErrorDialog.ShowException(ex);
            }
        }


        private void btnName_Click(object sender, EventArgs e)
        {
            // The dialog starts from the current caption, and the row is written only when it
            // returns OK.
            string value = this.btnName.Text;
            if (SeltaTro.Template.Forms.frmDialog.Instance.GetStringValue("Name", ref value) == DialogResult.OK)
            {
                this.btnName.Text = value;
                this.Item["Name"] = value;
            }

        }

        private void btnPreamble_Click(object sender, EventArgs e)
        {
            string value = this.btnPreamble.Text;
            if (SeltaTro.Template.Forms.frmDialog.Instance.GetStringValue("Starts With", ref value) == DialogResult.OK)
            {
                this.btnPreamble.Text = value;
                this.Item["Preamble"] = value;
            }
        }

        private void btnPostamble_Click(object sender, EventArgs e)
        {
            string value = this.btnPostamble.Text;
            if (SeltaTro.Template.Forms.frmDialog.Instance.GetStringValue("Ends With", ref value) == DialogResult.OK)
            {
                this.btnPostamble.Text = value;
                this.Item["Postamble"] = value;
            }
        }

        private void btnMacro_Click(object sender, EventArgs e)
        {
            try
            {
                const string STEPS = "Macro";
                Guid seqId = Guid.Empty;

                // The IsNull test comes before the cast, because unboxing DBNull to Guid would
                // throw.
                if (!Item.IsNull(STEPS))
                    seqId = (Guid)Item[STEPS];

                // A null column and a stored Guid.Empty both lead to a new sequence.
                if (seqId == Guid.Empty)
                {
                    seqId = Guid.NewGuid();
                    // The Sequences row is inserted and its Oid stored in Item before the step
                    // editor opens, so the editor always gets an Oid that has a Sequences record.
                    ZendaliaApplication.Session.ExecSQL("INSERT INTO [Sequences] (Oid) VALUES (@Param1)", new object[] { seqId });
                    Item[STEPS] = seqId;
                }

                // ShowPanel returns before the using block ends, so the editor is disposed only
                // after it has been shown.
                using (StepManager mgr = new StepManager())
                {
                    mgr.SequenceId = seqId;
                    mgr.Caption = "Steps";
                    SeltaTro.Forms.PopupDlg.ShowPanel(mgr);
                }
             }
            catch (Exception ex)
            {
                SeltaTro.Forms.ErrorDialog.ShowException(ex);
            }

        }

        private void btnFormat_Click(object sender, EventArgs e)
        {
            string value = this.btnFormat.Text;
            if (SeltaTro.Template.Forms.frmDialog.Instance.GetStringValue("Format", ref value) == DialogResult.OK)
            {
                this.btnFormat.Text = value;
                this.Item["Format"] = value;
            }
        }

        #endregion

        #region Protected Methods

        /// <summary>
        /// Disposes the designer container only on an explicit dispose, then defers to the base
        /// panel.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        #endregion

        /// <summary>
        /// The record being edited; every handler and RefreshDisplay read and write it directly, so
        /// the changes land in the caller's row.
        /// </summary>
        public DataRow Item
        {
            get { return this.lf; }
            set { this.lf = value; }
        }

        #region Constructor

        /// <summary>
        /// Builds the controls and hooks OnShown so the first display comes from Item.
        /// </summary>
        public InterpreterEditor()
        {
            InitializeComponent();
        }

        private void InitializeComponent()
        {
            this.label3D4 = new SeltaTro.Controls.Label3D();
            this.btnName = new System.Windows.Forms.Button();
            this.label3D3 = new SeltaTro.Controls.Label3D();
            this.btnFormat = new System.Windows.Forms.Button();
            this.label3D1 = new SeltaTro.Controls.Label3D();
            this.btnMacro = new System.Windows.Forms.Button();
            this.lblOut2 = new SeltaTro.Controls.Label3D();
            this.btnPostamble = new System.Windows.Forms.Button();
            this.lblOut1 = new SeltaTro.Controls.Label3D();
            this.btnPreamble = new System.Windows.Forms.Button();
            this.label3D2 = new SeltaTro.Controls.Label3D();
            this.btnPort = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // label3D4
            // 
            this.label3D4.BackColor = System.Drawing.Color.Transparent;
            this.label3D4.BorderColor = System.Drawing.Color.Black;
            this.label3D4.BorderWidth = 0;
            this.label3D4.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold);
            this.label3D4.ForeColor = System.Drawing.Color.Black;
            this.label3D4.HighlightColor = System.Drawing.Color.White;
            this.label3D4.Location = new System.Drawing.Point(227, 3);
            this.label3D4.Name = "label3D4";
            this.label3D4.Offset = 2;
            this.label3D4.Rotation = 0;
            this.label3D4.ShadowColor = System.Drawing.Color.DarkGray;
            this.label3D4.Size = new System.Drawing.Size(218, 30);
            this.label3D4.TabIndex = 50;
            this.label3D4.Text = "Name";
            this.label3D4.TextPosition = SeltaTro.Controls.TextAlignment.CenterLeft;
            this.label3D4.TextStyle = SeltaTro.Controls.TextStyle.Flat;
            // 
            // btnName
            // 
            this.btnName.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.btnName.BackColor = System.Drawing.Color.Silver;
            this.btnName.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold);
            this.btnName.Location = new System.Drawing.Point(227, 39);
            this.btnName.Name = "btnName";
            this.btnName.Size = new System.Drawing.Size(218, 42);
            this.btnName.TabIndex = 49;
            this.btnName.Click += new System.EventHandler(this.btnName_Click);
            // 
            // label3D3
            // 
            this.label3D3.BackColor = System.Drawing.Color.Transparent;
            this.label3D3.BorderColor = System.Drawing.Color.Black;
            this.label3D3.BorderWidth = 0;
            this.label3D3.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold);
            this.label3D3.ForeColor = System.Drawing.Color.Black;
            this.label3D3.HighlightColor = System.Drawing.Color.White;
            this.label3D3.Location = new System.Drawing.Point(123, 171);
            this.label3D3.Name = "label3D3";
            this.label3D3.Offset = 2;
            this.label3D3.Rotation = 0;
            this.label3D3.ShadowColor = System.Drawing.Color.DarkGray;
            this.label3D3.Size = new System.Drawing.Size(114, 30);
            this.label3D3.TabIndex = 48;
            this.label3D3.Text = "Format";
            this.label3D3.TextPosition = SeltaTro.Controls.TextAlignment.CenterLeft;
            this.label3D3.TextStyle = SeltaTro.Controls.TextStyle.Flat;
            // 
            // btnFormat
            // 
            this.btnFormat.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.btnFormat.BackColor = System.Drawing.Color.Silver;
            this.btnFormat.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold);
            this.btnFormat.Location = new System.Drawing.Point(123, 207);
            this.btnFormat.Name = "btnFormat";
            this.btnFormat.Size = new System.Drawing.Size(322, 42);
            this.btnFormat.TabIndex = 47;
            this.btnFormat.Click += new System.EventHandler(this.btnFormat_Click);
            // 
            // label3D1
            // 
            this.label3D1.BackColor = System.Drawing.Color.Transparent;
            this.label3D1.BorderColor = System.Drawing.Color.Black;
            this.label3D1.BorderWidth = 0;
            this.label3D1.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold);
            this.label3D1.ForeColor = System.Drawing.Color.Black;
            this.label3D1.HighlightColor = System.Drawing.Color.White;
            this.label3D1.Location = new System.Drawing.Point(3, 171);
            this.label3D1.Name = "label3D1";
            this.label3D1.Offset = 2;
            this.label3D1.Rotation = 0;
            this.label3D1.ShadowColor = System.Drawing.Color.DarkGray;
            this.label3D1.Size = new System.Drawing.Size(114, 30);
            this.label3D1.TabIndex = 46;
            this.label3D1.Text = "Macro";
            this.label3D1.TextPosition = SeltaTro.Controls.TextAlignment.CenterLeft;
            this.label3D1.TextStyle = SeltaTro.Controls.TextStyle.Flat;
            // 
            // btnMacro
            // 
            this.btnMacro.BackColor = System.Drawing.Color.Silver;
            this.btnMacro.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold);
            this.btnMacro.Location = new System.Drawing.Point(3, 207);
            this.btnMacro.Name = "btnMacro";
            this.btnMacro.Size = new System.Drawing.Size(114, 42);
            this.btnMacro.TabIndex = 45;
            this.btnMacro.Text = "STEPS";
            this.btnMacro.Click += new System.EventHandler(this.btnMacro_Click);
            // 
            // lblOut2
            // 
            this.lblOut2.BackColor = System.Drawing.Color.Transparent;
            this.lblOut2.BorderColor = System.Drawing.Color.Black;
            this.lblOut2.BorderWidth = 0;
            this.lblOut2.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold);
            this.lblOut2.ForeColor = System.Drawing.Color.Black;
            this.lblOut2.HighlightColor = System.Drawing.Color.White;
            this.lblOut2.Location = new System.Drawing.Point(227, 87);
            this.lblOut2.Name = "lblOut2";
            this.lblOut2.Offset = 2;
            this.lblOut2.Rotation = 0;
            this.lblOut2.ShadowColor = System.Drawing.Color.DarkGray;
            this.lblOut2.Size = new System.Drawing.Size(130, 30);
            this.lblOut2.TabIndex = 44;
            this.lblOut2.Text = "Ends With";
            this.lblOut2.TextPosition = SeltaTro.Controls.TextAlignment.CenterLeft;
            this.lblOut2.TextStyle = SeltaTro.Controls.TextStyle.Flat;
            // 
            // btnPostamble
            // 
            this.btnPostamble.BackColor = System.Drawing.Color.Silver;
            this.btnPostamble.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold);
            this.btnPostamble.Location = new System.Drawing.Point(227, 123);
            this.btnPostamble.Name = "btnPostamble";
            this.btnPostamble.Size = new System.Drawing.Size(218, 42);
            this.btnPostamble.TabIndex = 43;
            this.btnPostamble.Click += new System.EventHandler(this.btnPostamble_Click);
            // 
            // lblOut1
            // 
            this.lblOut1.BackColor = System.Drawing.Color.Transparent;
            this.lblOut1.BorderColor = System.Drawing.Color.Black;
            this.lblOut1.BorderWidth = 0;
            this.lblOut1.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold);
            this.lblOut1.ForeColor = System.Drawing.Color.Black;
            this.lblOut1.HighlightColor = System.Drawing.Color.White;
            this.lblOut1.Location = new System.Drawing.Point(3, 87);
            this.lblOut1.Name = "lblOut1";
            this.lblOut1.Offset = 2;
            this.lblOut1.Rotation = 0;
            this.lblOut1.ShadowColor = System.Drawing.Color.DarkGray;
            this.lblOut1.Size = new System.Drawing.Size(130, 30);
            this.lblOut1.TabIndex = 42;
            this.lblOut1.Text = "Starts With";
            this.lblOut1.TextPosition = SeltaTro.Controls.TextAlignment.CenterLeft;
            this.lblOut1.TextStyle = SeltaTro.Controls.TextStyle.Flat;
            // 
            // btnPreamble
            // 
            this.btnPreamble.BackColor = System.Drawing.Color.Silver;
            this.btnPreamble.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold);
            this.btnPreamble.Location = new System.Drawing.Point(3, 123);
            this.btnPreamble.Name = "btnPreamble";
            this.btnPreamble.Size = new System.Drawing.Size(218, 42);
            this.btnPreamble.TabIndex = 41;
            this.btnPreamble.Click += new System.EventHandler(this.btnPreamble_Click);
            // 
            // label3D2
            // 
            this.label3D2.BackColor = System.Drawing.Color.Transparent;
            this.label3D2.BorderColor = System.Drawing.Color.Black;
            this.label3D2.BorderWidth = 0;
            this.label3D2.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold);
            this.label3D2.ForeColor = System.Drawing.Color.Black;
            this.label3D2.HighlightColor = System.Drawing.Color.White;
            this.label3D2.Location = new System.Drawing.Point(3, 3);
            this.label3D2.Name = "label3D2";
            this.label3D2.Offset = 2;
            this.label3D2.Rotation = 0;
            this.label3D2.ShadowColor = System.Drawing.Color.DarkGray;
            this.label3D2.Size = new System.Drawing.Size(64, 30);
            this.label3D2.TabIndex = 40;
            this.label3D2.Text = "Port";
            this.label3D2.TextPosition = SeltaTro.Controls.TextAlignment.CenterLeft;
            this.label3D2.TextStyle = SeltaTro.Controls.TextStyle.Flat;
            // 
            // btnPort
            // 
            this.btnPort.BackColor = System.Drawing.Color.Silver;
            this.btnPort.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold);
            this.btnPort.Location = new System.Drawing.Point(3, 39);
            this.btnPort.Name = "btnPort";
            this.btnPort.Size = new System.Drawing.Size(218, 42);
            this.btnPort.TabIndex = 39;
            this.btnPort.Click += new System.EventHandler(this.btnPort_Click);
            // 
            // InterpreterEditor
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Controls.Add(this.label3D4);
            this.Controls.Add(this.btnName);
            this.Controls.Add(this.label3D3);
            this.Controls.Add(this.btnFormat);
            this.Controls.Add(this.label3D1);
            this.Controls.Add(this.btnMacro);
            this.Controls.Add(this.lblOut2);
            this.Controls.Add(this.btnPostamble);
            this.Controls.Add(this.lblOut1);
            this.Controls.Add(this.btnPreamble);
            this.Controls.Add(this.label3D2);
            this.Controls.Add(this.btnPort);
            this.Name = "InterpreterEditor";
            this.Size = new System.Drawing.Size(454, 260);
            this.OnShown += new SeltaTro.Controls.PopupPanel.AdminEventHandler(this.InterpreterEditor_OnShown);
            this.ResumeLayout(false);

        }

        #endregion

    }
}
