/*
 * Holds the one shared data manager for the "InputScaleReset" table, which maps each input to the
 * scale it resets. The constructor only registers the column captions. Init must run before
 * Repository is used, because Init creates the repository, runs InitTable and only then sets
 * Initialized. Create hands the list editor an empty configuration object to fill in.
 */
using System.Data;

namespace IO_Manager.Input.ResetWeight.Configuration
{
    public class InputResetWeightCfgDbManager : DBLib.DataManager.ADataManager<InputResetWeightCfg>
    {
        private InputResetWeightCfgRepository pRepository;
        /// <summary>
        /// Shared instance, built on the first read of InputResetWeightCfgDbMgr and returned on
        /// every later read.
        /// </summary>
        private static InputResetWeightCfgDbManager pInputResetWeightCfgDbMgr = null;

        /// <summary>
        /// Becomes true only as the last step of Init, so it stays false if InitTable throws.
        /// InputResetWeightManager.Execute checks it before it touches Repository.
        /// </summary>
        public bool Initialized { get; private set; }

        public override string TextHeader
        {
            get { return pTextHeader; }
            set { pTextHeader = value; }
        }

        public override string TableKey
        {
            get { return "Instance";  }
        }

        public override string TableName
        {
            get { return "InputScaleReset"; }
        }

        public InputResetWeightCfgRepository Repository
        {
            get { return pRepository; }
        }

        public override DBLib.IRepository<InputResetWeightCfg> IRepository
        {
            get
            {
                return pRepository;
            }
        }

        /// <summary>
        /// Starts as the localized header text. The TextHeader setter replaces it.
        /// </summary>
        public string pTextHeader = Localization.Resource.txt_InputResetWeight;

        internal InputResetWeightCfgDbManager()
            : base()
        {
            //----------------------------------
            //  Initialize Captions
            //----------------------------------
            AddCaption("Instance", "ID");
            AddCaption("InputNumber", Localization.Resource.txt_InputNumber);
            AddCaption("ScaleAlias", Localization.Resource.txt_ScaleAlias);
            //------------------------------------
        }


        public static InputResetWeightCfgDbManager InputResetWeightCfgDbMgr
        {
            get
            {
                if (pInputResetWeightCfgDbMgr == null)
                {
                    pInputResetWeightCfgDbMgr = new InputResetWeightCfgDbManager();
                }
                return pInputResetWeightCfgDbMgr;
            }
        }

        public override void Init(DBLib.DispatcherConnection connectionManager, System.Data.IDbCommand command)
        {
            base.Init(connectionManager, command);
            pRepository = new InputResetWeightCfgRepository(connectionManager);
            // InitTable runs on the command passed in, after the repository has been given the
            // connection manager.
            pRepository.InitTable(command);
            
            Initialized = true;
        }

        public override InputResetWeightCfg Create()
        {
            return new InputResetWeightCfg();
        }
    }
}
