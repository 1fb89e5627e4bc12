/*
 * Manages the stored configuration of Generic entries in the Generic table through a lazily
 * created shared instance. Init builds a GenericCfgRepository and prepares its table. The header
 * text combines the custom header from the current configuration with the default label.
 */
using System.Data;
using Renvaren.Data.SmartClient;
using DBLib.DataManager;
using DBLib;

namespace Catalogue.Generic.Configuration
{
    public class GenericCfgDbManager : Catalogue.CodeDescImg.Configuration.CodeDescImgCfgDbManager<GenericCfg>
    {
        private GenericCfgRepository pRepository;
        private static GenericCfgDbManager pGenericCfgDbMgr;

        public string pTextHeader = Localization.Resource.txt_Generic;
        /// <summary>
        /// With a custom header set, returns it followed by the default label in brackets, for
        /// example "Bins [&lt;Generic label&gt;]"; otherwise returns just the label. It reads the
        /// configuration on every call.
        /// </summary>
        public override string TextHeader
        {
            get 
            {
                string res = string.Empty;

                if (!string.IsNullOrEmpty(Catalogue.Configuration.Manager.Instance.GenericCfg.CustomTextHeader))
                {
                    res = string.Format("{0} [{1}]", Catalogue.Configuration.Manager.Instance.GenericCfg.CustomTextHeader, pTextHeader);
                }
                else
                {
                    res = pTextHeader;
                }
                    
                return res;
            }
            set { pTextHeader = value; }
        }

        internal GenericCfgDbManager() : base()
        {
            //Header
            AddCaption("Header", Localization.Resource.txt_Generic);
        }

        /// <summary>
        /// Unlike GenericDbManager.Manager, this accessor has no platform check.
        /// </summary>
        public static GenericCfgDbManager GenericCfgDbMgr
        {
            get
            {
                if (pGenericCfgDbMgr == null)
                {
                    pGenericCfgDbMgr = new GenericCfgDbManager();
                }
                return pGenericCfgDbMgr;
            }
        }

        /// <summary>
        /// The repository exists only after Init, so Repository and IRepository return null until
        /// then.
        /// </summary>
        public override void Init(DispatcherConnection connectionManager, IDbCommand command)
        {
            base.Init(connectionManager, command);
            pRepository = new GenericCfgRepository(connectionManager);
            pRepository.InitTable(command);
        }

        public override string TableName
        {
            get { return "Generic"; }
        }

        public GenericCfgRepository Repository
        {
            get
            {
                return pRepository;
            }
        }

        public override IRepository<GenericCfg> IRepository
        {
            get { return pRepository; }
        }

        public override GenericCfg Create()
        {
            return new GenericCfg();
        }
    }
}
