/*
 * Stores five footer text lines in a single "FooterText" record and exposes them for printing and
 * editing. FooterTextCfg carries the lines. FooterTextCfgRepository builds the INSERT, UPDATE,
 * DELETE and CREATE TABLE statements and maps rows back. The FooterTextCfgDbManager singleton
 * creates the repository in Init and hands out the record through Configuration, inserting a
 * default one when none is found. GetLine and AbilLine read the record held by Manager.Instance
 * and turn a line number passed as text into that line, and FooterTextCfgEditor opens a five-row
 * editor with one text box per line.
 */
using System;
using DBLib;
using System.Data;
using AdvUIDataManager;
using System.Windows.Forms;
using AdvUIDataManager.Editor;
using SyneRia.Resource;
using DBLib.DataManager;
using DesignPatterns;
namespace SyneRia.NativePrinter.FooterText.Configuration
{
    #region FooterTextCfg
    /// <summary>
    /// Unlike the printer record, this class does not implement IInstanceObject; Instance is the
    /// key and Text1 to Text5 are the printable lines.
    /// </summary>
    public class FooterTextCfg : EditableObject
    {
        #region Definition
        public const int Instance_Max_Length = 20;
        /// <summary>
        /// The 42-character line limit is used in four places: the setters, the editor's TextBox
        /// MaxLength, the repository's checks before INSERT and UPDATE, and the NVARCHAR widths in
        /// CreateTable.
        /// </summary>
        public const int Text1_Max_Length = 42;
        public const int Text2_Max_Length = 42;
        public const int Text3_Max_Length = 42;
        public const int Text4_Max_Length = 42;
        public const int Text5_Max_Length = 42;

        private String _Instance;
        private String _Text1;
        private String _Text2;
        private String _Text3;
        private String _Text4;
        private String _Text5;

        public String Instance
        {
            get { return _Instance; }
            set
            {
                if (_Instance != null && Instance.Length > Instance_Max_Length)
                {
                    throw new ArgumentException("Max length for Instance is " + Instance_Max_Length);
                }
                // Assigned directly rather than through CheckPropertyChanged, so a change to
                // Instance is not passed to it the way the text lines are.
                _Instance = value;
            }
        }

        public String Text1
        {
            get { return _Text1; }
            set
            {
                if (_Text1 != null && Text1.Length > Text1_Max_Length)
                {
                    throw new ArgumentException("Max length for Text1 is " +
                        Text1_Max_Length);
                }
                // Each text line goes through CheckPropertyChanged with its property name; the
                // manager calls ResetState on a record after loading it.
                CheckPropertyChanged("Text1", ref _Text1, ref value);
            }
        }

        public String Text2
        {
            get { return _Text2; }
            set
            {
                if (_Text2 != null && Text2.Length > Text2_Max_Length)
                {
                    throw new ArgumentException("Max length for Text2 is " +
                        Text2_Max_Length);
                }
                CheckPropertyChanged("Text2", ref _Text2, ref value);
            }
        }

        public String Text3
        {
            get { return _Text3; }
            set
            {
                if (_Text3 != null && Text3.Length > Text3_Max_Length)
                {
                    throw new ArgumentException("Max length for Text3 is " +
                        Text3_Max_Length);
                }
                CheckPropertyChanged("Text3", ref _Text3, ref value);
            }
        }

        public String Text4
        {
            get { return _Text4; }
            set
            {
                if (_Text4 != null && Text4.Length > Text4_Max_Length)
                {
                    throw new ArgumentException("Max length for Text4 is " +
                        Text4_Max_Length);
                }
                CheckPropertyChanged("Text4", ref _Text4, ref value);
            }
        }

        public String Text5
        {
            get { return _Text5; }
            set
            {
                if (_Text5 != null && Text5.Length > Text5_Max_Length)
                {
                    throw new ArgumentException("Max length for Text5 is " +
                        Text5_Max_Length);
                }
                CheckPropertyChanged("Text5", ref _Text5, ref value);
            }
        }
        #endregion
    }
    #endregion

    #region FooterTextCfgDbManager
    /// <summary>
    /// Singleton manager for the FooterText table; Init must run before Configuration, because
    /// Repository stays null until then.
    /// </summary>
    public class FooterTextCfgDbManager : ADataManager<FooterTextCfg>
    {
        #region Member
        public override String TextHeader
        {
            get { return pTextHeader; }
            set { pTextHeader = value; }
        }
        private FooterTextCfgRepository pRepository;
        #endregion

        #region Override Member
        /// <summary>
        /// Field initializer, so the caption exists before the constructor runs; it is read through
        /// TextHeader and used as the editor caption.
        /// </summary>
        public String pTextHeader = SyneRia.Resource.Resource.txt_FooterText;
        /// <summary>
        /// Registers a caption for each text line; the constructor is internal, and the shared
        /// instance comes from FooterTextCfgDbMgr.
        /// </summary>
        internal FooterTextCfgDbManager()
        {
            AddCaption("Header", SyneRia.Resource.Resource.txt_FooterText);
            AddCaption("Text1", SyneRia.Resource.Resource.Text1);
            AddCaption("Text2", SyneRia.Resource.Resource.Text2);
            AddCaption("Text3", SyneRia.Resource.Resource.Text3);
            AddCaption("Text4", SyneRia.Resource.Resource.Text4);
            AddCaption("Text5", SyneRia.Resource.Resource.Text5);
        }

        /// <summary>
        /// Matches the primary-key column in CreateTable and the WHERE column used by Update and
        /// Delete.
        /// </summary>
        public override string TableKey
        {
            get
            {
                return "Instance";
            }
        }
        public override string TableName
        {
            get { return "FooterText"; }
        }
        public FooterTextCfgRepository Repository
        {
            get { return pRepository; }
        }
        #endregion

        #region DB Management
        private static FooterTextCfgDbManager pFooterTextCfgDbMgr;
        /// <summary>
        /// Created on first access and reused afterwards; this getter does not call Init.
        /// </summary>
        public static FooterTextCfgDbManager FooterTextCfgDbMgr
        {
            get
            {
                if (pFooterTextCfgDbMgr == null)
                {
                    pFooterTextCfgDbMgr = new FooterTextCfgDbManager();
                }
                return pFooterTextCfgDbMgr;
            }
        }
        #region Configuration
        /// <summary>
        /// Select runs before the try block, so an exception from it reaches the caller, while a
        /// failing Create is logged and turned into null.
        /// </summary>
        public FooterTextCfg Configuration
        {
            get
            {
                FooterTextCfg tFooterTextCfg = Repository.Select(String.Empty);
                try
                {

                    if (tFooterTextCfg == null)
                    {
                        tFooterTextCfg = new FooterTextCfg();
                        // Only the key is set; all five text columns allow null, so a new record
                        // prints nothing.
                        tFooterTextCfg.Instance = "SingleInstance";
                        // IRepository and Repository return the same object, so this insert goes
                        // through FooterTextCfgRepository.Create.
                        IRepository.Create(tFooterTextCfg);
                    }
                    tFooterTextCfg.ResetState();
                    return tFooterTextCfg;
                }
                catch (Exception ex)
                {
                    Log.LogFile.ShowError(ex);
                    return null;
                }
            }
        }
        #endregion
        #endregion

        #region Get Methods
        /// <summary>
        /// Maps "1" to "5" to Text1 to Text5 of the record held by Manager.Instance. Example: "3"
        /// with Text3 = "Thank you" gives "Thank you"; "3" with Text3 null gives an empty string.
        /// </summary>
        public static String GetLine(string type)
        {
            FooterTextCfg tFooterTextCfg = Manager.Instance.FooterTextCfg;
            if (tFooterTextCfg == null)
            {
                return String.Empty;
            }
            string tLine;
            switch (type)
            {
                case "1": tLine = tFooterTextCfg.Text1;
                    break;
                case "2": tLine = tFooterTextCfg.Text2;
                    break;
                case "3": tLine = tFooterTextCfg.Text3;
                    break;
                case "4": tLine = tFooterTextCfg.Text4;
                    break;
                case "5": tLine = tFooterTextCfg.Text5;
                    break;

                // Any other text, including "0", "6", "01" or null, gives an empty string.
                default: return String.Empty;
            }
            // Null is turned into an empty string, so callers never get null from here.
            if (tLine == null)
            {
                return String.Empty;
            }
            return tLine;
        }

        /// <summary>
        /// True only for a line with at least one character; a missing record, an unknown number or
        /// a null or empty line all give false.
        /// </summary>
        public static bool AbilLine(string type)
        {
            String tLine = GetLine(type);
            return !String.IsNullOrEmpty(tLine);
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
            pRepository = new FooterTextCfgRepository(connectionManager);
            pRepository.InitTable(command);
        }
        /// <summary>
        /// Same object as Repository, exposed through the base interface.
        /// </summary>
        public override IRepository<FooterTextCfg> IRepository
        {
            get { return pRepository; }
        }
        public override FooterTextCfg Create()
        {
            return new FooterTextCfg();
        }
        #endregion
    }
    #endregion

    #region FooterTextCfgEditor
    /// <summary>
    /// Opens the footer editor with one text box per line; each box's MaxLength matches the setter
    /// and column limit of its line.
    /// </summary>
    public class FooterTextCfgEditor
    {
        public static void Show()
        {
            EditorManager<FooterTextCfg> editorManager = new EditorManager<FooterTextCfg>();
            // Configuration returns null after a logged error, and that null becomes the
            // DataSource.
            editorManager.DataSource = FooterTextCfgDbManager.FooterTextCfgDbMgr.Configuration;

            editorManager.EditorCaption = FooterTextCfgDbManager.FooterTextCfgDbMgr.TextHeader;
            editorManager.DataManager = FooterTextCfgDbManager.FooterTextCfgDbMgr;
            editorManager.HelpVisible = false;
            editorManager.RowsNumber = 5;

            editorManager.AddItem(new TextBoxItem()
            {
                BindingDataMember = "Text1",
                MaxLength = FooterTextCfg.Text1_Max_Length
            });
            editorManager.AddItem(new TextBoxItem()
            {
                BindingDataMember = "Text2",
                MaxLength = FooterTextCfg.Text2_Max_Length
            });
            editorManager.AddItem(new TextBoxItem()
            {
                BindingDataMember = "Text3",
                MaxLength = FooterTextCfg.Text3_Max_Length
            });
            editorManager.AddItem(new TextBoxItem()
            {
                BindingDataMember = "Text4",
                MaxLength = FooterTextCfg.Text4_Max_Length
            });
            editorManager.AddItem(new TextBoxItem()
            {
                BindingDataMember = "Text5",
                MaxLength = FooterTextCfg.Text5_Max_Length
            });
            editorManager.ShowWindow();
        }


    }
    #endregion

    #region FooterTextCfgRepository
    /// <summary>
    /// Derives from Repository rather than InstanceRepository, so Delete and GetPosition are
    /// defined here and both are keyed on the Instance column.
    /// </summary>
    public class FooterTextCfgRepository : Repository<FooterTextCfg>
    {
        #region Properties
        #region TableNames
        public override string TableName
        {
            get { return "FooterText"; }
        }
        #endregion
        #endregion

        #region Constructors
        internal FooterTextCfgRepository(DispatcherConnection manager)
            : base(manager)
        { }
        #endregion

        #region Methods
        #region Delete


        /// <summary>
        /// Returns 0 without touching the database when the item, its key or the command is null;
        /// otherwise it builds a WHERE clause on Instance and passes it to the base Delete.
        /// </summary>
        public override int Delete(FooterTextCfg item, IDbCommand command)
        {
            if (item == null || item.Instance == null || command == null)
            {
                return 0;
            }

            String tWhere = String.Format("WHERE Instance='{0}'", Utility.GetValue(item.Instance));

            return this.Delete(tWhere, command);
        }
        #endregion
        #region GetPosition (By Key)
        /// <summary>
        /// Expects a non-null item, because item.Instance is read with no check; the key column and
        /// value are passed on together with the caller's ordering and filter.
        /// </summary>
        public override int? GetPosition(FooterTextCfg item, string orderBy, bool ascendingOrder, string filter, IDbCommand command)
        {
            return this.GetPosition("Instance", Utility.GetValue(item.Instance), orderBy, ascendingOrder, filter, command);
        }
        #endregion
        #region Create (Insert)
        /// <summary>
        /// Returns 0 for a null item or command. The text lines are length-checked before the
        /// command is touched (Instance is not), and the value from ExecuteNonQuery is returned.
        /// </summary>
        public override int Create(FooterTextCfg item, IDbCommand command)
        {
            if (item == null || command == null)
            {
                return 0;
            }

            if (item.Text1 != null && item.Text1.Length > FooterTextCfg.Text1_Max_Length)
            {
                throw new ArgumentException("Max length for Text1 is " + FooterTextCfg.Text1_Max_Length);
            }
            if (item.Text2 != null && item.Text2.Length > FooterTextCfg.Text2_Max_Length)
            {
                throw new ArgumentException("Max length for Text2 is " + FooterTextCfg.Text2_Max_Length);
            }
            if (item.Text3 != null && item.Text3.Length > FooterTextCfg.Text3_Max_Length)
            {
                throw new ArgumentException("Max length for Text3 is " + FooterTextCfg.Text3_Max_Length);
            }
            if (item.Text4 != null && item.Text4.Length > FooterTextCfg.Text4_Max_Length)
            {
                throw new ArgumentException("Max length for Text4 is " + FooterTextCfg.Text4_Max_Length);
            }
            if (item.Text5 != null && item.Text5.Length > FooterTextCfg.Text5_Max_Length)
            {
                throw new ArgumentException("Max length for Text5 is " + FooterTextCfg.Text5_Max_Length);
            }


            // All six placeholders are quoted, because every column of this table is NVARCHAR.
            command.CommandText =
                "INSERT INTO [FooterText] (Instance, Text1, Text2, Text3, Text4, Text5)  VALUES ('{0}', '{1}', '{2}', '{3}', '{4}', '{5}')";

            command.CommandText = String.Format(
                command.CommandText,
                Utility.GetValue(item.Instance),
                Utility.GetValue(item.Text1),
                Utility.GetValue(item.Text2),
                Utility.GetValue(item.Text3),
                Utility.GetValue(item.Text4),
                Utility.GetValue(item.Text5));

            return command.ExecuteNonQuery();
        }
        #endregion
        #region GetItem
        /// <summary>
        /// Fills a new record through its setters, so the text lines go through
        /// CheckPropertyChanged; Configuration calls ResetState afterwards.
        /// </summary>
        protected override FooterTextCfg GetItem(IDataReader reader)
        {
            FooterTextCfg tFooterTextCfg = new FooterTextCfg();
            {
                tFooterTextCfg.Instance = this.GetStringField(reader["Instance"]);
                tFooterTextCfg.Text1 = this.GetStringField(reader["Text1"]);
                tFooterTextCfg.Text2 = this.GetStringField(reader["Text2"]);
                tFooterTextCfg.Text3 = this.GetStringField(reader["Text3"]);
                tFooterTextCfg.Text4 = this.GetStringField(reader["Text4"]);
                tFooterTextCfg.Text5 = this.GetStringField(reader["Text5"]);
            }
            return tFooterTextCfg;
        }
        #endregion
        #region Save (Update)
        /// <summary>
        /// Same null handling and length checks as Create. The row is found by Instance, which is
        /// never changed, and the result is the number of rows affected, 0 when no row has that
        /// key.
        /// </summary>
        public override int Update(FooterTextCfg item, IDbCommand command)
        {
            if (item == null || command == null)
            {
                return 0;
            }

            if (item.Text1 != null && item.Text1.Length > FooterTextCfg.Text1_Max_Length)
            {
                throw new ArgumentException("Max length for Text1 is " + FooterTextCfg.Text1_Max_Length);
            }
            if (item.Text2 != null && item.Text2.Length > FooterTextCfg.Text2_Max_Length)
            {
                throw new ArgumentException("Max length for Text2 is " + FooterTextCfg.Text2_Max_Length);
            }
            if (item.Text3 != null && item.Text3.Length > FooterTextCfg.Text3_Max_Length)
            {
                throw new ArgumentException("Max length for Text3 is " + FooterTextCfg.Text3_Max_Length);
            }
            if (item.Text4 != null && item.Text4.Length > FooterTextCfg.Text4_Max_Length)
            {
                throw new ArgumentException("Max length for Text4 is " + FooterTextCfg.Text4_Max_Length);
            }
            if (item.Text5 != null && item.Text5.Length > FooterTextCfg.Text5_Max_Length)
            {
                throw new ArgumentException("Max length for Text5 is " + FooterTextCfg.Text5_Max_Length);
            }

            command.CommandText =
                "UPDATE [FooterText] SET Text1 = '{1}', Text2 = '{2}', Text3 = '{3}', Text4 = '{4}', Text5 = '{5}' WHERE Instance = '{0}'";

            command.CommandText = String.Format(
                command.CommandText,
                Utility.GetValue(item.Instance),
                Utility.GetValue(item.Text1),
                Utility.GetValue(item.Text2),
                Utility.GetValue(item.Text3),
                Utility.GetValue(item.Text4),
                Utility.GetValue(item.Text5));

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
        /// Returns 0 for a null command. Otherwise it creates the table with Instance as the NOT
        /// NULL primary key and five nullable text columns sized by the FooterTextCfg limits.
        /// </summary>
        protected override int CreateTable(IDbCommand command)
        {
            if (command == null)
            {
                return 0;
            }

            command.CommandText =
                "CREATE TABLE [FooterText](Instance NVARCHAR(" + FooterTextCfg.Instance_Max_Length + ") PRIMARY KEY NOT NULL, Text1 NVARCHAR(" + FooterTextCfg.Text1_Max_Length + "), Text2 NVARCHAR(" + FooterTextCfg.Text2_Max_Length + "), Text3 NVARCHAR(" + FooterTextCfg.Text3_Max_Length + "), Text4 NVARCHAR(" + FooterTextCfg.Text4_Max_Length + "), Text5 NVARCHAR(" + FooterTextCfg.Text5_Max_Length + "))";

            return command.ExecuteNonQuery();
        }
        #endregion
        #endregion
    }
    #endregion
}
