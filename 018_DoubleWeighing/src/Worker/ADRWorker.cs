/*
 * Drives a weighing in ADR mode, reading ticket layouts, copy counts and the input-print flag from
 * the ADR configuration on each access. The current ADR record comes from a caller, from a typed
 * code, or lazily from the Code getter. The getter either generates an automatic code or asks the
 * operator through an editor dialog. Entry and second weights are read from the weighing row whose
 * Id matches that record's Id. Selection state lives in the static Current properties of the
 * catalogue managers: the code constructor sets them and ClearCurrent resets them.
 */
using Catalogue.Coefficient;
using Catalogue.Customer;
using Catalogue.Plate;
using Catalogue.Product;
using CbScale;
using CbScaleConfiguration;
using DBLib;
using DesignPatterns;
using DoubleWeighing.GeneralData;
using DoubleWeighing.Logic;
using DoubleWeighing.UI;
using DoubleWeighingCatalogue.ADR.Configuration;
using DoubleWeighingCatalogue.Weighing;
using Log;
using ManagedFramework;
using ManagedFramework.Utility;
using ScaleManager;
using System;
using System.Data;
using Configuration = DoubleWeighingCatalogue.Configuration;
using Settings = DoubleWeighingCatalogue.Configuration.Manager;

namespace DoubleWeighing.Worker
{
    class ADRWorker : Logic.Worker
    {
        /// <summary>
        /// Held ADR record; while it is null or has no Id, GetInputWeight returns null and
        /// HasSecondWeight returns false.
        /// </summary>
        private DoubleWeighingCatalogue.ADR.ADR _pCurrent;

        public ADRWorker()
        {
        }


        /// <summary>
        /// True only when the configured print mode equals the manager's PrintAlways value; any
        /// other value turns input printing off.
        /// </summary>
        public override bool InputWeighingEnabled
        {
            get
            {
                return Settings.Instance.ADRCfg.PrintEnabled ==
                       ADRCfgDbManager.ADRCfgDbMgr.PrintAlways;
            }
        }


        public override string MainInputLayout
        {
            get { return Settings.Instance.ADRCfg.MainPrinterTicketLayoutIN; }
        }

        public override string MainOutputLayout
        {
            get { return Settings.Instance.ADRCfg.MainPrinterTicketLayoutOUT; }
        }

        public override string SecondaryInputLayout
        {
            get { return Settings.Instance.ADRCfg.SecondaryPrinterTicketLayoutIN; }
        }

        public override string SecondaryOutputLayout
        {
            get { return Settings.Instance.ADRCfg.SecondaryPrinterTicketLayoutOUT; }
        }

        public override int? InputTicketCopyNumber
        {
            get
            {
                return Settings.Instance.ADRCfg.TicketCopiesNumberIN;
            }
        }

        public override int? OutputTicketCopyNumber
        {
            get
            {
                return Settings.Instance.ADRCfg.TicketCopiesNumberOUT;
            }
        }

        public ADRWorker(DoubleWeighingCatalogue.ADR.ADR current, IDbCommand command)
        {
            // The command is kept for the Code getter, which uses it when it has to resolve the
            // record.
            pCommand = command;
            _pCurrent = current;
        }

        /// <summary>
        /// Builds the record from a typed code; every failure below is logged and rethrown as a
        /// generic exception that does not carry the original as its inner exception.
        /// </summary>
        public ADRWorker(string code)
        {
            _pCurrent = new DoubleWeighingCatalogue.ADR.ADR();
            try
            {
                _pCurrent.RecallCode = code;
                ADRCfg adrCfg = Settings.Instance.ADRCfg;
                if (adrCfg != null)
                {
                    bool? setting = adrCfg.AlphanumericCode;
                    bool on = true;
                    // This test is the same as AlphanumericCode != true, so null counts as off:
                    // with AlphanumericCode null and PlateCode true, the code is looked up as a
                    // plate and that plate becomes current.
                    if (!(setting.GetValueOrDefault() == on && setting.HasValue))
                    {
                        setting = adrCfg.PlateCode;
                        on = true;
                        if (setting.GetValueOrDefault() == on && setting.HasValue)
                            PlateDbManager.PlateDbMgr.Current =
                                PlateDbManager.PlateDbMgr.Repository.SelectByCode(code);
                    }
                }

                // When no stored ADR has this code, the new record is made current instead; either
                // way _pCurrent keeps the object created here.
                if (!DoubleWeighingCatalogue.ADR.ADRDbManager.ADRDbMgr.SetCurrentByCode(_pCurrent.RecallCode))
                    DoubleWeighingCatalogue.ADR.ADRDbManager.ADRDbMgr.Current = _pCurrent;
            }
            catch (Exception ex)
            {
                LogFile.StoreError(ex);
                throw new Exception("ADR code not valid!");
            }
        }

        delegate string SetCodeDelegate(IDbCommand command);
        /// <summary>
        /// Asks the operator for a code in a modal editor; when called off the OneScale instance's
        /// thread, it re-invokes itself there through Invoke and returns that result.
        /// </summary>
        private string setCode(IDbCommand command)
        {
            if(Singleton<OneScale>.Instance.InvokeRequired)
            {
                return (string)(Singleton<OneScale>.Instance.Invoke(new SetCodeDelegate(setCode), command));
            }

            string s;
            using (DoubleWeighingCatalogue.ADR.Editor editor = new DoubleWeighingCatalogue.ADR.Editor(command))
            {
                editor.ShowDialog();
                // The code is read after the dialog closes but before the editor is disposed.
                s = editor.Code;
            }
            return s;
        }
        /// <summary>
        /// Resolves the record on first read only; later reads return the cached code.
        /// </summary>
        public override string Code
        {
            get
            {
                if (_pCurrent == null)
                {
                    _pCurrent = new DoubleWeighingCatalogue.ADR.ADR();
                    try
                    {
                        ADRCfg adrCfg = Settings.Instance.ADRCfg;
                        // Automatic codes are used only when a configuration is present and
                        // neither flag is true; a missing configuration falls through to the
                        // operator dialog.
                        if (adrCfg != null && adrCfg.AlphanumericCode != true && adrCfg.PlateCode != true)
                        {
                            _pCurrent.RecallCode = GeneralDataManager.GeneralDataMgr.GetAutoADRCode(pCommand);
                            GeneralDataManager.GeneralDataMgr.Repository.SetADRInputCode(_pCurrent.RecallCode, pCommand);
                        }
                        else
                        {
                            _pCurrent.RecallCode = this.setCode(pCommand);
                            // A found code swaps in the stored record, which carries its Id; an
                            // empty or unknown code keeps the new record with just the typed code.
                            if (!String.IsNullOrEmpty(_pCurrent.RecallCode) && DoubleWeighingCatalogue.ADR.ADRDbManager.ADRDbMgr.SetCurrentByCode(_pCurrent.RecallCode, pCommand))
                                _pCurrent = DoubleWeighingCatalogue.ADR.ADRDbManager.ADRDbMgr.Current;
                        }
                    }
                    catch (Exception ex)
                    {
                        LogFile.StoreError(ex);
                        // _pCurrent is already non-null here, so later reads skip resolution and
                        // return whatever code was set before the failure.
                        throw new Exception("No ADR available!");
                    }
                }
                return _pCurrent.RecallCode;
            }
        }
        /// <summary>
        /// Returns false only when no record was ever set or resolved.
        /// </summary>
        public override bool EndInputPrint(IDbCommand command)
        {
            if (_pCurrent == null)
            {
                return false;
            }
            return true;
        }
        public override bool EndOutputPrint(IDbCommand command)
        {
            return true;
        }
        
        /// <summary>
        /// The ADR and weighing selections are always cleared; customer, product, plate and
        /// coefficient are cleared only when resetData is true.
        /// </summary>
        public override void ClearCurrent(bool resetData)
        {
            DoubleWeighingCatalogue.ADR.ADRDbManager.ADRDbMgr.Current = null;
            WeighingDbManager.WeighingDbMgr.Current = null;
            if (!resetData)
                return;

            CustomerDbManager.CustomerDbMgr.Current = null;
            ProductDbManager.ProductDbMgr.Current = null;
            PlateDbManager.PlateDbMgr.Current = null;
            CoefficientDbManager.CoefficientDbMgr.Current = null;
        }

        public override string GetInputWeight(System.Data.IDbCommand command)
        {
            if (_pCurrent == null)
            {
                return null;
            }
            if (_pCurrent.Id == null)
            {
                return null;
            }

            // The Id is formatted into the filter text, so Id 42 gives "WHERE (Id = 42)"; the
            // entry weight is that row's FirstWeight, or null when there is no row.
            DoubleWeighingCatalogue.Weighing.Weighing weighing = DoubleWeighingCatalogue.Weighing.WeighingDbManager.WeighingDbMgr.Repository.Select(String.Format("WHERE (Id = {0})", _pCurrent.Id), command);
            if (weighing != null)
            {
                return weighing.FirstWeight;
            }
            return null;
        }

        /// <summary>
        /// True only for an existing row with a non-empty SecondWeight; a null command or any
        /// exception, which is logged, gives false.
        /// </summary>
        public override bool HasSecondWeight(System.Data.IDbCommand command)
        {
                try
                {
                    if (_pCurrent == null || _pCurrent.Id == null || command == null)
                        return false;

                    DoubleWeighingCatalogue.Weighing.Weighing weighing = DoubleWeighingCatalogue.Weighing.WeighingDbManager.WeighingDbMgr.Repository.Select(String.Format("WHERE (Id = {0})", _pCurrent.Id), command);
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
