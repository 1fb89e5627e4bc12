using System;
using System.Data;
using System.Drawing;
using System.Linq;

using AdvUIControls;
using AdvUIDataManager;

using DBLib;
using DBLib.DataManager;

using Log;

namespace Catalogue.Coefficient.Configuration
{
    /// <summary>
    /// Opens the settings editor for the single coefficient configuration record: one switch to
    /// enable the feature and two header texts.
    /// </summary>
    public class CoeffcientCfgEditor
    {
        public static void Show()
        {
            AdvUIDataManager.Editor.EditorManager<CoefficientCfg> em = new AdvUIDataManager.Editor.EditorManager<CoefficientCfg>();
            em.DataSource = CoefficientCfgDbManager.CoefficientCfgDbMgr.Configuration;
            em.EditorCaption = CoefficientCfgDbManager.CoefficientCfgDbMgr.TextHeader;
            em.DataManager = CoefficientCfgDbManager.CoefficientCfgDbMgr;
            // Sets the editor grid to four rows for its three items.
            em.RowsNumber = 4;
            em.AddItem(new SwitchButtonItem() { BindingDataMember = "Enabled" });
            // MaxLength is taken from the same constant the property setter checks, so the editor
            // stops input before the setter would throw.
            em.AddItem(new TextBoxItem() { Font = new Font("Roboto Medium", 12, FontStyle.Regular), BindingDataMember = "CustomTextHeader", MaxLength=CoefficientCfg.CustomTextHeader_Max_Length, VirtualKeyboardType = AdvUITextBox.DataTypeEnum.String});
            em.AddItem(new TextBoxItem() { Font = new Font("Roboto Medium", 12, FontStyle.Regular), BindingDataMember = "CustomResultHeader", MaxLength=CoefficientCfg.CustomResultHeader_Max_Length, VirtualKeyboardType = AdvUITextBox.DataTypeEnum.String});
            em.ShowWindow();
        }
    }

    /// <summary>
    /// An coefficient configuration container
    /// </summary>
    public class CoefficientCfg : DesignPatterns.EditableObject, IInstanceObject
    {
        /// <summary>
        /// Maximum length of field
        /// </summary>
        public const int Instance_Max_Length = 20;

        /// <summary>
        /// Instance of object
        /// </summary>
        private string _Instance;
        public string Instance
        {
            get { return this._Instance; }
            set
            {
                // The setter throws ArgumentException when the length check fails; a null value is
                // never rejected.
                if (this._Instance != null && this.Instance.Length > CoefficientCfg.Instance_Max_Length)
                {
                    throw new ArgumentException("Max length for Instance is " + CoefficientCfg.Instance_Max_Length);
                }
                this._Instance = value;
            }
        }

        /// <summary>
        /// Flag of enabling the coefficients
        /// </summary>
        private bool? _Enabled;
        public bool? Enabled
        {
            get
            {
                return this._Enabled;
            }
            set
            {
                // Goes through CheckPropertyChanged so that change tracking and notification
                // follow the editable-object rules of the base class.
                this.CheckPropertyChanged<bool?>("Enabled", ref this._Enabled, ref value);
            }
        }
        /// <summary>
        /// Maximum length of field
        /// </summary>
        public const int CustomTextHeader_Max_Length = 20;

        private string _CustomTextHeader = string.Empty;
        /// <summary>
        /// Custom header text of coefficient
        /// </summary>
        public string CustomTextHeader
        {
            get { return this._CustomTextHeader; }
            set
            {
                // Checked first, so an over-long value is never stored; null is allowed.
                if (value != null && value.Length > CoefficientCfg.CustomTextHeader_Max_Length)
                {
                    throw new ArgumentException("Max length for CustomTextHeader is " + CoefficientCfg.CustomTextHeader_Max_Length);
                }
                this.CheckPropertyChanged<string>("CustomTextHeader", ref this._CustomTextHeader, ref value);
            }
        }

        /// <summary>
        /// Maximum length of field
        /// </summary>
        public const int CustomResultHeader_Max_Length = 20;

        private string _CustomResultHeader = string.Empty;
        /// <summary>
        /// Custom header text of result
        /// </summary>
        public string CustomResultHeader
        {
            get { return this._CustomResultHeader; }
            set
            {
                // Same order as CustomTextHeader: ArgumentException is thrown first if the value is
                // longer than 20 characters.
                if (value != null && value.Length > CoefficientCfg.CustomResultHeader_Max_Length)
                {
                    throw new ArgumentException("Max length for CustomResultHeader is " + CoefficientCfg.CustomResultHeader_Max_Length);
                }
                this.CheckPropertyChanged<string>("CustomResultHeader", ref this._CustomResultHeader, ref value);
            }
        }
    }

    /// <summary>
    /// A database manager of coefficient configuration container
    /// </summary>
    public class CoefficientCfgDbManager : DBLib.DataManager.ADataManager<CoefficientCfg>
    {
        /// <summary>
        /// Localized default headers, read once when the class is first used; the TextHeader setter
        /// overwrites pTextHeader for the whole application.
        /// </summary>
        public static string pTextHeader = Catalogue.Localization.Resource.txt_Coeff;
        public static string pResultHeader = Catalogue.Localization.Resource.txt_Result;

        /// <summary>
        /// Represents the header text of coefficient in the application
        /// </summary>
        public override string TextHeader
        {
            get
            {
                string h = string.Empty;

                // A custom header is shown followed by the default in brackets, e.g. custom "Tare"
                // with default "Coefficient" gives "Tare [Coefficient]".
                if (!string.IsNullOrEmpty(global::Catalogue.Configuration.Manager.Instance.CoefficientCfg.CustomTextHeader))
                {
                    h = string.Format("{0} [{1}]", global::Catalogue.Configuration.Manager.Instance.CoefficientCfg.CustomTextHeader, pTextHeader);
                }
                else
                {
                    h = pTextHeader;
                }
                return h;
            }
            set
            {
                // The setter changes only the static default, never the custom header stored in
                // the configuration.
                pTextHeader = value;
            }
        }

        /// <summary>
        /// Represents the name of primary key
        /// </summary>
        public override string TableKey
        {
            // Must match the primary key column created in CreateTable.
            get { return "Instance"; }
        }

        /// <summary>
        /// Represents the name of table in the local database;
        /// </summary>
        public override string TableName
        {
            // Must stay equal to the repository's TableName and the table name used in its SQL
            // text.
            get { return "Coeff"; }
        }

        private CoefficientCfgRepository pRepository;
        public CoefficientCfgRepository Repository
        {
            get { return this.pRepository; }
        }

        /// <summary>
        /// Creates new database manager of coefficient configuration container
        /// </summary>
        internal CoefficientCfgDbManager()
        {
            this.AddCaption("Enabled", Catalogue.Localization.Resource.txt_Enable, Catalogue.Localization.Resource.helpCoeff_Enabled);
            this.AddCaption("CustomTextHeader", Catalogue.Localization.Resource.txt_CustomTextHeader);
            this.AddCaption("CustomResultHeader", Catalogue.Localization.Resource.txt_CustomResultHeader);

            // Name of the layout file used by the data manager for this table.
            this.LayoutName = "CoeffArchive.xml";
        }

        private static CoefficientCfgDbManager pCoefficientCfgDbMgr = null;
        /// <summary>
        /// An instance of the database manager of coefficient configuration container
        /// </summary>
        public static CoefficientCfgDbManager CoefficientCfgDbMgr
        {
            get
            {
                // Created lazily on first access. The null check and the assignment are not
                // synchronised, so first use from two threads at once could create two instances.
                return CoefficientCfgDbManager.pCoefficientCfgDbMgr ?? (CoefficientCfgDbManager.pCoefficientCfgDbMgr = new CoefficientCfgDbManager());
            }
        }

        /// <summary>
        /// Initializes the database manager of coefficient configuration container
        /// </summary>
        /// <param name="connectionManager">A database connection</param>
        /// <param name="command">An instance that uses some command for data transmit</param>
        public override void Init(DBLib.DispatcherConnection connectionManager, System.Data.IDbCommand command)
        {
            // The base is initialised first, then the repository is created and its table ensured;
            // Repository and IRepository return null until Init has run.
            base.Init(connectionManager, command);
            this.pRepository = new CoefficientCfgRepository(connectionManager);
            this.pRepository.InitTable(command);
        }

        /// <summary>
        /// Gets IRepository see <see cref="DBLib.IRepository"></see>
        /// </summary>
        public override IRepository<CoefficientCfg> IRepository
        {
            get { return this.pRepository; }
        }

        /// <summary>
        /// Creates new coefficient configuration container
        /// </summary>
        /// <returns>Returns a new CoefficientCfg</returns>
        public override CoefficientCfg Create()
        {
            return new CoefficientCfg();
        }

        /// <summary>
        /// Gets the configuration container of coefficient, creating a default one when none is stored
        /// </summary>
        public CoefficientCfg Configuration
        {
            get
            {
                // An empty filter is passed, so the first stored row is used; the table is
                // expected to hold only the single "SingleInstance" row.
                CoefficientCfg ico = this.Repository.Select(string.Empty);

                try
                {
                    // On first use a disabled default row is written, so later reads find it and
                    // the editor always has a record to bind.
                    if (ico == null)
                    {
                        ico = new CoefficientCfg() { Instance = "SingleInstance", Enabled = false, CustomResultHeader = string.Empty, CustomTextHeader = string.Empty };
                        this.IRepository.Create(ico);
                    }
                    // Clears the change state so the record loaded or just created does not count
                    // as edited.
                    ico.ResetState();
                    return ico;
                }
                catch (Exception e)
                {
                    // Any failure is logged and shown, and null is returned, so callers must
                    // handle a missing configuration.
                    Log.LogFile.ShowError(e);
                    return null;
                }
            }
        }

        /// <summary>
        /// Unlike TextHeader, returns the custom header alone, without the bracketed default.
        /// </summary>
        public static string GetTextHeader()
        {
            if (!string.IsNullOrEmpty(global::Catalogue.Configuration.Manager.Instance.CoefficientCfg.CustomTextHeader))
            {
                return global::Catalogue.Configuration.Manager.Instance.CoefficientCfg.CustomTextHeader;
            }
            return CoefficientCfgDbManager.pTextHeader;
        }

        /// <summary>
        /// Falls back to the localized result text when no custom result header is set.
        /// </summary>
        public static string GetTextResult()
        {
            if (!string.IsNullOrEmpty(global::Catalogue.Configuration.Manager.Instance.CoefficientCfg.CustomResultHeader))
            {
                return global::Catalogue.Configuration.Manager.Instance.CoefficientCfg.CustomResultHeader;
            }
            return CoefficientCfgDbManager.pResultHeader;
        }
    }

    /// <summary>
    /// Realizes the methods for work with the configuration container of coefficient
    /// </summary>
    public class CoefficientCfgRepository : DBLib.InstanceRepository<CoefficientCfg>
    {
        /// <summary>
        /// Represents the name of table in the local database;
        /// </summary>
        public override string TableName
        {
            get { return "Coeff"; }
        }

        /// <summary>
        /// Creates new instance of CoefficientCfgRepository
        /// </summary>
        /// <param name="manager">A database connection</param>
        internal CoefficientCfgRepository(DBLib.DispatcherConnection manager)
            : base(manager)
        {
        }

        /// <summary>
        /// Adds a parameter to the command
        /// </summary>
        /// <param name="command">Instance for data transmission</param>
        /// <param name="name">Name of parameter</param>
        /// <param name="value">Value of parameter</param>
        private static void AddParameter(System.Data.IDbCommand command, string name, object value)
        {
            System.Data.IDbDataParameter parameter = command.CreateParameter();
            parameter.ParameterName = name;
            // A null value is sent as DBNull.Value, since a plain null parameter value is not
            // accepted as SQL NULL.
            parameter.Value = value ?? DBNull.Value;
            command.Parameters.Add(parameter);
        }

        /// <summary>
        /// Inserts the configuration container of coefficient in database
        /// <see cref="System.Data.IDbCommand"/>
        /// </summary>
        /// <param name="command">Instance for data transmission</param>
        /// <returns>Number of affected rows</returns>
        public override int Create(Configuration.CoefficientCfg item, System.Data.IDbCommand command)
        {
            // Null input writes nothing and reports zero affected rows instead of throwing.
            if (item == null || command == null)
            {
                return 0;
            }
            command.CommandText = "INSERT INTO [Coeff] (Instance, Enabled, CustomTextHeader, CustomResultHeader) VALUES (@Instance, @Enabled, @CustomTextHeader, @CustomResultHeader)";
            command.Parameters.Clear();
            AddParameter(command, "@Instance", item.Instance);
            AddParameter(command, "@Enabled", item.Enabled);
            AddParameter(command, "@CustomTextHeader", item.CustomTextHeader);
            AddParameter(command, "@CustomResultHeader", item.CustomResultHeader);
            try
            {
                return command.ExecuteNonQuery();
            }
            finally
            {
                // Parameters are cleared in finally so the shared command is left clean even when
                // the insert fails.
                command.Parameters.Clear();
            }
        }

        /// <summary>
        /// Gets the CoefficientCfg
        /// </summary>
        /// <remarks>Allocates memory for CoefficientCfg</remarks>
        /// <param name="reader"><see cref="System.Data.IDataReader"/></param>
        /// <returns>Returns an instance of CoefficientCfg</returns>
        protected override Configuration.CoefficientCfg GetItem(System.Data.IDataReader reader)
        {
            // The Instance setter checks length limits as each field is read, so a stored header
            // longer than 20 characters throws here.
            return new CoefficientCfg()
            {
                Instance = GetStringField(reader["Instance"]),
                CustomTextHeader = GetStringField(reader["CustomTextHeader"]),
                CustomResultHeader = GetStringField(reader["CustomResultHeader"]),
                Enabled = GetBoolField(reader["Enabled"])
            };
        }

        /// <summary>
        /// Updates the configuration container of coefficient in database
        /// <see cref="System.Data.IDbCommand"/>
        /// </summary>
        /// <param name="command">Instance for data transmission</param>
        /// <returns>Number of affected rows</returns>
        public override int Update(Configuration.CoefficientCfg item, System.Data.IDbCommand command)
        {
            if (item == null || command == null)
            {
                return 0;
            }
            // The key is matched on Instance and is never changed by an update; if the row is
            // missing, zero rows are affected.
            command.CommandText = "UPDATE [Coeff] SET Enabled = @Enabled, CustomTextHeader = @CustomTextHeader, CustomResultHeader = @CustomResultHeader WHERE Instance = @Instance";
            command.Parameters.Clear();
            AddParameter(command, "@Enabled", item.Enabled);
            AddParameter(command, "@CustomTextHeader", item.CustomTextHeader);
            AddParameter(command, "@CustomResultHeader", item.CustomResultHeader);
            AddParameter(command, "@Instance", item.Instance);
            try
            {
                return command.ExecuteNonQuery();
            }
            finally
            {
                command.Parameters.Clear();
            }
        }

        /// <summary>
        /// Checks the table in the local database
        /// <see cref="System.Data.IDbCommand"/>
        /// </summary>
        /// <param name="command">Instance for data transmission</param>
        /// <returns>Returns results of table checking</returns>
        protected override int CheckTable(System.Data.IDbCommand command)
        {
            // Always reports zero and performs no schema check.
            return 0;
        }

        /// <summary>
        /// Create the table Coeff in the local database.
        /// <see cref="System.Data.IDbCommand"/>
        /// </summary>
        /// <param name="command">An instance that uses some command for data transmit</param>
        /// <returns>Returns results of table creation</returns>
        protected override int CreateTable(System.Data.IDbCommand command)
        {
            if (command == null)
            {
                return 0;
            }

            // The 20-character limits match the *_Max_Length constants. Enabled is NOT NULL, so a
            // null Enabled would be rejected on insert.
            command.CommandText = "CREATE TABLE [Coeff]" +
            "(Instance NVARCHAR(20) PRIMARY KEY NOT NULL," +
            " Enabled BIT NOT NULL," +
            " CustomTextHeader NVARCHAR(20)," +
            " CustomResultHeader NVARCHAR(20))";
            return command.ExecuteNonQuery();
        }
    }
}
