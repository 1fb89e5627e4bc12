/*
 * Drives a QUALETRO weighing from a QUALETRO record and the weighing linked to its recall code.
 * The constructor loads that link once, using the caller's command. Entry weight and second-weight
 * state come from the weighing row whose Id matches the linked record's Id, and that row is read
 * fresh on each call. The code's limit and date drive CheckMaximumWeight and CheckWeighingDate.
 * Layouts, copy counts and the input-print flag come from the QUALETRO configuration.
 */
using CbScale;
using DoubleWeighing.Logic;
using DoubleWeighing.UI.Main;
using DoubleWeighingCatalogue.QUALETRO;
using DoubleWeighingCatalogue.QUALETRO.Configuration;
using DoubleWeighingCatalogue.Weighing;
using Log;
using ScaleManager;
using System;
using System.Data;
using Catalogue.Customer;
using Catalogue.Plate;
using Catalogue.Product;
using ManagedFramework;
using ManagedFramework.Utility;
using Configuration = DoubleWeighingCatalogue.Configuration;
using Settings = DoubleWeighingCatalogue.Configuration.Manager;

namespace DoubleWeighing.Worker
{
    /// <summary>
    /// Worker for the QUALETRO mode: a recall code links the entry weighing to the exit weighing, and
    /// the code can carry a weight limit and a date.
    /// </summary>
    class QUALETROWorker : Logic.Worker
    {
        public string MaxWeight { get; private set; }

        public DateTime? WeighingDate { get; private set; }
        /// <summary>
        /// Weighing linked to the recall code; when it is null, GetInputWeight returns null and
        /// HasSecondWeight returns false.
        /// </summary>
        private readonly QUALETROWeighing pCurrent;
        /// <summary>
        /// Recall code copied from the record; it is also null when no record was given.
        /// </summary>
        private string pCode;

        public QUALETROWorker()
        {
        }

        /// <summary>
        /// A null QUALETRO leaves the code, limit, date and weighing all null, so the entry weight is
        /// null and no second weight is reported.
        /// </summary>
        public QUALETROWorker(DoubleWeighingCatalogue.QUALETRO.QUALETRO current, IDbCommand command)
        {
            if (current != null)
            {
                pCode = current.Code;
                MaxWeight = current.MaxWeight;
                WeighingDate = current.WeighingDate;
                // The link is looked up once here by recall code; the weighing row it points to is
                // re-read on every call.
                pCurrent = QUALETROWeighingDbManager.QUALETROWeighingDbMgr.SelectByRecallCode(current.Code, command);
            }
        }

        /// <summary>
        /// True only when the configured print mode equals PrintAlways.
        /// </summary>
        public override bool InputWeighingEnabled
        {
            get
            {
                return Settings.Instance.QUALETROCfg.PrintEnabled ==
                       QUALETROCfgDbManager.QUALETROCfgDbMgr.PrintAlways;
            }
        }


        public override string MainInputLayout
        {
            get { return Settings.Instance.QUALETROCfg.MainPrinterTicketLayoutIN; }
        }

        public override string MainOutputLayout
        {
            get { return Settings.Instance.QUALETROCfg.MainPrinterTicketLayoutOUT; }
        }

        public override string SecondaryInputLayout
        {
            get { return Settings.Instance.QUALETROCfg.SecondaryPrinterTicketLayoutIN; }
        }

        public override string SecondaryOutputLayout
        {
            get { return Settings.Instance.QUALETROCfg.SecondaryPrinterTicketLayoutOUT; }
        }

        public override int? InputTicketCopyNumber
        {
            get
            {
                return Settings.Instance.QUALETROCfg.TicketCopiesNumberIN;
            }
        }

        public override int? OutputTicketCopyNumber
        {
            get
            {
                return Settings.Instance.QUALETROCfg.TicketCopiesNumberOUT;
            }
        }


        public override string Code
        {
            get
            {
                return pCode;
            }
        }
        public override bool EndInputPrint(IDbCommand command)
        {
            return true;
        }
        public override bool EndOutputPrint(IDbCommand command)
        {
            return true;
        }
        /// <summary>
        /// Clears only the QUALETRO selection, whatever resetData is.
        /// </summary>
        public override void ClearCurrent(bool resetData)
        {

            QUALETRODbManager.QUALETRODbMgr.Current = null;
        }

        public override string GetInputWeight(System.Data.IDbCommand command)
        {
            if (pCurrent == null)
            {
                return null;
            }
            // Id 42 gives the filter "WHERE (Id = 42)"; unlike HasSecondWeight, no Id or command
            // check is made here, and exceptions from the query reach the caller.
            DoubleWeighingCatalogue.Weighing.Weighing weighing = DoubleWeighingCatalogue.Weighing.WeighingDbManager.WeighingDbMgr.Repository.Select(String.Format("WHERE (Id = {0})", pCurrent.Id), command);
            if (weighing == null)
            {
                return null;
            }
            // A row that already has a second weight is a finished weighing still linked to the
            // code: it is logged as an error and null is returned, so a new entry weighing is
            // taken.
            if (!string.IsNullOrEmpty(weighing.SecondWeight))
            {
                LogFile.StoreMessage("ERROR QUALETRO_Weighing: QUALETRO_weighing not deleted before. New weighing forced", DebugLVL.Error);
                return null;
            }
            return weighing.FirstWeight;
        }


        /// <summary>
        /// A dated QUALETRO is valid only on that day. An undated one is always valid.
        /// </summary>
        public override bool CheckWeighingDate()
        {
            if (WeighingDate != null)
                return WeighingDate.Value.Date == System.DateTime.Today;
            else
                return true;
        }

        public override bool CheckMaximumWeight(string net)
        {
            // A missing limit or a missing net weight passes.
            if (String.IsNullOrEmpty(MaxWeight) || String.IsNullOrEmpty(net))
                return true;

            string max = MaxWeight;
            // When the unit texts differ, the limit goes through the current scale's rounding
            // before the comparison.
            if (MathStr.GetUM(max).Trim() != MathStr.GetUM(net).Trim())
                max = ScaleDevice.GetRoundedValue(ScaleManager.ScaleManager.Current, max);

            // The numeric parts are compared as decimals; a net weight equal to the limit passes.
            return Convert.ToDecimal(MathStr.GetWeight(max)) >= Convert.ToDecimal(MathStr.GetWeight(net));
        }

        public override bool HasSecondWeight(System.Data.IDbCommand command)
        {
            try
            {
                // True only when a linked row exists with a non-empty SecondWeight; a null link,
                // Id or command gives false, as does any exception after it is logged.
                if (pCurrent == null || pCurrent.Id == null || command == null)
                    return false;

                DoubleWeighingCatalogue.Weighing.Weighing weighing = DoubleWeighingCatalogue.Weighing.WeighingDbManager.WeighingDbMgr.Repository.Select(String.Format("WHERE (Id = {0})", pCurrent.Id), command);
                if (weighing == null)
                    return false;

                return !String.IsNullOrEmpty(weighing.SecondWeight);
            }
            catch (Exception e)
            {
                LogFile.StoreError(e);
                return false;
            }
        }
    }
}
