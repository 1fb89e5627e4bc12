/*
 * Configuration layer for plates. PlateCfgRepository maps PlateCfg rows to the Plate table, and
 * PlateCfgDbManager is a lazily created singleton that owns that repository and supplies the
 * header text. Repository and IRepository stay null until Init has run, because the repository is
 * created there and its table initialised.
 */
using System;
using System.Data;
using DBLib;

using AdvUIDataManager;

using Catalogue.Localization;
using Catalogue.Configuration;
using Catalogue.CodeDescImg.Configuration;

namespace Catalogue.Plate.Configuration
{
    public class PlateCfgRepository : CodeDescImgCfgRepository<PlateCfg>
    {
        public override string TableName { get { return "Plate"; } }
        internal PlateCfgRepository(DispatcherConnection manager) : base(manager) { }
        protected override PlateCfg CreateItem()
        {
            return (new PlateCfg());
        }
    }

    public class PlateCfgDbManager : CodeDescImgCfgDbManager<PlateCfg>
    {
        private PlateCfgRepository pRepository;
        private static PlateCfgDbManager pPlateCfgDbMgr;

        public string pTextHeader = Resource.txt_Plate;
        /// <summary>
        /// With custom header A and pTextHeader B, this returns "A [B]"; with no custom header it
        /// returns B alone. The custom header is read from the global configuration on every call.
        /// </summary>
        public override string TextHeader
        {
            get
            {
                string customText = string.Empty;
                if (!string.IsNullOrEmpty(Catalogue.Configuration.Manager.Instance.PlateCfg.CustomTextHeader))
                {
                    customText = String.Format("{0} [{1}]", Catalogue.Configuration.Manager.Instance.PlateCfg.CustomTextHeader, pTextHeader);
                }
                else
                {
                    customText = pTextHeader;
                }
                return customText;
            }
            set { pTextHeader = value; }
        }
        public override string TableName { get { return "Plate"; } }

        public PlateCfgRepository Repository { get { return pRepository; } }

        /// <summary>
        /// The constructor is internal, so instances are obtained through PlateCfgDbMgr.
        /// </summary>
        internal PlateCfgDbManager() : base() 
        {
            this.AddCaption("Header", Catalogue.Localization.Resource.txt_Plate);
        }
        public static PlateCfgDbManager PlateCfgDbMgr
        {
            get 
            {
                // Created on first access and the same instance is returned after that.
                if (pPlateCfgDbMgr == null)
                {
                    pPlateCfgDbMgr = new PlateCfgDbManager();
                }
                return pPlateCfgDbMgr; 
            }
        }
        public override void Init(DispatcherConnection connectionManager, IDbCommand command)
        {
            // The base setup runs first; the repository is then built on the same connection, and
            // its table is initialised with the caller's command.
            base.Init(connectionManager, command);
            pRepository = new PlateCfgRepository(connectionManager);
            pRepository.InitTable(command);
        }
        public override DBLib.IRepository<PlateCfg> IRepository
        {
            get
            {
                return pRepository;
            }
        }

        public override PlateCfg Create()
        {
            return (new PlateCfg());
        }
    }
}
