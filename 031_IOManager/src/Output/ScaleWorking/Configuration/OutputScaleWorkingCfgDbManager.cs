/*
 * Data manager for OutputScaleWorking records, reached through one shared instance that is created
 * lazily. The constructor registers the field captions that the templates read with GetCaption.
 * Init must run before the repository is used: it initialises the base, creates the repository on
 * the given connection and has it prepare its table.
 */
using System;
using DBLib.DataManager;
using System.Data;
using DBLib;
using IO_Manager.Localization;

namespace IO_Manager.Output.ScaleWorking.Configuration
{
    public class OutputScaleWorkingCfgDbManager : ADataManager<OutputScaleWorkingCfg>
    {
        /// <summary>
        /// This stays null until Init runs, so Repository and IRepository return null before then.
        /// </summary>
        private OutputScaleWorkingCfgRepository pRepository;

        /// <summary>
        /// Public and settable through TextHeader; the list dialog uses it as its caption.
        /// </summary>
        public String pTextHeader = Resource.txt_ScaleWorking;

        public override String TextHeader
        {
            get { return this.pTextHeader; }
            set { this.pTextHeader = value; }
        }        

        public override String TableKey
        {
            // Matches the primary-key column of the table the repository creates.
            get { return "Instance"; }
        }

        public override String TableName
        {
            get { return "OutputScaleWorking"; }
        }

        public OutputScaleWorkingCfgRepository Repository
        {
            get { return this.pRepository; }
        }

        public override IRepository<OutputScaleWorkingCfg> IRepository
        {
            get { return this.pRepository; }
        }

		public override OutputScaleWorkingCfg Create()
        {
            return new OutputScaleWorkingCfg();
        }

        #region static

		private static OutputScaleWorkingCfgDbManager pOutputScaleWorkingCfgDbMgr;

        public static OutputScaleWorkingCfgDbManager OutputScaleWorkingCfgDbMgr
        {
            get
            {
                // Created on first access and reused after that. The constructor is internal, so
                // other assemblies can only get this instance.
                if (pOutputScaleWorkingCfgDbMgr == null)
                {
                    pOutputScaleWorkingCfgDbMgr = new OutputScaleWorkingCfgDbManager();
                }
                return pOutputScaleWorkingCfgDbMgr;
            }
        }

		#endregion
        
        internal OutputScaleWorkingCfgDbManager()
            : base()
        {
			this.AddCaption("Instance", "ID");
			this.AddCaption("OutputNumber", Resource.txt_OutputNumber);
        }

        public override void Init(DispatcherConnection connectionManager, IDbCommand command)
        {
            base.Init(connectionManager, command);
            pRepository = new OutputScaleWorkingCfgRepository(connectionManager);            
            pRepository.InitTable(command);
        }
    }
}
