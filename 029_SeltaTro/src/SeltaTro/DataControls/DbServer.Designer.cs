namespace SeltaTro.DataControls
{
    partial class DbServer
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        
        private SeltaTro.Controls.Label3D label3D6;
        private System.Windows.Forms.CheckBox checkBox1;
        private SeltaTro.Controls.Label3D label3D1;
        private SeltaTro.Controls.Label3D label3D2;
        private System.Windows.Forms.Button btnPort;

        public static bool ServerEnabled
        {
            get { return SeltaTro.Utility.LocalSettings.ReadBool("Database", "Server_Enabled", true); }
            set { SeltaTro.Utility.LocalSettings.WriteBool("Database", "Server_Enabled", value); }
        }
        public static int ServerPort
        {
            get { return SeltaTro.Utility.LocalSettings.ReadInt("Database", "Server_Port", 8095); }
            set { SeltaTro.Utility.LocalSettings.WriteInt("Database", "Server_Port", value); }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(DbServer));
            this.label3D6 = new SeltaTro.Controls.Label3D();
            this.checkBox1 = new System.Windows.Forms.CheckBox();
            this.label3D1 = new SeltaTro.Controls.Label3D();
            this.label3D2 = new SeltaTro.Controls.Label3D();
            this.btnPort = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // label3D6
            // 
            this.label3D6.BackColor = System.Drawing.Color.Transparent;
            this.label3D6.BorderColor = System.Drawing.Color.Black;
            this.label3D6.BorderWidth = 0;
            this.label3D6.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold);
            this.label3D6.ForeColor = System.Drawing.Color.Black;
            this.label3D6.HighlightColor = System.Drawing.Color.White;
            this.label3D6.Location = new System.Drawing.Point(3, 51);
            this.label3D6.Name = "label3D6";
            this.label3D6.Offset = 1;
            this.label3D6.Rotation = 0;
            this.label3D6.ShadowColor = System.Drawing.Color.DimGray;
            this.label3D6.Size = new System.Drawing.Size(150, 30);
            this.label3D6.TabIndex = 24;
            this.label3D6.Text = "Port Number";
            this.label3D6.TextPosition = SeltaTro.Controls.TextAlignment.CenterLeft;
            this.label3D6.TextStyle = SeltaTro.Controls.TextStyle.Flat;
            // 
            // checkBox1
            // 
            this.checkBox1.Font = new System.Drawing.Font("Tahoma", 20F, System.Drawing.FontStyle.Bold);
            this.checkBox1.Location = new System.Drawing.Point(3, 3);
            this.checkBox1.Name = "checkBox1";
            this.checkBox1.Size = new System.Drawing.Size(341, 42);
            this.checkBox1.TabIndex = 26;
            this.checkBox1.Text = "Enable Data Server";
            // 
            // label3D1
            // 
            this.label3D1.BackColor = System.Drawing.Color.Transparent;
            this.label3D1.BorderColor = System.Drawing.Color.Black;
            this.label3D1.BorderWidth = 0;
            this.label3D1.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold);
            this.label3D1.ForeColor = System.Drawing.Color.Black;
            this.label3D1.HighlightColor = System.Drawing.Color.White;
            this.label3D1.Location = new System.Drawing.Point(3, 137);
            this.label3D1.Name = "label3D1";
            this.label3D1.Offset = 1;
            this.label3D1.Rotation = 0;
            this.label3D1.ShadowColor = System.Drawing.Color.DimGray;
            this.label3D1.Size = new System.Drawing.Size(150, 30);
            this.label3D1.TabIndex = 27;
            this.label3D1.Text = "Local IP Address";
            this.label3D1.TextPosition = SeltaTro.Controls.TextAlignment.CenterLeft;
            this.label3D1.TextStyle = SeltaTro.Controls.TextStyle.Flat;
            // 
            // label3D2
            // 
            this.label3D2.BackColor = System.Drawing.Color.Transparent;
            this.label3D2.BorderColor = System.Drawing.Color.Black;
            this.label3D2.BorderWidth = 0;
            this.label3D2.Font = new System.Drawing.Font("Arial", 20F, System.Drawing.FontStyle.Bold);
            this.label3D2.ForeColor = System.Drawing.Color.Black;
            this.label3D2.HighlightColor = System.Drawing.Color.White;
            this.label3D2.Location = new System.Drawing.Point(3, 164);
            this.label3D2.Name = "label3D2";
            this.label3D2.Offset = 1;
            this.label3D2.Rotation = 0;
            this.label3D2.ShadowColor = System.Drawing.Color.DimGray;
            this.label3D2.Size = new System.Drawing.Size(294, 36);
            this.label3D2.TabIndex = 28;
            this.label3D2.Text = "Undetermined";
            this.label3D2.TextPosition = SeltaTro.Controls.TextAlignment.CenterLeft;
            this.label3D2.TextStyle = SeltaTro.Controls.TextStyle.Flat;
            // 
            // btnPort
            // 
            this.btnPort.BackColor = System.Drawing.Color.Silver;
            this.btnPort.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold);
            this.btnPort.Location = new System.Drawing.Point(5, 87);
            this.btnPort.Name = "btnPort";
            this.btnPort.Size = new System.Drawing.Size(148, 44);
            this.btnPort.TabIndex = 29;
            this.btnPort.Text = "0";
            this.btnPort.Click += new System.EventHandler(this.btnPort_Click);
            // 
            // DbServer
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.Caption = "Server";
            this.Controls.Add(this.btnPort);
            this.Controls.Add(this.label3D2);
            this.Controls.Add(this.label3D1);
            this.Controls.Add(this.checkBox1);
            this.Controls.Add(this.label3D6);
            this.GroupName = "Database";
            this.Hidden = true;
            this.Icon = ((System.Drawing.Image)(resources.GetObject("$this.Icon")));
            this.Name = "DbServer";
            this.OnShown += new SeltaTro.Controls.PopupPanel.AdminEventHandler(this.DbServer_OnShown);
            this.OnSave += new SeltaTro.Controls.PopupPanel.AdminEventHandler(this.DbServer_OnSave);
            this.ResumeLayout(false);
        }
    }
}
