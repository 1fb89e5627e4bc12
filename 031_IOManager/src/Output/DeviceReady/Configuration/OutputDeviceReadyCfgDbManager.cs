/*
 * Manages OutputDeviceReadyCfg records stored under the table name OutputDeviceReady and keyed by
 * Instance. It gives the ADataManager base its header text, key, table name, item factory and
 * repository. Callers share one instance through OutputDeviceReadyCfgDbMgr, which is created on
 * first access because the constructor is internal. Init must run before Repository or IRepository
 * is used, since only Init builds the repository on a connection and prepares its table; until
 * then both return null.
 */
using System.Data;

using DBLib;
using DBLib.DataManager;

namespace IO_Manager.Output.DeviceReady.Configuration
{
    public class OutputDeviceReadyCfgDbManager : ADataManager<OutputDeviceReadyCfg>
    {
        /// <summary>
        /// Public field behind TextHeader; it starts as the localized device-ready text and the
        /// setter can replace it.
        /// </summary>
        public string pTextHeader = Localization.Resource.txt_DeviceReady;
        public override string TextHeader
        {
            get { return this.pTextHeader; }
            set { this.pTextHeader = value; }
        }

        public override string TableKey
        {
            get { return "Instance"; }
        }

        public override string TableName
        {
            get { return "OutputDeviceReady"; }
        }

        private OutputDeviceReadyCfgRepository pRepository;
        public OutputDeviceReadyCfgRepository Repository
        {
            get { return this.pRepository; }
        }
        public override IRepository<OutputDeviceReadyCfg> IRepository
        {
            get { return this.pRepository; }
        }

        public override OutputDeviceReadyCfg Create()
        {
            return new OutputDeviceReadyCfg();
        }

        internal OutputDeviceReadyCfgDbManager()
            : base()
        {
            // Instance always shows the fixed caption ID, while OutputNumber takes its caption
            // from the localized resources.
            this.AddCaption("Instance", "ID");
            this.AddCaption("OutputNumber", Localization.Resource.txt_OutputNumber);
        }

        private static OutputDeviceReadyCfgDbManager pOutputDeviceReadyCfgDbMgr;
        public static OutputDeviceReadyCfgDbManager OutputDeviceReadyCfgDbMgr
        {
            get
            {
                if (pOutputDeviceReadyCfgDbMgr == null)
                    pOutputDeviceReadyCfgDbMgr = new OutputDeviceReadyCfgDbManager();
                return pOutputDeviceReadyCfgDbMgr;
            }
        }

        public override void Init(DispatcherConnection connectionManager, IDbCommand command)
        {
            base.Init(connectionManager, command);
            // Each Init call builds a new repository bound to the connection it is given,
            // replacing any earlier one.
            this.pRepository = new OutputDeviceReadyCfgRepository(connectionManager);
            this.pRepository.InitTable(command);
        }
    }
}
