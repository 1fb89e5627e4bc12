/*
 * Defines the card-accept configuration record and its data manager. CardAcceptCfg holds the
 * output number and activation time, with length limits that match the table columns.
 * CardAcceptCfgDbManager is one shared instance, created on first access. Once its Init has built
 * a CardAcceptCfgRepository, it serves one stored record through Configuration and inserts a
 * default record on the first read. CardAcceptManager.Signal and CardAcceptEditor both read that
 * property.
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

namespace IO_Manager.Output.CardAccept.Configuration
{
    public class CardAcceptCfg : EditableObject, IInstanceObject
    {
        /// <summary>
        /// These limits match the NVARCHAR(20) and NVARCHAR(5) columns created by
        /// CardAcceptCfgRepository.CreateTable.
        /// </summary>
        public const int Instance_Max_Length = 20;
        public const int OutputNumber_Max_Length = 5;

        private string _Instance;
        private string _OutputNumber;
        private int? _ActivationTimeSec;

        public string Instance
        {
            get { return _Instance; }
            set
            {
                // Null passes this check; a longer string throws before the stored value changes.
                if (value != null && value.Length > Instance_Max_Length)
                {
                    throw new ArgumentException("Max length for " + "Instance" + " is " + "20");
                }
                CheckPropertyChanged<string>("Instance", ref _Instance, ref value);
            }
        }
        public string OutputNumber
        {
            get { return _OutputNumber; }
            set
            {
                if (value != null && value.Length > OutputNumber_Max_Length)
                {
                    throw new ArgumentException("Max length for " + "OutputNumber" + " is " + "5");
                }
                CheckPropertyChanged<string>("OutputNumber", ref _OutputNumber, ref value);
            }
        }
        /// <summary>
        /// There is no range check here; the editor only sets a minimum of 0 on its input box.
        /// </summary>
        public int? ActivationTimeSec
        {
            get { return _ActivationTimeSec; }
            set { CheckPropertyChanged<int?>("ActivationTimeSec", ref _ActivationTimeSec, ref value); }
        }
    }

    public class CardAcceptCfgDbManager : ADataManager<CardAcceptCfg>
    {
        /// <summary>
        /// Key value given to the record that is inserted when none is found.
        /// </summary>
        private const String SingleInstance = "SingleInstance";

        public String pTextHeader = Localization.Resource.txt_CardAccept;
        public override String TextHeader { get { return pTextHeader; } set { pTextHeader = value; } }
        
        public override String TableKey { get { return "Instance"; } }
        public override String TableName { get { return "OutputCardAccept"; } }

        private CardAcceptCfgRepository pRepository;
        public CardAcceptCfgRepository Repository { get { return pRepository; } }
        public override IRepository<CardAcceptCfg> IRepository { get { return pRepository; } }

        public override CardAcceptCfg Create()
        {
            return new CardAcceptCfg();
        }

        internal CardAcceptCfgDbManager()
        {
            AddCaption("OutputNumber", Localization.Resource.txt_OutputNumber);
            AddCaption("ActivationTimeSec", Localization.Resource.txt_ActivationTimeSec);
        }

        /// <summary>
        /// Created on first access to CardAcceptCfgDbMgr. Repository stays null until Init runs, so
        /// Configuration returns null before then.
        /// </summary>
        private static CardAcceptCfgDbManager pCardAcceptCfgDbMgr;
        public static CardAcceptCfgDbManager CardAcceptCfgDbMgr
        {
            get
            {
                if (pCardAcceptCfgDbMgr == null)
                {
                    pCardAcceptCfgDbMgr = new CardAcceptCfgDbManager();
                }

                return pCardAcceptCfgDbMgr;
            }
        }

        public CardAcceptCfg Configuration
        {
            get
            {
                try
                {
                    if (Repository == null)
                    {
                        return null;
                    }

                    // Asks the repository for a record using an empty key; a null result leads to
                    // inserting the default record below.
                    CardAcceptCfg item = Repository.Select(String.Empty);
                    if (item == null)
                    {
                        item = new CardAcceptCfg();

                        item.Instance = SingleInstance;
                        // The default leaves OutputNumber empty, so CardAcceptManager.Signal
                        // returns false until an output is chosen in the editor.
                        item.ActivationTimeSec = 1;
                        item.OutputNumber = String.Empty;

                        Repository.Create(item);
                    }
                    item.ResetState();

                    return item;
                }
                catch (Exception ex)
                {
                    // Any database error is logged and turned into a null result, which Signal
                    // reports as false.
                    LogFile.ShowError(ex);
                    return null;
                }
            }
        }

        public override void Init(DispatcherConnection connectionManager, IDbCommand command)
        {
            // Init must run before Configuration can return a record, because it is what assigns
            // pRepository and sets up the table through the given command.
            base.Init(connectionManager, command);

            pRepository = new CardAcceptCfgRepository(connectionManager);
            Repository.InitTable(command);
        }
    }
}
