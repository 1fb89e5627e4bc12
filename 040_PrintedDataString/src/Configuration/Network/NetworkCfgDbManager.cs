/*
 * Serves the printed data string's network transmission settings as a single row, through one
 * shared instance built on first use. The constructor registers a caption for each field and the
 * choices of the protocol and decimal-separator fields. Init must run before Configuration,
 * because Init builds the repository and its table. Configuration reads the row and, when there is
 * none, stores a default one first, so later reads find it.
 */
using System;
using System.Data;
using DBLib;
using DBLib.DataManager;
using Log;

namespace PrintedDataString.Configuration.Network
{
    /// <summary>
    /// Keeps the single network settings row of the printed data string, created with the
    /// transmission off on first read.
    /// </summary>
    public class NetworkCfgDbManager : ADataManager<NetworkCfg>
    {
        /// <summary>
        /// Caption shown above the editor; TextHeader can replace it.
        /// </summary>
        private string pTextHeader = Resource.Resource.CaptionNetwork;
        private NetworkCfgRepository pRepository;

        /// <summary>
        /// Private, so NetworkCfgDbMgr is the only way to get an instance. Caption keys are the
        /// NetworkCfg property names the editor binds to, and each AddDataSourceItem pairs a stored
        /// ConfigManager value with its shown label: three protocols and two decimal separators.
        /// </summary>
        private NetworkCfgDbManager()
        {
            AddCaption("param_Enabled", Resource.Resource.param_Enabled);
            AddCaption("param_Port", Resource.Resource.param_Port);
            AddCaption("param_Protocol", Resource.Resource.param_Protocol);
            AddCaption("param_Checksum", Resource.Resource.param_Checksum);
            AddCaption("param_DecimalSeparator", Resource.Resource.param_DecimalSeparator);
            AddCaption("param_ExcludeACKNACK", Resource.Resource.param_ExcludeACKNACK);
            AddCaption("param_TimeoutACKNACK", Resource.Resource.param_TimeoutACKNACK);
            AddCaption("param_Interval", Resource.Resource.param_Interval);
            AddCaption("param_Sleep", Resource.Resource.param_Sleep);
            AddCaption("param_MaxConnections", Resource.Resource.param_MaxConnections);
            AddDataSourceItem("param_Protocol", ConfigManager.OnRequest, Resource.Resource.OnRequest);
            AddDataSourceItem("param_Protocol", ConfigManager.Spool, Resource.Resource.Spool);
            AddDataSourceItem("param_Protocol", ConfigManager.Archive, Resource.Resource.Archive);
            AddDataSourceItem("param_DecimalSeparator", ConfigManager.DotDecSep, Resource.Resource.Dot);
            AddDataSourceItem("param_DecimalSeparator", ConfigManager.CommaDecSep, Resource.Resource.Comma);
        }

        /// <summary>
        /// Stays null until the first NetworkCfgDbMgr read creates the instance; later reads reuse
        /// it.
        /// </summary>
        private static NetworkCfgDbManager pNetworkCfgDbMgr;
        public static NetworkCfgDbManager NetworkCfgDbMgr
        {
            get { return pNetworkCfgDbMgr ?? (pNetworkCfgDbMgr = new NetworkCfgDbManager()); }
        }

        public override string TextHeader
        {
            get { return pTextHeader; }
            set { pTextHeader = value; }
        }

        public NetworkCfgRepository Repository
        {
            get { return pRepository; }
        }

        public override IRepository<NetworkCfg> IRepository
        {
            get { return pRepository; }
        }

        /// <summary>
        /// Must equal NetworkCfgRepository.TableName, which the repository's SQL texts also write
        /// out.
        /// </summary>
        public override string TableName
        {
            get { return "PrintedDataStringNetwork"; }
        }

        public override string TableKey
        {
            get { return "Instance"; }
        }

        public override NetworkCfg Create()
        {
            return new NetworkCfg();
        }

        /// <summary>
        /// The repository exists only after this call. Before it, Repository is null, so
        /// Configuration's Select throws NullReferenceException, and the getter logs that and
        /// returns null.
        /// </summary>
        public override void Init(DispatcherConnection connectionManager, IDbCommand command)
        {
            base.Init(connectionManager, command);
            pRepository = new NetworkCfgRepository(connectionManager);
            pRepository.InitTable(command);
        }

        /// <summary>
        /// Null on a database error.
        /// </summary>
        public NetworkCfg Configuration
        {
            get
            {
                try
                {
                    // This getter keeps no copy, so each read of Configuration queries the
                    // repository again.
                    NetworkCfg config = Repository.Select(string.Empty);
                    if (config == null)
                    {
                        // Reached only on an empty table. The default row is inserted at once, so
                        // the next read skips this branch. Instance "SingleInstance" has 14
                        // characters, which fits the key column's NVARCHAR(20).
                        config = new NetworkCfg();
                        config.Instance = "SingleInstance";
                        config.param_Enabled = false;
                        config.param_Port = 5000;
                        config.param_Protocol = ConfigManager.OnRequest;
                        config.param_Checksum = false;
                        config.param_DecimalSeparator = ConfigManager.DotDecSep;
                        config.param_ExcludeACKNACK = false;
                        config.param_TimeoutACKNACK = 1000;
                        config.param_Interval = 0;
                        config.param_Sleep = 0;
                        config.param_MaxConnections = 1;
                        Repository.Create(config);
                    }
                    // Runs on the row that was read and also on the newly created default, before
                    // either reaches the caller.
                    config.ResetState();
                    return config;
                }
                catch (Exception ex)
                {
                    // Any failure, including the insert of the default row, is logged and turned
                    // into a null result, so callers such as the editor can receive null.
                    LogFile.ShowError(ex);
                    return null;
                }
            }
        }
    }
}
