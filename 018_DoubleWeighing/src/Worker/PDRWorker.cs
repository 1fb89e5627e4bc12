/*
 * Supplies PDR mode settings and checks from one PDR record copied at construction: its code, its
 * preset weight as the entry weight, a weight limit and a date. Output layouts and the copy count
 * come from the PDR configuration, while negative-weighing blocking reads the preset-weight
 * configuration. There is never a second weight.
 */
using Catalogue.Customer;
using Catalogue.Plate;
using Catalogue.Product;
using CbScale;
using DoubleWeighing.Logic;
using DoubleWeighing.UI;
using DoubleWeighingCatalogue.Weighing;
using ManagedFramework.Utility;
using ScaleManager;
using System;
using System.Data;
using Configuration = DoubleWeighingCatalogue.Configuration;
using Settings = DoubleWeighingCatalogue.Configuration.Manager;

namespace DoubleWeighing.Worker
{
    class PDRWorker : Logic.Worker
    {
        public string MaxWeight { get; private set; }

        public DateTime? WeighingDate { get; private set; }
        /// <summary>
        /// Null with the parameterless constructor, so Code and GetInputWeight then return null.
        /// </summary>
        private readonly DoubleWeighingCatalogue.PDR.PDR pCurrent;

        public PDRWorker()
        {
        }

        /// <summary>
        /// current must not be null, since its fields are read directly.
        /// </summary>
        public PDRWorker(DoubleWeighingCatalogue.PDR.PDR current)
        {
            pCurrent = current;
            MaxWeight = current.MaxWeight;
            WeighingDate = current.WeighingDate;
        }

        public override string MainOutputLayout
        {
            get { return Settings.Instance.PDRCfg.MainPrinterWeighingTicketLayout; }
        }

        public override string SecondaryOutputLayout
        {
            get { return Settings.Instance.PDRCfg.SecondaryPrinterWeighingTicketLayout; }
        }
        public override int? OutputTicketCopyNumber
        {
            get
            {
                return Settings.Instance.PDRCfg.TicketCopiesNumber;
            }
        }

        public override string Code
        {
            get
            {
                if (pCurrent != null)
                {
                    return Convert.ToString(pCurrent.Code);
                }
                else
                {
                    return null;
                }
            }
        }

        public override string GetInputWeight(System.Data.IDbCommand command)
        {
            if (pCurrent != null)
            {
                return pCurrent.PresetWeight;
            }
            return null;
        }
        public override bool EndOutputPrint(IDbCommand command)
        {
            return true;
        }

        public override bool EndInputPrint(IDbCommand command)
        {
            return true;
        }
        public override void ClearCurrent(bool resetData)
        {
            // Clears only the PDR selection; resetData is ignored.
            DoubleWeighingCatalogue.PDR.PDRDbManager.PDRDbMgr.Current = null;
        }

        public override bool CheckWeighingDate()
        {
            // A dated record passes only on today's date, with the time ignored; an undated one
            // always passes.
            if (WeighingDate != null)
                return WeighingDate.Value.Date == System.DateTime.Today;
            else
                return true;
        }

        public override bool CheckMaximumWeight(string net)
        {
            // A missing limit or a missing net weight passes the check.
            if(String.IsNullOrEmpty(MaxWeight) || String.IsNullOrEmpty(net))
                return true;

            string max = MaxWeight;
            // When the unit texts differ, the limit is first passed through the current scale's
            // rounding before the numbers are compared.
            if(MathStr.GetUM(max).Trim() != MathStr.GetUM(net).Trim())
                max = ScaleDevice.GetRoundedValue(ScaleManager.ScaleManager.Current, max);

            // The numeric parts are compared as decimals, so a net weight equal to the limit
            // passes.
            return Convert.ToDecimal(MathStr.GetWeight(max)) >= Convert.ToDecimal(MathStr.GetWeight(net));
        }

        public override bool HasSecondWeight(System.Data.IDbCommand command)
        {
            return false;
        }

        public override bool BlockNegativeWeighings()
        {
            // A null setting counts as true, so negative weighings are blocked by default.
            return Settings.Instance.PresetWeightCfg.BlockNegativeWeighings ?? true;
        }
    }
}
