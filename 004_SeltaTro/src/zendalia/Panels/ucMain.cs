/*
 * Hosts the weighing station's main screen: a weight display on top, a gallery menu in the middle
 * and a status label with a password logo button at the bottom. It runs in one of two modes. When
 * no unattended server is configured, the menu comes from the application's Menu table and a click
 * runs a stored sequence. When a server is configured, barcodes, card scans and menu picks are
 * forwarded to the remote client, which drives the menu through ShowMenu. Start must run before
 * menus and the card reader work, and Stop tears everything down in reverse. A 30-second watchdog
 * keeps the server session alive, and a label timer mirrors the FRONT_LABEL application variable.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Data;
using System.Windows.Forms;
using SeltaTro;
using SeltaTro.Serial;
using SeltaTro.Template.Forms;
using SeltaTro.Utility;
using SeltaTro.Template.Code;
using SeltaTro.Controls;
using SeltaTro.Scales;
using SeltaTro.Template.Admin;
using SeltaTro.Template.Application;
using SeltaTro.Garvevo;
using System.Diagnostics;
using SeltaTro.Forms;

namespace zendalia.Panels
{
    public class ucMain : UserControl
    {
        /// <summary>
        /// Raised in local mode with the clicked gallery item, before that item's sequence is
        /// executed.
        /// </summary>
        public delegate void ButtonClickDelegate(GalleryItem item);
        public event ButtonClickDelegate OnButtonClick;

        /// <summary>
        /// Remote session used only when UnattendedSettings.Server is non-empty; StartUnattended
        /// configures and logs it in, and the watchdog re-logs it when pings fail.
        /// </summary>
        private Unattended.Client unattended = new Unattended.Client();
        /// <summary>
        /// Moment after which the watchdog may recycle the unattended session; StartUnattended
        /// pushes it forward by the configured number of hours.
        /// </summary>
        private DateTime RestartTime = DateTime.Now;
        /// <summary>
        /// Only touched by Reset, which empties it.
        /// </summary>
        private Dictionary<string, Object> Entries = new Dictionary<string, Object>();
        /// <summary>
        /// Backing list for Items; ClearItems disposes the images of its entries, so every image
        /// placed here is owned by this control.
        /// </summary>
        private List<GalleryItem> _Items = new List<GalleryItem>();
        /// <summary>
        /// True when the Panel section's ScalePort setting is 0 or missing, since the read defaults
        /// to 0.
        /// </summary>
        public bool LocalScale
        {
            get
            {
                return LocalSettings.ReadInt("ScalePort", "Panel", 0) == 0;
            }
        }
        /// <summary>
        /// Assigning a list repopulates the gallery at once, whereas adding to the returned list
        /// does not, so callers that append must call PopulateGallery themselves, as MainMenu and
        /// AddItems do.
        /// </summary>
        public List<GalleryItem> Items
        {
            set
            {
                _Items = value;
                ucMainMenu1.PopulateGallery(_Items);
            }
            get
            {
                return _Items;
            }
        }
        /// <summary>
        /// Fires every 30 seconds from construction onward; its handler does nothing unless an
        /// unattended server is configured.
        /// </summary>
        Timer watchdog;
        frmDialog dialog = new frmDialog();

        /// <summary>
        /// Last barcode forwarded to the server, paired with BarcodeTimeOut to drop repeat scans of
        /// the same code within one minute.
        /// </summary>
        private string Barcode = string.Empty;
        private DateTime BarcodeTimeOut = DateTime.Now;
        private CardReader cardReader1;
        /// <summary>
        /// Access code of the last accepted card; 0 means none. A repeat of the same code is
        /// ignored until scale_OnStable resets this to 0.
        /// </summary>
        private ulong LastCard = 0;

        /// <summary>
        /// Set in the constructor, so Instance returns the most recently constructed panel.
        /// </summary>
        private static ucMain _Instance;
        /// <summary>
        /// The real scale display and the simulator share pnlTop with the logo; SelectScale and
        /// HideWeight decide which one is in front.
        /// </summary>
        private ScaleControl scale;
        private ucSimulator simulator;
        private ImageBox logo;

        /// <summary>
        /// Decodes icon bytes read from the Menu table. A bitmap built from a stream depends on
        /// that stream, so the result is a copy, which lets both the stream and the temporary
        /// bitmap be disposed on exit. The caller owns the returned image, and ClearItems disposes
        /// it. Bytes that are not a valid image make the Bitmap constructor throw.
        /// </summary>
        public Image byteArrayToImage(byte[] byteArrayIn)
        {
            using (System.IO.MemoryStream ms = new System.IO.MemoryStream(byteArrayIn))
            using (Bitmap B = new Bitmap(ms))
            {
                return new Bitmap(B);
            }
        }
        /// <summary>
        /// Setting the caption goes through SetLabel, so it also updates FRONT_LABEL and is safe to
        /// call from a non-UI thread; otherwise timer1 would overwrite the label on its next tick.
        /// </summary>
        public string Caption
        {
            get
            {
                return label3D1.Text;
            }
            set
            {
                SetLabel(value);
            }
        }
        public static ucMain Instance { get { return _Instance; } }
        /// <summary>
        /// UI setup and card reader creation sit in separate try blocks, so a failure building the
        /// panels is only traced and the card reader still gets created and hooked up.
        /// </summary>
        public ucMain()
        {
            Exception ex;

            try
            {
                // Assigned before anything else so static callers can reach this panel even if a
                // later setup step throws.
                _Instance = this;
                InitializeComponent();
                this.watchdog = new Timer();
                this.watchdog.Interval = 30000;
                this.watchdog.Tick += new EventHandler(watchdog_Tick);
                this.watchdog.Enabled = true;
                RegisterAdmin();

                // Starts out false because the panel is not running until Start completes.
                Started = false;
                // Any menu item change in the Sequence engine rebuilds the local menu through
                // MainMenu.
                Sequence.OnMenuItemCHange += new Sequence.MenuItemHandler(Sequence_OnMenuItemCHange);
                SeltaTro.Serial.InputInterpreter.OnInputReceived += new InputInterpreter.InputReceived(InputInterpreter_OnInputReceived);

                scale = new ScaleControl();
                this.pnlTop.Controls.Add(scale);
                scale.Parent = this.pnlTop;
                scale.Dock = DockStyle.Fill;
                scale.Visible = true;
                // Both the real scale and the simulator report scale changes to the same handler,
                // so switching scales works from either display.
                scale.OnScaleChanged += new ScaleChangedHandler(scale_OnScaleChanged);
                scale.OnStable += new ScaleControl.MotionEventHandler(scale_OnStable);

                simulator = new ucSimulator();
                this.pnlTop.Controls.Add(simulator);
                simulator.Parent = this.pnlTop;
                simulator.Dock = DockStyle.Fill;
                simulator.Visible = true;
                simulator.OnScaleChanged += new ScaleChangedHandler(scale_OnScaleChanged);

                logo = new ImageBox();
                this.pnlTop.Controls.Add(logo);
                logo.Parent = this.pnlTop;
                logo.Dock = DockStyle.Fill;
                logo.Visible = true;
                // After the constructor all three controls fill pnlTop; SelectScale, HideWeight
                // and ShowWeight later choose which one is visible on top.
                logo.StretchMode = ImageBox.ImageMode.Center;
            }
            catch (Exception e)
            {
                ex = e;
                System.Diagnostics.Trace.WriteLine(ex.ToString());
            }

            try
            {
                // These initial serial settings are overwritten from LocalSettings by
                // StartCardReader before the port is opened; Listen stays false.
                cardReader1 = new CardReader();
                cardReader1.Baud = SeltaTro.Serial.UniPort.BaudRate.br300;
                cardReader1.DataBits = SeltaTro.Serial.UniPort.DataWidth.db7;
                cardReader1.Host = null;
                cardReader1.InvokeThrough = null;
                cardReader1.Listen = false;
                cardReader1.Mode = SeltaTro.Serial.UniPort.PortMode.COM;
                cardReader1.Model = SeltaTro.Serial.CardReaderModel.Chinese;
                cardReader1.Parity = SeltaTro.Serial.Parity.none;
                cardReader1.Port = 0;
                cardReader1.ServerPort = 0;
                cardReader1.OnCardScanned += new CardReader.CardScanned(cardReader1_OnCardScanned);
            }
            catch (Exception e)
            {
                ex = e;
                System.Diagnostics.Trace.WriteLine(ex.ToString());
            }
        }

        /// <summary>
        /// Fires when the scale settles. Once the gross weight drops below 1000 the remembered card
        /// is forgotten, so the same card can start a new transaction. For example, a truck leaves
        /// and the gross falls from 15000 to 200: LastCard becomes 0 and that driver's next scan is
        /// accepted.
        /// </summary>
        private void scale_OnStable()
        {
            if (LastCard > 0 && scale.Gross < 1000)
            {
                Trace.WriteLine("Clear card");
                LastCard = 0;
            }
        }

        /// <summary>
        /// Scanner input is forwarded only in unattended mode, wrapped in tildes as "~code~". The
        /// duplicate check compares against the last forwarded code, so scanning ABC twice within a
        /// minute sends it once. A different code, or the same code after the minute has passed,
        /// goes through.
        /// </summary>
        void InputInterpreter_OnInputReceived(SeltaTro.Serial.InputInterpreter Sender, string InputData)
        {
            try
            {
                if (InputData == Barcode && DateTime.Now <= BarcodeTimeOut)
                {
                    Trace.WriteLine("Duplicate scan");
                    return;
                }

                if (!string.IsNullOrEmpty(UnattendedSettings.Server))
                {
                    Trace.WriteLine(string.Format("Barcode '{0}' scanned", InputData));
                    Barcode = InputData;
                    // The one-minute window starts at the forwarded scan. Local mode never updates
                    // Barcode, so there the check only drops an exact repeat of whatever was last
                    // forwarded.
                    BarcodeTimeOut = DateTime.Now.AddMinutes(1);
                    unattended.CompleteStep(string.Format("~{0}~", InputData));
                }
            }
            catch (Exception ex)
            {
                Trace.WriteLine(ex.ToString());
            }
        }

        /// <summary>
        /// Keeps the unattended session healthy. Once RestartTime has passed and the scale reads
        /// under 500, the session is fully stopped and restarted. Otherwise a connected session is
        /// pinged and re-logged on failure, and a disconnected one is logged in. For example, with
        /// a Restart setting of 1 and a start at 10:00, the first tick after 11:00 with an empty
        /// scale recycles the session and moves RestartTime to about 12:00.
        /// </summary>
        private void watchdog_Tick(object sender, EventArgs e)
        {
            try
            {
                if (!string.IsNullOrEmpty(UnattendedSettings.Server))
                {
                    // The weight test keeps the session from being recycled while a load is on the
                    // scale; with a load present the code falls through to the ping branch
                    // instead.
                    if (DateTime.Now > RestartTime && ScaleManager.Gross(scale.ScaleName) < 500)
                    {
                        Trace.WriteLine("Restarting unattended");
                        StopUnattended();
                        StartUnattended();
                    }
                    else
                        if (unattended.Connected)
                        {
                            if (!unattended.Ping())
                            {
                                Trace.WriteLine("Ping failed");
                                // Logging out first drops the stale session state, so Login starts
                                // a fresh one.
                                unattended.Logout();
                                unattended.Login();
                                if (unattended.Ping())
                                    Trace.WriteLine("Reconnected");
                                else Trace.WriteLine("Reconnect failed");
                            }
                        }
                        else
                        {
                            unattended.Login();
                            if (!unattended.Ping())
                                Trace.WriteLine("Reconnect failed");
                        }
                }
            }
            catch(Exception ex)
            {
                Trace.WriteLine(ex.ToString());
                // Any exception leaves the client logged out, so the next tick takes the
                // not-connected branch and logs in again.
                unattended.Logout();
            }
        }

        private void Sequence_OnMenuItemCHange(int Item, bool Enabled)
        {
            try
            {
                MainMenu();
            }
            catch (Exception ex)
            {
                Trace.WriteLine(ex.ToString());
            }
        }

        public bool Started
        {
            get; set;
        }
        /// <summary>
        /// Rebuilds the local menu on the UI thread. BeginInvoke queues the call and returns at
        /// once, so callers on other threads do not wait for the rebuild. Existing items and their
        /// images are disposed first. Enabled rows, or rows whose IsEnabled is NULL, are read in
        /// Index order. Rows without a Caption or Sequence are skipped, and each remaining row
        /// becomes a gallery item whose value is the row's Sequence.
        /// </summary>
        public void MainMenu()
        {
            if (InvokeRequired)
            {
                BeginInvoke(new MethodInvoker(MainMenu));
            }
            else
            {          
                ClearItems();
                string Caption = string.Empty;
                Image img = null;

                DataTable dt = ZendaliaApplication.Session.GetRecords("SELECT * FROM [Menu] WHERE [IsEnabled]=1 OR [IsEnabled] IS NULL ORDER BY [Index]", new object[] { });
                foreach (DataRow dr in dt.Rows)
                {
                    if (dr.IsNull("Caption") || dr.IsNull("Sequence"))
                        continue;

                    Caption = dr["Caption"].ToString();
                    img = null;
                    if (!dr.IsNull("Icon"))
                        img = byteArrayToImage((byte[])dr["Icon"]);
                    AddItem(Caption, dr["Sequence"], img);
                }
                // AddItem only appends to the list, so the gallery is redrawn once here after all
                // rows are in.
                ucMainMenu1.PopulateGallery(Items);
            }
        }

        /// <summary>
        /// Re-selects only when the reported scale differs from the stored ScaleName, which avoids
        /// stopping and restarting the display that is already showing it.
        /// </summary>
        void scale_OnScaleChanged(string Scale)
        {
            try
            {
                if (Scale != ScaleName)
                    SelectScale(Scale);
            }
            catch (Exception ex)
            {
                Trace.WriteLine(ex.ToString());
            }
        }
        /// <summary>
        /// Overridable routine to register administrator panels
        /// </summary>
        protected virtual void RegisterAdmin()
        {
            // The captions passed to RegisterCallback must match the cases in diade_ExecuteAction,
            // which dispatches on item.Caption.
            AdminDialog.RegisterPanel("Application", "Manager", AdminGroup.Secret, null, typeof(AppManager));
            AdminDialog.RegisterPanel("Application", "Startup", AdminGroup.Both, null, typeof(AppPicker));
            AdminDialog.RegisterPanel("ScaleSoft", "Unattended", AdminGroup.Both, null, typeof(UnattendedSettings));
            AdminDialog.RegisterCallback("Application", "Export", AdminGroup.Both, null, diade_ExecuteAction);
            AdminDialog.RegisterCallback("Application", "Import", AdminGroup.Both, null, diade_ExecuteAction);
            AdminDialog.RegisterCallback("Scales", "Multi-Scale", AdminGroup.Both, null, diade_ExecuteAction);
            ScaleManager.Register();
        }

        /// <summary>
        /// Handles the admin callbacks registered above. Any caption without a case gets a
        /// not-implemented error, and exceptions from the actions are shown in the error dialog.
        /// </summary>
        private void diade_ExecuteAction(AdminPageItem item)
        {
            try
            {
                switch (item.Caption)
                {
                    case "Export":
                        ExportTemplate();
                        break;
                    case "Import":
                        ImportTemplate();
                        break;
                    case "Multi-Scale":
                        MultiScaleToggle();
                        break;
                    default:
                        ErrorDialog.ShowError(string.Format("Item '{0}' not implemented", item.Caption));
                        break;
                }
            }
            catch (Exception ex)
            {
                ErrorDialog.ShowException(ex);
            }
        }

        /// <summary>
        /// Any answer other than "Yes", including a dialog closed without a choice, stores false.
        /// Start and the local menu click read this setting, defaulting to true, to decide whether
        /// the scales panel is shown before the menu.
        /// </summary>
        private void MultiScaleToggle()
        {
            string ans = frmDialog.Instance.ShowMessage("Multi-Scale", "Do you wish to display the scales prior to the main menu?",
                new string[] { "Yes", "No" });

            if (ans == "Yes")
            {
                LocalSettings.WriteBool("ShowScales", "Main", true);
            }
            else
            {
                LocalSettings.WriteBool("ShowScales", "Main", false);
            }
        }

        /// <summary>
        /// Lets the user pick an installed application and copies its file to the USB drive under
        /// the same file name. The caption drops the extension: ChangeExtension with "" turns
        /// "Weigh.sdf" into "Weigh.", and the Trim removes the trailing dot, leaving "Weigh".
        /// Cancelling the gallery returns null and exports nothing.
        /// </summary>
        private void ExportTemplate()
        {
            string[] apps = ZendaliaApplication.GetApplications();
            using (DataTable dt = new DataTable())
            {
                dt.Columns.Add("Caption", typeof(string));
                dt.Columns.Add("Filename", typeof(string));
                foreach (string app in apps)
                {
                    string caption = System.IO.Path.ChangeExtension(System.IO.Path.GetFileName(app), "").Trim(new char[] { '.' });
                    dt.Rows.Add(caption, app);
                }
                object ans = frmDialog.Instance.ShowGallery(dt, "Application", "Caption", "Filename");
                if (ans == null) return;
                string File = (string)ans;
                string Path = System.IO.Path.Combine(ScaleManager.USBDrive, System.IO.Path.GetFileName(File));
                CloneApplication(File, Path);
            }
        }

        /// <summary>
        /// The application is closed first so its database file is not held open during the copy.
        /// The finally block reopens ZendaliaApplication.Name on every path, including a declined
        /// overwrite (the return) and a failed copy.
        /// </summary>
        public static void CloneApplication(string Name, string Clone)
        {
            try
            {
                ZendaliaApplication.CloseApplication();
                if (System.IO.File.Exists(Clone))
                {
                    if (frmDialog.Instance.ShowMessage("Please confirm", "Overwrite the existing file?",
                        new string[] { "Yes", "No" }) == "Yes")
                        System.IO.File.Delete(Clone);
                    else return;
                }
                System.IO.File.Copy(Name, Clone);
            }
            catch (Exception ex)
            {
                ErrorDialog.ShowException(ex);
            }
            finally
            {
                ZendaliaApplication.OpenApplication(ZendaliaApplication.Name);
            }
        }
        /// <summary>
        /// Copies a chosen .sdf file from the USB drive into the application folder under its own
        /// file name; CloneApplication asks before overwriting and reopens the current application
        /// afterwards.
        /// </summary>
        private void ImportTemplate()
        {
            using (OpenFileDialog dlg = new OpenFileDialog())
            {
                dlg.InitialDirectory = SeltaTro.Garvevo.ScaleManager.USBDrive;
                dlg.Filter = "Application|*.sdf";
                if (dlg.ShowDialog() == DialogResult.OK)
                {
                    string Path = System.IO.Path.Combine(ZendaliaApplication.ApplicationFolder, System.IO.Path.GetFileName(dlg.FileName));
                    CloneApplication(dlg.FileName, Path);
                }
            }
        }

        /// <summary>
        /// Shows the banner image from the external folder. When it is missing, the built-in
        /// resource is shown and saved as a JPEG to that path so later calls find it. Any failure,
        /// such as an unwritable folder, is only traced.
        /// </summary>
        private void LoadLogo()
        {
            try
            {
                string Path = System.IO.Path.Combine(ScaleManager.ExternFolder, "\\banner.jpg");
                if (System.IO.File.Exists(Path))
                {
                    logo.Image = new Bitmap(Path);
                }
                else
                {
                    logo.Image = Aurora.Properties.Resources.ZENDALIA_Config_Up;
                    logo.Image.Save(Path, System.Drawing.Imaging.ImageFormat.Jpeg);
                }
                logo.StretchMode = ImageBox.ImageMode.Center;
            }
            catch (Exception ex)
            {
                Trace.WriteLine(ex.ToString());
            }
        }
        /// <summary>
        /// Persisted selected scale. An unknown or invalid stored name reads back as "A", so
        /// callers always get a name ScaleManager accepts. The setter stores the value without
        /// checking it.
        /// </summary>
        public static string ScaleName
        {
            get
            {
                string s = LocalSettings.ReadString("Scale", "Selected", "A");
                if (ScaleManager.IsValidName(s))
                    return s;
                else return "A";
            }
            set
            {
                LocalSettings.WriteString("Scale", "Selected", value);
            }
        }
        /// <summary>
        /// Scales listed in Transmitter.Scales are shown through the simulator and all others
        /// through the real scale control. The control that is not used is stopped so only one
        /// display runs at a time, and the chosen name is persisted first.
        /// </summary>
        private void SelectScale(string Scale)
        {
            try
            {
                Trace.WriteLine(string.Format("Scale '{0}' selected", Scale));
                ScaleName = Scale;
                if (Transmitter.Scales.ContainsKey(ScaleName))
                {
                    scale.Stop();
                    simulator.BringToFront();
                    simulator.ScaleName = Scale;
                    simulator.Start();
                }
                else
                {
                    simulator.Stop();
                    scale.BringToFront();
                    scale.Start();
                    scale.ScaleName = Scale;
                }
            }
            catch (Exception ex)
            {
                Trace.WriteLine(ex.ToString());
            }
        }
        /// <summary>
        /// Brings the station online on the UI thread; Invoke blocks the caller until it finishes.
        /// It shows LOADING and calls Refresh so the text paints before the blocking load. It then
        /// starts either the configured application with its local menu or the unattended
        /// application with its server session, selects the stored scale and opens the card reader.
        /// The finally block enables both timers even if startup failed, so the label keeps
        /// tracking FRONT_LABEL and the watchdog can keep retrying.
        /// </summary>
        public void Start()
        {
            try
            {
                if (InvokeRequired)
                {
                    Invoke(new MethodInvoker(Start));
                }
                else
                {
                    ucMainMenu1.ClearItems();
                    ZendaliaApplication.SetValue("FRONT_LABEL", "");
                    label3D1.Text = "LOADING...";
                    this.Refresh();

                    if (string.IsNullOrEmpty(UnattendedSettings.Server))
                    {
                        ZendaliaApplication.StartApplication(AppPicker.StartApplication);
                        MainMenu();
                    }
                    else
                    {
                        ZendaliaApplication.StartApplication("ScaleSoft Unattended");
                        StartUnattended();
                    }
                    SelectScale(ScaleName);
                    StartCardReader();
                    Started = true;
                    // The scales overview is shown first only when a scale named "S" is valid and
                    // ShowScales is on (default true); otherwise the client panel with the menu is
                    // in front.
                    if (ScaleManager.IsValidName("S") && LocalSettings.ReadBool("ShowScales", "Main", true))
                    {
                        pnlScales.BringToFront();
                        pnlScales.Start();
                    }
                    else pnlClient.BringToFront();
                }
            }
            catch (Exception e)
            {
                ErrorDialog.ShowException(e);
            }
            finally
            {
                // Changes the designer's 250 ms label polling to once a second.
                timer1.Interval = 1000;
                timer1.Enabled = true;
                watchdog.Enabled = true;
            }
        }
        /// <summary>
        /// RestartTime is set before the login so a failed login still gets a deadline. Missing
        /// station and port values are filled with "Default" and 8185 and written back to the
        /// settings. On failure the client is logged out, leaving the watchdog to reconnect.
        /// </summary>
        public void StartUnattended()
        {
            try
            {
                RestartTime = System.DateTime.Now.AddHours(LocalSettings.ReadInt("Unattended", "Restart", 1));
                if (string.IsNullOrEmpty(UnattendedSettings.Station)) UnattendedSettings.Station = "Default";
                if (UnattendedSettings.Port <= 0) UnattendedSettings.Port = 8185;
                unattended.Host = UnattendedSettings.Server;
                unattended.Port = UnattendedSettings.Port;
                unattended.Station = UnattendedSettings.Station;
                unattended.Login();
            }
            catch (Exception ex)
            {
                Trace.WriteLine(ex.ToString());
                unattended.Logout();
            }
        }

        public void StopUnattended()
        {
            try
            {
                unattended.Logout();
                // Cancelling the shared dialog closes any prompt still open for the remote
                // session.
                frmDialog.Instance.DialogResult = DialogResult.Cancel;
            }
            catch (Exception e)
            {
                ErrorDialog.ShowException(e);
            }
        }
        /// <summary>
        /// Timers are disabled first: otherwise a watchdog tick could see a logged-out client and
        /// log it back in, and the label timer could read variables from the stopped application.
        /// The card reader, application, remote session and every scale display are then stopped,
        /// and Started is cleared.
        /// </summary>
        public void Stop()
        {
            try
            {
                if (this.InvokeRequired) 
                { 
                    this.Invoke(new MethodInvoker(Stop)); 
                }
                else 
                {
                    timer1.Enabled = false;
                    label3D1.Text = string.Empty;
                    watchdog.Enabled = false;
                    cardReader1.Close();
                    ZendaliaApplication.StopApplicatiion();
                    StopUnattended();
                    scale.Stop();
                    simulator.Stop();
                    pnlScales.Stop();
                    Started = false;
                }
            }
            catch (Exception e)
            {
                ErrorDialog.ShowException(e);
            }
        }

        /// <summary>
        /// In local mode, listeners are told first, then the item's sequence runs, and afterwards
        /// the scales or client panel is brought back to the front even if the sequence throws. In
        /// unattended mode the value is sent to the server as the next step, and the menu is
        /// cleared until the server sends a new one.
        /// </summary>
        private void ucMainMenu1_ItemClicked(GalleryItem item)
        {
            try
            {
                if (string.IsNullOrEmpty(UnattendedSettings.Server))
                {
                    if (OnButtonClick != null)
                        OnButtonClick(item);

                    if (item.Value != null)
                    {
                        try
                        {
                            // The cast needs the value to be a boxed Guid, as the Menu table's
                            // Sequence column supplies; any other type throws
                            // InvalidCastException, which the outer catch reports in the error
                            // dialog.
                            ExecSequence((Guid)item.Value);
                        }
                        finally
                        {
                            if (ScaleManager.IsValidName("S") && LocalSettings.ReadBool("ShowScales", "Main", true))
                            {
                                pnlScales.BringToFront();
                            }
                            else pnlClient.BringToFront();
                        }
                    }
                }
                else
                {
                    if (item == null || item.Caption == null) return;
                    ucMainMenu1.ClearItems();
                    // A rejected step sets FRONT_LABEL to "SYSTEM OFFLINE", which timer1 copies to
                    // the label within a second.
                    if (!unattended.CompleteStep(item.Value.ToString()))
                        ZendaliaApplication.SetValue("FRONT_LABEL", "SYSTEM OFFLINE");
                    else ZendaliaApplication.SetValue("FRONT_LABEL", "");
                }
            }
            catch (Exception ex)
            {
                ErrorDialog.ShowException(ex);
            }
        }

        /// <summary>
        /// Non-null only while ExecSequence is running; cardReader1_OnCardScanned checks it so a
        /// card scan does not start a second sequence in local mode.
        /// </summary>
        Sequence CurrentSequence = null;
        /// <summary>
        /// Runs a stored sequence by id on a fresh set of variables. "SCALE?" is seeded with the
        /// current scale name, and if the sequence changed it, the scale display switches to the
        /// new name. EAbort ends the sequence quietly as a normal cancel; other exceptions reach
        /// the caller. CurrentSequence is cleared in every case.
        /// </summary>
        public void ExecSequence(Guid Oid)
        {
            try
            {
                ZendaliaApplication.ClearVariables();
                ZendaliaApplication.SetValue("SCALE?", scale.ScaleName);
                CurrentSequence = new Sequence();
                CurrentSequence.Execute(Oid);
                string tmp = (string)ZendaliaApplication.GetValue("SCALE?");
                if (tmp != scale.ScaleName)
                {
                    scale.ScaleName = tmp;
                }
            }
            catch (EAbort abort)
            {
            }
            finally
            {
                CurrentSequence = null;
                GC.Collect();
            }
        }

        /// <summary>
        /// Same flow as the Guid overload, but the sequence is looked up by its macro name.
        /// </summary>
        public void ExecSequence(string MacroName)
        {
            try
            {
                ZendaliaApplication.ClearVariables();
                ZendaliaApplication.SetValue("SCALE?", scale.ScaleName);
                CurrentSequence = new Sequence();
                CurrentSequence.Execute(MacroName);
                string tmp = (string)ZendaliaApplication.GetValue("SCALE?");
                if (tmp != scale.ScaleName)
                {
                    scale.ScaleName = tmp;
                }
            }
            catch (EAbort abort)
            {
            }
            finally
            {
                CurrentSequence = null;
                GC.Collect();
            }
        }
        private delegate void CaptionInvoker(string Caption);
        /// <summary>
        /// Inside this class this nested delegate hides the Windows Forms MethodInvoker, so every
        /// new MethodInvoker here builds this parameterless type.
        /// </summary>
        private delegate void MethodInvoker();
        /// <summary>
        /// Writes FRONT_LABEL as well as the label, so the timer1 poll does not undo the change.
        /// Calls from other threads are queued with BeginInvoke and return before the label
        /// changes.
        /// </summary>
        public void SetLabel(string Caption)
        {
            if (InvokeRequired) { BeginInvoke(new CaptionInvoker(SetLabel), new object[] { Caption }); }
            else
            {
                try
                {
                    ZendaliaApplication.SetValue("FRONT_LABEL", Caption);
                    label3D1.Text = Caption;
                }
                catch (Exception ex)
                {
                    Trace.WriteLine(ex.ToString());
                }
            }
        }

        /// <summary>
        /// Removes items one at a time from the front and disposes each image, since the images
        /// belong to this control. It does not redraw the gallery; the caller has to repopulate it.
        /// </summary>
        public void ClearItems()
        {
            while (Items.Count > 0)
            {
                try
                {
                    GalleryItem item = Items[0];
                    Items.Remove(item);
                    if (item.Image != null)
                    {
                        item.Image.Dispose();
                    }
                }
                catch (Exception ex)
                {
                    Trace.WriteLine(ex.ToString());
                }
            }
        }

        /// <summary>
        /// Appends without redrawing. With a null icon it falls back to an icon file named after
        /// the caption, and if that is missing too, the item has no image.
        /// </summary>
        public void AddItem(string Caption, object Entry, Image Icon)
        {
            try
            {
                GalleryItem item = new GalleryItem()
                {
                    Caption = Caption,
                    Value = Entry,
                    Image = Icon
                };
                if (item.Image == null)
                    item.Image = GetIcon(item.Caption);
                Items.Add(item);
            }
            catch (Exception ex)
            {
                Trace.WriteLine(ex.ToString());
            }
        }

        /// <summary>
        /// Builds one item per row. A null display value becomes the caption "Empty", and a null
        /// value becomes an empty string. All values are stored as strings, so a click on these
        /// items in local mode fails the Guid cast. The gallery is redrawn at the end.
        /// </summary>
        public void AddItems(string DisplayMember, string ValueMember, DataTable Data)
        {
            try
            {
                foreach (DataRow dr in Data.Rows)
                {
                    GalleryItem item = new GalleryItem();

                    if (!dr.IsNull(DisplayMember))
                        item.Caption = dr[DisplayMember].ToString();
                    else item.Caption = "Empty";

                    if (!dr.IsNull(ValueMember))
                        item.Value = dr[ValueMember].ToString();
                    else item.Value = string.Empty;
                    item.Image = GetIcon(item.Caption);
                    Items.Add(item);
                }
                ucMainMenu1.PopulateGallery(Items);
            }
            catch (Exception ex)
            {
                Trace.WriteLine(ex.ToString());
            }
        }

        private Image GetIcon(string Caption)
        {
            try
            {
                // The icon path is Icons under the external folder, with the caption as file name;
                // for example, a caption of Weigh looks for Icons\Weigh.jpg, and a missing file
                // returns null.
                string Path = System.IO.Path.Combine(ScaleManager.ExternFolder, string.Format("Icons\\{0}.jpg", Caption));
                if (System.IO.File.Exists(Path))
                {
                    // A bitmap reads its stream as long as it lives: the copy needs no stream.
                    using (System.IO.Stream S = System.IO.File.Open(Path, System.IO.FileMode.Open))
                    using (Bitmap B = new Bitmap(S))
                    {
                        return new Bitmap(B);
                    }
                }
                else return null;
            }
            catch (Exception ex)
            {
                Trace.WriteLine(ex.ToString());
            }
            return null;
        }

        /// <summary>
        /// Runs after the logo button's password entry. DoEvents lets the cleared label repaint
        /// before the blocking restart in Start, and again afterwards so queued UI work catches up.
        /// </summary>
        private void logoButton1_AfterPassword()
        {
            try
            {
                label3D1.Text = string.Empty;
                
                Application.DoEvents();
                scale.Start();
                Start();
                Application.DoEvents();
            }
            catch (Exception ex)
            {
                ErrorDialog.ShowException(ex);
            }
        }

        /// <summary>
        /// Stops the station before password entry so nothing keeps running while the admin is in.
        /// </summary>
        private void logoButton1_BeforePassword()
        {
            try
            {
                Stop();
            }
            catch (Exception ex)
            {
                ErrorDialog.ShowException(ex);
            }
        }

        public void ResetLight()
        {
            scale.LightState = SeltaTro.Controls.TrafficLight.LightState.Green;
        }

        /// <summary>
        /// Clears the stored entries and zeroes the scale's average piece weight.
        /// </summary>
        private void Reset()
        {
            Entries.Clear();
            scale.AveragePieceWeight = 0;
        }

        /// <summary>
        /// The scales panel's button returns to the client panel with the menu.
        /// </summary>
        private void pnlScales_ButtonClicked(object sender, EventArgs e)
        {
            pnlClient.BringToFront();
        }

        /// <summary>
        /// Polls FRONT_LABEL so sequences and server steps can change the status text just by
        /// setting that variable; a missing value blanks the label.
        /// </summary>
        private void timer1_Tick(object sender, EventArgs e)
        {
            try
            {
                object Text = ZendaliaApplication.GetValue("FRONT_LABEL");
                if (Text == null)
                {
                    label3D1.Text = string.Empty;
                }
                else label3D1.Text = Text.ToString();
            }
            catch (Exception ex)
            {
                Trace.WriteLine(ex.ToString());
            }
        }
        /// <summary>
        /// Loads card reader settings at each Start. Each recognized model string maps to its
        /// reader model, and any other string selects the final fallback model. Mode 0 uses a
        /// serial port, any other value TCP. The baud index goes from 0 (300) to 8 (57600, the
        /// default), and any larger or negative index gives 115200. Bits 0 means 8 data bits and
        /// anything else 7. Parity 1 is odd, 2 is even, and any other value none. The reader is
        /// opened only for a port above 0, so the default of 0 leaves it closed.
        /// </summary>
        private void StartCardReader()
        {
            try
            {
                string Model = LocalSettings.ReadString("CardReader", "Model", "ZENDALIA");
                if (Model == "ZENDALIA") cardReader1.Model = SeltaTro.Serial.CardReaderModel.Chinese;
                else
                    if (Model == "HID") cardReader1.Model = SeltaTro.Serial.CardReaderModel.HID;
                    else
                        if (Model == "Deister") cardReader1.Model = SeltaTro.Serial.CardReaderModel.Deister;
                        else
                            if (Model == "TRES") cardReader1.Model = SeltaTro.Serial.CardReaderModel.TRES;
                            else
                                if (Model == "Simple") cardReader1.Model = SeltaTro.Serial.CardReaderModel.Simple;
                                else cardReader1.Model = SeltaTro.Serial.CardReaderModel.Patriot;

                if (LocalSettings.ReadInt("CardReader", "Mode", 0) == 0)
                    cardReader1.Mode = SeltaTro.Serial.UniPort.PortMode.COM;
                else cardReader1.Mode = SeltaTro.Serial.UniPort.PortMode.TCP;
                cardReader1.Host = LocalSettings.ReadString("CardReader", "Host", string.Empty);
                cardReader1.Port = LocalSettings.ReadInt("CardReader", "Port", 0);

                switch (LocalSettings.ReadInt("CardReader", "Baud", 8))
                {
                    case 0:
                        cardReader1.Baud = SeltaTro.Serial.UniPort.BaudRate.br300;
                        break;
                    case 1:
                        cardReader1.Baud = SeltaTro.Serial.UniPort.BaudRate.br600;
                        break;
                    case 2:
                        cardReader1.Baud = SeltaTro.Serial.UniPort.BaudRate.br1200;
                        break;
                    case 3:
                        cardReader1.Baud = SeltaTro.Serial.UniPort.BaudRate.br2400;
                        break;
                    case 4:
                        cardReader1.Baud = SeltaTro.Serial.UniPort.BaudRate.br4800;
                        break;
                    case 5:
                        cardReader1.Baud = SeltaTro.Serial.UniPort.BaudRate.br9600;
                        break;
                    case 6:
                        cardReader1.Baud = SeltaTro.Serial.UniPort.BaudRate.br19200;
                        break;
                    case 7:
                        cardReader1.Baud = SeltaTro.Serial.UniPort.BaudRate.br38400;
                        break;
                    case 8:
                        cardReader1.Baud = SeltaTro.Serial.UniPort.BaudRate.br57600;
                        break;
                    default:
                        cardReader1.Baud = SeltaTro.Serial.UniPort.BaudRate.br115200;
                        break;
                }
                if (LocalSettings.ReadInt("CardReader", "Bits", 0) == 0)
                    cardReader1.DataBits = SeltaTro.Serial.UniPort.DataWidth.db8;
                else cardReader1.DataBits = SeltaTro.Serial.UniPort.DataWidth.db7;
                switch (LocalSettings.ReadInt("CardReader", "Parity", 0))
                {
                    case 1:
                        cardReader1.Parity = SeltaTro.Serial.Parity.odd;
                        break;
                    case 2:
                        cardReader1.Parity = SeltaTro.Serial.Parity.even;
                        break;
                    default:
                        cardReader1.Parity = SeltaTro.Serial.Parity.none;
                        break;
                }
                if (cardReader1.Port > 0)
                    cardReader1.Open();
            }
            catch (Exception ex)
            {
                Trace.WriteLine(ex.ToString());
            }
        }

        /// <summary>
        /// Accepts each new card once. If the scale is unstable, the scan waits up to two minutes
        /// for it to settle and stay settled through a five-second recheck, then continues whether
        /// or not it settled. In local mode it runs the "Card Scanned" sequence with SiteCode and
        /// AccessCode set, unless another sequence is already running. In unattended mode the codes
        /// are sent to the server as ints.
        /// </summary>
        private void cardReader1_OnCardScanned(object sender)
        {
            try
            {
                if (cardReader1.AccessCode == LastCard)
                {
                    Trace.WriteLine(string.Format("Card {0} already scanned.", cardReader1.AccessCode));
                    return;
                }
                // Recorded before any waiting, so a second read of the same card during the wait
                // is dropped as a duplicate.
                LastCard = cardReader1.AccessCode;
                {
                    if (!scale.Stable)
                    {
                        Trace.WriteLine("Waiting for scale to stabilize");
                        DateTime dt = DateTime.Now.AddMinutes(2);
                        frmDialog.Instance.ShowIdleMessage("Waiting for scale to stabilize");
                        // The loop checks the scale in a tight cycle with no pause, except for the
                        // five-second sleep once the scale reports stable.
                        while (DateTime.Now <= dt)
                        {
                            if (scale.Stable)
                            {
                                System.Threading.Thread.Sleep(5000);
                                if (scale.Stable)
                                    break;
                            }
                            TimeSpan rem = dt.Subtract(DateTime.Now);
                            Trace.WriteLine(string.Format("{0} seconds remaining", rem.Seconds));
                        }
                        frmDialog.Instance.HideIdleMessage();
                    }

                    Trace.WriteLine(string.Format("Card {0} scanned", cardReader1.AccessCode));

                    if (string.IsNullOrEmpty(UnattendedSettings.Server))
                    {
                        if (CurrentSequence == null)
                        {
                            Trace.WriteLine("Calling Card_Scanned");
                            ZendaliaApplication.ClearVariables();
                            ZendaliaApplication.SetValue("SiteCode", cardReader1.SiteCode);
                            ZendaliaApplication.SetValue("AccessCode", cardReader1.AccessCode);
                            Sequence S = new Sequence();
                            S.Execute("Card Scanned");
                        }
                    }
                    else
                    {
                        unattended.SendCard((int)cardReader1.SiteCode, (int)cardReader1.AccessCode);
                    }
                }
            }
            catch (EAbort abort)
            {
                Trace.WriteLine("Card scan aborted.");
            }
            catch (Exception ex)
            {
                ErrorDialog.ShowException(ex);
            }
        }

        /// <summary>
        /// Shows the server's menu. ClearItems disposes the old local items first, then entries
        /// without a caption are skipped. The new items go straight to the gallery without entering
        /// Items and carry no images. Invoke blocks the calling thread until the menu is shown.
        /// </summary>
        public void ShowMenu(Unattended.MenuItem[] Items)
        {
            if (InvokeRequired)
            {
                this.Invoke(new MethodInvoker(() =>
                {
                    ShowMenu(Items);
                }));
            }
            else
            {
                ucMainMenu1.Visible = true;

                ClearItems();

                List<GalleryItem> itms = new List<GalleryItem>();

                foreach (Unattended.MenuItem mi in Items)
                {
                    if (string.IsNullOrEmpty(mi.Caption)) continue;
                    GalleryItem i = new GalleryItem();
                    i.Caption = mi.Caption;
                    i.Value = mi.Value;
                    itms.Add(i);
                }
                ucMainMenu1.PopulateGallery(itms);
            }
        }

        /// <summary>
        /// Hides the menu while the server is busy with a step; in local mode it does nothing.
        /// </summary>
        public void BlockMenu()
        {
            if (ucMainMenu1.InvokeRequired)
            {
                ucMainMenu1.Invoke(new MethodInvoker(() =>
                {
                    BlockMenu();
                }));
            }
            else
            {
                if (!string.IsNullOrEmpty(UnattendedSettings.Server))
                {
                    ucMainMenu1.Visible = false;
                }
            }
        }

        /// <summary>
        /// Counterpart of BlockMenu: shows the menu again, and only in unattended mode.
        /// </summary>
        public void UnblockMenu()
        {
            if (ucMainMenu1.InvokeRequired)
            {
                ucMainMenu1.Invoke(new MethodInvoker(() =>
                {
                    UnblockMenu();
                }));
            }
            else
            {
                if (!string.IsNullOrEmpty(UnattendedSettings.Server))
                {
                    ucMainMenu1.Visible = true;
                }
            }
        }
        /// <summary>
        /// Covers the weight display with the banner; the bitmap argument is not read.
        /// </summary>
        public void HideWeight(Bitmap Image)
        {
            LoadLogo();
            logo.BringToFront();
            logo.Visible = true;
        }

        /// <summary>
        /// Hiding the logo reveals whichever of the scale or simulator SelectScale last brought to
        /// the front.
        /// </summary>
        public void ShowWeight()
        {
            logo.Visible = false;
        }

        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Only the designer container is disposed here; child controls are disposed by the base
        /// class as members of Controls.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// pnlClient and pnlScales both fill the control, and BringToFront decides which is
        /// visible; the logo button raises BeforePassword and AfterPassword around password entry,
        /// which Stop and Start the station.
        /// </summary>
        private void InitializeComponent()
        {
            this.pnlClient = new System.Windows.Forms.Panel();
            this.ucMainMenu1 = new ucMainMenu();
            this.panel1 = new System.Windows.Forms.Panel();
            this.label3D1 = new SeltaTro.Controls.Label3D();
            this.logoButton1 = new SeltaTro.Controls.LogoButton();
            this.pnlTop = new System.Windows.Forms.Panel();
            this.pnlScales = new SeltaTro.Scales.ucScales();
            this.timer1 = new System.Windows.Forms.Timer();
            this.pnlClient.SuspendLayout();
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // pnlClient
            // 
            this.pnlClient.BackColor = System.Drawing.Color.White;
            this.pnlClient.Controls.Add(this.ucMainMenu1);
            this.pnlClient.Controls.Add(this.panel1);
            this.pnlClient.Controls.Add(this.pnlTop);
            this.pnlClient.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlClient.Location = new System.Drawing.Point(0, 0);
            this.pnlClient.Name = "pnlClient";
            this.pnlClient.Size = new System.Drawing.Size(547, 445);
            // 
            // ucMainMenu1
            // 
            this.ucMainMenu1.BackColor = System.Drawing.Color.Gainsboro;
            this.ucMainMenu1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ucMainMenu1.Location = new System.Drawing.Point(0, 128);
            this.ucMainMenu1.Name = "ucMainMenu1";
            this.ucMainMenu1.Size = new System.Drawing.Size(547, 271);
            this.ucMainMenu1.TabIndex = 4;
            this.ucMainMenu1.ItemClicked += new ucMainMenu.MenuItemClickedHandler(this.ucMainMenu1_ItemClicked);
            // 
            // panel1
            // 
            this.panel1.BackColor = System.Drawing.Color.White;
            this.panel1.Controls.Add(this.label3D1);
            this.panel1.Controls.Add(this.logoButton1);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel1.Location = new System.Drawing.Point(0, 399);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(547, 46);
            // 
            // label3D1
            // 
            this.label3D1.BackColor = System.Drawing.Color.White;
            this.label3D1.BorderColor = System.Drawing.Color.Black;
            this.label3D1.BorderWidth = 0;
            this.label3D1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.label3D1.Font = new System.Drawing.Font("Arial", 14F, System.Drawing.FontStyle.Bold);
            this.label3D1.ForeColor = System.Drawing.Color.Black;
            this.label3D1.HighlightColor = System.Drawing.Color.White;
            this.label3D1.Location = new System.Drawing.Point(0, 0);
            this.label3D1.Name = "label3D1";
            this.label3D1.Offset = 2;
            this.label3D1.Rotation = 0;
            this.label3D1.ShadowColor = System.Drawing.Color.DarkGray;
            this.label3D1.Size = new System.Drawing.Size(336, 46);
            this.label3D1.TabIndex = 1;
            this.label3D1.TextPosition = SeltaTro.Controls.TextAlignment.Center;
            this.label3D1.TextStyle = SeltaTro.Controls.TextStyle.Flat;
            // 
            // logoButton1
            // 
            this.logoButton1.BackColor = System.Drawing.Color.White;
            this.logoButton1.Dock = System.Windows.Forms.DockStyle.Right;
            this.logoButton1.IsPressed = false;
            this.logoButton1.Location = new System.Drawing.Point(336, 0);
            this.logoButton1.Name = "logoButton1";
            this.logoButton1.Size = new System.Drawing.Size(211, 46);
            this.logoButton1.TabIndex = 0;
            this.logoButton1.TechPassword = "<tech-password>";
            this.logoButton1.Text = "logoButton1";
            this.logoButton1.TimerDuration = 3;
            this.logoButton1.UserPassword = "<user-password>";
            this.logoButton1.BeforePassword += new SeltaTro.Controls.LogoButton.LogoEventHandler(this.logoButton1_BeforePassword);
            this.logoButton1.AfterPassword += new SeltaTro.Controls.LogoButton.LogoEventHandler(this.logoButton1_AfterPassword);
            // 
            // pnlTop
            // 
            this.pnlTop.BackColor = System.Drawing.Color.White;
            this.pnlTop.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlTop.Location = new System.Drawing.Point(0, 0);
            this.pnlTop.Name = "pnlTop";
            this.pnlTop.Size = new System.Drawing.Size(547, 128);
            // 
            // pnlScales
            // 
            this.pnlScales.BackColor = System.Drawing.Color.White;
            this.pnlScales.Caption = "Start";
            this.pnlScales.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlScales.Location = new System.Drawing.Point(0, 0);
            this.pnlScales.Name = "pnlScales";
            this.pnlScales.Size = new System.Drawing.Size(547, 445);
            this.pnlScales.TabIndex = 0;
            this.pnlScales.ButtonClicked += new System.EventHandler(this.pnlScales_ButtonClicked);
            // 
            // timer1
            // 
            this.timer1.Interval = 250;
            this.timer1.Tick += new System.EventHandler(this.timer1_Tick);
            // 
            // ucMain
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.Controls.Add(this.pnlClient);
            this.Controls.Add(this.pnlScales);
            this.Name = "ucMain";
            this.Size = new System.Drawing.Size(547, 445);
            this.pnlClient.ResumeLayout(false);
            this.panel1.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.Panel pnlTop;
        private System.Windows.Forms.Panel panel1;
        private SeltaTro.Controls.LogoButton logoButton1;
        private ucMainMenu ucMainMenu1;
        private System.Windows.Forms.Timer timer1;
        private SeltaTro.Controls.Label3D label3D1;
        private System.Windows.Forms.Panel pnlClient;
        /// <summary>
        /// Overview of the scales, shown before the menu when ShowScales is on and a scale named
        /// "S" exists.
        /// </summary>
        private SeltaTro.Scales.ucScales pnlScales;
    }
}
