/*
 * A settings panel that shows a port's configuration as button captions and edits each value
 * through modal prompts from frmDialog.Instance. Mode, Baud, DataBits and Parity are stored as
 * indexes into the fixed option arrays, and their setters update both the index field and the
 * caption. Port is stored as an int, Host exists only as the button's text, and Ignore mirrors the
 * checkbox. Each click handler opens a prompt and writes the result back through the matching
 * property, so the properties work only after InitializeComponent has created the controls.
 */
using System;


using System.ComponentModel;


using System.Windows.Forms;

using SeltaTro.Controls;



namespace SeltaTro.Admin

{
    public class PortSettings : UserControl

    {

        /// <summary>
        /// Mode holds a position in this array, not text: Mode = 1 shows "TCP Client".
        /// </summary>
        private string[] Modes = new string[] { "COM", "TCP Client", "TCP Server" };

        /// <summary>
        /// Baud is likewise an index: Baud = 5 shows "9600", not a rate in bits per second.
        /// </summary>
        private string[] Bauds = new string[] { "300", "600", "1200", "2400", "4800", "9600", "19200", "38400", "57600", "115200" };

        private string[] Bits = new string[] { "8", "7" };

        private string[] Parities = new string[] { "None", "Odd", "Even" };



        private int _Mode;

        private int _Port;

        private int _Baud;

        private int _DataBits;

        private int _Parity;

        private bool _Ignore;



        private System.ComponentModel.IContainer components = null;

        private SeltaTro.Controls.Label3D label3D1;

        private System.Windows.Forms.Button btnMode;

        private SeltaTro.Controls.Label3D label3D2;

        private System.Windows.Forms.Button btnPort;

        private SeltaTro.Controls.Label3D label3D3;

        private System.Windows.Forms.Button btnHost;

        private SeltaTro.Controls.Label3D label3D4;

        private System.Windows.Forms.Button btnBaud;

        private SeltaTro.Controls.Label3D label3D5;

        private System.Windows.Forms.Button btnParity;

        private SeltaTro.Controls.Label3D label3D6;

        private System.Windows.Forms.Button btnBits;

        private SeltaTro.Controls.Label3D label3D7;

        private System.Windows.Forms.CheckBox checkBoxIgnore;



        /// <summary>
        /// The index setters read their arrays directly, so a value outside the array's range, such
        /// as Mode = 3, throws IndexOutOfRangeException.
        /// </summary>
        public int Mode { get { return _Mode; } set { _Mode = value; btnMode.Text = Modes[value]; } }

        public int Port { get { return _Port; } set { _Port = value; btnPort.Text = value.ToString(); } }

        /// <summary>
        /// Host has no backing field, so it reads back exactly what btnHost displays.
        /// </summary>
        public string Host { get { return btnHost.Text; } set { btnHost.Text = value; } }

        public int Baud { get { return _Baud; } set { _Baud = value; btnBaud.Text = Bauds[value]; } }

        public int DataBits { get { return _DataBits; } set { _DataBits = value; btnBits.Text = Bits[value]; } }

        public int Parity { get { return _Parity; } set { _Parity = value; btnParity.Text = Parities[value]; } }

        /// <summary>
        /// _Ignore is assigned first because the getter is then read back to set the checkbox.
        /// </summary>
        public bool Ignore { get { return _Ignore; } set { _Ignore = value; checkBoxIgnore.Checked = Ignore; } }



        public PortSettings()

        {

            // This must run before any property setter, since every setter writes to a control
            // created here.
            InitializeComponent();

        }



        /// <summary>
        /// Each option becomes a row pairing its caption with its array position, so {"8","7"}
        /// gives ("8",0) and ("7",1), and choosing "7" returns 1. When the gallery returns null,
        /// Current is returned and the setting stays unchanged.
        /// </summary>
        private int PickIt(string Caption, string[] Options, int Current)

        {

            using (System.Data.DataTable dt = new System.Data.DataTable("Options"))

            {

                dt.Columns.Add("Caption", typeof(string));

                dt.Columns.Add("Value", typeof(int));

                int n = 0;

                foreach (string s in Options) dt.Rows.Add(new object[] { s, n++ });

                object res = SeltaTro.Template.Forms.frmDialog.Instance.ShowGallery(dt, Caption, "Caption", "Value");

                if (res == null) return Current;

                return (int)res;

            }

        }



        private void btnMode_Click(object sender, EventArgs e)

        {

            Mode = PickIt("Port Mode", Modes, Mode);

            btnMode.Text = Modes[Mode];

        }



        private void btnPort_Click(object sender, EventArgs e)

        {

            // GetNumericValue works on a double, so Port is widened here. On OK the result is cast
            // back to int, which truncates, so 502.7 becomes 502.
            double d = Port;

            if (SeltaTro.Template.Forms.frmDialog.Instance.GetNumericValue( "Port", ref d) == DialogResult.OK)

            {

                Port = (int)d;

                btnPort.Text = Port.ToString();

            }

        }



        private void btnHost_Click(object sender, EventArgs e)

        {

            string s = this.Host;

            // Host changes only when the prompt returns OK.
            if (SeltaTro.Template.Forms.frmDialog.Instance.GetStringValue("Host", ref s ) == DialogResult.OK) this.Host = s;

        }



        private void btnBaud_Click(object sender, EventArgs e)

        {

            Baud = PickIt("Baud Rate", Bauds, Baud);

            btnBaud.Text = Bauds[Baud];

        }



        private void btnParity_Click(object sender, EventArgs e)

        {

            Parity = PickIt("Parity", Parities, Parity);

            btnParity.Text = Parities[Parity];

        }



        private void btnBits_Click(object sender, EventArgs e)

        {

            DataBits = PickIt("Data Bits", Bits, DataBits);

            btnBits.Text = Bits[DataBits];

        }



        private void checkBoxIgnore_Click(object sender, EventArgs e)

        {

            // The checkbox's state is copied into _Ignore so that the Ignore getter reports what
            // the user clicked.
            Ignore = checkBoxIgnore.Checked;

        }



        protected override void Dispose(bool disposing)

        {

            if (disposing && (components != null))

            {

                components.Dispose();

            }

            base.Dispose(disposing);

        }



        /// <summary>
        /// Lays out each label above its button and wires every button and the checkbox to its
        /// Click handler.
        /// </summary>
        private void InitializeComponent()

        {

            this.label3D1 = new SeltaTro.Controls.Label3D();

            this.btnMode = new System.Windows.Forms.Button();

            this.label3D2 = new SeltaTro.Controls.Label3D();

            this.btnPort = new System.Windows.Forms.Button();

            this.label3D3 = new SeltaTro.Controls.Label3D();

            this.btnHost = new System.Windows.Forms.Button();

            this.label3D4 = new SeltaTro.Controls.Label3D();

            this.btnBaud = new System.Windows.Forms.Button();

            this.label3D5 = new SeltaTro.Controls.Label3D();

            this.btnParity = new System.Windows.Forms.Button();

            this.label3D6 = new SeltaTro.Controls.Label3D();

            this.btnBits = new System.Windows.Forms.Button();

            this.label3D7 = new SeltaTro.Controls.Label3D();

            this.checkBoxIgnore = new System.Windows.Forms.CheckBox();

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

            this.label3D1.Location = new System.Drawing.Point(3, 3);

            this.label3D1.Name = "label3D1";

            this.label3D1.Offset = 2;

            this.label3D1.Rotation = 0;

            this.label3D1.ShadowColor = System.Drawing.Color.DarkGray;

            this.label3D1.Size = new System.Drawing.Size(67, 30);

            this.label3D1.TabIndex = 18;

            this.label3D1.Text = "Mode";

            this.label3D1.TextPosition = TextAlignment.CenterLeft;

            this.label3D1.TextStyle = TextStyle.Flat;

            // 

            // btnMode

            // 

            this.btnMode.BackColor = System.Drawing.Color.Silver;

            this.btnMode.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold);

            this.btnMode.Location = new System.Drawing.Point(3, 39);

            this.btnMode.Name = "btnMode";

            this.btnMode.Size = new System.Drawing.Size(110, 42);

            this.btnMode.TabIndex = 17;

            this.btnMode.Click += new System.EventHandler(this.btnMode_Click);

            // 

            // label3D2

            // 

            this.label3D2.BackColor = System.Drawing.Color.Transparent;

            this.label3D2.BorderColor = System.Drawing.Color.Black;

            this.label3D2.BorderWidth = 0;

            this.label3D2.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold);

            this.label3D2.ForeColor = System.Drawing.Color.Black;

            this.label3D2.HighlightColor = System.Drawing.Color.White;

            this.label3D2.Location = new System.Drawing.Point(119, 3);

            this.label3D2.Name = "label3D2";

            this.label3D2.Offset = 2;

            this.label3D2.Rotation = 0;

            this.label3D2.ShadowColor = System.Drawing.Color.DarkGray;

            this.label3D2.Size = new System.Drawing.Size(67, 30);

            this.label3D2.TabIndex = 20;

            this.label3D2.Text = "Port";

            this.label3D2.TextPosition = TextAlignment.CenterLeft;

            this.label3D2.TextStyle = TextStyle.Flat;

            // 

            // btnPort

            // 

            this.btnPort.BackColor = System.Drawing.Color.Silver;

            this.btnPort.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold);

            this.btnPort.Location = new System.Drawing.Point(119, 39);

            this.btnPort.Name = "btnPort";

            this.btnPort.Size = new System.Drawing.Size(67, 42);

            this.btnPort.TabIndex = 19;

            this.btnPort.Click += new System.EventHandler(this.btnPort_Click);

            // 

            // label3D3

            // 

            this.label3D3.BackColor = System.Drawing.Color.Transparent;

            this.label3D3.BorderColor = System.Drawing.Color.Black;

            this.label3D3.BorderWidth = 0;

            this.label3D3.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold);

            this.label3D3.ForeColor = System.Drawing.Color.Black;

            this.label3D3.HighlightColor = System.Drawing.Color.White;

            this.label3D3.Location = new System.Drawing.Point(192, 3);

            this.label3D3.Name = "label3D3";

            this.label3D3.Offset = 2;

            this.label3D3.Rotation = 0;

            this.label3D3.ShadowColor = System.Drawing.Color.DarkGray;

            this.label3D3.Size = new System.Drawing.Size(67, 30);

            this.label3D3.TabIndex = 22;

            this.label3D3.Text = "Host";

            this.label3D3.TextPosition = TextAlignment.CenterLeft;

            this.label3D3.TextStyle = TextStyle.Flat;

            // 

            // btnHost

            // 

            this.btnHost.BackColor = System.Drawing.Color.Silver;

            this.btnHost.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold);

            this.btnHost.Location = new System.Drawing.Point(192, 39);

            this.btnHost.Name = "btnHost";

            this.btnHost.Size = new System.Drawing.Size(199, 42);

            this.btnHost.TabIndex = 21;

            this.btnHost.Click += new System.EventHandler(this.btnHost_Click);

            // 

            // label3D4

            // 

            this.label3D4.BackColor = System.Drawing.Color.Transparent;

            this.label3D4.BorderColor = System.Drawing.Color.Black;

            this.label3D4.BorderWidth = 0;

            this.label3D4.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold);

            this.label3D4.ForeColor = System.Drawing.Color.Black;

            this.label3D4.HighlightColor = System.Drawing.Color.White;

            this.label3D4.Location = new System.Drawing.Point(3, 87);

            this.label3D4.Name = "label3D4";

            this.label3D4.Offset = 2;

            this.label3D4.Rotation = 0;

            this.label3D4.ShadowColor = System.Drawing.Color.DarkGray;

            this.label3D4.Size = new System.Drawing.Size(67, 30);

            this.label3D4.TabIndex = 24;

            this.label3D4.Text = "Baud";

            this.label3D4.TextPosition = TextAlignment.CenterLeft;

            this.label3D4.TextStyle = TextStyle.Flat;

            // 

            // btnBaud

            // 

            this.btnBaud.BackColor = System.Drawing.Color.Silver;

            this.btnBaud.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold);

            this.btnBaud.Location = new System.Drawing.Point(3, 123);

            this.btnBaud.Name = "btnBaud";

            this.btnBaud.Size = new System.Drawing.Size(110, 42);

            this.btnBaud.TabIndex = 23;

            this.btnBaud.Click += new System.EventHandler(this.btnBaud_Click);

            // 

            // label3D5

            // 

            this.label3D5.BackColor = System.Drawing.Color.Transparent;

            this.label3D5.BorderColor = System.Drawing.Color.Black;

            this.label3D5.BorderWidth = 0;

            this.label3D5.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold);

            this.label3D5.ForeColor = System.Drawing.Color.Black;

            this.label3D5.HighlightColor = System.Drawing.Color.White;

            this.label3D5.Location = new System.Drawing.Point(192, 87);

            this.label3D5.Name = "label3D5";

            this.label3D5.Offset = 2;

            this.label3D5.Rotation = 0;

            this.label3D5.ShadowColor = System.Drawing.Color.DarkGray;

            this.label3D5.Size = new System.Drawing.Size(67, 30);

            this.label3D5.TabIndex = 26;

            this.label3D5.Text = "Parity";

            this.label3D5.TextPosition = TextAlignment.CenterLeft;

            this.label3D5.TextStyle = TextStyle.Flat;

            // 

            // btnParity

            // 

            this.btnParity.BackColor = System.Drawing.Color.Silver;

            this.btnParity.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold);

            this.btnParity.Location = new System.Drawing.Point(192, 123);

            this.btnParity.Name = "btnParity";

            this.btnParity.Size = new System.Drawing.Size(110, 42);

            this.btnParity.TabIndex = 25;

            this.btnParity.Click += new System.EventHandler(this.btnParity_Click);

            // 

            // label3D6

            // 

            this.label3D6.BackColor = System.Drawing.Color.Transparent;

            this.label3D6.BorderColor = System.Drawing.Color.Black;

            this.label3D6.BorderWidth = 0;

            this.label3D6.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold);

            this.label3D6.ForeColor = System.Drawing.Color.Black;

            this.label3D6.HighlightColor = System.Drawing.Color.White;

            this.label3D6.Location = new System.Drawing.Point(119, 87);

            this.label3D6.Name = "label3D6";

            this.label3D6.Offset = 2;

            this.label3D6.Rotation = 0;

            this.label3D6.ShadowColor = System.Drawing.Color.DarkGray;

            this.label3D6.Size = new System.Drawing.Size(67, 30);

            this.label3D6.TabIndex = 28;

            this.label3D6.Text = "Bits";

            this.label3D6.TextPosition = TextAlignment.CenterLeft;

            this.label3D6.TextStyle = TextStyle.Flat;

            // 

            // btnBits

            // 

            this.btnBits.BackColor = System.Drawing.Color.Silver;

            this.btnBits.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold);

            this.btnBits.Location = new System.Drawing.Point(119, 123);

            this.btnBits.Name = "btnBits";

            this.btnBits.Size = new System.Drawing.Size(67, 42);

            this.btnBits.TabIndex = 27;

            this.btnBits.Click += new System.EventHandler(this.btnBits_Click);

            // 

            // label3D7

            // 

            this.label3D7.BackColor = System.Drawing.Color.Transparent;

            this.label3D7.BorderColor = System.Drawing.Color.Black;

            this.label3D7.BorderWidth = 0;

            this.label3D7.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold);

            this.label3D7.ForeColor = System.Drawing.Color.Black;

            this.label3D7.HighlightColor = System.Drawing.Color.White;

            this.label3D7.Location = new System.Drawing.Point(305, 87);

            this.label3D7.Name = "label3D7";

            this.label3D7.Offset = 2;

            this.label3D7.Rotation = 0;

            this.label3D7.ShadowColor = System.Drawing.Color.DarkGray;

            this.label3D7.Size = new System.Drawing.Size(86, 39);

            this.label3D7.TabIndex = 30;

            this.label3D7.Text = "Ignore On Start";

            this.label3D7.TextPosition = TextAlignment.CenterLeft;

            this.label3D7.TextStyle = TextStyle.Flat;

            // 

            // checkBoxIgnore

            // 

            this.checkBoxIgnore.Location = new System.Drawing.Point(333, 123);

            this.checkBoxIgnore.Name = "checkBoxIgnore";

            this.checkBoxIgnore.Size = new System.Drawing.Size(30, 35);

            this.checkBoxIgnore.TabIndex = 31;

            this.checkBoxIgnore.Click += new System.EventHandler(this.checkBoxIgnore_Click);

            // 

            // PortSettings

            // 

            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;

            this.BackColor = System.Drawing.Color.Gainsboro;

            this.Controls.Add(this.checkBoxIgnore);

            this.Controls.Add(this.label3D7);

            this.Controls.Add(this.label3D6);

            this.Controls.Add(this.btnBits);

            this.Controls.Add(this.label3D5);

            this.Controls.Add(this.btnParity);

            this.Controls.Add(this.label3D4);

            this.Controls.Add(this.btnBaud);

            this.Controls.Add(this.label3D3);

            this.Controls.Add(this.btnHost);

            this.Controls.Add(this.label3D2);

            this.Controls.Add(this.btnPort);

            this.Controls.Add(this.label3D1);

            this.Controls.Add(this.btnMode);

            this.Name = "PortSettings";

            this.Size = new System.Drawing.Size(394, 175);

            this.ResumeLayout(false);

        }

    }

}
