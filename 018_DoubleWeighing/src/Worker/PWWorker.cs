/*
 * Drives a preset-weight weighing whose entry weight is taken from a PresetWeight record given at
 * construction. Layouts, copy counts and negative-weighing blocking come from the preset-weight
 * configuration. Input weighing is always enabled, and there is neither a code nor a second
 * weight. ClearCurrent resets the static Current selections of the catalogue managers.
 */
using Catalogue.Customer;
using Catalogue.Plate;
using Catalogue.Product;
using DoubleWeighing.Logic;
using System.Data;
using Configuration = DoubleWeighingCatalogue.Configuration;
using Settings = DoubleWeighingCatalogue.Configuration.Manager;

namespace DoubleWeighing.Worker
{
    class PWWorker : Logic.Worker
    {
        /// <summary>
        /// Null with the parameterless constructor, in which case GetInputWeight returns null.
        /// </summary>
        private readonly DoubleWeighingCatalogue.PW.PresetWeight pCurrent;

        public PWWorker()
        {
        }

        public PWWorker(DoubleWeighingCatalogue.PW.PresetWeight current)
        {
            pCurrent = current;
        }

        /// <summary>
        /// Input weighing here does not depend on any print setting.
        /// </summary>
        public override bool InputWeighingEnabled
        {
            get { return true; }
        }


        public override string MainInputLayout
        {
            get { return Settings.Instance.PresetWeightCfg.MainPrinterTicketLayoutIN; }
        }

        public override string MainOutputLayout
        {
            get { return Settings.Instance.PresetWeightCfg.MainPrinterTicketLayoutOUT; }
        }

        public override string SecondaryInputLayout
        {
            get { return Settings.Instance.PresetWeightCfg.SecondaryPrinterTicketLayoutIN; }
        }

        public override string SecondaryOutputLayout
        {
            get { return Settings.Instance.PresetWeightCfg.SecondaryPrinterTicketLayoutOUT; }
        }

        public override int? InputTicketCopyNumber
        {
            get
            {
                return Settings.Instance.PresetWeightCfg.TicketCopiesNumberIN;
            }
        }

        public override int? OutputTicketCopyNumber
        {
            get
            {
                return Settings.Instance.PresetWeightCfg.TicketCopiesNumberOUT;
            }
        }


        public override string GetInputWeight(System.Data.IDbCommand command)
        {
            if (pCurrent != null)
            {
                // The entry weight is the record's InputWeight, not a database lookup.
                return pCurrent.InputWeight;
            }
            return null;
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
        /// The preset-weight selection is always cleared; customer, product and plate are cleared
        /// only when resetData is true.
        /// </summary>
        public override void ClearCurrent(bool resetData)
        {
            DoubleWeighingCatalogue.PW.PresetWeightManager.PresetWeightMgr.Current = null;
            if (!resetData)
                return;

            CustomerDbManager.CustomerDbMgr.Current = null;
            ProductDbManager.ProductDbMgr.Current = null;
            PlateDbManager.PlateDbMgr.Current = null;
        }
        public override string Code
        {
            get
            {
                // No recall code is used in this mode.
                return null;
            }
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
