/*
 * Exposes the stored transmission-ok output settings through a lazily created singleton over a
 * table that holds a single row. Init must run before use: it builds the repository and has it
 * prepare the table. Until then Repository is null and Configuration returns null. Configuration
 * reads the row, inserts a default one when none exists, and serves both the editor and
 * TransmissionOkManager.Signal.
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

namespace IO_Manager.Output.TransmissionOk.Configuration
{
    public class TransmissionOkCfgDbManager : ADataManager<TransmissionOkCfg>
    {
        /// <summary>
        /// Default editor caption, loaded from localized resources. The TextHeader setter
        /// overwrites it.
        /// </summary>
        public string pTextHeader = Resource.txt_TransmissionOk;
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
        /// Matches the primary key column that the repository's CreateTable declares.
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
                return "OutputTransmissionOperationOk";
            }
        }

        private TransmissionOkCfgRepository pRepository;
        public TransmissionOkCfgRepository Repository
        {
            get
            {
                return pRepository;
            }
        }

        public override IRepository<TransmissionOkCfg> IRepository
        {
            get
            {
                return this.Repository;
            }
        }

        public override TransmissionOkCfg Create()
        {
            return new TransmissionOkCfg();
        }

        internal TransmissionOkCfgDbManager()
            : base()
        {
            // Gives the two editable columns localized captions. Instance gets none.
            this.AddCaption("OutputNumber", Resource.txt_OutputNumber);
            this.AddCaption("ActivationTimeSec", Resource.txt_ActivationTimeSec);
        }

        private static TransmissionOkCfgDbManager pTransmissionOkCfgDbMgr = null;
        /// <summary>
        /// Created on first access only, and without Init. Code that reads Configuration before
        /// Init runs gets null.
        /// </summary>
        public static TransmissionOkCfgDbManager TransmissionOkCfgDbMgr
        {
            get
            {
                if (pTransmissionOkCfgDbMgr == null)
                    pTransmissionOkCfgDbMgr = new TransmissionOkCfgDbManager();
                return pTransmissionOkCfgDbMgr;
            }
        }

        public TransmissionOkCfg Configuration
        {
            get
            {
                try
                {
                    if (this.Repository == null)
                        return null;
                    TransmissionOkCfg data = this.Repository.Select(string.Empty);
                    // On an empty table, a row is inserted with Instance SingleInstance, an empty
                    // output number and no time. With those values Signal returns false until the
                    // editor fills them in.
                    if (data == null)
                    {
                        data = new TransmissionOkCfg();
                        data.Instance = SingleInstance;
                        data.ActivationTimeSec = null;
                        data.OutputNumber = string.Empty;

                        this.Repository.Create(data);
                    }
                    // Applied to the loaded record and to the newly created one alike, just before
                    // it is returned.
                    data.ResetState();
                    return data;
                }
                catch (Exception ex)
                {
                    // Any failure, including one from the insert, is logged, and callers see it as
                    // a null configuration.
                    LogFile.ShowError(ex);
                    return null;
                }
            }
        }

        public override void Init(DispatcherConnection connectionManager, IDbCommand command)
        {
            // The base setup runs first; the repository and its table are created after it.
            base.Init(connectionManager, command);
            this.pRepository = new TransmissionOkCfgRepository(connectionManager);
            this.pRepository.InitTable(command);
        }
    }
}
