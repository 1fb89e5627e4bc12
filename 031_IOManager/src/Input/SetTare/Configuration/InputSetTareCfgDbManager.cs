/*
 * Acts as the single data manager for set-tare configuration. It names the InputSetTare table and
 * its Instance key, registers the captions the templates show, and builds the repository that
 * reads and writes rows. Until Init runs, Repository is null and Initialized is false.
 */
using System.Data;

using DBLib;
using DBLib.DataManager;

namespace IO_Manager.Input.SetTare.Configuration
{
	public class InputSetTareCfgDbManager : ADataManager<InputSetTareCfg>
	{
		public bool Initialized { get; private set; }

		public string pTextHeader = Localization.Resource.txt_InputSetTare;
		public override string TextHeader
		{
			get { return pTextHeader; }
			set { pTextHeader = value; }
		}

		/// <summary>
		/// Caption keys are property names, and SetTareDetailsTemplate asks for them by the same
		/// keys.
		/// </summary>
		internal InputSetTareCfgDbManager()
		{
			AddCaption("Instance", "ID");
			AddCaption("InputNumber", Localization.Resource.txt_InputNumber);
            AddCaption("ScaleAlias", Localization.Resource.txt_ScaleAlias);
		}

		#region Variables
		private InputSetTareCfgRepository pRepository;
		#endregion

		#region Properties
		public override string TableKey
		{
			get { return "Instance"; }
		}
		
        public override string TableName
		{
			get { return "InputSetTare"; }
		}

		public InputSetTareCfgRepository Repository
		{
			get { return pRepository; }
		}
		
        public override IRepository<InputSetTareCfg> IRepository
		{
			get { return pRepository; }
		}
		#endregion

        #region Singleton
        private static InputSetTareCfgDbManager pInputSetTareCfgDbMgr;
        /// <summary>
        /// Created on first access and reused after that, so every caller shares one repository and
        /// one Initialized flag.
        /// </summary>
        public static InputSetTareCfgDbManager InputSetTareCfgDbMgr
        {
            get
            {
                if (pInputSetTareCfgDbMgr == null)
                {
                    pInputSetTareCfgDbMgr = new InputSetTareCfgDbManager();
                }
                return pInputSetTareCfgDbMgr;
            }
        }		
        #endregion

        public override void Init(DispatcherConnection connectionManager, IDbCommand command)
		{
			base.Init(connectionManager, command);
			// Initialized becomes true only after the repository is built and InitTable has run,
			// so an exception in either step leaves it false.
			this.pRepository = new InputSetTareCfgRepository(connectionManager);
			this.pRepository.InitTable(command);

			this.Initialized = true;
		}

		public override InputSetTareCfg Create()
		{
			return new InputSetTareCfg();
		}

	}
}
