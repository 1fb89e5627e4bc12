/*
 * Holds the one shared data manager for the "InputEnableWeighingOperation" table. It follows the
 * same pattern as the reset-weight manager: the constructor registers captions for all six
 * columns, and Init creates the repository, runs InitTable, then sets Initialized. It also offers
 * three queries built on Repository: rows for a scale alias, rows ready for remote photocell use,
 * and one row by Instance. These queries need Init to have run first, because before that
 * Repository is null.
 */
using System.Collections.Generic;
using System.Data;
using DBLib;

namespace IO_Manager.Input.WeighingEnabled.Configuration
{
    public class InputEnableWeighingCfgDbManager : DBLib.DataManager.ADataManager<InputEnableWeighingCfg>
    {
        private InputEnableWeighingCfgRepository pRepository;
        /// <summary>
        /// Shared instance, built on the first read of InputEnableWeighingCfgDbMgr.
        /// </summary>
        private static InputEnableWeighingCfgDbManager pInputEnableWeighingCfgDbMgr = null;

        /// <summary>
        /// Becomes true only after InitTable returns, so it stays false if InitTable throws.
        /// </summary>
        public bool Initialized { get; private set; }

        public override string TextHeader
        {
            get { return pTextHeader; }
            set { pTextHeader = value; }
        }

        public override string TableKey
        {
            get { return "Instance"; }
        }

        public override string TableName
        {
            get { return "InputEnableWeighingOperation"; }
        }

        public InputEnableWeighingCfgRepository Repository
        {
            get { return pRepository; }
        }

        public override DBLib.IRepository<InputEnableWeighingCfg> IRepository
        {
            get
            {
                return pRepository;
            }
        }

        public override InputEnableWeighingCfg Create()
        {
            return new InputEnableWeighingCfg();
        }

        /// <summary>
        /// Starts as the localized header text. The TextHeader setter replaces it.
        /// </summary>
        public string pTextHeader = Localization.Resource.txt_InputWeighingEnabled;

        internal InputEnableWeighingCfgDbManager()
            : base()
        {
            //----------------------------------
            //  Initialize Captions
            //----------------------------------
            AddCaption("Instance", "ID");
            AddCaption("InputNumber", Localization.Resource.txt_InputNumber);
            AddCaption("ScaleAlias", Localization.Resource.txt_ScaleAlias);
            AddCaption("RemotePhotocellEnable", Localization.Resource.txt_RemotePhotocellEnable);
            AddCaption("RemoteTerminalIp", Localization.Resource.txt_RemoteTerminalIp);
            AddCaption("RemoteTerminalPort", Localization.Resource.txt_RemoteTerminalPort);
            //------------------------------------
        }


        public static InputEnableWeighingCfgDbManager InputEnableWeighingCfgDbMgr
        {
            get
            {
                if (pInputEnableWeighingCfgDbMgr == null)
                {
                    pInputEnableWeighingCfgDbMgr = new InputEnableWeighingCfgDbManager();
                }
                return pInputEnableWeighingCfgDbMgr;
            }
        }

        public override void Init(DBLib.DispatcherConnection connectionManager, System.Data.IDbCommand command)
        {
            base.Init(connectionManager, command);
            pRepository = new InputEnableWeighingCfgRepository(connectionManager);
            // The repository's InitTable runs on the caller's command, after the base manager is
            // initialized.
            pRepository.InitTable(command);

            Initialized = true;
        }

        internal System.Collections.Generic.List<InputEnableWeighingCfg> SelectByScaleAlias(string p)
        {
            // A null or empty alias returns null, not an empty list, so callers must check for
            // null.
            if (string.IsNullOrEmpty(p))
                return null;
            // The alias passes through Utility.GetValue and sits inside a quoted WHERE filter.
            return Repository.ToList(0, 0, "ScaleAlias", true, string.Format("WHERE (ScaleAlias = '{0}')", Utility.GetValue(p)));
        }

        public System.Collections.Generic.List<InputEnableWeighingCfg> RemotePhotocellList()
        {
            // A row is included only when all of these hold: the flag is true, the IP is not NULL,
            // and the port is between 1 and 65535. For example, port 0, port 65536 or a NULL port
            // leaves the row out.
            return Repository.ToList(0, 0, "Instance", true, "WHERE (RemotePhotocellEnable = 'True' AND RemoteTerminalIP IS NOT NULL AND RemoteTerminalPort > 0 AND RemoteTerminalPort < 65536)");
        }

        public InputEnableWeighingCfg SelectByInstance(string instanceName)
        {
            // Instance is the primary key, so at most one row matches.
            return Repository.Select(string.Format("WHERE (Instance = '{0}')", Utility.GetValue(instanceName)));
        }
    }
}
