/*
 * Serves the weighing-end output settings through a lazily created singleton over a table that
 * holds a single row. Init has to be called first: it creates the repository and prepares the
 * table. Before that, Repository is null and Configuration returns null. Configuration loads the
 * row, or inserts a default one, and feeds both WeighingEndEditor and WeighingEndManager.
 */
using System;
using System.Data;
using DBLib;
using DBLib.DataManager;
using AdvUIDataManager;
using AdvUIDataManager.Editor;
using Log;
using ManagedFramework.Device.IO;
using AdvUIControls;
using IO_Manager.Localization;

namespace IO_Manager.Output.WeighingEnd.Configuration
{
    public class WeighingEndCfgDbManager : ADataManager<WeighingEndCfg>
    {
        /// <summary>
        /// Localized default caption for the editor window. The TextHeader setter can replace it.
        /// </summary>
        public string pTextHeader = Resource.txt_WeighingEnd;
        public override string TextHeader
        {
            get
            {
                return (pTextHeader);
            }
            set
            {
                this.pTextHeader = value;
            }
        }

        private const string SingleInstance = "SingleInstance";

        /// <summary>
        /// Same column that CreateTable declares as the primary key.
        /// </summary>
        public override string TableKey
        {
            get
            {
                return "Instance";
            }
        }

        public override string TableName
        {
            get
            {
                return "OutputWeighingOpeartionEnd";
            }
        }

        private WeighingEndCfgRepository pRepository;
        public WeighingEndCfgRepository Repository
        {
            get
            {
                return pRepository;
            }
        }

        public override IRepository<WeighingEndCfg> IRepository
        {
            get
            {
                return this.Repository;
            }
        }

        public override WeighingEndCfg Create()
        {
            return new WeighingEndCfg();
        }

        internal WeighingEndCfgDbManager()
            : base()
        {
            // Only the two user-editable columns get localized captions.
            this.AddCaption("OutputNumber", Resource.txt_OutputNumber);
            this.AddCaption("ActivationTimeSec", Resource.txt_ActivationTimeSec);
        }

        private static WeighingEndCfgDbManager pWeighingEndCfgDbMgr = null;
        /// <summary>
        /// Built on first use without calling Init, so Configuration yields null until Init has run
        /// on this instance.
        /// </summary>
        public static WeighingEndCfgDbManager WeighingEndCfgDbMgr
        {
            get
            {
                if (pWeighingEndCfgDbMgr == null)
                    pWeighingEndCfgDbMgr = new WeighingEndCfgDbManager();
                return pWeighingEndCfgDbMgr;
            }
        }

        public WeighingEndCfg Configuration
        {
            get
            {
                try
                {
                    if (this.Repository == null)
                        return null;
                    WeighingEndCfg data = this.Repository.Select(string.Empty);
                    // With no stored row, the method inserts Instance SingleInstance, an empty
                    // output number and a null time. Signal then returns false until the editor
                    // fills them in.
                    if (data == null)
                    {
                        data = new WeighingEndCfg();
                        data.Instance = SingleInstance;
                        data.ActivationTimeSec = null;
                        data.OutputNumber = string.Empty;

                        this.Repository.Create(data);
                    }
                    // Runs for both the fetched record and the freshly inserted one.
                    data.ResetState();
                    return data;
                }
                catch (Exception ex)
                {
                    // Exceptions, insert failures included, are logged and turned into a null
                    // result for callers.
                    LogFile.ShowError(ex);
                    return null;
                }
            }
        }

        public override void Init(DispatcherConnection connectionManager, IDbCommand command)
        {
            // The base initialization comes before the repository is built and its table prepared.
            base.Init(connectionManager, command);
            this.pRepository = new WeighingEndCfgRepository(connectionManager);
            this.pRepository.InitTable(command);
        }
    }
}
