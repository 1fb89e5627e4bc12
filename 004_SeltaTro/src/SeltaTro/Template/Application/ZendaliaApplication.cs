/*
 * Hosts the single open scale application, which is an SQL CE database file kept in the
 * Applications folder. It also holds a separate repository whose tables are generated from that
 * application's "Tables" and "Columns" rows. StartApplication runs one-time admin registration,
 * opens the application's Session, brings its schema up to date, builds the repository schema and
 * then starts the scale, transmit and scheduler services. Admin gallery items and registered
 * callbacks run stored sequences or open editor panels. A shared, case-insensitive variable store
 * resolves names in a fixed order: custom variables, then the in-memory dictionary, then
 * row.column lookups, then values persisted in the repository.
 */
using System;
using System.Collections.Generic;
using System.Data;
using SeltaTro.Data;
using System.IO;
using SeltaTro.Template.Code;
using SeltaTro.Template.Data;
using SeltaTro.Template.Tasks;
using SeltaTro.Garvevo;
using SeltaTro.Forms;
using SeltaTro.Controls;
using SeltaTro.Admin;
using SeltaTro.Template.Admin;
using SeltaTro.Utility;
using SeltaTro.Template.Forms;
using System.IO.Ports;
using Aurora.Properties;
using SeltaTro.Template.Reports;
using Exporter = SeltaTro.Template.Reports.Exporter;
namespace SeltaTro.Template.Application
{
    public static class ZendaliaApplication
    {
        /// <summary>
        /// Set by Initialize, so StartApplication registers the admin items and creates the
        /// repository only on its first call in the process.
        /// </summary>
        static bool IsInitialized;
        public delegate void VariableDelegate(string Name, Object Value);
        /// <summary>
        /// Backing multicast delegate for OnVariableChanged; SetValue raises it through
        /// DoVariableChanged with the upper-cased name.
        /// </summary>
        static event VariableDelegate _VariableChanged;
        public static event VariableDelegate OnVariableChanged
        {
            add
            {
                _VariableChanged += value;
            }
            remove
            {
                _VariableChanged -= value;
            }
        }



        public delegate void VarRequestHandler(Serial.VarRequestArguments args);
        /// <summary>
        /// Backing delegate for OnVariableNeeded; GetCustomVariable asks it for values that no
        /// built-in name answers.
        /// </summary>
        static event VarRequestHandler _VariableNeeded;
        public static event VarRequestHandler OnVariableNeeded
        {
            add
            {
                _VariableNeeded += value;
            }
            remove
            {
                _VariableNeeded -= value;
            }
        }
        /// <summary>
        /// A handler that throws stops the rest of the invocation list. The exception is only
        /// traced, so SetValue never fails because of a subscriber.
        /// </summary>
        static void DoVariableChanged(string Name, Object Value)
        {
            try
            {
                if (_VariableChanged != null)
                    _VariableChanged(Name, Value);
            }
            catch (Exception ex)
            {
                System.Diagnostics.Trace.WriteLine(ex.ToString());
            }
        }
        /// <summary>
        /// GetValue calls this first, so a non-null result here overrides any stored variable of
        /// the same name. "FRONT_LABEL" returns null on purpose, which sends that name on to the
        /// dictionary and database lookups. The name comparisons are case-sensitive. Every
        /// subscriber sees the same args object with the upper-cased name, and the last one to set
        /// Value decides the result. A throwing subscriber is traced and null is returned.
        /// </summary>
        static Object GetCustomVariable(string Name)
        {
            if (Name == "FRONT_LABEL")
                return null;
            if (Name == "LIGHT_THRESHOLD")
                return SeltaTro.Scales.ucTrafficLight.Threshold;
            if (_VariableNeeded != null)
            {
                try
                {
                    Serial.VarRequestArguments args = new Serial.VarRequestArguments();
                    args.Name = Name.ToUpper();
                    args.Value = null;
                    _VariableNeeded(args);
                    return args.Value;
                }
                catch (Exception ex)
                {
                    System.Diagnostics.Trace.WriteLine(String.Format("VAR '{0}': {1}", Name.ToUpper(), ex.ToString()));
                }
            }
            return null;
        }
        /// <summary>
        /// When false, OpenDatabase skips opening the repository and building its schema. Defaults
        /// to true.
        /// </summary>
        static bool _CreateDatabase = true;
        public static bool CreateDatabase
        {
            get { return _CreateDatabase; }
            set { _CreateDatabase = value; }
        }
        /// <summary>
        /// Null whenever no application is open, because CloseApplication always clears it.
        /// </summary>
        static Session _Session;
        public static Session Session
        {
            get { return _Session; }
        }
        /// <summary>
        /// Assigned by OpenApplication before the database is opened, so it holds the requested
        /// name even when opening fails. CloneApplication compares against it to decide whether the
        /// file must be released first.
        /// </summary>
        static string _Name;
        public static string Name
        {
            get { return _Name; }
        }
        /// <summary>
        /// Recomputed on each access from ScaleManager.ProgramFolder; application names are
        /// resolved to "&lt;name&gt;.sdf" inside this folder.
        /// </summary>
        public static string ApplicationFolder
        {
            get { return Path.Combine(ScaleManager.ProgramFolder, "Applications"); }
        }
        /// <summary>
        /// Created once by CreateRepository on the first StartApplication call. LoadValue,
        /// SaveValue, ClearVariable and CloseApplication dereference it without a null check.
        /// </summary>
        static Repository _Repository;
        public static Repository Repository
        {
            get { return _Repository; }
        }

        /// <summary>
        /// Registers the fixed admin entries. Callback entries all route to diade_ExecuteAction,
        /// which tells them apart by caption, so each caption registered here needs a matching case
        /// there. Panel entries open the given settings type instead. It also hooks the gallery
        /// setup event, which adds the per-application items.
        /// </summary>
        static void Initialize()
        {
            IsInitialized = true;
            // Register prompts
            AdminDialog.RegisterCallback("Ticket", "Copies", AdminGroup.Both, Resources.abacus, new AdminPageItem.CallbackHandler(diade_ExecuteAction));
            AdminDialog.RegisterCallback("Ticket", "Header", AdminGroup.Both, Resources.arrow_up, new AdminPageItem.CallbackHandler(diade_ExecuteAction));
            AdminDialog.RegisterCallback("Ticket", "Footer", AdminGroup.Both, Resources.arrow_down, new AdminPageItem.CallbackHandler(diade_ExecuteAction));
            AdminDialog.RegisterCallback("Ticket", "Templates", AdminGroup.Technician, Resources.document, new AdminPageItem.CallbackHandler(diade_ExecuteAction));

            AdminDialog.RegisterCallback("Reports", "Design", AdminGroup.Both, Resources.document, new AdminPageItem.CallbackHandler(diade_ExecuteAction));
            AdminDialog.RegisterCallback("Reports", "Export", AdminGroup.Both, Resources.export_database, new AdminPageItem.CallbackHandler(diade_ExecuteAction));
            AdminDialog.RegisterPanel("Reports", "Mail", AdminGroup.Both, Resources.mail, typeof(MailServerSettings));

            AdminDialog.RegisterCallback("Reports", "Send", AdminGroup.Both, Resources.edit, new AdminPageItem.CallbackHandler(diade_ExecuteAction));
            AdminDialog.RegisterCallback("I/O", "Interpreters", AdminGroup.Technician, Resources.info, new AdminPageItem.CallbackHandler(diade_ExecuteAction));
            AdminDialog.RegisterCallback("I/O", "Ports", AdminGroup.Technician, Resources.usb, new AdminPageItem.CallbackHandler(diade_ExecuteAction));
            AdminDialog.RegisterCallback("I/O", "Remote Scale", AdminGroup.Technician, Resources.balance, new AdminPageItem.CallbackHandler(diade_ExecuteAction));
            AdminDialog.RegisterCallback("I/O", "Setpoints", AdminGroup.Technician, Resources.aim, new AdminPageItem.CallbackHandler(diade_ExecuteAction));
            AdminDialog.RegisterCallback("I/O", "Transmits", AdminGroup.Technician, Resources.antenna2, new AdminPageItem.CallbackHandler(diade_ExecuteAction));
            AdminDialog.RegisterPanel("Hardware", "Card Reader", AdminGroup.Technician, Resources.credit_card, typeof(CardReaderSettings));
            AdminDialog.RegisterPanel("Ticket", "Aux Printer", AdminGroup.Both, Resources.print, typeof(AuxPrinterSettings));
            AdminDialog.RegisterPanel("Ticket", "Printer", AdminGroup.Both, Resources.print, typeof(SeltaTro.Admin.PrinterSettings));
            AdminDialog.RegisterPanel("System", "Auto Reboot", AdminGroup.Both, Resources.history, typeof(AutoRestart));//Configuracion de reinicio periodico
            LocalSettings.RegisterAdminItems();
            AdminDialog.OnGallerySetup += new AdminDialog.ItemHandler(AdminDialog_OnGallerySetup);
        }

        /// <summary>
        /// Rebuilt each time the admin gallery is populated. The two blocks are guarded separately,
        /// so a failure reading "Tables" still lets the AdminItems entries appear.
        /// </summary>
        static void AdminDialog_OnGallerySetup(object sender, AdminGroup mode, List<AdminPageItem> items)
        {
            // Create programming items
            try
            {
                if (mode == AdminGroup.User)
                {
                    // Only the User mode gets the Add/Edit/Delete entries, which are generated
                    // from each row of the application's Tables table.
                    DataTable items1 = Session.GetAllRecords("Tables");
                    foreach (DataRow rec in items1.Rows)
                    {
                        CreateItem(rec, "Add", items);
                        CreateItem(rec, "Edit", items);
                        CreateItem(rec, "Delete", items);
                    }

                }
            }
            catch (Exception exc)
            {
                System.Diagnostics.Trace.WriteLine(exc.ToString());
            }
            // Create other items
            try
            {
                // Rows with Mode 2 are included whatever mode is requested, in addition to rows
                // whose Mode equals the requested mode.
                DataTable items1 = Session.GetRecords("SELECT * FROM [AdminItems] WHERE [Mode]=@Param1 OR [Mode]=2", mode);
                foreach (DataRow Item in items1.Rows)
                {
                    string Name = "No Caption";
                    string Group = "No Group";
                    // A row without a Macro keeps Guid.Empty, and that value is what
                    // item_ExecuteAction later passes to Sequence.Execute.
                    Guid Sequence = Guid.Empty;

                    if (!Item.IsNull("Name"))
                        Name = Item["Name"].ToString();
                    if (!Item.IsNull("Group"))
                        Group = Item["Group"].ToString();
                    if (!Item.IsNull("Macro"))
                        Sequence = (Guid)Item["Macro"];

                    AdminPageItem itemx = new AdminPageItem();
                    itemx.Action = AdminPageItem.ItemType.Callback;
                    itemx.Mode = AdminGroup.User;
                    itemx.GroupName = Group;
                    itemx.Caption = Name;
                    itemx.Data = Sequence;
                    itemx.ExecuteAction += new AdminPageItem.CallbackHandler(item_ExecuteAction);
                    items.Add(itemx);
                }
            }
            catch (Exception exc)
            {
                System.Diagnostics.Trace.WriteLine(exc.ToString());
            }
        }
        /// <summary>
        /// Clears every in-memory variable before running the stored sequence, so the macro starts
        /// from an empty variable set. EAbort is treated as a user cancel and swallowed. Any other
        /// error is shown to the user.
        /// </summary>
        static void item_ExecuteAction(AdminPageItem item)
        {
            try
            {
                ClearVariables();
                Sequence sequence = new Sequence();
                sequence.Execute((Guid)item.Data);
            }
            catch (EAbort)
            {
                // Silent
            }
            catch (Exception exc)
            {
                ErrorDialog.ShowException(exc);
            }
        }
        /// <summary>
        /// ColumnName is "Add", "Edit" or "Delete" and is read as the Guid of the sequence to run.
        /// A null or empty Guid means that action is not offered for the table. For a table named
        /// "Products" with an Edit sequence, the caption becomes "EDIT\rProducts", with the group
        /// set to the table name.
        /// </summary>
        static void CreateItem(DataRow Table, string ColumnName, List<AdminPageItem> items)
        {
            if (Table.IsNull(ColumnName))
                return;
            Guid oid = (Guid)Table[ColumnName];
            if (oid == Guid.Empty)
                return;

            AdminPageItem item = new AdminPageItem();
            item.Action = AdminPageItem.ItemType.Callback;
            item.Mode = AdminGroup.User;
            item.GroupName = Table["Name"].ToString();
            item.Caption = String.Format("{0}\r{1}", ColumnName.ToUpper(), item.GroupName);
            item.Data = oid;
            item.ExecuteAction += new AdminPageItem.CallbackHandler(EditTable);
            items.Add(item);
        }
        /// <summary>
        /// Same flow as item_ExecuteAction: variables are cleared, the sequence stored in Item.Data
        /// runs, and EAbort is silent.
        /// </summary>
        static void EditTable(AdminPageItem Item)
        {
            try
            {
                Variables.Clear();
                Guid SequenceOid = (Guid)Item.Data;
                Sequence sequence = new Sequence();
                sequence.Execute(SequenceOid);
            }
            catch (EAbort)
            {
                // Silent
            }
            catch (Exception exc)
            {
                ErrorDialog.ShowException(exc);
            }
        }

        /// <summary>
        /// Dispatches on the caption, which equals the item name given to RegisterCallback in
        /// Initialize. A caption with no case here shows a "not implemented" error instead of
        /// throwing.
        /// </summary>
        static void diade_ExecuteAction(AdminPageItem item)
        {

            try
            {
                switch (item.Caption)
                {
                    case "Copies":
                        EditCopies();
                        break;
                    case "Header":
                        EditTemplate("Header");
                        break;
                    case "Footer":
                        EditTemplate("Footer");
                        break;
                    case "Export":
                        ExportReport();
                        break;
                    case "Design":
                        EditReports();
                        break;
                    case "Remote Scale":
                        EditRemoteScales();
                        break;
                    case "Send":
                        SendReport();
                        break;
                    case "Setpoints":
                        EditSetpoints();
                        break;
                    case "Ports":
                        EditPorts();
                        break;
                    case "Templates":
                        EditTemplates();
                        break;
                    case "Transmits":
                        EditTransmits();
                        break;
                    case "Interpreters":
                        EditInterpreters();
                        break;
                    case "Mail Server":
                        ScaleManager.ConfigureEmail();
                        break;
                    default:
                        ErrorDialog.ShowError(String.Format("Item '{0}' not implemented", item.Caption));
                        break;
                }
            }
            catch (Exception exc)
            {
                ErrorDialog.ShowException(exc);
            }
        }

        /// <summary>
        /// Each Edit* method below creates its manager panel in a using block, so the panel is
        /// disposed once PopupDlg.ShowPanel returns.
        /// </summary>
        public static void EditRemoteScales()
        {
            using (RemoteManager dlg = new RemoteManager())
            {
                dlg.Caption = "Remote Scales";
                PopupDlg.ShowPanel(dlg);
            }
        }

        static void EditInterpreters()
        {
            using (InterpreterManager dlg = new InterpreterManager())
            {
                dlg.Caption = "Interpreters";
                PopupDlg.ShowPanel(dlg);
            }
        }

        static void EditTemplates()
        {
            using (TemplateManager dlg = new TemplateManager())
            {
                dlg.Caption = "Templates";
                PopupDlg.ShowPanel(dlg);
            }
        }

        static void EditSetpoints()
        {
            using (SetpointManager dlg = new SetpointManager())
            {
                dlg.Caption = "Setpoints";
                PopupDlg.ShowPanel(dlg);
            }
        }

        static void EditPorts()
        {
            using (PortManager dlg = new PortManager())
            {
                dlg.Caption = "Ports";
                // Guid.Empty starts the port manager with no port preselected.
                dlg.Selected = Guid.Empty;
                PopupDlg.ShowPanel(dlg);
            }
        }

        static void EditTransmits()
        {
            using (TransmitManager dlg = new TransmitManager())
            {
                dlg.Caption = "Transmits";
                PopupDlg.ShowPanel(dlg);
            }
        }

        /// <summary>
        /// The setting is stored as an int but the numeric dialog works on a double. On OK the
        /// value is truncated, so entering 2.7 stores 2 copies. Cancel leaves the setting
        /// unchanged.
        /// </summary>
        static void EditCopies()
        {
            double x = SeltaTro.Utility.LocalSettings.ReadInt("Ticket", "Copies", 1);
            if (frmDialog.Instance.GetNumericValue("Ticket Copies", ref x) == System.Windows.Forms.DialogResult.OK)
                SeltaTro.Utility.LocalSettings.WriteInt("Ticket", "Copies", (int)x);
        }

        static void EditReports()
        {
            using (ReportManager dlg = new ReportManager())
            {
                dlg.Caption = "Reports";
                PopupDlg.ShowPanel(dlg);
            }
        }

        /// <summary>
        /// Returns quietly when no report is chosen. The file goes to the USB drive and is named
        /// from the report name plus the current time. In the time format, "hh" is a 12-hour hour,
        /// so exports made twelve hours apart get the same minute suffix.
        /// </summary>
        static void ExportReport()
        {
            DataRow Report = ReportManager.ChooseReport(null);
            if (Report == null)
                return;
            string name = Report["Name"].ToString();
            string filename = String.Format("{0} {1:MMddyyyy-hhmm}", name, DateTime.Now);
            string path = Path.Combine(ScaleManager.USBDrive, Path.ChangeExtension(filename, ".csv"));
            Exporter.Export(Report, path);
        }

        static void SendReport()
        {
            DataRow Report = ReportManager.ChooseReport(null);
            if (Report == null)
                return;
            string send_to = LocalSettings.ReadString("Email", "SendTo", String.Empty);
            // Cancel or an empty address cancels. The entered address is remembered for next time
            // before sending.
            if (frmDialog.Instance.GetStringValue("Send To", ref send_to) != System.Windows.Forms.DialogResult.OK || String.IsNullOrEmpty(send_to))
                return;
            LocalSettings.WriteString("Email", "SendTo", send_to);
            // Reports for mailing are written under ExternFolder\Reports, which is created on
            // demand.
            string ExternPath = Path.Combine(ScaleManager.ExternFolder, "Reports");
            if (!Directory.Exists(ExternPath))
            {
                Directory.CreateDirectory(ExternPath);
            }
            string name = Report["Name"].ToString();
            string filename = String.Format("{0} {1:MMddyyyy-hhmm}", name, DateTime.Now);
            string path = Path.Combine(ExternPath, Path.ChangeExtension(filename, ".csv"));
            // Exports without user interaction. Mail is attempted only if the file exists
            // afterwards, so a failed export ends without any message.
            Exporter.SilentExport(Report, path);
            if (File.Exists(path))
            {
                List<string> attach = new List<string>();
                attach.Add(path);
                if (ScaleManager.SendMail(send_to, Name, "See attached.", attach))
                {
                    frmDialog.Instance.ShowMessage("Success", String.Format("Report '{0}' sent", Name));
                }
                else
                {
                    ErrorDialog.ShowError(String.Format("Report '{0}' not sent", Name));
                }
            }
        }

        /// <summary>
        /// Edits the Templates row whose Name equals the argument and creates it if missing.
        /// Renaming is disabled because the name is the lookup key. Only an OK result writes back.
        /// Both the insert and the update set Hidden to 1.
        /// </summary>
        public static void EditTemplate(string Name)
        {
            using (TextEditor dlg = new TextEditor())
            {
                dlg.Caption = Name;
                dlg.Filename = Name;
                dlg.AllowRename = false;
                DataRow scale = Session.FindRecord("Templates", "Name", Name);
                if (scale != null)
                    if (!scale.IsNull("Template"))
                        dlg.Template = scale["Template"].ToString();
                if (PopupDlg.ShowPanel(dlg) == System.Windows.Forms.DialogResult.OK)
                {
                    if (scale == null)
                    {
                        Session.ExecSQL("INSERT INTO [Templates] ([Oid], [Name], [Template], [Hidden]) VALUES (@Param1, @Param2, @Param3, 1)", Guid.NewGuid(), Name, dlg.Template);
                    }
                    else
                    {
                        Session.ExecSQL("UPDATE [Templates] SET [Name]=@Param1, [Template]=@Param2, [Hidden]=1 WHERE [Oid]=@Param3", Name, dlg.Template, scale["Oid"]);
                    }
                }
            }
        }


        /// <summary>
        /// Must run before any application is opened or listed, because GetApplications and the
        /// .sdf paths assume this folder exists.
        /// </summary>
        private static void CreateApplicationFolder()
        {
            if (!Directory.Exists(ApplicationFolder))
                Directory.CreateDirectory(ApplicationFolder);
        }

        /// <summary>
        /// Describes the tables of an application database. OpenApplication passes it to
        /// Session.CreateUpdateSchema each time a file is opened. Every table gets a Guid "Oid"
        /// primary key from CreateTable. String size -1 means no length limit on the DataColumn.
        /// Guid columns hold the Oid of a row in another table, such as Steps.Sequence,
        /// Tables.Add/Edit/Delete or AdminItems.Macro pointing at Sequences.
        /// </summary>
        private static DataSet CreateApplicationSchema()
        {
            DataSet Result = new DataSet();

            DataTable Items = CreateTable(Result, "Menu");
            AddStringField(Items, "Caption", 50);
            AddGuidField(Items, "Sequence");
            AddImageField(Items, "Icon");
            AddIntField(Items, "Index");
            AddBooleanField(Items, "IsEnabled");

            Items = CreateTable(Result, "Sequences");
            AddStringField(Items, "Name", 50);
            AddGuidField(Items, "Table");
            AddGuidField(Items, "Template");

            Items = CreateTable(Result, "Steps");
            AddGuidField(Items, "Sequence");
            AddIntField(Items, "Action");
            AddStringField(Items, "Caption", 50);
            AddIntField(Items, "StepId");
            AddStringField(Items, "Value", 50);
            AddStringField(Items, "Variable", 50);
            AddStringField(Items, "DisplayMember", 50);
            AddStringField(Items, "ValueMember", 50);
            AddStringField(Items, "Filter", -1);
            AddGuidField(Items, "Table");
            AddGuidField(Items, "OnFail");
            AddGuidField(Items, "OnSuccess");

            Items = CreateTable(Result, "Items");
            AddGuidField(Items, "Step");
            AddIntField(Items, "Index");
            AddStringField(Items, "Caption", 50);
            AddStringField(Items, "Value", -1);
            AddGuidField(Items, "Sequence");

            Items = CreateTable(Result, "Tables");
            AddStringField(Items, "Name", 50);
            AddBooleanField(Items, "AddCustoms");
            AddGuidField(Items, "Add");
            AddGuidField(Items, "Delete");
            AddGuidField(Items, "Edit");
            AddStringField(Items, "DisplayField", 50);

            Items = CreateTable(Result, "Columns");
            AddGuidField(Items, "Table");
            AddStringField(Items, "Name", 50);
            AddIntField(Items, "DataType");
            AddIntField(Items, "MaxLength");

            Items = CreateTable(Result, "Templates");
            AddStringField(Items, "Name", 50);
            AddStringField(Items, "Template", -1);
            AddBooleanField(Items, "Hidden");

            Items = CreateTable(Result, "Reports");
            AddStringField(Items, "Name", 50);
            AddGuidField(Items, "Table");
            AddStringField(Items, "SQL", -1);
            AddStringField(Items, "Filter", -1);

            Items = CreateTable(Result, "Schedule");
            AddGuidField(Items, "Report");
            AddDateTimeField(Items, "Time");
            AddDateTimeField(Items, "LastExecuted");
            AddStringField(Items, "SendTo", -1);

            Items = CreateTable(Result, "AdminItems");
            AddStringField(Items, "Name", 50);
            AddStringField(Items, "Group", 50);
            AddGuidField(Items, "Macro");
            AddIntField(Items, "Mode");

            DataTable Setpoints = CreateTable(Result, "Setpoints");
            AddIntField(Setpoints, "Number");
            AddIntField(Setpoints, "Mode");
            AddIntField(Setpoints, "ActiveOn");
            AddIntField(Setpoints, "InactiveOn");
            AddGuidField(Setpoints, "ActiveMacro");
            AddGuidField(Setpoints, "InactiveMacro");
            AddIntField(Setpoints, "ActiveDelay");
            AddIntField(Setpoints, "InactiveDelay");
            AddIntField(Setpoints, "RemoteCommand");
            AddDoubleField(Setpoints, "Weight1");
            AddDoubleField(Setpoints, "Weight2");
            AddDoubleField(Setpoints, "Weight3");
            AddDoubleField(Setpoints, "Weight4");
            AddBooleanField(Setpoints, "IsActive");
            AddStringField(Setpoints, "Scale", 50);
            AddDateTimeField(Setpoints, "ActiveTime");
            AddDateTimeField(Setpoints, "InactiveTime");

            DataTable Ports = CreateTable(Result, "Ports");
            AddIntField(Ports, "Port");
            AddStringField(Ports, "Host", 50);
            AddIntField(Ports, "Mode");
            AddIntField(Ports, "Baud");
            AddIntField(Ports, "DataBits");
            AddIntField(Ports, "Parity");
            AddBooleanField(Ports, "Ignore", false);

            DataTable Scales = CreateTable(Result, "Scales");
            AddStringField(Scales, "Name", 50);
            AddGuidField(Scales, "Port");
            AddIntField(Scales, "Model");

            DataTable Transmits = CreateTable(Result, "Transmits");
            AddStringField(Transmits, "Name", 50);
            AddGuidField(Transmits, "Port");
            AddStringField(Transmits, "Format", -1);
            AddIntField(Transmits, "Mode");
            AddIntField(Transmits, "Preamble");
            AddIntField(Transmits, "Postamble");
            AddIntField(Transmits, "Model");
            AddStringField(Transmits, "Scale", 50);
            AddIntField(Transmits, "Interval");

            DataTable Interpreters = CreateTable(Result, "Interpreters");
            AddGuidField(Interpreters, "Port");
            AddStringField(Interpreters, "Name", 50);
            AddStringField(Interpreters, "Preamble", 50);
            AddStringField(Interpreters, "Postamble", 50);
            AddStringField(Interpreters, "Format", -1);
            AddGuidField(Interpreters, "Macro");

            return Result;
        }

        /// <summary>
        /// Adds the table to the DataSet with a Guid "Oid" column as its single-column primary key,
        /// before any other field is added.
        /// </summary>
        private static DataTable CreateTable(DataSet Schema, string TableName)
        {
            DataTable RetVal = new DataTable(TableName);
            DataColumn OID = RetVal.Columns.Add("Oid", typeof(Guid));
            RetVal.PrimaryKey = new DataColumn[] { OID };
            Schema.Tables.Add(RetVal);
            return RetVal;
        }

        private static void AddBooleanField(DataTable Table, string ColumnName)
        {
            Table.Columns.Add(ColumnName, typeof(bool));
        }
        /// <summary>
        /// Builds the DataColumn by hand so that a DefaultValue can be set; the column's default is
        /// set to false.
        /// </summary>
        private static void AddBooleanField(DataTable Table, string ColumnName, bool def)
        {
            DataColumn fld = new DataColumn();
            fld.ColumnName = ColumnName;
            fld.DataType = typeof(bool);
            fld.DefaultValue = false;
            Table.Columns.Add(fld);
        }

        private static void AddDateTimeField(DataTable Table, string ColumnName)
        {
            Table.Columns.Add(ColumnName, typeof(DateTime));
        }

        private static void AddDoubleField(DataTable Table, string ColumnName)
        {
            Table.Columns.Add(ColumnName, typeof(double));
        }

        private static void AddGuidField(DataTable Table, string ColumnName)
        {
            Table.Columns.Add(ColumnName, typeof(Guid));
        }

        private static void AddImageField(DataTable Table, string ColumnName)
        {
            Table.Columns.Add(ColumnName, typeof(byte[]));
        }

        private static void AddIntField(DataTable Table, string ColumnName)
        {
            Table.Columns.Add(ColumnName, typeof(int));
        }

        /// <summary>
        /// Size becomes DataColumn.MaxLength. A value of -1 leaves the length unbounded, as used
        /// for SQL, Filter and Template text.
        /// </summary>
        private static void AddStringField(DataTable Table, string ColumnName, int Size)
        {
            DataColumn xx = Table.Columns.Add(ColumnName, typeof(string));
            xx.MaxLength = Size;
        }

        /// <summary>
        /// Called once from StartApplication. Repository.Open happens later, in OpenDatabase.
        /// </summary>
        private static void CreateRepository()
        {
            _Repository = new Repository();
        }

        /// <summary>
        /// Repository schema: three fixed tables (Sequences, Variables and Schedule) plus one table
        /// per row of the open application's Tables table. It therefore needs Session to be open,
        /// and OpenDatabase calls it after OpenApplication has set Session up.
        /// </summary>
        private static DataSet BuildSchema()
        {
            DataSet Schema = new DataSet();
            DataTable Items = CreateTable(Schema, "Sequences");
            AddStringField(Items, "Name", 50);
            AddIntField(Items, "Number");
            DataTable Table = CreateTable(Schema, "Variables");
            AddStringField(Table, "Name", 50);
            AddStringField(Table, "Value", -1);

            DataTable Schedule = CreateTable(Schema, "Schedule");
            AddGuidField(Schedule, "Report");
            AddDateTimeField(Schedule, "Time");
            AddStringField(Schedule, "SendTo", -1);
            AddBooleanField(Schedule, "Enabled");

            DataTable Tables = Session.GetAllRecords("Tables");
            foreach (DataRow Record in Tables.Rows)
            {
                AddTableToSchema(Record, Schema);
            }

            return Schema;
        }

        /// <summary>
        /// Each generated table gets an Oid primary key and an IsActive flag, followed by one
        /// column per Columns row that points at this table's Oid. DataType is matched against the
        /// DataTypes enum. An unknown code throws, and OpenDatabase catches it, so the repository
        /// schema is not updated for any table.
        /// </summary>
        private static void AddTableToSchema(DataRow Source, DataSet Schema)
        {
            string Name = Source["Name"].ToString();
            Guid OID = (Guid)Source["Oid"];

            DataTable Table = new DataTable(Name);
            Schema.Tables.Add(Table);
            AddGuidField(Table, "Oid");
            AddBooleanField(Table, "IsActive");
            Table.PrimaryKey = new DataColumn[] { Table.Columns["Oid"] };

            DataTable Columns = Session.GetRecords("SELECT * FROM [Columns] WHERE [Table]=@Param1", OID);
            foreach (DataRow Column in Columns.Rows)
            {
                string ColumnName = Column["Name"].ToString();
                int DataType = Convert.ToInt32(Column["DataType"]);
                int MaxLength = Convert.ToInt32(Column["MaxLength"]);
                switch (DataType)
                {
                    case ((int)DataTypes.String):
                        AddStringField(Table, ColumnName, MaxLength);
                        break;
                    case ((int)DataTypes.Guid):
                        AddGuidField(Table, ColumnName);
                        break;
                    case ((int)DataTypes.Boolean):
                        AddBooleanField(Table, ColumnName);
                        break;
                    case ((int)DataTypes.Int):
                        AddIntField(Table, ColumnName);
                        break;
                    case ((int)DataTypes.Double):
                        AddDoubleField(Table, ColumnName);
                        break;
                    case ((int)DataTypes.DateTime):
                        AddDateTimeField(Table, ColumnName);
                        break;
                    case ((int)DataTypes.Image):
                        AddImageField(Table, ColumnName);
                        break;
                    default:
                        throw new Exception(String.Format("Unsupported type {0} for table {1}, column {2}", DataType, Name, ColumnName));
                }
            }
        }

        /// <summary>
        /// Both names are turned into "&lt;name&gt;.sdf" inside ApplicationFolder. File.Copy
        /// refuses to overwrite, so an existing clone name fails and returns false after an error
        /// dialog.
        /// </summary>
        public static bool CloneApplication(string Name, string Clone)
        {
            try
            {
                string SourceDB = Path.Combine(ApplicationFolder, Path.ChangeExtension(Name, ".sdf"));
                string CloneDB = Path.Combine(ApplicationFolder, Path.ChangeExtension(Clone, ".sdf"));
                // The open database is closed first so its file can be copied, then it is
                // reopened. The copy throws if the clone file already exists; the application is
                // reopened then too (it used to stay closed, leaving Session null).
                if (Name == _Name)
                {
                    CloseApplication();
                    try
                    {
                        File.Copy(SourceDB, CloneDB);
                    }
                    finally
                    {
                        OpenApplication(_Name);
                    }
                }
                else
                {
                    File.Copy(SourceDB, CloneDB);
                }
                return true;
            }
            catch (Exception ex)
            {
                ErrorDialog.ShowException(ex);
                return false;
            }
        }

        /// <summary>
        /// Repository is closed before the session. KeepOpen is cleared so that Close actually
        /// closes the connection. Errors are shown, and the finally block still nulls _Session, so
        /// callers can rely on Session being null afterwards.
        /// </summary>
        public static void CloseApplication()
        {
            try
            {
                try
                {
                    Repository.Close();
                    if (Session != null)
                    {
                        Session.KeepOpen = false;
                        Session.Close();
                        Session.Dispose();
                    }
                }
                catch (Exception ex)
                {
                    ErrorDialog.ShowException(ex);
                }
            }
            finally
            {
                _Session = null;
            }
        }

        /// <summary>
        /// Returns false when no application is open. Otherwise it inserts a row with a new Oid and
        /// the given name. Any database error is shown and reported as false.
        /// </summary>
        public static bool CreateSequence(string Name)
        {
            try
            {
                if (Session == null)
                    return false;
                Guid OID = Guid.NewGuid();
                Session.ExecSQL("INSERT INTO [Sequences](Oid, Name) VALUES(@Param1, @Param2)", OID, Name);
                return true;
            }
            catch (Exception ex)
            {
                ErrorDialog.ShowException(ex);
                return false;
            }
        }

        /// <summary>
        /// Path.GetFileName keeps the target inside ApplicationFolder, so "..\x" becomes "x.sdf". A
        /// missing file still returns true.
        /// </summary>
        public static bool DeleteApplication(string Name)
        {
            try
            {
                string Path = System.IO.Path.Combine(ApplicationFolder, System.IO.Path.GetFileName(System.IO.Path.ChangeExtension(Name, ".sdf")));
                if (File.Exists(Path))
                    File.Delete(Path);
                return true;
            }
            catch (Exception ex)
            {
                ErrorDialog.ShowException(ex);
                return false;
            }
        }

        /// <summary>
        /// Steps are deleted before the sequence row, so no step is left pointing at the deleted
        /// Oid. Only the one row returned by FindRecord for the name is removed.
        /// </summary>
        public static bool DeleteSequence(string Name)
        {
            try
            {
                if (Session == null)
                    return false;
                DataRow Record = Session.FindRecord("Sequences", "Name", Name);
                if (Record == null)
                    return false;
                Guid sequenceOID = (Guid)Record["Oid"];
                Session.ExecSQL("DELETE FROM [Steps] WHERE [Sequence]=@Param1", sequenceOID);
                Session.ExecSQL("DELETE FROM [Sequences] WHERE [Oid]=@Param1", sequenceOID);
                return true;
            }
            catch (Exception ex)
            {
                ErrorDialog.ShowException(ex);
                return false;
            }
        }
        /// <summary>
        /// Bubble sort of the full paths, compared ignoring case, with n-1 passes over adjacent
        /// pairs. For example, {"b.sdf", "A.sdf"} becomes {"A.sdf", "b.sdf"}. An empty or one-file
        /// folder skips the loops.
        /// </summary>
        public static string[] GetApplications() //@ Crear Orden alfabético
        {
            string[] files = Directory.GetFiles(ApplicationFolder, "*.sdf");
            string intercambia;
            for (int i = 0; i <= files.Length - 2; i++)
                for (int j = 0; j <= files.Length - 2; j++)
                {
                    if (String.Compare(files[j], files[j + 1], true) > 0)
                    {
                        intercambia = files[j + 1];
                        files[j + 1] = files[j];
                        files[j] = intercambia;

                    }
                }
            return files;
        }

        /// <summary>
        /// Any open application is closed first. The session is opened in KeepOpen mode on
        /// "&lt;name&gt;.sdf". The application schema is created or updated before OpenDatabase
        /// builds the repository, because BuildSchema reads this session's Tables and Columns. Any
        /// failure is shown and returns false.
        /// </summary>
        public static bool OpenApplication(string Name)
        {
            try
            {
                CloseApplication();
                _Name = Name;
                string path = Path.Combine(ApplicationFolder, Path.GetFileName(Path.ChangeExtension(Name, ".sdf")));
                _Session = new Session();
                Session.Provider = Session.Providers.SQLCe;
                Session.Catalog = path;
                Session.KeepOpen = true;
                Session.Open();
                DataSet Schema = CreateApplicationSchema();
                Session.CreateUpdateSchema(Schema);
                OpenDatabase();
                return true;
            }
            catch (Exception ex)
            {
                ErrorDialog.ShowException(ex);
                return false;
            }
        }

        private static void OpenDatabase()
        {
            try
            {
                // The catalog defaults to the start application's name with an .sdf extension. The
                // repository is opened and its schema built only when CreateDatabase is true and
                // the catalog does not end in "_XAF".
                string cato = LocalSettings.ReadString("Database", "Catalog", Path.ChangeExtension(AppPicker.StartApplication, ".sdf"));
                if (CreateDatabase)
                    if (!cato.EndsWith("_XAF")) // remote template
                    {
                        Repository.Open();
                        DataSet Schema = BuildSchema();
                        if (Schema.Tables.Count > 0)
                            Repository.session.CreateUpdateSchema(Schema);
                    }
            }
            catch (Exception ex)
            {
                ErrorDialog.ShowException(ex);
            }
        }

        /// <summary>
        /// Uses the same name-to-file mapping as DeleteApplication. Returns false without an error
        /// when the source file is missing. File.Move throws if the destination exists, which shows
        /// an error and returns false.
        /// </summary>
        public static bool RenameApplication(string Source, string Destination)
        {
            try
            {
                string SourceName = Path.Combine(ApplicationFolder, Path.GetFileName(Path.ChangeExtension(Source, ".sdf")));
                string DestinationName = Path.Combine(ApplicationFolder, Path.GetFileName(Path.ChangeExtension(Destination, ".sdf")));
                if (File.Exists(SourceName))
                {
                    File.Move(SourceName, DestinationName);
                    return true;
                }
                else
                    return false;
            }
            catch (Exception ex)
            {
                ErrorDialog.ShowException(ex);
                return false;
            }
        }

        /// <summary>
        /// The background services start only after the application opened successfully, so they
        /// never run against a null Session.
        /// </summary>
        public static void StartApplication(string Name)
        {
            if (!IsInitialized)
            {
                Initialize();
                CreateRepository();
            }
            CreateApplicationFolder();
            if (OpenApplication(Name))
            {
                ScaleManager.Start();
                Transmitter.Start();
                Scheduler.Start();
            }
        }

        /// <summary>
        /// Stops only the three services; the application database and repository stay open.
        /// </summary>
        public static void StopApplicatiion()
        {
            ScaleManager.Stop();
            Transmitter.Stop();
            Scheduler.Stop();
        }

        /// <summary>
        /// Unlike the admin callbacks, these overloads neither clear variables nor catch EAbort, so
        /// the caller receives every exception.
        /// </summary>
        public static void ExecuteSequence(string Name)
        {
            Sequence sequence = new Sequence();
            sequence.Execute(Name);
        }

        public static void ExecuteSequence(Guid Oid)
        {
            Sequence sequence = new Sequence();
            sequence.Execute(Oid);
        }

        /// <summary>
        /// Keys are upper-case names as written by SetValue. The dictionary holds scalars and also
        /// DataRows, which GetValue can read with "ROW.COLUMN" names.
        /// </summary>
        static Dictionary<string, Object> _Variables = new Dictionary<string, Object>();
        public static Dictionary<string, Object> Variables { get { return _Variables; } }
        /// <summary>
        /// Reads the persisted value from the repository's Variables table. Returns null for an
        /// empty name, a closed repository session or an unknown name. The value column is text, so
        /// a saved number comes back as a string.
        /// </summary>
        public static Object LoadValue(string Variable)
        {
            if (String.IsNullOrEmpty(Variable))
            {
                return null;
            }
            else if (Repository.session.IsOpen == false)
            {
                return null;
            }
            else
            {
                DataRow value = Repository.session.FindRecord("Variables", "Name", Variable);
                if (value == null)
                    return null;
                else
                    return value["Value"];
            }
        }


        /// <summary>
        /// Persists the current value as text, inserting a new Variables row or updating the
        /// existing one by Oid. A variable whose value resolves to null is not saved.
        /// </summary>
        public static void SaveValue(string Variable)
        {
            Object obj = GetValue(Variable);
            if (obj == null)
                return;
            System.Diagnostics.Trace.WriteLine(String.Format("Save variable '{0}'", Variable));
            DataRow value = Repository.session.FindRecord("Variables", "Name", Variable);
            if (value == null)
            {
                Repository.session.ExecSQL("INSERT INTO [Variables] ([Oid],[Name],[Value]) VALUES (@Param1,@Param2,@Param3)", Guid.NewGuid(), Variable, obj.ToString());
            }
            else
            {
                Repository.session.ExecSQL("UPDATE [Variables] SET [Value]=@Param1 WHERE [Oid]=@Param2", obj.ToString(), value["Oid"]);
            }
        }

        /// <summary>
        /// Lookup order: custom or event-supplied values, then the in-memory dictionary by
        /// upper-case name, then "ROW.COLUMN" against a DataRow variable, then the repository. For
        /// "ticket.net", if TICKET holds a DataRow with a NET column, that column is returned, or
        /// DBNull.Value when it is null, so that null still means "not found". Names with more than
        /// one dot fall through to LoadValue.
        /// </summary>
        public static Object GetValue(string Name)
        {
            if (String.IsNullOrEmpty(Name))
                return null;
            string TopName = Name.ToUpper();
            Object cv = GetCustomVariable(Name);
            if (cv != null)
            {
                return cv;
            }
            else if (Variables.ContainsKey(TopName))
                return Variables[TopName];
            else
            {
                int p = TopName.IndexOf('.');
                if (p > 0)
                {
                    string[] q = TopName.Split('.');
                    if (q.Length == 2)
                        if (Variables.ContainsKey(q[0]))
                        {
                            DataRow table = Variables[q[0]] as DataRow;
                            if (table != null && table.Table.Columns.IndexOf(q[1]) >= 0)
                                if (table.IsNull(q[1]))
                                {
                                    return DBNull.Value;
                                }
                                else
                                {
                                    return table[q[1]];
                                }
                        }
                }
                return LoadValue(Name);
            }
        }
        /// <summary>
        /// The in-memory entry stays but is set to null, so listeners see the change. The persisted
        /// row is then deleted by name.
        /// </summary>
        public static void ClearVariable(string Name)
        {
            SetValue(Name, null);
            Repository.session.ExecSQL("DELETE FROM [Variables] WHERE [Name]=@Param1", Name);
        }
        /// <summary>
        /// Throws on an empty name. The value is stored under the upper-cased name, and null values
        /// are kept as entries. Listeners receive the upper-cased name after the dictionary is
        /// updated.
        /// </summary>
        public static void SetValue(string Name, Object Value)
        {
            if (String.IsNullOrEmpty(Name))
                throw new Exception("Variable name not specified");
            if (Value == null)
                System.Diagnostics.Trace.WriteLine(String.Format("*{0}=NULL", Name));
            else
                System.Diagnostics.Trace.WriteLine(String.Format("*{0}={1}", Name, Value.ToString()));
            string TopName = Name.ToUpper();
            if (Variables.ContainsKey(TopName))
                Variables[TopName] = Value;
            else
                Variables.Add(TopName, Value);
            DoVariableChanged(TopName, Value);
        }
        /// <summary>
        /// Removes only the in-memory variables; values saved in the repository remain available
        /// through LoadValue.
        /// </summary>
        public static void ClearVariables()
        {
            Variables.Clear();
        }
    }
}
