/*
 * Serves the printed data string's serial transmission settings as a single row, through one
 * shared instance built on first use. The constructor registers a caption for each field and the
 * choices of the protocol and decimal-separator fields. Init has to run before Configuration,
 * because Init builds the repository and its table. Configuration reads the row and, when the
 * table is empty, inserts a default one first.
 */
using System;
using System.Data;
using DBLib;
using DBLib.DataManager;
using Log;

namespace PrintedDataString.Configuration.Serial
{
    /// <summary>
    /// Keeps the single serial settings row of the printed data string, created with the
    /// transmission off on first read.
    /// </summary>
    public class SerialCfgDbManager : ADataManager<SerialCfg>
    {
        /// <summary>
        /// Caption shown above the editor; TextHeader can replace it.
        /// </summary>
        private string pTextHeader = Resource.Resource.CaptionSerial;
        private SerialCfgRepository pRepository;

        /// <summary>
        /// Private, so SerialCfgDbMgr is the only way to get an instance. Unlike the network
        /// manager, it has no max-connections caption. Each AddDataSourceItem pairs a stored
        /// ConfigManager value with its shown label.
        /// </summary>
        private SerialCfgDbManager()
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
            AddDataSourceItem("param_Protocol", ConfigManager.OnRequest, Resource.Resource.OnRequest);
            AddDataSourceItem("param_Protocol", ConfigManager.Spool, Resource.Resource.Spool);
            AddDataSourceItem("param_Protocol", ConfigManager.Archive, Resource.Resource.Archive);
            AddDataSourceItem("param_DecimalSeparator", ConfigManager.DotDecSep, Resource.Resource.Dot);
            AddDataSourceItem("param_DecimalSeparator", ConfigManager.CommaDecSep, Resource.Resource.Comma);
        }

        /// <summary>
        /// Stays null until the first SerialCfgDbMgr read creates the instance; later reads reuse
        /// it.
        /// </summary>
        private static SerialCfgDbManager pSerialCfgDbMgr;
        public static SerialCfgDbManager SerialCfgDbMgr
        {
            get { return pSerialCfgDbMgr ?? (pSerialCfgDbMgr = new SerialCfgDbManager()); }
        }

        public override string TextHeader
        {
            get { return pTextHeader; }
            set { pTextHeader = value; }
        }

        public SerialCfgRepository Repository
        {
            get { return pRepository; }
        }

        public override IRepository<SerialCfg> IRepository
        {
            get { return pRepository; }
        }

        /// <summary>
        /// Must equal SerialCfgRepository.TableName and the table written in its SQL texts.
        /// </summary>
        public override string TableName
        {
            get { return "PrintedDataStringSerial"; }
        }

        public override string TableKey
        {
            get { return "Instance"; }
        }

        public override SerialCfg Create()
        {
            return new SerialCfg();
        }

        /// <summary>
        /// Until this call Repository is null, so Configuration's Select throws
        /// NullReferenceException, which the getter logs before returning null.
        /// </summary>
        public override void Init(DispatcherConnection connectionManager, IDbCommand command)
        {
            base.Init(connectionManager, command);
            pRepository = new SerialCfgRepository(connectionManager);
            pRepository.InitTable(command);
        }

        /// <summary>
        /// Null on a database error.
        /// </summary>
        public SerialCfg Configuration
        {
            get
            {
                try
                {
                    // Nothing is cached here, so every read of Configuration queries the
                    // repository again.
                    SerialCfg config = Repository.Select(string.Empty);
                    if (config == null)
                    {
                        // Reached only on an empty table, and the default is stored at once so the
                        // next read finds it. The port is the name "COM1", which fits the
                        // NVARCHAR(50) port column, and Instance "SingleInstance" fits
                        // NVARCHAR(20).
                        config = new SerialCfg();
                        config.Instance = "SingleInstance";
                        config.param_Enabled = false;
                        config.param_Port = "COM1";
                        config.param_Protocol = ConfigManager.OnRequest;
                        config.param_Checksum = false;
                        config.param_DecimalSeparator = ConfigManager.DotDecSep;
                        config.param_ExcludeACKNACK = false;
                        config.param_TimeoutACKNACK = 1000;
                        config.param_Interval = 0;
                        config.param_Sleep = 0;
                        Repository.Create(config);
                    }
                    // Runs on either the row that was read or the new default, just before it is
                    // returned.
                    config.ResetState();
                    return config;
                }
                catch (Exception ex)
                {
                    // A failed select or default insert is logged and returned as null, which the
                    // editor then receives as its data source.
                    LogFile.ShowError(ex);
                    return null;
                }
            }
        }
    }
}
