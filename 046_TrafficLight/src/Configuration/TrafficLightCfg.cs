/*
 * Holds one traffic light's configuration and stores it in the TrafficLight table. TrafficLightCfg
 * is the editable record, and its string setters reject values longer than the Max_Length
 * constants, which match the column widths in CreateTable. TrafficLightCfgDbManager is created
 * once, on first access. It supplies captions and choice lists for the editor, and in Init it
 * builds the TrafficLightCfgRepository and calls InitTable on it. The repository reads rows back
 * through the same setters in GetItem, and Create and Update bind every property as a parameter
 * through AddItemParameters.
 */
using System;
using System.Data;

using DBLib;
using DBLib.DataManager;
using CbScale;
using ManagedFramework.Device.IO;

namespace TrafficLight.Configuration
{
    public class TrafficLightCfg: DesignPatterns.EditableObject, IInstanceObject
	{
        /// <summary>
        /// Each Max_Length constant equals the NVARCHAR width of its column in
        /// TrafficLightCfgRepository.CreateTable. Several are also used as MaxLength by the editors
        /// in TrafficLightList, so changing one needs the same change in those places.
        /// </summary>
        public const int Instance_Max_Length = 20;
		public const int GreenOutputNumber_Max_Length = 5;
		public const int RedOutputNumber_Max_Length = 5;
		public const int Variation_Max_Length = 12;
		public const int ScaleAlias_Max_Length = 5;
		public const int GreenInputNumber_Max_Length = 5;
		public const int RemoteIp_Max_Length = 20;

		private string _Instance;
		private string _GreenOutputNumber;
		private string _RedOutputNumber;
		/// <summary>
		/// Nullable fields let a row hold NULL in its INT and BIT columns, because AddParameter
		/// writes a null property as DBNull.
		/// </summary>
		private int? _ActivationTimeSec;
		private string _Variation;
		private string _ScaleAlias;
		private string _GreenInputNumber;
        private bool? _RemoteEnable;
        private bool? _RemoteTL;
        private string _RemoteIp;
        private int? _RemotePort;

		public string Instance
		{
			get { return this._Instance; }
			set
            {
                // A null value passes the check, and the limit counts characters: with the limit
                // at 20, a 21-character ID throws ArgumentException before CheckPropertyChanged is
                // reached.
                if (value != null && value.Length > Instance_Max_Length)
                {
                    throw new ArgumentException(String.Format("Max length for Instance is {0}", Instance_Max_Length));
                }
                CheckPropertyChanged("Instance", ref _Instance, ref value);
            }
		}		
		public string GreenOutputNumber
		{
			get { return this._GreenOutputNumber; }
			set
            {
                // The five-character limit works the same way: "12345" is stored and "123456"
                // throws. The value stays a string even though the remote editor in
                // TrafficLightList accepts only integers of up to three digits.
                if (value != null && value.Length > GreenOutputNumber_Max_Length)
                {
                    throw new ArgumentException(String.Format("Max length for GreenOutputNumber is {0}", GreenOutputNumber_Max_Length));
                }
                CheckPropertyChanged("GreenOutputNumber", ref _GreenOutputNumber, ref value);
            }
		}		
		public string RedOutputNumber
		{
			get { return this._RedOutputNumber; }
			set
            {
                if (value != null && value.Length > RedOutputNumber_Max_Length)
                {
                    throw new ArgumentException(String.Format("Max length for RedOutputNumber is {0}", RedOutputNumber_Max_Length));
                }
                CheckPropertyChanged("RedOutputNumber", ref _RedOutputNumber, ref value);
            }
		}		
		public int? ActivationTimeSec
		{
			get { return this._ActivationTimeSec; }
			// There is no range check here; the ActivationTimeSec editor in TrafficLightList
			// limits input to an integer of at least 0 and at most six characters.
			set { CheckPropertyChanged("ActivationTimeSec", ref _ActivationTimeSec, ref value); }
		}		
		public string Variation
		{
			get { return this._Variation; }
			set { CheckPropertyChanged("Variation", ref _Variation ,ref value); }
		}		
		public string ScaleAlias
		{
			get { return this._ScaleAlias; }
			set
            {
                if (value != null && value.Length > ScaleAlias_Max_Length)
                {
                    throw new ArgumentException(String.Format("Max length for ScaleAlias is {0}", ScaleAlias_Max_Length));
                }
                CheckPropertyChanged("ScaleAlias", ref _ScaleAlias, ref value);
            }
		}		
		public string GreenInputNumber
		{
			get { return this._GreenInputNumber; }
			set
            {
                if (value != null && value.Length > GreenInputNumber_Max_Length)
                {
                    throw new ArgumentException(String.Format("Max length for GreenInputNumber is {0}", GreenInputNumber_Max_Length));
                }
                CheckPropertyChanged("GreenInputNumber", ref _GreenInputNumber, ref value);
            }
		}

        /// <summary>
        /// Enable the remote TL control
        /// </summary>
        public bool? RemoteEnable
        {
            get => _RemoteEnable;
            set
            {
                CheckPropertyChanged("RemoteEnable", ref _RemoteEnable, ref value);
                // RemoteDisable is computed from _RemoteEnable and has no setter, so its name is
                // passed to onNotifyPropertyChanged after each assignment. The combo boxes in
                // TrafficLightList use RemoteDisable as their BindingEnableControl.
                onNotifyPropertyChanged("RemoteDisable");
            }
        }
        public bool? RemoteTL
        {
            get => _RemoteTL;
            set
            {
                CheckPropertyChanged("RemoteTL", ref _RemoteTL, ref value);
                onNotifyPropertyChanged("RemoteTL");
            }
        }
        /// <summary>
        /// Returns the inverse of RemoteEnable with null counted as false: null gives true, true
        /// gives false and false gives true. The local IO combo boxes stay enabled until remote
        /// control is switched on.
        /// </summary>
        public bool? RemoteDisable
        {
            get
            {
                if (!_RemoteEnable.HasValue)
                {
                    return true;
                }
                return !(_RemoteEnable ?? false);
            }
        }
        public string RemoteIp
        {
            get => _RemoteIp;
            set
            {
                // The limit of 20 matches the RemoteIp NVARCHAR(20) column in both CheckTable and
                // CreateTable.
                if ((value != null) && (value.Length > RemoteIp_Max_Length))
                    throw new ArgumentException(String.Format("Max length for RemoteIp is {0}", RemoteIp_Max_Length));
                CheckPropertyChanged("RemoteIp", ref _RemoteIp, ref value);
            }
        }
        public int? RemotePort
        {
            get => _RemotePort;
            set => CheckPropertyChanged("RemotePort", ref _RemotePort, ref value);
        }
    }

    /// <summary>
    /// The constructor is private, so callers reach the manager only through TrafficLightCfgDbMgr.
    /// </summary>
    public class TrafficLightCfgDbManager : ADataManager<TrafficLightCfg>
	{
        public string pTextHeader;
        public override string TextHeader { get => pTextHeader; set => pTextHeader = value; }
        /// <summary>
        /// Instance is the column declared PRIMARY KEY in CreateTable and the one used in the WHERE
        /// clause of Update.
        /// </summary>
        public override string TableKey => "Instance";
		public override string TableName => "TrafficLight";
        private TrafficLightCfgRepository pRepository;
        public TrafficLightCfgRepository Repository => pRepository;

		public override IRepository<TrafficLightCfg> IRepository => pRepository;

        static TrafficLightCfgDbManager pTrafficLightCfgDbMgr;
        /// <summary>
        /// Created on first access and reused after that; TrafficLightList.Show assigns this
        /// instance as its DataManager.
        /// </summary>
        public static TrafficLightCfgDbManager TrafficLightCfgDbMgr => pTrafficLightCfgDbMgr ?? (pTrafficLightCfgDbMgr = new TrafficLightCfgDbManager());
		public override TrafficLightCfg Create()
		{
			return new TrafficLightCfg();
		}

        private TrafficLightCfgDbManager()
        {
			pTextHeader = Localization.Resource.txt_caption;
			// Caption keys are property names given as plain strings, so renaming a property also
			// needs the matching string changed here.
			AddCaption("Instance", "ID");
			AddCaption("GreenOutputNumber", Localization.Resource.txt_green);
			AddCaption("RedOutputNumber", Localization.Resource.txt_red);
			AddCaption("ActivationTimeSec", Localization.Resource.txt_activationTime);
			AddCaption("ScaleAlias", Localization.Resource.txt_scale);
			AddCaption("Variation", Localization.Resource.txt_variation);
			AddCaption("GreenInputNumber", Localization.Resource.txt_greenInput);
            AddCaption("RemoteEnable", Localization.Resource.txt_RemoteEnable);
            AddCaption("RemoteTL", Localization.Resource.txt_RemoteTL);
            AddCaption("RemoteIp", Localization.Resource.txt_RemoteIp);
            AddCaption("RemotePort", Localization.Resource.txt_RemotePort);
            // Attaches the scale list and the IOManager output and input lists to the properties
            // that TrafficLightList edits with combo boxes. Both outputs share OutputList. These
            // list calls run only once, inside the constructor.
            AddDataSourceItem("ScaleAlias", ScaleDevice.ScaleList());
            AddDataSourceItem("GreenOutputNumber", IOManager.OutputList());
			AddDataSourceItem("RedOutputNumber", IOManager.OutputList());
            AddDataSourceItem("GreenInputNumber", IOManager.InputList());

        }

        public override void Init(DispatcherConnection connectionManager, IDbCommand command)
        {
            // base.Init runs first. The repository is then built on the same connection and given
            // the same command for InitTable, so pRepository, Repository and IRepository are null
            // until Init has run.
            base.Init(connectionManager, command);
            pRepository = new TrafficLightCfgRepository(connectionManager);
            pRepository.InitTable(command);            
        }
	}

    public class TrafficLightCfgRepository : InstanceRepository<TrafficLightCfg>
	{
		public override string TableName => "TrafficLight";
        internal TrafficLightCfgRepository(DispatcherConnection manager) : base(manager)
        {
		}

        private static void AddParameter(System.Data.IDbCommand command, string name, object value)
        {
            // Adds one named parameter and turns a null value into DBNull.Value, which ADO.NET
            // sends as SQL NULL. Empty nullable properties are therefore stored as NULL.
            IDbDataParameter parameter = command.CreateParameter();
            parameter.ParameterName = name;
            parameter.Value = value ?? DBNull.Value;
            command.Parameters.Add(parameter);
        }

        private static void AddItemParameters(TrafficLightCfg item, System.Data.IDbCommand command)
        {
            // Clearing first drops parameters left on a reused command by an earlier call. All
            // eleven properties become parameters, including Instance, which Update uses only in
            // its WHERE clause.
            command.Parameters.Clear();
            AddParameter(command, "@Instance", item.Instance);
            AddParameter(command, "@GreenOutputNumber", item.GreenOutputNumber);
            AddParameter(command, "@RedOutputNumber", item.RedOutputNumber);
            AddParameter(command, "@ActivationTimeSec", item.ActivationTimeSec);
            AddParameter(command, "@ScaleAlias", item.ScaleAlias);
            AddParameter(command, "@Variation", item.Variation);
            AddParameter(command, "@GreenInputNumber", item.GreenInputNumber);
            AddParameter(command, "@RemoteEnable", item.RemoteEnable);
            AddParameter(command, "@RemoteIp", item.RemoteIp);
            AddParameter(command, "@RemotePort", item.RemotePort);
            AddParameter(command, "@RemoteTL", item.RemoteTL);
        }

        public override int Create(TrafficLightCfg item, System.Data.IDbCommand command)
        {
			// A null item or command returns 0 without touching the database, the same result as
			// an insert that changed no rows.
			if (item == null || command == null)
			{
				return 0;
			}

            command.CommandText = "INSERT INTO [TrafficLight] (Instance, GreenOutputNumber, RedOutputNumber, ActivationTimeSec, ScaleAlias, Variation, GreenInputNumber, RemoteEnable, RemoteTL, RemoteIp, RemotePort) VALUES (@Instance, @GreenOutputNumber, @RedOutputNumber, @ActivationTimeSec, @ScaleAlias, @Variation, @GreenInputNumber, @RemoteEnable, @RemoteTL, @RemoteIp, @RemotePort)";
            AddItemParameters(item, command);
            
            // The result is the ExecuteNonQuery row count, 1 for an inserted row, and an Instance
            // already in the table breaks the primary key. Parameters is cleared afterwards so the
            // command is left empty.
            int result = command.ExecuteNonQuery();
            command.Parameters.Clear();
            return result;
		}

        protected override TrafficLightCfg GetItem(IDataReader reader)
		{
            // The object initializer runs every setter, so a stored string longer than its
            // Max_Length constant throws ArgumentException while the row is being read.
            return new TrafficLightCfg {
			Instance	=	GetStringField(reader["Instance"]),
			GreenOutputNumber	=	GetStringField(reader["GreenOutputNumber"]),
			RedOutputNumber	=	GetStringField(reader["RedOutputNumber"]),
			ScaleAlias	=	GetStringField(reader["ScaleAlias"]),
			ActivationTimeSec	=	GetIntField(reader["ActivationTimeSec"]),
			Variation	=	GetStringField(reader["Variation"]),
			GreenInputNumber	=	GetStringField(reader["GreenInputNumber"]),
			RemoteEnable	=	GetBoolField(reader["RemoteEnable"]),
			RemoteTL	=	GetBoolField(reader["RemoteTL"]),
			RemoteIp	=	GetStringField(reader["RemoteIp"]),
			RemotePort	=	GetIntField(reader["RemotePort"])
			};
		}

        public override int Update(TrafficLightCfg item, System.Data.IDbCommand command)
        {
			if (item == null || command == null)
			{
				return 0;
			}

            // Instance is not in the SET list, so an update cannot change the key. If no row has
            // that Instance, the result is 0.
            command.CommandText = "UPDATE [TrafficLight] SET GreenOutputNumber = @GreenOutputNumber, RedOutputNumber = @RedOutputNumber, ActivationTimeSec = @ActivationTimeSec, ScaleAlias = @ScaleAlias, Variation = @Variation, GreenInputNumber = @GreenInputNumber, RemoteEnable = @RemoteEnable, RemoteTL = @RemoteTL, RemoteIp = @RemoteIp, RemotePort = @RemotePort WHERE Instance = @Instance";
            AddItemParameters(item, command);
			int result = command.ExecuteNonQuery();
            command.Parameters.Clear();
            return result;
		}

        protected override int CheckTable(System.Data.IDbCommand command)
        {
            // Calls InfoSchema.AddColumn for the four Remote columns with the same types
            // CreateTable uses, and returns 0 whatever those calls do.
            InfoSchema.AddColumn(command, TableName, "RemoteEnable", "BIT");
            InfoSchema.AddColumn(command, TableName, "RemoteTL", "BIT");
            InfoSchema.AddColumn(command, TableName, "RemoteIp", "NVARCHAR(20)");
            InfoSchema.AddColumn(command, TableName, "RemotePort", "INT");
            return 0;
        }

		protected override int CreateTable(System.Data.IDbCommand command)
		{
			// Column widths mirror the Max_Length constants: Instance and RemoteIp are 20,
			// Variation 12, and the IO numbers and ScaleAlias 5. The Remote flags are BIT columns
			// for the bool? properties.
			command.CommandText = "CREATE TABLE [TrafficLight](Instance NVARCHAR(20) PRIMARY KEY NOT NULL, " +
				"GreenOutputNumber NVARCHAR(5), " +
				"RedOutputNumber NVARCHAR(5), " +
				"ActivationTimeSec INT, " +
				"ScaleAlias NVARCHAR(5), " +
				"Variation NVARCHAR(12), " +
				"GreenInputNumber NVARCHAR(5), " +
                "RemoteEnable BIT, " +
                "RemoteTL BIT, " +
                "RemoteIp NVARCHAR(20), " +
                "RemotePort INT)";
			return command.ExecuteNonQuery();
		}
	}
	
}
