/*
 * Singleton list manager that keeps no records of its own. Current, creation, printing,
 * repository, table names, header and CSV export all pass through to QUALETRODbMgr, and Init only
 * copies that manager's connection. Delete and Purge first show a dialog with three choices.
 * Choice 0 removes the weighing data and then the QUALETRO records, choice 1 removes only the
 * weighing data, and any other answer deletes nothing and returns 0. Removing weighing data marks
 * pending first weighings of operation type 2 as Delete and then deletes the QUALETROWeighing
 * links.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;

using JalroLor;

using DBLib;
using Utility = DBLib.Utility;
using DBLib.DataManager;

using AdvUIControls;
using AdvUIControls.Messagebox;
using AdvUIDataManager;
using ManagedFramework.Device.Printer;

using DoubleWeighingCatalogue.Localization;
using DoubleWeighingCatalogue.QUALETRO;
using DoubleWeighingCatalogue.Weighing;

namespace DoubleWeighingCatalogue.QUALETRO
{
    /// <summary>
    /// A list-view facade that passes most calls through to QUALETRODbManager. Delete and purge add a
    /// three-way prompt on top.
    /// </summary>
    public class QUALETROListManager : ADataManager<QUALETRO>
    {
        #region Singleton
        /// <summary>
        /// Backing field for QUALETROListMgr. The constructor is private, so this property is the
        /// only way to get an instance.
        /// </summary>
        private static QUALETROListManager pQUALETROListMgr;
        #endregion

        #region Producing data methods
        protected override void produceCSV(string commandText, StreamWriter file, bool writeHeader)
        {
            // The handlers are attached only for the duration of the export, so progress from
            // QUALETRODbManager is relayed to this manager's listeners. If ProduceCSV throws, they stay
            // attached.
            QUALETRODbManager.QUALETRODbMgr.DataLoading += new DataLoadingHandler(QUALETRODbMgr_DataLoading);
            QUALETRODbManager.QUALETRODbMgr.EndDataLoading += new EndDataLoadingHandler(QUALETRODbMgr_EndDataLoading);
            QUALETRODbManager.QUALETRODbMgr.ProduceCSV(commandText, file, writeHeader);
            // Removing with a new delegate instance works because delegates compare equal when
            // they have the same target and method.
            QUALETRODbManager.QUALETRODbMgr.DataLoading -= new DataLoadingHandler(QUALETRODbMgr_DataLoading);
            QUALETRODbManager.QUALETRODbMgr.EndDataLoading -= new EndDataLoadingHandler(QUALETRODbMgr_EndDataLoading);
        }

        /// <summary>
        /// Passes the export's end result on to this manager's listeners unchanged, including the
        /// null sent after an error.
        /// </summary>
        private void QUALETRODbMgr_EndDataLoading(object result)
        {
            onEndLoading(result);
        }

        /// <summary>
        /// Relays progress. itemsNumber is always 0 for this export.
        /// </summary>
        private void QUALETRODbMgr_DataLoading(int index, int itemsNumber)
        {
            onLoading(index, itemsNumber);
        }
        #endregion 

        #region Create
        public override QUALETRO Create()
        {
            return QUALETRODbManager.QUALETRODbMgr.Create();
        }
        #endregion

        #region Current
        /// <summary>
        /// Has no state of its own, so this manager and QUALETRODbMgr always report the same
        /// record.
        /// </summary>
        public override QUALETRO Current
        {
            get
            {
                return QUALETRODbManager.QUALETRODbMgr.Current;
            }
            set
            {
                QUALETRODbManager.QUALETRODbMgr.Current = value;
            }
        }
        #endregion

        public override void SetCurrent(QUALETRO item, IDbCommand command)
        {
            QUALETRODbManager.QUALETRODbMgr.SetCurrent(item, command);
        }

        #region AManager<QUALETRO> Members
        /// <summary>
        /// One dialog covers every matching record. A null list returns 0 without asking, while an
        /// empty list still asks and then returns 0. With choice 0 the result is the number of
        /// QUALETRO records deleted, so a filter matching 3 records gives at most 3.
        /// </summary>
        public override int Delete(string filter, IDbCommand command)
        {
            int pos = 0;

            List<QUALETRO> list = QUALETRODbManager.QUALETRODbMgr.Select(0, 0, "Code", true, filter, command);
            if (list == null)
                return 0;

            string[] messages = new string[3] { Resource.txt_Yes, Resource.txt_DeleteWeighingData, Resource.txt_No};

            int? isDeleteWeighingData = ListMessage.ShowDialog(Resource.txt_DeleteAll, true, messages);

            foreach(QUALETRO qualetro in list)
            {
                switch(isDeleteWeighingData)
                {
                    case 0:
                        // The weighings are removed first, so no QUALETROWeighing row is left pointing
                        // at a deleted recall code.
                        DeleteQuery(command, qualetro.Code);
                        pos += QUALETRODbManager.QUALETRODbMgr.Delete(qualetro, command);
                        break;
                    case 1:
                        // In this mode the count is the number of QUALETROWeighing rows deleted, not
                        // records.
                        pos += DeleteQuery(command, qualetro.Code);
                        break;
                    default:
                        // Cancelling returns on the first record, before anything has been
                        // deleted.
                        return 0;
                }
            }
            return pos;            
        }

        /// <summary>
        /// Offers the same three choices for a single record. The item must not be null, because
        /// its Code is read in both deleting cases.
        /// </summary>
        public override int Delete(QUALETRO item, IDbCommand command)
        {
            string[] messages = new string[3] { Resource.txt_Yes, Resource.txt_DeleteWeighingData , Resource.txt_No };

            int? isDeleteWeighingData = ListMessage.ShowDialog(Resource.txt_Delete, true, messages);

            switch (isDeleteWeighingData)
            {
                case 0:
                    DeleteQuery(command, item.Code);
                    return QUALETRODbManager.QUALETRODbMgr.Delete(item, command);
                case 1:
                    return DeleteQuery(command, item.Code);
                default:
                    return 0;
            }
        }


        public override int Print(QUALETRO item, IDbCommand command)
        {
            return QUALETRODbManager.QUALETRODbMgr.Print(item, command);
        }

        public override int Print(string sortBy, bool ascending, string where, IDbCommand command)
        {
            return QUALETRODbManager.QUALETRODbMgr.Print(sortBy, ascending, where, command);
        }

        /// <summary>
        /// Purge has no recall filter: every pending first weighing of operation type 2 is marked
        /// Delete, whatever recall it belongs to. Choice 0 returns the count from purging QUALETRO,
        /// and choice 1 the count from purging QUALETROWeighing.
        /// </summary>
        public override int Purge(IDbCommand command)
        {
            string[] messages = new string[3] { Resource.txt_Yes, Resource.txt_DeleteWeighingData, Resource.txt_No };
            int? isDeleteWeighingData = ListMessage.ShowDialog(Resource.txt_Delete, true, messages);
            switch (isDeleteWeighingData)
            {
                case 0:
                    updateWeighingStatus(string.Format("WHERE Status='{0}' AND OperationType=2", "FirstWeighing"), command);
                    // The links are purged before the QUALETRO records, the same order DeleteQuery
                    // keeps for single records.
                    QUALETROWeighingDbManager.QUALETROWeighingDbMgr.Purge(command);
                    return QUALETRODbManager.QUALETRODbMgr.Purge(command);
                case 1:
                    updateWeighingStatus(string.Format("WHERE Status='{0}' AND OperationType=2", "FirstWeighing"), command);
                    return QUALETROWeighingDbManager.QUALETROWeighingDbMgr.Purge(command);
                default:
                    return 0;
            }
        }

        /// <summary>
        /// Loads the matching weighings sorted by Id and updates each one separately on the
        /// caller's command. A null list changes nothing.
        /// </summary>
        private void updateWeighingStatus(string filter, IDbCommand command)
        {
            List<DoubleWeighingCatalogue.Weighing.Weighing> toOccupyList = WeighingDbManager.WeighingDbMgr.Repository.ToList(0, 0, "Id", true, filter, command);
            if (toOccupyList == null)
                return;

            foreach (DoubleWeighingCatalogue.Weighing.Weighing w in toOccupyList)
            {
                w.Status = "Delete";
                WeighingDbManager.WeighingDbMgr.Update(w, command);
            }

        }
        #endregion // AManager<QUALETRO> Members'

        #region Constructor
        /// <summary>
        /// These captions repeat the ones in QUALETRODbManager's constructor, so a change to one
        /// list has to be made in the other.
        /// </summary>
        private QUALETROListManager()
        {
            AddCaption("Code", Resource.txt_QUALETROCode);
            AddCaption("Product", Resource.txt_Product);
            AddCaption("Customer", Resource.txt_Customer);
            AddCaption("Plate", Resource.txt_Plate);
            AddCaption("Description", Resource.txt_QUALETRODescription);
            AddCaption("WeighingDate", Resource.txt_WeighingDate);
            AddCaption("MaxWeight", Resource.txt_MaxWeight);
            AddCaption("CoeffCode", Resource.txt_CoeffCode);

            AddImage("EnabledImage", Resource.Truck5);
        }
        #endregion

        #region ADataManager<QUALETRO> Members

        /// <summary>
        /// Null until QUALETRODbManager.Init has created the repository.
        /// </summary>
        public override IRepository<QUALETRO> IRepository
        {
            get { return QUALETRODbManager.QUALETRODbMgr.Repository; }
        }

        public override void Init(DispatcherConnection connectionManager, IDbCommand command)
        {
            // Shares the QUALETRO manager's connection. The arguments are ignored.
            pConnectionManager = QUALETRODbManager.QUALETRODbMgr.ConnectionManager;
        }

        public override string TableKey
        {
            get { return QUALETRODbManager.QUALETRODbMgr.TableKey; }
        }

        public override string TableName
        {
            get { return QUALETRODbManager.QUALETRODbMgr.TableName; }
        }

        public override string TextHeader
        {
            get
            {
                return QUALETRODbManager.QUALETRODbMgr.TextHeader;
            }
            // The setter is a no-op because the header always comes from QUALETRODbManager.
            set
            {                
            }
        }
        #endregion

        #region Singleton
        /// <summary>
        /// Created on first access. Init still has to be called before this instance has a
        /// connection.
        /// </summary>
        public static QUALETROListManager QUALETROListMgr
        {
            get
            {
                return pQUALETROListMgr ?? (pQUALETROListMgr = new QUALETROListManager());
            }
        }
        #endregion


        /// <summary>
        /// Marks this recall's pending first weighings as Delete, then removes its QUALETROWeighing
        /// links, and returns how many links were deleted.
        /// </summary>
        int DeleteQuery(IDbCommand command, String CodeToDelete)
        {
            //Aggiorno lo stetaus delle Weighings a Delete            
            updateWeighingStatus(string.Format("WHERE Status='{0}' AND OperationType=2 AND RecallCode = '{1}'", "FirstWeighing", Utility.GetValue(CodeToDelete)), command);

            //Cancello tutte le QUALETROWeighing
            return QUALETROWeighingDbManager.QUALETROWeighingDbMgr.Repository.Delete(string.Format("WHERE RecallCode = '{0}'", Utility.GetValue(CodeToDelete)), command);
        }
    }
}
