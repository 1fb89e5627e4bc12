/*
 * A popup panel that edits one remote-device DataRow, held in Item, with a name, a reference to a
 * row in the "Ports" table and a model index. When the panel is shown, RefreshDisplay looks up the
 * referenced port row and fills the three buttons from Item. Each button's click handler then
 * writes its change straight back into Item. Item must be set before the panel is shown, because
 * RefreshDisplay and the handlers index it without a null check.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

using SeltaTro.Forms;
using SeltaTro.Template.Application;
using SeltaTro.Template.Forms;

namespace SeltaTro.Template.Admin
{
    public class RemoteEditor : SeltaTro.Controls.PopupPanel
    {
        private SeltaTro.Controls.Label3D label3D4;
        private System.Windows.Forms.Button btnName;
        private SeltaTro.Controls.Label3D lblOut1;
        private System.Windows.Forms.Button btnModel;
        private SeltaTro.Controls.Label3D label3D2;
        private System.Windows.Forms.Button btnPort;
        /// <summary>
        /// The port row last found by RefreshDisplay, or null; btnPort_Click passes its Oid to the
        /// chooser as the current choice.
        /// </summary>
        private DataRow port;
        private System.ComponentModel.IContainer components = null;

        #region Event Processing
        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose( bool disposing )
        {
            if ( disposing && (components != null) )
            {
                components.Dispose();
            }
            base.Dispose( disposing );
        }
        #region Designer generated code
        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.label3D4 = new SeltaTro.Controls.Label3D();
            this.btnName = new System.Windows.Forms.Button();
            this.lblOut1 = new SeltaTro.Controls.Label3D();
            this.btnModel = new System.Windows.Forms.Button();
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
            this.label3D4.TabIndex = 56;
            this.label3D4.Text = "Name";
            this.label3D4.TextPosition = SeltaTro.Controls.TextAlignment.CenterLeft;
            this.label3D4.TextStyle = SeltaTro.Controls.TextStyle.Flat;
            // 
            // btnName
            // 
            this.btnName.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnName.BackColor = System.Drawing.Color.Silver;
            this.btnName.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold);
            this.btnName.Location = new System.Drawing.Point(227, 39);
            this.btnName.Name = "btnName";
            this.btnName.Size = new System.Drawing.Size(333, 42);
            this.btnName.TabIndex = 55;
            this.btnName.Click += new System.EventHandler(this.btnName_Click);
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
            this.lblOut1.TabIndex = 54;
            this.lblOut1.Text = "Model";
            this.lblOut1.TextPosition = SeltaTro.Controls.TextAlignment.CenterLeft;
            this.lblOut1.TextStyle = SeltaTro.Controls.TextStyle.Flat;
            // 
            // btnModel
            // 
            this.btnModel.BackColor = System.Drawing.Color.Silver;
            this.btnModel.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold);
            this.btnModel.Location = new System.Drawing.Point(3, 123);
            this.btnModel.Name = "btnModel";
            this.btnModel.Size = new System.Drawing.Size(218, 42);
            this.btnModel.TabIndex = 53;
            this.btnModel.Click += new System.EventHandler(this.btnModel_Click);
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
            this.label3D2.TabIndex = 52;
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
            this.btnPort.TabIndex = 51;
            this.btnPort.Click += new System.EventHandler(this.btnPort_Click);
            // 
            // RemoteEditor
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.Controls.Add(this.label3D4);
            this.Controls.Add(this.btnName);
            this.Controls.Add(this.lblOut1);
            this.Controls.Add(this.btnModel);
            this.Controls.Add(this.label3D2);
            this.Controls.Add(this.btnPort);
            this.Name = "RemoteEditor";
            this.Size = new System.Drawing.Size(563, 178);
            this.OnShown += new SeltaTro.Controls.PopupPanel.AdminEventHandler(this.RemoteEditor_OnShown);
            this.ResumeLayout(false);

        }
        #endregion
        #endregion
        private string[] models = new string[] { "ZENDALIA", "Extended", "Mettler" };

        public RemoteEditor()
        {
            InitializeComponent();
        }

        #region Event Processing
        private void btnName_Click(object sender, EventArgs e)
        {
            string newValue = btnName.Text;
            // The text is edited in place through ref; only an OK result copies it to the button
            // and to Item, so cancelling leaves the row unchanged.
            if (DialogResult.OK == frmDialog.Instance.GetStringValue("Name", ref newValue))
            {
                btnName.Text = newValue;
                Item["Name"] = newValue;
            }
        }

        private void btnPort_Click(object sender, EventArgs e)
        {
            try
            {
                Guid guid = Guid.Empty;
                // Guid.Empty is passed when RefreshDisplay found no port row.
                if (port != null) guid = (Guid)port["Oid"];
                DataRow newport = PortManager.ChoosePort(guid);
                if (newport != null)
                {
                    Item["Port"] = newport["Oid"];
                    // The port row is looked up again by the new Oid, so both the button text and
                    // the cached port field match the choice.
                    RefreshDisplay();
                }
            }
            catch (Exception se)
            {
                ErrorDialog.ShowException(se);
            }
        }

        /// <summary>
        /// Index of the model on the button; RefreshDisplay reloads it from Item, so clicks
        /// continue from the saved value.
        /// </summary>
        private int model = 0;
        private void btnModel_Click(object sender, EventArgs e)
        {
            try
            {
                // Cycles 0,1,2,0: after "Mettler" (2) the next click wraps back to "ZENDALIA" (0).
                // The stored value is the index, so reordering models changes what saved records
                // mean.
                model++;
                if (model >= models.Length) model = 0;
                btnModel.Text = models[model];
                Item["Model"] = model;
            }
            catch (Exception se)
            {
                ErrorDialog.ShowException(se);
            }
        }

        DataRow gt;
        public DataRow Item
        {
            get { return gt; }
            set { gt = value; }
        }

        private void RemoteEditor_OnShown()
        {
            RefreshDisplay();
        }

        private void RefreshDisplay()
        {
            // Resolves the stored Oid into a port row; a null result is shown as "Not Selected"
            // instead of being read.
            port = ZendaliaApplication.Session.FindRecord("Ports", "Oid", Item["Port"]);

            // Display port
            if (port == null)
                btnPort.Text = "Not Selected";
            else
            {
                int mode = Convert.ToInt32(port["Mode"]);
                int number = Convert.ToInt32(port["Port"]);
                // Mode picks the label format. With mode 1, Host "scale1" and Port 9100, it shows
                // "scale1:9100"; mode 2 shows "TCP:9100"; any other mode shows a serial label, so
                // Port 3 gives "COM3:".
                switch (mode)
                {
                    case 1:
                        btnPort.Text = string.Format("{0}:{1}", port["Host"].ToString(), number);
                        break;
                    case 2:
                        btnPort.Text = string.Format("TCP:{0}", number);
                        break;
                    default:
                        btnPort.Text = string.Format("COM{0}:", number);
                        break;
                }
            }

            // Display Name
            btnName.Text = Item["Name"].ToString();

            // Display model
            if (Item.IsNull("Model"))
                model = 0;
            else
                model = Convert.ToInt32(Item["Model"]);
            // A null Model shows the first entry, "ZENDALIA".
            btnModel.Text = models[model];
        }
        #endregion
    }
}
