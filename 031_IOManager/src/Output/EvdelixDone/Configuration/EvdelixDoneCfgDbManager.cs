/*
 * Gives access to the one EvdelixDone configuration record through a shared manager that is
 * created on first use. Init must be called first: it builds an EvdelixDoneCfgRepository on the
 * connection and prepares its table. Until then, Configuration returns null. Configuration selects
 * with an empty filter. When nothing comes back, it inserts a default record with Instance
 * SingleInstance, no activation time and an empty output number, so later reads find that row.
 * Both the editor and Signal read their settings through Configuration.
 */
using System;
using System.Linq;

using System.Data;

using DBLib;
using DBLib.DataManager;

namespace IO_Manager.Output.EvdelixDone.Configuration
{
    public class EvdelixDoneCfgDbManager : ADataManager<EvdelixDoneCfg>
    {
        public string pTextHeader = Localization.Resource.txt_EvdelixDone;
        public override string TextHeader
        {
            get { return this.pTextHeader; }
            set { this.pTextHeader = value; }
        }

        /// <summary>
        /// Key written into the default record that Configuration inserts when no record is found.
        /// </summary>
        private const string SingleInstance = "SingleInstance";

        public override string TableKey
        {
            get { return "Instance"; }
        }

        public override string TableName
        {
            get { return "OutputEvdelixDone"; }
        }

        private EvdelixDoneCfgRepository pRepository;
        public EvdelixDoneCfgRepository Repository
        {
            get { return this.pRepository; }
        }
        public override IRepository<EvdelixDoneCfg> IRepository
        {
            get { return this.pRepository; }
        }

        public override EvdelixDoneCfg Create()
        {
            return new EvdelixDoneCfg();
        }

        /// <summary>
        /// Internal so that callers go through EvdelixDoneCfgDbMgr.
        /// </summary>
        internal EvdelixDoneCfgDbManager()
            : base()
        {
            // Captions are added only for OutputNumber and ActivationTimeSec; Instance gets none
            // here.
            this.AddCaption("OutputNumber", Localization.Resource.txt_OutputNumber);
            this.AddCaption("ActivationTimeSec", Localization.Resource.txt_ActivationTimeSec);
        }

        private static EvdelixDoneCfgDbManager pEvdelixDoneCfgDbMgr;
        public static EvdelixDoneCfgDbManager EvdelixDoneCfgDbMgr
        {
            get
            {
                if (pEvdelixDoneCfgDbMgr == null)
                    pEvdelixDoneCfgDbMgr = new EvdelixDoneCfgDbManager();
                return pEvdelixDoneCfgDbMgr;
            }
        }

        public EvdelixDoneCfg Configuration
        {
            get
            {
                try
                {
                    // The repository is null until Init has run, so this returns null in that
                    // case.
                    if (this.Repository == null)
                        return null;

                    // An empty filter is passed, so the repository's Select alone decides which
                    // stored row is returned.
                    EvdelixDoneCfg tmpItem = this.Repository.Select(string.Empty);
                    if (tmpItem == null)
                    {
                        tmpItem = new EvdelixDoneCfg();
                        tmpItem.Instance = SingleInstance;
                        tmpItem.ActivationTimeSec = null;
                        tmpItem.OutputNumber = string.Empty;
                        // The default row is stored right away. The next call therefore reads this
                        // row back instead of inserting another one.
                        this.Repository.Create(tmpItem);
                    }
                    // Called on both a loaded and a newly created record, so the object returned
                    // starts with a fresh editing state.
                    tmpItem.ResetState();
                    return tmpItem;
                }
                catch (Exception ex)
                {
                	// Any failure while selecting or inserting is logged and reported as null,
                	// just as when Init has not run.
                	Log.LogFile.ShowError(ex);
                    return null;
                }
            }
        }

        public override void Init(DispatcherConnection connectionManager, IDbCommand command)
        {
            base.Init(connectionManager, command);
            this.pRepository = new EvdelixDoneCfgRepository(connectionManager);
            this.pRepository.InitTable(command);
        }
    }
}
