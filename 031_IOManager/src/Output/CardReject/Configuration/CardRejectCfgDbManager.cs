/*
 * Gives the rest of the program one shared CardRejectCfgDbManager, created on first access. Its
 * Init builds a CardRejectCfgRepository on the given connection and sets up the table. After that,
 * Configuration returns the single stored record, inserting a default one with a one-second time
 * and an empty output number when none is found.
 */
using System;
using System.Data;
using System.Windows.Forms;
using Log;
using AdvUIControls;
using ManagedFramework;
using ManagedFramework.Utility;
using ManagedFramework.Device.IO;
using AdvUIDataManager;
using AdvUIDataManager.Editor;
using AdvUIDataManager.List;
using DesignPatterns;
using DBLib;
using DBLib.DataManager;

namespace IO_Manager.Output.CardReject.Configuration
{
    public class CardRejectCfgDbManager : ADataManager<CardRejectCfg>
    {
        private const String SingleInstance = "SingleInstance";

        /// <summary>
        /// Public field backing TextHeader, which the editor uses as its window caption.
        /// </summary>
        public String pTextHeader = Localization.Resource.txt_CardReject;
        public override String TextHeader { get { return pTextHeader; } set { pTextHeader = value; } }

        public override String TableKey { get { return "Instance"; } }
        /// <summary>
        /// This is the same table name that CardRejectCfgRepository uses.
        /// </summary>
        public override String TableName { get { return "OutputCardReject"; } }

        private CardRejectCfgRepository pRepository;
        public CardRejectCfgRepository Repository { get { return pRepository; } }
        public override IRepository<CardRejectCfg> IRepository { get { return pRepository; } }

        public override CardRejectCfg Create()
        {
            return new CardRejectCfg();
        }

        internal CardRejectCfgDbManager()
        {
            AddCaption("OutputNumber", Localization.Resource.txt_OutputNumber);
            AddCaption("ActivationTimeSec", Localization.Resource.txt_ActivationTimeSec);
        }

        private static CardRejectCfgDbManager pCardRejectCfgDbMgr;
        public static CardRejectCfgDbManager CardRejectCfgDbMgr
        {
            get
            {
                if (pCardRejectCfgDbMgr == null)
                {
                    pCardRejectCfgDbMgr = new CardRejectCfgDbManager();
                }

                return pCardRejectCfgDbMgr;
            }
        }

        public CardRejectCfg Configuration
        {
            get
            {
                try
                {
                    // Repository is null until Init runs, so Configuration returns null before
                    // then.
                    if (Repository == null)
                    {
                        return null;
                    }

                    CardRejectCfg item = Repository.Select(String.Empty);

                    if (item == null)
                    {
                        item = new CardRejectCfg();

                        item.Instance = SingleInstance;
                        item.ActivationTimeSec = 1;
                        // An empty output number makes CardRejectManager.Signal return false until
                        // an output is chosen.
                        item.OutputNumber = String.Empty;

                        Repository.Create(item);
                    }
                    // ResetState runs on both the loaded record and a newly inserted one.
                    item.ResetState();

                    return item;
                }
                catch (Exception ex)
                {
                    // Errors are logged and turned into null, which Signal reports as false.
                    LogFile.ShowError(ex);
                    return null;
                }
            }
        }

        public override void Init(DispatcherConnection connectionManager, IDbCommand command)
        {
            // Base initialisation runs first; then the repository is created and its table is set
            // up with the same command.
            base.Init(connectionManager, command);

            pRepository = new CardRejectCfgRepository(connectionManager);
            Repository.InitTable(command);
        }
    }
}
