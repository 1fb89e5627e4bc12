/*
 * A popup panel that edits a single DataRow describing a transmit setup: cyclic mode, port, name,
 * start and end framing codes, output model, scale name, interval and a format template. The
 * caller assigns the row through Transmit, and the OnShown handler calls RefreshDisplay, which
 * turns the stored codes into button captions and looks up the referenced port record. Each click
 * handler writes its change straight into the row. The port and cycling buttons then call
 * RefreshDisplay to redraw, while the text and numeric prompts set their own caption. The Model
 * field holds the row's Model code between refreshes and is the counter the output button
 * advances.
 */
using System;
using System.Net.Sockets;
using System.Windows.Forms;
using System.Drawing;
using System.ComponentModel;
using System.Data;
using System.IO.Ports;

using SeltaTro;
using SeltaTro.Forms;
using SeltaTro.Controls;
using SeltaTro.Template.Application;
using SeltaTro.Template.Data;
using SeltaTro.Template.Forms;


namespace SeltaTro.Template.Admin
{
    /// <summary>
    /// Summary description for TransmitEditor.
    /// </summary>
    public class TransmitEditor : PopupPanel
    {
        private SeltaTro.Controls.Label3D label3D1;
        private System.Windows.Forms.Button btnPort;
        private SeltaTro.Controls.Label3D label3D2;
        private System.Windows.Forms.Button btnMode;
        private SeltaTro.Controls.Label3D label3D3;
        private System.Windows.Forms.Button btnFormat;
        private SeltaTro.Controls.Label3D label3D4;
        private System.Windows.Forms.Button btnName;
        private SeltaTro.Controls.Label3D label3D5;
        private System.Windows.Forms.Button btnPreamble;
        private SeltaTro.Controls.Label3D label3D6;
        private System.Windows.Forms.Button btnPostamble;
        private SeltaTro.Controls.Label3D label3D7;
        private System.Windows.Forms.Button btnOutput;
        private SeltaTro.Controls.Label3D label3D8;
        private System.Windows.Forms.Button btnScale;
        private SeltaTro.Controls.Label3D label3D9;
        private System.Windows.Forms.Button btnInterval;

        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        /// <summary>
        /// Cached Model code. RefreshDisplay sets it, using 0 when the column is DBNull, and
        /// btnOutput_Click increments it, so it matches the row only after a refresh.
        /// </summary>
        private int Model;
        /// <summary>
        /// Ports record resolved from Transmit["Port"] by the most recent RefreshDisplay. It is
        /// null when no port is set or no record matches, and btnPort_Click passes its Oid to the
        /// chooser as the current choice.
        /// </summary>
        private DataRow port = null;
        private DataRow qi = null;

        /// <summary>
        /// Must be assigned before the panel is shown. RefreshDisplay returns early on null, but
        /// the click handlers index its columns without a null check.
        /// </summary>
        public System.Data.DataRow Transmit
        {
            get { return qi; }
            set { qi = value; }
        }

        public TransmitEditor()
        {
            // This call is required by the Windows.Forms Designer.
            InitializeComponent();
        }

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // Designer components are released only on an explicit Dispose, not from a finalizer;
            // the base panel is disposed in both cases.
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
            this.label3D1 = new SeltaTro.Controls.Label3D();
            this.btnPort = new System.Windows.Forms.Button();
            this.label3D2 = new SeltaTro.Controls.Label3D();
            this.btnMode = new System.Windows.Forms.Button();
            this.label3D3 = new SeltaTro.Controls.Label3D();
            this.btnFormat = new System.Windows.Forms.Button();
            this.label3D4 = new SeltaTro.Controls.Label3D();
            this.btnName = new System.Windows.Forms.Button();
            this.label3D5 = new SeltaTro.Controls.Label3D();
            this.btnPreamble = new System.Windows.Forms.Button();
            this.label3D6 = new SeltaTro.Controls.Label3D();
            this.btnPostamble = new System.Windows.Forms.Button();
            this.label3D7 = new SeltaTro.Controls.Label3D();
            this.btnOutput = new System.Windows.Forms.Button();
            this.label3D8 = new SeltaTro.Controls.Label3D();
            this.btnScale = new System.Windows.Forms.Button();
            this.label3D9 = new SeltaTro.Controls.Label3D();
            this.btnInterval = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // label3D1
            // 
            this.label3D1.BackColor = System.Drawing.Color.Transparent;
            this.label3D1.BorderColor = System.Drawing.Color.Black;
            this.label3D1.BorderWidth = 0;
            this.label3D1.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold);
            this.label3D1.ForeColor = System.Drawing.Color.Black;
            this.label3D1.HighlightColor = System.Drawing.Color.White;
            this.label3D1.Location = new System.Drawing.Point(3, 87);
            this.label3D1.Name = "label3D1";
            this.label3D1.Offset = 2;
            this.label3D1.Rotation = 0;
            this.label3D1.ShadowColor = System.Drawing.Color.DarkGray;
            this.label3D1.Size = new System.Drawing.Size(67, 30);
            this.label3D1.TabIndex = 20;
            this.label3D1.Text = "Port";
            this.label3D1.TextPosition = SeltaTro.Controls.TextAlignment.CenterLeft;
            this.label3D1.TextStyle = SeltaTro.Controls.TextStyle.Flat;
            // 
            // btnPort
            // 
            this.btnPort.BackColor = System.Drawing.Color.Silver;
            this.btnPort.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold);
            this.btnPort.Location = new System.Drawing.Point(3, 123);
            this.btnPort.Name = "btnPort";
            this.btnPort.Size = new System.Drawing.Size(199, 42);
            this.btnPort.TabIndex = 19;
            this.btnPort.Text = "Not Selected";
            this.btnPort.Click += new System.EventHandler(this.btnPort_Click);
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
            this.label3D2.TabIndex = 22;
            this.label3D2.Text = "Cyclic";
            this.label3D2.TextPosition = SeltaTro.Controls.TextAlignment.CenterLeft;
            this.label3D2.TextStyle = SeltaTro.Controls.TextStyle.Flat;
            // 
            // btnMode
            // 
            this.btnMode.BackColor = System.Drawing.Color.Silver;
            this.btnMode.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold);
            this.btnMode.Location = new System.Drawing.Point(3, 39);
            this.btnMode.Name = "btnMode";
            this.btnMode.Size = new System.Drawing.Size(76, 42);
            this.btnMode.TabIndex = 21;
            this.btnMode.Text = "OFF";
            this.btnMode.Click += new System.EventHandler(this.btnMode_Click);
            // 
            // label3D3
            // 
            this.label3D3.BackColor = System.Drawing.Color.Transparent;
            this.label3D3.BorderColor = System.Drawing.Color.Black;
            this.label3D3.BorderWidth = 0;
            this.label3D3.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold);
            this.label3D3.ForeColor = System.Drawing.Color.Black;
            this.label3D3.HighlightColor = System.Drawing.Color.White;
            this.label3D3.Location = new System.Drawing.Point(85, 171);
            this.label3D3.Name = "label3D3";
            this.label3D3.Offset = 2;
            this.label3D3.Rotation = 0;
            this.label3D3.ShadowColor = System.Drawing.Color.DarkGray;
            this.label3D3.Size = new System.Drawing.Size(67, 30);
            this.label3D3.TabIndex = 24;
            this.label3D3.Text = "Format";
            this.label3D3.TextPosition = SeltaTro.Controls.TextAlignment.CenterLeft;
            this.label3D3.TextStyle = SeltaTro.Controls.TextStyle.Flat;
            // 
            // btnFormat
            // 
            this.btnFormat.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.btnFormat.BackColor = System.Drawing.Color.Silver;
            this.btnFormat.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold);
            this.btnFormat.Location = new System.Drawing.Point(85, 207);
            this.btnFormat.Name = "btnFormat";
            this.btnFormat.Size = new System.Drawing.Size(494, 42);
            this.btnFormat.TabIndex = 23;
            this.btnFormat.Text = "Edit Format";
            this.btnFormat.Click += new System.EventHandler(this.btnFormat_Click);
            // 
            // label3D4
            // 
            this.label3D4.BackColor = System.Drawing.Color.Transparent;
            this.label3D4.BorderColor = System.Drawing.Color.Black;
            this.label3D4.BorderWidth = 0;
            this.label3D4.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold);
            this.label3D4.ForeColor = System.Drawing.Color.Black;
            this.label3D4.HighlightColor = System.Drawing.Color.White;
            this.label3D4.Location = new System.Drawing.Point(85, 0);
            this.label3D4.Name = "label3D4";
            this.label3D4.Offset = 2;
            this.label3D4.Rotation = 0;
            this.label3D4.ShadowColor = System.Drawing.Color.DarkGray;
            this.label3D4.Size = new System.Drawing.Size(144, 30);
            this.label3D4.TabIndex = 26;
            this.label3D4.Text = "Transmit Name";
            this.label3D4.TextPosition = SeltaTro.Controls.TextAlignment.CenterLeft;
            this.label3D4.TextStyle = SeltaTro.Controls.TextStyle.Flat;
            // 
            // btnName
            // 
            this.btnName.BackColor = System.Drawing.Color.Silver;
            this.btnName.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold);
            this.btnName.Location = new System.Drawing.Point(85, 39);
            this.btnName.Name = "btnName";
            this.btnName.Size = new System.Drawing.Size(281, 42);
            this.btnName.TabIndex = 25;
            this.btnName.Click += new System.EventHandler(this.btnName_Click);
            // 
            // label3D5
            // 
            this.label3D5.BackColor = System.Drawing.Color.Transparent;
            this.label3D5.BorderColor = System.Drawing.Color.Black;
            this.label3D5.BorderWidth = 0;
            this.label3D5.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold);
            this.label3D5.ForeColor = System.Drawing.Color.Black;
            this.label3D5.HighlightColor = System.Drawing.Color.White;
            this.label3D5.Location = new System.Drawing.Point(208, 87);
            this.label3D5.Name = "label3D5";
            this.label3D5.Offset = 2;
            this.label3D5.Rotation = 0;
            this.label3D5.ShadowColor = System.Drawing.Color.DarkGray;
            this.label3D5.Size = new System.Drawing.Size(64, 30);
            this.label3D5.TabIndex = 28;
            this.label3D5.Text = "Start";
            this.label3D5.TextPosition = SeltaTro.Controls.TextAlignment.CenterLeft;
            this.label3D5.TextStyle = SeltaTro.Controls.TextStyle.Flat;
            // 
            // btnPreamble
            // 
            this.btnPreamble.BackColor = System.Drawing.Color.Silver;
            this.btnPreamble.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold);
            this.btnPreamble.Location = new System.Drawing.Point(208, 123);
            this.btnPreamble.Name = "btnPreamble";
            this.btnPreamble.Size = new System.Drawing.Size(76, 42);
            this.btnPreamble.TabIndex = 27;
            this.btnPreamble.Text = "None";
            this.btnPreamble.Click += new System.EventHandler(this.btnPreamble_Click);
            // 
            // label3D6
            // 
            this.label3D6.BackColor = System.Drawing.Color.Transparent;
            this.label3D6.BorderColor = System.Drawing.Color.Black;
            this.label3D6.BorderWidth = 0;
            this.label3D6.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold);
            this.label3D6.ForeColor = System.Drawing.Color.Black;
            this.label3D6.HighlightColor = System.Drawing.Color.White;
            this.label3D6.Location = new System.Drawing.Point(290, 87);
            this.label3D6.Name = "label3D6";
            this.label3D6.Offset = 2;
            this.label3D6.Rotation = 0;
            this.label3D6.ShadowColor = System.Drawing.Color.DarkGray;
            this.label3D6.Size = new System.Drawing.Size(64, 30);
            this.label3D6.TabIndex = 30;
            this.label3D6.Text = "End";
            this.label3D6.TextPosition = SeltaTro.Controls.TextAlignment.CenterLeft;
            this.label3D6.TextStyle = SeltaTro.Controls.TextStyle.Flat;
            // 
            // btnPostamble
            // 
            this.btnPostamble.BackColor = System.Drawing.Color.Silver;
            this.btnPostamble.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold);
            this.btnPostamble.Location = new System.Drawing.Point(290, 123);
            this.btnPostamble.Name = "btnPostamble";
            this.btnPostamble.Size = new System.Drawing.Size(76, 42);
            this.btnPostamble.TabIndex = 29;
            this.btnPostamble.Text = "CR";
            this.btnPostamble.Click += new System.EventHandler(this.btnPostamble_Click);
            // 
            // label3D7
            // 
            this.label3D7.BackColor = System.Drawing.Color.Transparent;
            this.label3D7.BorderColor = System.Drawing.Color.Black;
            this.label3D7.BorderWidth = 0;
            this.label3D7.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold);
            this.label3D7.ForeColor = System.Drawing.Color.Black;
            this.label3D7.HighlightColor = System.Drawing.Color.White;
            this.label3D7.Location = new System.Drawing.Point(372, 87);
            this.label3D7.Name = "label3D7";
            this.label3D7.Offset = 2;
            this.label3D7.Rotation = 0;
            this.label3D7.ShadowColor = System.Drawing.Color.DarkGray;
            this.label3D7.Size = new System.Drawing.Size(117, 30);
            this.label3D7.TabIndex = 32;
            this.label3D7.Text = "Output";
            this.label3D7.TextPosition = SeltaTro.Controls.TextAlignment.CenterLeft;
            this.label3D7.TextStyle = SeltaTro.Controls.TextStyle.Flat;
            // 
            // btnOutput
            // 
            this.btnOutput.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.btnOutput.BackColor = System.Drawing.Color.Silver;
            this.btnOutput.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold);
            this.btnOutput.Location = new System.Drawing.Point(372, 123);
            this.btnOutput.Name = "btnOutput";
            this.btnOutput.Size = new System.Drawing.Size(207, 42);
            this.btnOutput.TabIndex = 31;
            this.btnOutput.Text = "CUSTOM";
            this.btnOutput.Click += new System.EventHandler(this.btnOutput_Click);
            // 
            // label3D8
            // 
            this.label3D8.BackColor = System.Drawing.Color.Transparent;
            this.label3D8.BorderColor = System.Drawing.Color.Black;
            this.label3D8.BorderWidth = 0;
            this.label3D8.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold);
            this.label3D8.ForeColor = System.Drawing.Color.Black;
            this.label3D8.HighlightColor = System.Drawing.Color.White;
            this.label3D8.Location = new System.Drawing.Point(372, 3);
            this.label3D8.Name = "label3D8";
            this.label3D8.Offset = 2;
            this.label3D8.Rotation = 0;
            this.label3D8.ShadowColor = System.Drawing.Color.DarkGray;
            this.label3D8.Size = new System.Drawing.Size(117, 30);
            this.label3D8.TabIndex = 34;
            this.label3D8.Text = "Scale";
            this.label3D8.TextPosition = SeltaTro.Controls.TextAlignment.CenterLeft;
            this.label3D8.TextStyle = SeltaTro.Controls.TextStyle.Flat;
            // 
            // btnScale
            // 
            this.btnScale.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.btnScale.BackColor = System.Drawing.Color.Silver;
            this.btnScale.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold);
            this.btnScale.Location = new System.Drawing.Point(372, 39);
            this.btnScale.Name = "btnScale";
            this.btnScale.Size = new System.Drawing.Size(207, 42);
            this.btnScale.TabIndex = 33;
            this.btnScale.Text = "A";
            this.btnScale.Click += new System.EventHandler(this.btnScale_Click);
            // 
            // label3D9
            // 
            this.label3D9.BackColor = System.Drawing.Color.Transparent;
            this.label3D9.BorderColor = System.Drawing.Color.Black;
            this.label3D9.BorderWidth = 0;
            this.label3D9.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold);
            this.label3D9.ForeColor = System.Drawing.Color.Black;
            this.label3D9.HighlightColor = System.Drawing.Color.White;
            this.label3D9.Location = new System.Drawing.Point(3, 171);
            this.label3D9.Name = "label3D9";
            this.label3D9.Offset = 2;
            this.label3D9.Rotation = 0;
            this.label3D9.ShadowColor = System.Drawing.Color.DarkGray;
            this.label3D9.Size = new System.Drawing.Size(64, 30);
            this.label3D9.TabIndex = 36;
            this.label3D9.Text = "Interval";
            this.label3D9.TextPosition = SeltaTro.Controls.TextAlignment.CenterLeft;
            this.label3D9.TextStyle = SeltaTro.Controls.TextStyle.Flat;
            // 
            // btnInterval
            // 
            this.btnInterval.BackColor = System.Drawing.Color.Silver;
            this.btnInterval.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold);
            this.btnInterval.Location = new System.Drawing.Point(3, 207);
            this.btnInterval.Name = "btnInterval";
            this.btnInterval.Size = new System.Drawing.Size(76, 42);
            this.btnInterval.TabIndex = 35;
            this.btnInterval.Text = "250";
            this.btnInterval.Click += new System.EventHandler(this.btnInterval_Click);
            // 
            // TransmitEditor
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Controls.Add(this.label3D9);
            this.Controls.Add(this.btnInterval);
            this.Controls.Add(this.label3D8);
            this.Controls.Add(this.btnScale);
            this.Controls.Add(this.label3D7);
            this.Controls.Add(this.btnOutput);
            this.Controls.Add(this.label3D6);
            this.Controls.Add(this.btnPostamble);
            this.Controls.Add(this.label3D5);
            this.Controls.Add(this.btnPreamble);
            this.Controls.Add(this.label3D4);
            this.Controls.Add(this.btnName);
            this.Controls.Add(this.label3D3);
            this.Controls.Add(this.btnFormat);
            this.Controls.Add(this.label3D2);
            this.Controls.Add(this.btnMode);
            this.Controls.Add(this.label3D1);
            this.Controls.Add(this.btnPort);
            this.Name = "TransmitEditor";
            this.Size = new System.Drawing.Size(585, 265);
            this.OnShown += new SeltaTro.Controls.PopupPanel.AdminEventHandler(this.TransmitEditor_OnShown);
            this.ResumeLayout(false);

        }
        #endregion

        private void btnMode_Click(object sender, System.EventArgs e)
        {
            try
            {
                // The toggle is decided by the caption, not by the row. RefreshDisplay keeps the
                // two in step because Mode 0 shows OFF and any other value shows ON.
                if (btnMode.Text == "OFF")
                {
                    btnMode.Text = "ON";
                    Transmit["Mode"] = 1;
                }
                else
                {
                    btnMode.Text = "OFF";
                    Transmit["Mode"] = 0;
                }

            }
            catch (System.Exception eSave)
            {
                ErrorDialog.ShowException(eSave);
            }
        }

		private void btnPort_Click(object sender, System.EventArgs e)
		{
            try
            {
                // With no resolved port, Guid.Empty is passed in place of a current Oid.
                Guid oid = Guid.Empty;
                if (port != null) oid = (Guid)port["Oid"];
                DataRow row = PortManager.ChoosePort(oid);
                // A null result leaves the row untouched. Otherwise the new Oid is stored and
                // RefreshDisplay re-resolves port so the caption shows the chosen port.
                if (row != null)
                {
                    Transmit["Port"] = row["Oid"];
                    RefreshDisplay();
                }
            }
            catch (System.Exception eSave)
            {
                ErrorDialog.ShowException(eSave);
            }
        }

        /// <summary>
        /// Wired to OnShown in InitializeComponent, so the captions are rebuilt from the row each
        /// time the panel appears.
        /// </summary>
        private void TransmitEditor_OnShown()
        {
            RefreshDisplay();
        }


        /// <summary>
        /// Interval, Model and Scale fall back to 250, 0 and "A" when DBNull. Name, Mode, Preamble
        /// and Postamble are converted with no DBNull check, so those columns are expected to hold
        /// values.
        /// </summary>
        void RefreshDisplay()
        {
            if (Transmit == null) return;

            if (Transmit.IsNull("Interval"))
                btnInterval.Text = "250";
            else
                btnInterval.Text = Transmit["Interval"].ToString();

            if (Transmit.IsNull("Model"))
                Model = 0;
            else
                Model = Convert.ToInt32(Transmit["Model"]);

            if (Transmit.IsNull("Scale"))
                btnScale.Text = "A";
            else
                btnScale.Text = Transmit["Scale"].ToString();

            // Codes 1 to 6 name an output type, and 0 or any other value shows CUSTOM. For
            // example, Model 4 shows "Mettler" and Model 9 shows "CUSTOM".
            switch(Model)
			{
                case 1:
                    btnOutput.Text = "ZM305";
                    break;
                case 2:
                    btnOutput.Text = "Extended";
                    break;
                case 3:
                    btnOutput.Text = "ZENDALIA";
                    break;
                case 4:
                    btnOutput.Text = "Mettler";
                    break;
                case 5:
                    btnOutput.Text = "Anybus";
                    break;
                case 6:
                    btnOutput.Text = "Mettler+";
                    break;
                default:
                    btnOutput.Text = "CUSTOM";
                    break;
			}


            btnName.Text = Transmit["Name"].ToString();
            int index = Convert.ToInt32(Transmit["Mode"]);
            if (index == 0)
                btnMode.Text = "OFF";
            else
                btnMode.Text = "ON";

            // Codes 1 and 2 show SOH and STX, and anything else shows None. This matches the 0 to
            // 2 cycle in btnPreamble_Click.
            switch (Convert.ToInt32(Transmit["Preamble"]))
			{
                case 1:
                    btnPreamble.Text = "SOH";
                    break;
                case 2:
                    btnPreamble.Text = "STX";
                    break;
                default:
                    btnPreamble.Text = "None";
                    break;

            }

            // Codes 1 to 5 each have a caption, and 0 or any other value shows None. This matches
            // the 0 to 5 cycle in btnPostamble_Click.
            switch(Convert.ToInt32(Transmit["Postamble"]))
			{
                case 1:
                    btnPostamble.Text = "EOH";
                    break;
                case 2:
                    btnPostamble.Text = "ETX";
                    break;
                case 3:
                    btnPostamble.Text = "CR";
                    break;
                case 4:
                    btnPostamble.Text = "CRLF";
                    break;
                case 5:
                    btnPostamble.Text = "LF";
                    break;
                default:
                    btnPostamble.Text = "None";
                    break;

            }

            // A row whose Port is DBNull, or a Guid with no matching Ports record, leaves port
            // null and reaches the "Not Selected" branch below.
            port = null;
            if (!Transmit.IsNull("Port"))
            {
                Guid oid = (Guid)Transmit["Port"];
                // The stored Guid is looked up against the Oid column of the Ports table, and the
                // match, if any, becomes the cached port.
                port = ZendaliaApplication.Session.FindRecord("Ports", "Oid", oid);
            }
            if (port == null)
                btnPort.Text = "Not Selected";
            else
            {
                // The port record's own Mode picks the caption form: 1 gives "Host:Port", 2 gives
                // "TCP:Port", and anything else gives a COM name. For example, Mode 0 with Port 3
                // shows "COM3:".
                index = Convert.ToInt32(port["Mode"]);
                int pNo = Convert.ToInt32(port["Port"]);


                switch (index)
                {
                    case 1:
                        btnPort.Text = string.Format("{0}:{1}", port["Host"].ToString(), pNo);
                        break;
                    case 2:
                        btnPort.Text = string.Format("TCP:{0}", pNo);
                        break;
                    default:
                        btnPort.Text = string.Format("COM{0}:", pNo);
                        break;
                }
            }
        }

        private void btnName_Click(object sender, System.EventArgs e)
        {
            try
            {
	            // The current caption seeds the prompt. On OK both the caption and the row are
	            // updated, so no refresh is needed.
	            string oName = btnName.Text;
                if (frmDialog.Instance.GetStringValue("Name", ref oName) == DialogResult.OK)
                {
                    btnName.Text = oName;
                    Transmit["Name"] = oName;
                }
            }
            catch (System.Exception eSave)
            {
                ErrorDialog.ShowException(eSave);
            }


        }

        private void btnFormat_Click(object sender, System.EventArgs e)
        {
            try
            {
                // The editor is disposed when the using block ends. Format is written back only on
                // OK, so cancelling keeps the old template.
                using (TextEditor dlg = new TextEditor())
                {
                    dlg.AllowRename = false;
                    dlg.Caption = "Transmit Format";
                    dlg.Template = Transmit["Format"].ToString();
                    if (PopupDlg.ShowPanel(dlg) == DialogResult.OK)
                    {
                        Transmit["Format"] = dlg.Template;
                    }
                }
            }
            catch (System.Exception eSave)
            {
                ErrorDialog.ShowException(eSave);
            }
        }

        private void btnPostamble_Click(object sender, System.EventArgs e)
        {
            // Advances through 0 to 5 and wraps. For example, 5 + 1 = 6 exceeds 5 and becomes 0,
            // which shows None after the refresh.
            int val = Convert.ToInt32(Transmit["Postamble"]);
            val = val + 1;
            if (val > 5)
                val = 0;

            Transmit["Postamble"] = val;
            RefreshDisplay();
        }

        private void btnPreamble_Click(object sender, System.EventArgs e)
        {
            // Cycles 0, 1, 2, then back to 0; the refresh redraws the caption from the new code.
            int val = Convert.ToInt32(Transmit["Preamble"]);
            val = val + 1;
            if (val > 2)
                val = 0;

            Transmit["Preamble"] = val;
            RefreshDisplay();
        }

        private void btnOutput_Click(object sender, System.EventArgs e)
        {
            try
            {
                // Advances the cached Model rather than reading the row, so it depends on a prior
                // RefreshDisplay. Code 6 wraps to 0, which shows CUSTOM.
                Model++;
                if (Model > 6)
                    Model = 0;

                Transmit["Model"] = Model;
                RefreshDisplay();
            }
            catch (System.Exception eSave)
            {
                ErrorDialog.ShowException(eSave);
            }

        }

        private void btnScale_Click(object sender, System.EventArgs e)
        {
            try
            {
                // The current caption seeds the prompt. On OK the new name goes into both the row
                // and the caption.
                string sName = btnScale.Text;
                if (frmDialog.Instance.GetStringValue("Scale Name", ref sName) == DialogResult.OK)
                {
                    Transmit["Scale"] = sName;
                    btnScale.Text = sName;
                }
            }
            catch (System.Exception eSave)
            {
                ErrorDialog.ShowException(eSave);
            }
        }

        private void btnInterval_Click(object sender, System.EventArgs e)
        {
            try
            {
                // The start value is parsed from the caption, which RefreshDisplay fills with the
                // stored Interval or 250. A caption that cannot be parsed throws, and the catch
                // reports it through ErrorDialog.
                double val = Convert.ToDouble(btnInterval.Text);
                if (frmDialog.Instance.GetNumericValue("Interval (milliseconds)", ref val) == DialogResult.OK)
                {
                    // The value is stored in the row as a double in milliseconds, and the caption
                    // shows it in its default string form.
                    Transmit["Interval"] = val;
                    btnInterval.Text = val.ToString();
                }
            }
            catch (System.Exception eSave)
            {
                ErrorDialog.ShowException(eSave);
            }

        }

	}
}
