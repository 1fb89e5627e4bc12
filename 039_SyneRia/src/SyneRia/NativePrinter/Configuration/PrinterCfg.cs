/*
 * Keeps one printer configuration record in the "Print" table and lets the user edit it.
 * PrinterCfg holds the values. PrinterCfgRepository turns a record into INSERT, UPDATE and CREATE
 * TABLE statements and maps rows back. The PrinterCfgDbManager singleton ties them together with
 * captions and the allowed choices. Init must run on the manager before Configuration is read,
 * because the repository is only created there; Configuration then loads the stored row, or
 * inserts a default one when none is found, and PrinterCfgEditor shows that record in an editor
 * whose alias lists come from the local printer service.
 */
using System;
using System.Collections.Generic;
using ManagedFramework.Device.Printer;
using AdvUIControls;
using DBLib;
using Utility = DBLib.Utility;
using System.Data;
using AdvUIDataManager;
using System.Windows.Forms;
using Log;
using AdvUIDataManager.Editor;
using DBLib.DataManager;
using DesignPatterns;
using SyneRia.Resource;
namespace SyneRia.NativePrinter.Configuration
{
    #region PrinterCfg
    /// <summary>
    /// One row of the Print table, keyed by Instance; every setter ends in CheckPropertyChanged
    /// with the property name, and the manager calls ResetState on a record before handing it out.
    /// </summary>
    public class PrinterCfg : EditableObject, IInstanceObject
    {
        #region Definition
        /// <summary>
        /// Sizes the Instance primary-key column in CreateTable; the repository's Create and Update
        /// do not check this limit.
        /// </summary>
        public const int Instance_Max_Length = 20;
        /// <summary>
        /// These four limits are used in three places: the property setters, the repository's
        /// checks before each INSERT or UPDATE, and the NVARCHAR widths in CreateTable, so changing
        /// one changes all of them.
        /// </summary>
        public const int WeighingPrinter_Max_Length = 20;
        public const int DeviceBehaviorAfterSecondaryPrinterFaults_Max_Length = 20;
        public const int MainPrinterAlias_Max_Length = 20;
        public const int SecondaryPrinterAlias_Max_Length = 20;

        private string _Instance;
        private string _WeighingPrinter;
        private string _DeviceBehaviorAfterSecondaryPrinterFaults;
        private string _MainPrinterAlias;
        private string _SecondaryPrinterAlias;
        /// <summary>
        /// Nullable: a record can carry no value here, and NumLfToBypassTMU295InputW then reports 0
        /// instead of null.
        /// </summary>
        private Int32? _LfToBypassTMU295InputW;

        public string Instance
        {
            get { return _Instance; }
            set {
                if (_Instance != null && Instance.Length > Instance_Max_Length)
                {
                    throw new ArgumentException("Max length for Instance is " +
                        Instance_Max_Length);
                }
                CheckPropertyChanged("Instance", ref _Instance, ref value);
            } 
        }

        /// <summary>
        /// Through the editor's radio buttons this holds PrinterCfgDbManager.MainPrinter ("Main")
        /// or BothPrinter ("Both"); the default record that Configuration creates uses "Main".
        /// </summary>
        public string WeighingPrinter
        {
            get { return _WeighingPrinter; }
            set {
                if (_WeighingPrinter != null && WeighingPrinter.Length > WeighingPrinter_Max_Length)
                {
                    throw new ArgumentException("Max length for WeighingPrinter is " +
                        WeighingPrinter_Max_Length);
                }
                CheckPropertyChanged("WeighingPrinter", ref _WeighingPrinter, ref value);
            }
        }

        /// <summary>
        /// Through the editor this holds PrinterCfgDbManager.Stop or GoOn; the default record that
        /// Configuration creates uses Stop.
        /// </summary>
        public string DeviceBehaviorAfterSecondaryPrinterFaults
        {
            get { return _DeviceBehaviorAfterSecondaryPrinterFaults; }
            set {
                if (_DeviceBehaviorAfterSecondaryPrinterFaults != null && DeviceBehaviorAfterSecondaryPrinterFaults.Length > DeviceBehaviorAfterSecondaryPrinterFaults_Max_Length)
                {
                    throw new ArgumentException("Max length for DeviceBehaviorAfterSecondaryPrinterFaults is " +
                        DeviceBehaviorAfterSecondaryPrinterFaults_Max_Length);
                }
                CheckPropertyChanged("DeviceBehaviorAfterSecondaryPrinterFaults", ref _DeviceBehaviorAfterSecondaryPrinterFaults, ref value);
            }
        }

        public string MainPrinterAlias
        {
            get { return _MainPrinterAlias; }
            set {
                // The incoming value is tested, so a 21-character alias throws ArgumentException
                // before CheckPropertyChanged runs and the field keeps its old value; null passes
                // and is stored.
                if (value != null && value.Length > MainPrinterAlias_Max_Length)
                {
                    throw new ArgumentException("Max length for MainPrinterAlias is " +
                        MainPrinterAlias_Max_Length);
                }
                CheckPropertyChanged("MainPrinterAlias", ref _MainPrinterAlias, ref value);
            }
        }

        public string SecondaryPrinterAlias
        {
            get { return _SecondaryPrinterAlias; }
            set {
                // Same rule as MainPrinterAlias: null is accepted, and anything over 20 characters
                // throws without changing the field.
                if (value != null && value.Length > SecondaryPrinterAlias_Max_Length)
                {
                    throw new ArgumentException("Max length for SecondaryPrinterAlias is " +
                        SecondaryPrinterAlias_Max_Length);
                }
                CheckPropertyChanged("SecondaryPrinterAlias", ref _SecondaryPrinterAlias, ref value);
            }
        }

        public int? LfToBypassTMU295InputW
        {
            get { return _LfToBypassTMU295InputW; }
            set { CheckPropertyChanged("LfToBypassTMU295InputW", ref _LfToBypassTMU295InputW, ref value); }
        }
        #endregion
    }
    #endregion

    #region PrinterCfgDbManager
    /// <summary>
    /// Singleton data manager for the Print table. The constructor registers captions and choice
    /// lists, Init creates the repository, and Configuration returns the stored record.
    /// </summary>
    public class PrinterCfgDbManager : ADataManager<PrinterCfg>
    {
        #region Constant Member
        /// <summary>
        /// Key value given to the record that Configuration inserts when no record is found.
        /// </summary>
        private const string SingleInstance = "SingleInstance";
        public const string pAlways = "Always";
        public const string pPredetermined = "Predetermined";
        public const string pNotZero = "Not Zero";
        /// <summary>
        /// Stored values offered for WeighingPrinter and for
        /// DeviceBehaviorAfterSecondaryPrinterFaults; the database keeps these strings, not the
        /// localized labels.
        /// </summary>
        public const string MainPrinter = "Main";
        public const string BothPrinter = "Both";
        public const string Stop = "Stop";
        public const string GoOn = "Go On";
        /// <summary>
        /// Value given to LfToBypassTMU295InputW in a newly created default record only; a stored
        /// null still reads as 0 through NumLfToBypassTMU295InputW.
        /// </summary>
        public const int DefaultLfBypassInputW = 15;
        #endregion

        #region Member
        public override string TextHeader
        {
            get { return pTextHeader; }
            set { pTextHeader = value; }
        }
        private PrinterCfgRepository pRepository;
        private static PrinterCfgDbManager pPrinterCfgDbMgr;
        #endregion

        #region Override Member
        /// <summary>
        /// Field initializer, so the localized caption is in place before the constructor runs;
        /// TextHeader reads and writes this field, and the editor uses it as its window caption.
        /// </summary>
        public string pTextHeader = SyneRia.Resource.Resource.txt_caption;
        /// <summary>
        /// Private, so the only instance comes from PrinterCfgDbMgr; registers a caption and a
        /// resource text for each editable property, then the allowed stored values for the two
        /// radio-button properties.
        /// </summary>
        private PrinterCfgDbManager()
        {
            AddCaption("WeighingPrinter", SyneRia.Resource.Resource.txt_weighingPrinter, SyneRia.Resource.Resource.WeighingPrinters);
            AddCaption("DeviceBehaviorAfterSecondaryPrinterFaults", SyneRia.Resource.Resource.txt_afterScondaryFault, SyneRia.Resource.Resource.SecondaryPrinterFaults);
            AddCaption("MainPrinterAlias", SyneRia.Resource.Resource.txt_mainPrinter, SyneRia.Resource.Resource.MainPrinterAlias);
            AddCaption("SecondaryPrinterAlias", SyneRia.Resource.Resource.txt_secondaryPrinter, SyneRia.Resource.Resource.SecondaryPrinterAlias);
            AddCaption("LfToBypassTMU295InputW", SyneRia.Resource.Resource.txt_LfToBypassTMU295InputW, SyneRia.Resource.Resource.LfToBypassTMU295InputW);

            // Pairs each stored constant with its localized label; the editor's RadioButtonBoxItem
            // bound to WeighingPrinter offers these entries.
            AddDataSourceItem("WeighingPrinter", MainPrinter, SyneRia.Resource.Resource.txt_weighingPrinterMain);
            AddDataSourceItem("WeighingPrinter", BothPrinter, SyneRia.Resource.Resource.txt_weighingBoth);

            AddDataSourceItem("DeviceBehaviorAfterSecondaryPrinterFaults", Stop, SyneRia.Resource.Resource.txt_afterScondaryFaultStop);
            AddDataSourceItem("DeviceBehaviorAfterSecondaryPrinterFaults", GoOn, SyneRia.Resource.Resource.txt_afterScondaryFaultGo);

        }
        /// <summary>
        /// Matches the primary-key column that CreateTable defines and the WHERE column that Update
        /// uses.
        /// </summary>
        public override string TableKey
        {
            get { return "Instance"; }
        }
        /// <summary>
        /// Must stay equal to PrinterCfgRepository.TableName and to the "[Print]" literal in the
        /// repository's SQL.
        /// </summary>
        public override string TableName
        {
            get { return "Print"; }
        }
        public PrinterCfgRepository Repository
        {
            get { return pRepository; }
        }
        /// <summary>
        /// The same object as Repository, exposed through the base interface; null until Init runs.
        /// </summary>
        public override IRepository<PrinterCfg> IRepository
        {
            get { return pRepository; }
        }
        public override PrinterCfg Create()
        {
            return new PrinterCfg();
        }
        #endregion

        #region DB Management
        /// <summary>
        /// Created on first access, and the same instance is returned afterwards; this getter does
        /// not call Init, so the instance has no repository until Init is called on it.
        /// </summary>
        public static PrinterCfgDbManager PrinterCfgDbMgr
        {
            get
            {
                if (pPrinterCfgDbMgr == null)
                {
                    pPrinterCfgDbMgr = new PrinterCfgDbManager();
                }
                return pPrinterCfgDbMgr;
            }
        }
        #region Configuration
        /// <summary>
        /// Yields the stored record, a newly inserted default record, or null when any step throws;
        /// the error is logged first.
        /// </summary>
        public PrinterCfg Configuration
        {
            get
            {
                try
                {
                    // A null result is taken to mean that nothing is stored yet, which leads to
                    // the default record below.
                    PrinterCfg tPrinterCfg = Repository.Select(string.Empty);
                    if (tPrinterCfg == null)
                    {
                        tPrinterCfg = new PrinterCfg();
                        // The default sets the key and the two columns that CreateTable declares
                        // NOT NULL; both aliases stay null, and LfToBypassTMU295InputW gets 15.
                        tPrinterCfg.Instance = SingleInstance;
                        tPrinterCfg.WeighingPrinter = MainPrinter;
                        tPrinterCfg.DeviceBehaviorAfterSecondaryPrinterFaults = Stop;
                        tPrinterCfg.LfToBypassTMU295InputW = DefaultLfBypassInputW;
                        // Inserted at once, so the next read of Configuration finds this row
                        // instead of creating another.
                        Repository.Create(tPrinterCfg);
                    }
                    // Runs on both loaded and newly created records, after all the setters above
                    // have fired.
                    tPrinterCfg.ResetState();
                    return tPrinterCfg;
                }
                catch (Exception ex)
                {
                    // Also reached when Init has not run, because Repository is still null; the
                    // editor then receives null as its DataSource.
                    LogFile.ShowError(ex);
                    return null;
                }
            }
        }
        #endregion
        #endregion

        #region Get Methods
        /// <summary>
        /// Reads the record held by Manager.Instance, not Configuration. Example: a record with a
        /// null value gives 0, a record holding 15 gives 15, and no record at all gives 0.
        /// </summary>
        public static int NumLfToBypassTMU295InputW()
        {
            PrinterCfg tPrinterCfg = Manager.Instance.PrinterCfg;
            if (tPrinterCfg == null)
            {
                return 0;
            }
            return tPrinterCfg.LfToBypassTMU295InputW ?? 0;
        }
        #endregion

        #region Override IRepository Methods
        /// <summary>
        /// Order matters: the base setup runs first, then the repository is built on the same
        /// connection and InitTable is given the command.
        /// </summary>
        public override void Init(DispatcherConnection connectionManager, IDbCommand command)
        {
            base.Init(connectionManager, command);
            pRepository = new PrinterCfgRepository(connectionManager);
            pRepository.InitTable(command);
        }
        #endregion
    }
    #endregion

    #region PrinterCfgEditor
    /// <summary>
    /// Opens the printer settings editor on the record from Configuration. Each added item binds to
    /// a PrinterCfg property by name.
    /// </summary>
    public class PrinterCfgEditor
    {
        public static void Show()
        {
            EditorManager<PrinterCfg> editorManager = new EditorManager<PrinterCfg>();
            // Configuration may return null after a logged error, and that null is passed on as
            // the DataSource.
            editorManager.DataSource = PrinterCfgDbManager.PrinterCfgDbMgr.Configuration;
            editorManager.EditorCaption = PrinterCfgDbManager.PrinterCfgDbMgr.TextHeader;
            editorManager.DataManager = PrinterCfgDbManager.PrinterCfgDbMgr;
            editorManager.HelpVisible = true;
            editorManager.RowsNumber = 4;

            editorManager.AddItem(new RadioButtonBoxItem()
            {
                BindingDataMember = "WeighingPrinter"
            });
            editorManager.AddItem(new RadioButtonBoxItem()
            {
                BindingDataMember = "DeviceBehaviorAfterSecondaryPrinterFaults"
            });
            // The alias choices come from the local printer service. A null list leaves the array
            // null, and both alias lists share this one array.
            List<String> tPrinterAliasList = ManagedFramework.Device.Printer.PrinterService.Instance.GetLocalAliasList();
            String[] tPrinterAliasArray = null;
            if (tPrinterAliasList != null)
            {
                tPrinterAliasArray = tPrinterAliasList.ToArray();
            }
            editorManager.AddItem(new ListItem()
            {
                BindingDataMember = "MainPrinterAlias",
                StringData = tPrinterAliasArray
            });
            editorManager.AddItem(new ListItem()
            {
                BindingDataMember = "SecondaryPrinterAlias",
                StringData = tPrinterAliasArray
            });
            // At most two characters with an integer keyboard, so values from the text box stay
            // within two digits.
            editorManager.AddItem(new TextBoxItem()
            {
                BindingDataMember = "LfToBypassTMU295InputW",
                MaxLength = 2,
                VirtualKeyboardType = AdvUITextBox.DataTypeEnum.Integer
            });
            editorManager.ShowWindow();
        }
    }
    #endregion

    #region PrinterCfgRepository
    /// <summary>
    /// SQL access for PrinterCfg; the constructor is internal and is called from the manager's
    /// Init.
    /// </summary>
    public class PrinterCfgRepository : InstanceRepository<PrinterCfg>
    {
        #region Properties
        #region TableNames
        public override string TableName
        {
            get { return "Print"; }
        }
        #endregion
        #endregion

        #region Constructors
        internal PrinterCfgRepository(DispatcherConnection manager)
            : base(manager)
        { }
        #endregion

        #region Methods
        #region Create (Insert)
        /// <summary>
        /// Returns 0 for a null item without touching the command. Otherwise each string is
        /// length-checked against the shared limits (Instance is not), and the value from
        /// ExecuteNonQuery is returned.
        /// </summary>
        public override int Create(PrinterCfg item, IDbCommand command)
        {
            if (item == null)
            {
                return 0;
            }
            if (item.WeighingPrinter != null && item.WeighingPrinter.Length > PrinterCfg.WeighingPrinter_Max_Length)
            {
                throw new ArgumentException("Max length for WeighingPrinter is " + PrinterCfg.WeighingPrinter_Max_Length);
            }
            if (item.DeviceBehaviorAfterSecondaryPrinterFaults != null && item.DeviceBehaviorAfterSecondaryPrinterFaults.Length > PrinterCfg.DeviceBehaviorAfterSecondaryPrinterFaults_Max_Length)
            {
                throw new ArgumentException("Max length for DeviceBehaviorAfterSecondaryPrinterFaults is " + PrinterCfg.DeviceBehaviorAfterSecondaryPrinterFaults_Max_Length);
            }
            if (item.MainPrinterAlias != null && item.MainPrinterAlias.Length > PrinterCfg.MainPrinterAlias_Max_Length)
            {
                throw new ArgumentException("Max length for MainPrinterAlias is " + PrinterCfg.MainPrinterAlias_Max_Length);
            }
            if (item.SecondaryPrinterAlias != null && item.SecondaryPrinterAlias.Length > PrinterCfg.SecondaryPrinterAlias_Max_Length)
            {
                throw new ArgumentException("Max length for SecondaryPrinterAlias is " + PrinterCfg.SecondaryPrinterAlias_Max_Length);
            }
            // Placeholder {5} is unquoted because LfToBypassTMU295InputW is an INT column; the
            // five string placeholders are quoted.
            command.CommandText =
                "INSERT INTO [Print] (Instance, WeighingPrinter, DeviceBehaviorAfterSecondaryPrinterFaults, MainPrinterAlias, SecondaryPrinterAlias, LfToBypassTMU295InputW) VALUES ('{0}', '{1}', '{2}', '{3}', '{4}', {5})";

            command.CommandText = string.Format(
                command.CommandText,
                Utility.GetValue(item.Instance),
                Utility.GetValue(item.WeighingPrinter),
                Utility.GetValue(item.DeviceBehaviorAfterSecondaryPrinterFaults),
                Utility.GetValue(item.MainPrinterAlias),
                Utility.GetValue(item.SecondaryPrinterAlias),
                Utility.GetValue(item.LfToBypassTMU295InputW));

            return command.ExecuteNonQuery();
        }
        #endregion
        #region GetItem
        /// <summary>
        /// Fills a new record through its public setters, so each assignment goes through
        /// CheckPropertyChanged; Configuration calls ResetState after loading.
        /// </summary>
        protected override PrinterCfg GetItem(IDataReader reader)
        {
            PrinterCfg tPrinterCfg = new PrinterCfg();
            {
                tPrinterCfg.Instance = this.GetStringField(reader["Instance"]);
                tPrinterCfg.WeighingPrinter = this.GetStringField(reader["WeighingPrinter"]);
                tPrinterCfg.DeviceBehaviorAfterSecondaryPrinterFaults = this.GetStringField(reader["DeviceBehaviorAfterSecondaryPrinterFaults"]);
                tPrinterCfg.MainPrinterAlias = this.GetStringField(reader["MainPrinterAlias"]);
                tPrinterCfg.SecondaryPrinterAlias = this.GetStringField(reader["SecondaryPrinterAlias"]);
                tPrinterCfg.LfToBypassTMU295InputW = this.GetIntField(reader["LfToBypassTMU295InputW"]);
            }
            return tPrinterCfg;
        }
        #endregion
        #region Save (Update)
        /// <summary>
        /// Same null handling and length checks as Create; the row is found by Instance, which is
        /// never changed, and 0 rows are affected when no row has that key.
        /// </summary>
        public override int Update(PrinterCfg item, IDbCommand command)
        {
            if (item == null)
            {
                return 0;
            }
            if (item.WeighingPrinter != null && item.WeighingPrinter.Length > PrinterCfg.WeighingPrinter_Max_Length)
            {
                throw new ArgumentException("Max length for WeighingPrinter is " + PrinterCfg.WeighingPrinter_Max_Length);
            }
            if (item.DeviceBehaviorAfterSecondaryPrinterFaults != null && item.DeviceBehaviorAfterSecondaryPrinterFaults.Length > PrinterCfg.DeviceBehaviorAfterSecondaryPrinterFaults_Max_Length)
            {
                throw new ArgumentException("Max length for DeviceBehaviorAfterSecondaryPrinterFaults is " + PrinterCfg.DeviceBehaviorAfterSecondaryPrinterFaults_Max_Length);
            }
            if (item.MainPrinterAlias != null && item.MainPrinterAlias.Length > PrinterCfg.MainPrinterAlias_Max_Length)
            {
                throw new ArgumentException("Max length for MainPrinterAlias is " + PrinterCfg.MainPrinterAlias_Max_Length);
            }
            if (item.SecondaryPrinterAlias != null && item.SecondaryPrinterAlias.Length > PrinterCfg.SecondaryPrinterAlias_Max_Length)
            {
                throw new ArgumentException("Max length for SecondaryPrinterAlias is " + PrinterCfg.SecondaryPrinterAlias_Max_Length);
            }
            command.CommandText =
                "UPDATE [Print] SET WeighingPrinter='{1}', DeviceBehaviorAfterSecondaryPrinterFaults='{2}', MainPrinterAlias='{3}', SecondaryPrinterAlias='{4}', LfToBypassTMU295InputW={5} WHERE Instance='{0}'";

            command.CommandText = string.Format(
                command.CommandText,
                Utility.GetValue(item.Instance),
                Utility.GetValue(item.WeighingPrinter),
                Utility.GetValue(item.DeviceBehaviorAfterSecondaryPrinterFaults),
                Utility.GetValue(item.MainPrinterAlias),
                Utility.GetValue(item.SecondaryPrinterAlias),
                Utility.GetValue(item.LfToBypassTMU295InputW));

            return command.ExecuteNonQuery();
        }
        #endregion
        #region CheckTable
        /// <summary>
        /// Returns 0 without running any command.
        /// </summary>
        protected override int CheckTable(IDbCommand command)
        {
            return 0;
        }
        #endregion
        #region CreateTable
        /// <summary>
        /// Column widths come from the PrinterCfg length constants. WeighingPrinter and
        /// DeviceBehaviorAfterSecondaryPrinterFaults are NOT NULL, while both aliases and
        /// LfToBypassTMU295InputW may be null.
        /// </summary>
        protected override int CreateTable(IDbCommand command)
        {
            command.CommandText =
                "CREATE TABLE [Print]" +
                    "(Instance NVARCHAR(" + PrinterCfg.Instance_Max_Length + ") PRIMARY KEY NOT NULL, " +
                    "WeighingPrinter NVARCHAR(" + PrinterCfg.WeighingPrinter_Max_Length + ") NOT NULL, " +
                    "DeviceBehaviorAfterSecondaryPrinterFaults NVARCHAR(" + PrinterCfg.DeviceBehaviorAfterSecondaryPrinterFaults_Max_Length + ") NOT NULL, " +
                    "MainPrinterAlias NVARCHAR(" + PrinterCfg.MainPrinterAlias_Max_Length + "), " +
                    "SecondaryPrinterAlias NVARCHAR(" + PrinterCfg.SecondaryPrinterAlias_Max_Length + "), " +
                    "LfToBypassTMU295InputW INT)";

            return command.ExecuteNonQuery();
        }
        #endregion
        #endregion
    }
    #endregion
}
