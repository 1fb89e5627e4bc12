/*
 * A full-screen setup form that edits the storage configuration object held by DBCfgDbManager and
 * writes it back on save. Init loads that object, binds it to the page panel so the combo and text
 * boxes edit its fields, and routes combo text changes to the same routine as the next-page arrow,
 * so picking a type updates the peer hint and moves to the matching page. Save copies the combo
 * index into param_Remote and passes the object to the manager's Update, while Exit checks
 * IsChanged and asks before leaving. Two test buttons try a SQL Server login or a remote peer from
 * the current field values without saving. Init must run after construction and before the form is
 * shown.
 */
using System;
using System.Data.SqlClient;
using System.Net.Sockets;
using System.Windows.Forms;
using AdvUIControls;
using AdvUIControls.Messagebox;
using DBLib.Dispatcher;
using DBLib.Localization;
using Renvaren.UIElements;

namespace DBLib.DB
{
    /// <summary>
    /// Setup screen for the storage type. Combo indices are the ConnectionTypeEnum values stored in
    /// param_Remote: 0 remote SQLite, 1 SQL Server, 2 legacy local SQLCE, 3 local SQLite, 4 legacy
    /// remote SQLCE. Page 0 holds the type choice, page 1 the server login, page 2 the remote peer address.
    /// </summary>
    internal class DBCfgForm : AdvUIForm
    {
        /// <summary>
        /// Configuration object being edited, obtained in Init; it stays null until then, which is
        /// why the Exit handler checks it, and Save needs Init to have run first.
        /// </summary>
        DBCfg pItem = null;

        public DBCfgForm()
        {
            InitializeComponent();
            // Runs after InitializeComponent because the designer assigns fixed English texts,
            // which would otherwise replace the localized ones.
            initResources();
            DisableHomeButton = true;
        }

        void initResources()
        {
            uiLabelCaption.Text = Resource.uiLabelCaption;
            uiLabelConnection.Text = Resource.uiLabelConnection;
            uiButtonExit.Text = Resource.uiButtonExit;
            uiButtonSave.Text = Resource.uiButtonSave;
            uiLabelDataSource.Text = Resource.uiLabelDataSource;
            uiLabelInitialCatalog.Text = Resource.uiLabelInitialCatalog;
            uiLabelUserId.Text = Resource.uiLabelUserId;
            uiLabelPassword.Text = Resource.uiLabelPassword;
            uiLabelRemoteDS.Text = Resource.uiLabelRemoteDS;
            uiButtonDBMaintenance.Text = Resource.uiLabelCaptionMaintenance;
            btnTest.Text = Resource.btnTest;
            advUILabelSetRemoteSQLCE_SQLite.Text = Resource.msg_SetRemoteSQLCE;
        }

        internal void Init()
        {
            // The bindings set up below write user edits straight into this instance.
            pItem = DBCfgDbManager.DBCfgDbMgr.Configuration;
            pItem.ResetState();

            uiLabelCaption.Text = uiLabelCaption.Text;
            // The designer bindings resolve against this object: combo SelectedIndex to
            // param_Remote, the four login boxes to param_DataSource, param_InitCatalog,
            // param_UserId and param_Password, and the address box to DataSourceRemote, each
            // updated on property change.
            uiPagePanel.DataContext = pItem;
            // Subscribed only after the DataContext is assigned, so the handler reacts to type
            // changes made after the bound value has been loaded.
            uiComboBoxDBType.TextChanged += uiComboBoxDBType_TextChanged;
            // The local types have no second page, so the arrow is hidden for them.
            uiButtonNextPage.Visible = uiComboBoxDBType.SelectedIndex != (int)ConnectionTypeEnum.LOCAL_SQLCE && uiComboBoxDBType.SelectedIndex != (int)ConnectionTypeEnum.LOCAL_SQLITE;

            // The peer hint names the mode the other device must use, and it differs for SQLCE
            // and SQLite. The text set in initResources is the SQLCE variant.
            switch (uiComboBoxDBType.SelectedIndex)
            {
                // Index 4 gets the SQLCE hint and index 0 the SQLite hint; the other indices keep
                // whatever text the label already shows.
                case (int)ConnectionTypeEnum.REMOTE_LEGACY_DEVICE:
                    advUILabelSetRemoteSQLCE_SQLite.Text = Resource.msg_SetRemoteSQLCE;
                    break;
                case (int)ConnectionTypeEnum.REMOTE_DISPATCHER:
                    advUILabelSetRemoteSQLCE_SQLite.Text = Resource.msg_SetRemoteSQLite;
                    break;
                default:
                    break;
            }

            //UI Keyboard
            initKeyboard();
        }

        void initKeyboard()
        {
            // One keyboard instance, tied to this form, is shared by all five text boxes.
            var virtKeyboard = new AdvKeyboard(this);
            uiTextBoxDataSource.SetVirtualKeyboard(virtKeyboard);
            uiTextBoxPassword.SetVirtualKeyboard(virtKeyboard);
            uiTextBoxInitialCatalog.SetVirtualKeyboard(virtKeyboard);
            uiTextBoxUserId.SetVirtualKeyboard(virtKeyboard);
            uiTextBoxRemoteGarbefenDataSource.SetVirtualKeyboard(virtKeyboard);
        }

        void uiButtonSave_Click(object sender, UIMouseEventArgs e)
        {
            // The stored type code is the combo index itself, so reordering StringData in the
            // designer changes what each saved value means.
            pItem.param_Remote = uiComboBoxDBType.SelectedIndex;
            // The form closes after Update whatever the outcome of the persistence call.
            DBCfgDbManager.DBCfgDbMgr.Update(pItem);
            Close();
        }

        void uiButtonNextPage_Click(object sender, UIMouseEventArgs e)
        {
            // Recomputed here because this handler also runs on every combo change; switching to
            // index 3, for example, hides the arrow.
            uiButtonNextPage.Visible = uiComboBoxDBType.SelectedIndex != (int)ConnectionTypeEnum.LOCAL_SQLCE && uiComboBoxDBType.SelectedIndex != (int)ConnectionTypeEnum.LOCAL_SQLITE;

            // Same hint choice as in Init, repeated so the label follows a type change made while
            // the form is open.
            switch (uiComboBoxDBType.SelectedIndex)
            {
                case (int)ConnectionTypeEnum.REMOTE_LEGACY_DEVICE:
                    advUILabelSetRemoteSQLCE_SQLite.Text = Resource.msg_SetRemoteSQLCE;
                    break;
                case (int)ConnectionTypeEnum.REMOTE_DISPATCHER:
                    advUILabelSetRemoteSQLCE_SQLite.Text = Resource.msg_SetRemoteSQLite;
                    break;
                default:
                    break;
            }

            // SQL Server opens the server login page. The two remote peers open the peer address
            // page. The local types stay on page 0.
            switch (uiComboBoxDBType.SelectedIndex)
            {
                case (int)ConnectionTypeEnum.REMOTE_SQLSERVER:
                    uiPagePanel.ShowPage(1, 200);
                    break;
                case (int)ConnectionTypeEnum.REMOTE_LEGACY_DEVICE:
                case (int)ConnectionTypeEnum.REMOTE_DISPATCHER:
                    uiPagePanel.ShowPage(2, 200);
                    break;
                default:
                    break;
            }
        }

        void uiButtonPreviousPage_Click(object sender, UIMouseEventArgs e)
        {
            // Both back arrows, on the login page and on the peer page, are wired to this handler
            // and return to the type page.
            uiPagePanel.ShowPage(0);
        }

        void uiButtonExit_Click(object sender, UIMouseEventArgs e)
        {
            // When Init has not run there is no configuration object to compare, and the form
            // simply closes.
            if (pItem != null)
            {
                if (pItem.IsChanged)
                {
                    // Yes saves and closes through the save handler; No calls the manager's
                    // SelectSingle and closes without Update; Cancel or any other result keeps the
                    // form open.
                    DialogResult result = YesNoCancelMessage.ShowDialog(Resource.txt_ParamChanged);

                    switch (result)
                    {
                        case DialogResult.Yes:
                            uiButtonSave_Click(sender, e);
                            break;
                        case DialogResult.No:
                            DBCfgDbManager.DBCfgDbMgr.SelectSingle(String.Empty);
                            Close();
                            break;
                        default:
                            // Returning here skips the final Close so the user stays on the form.
                            return;
                    }
                }
            }
            // Reached when nothing changed and after the Yes or No branches.
            Close();
        }

        void uiComboBoxDBType_TextChanged(object sender, EventArgs e)
        {
            // Passes null event args, which the next-page handler never reads.
            uiButtonNextPage_Click(sender, null);
        }

        void btnTest_Click(object sender, UIMouseEventArgs e)
        {
            // Held for the whole test and disposed once the result dialog has been closed.
            using (var loading = new LoadingObject())
            {
                SqlConnection cn = null;
                var compareResult = new System.Text.StringBuilder();

                try
                {
                    // Reads the text boxes rather than pItem, so unsaved edits are tested; the
                    // builder quotes values such as a password containing a semicolon, and its
                    // setters reject null, hence the fallbacks.
                    var builder = new SqlConnectionStringBuilder();
                    builder.DataSource = uiTextBoxDataSource.Text ?? string.Empty;
                    builder.InitialCatalog = uiTextBoxInitialCatalog.Text ?? string.Empty;
                    builder.UserID = uiTextBoxUserId.Text ?? string.Empty;
                    builder.Password = uiTextBoxPassword.Text ?? string.Empty;
                    var connectionString = builder.ConnectionString;

                    cn = new SqlConnection(connectionString);
                    // A new connection starts Closed, so Open always runs and throws on a failed
                    // login or an unreachable server.
                    if (cn.State == System.Data.ConnectionState.Closed)
                    {
                        cn.Open();
                    }

                    OkMessage.ShowDialog(Resource.msg_ConnectionSuccessful, "Test");
                }
                catch (SqlException se)
                {
                    // Each SqlError becomes one block; with two errors the text holds an "Index
                    // #0" block followed by an "Index #1" block, each with message, line number,
                    // source and procedure.
                    for (int i = 0; i < se.Errors.Count; i++)
                    {
                        compareResult.Append("Index #" + i + "\n" +
                            "Message: " + se.Errors[i].Message + "\n" +
                            "LineNumber: " + se.Errors[i].LineNumber + "\n" +
                            "Source: " + se.Errors[i].Source + "\n" +
                            "Procedure: " + se.Errors[i].Procedure + "\n");
                    }

                    OkMessage.ShowDialog(compareResult.ToString(), "Test", MessageBoxIcon.Error);
                }
                catch (Exception ex)
                {
                    // Covers failures outside SqlException, for example a malformed connection
                    // string, and shows only the message.
                    OkMessage.ShowDialog(ex.Message, "Test", MessageBoxIcon.Error);
                }
                finally
                {
                    // Closes and disposes the connection when Open succeeded.
                    if (cn != null)
                    {
                        if (cn.State == System.Data.ConnectionState.Open)
                        {
                            cn.Close();
                            cn.Dispose();
                            cn = null;
                        }
                    }
                }
            }            
        }

        void uiButtonDBMaintenance_Click(object sender, UIMouseEventArgs e)
        {
            // Shown modally, so disposal happens only after the maintenance form has been closed.
            var _DBMaintenanceForm = new DBMaintenanceForm();
            _DBMaintenanceForm.ShowDialog();
            _DBMaintenanceForm.Dispose();
        }

        void btnTestRemoteDS_Click(object sender, UIMouseEventArgs e)
        {
            using (var loading = new LoadingObject())
            {
                try
                {
                    // Only the two remote peer types are tested; for any other index the button
                    // does nothing.
                    if (uiComboBoxDBType.SelectedIndex == (int)ConnectionTypeEnum.REMOTE_LEGACY_DEVICE)
                    {
                        bool isconnection;

                        using (var tcpClient = new TcpClient())
                        {
                            tcpClient.Client.SetSocketOption(SocketOptionLevel.Socket, SocketOptionName.KeepAlive, true);
                            tcpClient.Client.SetSocketOption(SocketOptionLevel.Socket, SocketOptionName.OutOfBandInline, true);
                            // Connect blocks and throws a SocketException when the peer cannot be
                            // reached, which goes to the catch below; the warning branch is taken
                            // only if Connect returns without the socket being connected.
                            tcpClient.Connect(uiTextBoxRemoteGarbefenDataSource.Text, RemoteDevice.TcpServer.PORT);
                            isconnection = tcpClient.Client.Connected;
                            tcpClient.Close();
                        }

                        if (isconnection)
                        {
                            AdvUIControls.Messagebox.OkMessage.ShowDialog(Resource.msg_ConnectionSuccessful, "Test");
                        }
                        else
                        {
                            OkMessage.ShowDialog(Resource.msg_ConnectionFailed, "Test", MessageBoxIcon.Warning);
                        }

                    }
                    else if (uiComboBoxDBType.SelectedIndex == (int)ConnectionTypeEnum.REMOTE_DISPATCHER)
                    {
                        // Uses the same address string as the TCP branch, taken from the IP box
                        // bound to DataSourceRemote.
                        using (var cnDBDispatcher = new DispatcherDbConnection(uiTextBoxRemoteGarbefenDataSource.Text))
                        {
                            // Status on the reply decides success; the payload is read only when
                            // Status is true.
                            var response = cnDBDispatcher.Send(new Request { Command = "MetroInformation" });
                            bool isconnection = response.Status;
                            
                            if (isconnection)
                            {
                                // The reply is read as a string dictionary; a missing SerialNumber
                                // or Software key throws and is shown by the catch.
                                var values = response.GetObject<System.Collections.Generic.Dictionary<string, string>>();

                                // Yields the success text, a blank line, then two lines such as
                                // "SerialNumber: X" and "Software: Y".
                                var _msg = String.Format("{0}\n\nSerialNumber: {1}\nSoftware: {2}",
                                    Resource.msg_ConnectionSuccessful,
                                    values["SerialNumber"],
                                    values["Software"]);

                                OkMessage.ShowDialog(_msg, "Test");
                            }
                            else
                            {
                                OkMessage.ShowDialog(Resource.msg_ConnectionFailed, "Test", MessageBoxIcon.Warning);
                            }
                        }
                    }                    
                }
                catch (Exception ex)
                {
                    // Any failure from either branch, socket or dispatcher, is shown as its
                    // message in an error dialog.
                    OkMessage.ShowDialog(ex.Message, "Test", MessageBoxIcon.Error);
                }
            }
        }

        #region Designer
        protected override void Dispose(bool disposing)
        {
            // Disposes the designer component container before the base form cleanup.
            if (disposing && (components != null)) components.Dispose();
            base.Dispose(disposing);
        }

        private System.ComponentModel.IContainer components;
        private AdvUIElementPanelControl uiElementPanelControl;
        private UIGridPanel uiGridPanel7;
        private AdvUICaption uiLabelCaption;
        private UIUniformGrid uiUniformGridCmd;
        private AdvUIButton uiButtonExit;
        private AdvUIButton uiButtonSave;
        private UIPagePanel uiPagePanel;
        private UIGridPanel uiGridPanel1;
        private UIGridPanel uiGridPanelParameters1;
        private AdvUILabel uiLabelConnection;
        private AdvUIComboBox uiComboBoxDBType;
        private AdvUIButton uiButtonNextPage;
        private UIGridPanel uiGridPanel4;
        private AdvUIButton uiButtonPreviousPage;
        private UIGridPanel uiGridPanelParameters2;
        private AdvUITextBox uiTextBoxPassword;
        private UITextBoxButton uiTextBoxButton3;
        private AdvUILabel uiLabelDataSource;
        private AdvUILabel uiLabelPassword;
        private AdvUITextBox uiTextBoxUserId;
        private UITextBoxButton uiTextBoxButton4;
        private AdvUITextBox uiTextBoxDataSource;
        private UITextBoxButton uiTextBoxButton2;
        private AdvUILabel uiLabelInitialCatalog;
        private AdvUITextBox uiTextBoxInitialCatalog;
        private UITextBoxButton uiTextBoxButton1;
        private AdvUILabel uiLabelUserId;
        private AdvUIButton btnTest;
        private UIGridPanel uiGridPanel5;
        private AdvUIButton advUIButton2;
        private UIGridPanel uiGridPanel6;
        private AdvUILabel uiLabelRemoteDS;
        /// <summary>
        /// Its AddressString is bound to DataSourceRemote and is read by both remote tests.
        /// </summary>
        private AdvUITextBoxIP uiTextBoxRemoteGarbefenDataSource;
        private AdvUIButton uiButtonDBMaintenance;
        private AdvUIButton btnTestRemoteDS;
        private AdvUILabel advUILabelSetRemoteSQLCE_SQLite;

        /// <summary>
        /// The outer grid stacks a 40 px caption, a star-sized page panel and a 60 px command row;
        /// the page panel's children are added in page order, type page, login page, peer page,
        /// which matches the indices used by ShowPage, and the combo's StringData order fixes the
        /// index-to-type mapping.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(DBCfgForm));
            this.uiElementPanelControl = new AdvUIControls.AdvUIElementPanelControl();
            this.uiGridPanel7 = new Renvaren.UIElements.UIGridPanel();
            this.uiLabelCaption = new AdvUIControls.AdvUICaption();
            this.uiUniformGridCmd = new Renvaren.UIElements.UIUniformGrid();
            this.uiButtonExit = new AdvUIControls.AdvUIButton();
            this.uiButtonSave = new AdvUIControls.AdvUIButton();
            this.uiPagePanel = new Renvaren.UIElements.UIPagePanel();
            this.uiGridPanel1 = new Renvaren.UIElements.UIGridPanel();
            this.uiGridPanelParameters1 = new Renvaren.UIElements.UIGridPanel();
            this.uiLabelConnection = new AdvUIControls.AdvUILabel();
            this.uiComboBoxDBType = new AdvUIControls.AdvUIComboBox();
            this.uiButtonDBMaintenance = new AdvUIControls.AdvUIButton();
            this.uiButtonNextPage = new AdvUIControls.AdvUIButton();
            this.uiGridPanel4 = new Renvaren.UIElements.UIGridPanel();
            this.uiButtonPreviousPage = new AdvUIControls.AdvUIButton();
            this.uiGridPanelParameters2 = new Renvaren.UIElements.UIGridPanel();
            this.uiTextBoxPassword = new AdvUIControls.AdvUITextBox();
            this.uiTextBoxButton3 = new Renvaren.UIElements.UITextBoxButton();
            this.uiLabelDataSource = new AdvUIControls.AdvUILabel();
            this.uiLabelPassword = new AdvUIControls.AdvUILabel();
            this.uiTextBoxUserId = new AdvUIControls.AdvUITextBox();
            this.uiTextBoxButton4 = new Renvaren.UIElements.UITextBoxButton();
            this.uiTextBoxDataSource = new AdvUIControls.AdvUITextBox();
            this.uiTextBoxButton2 = new Renvaren.UIElements.UITextBoxButton();
            this.uiLabelInitialCatalog = new AdvUIControls.AdvUILabel();
            this.uiTextBoxInitialCatalog = new AdvUIControls.AdvUITextBox();
            this.uiTextBoxButton1 = new Renvaren.UIElements.UITextBoxButton();
            this.uiLabelUserId = new AdvUIControls.AdvUILabel();
            this.btnTest = new AdvUIControls.AdvUIButton();
            this.uiGridPanel5 = new Renvaren.UIElements.UIGridPanel();
            this.advUIButton2 = new AdvUIControls.AdvUIButton();
            this.uiGridPanel6 = new Renvaren.UIElements.UIGridPanel();
            this.uiLabelRemoteDS = new AdvUIControls.AdvUILabel();
            this.uiTextBoxRemoteGarbefenDataSource = new AdvUIControls.AdvUITextBoxIP();
            this.btnTestRemoteDS = new AdvUIControls.AdvUIButton();
            this.advUILabelSetRemoteSQLCE_SQLite = new AdvUIControls.AdvUILabel();
            this.uiElementPanelControl.SuspendElementLayout();
            this.uiTextBoxRemoteGarbefenDataSource.SuspendLayout();
            this.SuspendLayout();
            // 
            // uiElementPanelControl
            // 
            this.uiElementPanelControl.BackgroundImageLayout = Renvaren.UIElements.ImageLayout.Stretch;
            this.uiElementPanelControl.Children.Add(this.uiGridPanel7);
            this.uiElementPanelControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.uiElementPanelControl.Name = "uiElementPanelControl";
            this.uiElementPanelControl.Size = new System.Drawing.Size(640, 480);
            // 
            // uiGridPanel7
            // 
            this.uiGridPanel7.Children.Add(this.uiLabelCaption, 0, 0);
            this.uiGridPanel7.Children.Add(this.uiUniformGridCmd, 0, 2);
            this.uiGridPanel7.Children.Add(this.uiPagePanel, 0, 1);
            this.uiGridPanel7.Columns.Add(new Renvaren.UIElements.GridLinePosition(100, Renvaren.UIElements.GridLineValueType.Star, true));
            this.uiGridPanel7.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Stretch, Renvaren.UIElements.VAlignment.Stretch, 0, 0, 0, 0, 640, 480);
            this.uiGridPanel7.Name = "uiGridPanel7";
            this.uiGridPanel7.Rows.Add(new Renvaren.UIElements.GridLinePosition(40, Renvaren.UIElements.GridLineValueType.Pixel, true));
            this.uiGridPanel7.Rows.Add(new Renvaren.UIElements.GridLinePosition(100, Renvaren.UIElements.GridLineValueType.Star, true));
            this.uiGridPanel7.Rows.Add(new Renvaren.UIElements.GridLinePosition(60, Renvaren.UIElements.GridLineValueType.Pixel, true));
            // 
            // uiLabelCaption
            // 
            this.uiLabelCaption.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Stretch, Renvaren.UIElements.VAlignment.Stretch, 0, 0, 0, 0, 640, 40);
            this.uiLabelCaption.Name = "uiLabelCaption";
            this.uiLabelCaption.Text = "DATABASE";
            // 
            // uiUniformGridCmd
            // 
            this.uiUniformGridCmd.CellPadding = new Renvaren.UIElements.Thickness(5);
            this.uiUniformGridCmd.Children.Add(this.uiButtonExit);
            this.uiUniformGridCmd.Children.Add(this.uiButtonSave);
            this.uiUniformGridCmd.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Stretch, Renvaren.UIElements.VAlignment.Stretch, 0, 0, 0, 0, 640, 60);
            this.uiUniformGridCmd.Name = "uiUniformGridCmd";
            this.uiUniformGridCmd.Rows = 1;
            this.uiUniformGridCmd.TabIndex = 1;
            // 
            // uiButtonExit
            // 
            this.uiButtonExit.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Stretch, Renvaren.UIElements.VAlignment.Stretch, 0, 0, 0, 0, 310, 50);
            this.uiButtonExit.Name = "uiButtonExit";
            this.uiButtonExit.SmartImage = ((System.Drawing.Image)(resources.GetObject("uiButtonExit.SmartImage")));
            this.uiButtonExit.Text = "Close";
            this.uiButtonExit.Click += new Renvaren.UIElements.UIMouseEventHandler(this.uiButtonExit_Click);
            // 
            // uiButtonSave
            // 
            this.uiButtonSave.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Stretch, Renvaren.UIElements.VAlignment.Stretch, 0, 0, 0, 0, 310, 50);
            this.uiButtonSave.Name = "uiButtonSave";
            this.uiButtonSave.SmartImage = ((System.Drawing.Image)(resources.GetObject("uiButtonSave.SmartImage")));
            this.uiButtonSave.TabIndex = 1;
            this.uiButtonSave.Text = "Save and exit";
            this.uiButtonSave.Click += new Renvaren.UIElements.UIMouseEventHandler(this.uiButtonSave_Click);
            // 
            // uiPagePanel
            // 
            this.uiPagePanel.Children.Add(this.uiGridPanel1);
            this.uiPagePanel.Children.Add(this.uiGridPanel4);
            this.uiPagePanel.Children.Add(this.uiGridPanel5);
            this.uiPagePanel.EnableScroll = false;
            this.uiPagePanel.Font = new System.Drawing.Font("Microsoft Sans Serif", 14F, System.Drawing.FontStyle.Bold);
            this.uiPagePanel.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Stretch, Renvaren.UIElements.VAlignment.Stretch, 5, 5, 5, 5, 630, 370);
            this.uiPagePanel.Name = "uiPagePanel";
            this.uiPagePanel.Padding = new Renvaren.UIElements.Thickness(0);
            this.uiPagePanel.ScrollBarsVisibility = ((System.Windows.Forms.ScrollBars)(System.Windows.Forms.ScrollBars.None));
            this.uiPagePanel.TabIndex = 1;
            // 
            // uiGridPanel1
            // 
            this.uiGridPanel1.Children.Add(this.uiGridPanelParameters1, 0, 0);
            this.uiGridPanel1.Children.Add(this.uiButtonNextPage, 1, 0);
            this.uiGridPanel1.Columns.Add(new Renvaren.UIElements.GridLinePosition(100, Renvaren.UIElements.GridLineValueType.Star, true));
            this.uiGridPanel1.Columns.Add(new Renvaren.UIElements.GridLinePosition(60, Renvaren.UIElements.GridLineValueType.Pixel, true));
            this.uiGridPanel1.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Stretch, Renvaren.UIElements.VAlignment.Stretch, 0, 0, 0, 0, 630, 370);
            this.uiGridPanel1.Name = "uiGridPanel1";
            this.uiGridPanel1.Rows.Add(new Renvaren.UIElements.GridLinePosition(100, Renvaren.UIElements.GridLineValueType.Star, true));
            this.uiGridPanel1.TabIndex = 3;
            // 
            // uiGridPanelParameters1
            // 
            this.uiGridPanelParameters1.CellPadding = new Renvaren.UIElements.Thickness(5);
            this.uiGridPanelParameters1.Children.Add(this.uiLabelConnection, 0, 0);
            this.uiGridPanelParameters1.Children.Add(this.uiComboBoxDBType, 1, 0);
            this.uiGridPanelParameters1.Children.Add(this.uiButtonDBMaintenance, 1, 1);
            this.uiGridPanelParameters1.Columns.Add(new Renvaren.UIElements.GridLinePosition(60, Renvaren.UIElements.GridLineValueType.Star, true));
            this.uiGridPanelParameters1.Columns.Add(new Renvaren.UIElements.GridLinePosition(100, Renvaren.UIElements.GridLineValueType.Star, true));
            this.uiGridPanelParameters1.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Stretch, Renvaren.UIElements.VAlignment.Stretch, 0, 0, 0, 0, 570, 370);
            this.uiGridPanelParameters1.Name = "uiGridPanelParameters1";
            this.uiGridPanelParameters1.Rows.Add(new Renvaren.UIElements.GridLinePosition(100, Renvaren.UIElements.GridLineValueType.Star, true));
            this.uiGridPanelParameters1.Rows.Add(new Renvaren.UIElements.GridLinePosition(100, Renvaren.UIElements.GridLineValueType.Star, true));
            this.uiGridPanelParameters1.Rows.Add(new Renvaren.UIElements.GridLinePosition(100, Renvaren.UIElements.GridLineValueType.Star, true));
            this.uiGridPanelParameters1.Rows.Add(new Renvaren.UIElements.GridLinePosition(100, Renvaren.UIElements.GridLineValueType.Star, true));
            this.uiGridPanelParameters1.Rows.Add(new Renvaren.UIElements.GridLinePosition(100, Renvaren.UIElements.GridLineValueType.Star, true));
            this.uiGridPanelParameters1.Rows.Add(new Renvaren.UIElements.GridLinePosition(100, Renvaren.UIElements.GridLineValueType.Star, true));
            this.uiGridPanelParameters1.TabIndex = 2;
            // 
            // uiLabelConnection
            // 
            this.uiLabelConnection.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Stretch, Renvaren.UIElements.VAlignment.Stretch, 0, 0, 0, 0, 203, 51);
            this.uiLabelConnection.Name = "uiLabelConnection";
            this.uiLabelConnection.Text = "Connection";
            this.uiLabelConnection.TextAlignment = Renvaren.Drawing.Alignment.MiddleLeft;
            // 
            // uiComboBoxDBType
            // 
            this.uiComboBoxDBType.DataBindings.Add(new Renvaren.UIElements.ElementBinding("SelectedIndex", "param_Remote", System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged, false));
            this.uiComboBoxDBType.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Stretch, Renvaren.UIElements.VAlignment.Stretch, 0, 0, 0, 0, 346, 51);
            this.uiComboBoxDBType.Name = "uiComboBoxDBType";
            this.uiComboBoxDBType.StringData = new string[] {
        "Remote (SQLite)",
        "Microsoft SQL Server",
        "Legacy Local (SQLCE)",
        "Local (SQLite)",
        "Legacy Remote (SQLCE)"};
            this.uiComboBoxDBType.TabIndex = 1;
            // 
            // uiButtonDBMaintenance
            // 
            this.uiButtonDBMaintenance.BackColor = System.Drawing.Color.Transparent;
            this.uiButtonDBMaintenance.Flat = true;
            this.uiButtonDBMaintenance.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Stretch, Renvaren.UIElements.VAlignment.Stretch, 0, 0, 0, 0, 346, 51);
            this.uiButtonDBMaintenance.Name = "uiButtonDBMaintenance";
            this.uiButtonDBMaintenance.SmartImage = ((System.Drawing.Image)(resources.GetObject("uiButtonDBMaintenance.SmartImage")));
            this.uiButtonDBMaintenance.TabIndex = 16;
            this.uiButtonDBMaintenance.Text = "INFO DATABASE";
            this.uiButtonDBMaintenance.Click += new Renvaren.UIElements.UIMouseEventHandler(this.uiButtonDBMaintenance_Click);
            // 
            // uiButtonNextPage
            // 
            this.uiButtonNextPage.BackColor = System.Drawing.Color.Transparent;
            this.uiButtonNextPage.Flat = true;
            this.uiButtonNextPage.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Stretch, Renvaren.UIElements.VAlignment.Stretch, 0, 0, 0, 0, 60, 370);
            this.uiButtonNextPage.Name = "uiButtonNextPage";
            this.uiButtonNextPage.SmartImage = ((System.Drawing.Image)(resources.GetObject("uiButtonNextPage.SmartImage")));
            this.uiButtonNextPage.TabIndex = 1;
            this.uiButtonNextPage.Click += new Renvaren.UIElements.UIMouseEventHandler(this.uiButtonNextPage_Click);
            // 
            // uiGridPanel4
            // 
            this.uiGridPanel4.Children.Add(this.uiButtonPreviousPage, 0, 0);
            this.uiGridPanel4.Children.Add(this.uiGridPanelParameters2, 1, 0);
            this.uiGridPanel4.Columns.Add(new Renvaren.UIElements.GridLinePosition(60, Renvaren.UIElements.GridLineValueType.Pixel, true));
            this.uiGridPanel4.Columns.Add(new Renvaren.UIElements.GridLinePosition(100, Renvaren.UIElements.GridLineValueType.Star, true));
            this.uiGridPanel4.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Stretch, Renvaren.UIElements.VAlignment.Stretch, 0, 0, 0, 0, 630, 370);
            this.uiGridPanel4.Name = "uiGridPanel4";
            this.uiGridPanel4.Rows.Add(new Renvaren.UIElements.GridLinePosition(100, Renvaren.UIElements.GridLineValueType.Star, true));
            this.uiGridPanel4.TabIndex = 4;
            // 
            // uiButtonPreviousPage
            // 
            this.uiButtonPreviousPage.BackColor = System.Drawing.Color.Transparent;
            this.uiButtonPreviousPage.Flat = true;
            this.uiButtonPreviousPage.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Stretch, Renvaren.UIElements.VAlignment.Stretch, 0, 0, 0, 0, 60, 370);
            this.uiButtonPreviousPage.Name = "uiButtonPreviousPage";
            this.uiButtonPreviousPage.SmartImage = ((System.Drawing.Image)(resources.GetObject("uiButtonPreviousPage.SmartImage")));
            this.uiButtonPreviousPage.TabIndex = 2;
            this.uiButtonPreviousPage.Click += new Renvaren.UIElements.UIMouseEventHandler(this.uiButtonPreviousPage_Click);
            // 
            // uiGridPanelParameters2
            // 
            this.uiGridPanelParameters2.CellPadding = new Renvaren.UIElements.Thickness(5);
            this.uiGridPanelParameters2.Children.Add(this.uiTextBoxPassword, 1, 3);
            this.uiGridPanelParameters2.Children.Add(this.uiLabelDataSource, 0, 0);
            this.uiGridPanelParameters2.Children.Add(this.uiLabelPassword, 0, 3);
            this.uiGridPanelParameters2.Children.Add(this.uiTextBoxUserId, 1, 2);
            this.uiGridPanelParameters2.Children.Add(this.uiTextBoxDataSource, 1, 0);
            this.uiGridPanelParameters2.Children.Add(this.uiLabelInitialCatalog, 0, 1);
            this.uiGridPanelParameters2.Children.Add(this.uiTextBoxInitialCatalog, 1, 1);
            this.uiGridPanelParameters2.Children.Add(this.uiLabelUserId, 0, 2);
            this.uiGridPanelParameters2.Children.Add(this.btnTest, 1, 4);
            this.uiGridPanelParameters2.Columns.Add(new Renvaren.UIElements.GridLinePosition(60, Renvaren.UIElements.GridLineValueType.Star, true));
            this.uiGridPanelParameters2.Columns.Add(new Renvaren.UIElements.GridLinePosition(100, Renvaren.UIElements.GridLineValueType.Star, true));
            this.uiGridPanelParameters2.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Stretch, Renvaren.UIElements.VAlignment.Stretch, 0, 0, 0, 0, 570, 370);
            this.uiGridPanelParameters2.Name = "uiGridPanelParameters2";
            this.uiGridPanelParameters2.Rows.Add(new Renvaren.UIElements.GridLinePosition(100, Renvaren.UIElements.GridLineValueType.Star, true));
            this.uiGridPanelParameters2.Rows.Add(new Renvaren.UIElements.GridLinePosition(100, Renvaren.UIElements.GridLineValueType.Star, true));
            this.uiGridPanelParameters2.Rows.Add(new Renvaren.UIElements.GridLinePosition(100, Renvaren.UIElements.GridLineValueType.Star, true));
            this.uiGridPanelParameters2.Rows.Add(new Renvaren.UIElements.GridLinePosition(100, Renvaren.UIElements.GridLineValueType.Star, true));
            this.uiGridPanelParameters2.Rows.Add(new Renvaren.UIElements.GridLinePosition(100, Renvaren.UIElements.GridLineValueType.Star, true));
            this.uiGridPanelParameters2.Rows.Add(new Renvaren.UIElements.GridLinePosition(100, Renvaren.UIElements.GridLineValueType.Star, true));
            this.uiGridPanelParameters2.TabIndex = 2;
            // 
            // uiTextBoxPassword
            // 
            this.uiTextBoxPassword.Buttons.Add(this.uiTextBoxButton3);
            this.uiTextBoxPassword.DataBindings.Add(new Renvaren.UIElements.ElementBinding("Text", "param_Password", System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged, false));
            this.uiTextBoxPassword.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Stretch, Renvaren.UIElements.VAlignment.Stretch, 0, 0, 0, 0, 346, 51);
            this.uiTextBoxPassword.MaxLength = 30;
            this.uiTextBoxPassword.Name = "uiTextBoxPassword";
            this.uiTextBoxPassword.PasswordChar = '*';
            this.uiTextBoxPassword.TabIndex = 14;
            // 
            // uiTextBoxButton3
            // 
            this.uiTextBoxButton3.Action = Renvaren.UIElements.TextBoxAction.Clear;
            this.uiTextBoxButton3.BackColor = System.Drawing.Color.Transparent;
            this.uiTextBoxButton3.BorderThickness = 0;
            this.uiTextBoxButton3.HorizontalAlignment = Renvaren.UIElements.HAlignment.Right;
            this.uiTextBoxButton3.Name = "uiTextBoxButton3";
            this.uiTextBoxButton3.PressedBackground.BackColor = System.Drawing.Color.Transparent;
            this.uiTextBoxButton3.Size = new System.Drawing.Size(40, 40);
            this.uiTextBoxButton3.StateIcon = Renvaren.UIElements.StateIcon.Clear;
            this.uiTextBoxButton3.VisibleMode = Renvaren.UIElements.UITextBoxButtonVisibleMode.UnfocusedNotEmpty;
            // 
            // uiLabelDataSource
            // 
            this.uiLabelDataSource.IsHitTestVisible = true;
            this.uiLabelDataSource.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Stretch, Renvaren.UIElements.VAlignment.Stretch, 0, 0, 0, 0, 203, 51);
            this.uiLabelDataSource.Name = "uiLabelDataSource";
            this.uiLabelDataSource.TabIndex = 13;
            this.uiLabelDataSource.Text = "Data source";
            this.uiLabelDataSource.TextAlignment = Renvaren.Drawing.Alignment.MiddleLeft;
            // 
            // uiLabelPassword
            // 
            this.uiLabelPassword.IsHitTestVisible = true;
            this.uiLabelPassword.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Stretch, Renvaren.UIElements.VAlignment.Stretch, 0, 0, 0, 0, 203, 51);
            this.uiLabelPassword.Name = "uiLabelPassword";
            this.uiLabelPassword.TabIndex = 15;
            this.uiLabelPassword.Text = "Password";
            this.uiLabelPassword.TextAlignment = Renvaren.Drawing.Alignment.MiddleLeft;
            // 
            // uiTextBoxUserId
            // 
            this.uiTextBoxUserId.Buttons.Add(this.uiTextBoxButton4);
            this.uiTextBoxUserId.DataBindings.Add(new Renvaren.UIElements.ElementBinding("Text", "param_UserId", System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged, false));
            this.uiTextBoxUserId.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Stretch, Renvaren.UIElements.VAlignment.Stretch, 0, 0, 0, 0, 346, 51);
            this.uiTextBoxUserId.MaxLength = 30;
            this.uiTextBoxUserId.Name = "uiTextBoxUserId";
            this.uiTextBoxUserId.TabIndex = 14;
            // 
            // uiTextBoxButton4
            // 
            this.uiTextBoxButton4.Action = Renvaren.UIElements.TextBoxAction.Clear;
            this.uiTextBoxButton4.BackColor = System.Drawing.Color.Transparent;
            this.uiTextBoxButton4.BorderThickness = 0;
            this.uiTextBoxButton4.HorizontalAlignment = Renvaren.UIElements.HAlignment.Right;
            this.uiTextBoxButton4.Name = "uiTextBoxButton4";
            this.uiTextBoxButton4.PressedBackground.BackColor = System.Drawing.Color.Transparent;
            this.uiTextBoxButton4.Size = new System.Drawing.Size(40, 40);
            this.uiTextBoxButton4.StateIcon = Renvaren.UIElements.StateIcon.Clear;
            this.uiTextBoxButton4.VisibleMode = Renvaren.UIElements.UITextBoxButtonVisibleMode.UnfocusedNotEmpty;
            // 
            // uiTextBoxDataSource
            // 
            this.uiTextBoxDataSource.Buttons.Add(this.uiTextBoxButton2);
            this.uiTextBoxDataSource.DataBindings.Add(new Renvaren.UIElements.ElementBinding("Text", "param_DataSource", System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged, false));
            this.uiTextBoxDataSource.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Stretch, Renvaren.UIElements.VAlignment.Stretch, 0, 0, 0, 0, 346, 51);
            this.uiTextBoxDataSource.MaxLength = 30;
            this.uiTextBoxDataSource.Name = "uiTextBoxDataSource";
            this.uiTextBoxDataSource.TabIndex = 14;
            // 
            // uiTextBoxButton2
            // 
            this.uiTextBoxButton2.Action = Renvaren.UIElements.TextBoxAction.Clear;
            this.uiTextBoxButton2.BackColor = System.Drawing.Color.Transparent;
            this.uiTextBoxButton2.BorderThickness = 0;
            this.uiTextBoxButton2.HorizontalAlignment = Renvaren.UIElements.HAlignment.Right;
            this.uiTextBoxButton2.Name = "uiTextBoxButton2";
            this.uiTextBoxButton2.PressedBackground.BackColor = System.Drawing.Color.Transparent;
            this.uiTextBoxButton2.Size = new System.Drawing.Size(40, 40);
            this.uiTextBoxButton2.StateIcon = Renvaren.UIElements.StateIcon.Clear;
            this.uiTextBoxButton2.VisibleMode = Renvaren.UIElements.UITextBoxButtonVisibleMode.UnfocusedNotEmpty;
            // 
            // uiLabelInitialCatalog
            // 
            this.uiLabelInitialCatalog.IsHitTestVisible = true;
            this.uiLabelInitialCatalog.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Stretch, Renvaren.UIElements.VAlignment.Stretch, 0, 0, 0, 0, 203, 51);
            this.uiLabelInitialCatalog.Name = "uiLabelInitialCatalog";
            this.uiLabelInitialCatalog.TabIndex = 11;
            this.uiLabelInitialCatalog.Text = "Initial catalog";
            this.uiLabelInitialCatalog.TextAlignment = Renvaren.Drawing.Alignment.MiddleLeft;
            // 
            // uiTextBoxInitialCatalog
            // 
            this.uiTextBoxInitialCatalog.Buttons.Add(this.uiTextBoxButton1);
            this.uiTextBoxInitialCatalog.DataBindings.Add(new Renvaren.UIElements.ElementBinding("Text", "param_InitCatalog", System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged, false));
            this.uiTextBoxInitialCatalog.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Stretch, Renvaren.UIElements.VAlignment.Stretch, 0, 0, 0, 0, 346, 51);
            this.uiTextBoxInitialCatalog.MaxLength = 30;
            this.uiTextBoxInitialCatalog.Name = "uiTextBoxInitialCatalog";
            this.uiTextBoxInitialCatalog.TabIndex = 14;
            // 
            // uiTextBoxButton1
            // 
            this.uiTextBoxButton1.Action = Renvaren.UIElements.TextBoxAction.Clear;
            this.uiTextBoxButton1.BackColor = System.Drawing.Color.Transparent;
            this.uiTextBoxButton1.BorderThickness = 0;
            this.uiTextBoxButton1.HorizontalAlignment = Renvaren.UIElements.HAlignment.Right;
            this.uiTextBoxButton1.Name = "uiTextBoxButton1";
            this.uiTextBoxButton1.PressedBackground.BackColor = System.Drawing.Color.Transparent;
            this.uiTextBoxButton1.Size = new System.Drawing.Size(40, 40);
            this.uiTextBoxButton1.StateIcon = Renvaren.UIElements.StateIcon.Clear;
            this.uiTextBoxButton1.VisibleMode = Renvaren.UIElements.UITextBoxButtonVisibleMode.UnfocusedNotEmpty;
            // 
            // uiLabelUserId
            // 
            this.uiLabelUserId.IsHitTestVisible = true;
            this.uiLabelUserId.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Stretch, Renvaren.UIElements.VAlignment.Stretch, 0, 0, 0, 0, 203, 51);
            this.uiLabelUserId.Name = "uiLabelUserId";
            this.uiLabelUserId.TabIndex = 14;
            this.uiLabelUserId.Text = "User ID";
            this.uiLabelUserId.TextAlignment = Renvaren.Drawing.Alignment.MiddleLeft;
            // 
            // btnTest
            // 
            this.btnTest.AutoColors = false;
            this.btnTest.BackColor = System.Drawing.Color.DarkOrange;
            this.btnTest.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(222)))), ((int)(((byte)(222)))), ((int)(((byte)(222)))));
            this.btnTest.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Stretch, Renvaren.UIElements.VAlignment.Stretch, 0, 0, 0, 0, 346, 51);
            this.btnTest.MaterialBackColor = System.Drawing.Color.DarkOrange;
            this.btnTest.Name = "btnTest";
            this.btnTest.PressedBackground.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(163)))), ((int)(((byte)(51)))));
            this.btnTest.SmartImage = ((System.Drawing.Image)(resources.GetObject("btnTest.SmartImage")));
            this.btnTest.TabIndex = 16;
            this.btnTest.Text = "Test";
            this.btnTest.Click += new Renvaren.UIElements.UIMouseEventHandler(this.btnTest_Click);
            // 
            // uiGridPanel5
            // 
            this.uiGridPanel5.Children.Add(this.advUIButton2, 0, 0);
            this.uiGridPanel5.Children.Add(this.uiGridPanel6, 1, 0);
            this.uiGridPanel5.Columns.Add(new Renvaren.UIElements.GridLinePosition(60, Renvaren.UIElements.GridLineValueType.Pixel, true));
            this.uiGridPanel5.Columns.Add(new Renvaren.UIElements.GridLinePosition(100, Renvaren.UIElements.GridLineValueType.Star, true));
            this.uiGridPanel5.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Stretch, Renvaren.UIElements.VAlignment.Stretch, 0, 0, 0, 0, 630, 370);
            this.uiGridPanel5.Name = "uiGridPanel5";
            this.uiGridPanel5.Rows.Add(new Renvaren.UIElements.GridLinePosition(100, Renvaren.UIElements.GridLineValueType.Star, true));
            this.uiGridPanel5.TabIndex = 5;
            // 
            // advUIButton2
            // 
            this.advUIButton2.BackColor = System.Drawing.Color.Transparent;
            this.advUIButton2.Flat = true;
            this.advUIButton2.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Stretch, Renvaren.UIElements.VAlignment.Stretch, 0, 0, 0, 0, 60, 370);
            this.advUIButton2.Name = "advUIButton2";
            this.advUIButton2.SmartImage = ((System.Drawing.Image)(resources.GetObject("advUIButton2.SmartImage")));
            this.advUIButton2.TabIndex = 2;
            this.advUIButton2.Click += new Renvaren.UIElements.UIMouseEventHandler(this.uiButtonPreviousPage_Click);
            // 
            // uiGridPanel6
            // 
            this.uiGridPanel6.CellPadding = new Renvaren.UIElements.Thickness(5);
            this.uiGridPanel6.Children.Add(this.uiLabelRemoteDS, 0, 0);
            this.uiGridPanel6.Children.Add(this.uiTextBoxRemoteGarbefenDataSource, 1, 0);
            this.uiGridPanel6.Children.Add(this.btnTestRemoteDS, 1, 1);
            this.uiGridPanel6.Children.Add(this.advUILabelSetRemoteSQLCE_SQLite, 1, 3);
            this.uiGridPanel6.Columns.Add(new Renvaren.UIElements.GridLinePosition(100, Renvaren.UIElements.GridLineValueType.Star, true));
            this.uiGridPanel6.Columns.Add(new Renvaren.UIElements.GridLinePosition(100, Renvaren.UIElements.GridLineValueType.Star, true));
            this.uiGridPanel6.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Stretch, Renvaren.UIElements.VAlignment.Stretch, 0, 0, 0, 0, 570, 370);
            this.uiGridPanel6.Name = "uiGridPanel6";
            this.uiGridPanel6.Rows.Add(new Renvaren.UIElements.GridLinePosition(100, Renvaren.UIElements.GridLineValueType.Star, true));
            this.uiGridPanel6.Rows.Add(new Renvaren.UIElements.GridLinePosition(100, Renvaren.UIElements.GridLineValueType.Star, true));
            this.uiGridPanel6.Rows.Add(new Renvaren.UIElements.GridLinePosition(100, Renvaren.UIElements.GridLineValueType.Star, true));
            this.uiGridPanel6.Rows.Add(new Renvaren.UIElements.GridLinePosition(100, Renvaren.UIElements.GridLineValueType.Star, true));
            this.uiGridPanel6.Rows.Add(new Renvaren.UIElements.GridLinePosition(100, Renvaren.UIElements.GridLineValueType.Star, true));
            this.uiGridPanel6.Rows.Add(new Renvaren.UIElements.GridLinePosition(100, Renvaren.UIElements.GridLineValueType.Star, true));
            this.uiGridPanel6.TabIndex = 2;
            // 
            // uiLabelRemoteDS
            // 
            this.uiLabelRemoteDS.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Stretch, Renvaren.UIElements.VAlignment.Stretch, 0, 0, 0, 0, 275, 51);
            this.uiLabelRemoteDS.Name = "uiLabelRemoteDS";
            this.uiLabelRemoteDS.Text = "Remote source address";
            this.uiLabelRemoteDS.TextAlignment = Renvaren.Drawing.Alignment.MiddleLeft;
            // 
            // uiTextBoxRemoteGarbefenDataSource
            // 
            this.uiTextBoxRemoteGarbefenDataSource.AddressString = "";
            this.uiTextBoxRemoteGarbefenDataSource.DataBindings.Add(new Renvaren.UIElements.ElementBinding("AddressString", "DataSourceRemote", System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged, false));
            this.uiTextBoxRemoteGarbefenDataSource.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Stretch, Renvaren.UIElements.VAlignment.Stretch, 0, 0, 0, 0, 275, 51);
            this.uiTextBoxRemoteGarbefenDataSource.Name = "uiTextBoxRemoteGarbefenDataSource";
            this.uiTextBoxRemoteGarbefenDataSource.TabIndex = 14;
            // 
            // btnTestRemoteDS
            // 
            this.btnTestRemoteDS.AutoColors = false;
            this.btnTestRemoteDS.BackColor = System.Drawing.Color.DarkOrange;
            this.btnTestRemoteDS.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(222)))), ((int)(((byte)(222)))), ((int)(((byte)(222)))));
            this.btnTestRemoteDS.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Stretch, Renvaren.UIElements.VAlignment.Stretch, 0, 0, 0, 0, 275, 51);
            this.btnTestRemoteDS.MaterialBackColor = System.Drawing.Color.DarkOrange;
            this.btnTestRemoteDS.Name = "btnTestRemoteDS";
            this.btnTestRemoteDS.PressedBackground.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(163)))), ((int)(((byte)(51)))));
            this.btnTestRemoteDS.SmartImage = ((System.Drawing.Image)(resources.GetObject("btnTestRemoteDS.SmartImage")));
            this.btnTestRemoteDS.TabIndex = 16;
            this.btnTestRemoteDS.Text = "Test";
            this.btnTestRemoteDS.Click += new Renvaren.UIElements.UIMouseEventHandler(this.btnTestRemoteDS_Click);
            // 
            // advUILabelSetRemoteSQLCE_SQLite
            // 
            this.advUILabelSetRemoteSQLCE_SQLite.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.advUILabelSetRemoteSQLCE_SQLite.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Stretch, Renvaren.UIElements.VAlignment.Stretch, -290, 0, 0, -61, 565, 112);
            this.advUILabelSetRemoteSQLCE_SQLite.Name = "advUILabelSetRemoteSQLCE_SQLite";
            this.advUILabelSetRemoteSQLCE_SQLite.SmartImage = ((System.Drawing.Image)(resources.GetObject("advUILabelSetRemoteSQLCE_SQLite.SmartImage")));
            this.advUILabelSetRemoteSQLCE_SQLite.TabIndex = 17;
            this.advUILabelSetRemoteSQLCE_SQLite.Text = "Please set \"Legacy Local (SQLCE)\" on the other device";
            this.advUILabelSetRemoteSQLCE_SQLite.TextAlignment = Renvaren.Drawing.Alignment.MiddleLeft;
            // 
            // DBCfgForm
            //  
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.ClientSize = new System.Drawing.Size(640, 480);
            this.ControlBox = false;
            this.Controls.Add(this.uiElementPanelControl);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "DBCfgForm";
            this.Text = "Database";
            this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
            this.uiElementPanelControl.ResumeElementLayout(false);
            this.uiTextBoxRemoteGarbefenDataSource.ResumeLayout();
            this.ResumeLayout(false);
        }
        #endregion Designer
    }
}
