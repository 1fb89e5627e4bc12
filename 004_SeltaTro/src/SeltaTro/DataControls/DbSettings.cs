/*
 * Edits the database connection settings kept through LocalSettings under the "Database" section,
 * using buttons whose text holds the values. When the panel is shown, stored settings are copied
 * into the button texts, while password and provider are held in fields so the password is never
 * displayed. Each button opens a frmDialog prompt that changes one value. On save, the values are
 * checked for the chosen provider and written back through the static properties. Test Settings
 * instead loads them into session1 and tries to open a connection.
 */
using System;
using System.Data;
using System.Collections.Generic;
using System.Windows.Forms;
using SeltaTro.Controls;
using SeltaTro.Data;
using SeltaTro.Template.Forms;
using SeltaTro.Forms;
using SeltaTro.Utility;

namespace SeltaTro.DataControls
{
    public class DbSettings : SeltaTro.Controls.AdminPanel
    {

        /// <summary>
        /// Working copy of the password, edited by btnPassword_Click and written to settings only
        /// on save.
        /// </summary>
        private string storedPassword;
        /// <summary>
        /// Working copy of the provider, chosen in btnProvider_Click; it drives validation, the
        /// provider caption and the password quoting in the test.
        /// </summary>
        private Session.Providers storedProvider;
        private Label3D label3D6;
        private Label3D label3D5;
        private Label3D label3D4;
        private Label3D label3D3;
        private Label3D label3D2;
        private Label3D label3D1;
        private Session session1;
        private System.Windows.Forms.Button button1;
        private System.Windows.Forms.Button btnPort;
        private System.Windows.Forms.Button btnCatalog;
        private System.Windows.Forms.Button btnPassword;
        private System.Windows.Forms.Button btnUser;
        private System.Windows.Forms.Button btnSource;
        private System.Windows.Forms.Button btnProvider;
        private System.ComponentModel.IContainer components = null;

        public DbSettings()
        {
            this.InitializeComponent();

        }

        /// <summary>
        /// Runs on each OnShown, so unsaved edits from an earlier showing are replaced by the
        /// stored values.
        /// </summary>
        private void DbSettings_OnShown()
        {
            this.btnCatalog.Text = Catalog;
            this.btnPort.Text = Port.ToString();
            this.btnSource.Text = DataSource;
            this.btnUser.Text = UserID;
            this.storedPassword = Password;
            this.storedProvider = Provider;
            // Comes last because, for Remote, it replaces the port text loaded just above.
            this.SetProviderText();

        }

        /// <summary>
        /// Sets the provider caption from storedProvider. For Remote it also sets the port text to
        /// "8095" every time it runs, so a different stored port is not displayed. Any value other
        /// than Remote or SQL is shown as SQL CE.
        /// </summary>
        private void SetProviderText()
        {
            switch(this.storedProvider)
            {
                case Session.Providers.Remote:
                    this.btnProvider.Text = "Remote";
                    this.btnPort.Text = "8095";
                    break;
                case Session.Providers.SQL:
                    this.btnProvider.Text = "SQL Server";
                    break;
                default:
                    this.btnProvider.Text = "SQL CE";
                    break;
            }
        }

        /// <summary>
        /// Raised by OnSave; a thrown exception carries the message for the missing value, and
        /// since all checks come before the writes, a failed check stores nothing.
        /// </summary>
        private void DbSettings_OnSave()
        {
            switch (this.storedProvider)
            {
                case Session.Providers.SQL:
                    // SQL Server needs both a user name and a password; if either is empty, saving
                    // fails.
                    if (string.IsNullOrEmpty(this.btnUser.Text) || string.IsNullOrEmpty(this.storedPassword))
                        throw new Exception("Integrated security is not supported. Please enter a SQL Server user name and password.");
                    if (string.IsNullOrEmpty(this.btnCatalog.Text))
                        throw new Exception("Please specify the name of the database on the the SQL Server.");
                    break;
                case Session.Providers.Remote:
                    // Remote needs a host and a port text that is neither empty nor "0".
                    if (string.IsNullOrEmpty(this.btnSource.Text) || string.IsNullOrEmpty(this.btnPort.Text) || this.btnPort.Text == "0")
                        throw new Exception("Please specify the host name or IP address and port number (typically 8095) for the remote connection.");
                    if (string.IsNullOrEmpty(this.btnCatalog.Text))
                        throw new Exception("Please specify a file name for the remote database.");
                    break;
                // SQL CE and any unlisted provider need only a file name.
                default:
                    if (string.IsNullOrEmpty(this.btnCatalog.Text))
                        throw new Exception("Please specify a file name for the local SQL Ce database.");
                    break;
            }

            Catalog = this.btnCatalog.Text;
            DataSource = this.btnSource.Text;
            Password = this.storedPassword;
            Provider = this.storedProvider;
            // Port is converted after the first four settings are written, so port text that is
            // not an integer, such as "80.5", throws with those four already stored.
            Port = Convert.ToInt32(this.btnPort.Text);
            UserID = this.btnUser.Text;
        }

        /// <summary>
        /// Copies the on-screen values into session1 and opens it with KeepOpen false. The finally
        /// block closes the session whether Open succeeded or threw, including when the port text
        /// fails to convert.
        /// </summary>
        private void imageButton1_Click(object sender, EventArgs e)
        {
            try
            {
                this.session1.Provider = this.storedProvider ;
                this.session1.Catalog = this.btnCatalog.Text; 
                // For SQL Server the password is wrapped in single quotes, so abc becomes 'abc';
                // other providers get it unchanged.
                if (this.storedProvider == Session.Providers.SQL) 
                {
                    this.session1.Password = "'" + this.storedPassword + "'";
                }
                else 
                    this.session1.Password = this.storedPassword;
                this.session1.Port = Convert.ToInt32(this.btnPort.Text);
                this.session1.DataSource = this.btnSource.Text;
                this.session1.UserID = this.btnUser.Text;
                this.session1.KeepOpen = false;
                this.session1.Open();

                frmDialog.Instance.ShowMessage("CONNECTION TEST", "Success!");
            }


            catch(Exception ex)
            {
                ErrorDialog.ShowException(ex);

            }

            finally
            {
                this.session1.Close();
            }


            
        }

        /// <summary>
        /// The current text is parsed as a double before the prompt, so non-numeric text throws and
        /// only the error dialog appears. The prompt edits value by reference: entering 8095 writes
        /// "8095", while 80.5 is kept as "80.5".
        /// </summary>
        private void btnPort_Click(object sender, EventArgs e)
        {


            try
            {
                double value = Convert.ToDouble(this.btnPort.Text);

                if (frmDialog.Instance.GetNumericValue("Port", ref value) == DialogResult.OK)
                {
                    this.btnPort.Text = value.ToString();
                }
            }

            catch (Exception ex)
            {
                ErrorDialog.ShowException(ex);
            }

        }

        private void btnCatalog_Click(object sender, EventArgs e)
        {
            try
            {
                string value = this.btnCatalog.Text;

                if (frmDialog.Instance.GetStringValue("Database", ref value) == DialogResult.OK)
                {
                    this.btnCatalog.Text = value;
                }
            }

            catch (Exception ex)
            {
                ErrorDialog.ShowException(ex);
            }
        }

        /// <summary>
        /// Edits only storedPassword; btnPassword keeps its masked text.
        /// </summary>
        private void btnPassword_Click(object sender, EventArgs e)
        {

            try
            {
                string value = this.storedPassword;

                if (frmDialog.Instance.GetStringValue("Password", ref value) == DialogResult.OK)
                {
                    this.storedPassword = value;
                }
            }

            catch (Exception ex)
            {
                ErrorDialog.ShowException(ex);
            }

        }

        private void btnSource_Click(object sender, EventArgs e)
        {
            try
            {
                string value = this.btnSource.Text;

                if (frmDialog.Instance.GetStringValue("Data Source (Server)", ref value) == DialogResult.OK)
                {
                    this.btnSource.Text = value;
                }
            }

            catch (Exception ex)
            {
                ErrorDialog.ShowException(ex);
            }
        }

        private void btnUser_Click(object sender, EventArgs e)
        {
            try
            {
                string value = this.btnUser.Text;

                if (frmDialog.Instance.GetStringValue("User ID", ref value) == DialogResult.OK)
                {
                    this.btnUser.Text = value;
                }
            }
            catch (Exception ex)
            {
                ErrorDialog.ShowException(ex);
            }
        }


        /// <summary>
        /// Offers the three providers in a gallery. ShowGallery returns the chosen Value, or null,
        /// which keeps the previous provider. SetProviderText runs even when nothing was chosen, so
        /// with Remote the port text resets to "8095".
        /// </summary>
        private void btnProvider_Click(object sender, EventArgs e)
        {
            try
            {
                using (DataTable dt = new DataTable("Providers"))
                {
                    dt.Columns.Add("Caption", typeof(string));
                    dt.Columns.Add("Value", typeof(Session.Providers));
                    dt.Rows.Add("SQL CE", Session.Providers.SQLCe);
                    dt.Rows.Add("SQL Server", Session.Providers.SQL);
                    dt.Rows.Add("Remote", Session.Providers.Remote);

                    object selected = frmDialog.Instance.ShowGallery(dt, "Provider", "Caption", "Value");

                    if (selected != null)
                    {
                        storedProvider = (Session.Providers)selected;
                    }
                }

                this.SetProviderText();
            }

            catch (Exception ex)
            {
                ErrorDialog.ShowException(ex);
            }
        }

        /// <summary>
        /// The static properties read and write the "Database" section directly, so they work
        /// without a DbSettings instance; string values default to empty.
        /// </summary>
        public static string Catalog
        {
            get
            {
                return LocalSettings.ReadString("Database", "Catalog", string.Empty);
            }
            set
            {
                LocalSettings.WriteString("Database", "Catalog", value);
            }
        }

        public static string DataSource
        {
            get
            {
                return LocalSettings.ReadString("Database", "DataSource", string.Empty);
            }
            set
            {
                LocalSettings.WriteString("Database", "DataSource", value);
            }
        }


        public static string Password
        {
            get
            {
                return LocalSettings.ReadString("Database", "Password", string.Empty);
            }
            set
            {
                LocalSettings.WriteString("Database", "Password", value);
            }
        }


        /// <summary>
        /// Defaults to 0 when unset; port text "0" is rejected when a Remote setup is saved.
        /// </summary>
        public static int Port
        {
            get
            {
                return LocalSettings.ReadInt("Database", "Port", 0);
            }
            set
            {
                LocalSettings.WriteInt("Database", "Port", value);
            }
        }


        /// <summary>
        /// Stored as the enum's integer value; when unset, 1 is read and cast to Session.Providers.
        /// </summary>
        public static Session.Providers Provider
        {
            get
            {
                return (Session.Providers)LocalSettings.ReadInt("Database", "Provider", 1);
            }
            set
            {
                LocalSettings.WriteInt("Database", "Provider", (int)value);
            }
        }


        /// <summary>
        /// Persisted under the key "User", not "UserID".
        /// </summary>
        public static string UserID
        {
            get
            {
                return LocalSettings.ReadString("Database", "User", string.Empty);
            }
            set
            {
                LocalSettings.WriteString("Database", "User", value);
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Wires Test Settings to imageButton1_Click and hooks OnShown and OnSave for loading and
        /// saving. btnPort and btnCatalog start with the text "0" until the panel is shown.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(DbSettings));
            this.label3D6 = new Label3D();
            this.label3D5 = new Label3D();
            this.label3D4 = new Label3D();
            this.label3D3 = new Label3D();
            this.label3D2 = new Label3D();
            this.label3D1 = new Label3D();
            this.session1 = new Session(this.components);
            this.button1 = new System.Windows.Forms.Button();
            this.btnPort = new System.Windows.Forms.Button();
            this.btnCatalog = new System.Windows.Forms.Button();
            this.btnPassword = new System.Windows.Forms.Button();
            this.btnUser = new System.Windows.Forms.Button();
            this.btnSource = new System.Windows.Forms.Button();
            this.btnProvider = new System.Windows.Forms.Button();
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
            this.label3D6.Location = new System.Drawing.Point(305, 5);
            this.label3D6.Name = "label3D6";
            this.label3D6.Offset = 1;
            this.label3D6.Rotation = 0;
            this.label3D6.ShadowColor = System.Drawing.Color.DimGray;
            this.label3D6.Size = new System.Drawing.Size(150, 30);
            this.label3D6.TabIndex = 22;
            this.label3D6.Text = "Port Number";
            this.label3D6.TextPosition = TextAlignment.CenterLeft;
            this.label3D6.TextStyle = TextStyle.Flat;
            // 
            // label3D5
            // 
            this.label3D5.BackColor = System.Drawing.Color.Transparent;
            this.label3D5.BorderColor = System.Drawing.Color.Black;
            this.label3D5.BorderWidth = 0;
            this.label3D5.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold);
            this.label3D5.ForeColor = System.Drawing.Color.Black;
            this.label3D5.HighlightColor = System.Drawing.Color.White;
            this.label3D5.Location = new System.Drawing.Point(305, 172);
            this.label3D5.Name = "label3D5";
            this.label3D5.Offset = 1;
            this.label3D5.Rotation = 0;
            this.label3D5.ShadowColor = System.Drawing.Color.DimGray;
            this.label3D5.Size = new System.Drawing.Size(150, 30);
            this.label3D5.TabIndex = 20;
            this.label3D5.Text = "Password";
            this.label3D5.TextPosition = TextAlignment.CenterLeft;
            this.label3D5.TextStyle = TextStyle.Flat;
            // 
            // label3D4
            // 
            this.label3D4.BackColor = System.Drawing.Color.Transparent;
            this.label3D4.BorderColor = System.Drawing.Color.Black;
            this.label3D4.BorderWidth = 0;
            this.label3D4.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold);
            this.label3D4.ForeColor = System.Drawing.Color.Black;
            this.label3D4.HighlightColor = System.Drawing.Color.White;
            this.label3D4.Location = new System.Drawing.Point(5, 172);
            this.label3D4.Name = "label3D4";
            this.label3D4.Offset = 1;
            this.label3D4.Rotation = 0;
            this.label3D4.ShadowColor = System.Drawing.Color.DimGray;
            this.label3D4.Size = new System.Drawing.Size(150, 30);
            this.label3D4.TabIndex = 17;
            this.label3D4.Text = "User ID";
            this.label3D4.TextPosition = TextAlignment.CenterLeft;
            this.label3D4.TextStyle = TextStyle.Flat;
            // 
            // label3D3
            // 
            this.label3D3.BackColor = System.Drawing.Color.Transparent;
            this.label3D3.BorderColor = System.Drawing.Color.Black;
            this.label3D3.BorderWidth = 0;
            this.label3D3.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold);
            this.label3D3.ForeColor = System.Drawing.Color.Black;
            this.label3D3.HighlightColor = System.Drawing.Color.White;
            this.label3D3.Location = new System.Drawing.Point(305, 86);
            this.label3D3.Name = "label3D3";
            this.label3D3.Offset = 1;
            this.label3D3.Rotation = 0;
            this.label3D3.ShadowColor = System.Drawing.Color.DimGray;
            this.label3D3.Size = new System.Drawing.Size(150, 30);
            this.label3D3.TabIndex = 16;
            this.label3D3.Text = "Database Name";
            this.label3D3.TextPosition = TextAlignment.CenterLeft;
            this.label3D3.TextStyle = TextStyle.Flat;
            // 
            // label3D2
            // 
            this.label3D2.BackColor = System.Drawing.Color.Transparent;
            this.label3D2.BorderColor = System.Drawing.Color.Black;
            this.label3D2.BorderWidth = 0;
            this.label3D2.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold);
            this.label3D2.ForeColor = System.Drawing.Color.Black;
            this.label3D2.HighlightColor = System.Drawing.Color.White;
            this.label3D2.Location = new System.Drawing.Point(5, 86);
            this.label3D2.Name = "label3D2";
            this.label3D2.Offset = 1;
            this.label3D2.Rotation = 0;
            this.label3D2.ShadowColor = System.Drawing.Color.DimGray;
            this.label3D2.Size = new System.Drawing.Size(400, 30);
            this.label3D2.TabIndex = 15;
            this.label3D2.Text = "Data Source (Server)";
            this.label3D2.TextPosition = TextAlignment.CenterLeft;
            this.label3D2.TextStyle = TextStyle.Flat;
            // 
            // label3D1
            // 
            this.label3D1.BackColor = System.Drawing.Color.Transparent;
            this.label3D1.BorderColor = System.Drawing.Color.Black;
            this.label3D1.BorderWidth = 0;
            this.label3D1.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold);
            this.label3D1.ForeColor = System.Drawing.Color.Black;
            this.label3D1.HighlightColor = System.Drawing.Color.White;
            this.label3D1.Location = new System.Drawing.Point(5, 5);
            this.label3D1.Name = "label3D1";
            this.label3D1.Offset = 1;
            this.label3D1.Rotation = 0;
            this.label3D1.ShadowColor = System.Drawing.Color.DimGray;
            this.label3D1.Size = new System.Drawing.Size(251, 30);
            this.label3D1.TabIndex = 13;
            this.label3D1.Text = "Database Provider";
            this.label3D1.TextPosition = TextAlignment.CenterLeft;
            this.label3D1.TextStyle = TextStyle.Flat;
            // 
            // session1
            // 
            this.session1.Catalog = null;
            this.session1.DataSource = null;
            this.session1.Dictionary = null;
            this.session1.KeepOpen = true;
            this.session1.Password = null;
            this.session1.Port = 0;
            this.session1.Provider = Session.Providers.SQLCe;
            this.session1.UserID = null;
            // 
            // button1
            // 
            this.button1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.button1.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold);
            this.button1.Location = new System.Drawing.Point(5, 258);
            this.button1.Name = "button1";
            this.button1.Size = new System.Drawing.Size(215, 48);
            this.button1.TabIndex = 25;
            this.button1.Text = "Test Settings";
            this.button1.Click += new System.EventHandler(this.imageButton1_Click);
            // 
            // btnPort
            // 
            this.btnPort.BackColor = System.Drawing.Color.Silver;
            this.btnPort.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold);
            this.btnPort.Location = new System.Drawing.Point(307, 41);
            this.btnPort.Name = "btnPort";
            this.btnPort.Size = new System.Drawing.Size(148, 44);
            this.btnPort.TabIndex = 26;
            this.btnPort.Text = "0";
            this.btnPort.Click += new System.EventHandler(this.btnPort_Click);
            // 
            // btnCatalog
            // 
            this.btnCatalog.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.btnCatalog.BackColor = System.Drawing.Color.Silver;
            this.btnCatalog.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold);
            this.btnCatalog.Location = new System.Drawing.Point(305, 122);
            this.btnCatalog.Name = "btnCatalog";
            this.btnCatalog.Size = new System.Drawing.Size(294, 44);
            this.btnCatalog.TabIndex = 27;
            this.btnCatalog.Text = "0";
            this.btnCatalog.Click += new System.EventHandler(this.btnCatalog_Click);
            // 
            // btnPassword
            // 
            this.btnPassword.BackColor = System.Drawing.Color.Silver;
            this.btnPassword.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold);
            this.btnPassword.Location = new System.Drawing.Point(305, 208);
            this.btnPassword.Name = "btnPassword";
            this.btnPassword.Size = new System.Drawing.Size(173, 44);
            this.btnPassword.TabIndex = 28;
            this.btnPassword.Text = "********";
            this.btnPassword.Click += new System.EventHandler(this.btnPassword_Click);
            // 
            // btnUser
            // 
            this.btnUser.BackColor = System.Drawing.Color.Silver;
            this.btnUser.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold);
            this.btnUser.Location = new System.Drawing.Point(5, 208);
            this.btnUser.Name = "btnUser";
            this.btnUser.Size = new System.Drawing.Size(294, 44);
            this.btnUser.TabIndex = 29;
            this.btnUser.Click += new System.EventHandler(this.btnUser_Click);
            // 
            // btnSource
            // 
            this.btnSource.BackColor = System.Drawing.Color.Silver;
            this.btnSource.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold);
            this.btnSource.Location = new System.Drawing.Point(5, 122);
            this.btnSource.Name = "btnSource";
            this.btnSource.Size = new System.Drawing.Size(294, 44);
            this.btnSource.TabIndex = 30;
            this.btnSource.Click += new System.EventHandler(this.btnSource_Click);
            // 
            // btnProvider
            // 
            this.btnProvider.BackColor = System.Drawing.Color.Silver;
            this.btnProvider.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold);
            this.btnProvider.Location = new System.Drawing.Point(7, 41);
            this.btnProvider.Name = "btnProvider";
            this.btnProvider.Size = new System.Drawing.Size(294, 44);
            this.btnProvider.TabIndex = 31;
            this.btnProvider.Click += new System.EventHandler(this.btnProvider_Click);
            // 
            // DbSettings
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Caption = "Settings";
            this.Controls.Add(this.btnProvider);
            this.Controls.Add(this.btnSource);
            this.Controls.Add(this.btnUser);
            this.Controls.Add(this.btnPassword);
            this.Controls.Add(this.btnCatalog);
            this.Controls.Add(this.btnPort);
            this.Controls.Add(this.button1);
            this.Controls.Add(this.label3D6);
            this.Controls.Add(this.label3D5);
            this.Controls.Add(this.label3D4);
            this.Controls.Add(this.label3D3);
            this.Controls.Add(this.label3D2);
            this.Controls.Add(this.label3D1);
            this.GroupName = "Database";
            this.Hidden = true;
            this.Icon = ((System.Drawing.Image)(resources.GetObject("$this.Icon")));
            this.Name = "DbSettings";
            this.Size = new System.Drawing.Size(604, 314);
            this.OnShown += new SeltaTro.Controls.PopupPanel.AdminEventHandler(this.DbSettings_OnShown);
            this.OnSave += new SeltaTro.Controls.PopupPanel.AdminEventHandler(this.DbSettings_OnSave);
            this.ResumeLayout(false);

        }

    }
}
