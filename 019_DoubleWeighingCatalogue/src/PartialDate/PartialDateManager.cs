/*
 * Manages the single PartialDate row, whose Id is 1 and which stores when the partial total was
 * last reset. Callers can only reach the manager through the lazily created PartialDateMgr
 * instance. Init must run first to create the repository and seed the row; before that, Repository
 * is null. GetCurrent fetches row 1, and SetLastResetPartialTot stamps that row with the current
 * time and writes it back.
 */
using System;
using System.Data;
using DBLib;
using DBLib.DataManager;
using Log;

namespace DoubleWeighingCatalogue.PartialDate
{
    public class PartialDateManager : ADataManager<PartialDate>
    {
        public string pTextHeader = "PartialDate";
        private PartialDateRepository pRepository;

        /// <summary>
        /// Private, so PartialDateMgr is the only way to get a manager.
        /// </summary>
        private PartialDateManager()
        {
        }

        public override string TextHeader
        {
            get { return pTextHeader; }
            set { pTextHeader = value; }
        }

        public override string TableKey
        {
            get { return "Id"; }
        }

        public override string TableName
        {
            get { return "PartialDate"; }
        }

        public PartialDateRepository Repository
        {
            get { return pRepository; }
        }

        public override IRepository<PartialDate> IRepository
        {
            get { return pRepository; }
        }

        #region Singleton

        private static PartialDateManager pPartialDateMgr;

        public static PartialDateManager PartialDateMgr
        {
            get { return pPartialDateMgr ?? (pPartialDateMgr = new PartialDateManager()); }
        }

        #endregion

        public PartialDate GetCurrent()
        {
            // Row 1 is the row that PartialDateRepository.CreateTable seeds. The result is null if
            // that row is missing.
            return Repository.Select("WHERE Id = 1");
        }

        public PartialDate GetCurrent(IDbCommand command)
        {
            if (command == null) return null;
            // This overload runs on the caller's command and returns null when no command is
            // given.
            return Repository.Select("WHERE Id = 1", command);
        }

        public override PartialDate Create()
        {
            return new PartialDate();
        }

        public override void Init(DispatcherConnection connectionManager, IDbCommand command)
        {
            base.Init(connectionManager, command);
            pRepository = new PartialDateRepository(connectionManager);
            pRepository.InitTable(command);
        }

        /// <summary>
        /// Returns false instead of throwing. A missing row makes partialDateItem null, and the
        /// resulting exception is logged just like a database failure.
        /// </summary>
        public bool SetLastResetPartialTot()
        {
            try
            {
                var partialDateItem = GetCurrent();
                // Uses local time from DateTime.Now.
                partialDateItem.LastResetPartialTot = DateTime.Now;
                Repository.Update(partialDateItem);
                return true;
            }
            catch (Exception exc)
            {
                LogFile.ShowError(exc);
                return false;
            }
        }
    }
}
