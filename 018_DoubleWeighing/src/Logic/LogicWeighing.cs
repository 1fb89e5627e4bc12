/*
 * Runs one weighing of a double-weighing operation and keeps the result in this Weighing record.
 * Execute checks, in order, the input data, the scale, the tare, the scale status, the vehicle
 * position, the printers and the date. It then reads a certified weight through createEvdelix and
 * fills the first (input) side or the second (output) side. On a second weighing it loads the
 * first side back from the stored record, or for PDR and PW workers from the worker. The per-scale
 * weight strings are shared between createEvdelix and the Load...WeightEVDELIX helpers, and the
 * worker is remembered in pWorker. After Execute, the caller persists the record with
 * StoreFirstWeighing or StoreSecondWeighing, both of which read pWorker.
 */
using System;
using System.Collections.Generic;
using Catalogue;
using ScaleDefinition;
using Catalogue.Code;
using Catalogue.CodeDescImg;
using Catalogue.Product;
using Catalogue.Customer;
using Catalogue.Plate;
using Catalogue.Coefficient;
using Catalogue.Field;
using System.Linq;
using DoubleWeighingCatalogue.Weighing;
using log = Log;
using CbScale;
using SpecialConfigurationCfgDbManager = DoubleWeighing.SpecialConfiguration.SpecialConfigurationCfgDbManager;
using System.Data;
using Catalogue.ErrorManager;
using DBLib;
using System.Threading;
using DoubleWeighingCatalogue.ADR;
using DoubleWeighingCatalogue.QUALETRO;
using DoubleWeighingCatalogue.Configuration;
using DoubleWeighing.Worker;
using GeneralDataManager = DoubleWeighing.GeneralData.GeneralDataManager;
using PrintedDataString;
using System.Windows.Forms;
using ManagedFramework.Utility;
using System.Data.SqlClient;
using System.IO;
using System.Reflection;
using JalroLor;
using ScaleManager;
using AxleWeighing;
using System.Globalization;

namespace DoubleWeighing.Logic
{
    /// <summary>
    /// A Weighing that also carries the state of one operation: which side is being weighed, the
    /// field labels and print flags, the last error key and the worker that drove it.
    /// </summary>
    class LogicWeighing : Weighing
    {
        /// <summary>
        /// Set only by the constructors and false by default.
        /// </summary>
        public bool DbConnectionError { get; private set; }

        /// <summary>
        /// Net weight strings of the last accepted reading. createEvdelix fills them and
        /// LoadFirstWeightEVDELIX or LoadSecondWeightEVDELIX copy them to one side. weightCurrent
        /// holds the value of the scale the weighing was started on.
        /// </summary>
        string weightCurrent = null;
        string weightScaleA = null;
        string weightScaleB = null;
        string weightScaleC = null;
        string weightScaleD = null;
        /// <summary>
        /// Either the S slot of the reading or, when the reading has no S value, the sum of A to D.
        /// </summary>
        string weightScaleS = null;
        /// <summary>
        /// Set partway through Execute, just after the weight is accepted. operationType,
        /// getFirstWeighing and the store methods all read it, so a store call needs an Execute
        /// that got at least that far.
        /// </summary>
        Logic.Worker pWorker = null;

        /// <summary>
        /// Starts as a first weighing with the database error flag off.
        /// </summary>
        public LogicWeighing()
        {
            SecondWeighing = false;
            DbConnectionError = false;
        }

        /// <summary>
        /// Same as the default constructor, but takes the database error flag from the caller.
        /// </summary>
        public LogicWeighing(bool dbConnectionError)
        {
            SecondWeighing = false;
            DbConnectionError = dbConnectionError;
        }

        /// <summary>
        /// Copies, by name, each public instance property of item that has a public setter onto
        /// this object, for example to turn a plain Weighing read from the database into a
        /// LogicWeighing. GetSetMethod() without arguments returns only public setters, so when
        /// item is itself a LogicWeighing, its private-set properties declared below are not
        /// copied.
        /// </summary>
        public void Load(Weighing item)
        {
            foreach (PropertyInfo prop in item.GetType().GetProperties(BindingFlags.Instance | BindingFlags.Public))
            {
                if (prop.GetSetMethod() != null)
                {
                    this.GetType().GetProperty(prop.Name).SetValue(this, prop.GetValue(item, null), null);
                }
            }
        }

        /// <summary>
        /// Resource key of the last failure. Execute sets it before some of its false returns.
        /// Other failures show a message instead and leave it as it was, and it is never cleared at
        /// the start of Execute.
        /// </summary>
        public string IdError { get; private set; }

        /// <summary>
        /// True for the output (second) weighing. Execute sets it first thing, from the worker, and
        /// createEvdelix and storeDate use it to choose which side to write.
        /// </summary>
        public bool SecondWeighing { get; private set; }

        /// <summary>
        /// Description of the selected QUALETRO item; it is filled only when one is selected during
        /// Execute.
        /// </summary>
        public string QUALETRODescription { get; private set; }

        /// <summary>
        /// Field values as they were at the first weighing. They are kept apart from Field1 to
        /// Field7, which a second weighing may overwrite with newly entered values.
        /// </summary>
        public string FirstField1 { get; private set; }

        public string FirstField2 { get; private set; }

        public string FirstField3 { get; private set; }

        public string FirstField4 { get; private set; }

        public string FirstField5 { get; private set; }

        public string FirstField6 { get; private set; }

        public string FirstField7 { get; private set; }

        /// <summary>
        /// Labels of the seven configured fields, copied by SetFieldText. On an input weighing, an
        /// empty label means that field's value is not taken.
        /// </summary>
        public string Field1Text { get; private set; }

        public string Field2Text { get; private set; }

        public string Field3Text { get; private set; }

        public string Field4Text { get; private set; }

        public string Field5Text { get; private set; }

        public string Field6Text { get; private set; }

        public string Field7Text { get; private set; }

        /// <summary>
        /// Print settings of the seven fields, copied by SetFieldsPrint whenever fields are
        /// enabled.
        /// </summary>
        public string Field1Print { get; private set; }

        public string Field2Print { get; private set; }

        public string Field3Print { get; private set; }

        public string Field4Print { get; private set; }

        public string Field5Print { get; private set; }
        public string Field6Print { get; private set; }

        public string Field7Print { get; private set; }

        /// <summary>
        /// Per-field flags copied by SetFieldsPrintTextAlways. Any setting other than true gives
        /// false.
        /// </summary>
        public bool Field1PrintTextAlways { get; private set; }
        public bool Field2PrintTextAlways { get; private set; }
        public bool Field3PrintTextAlways { get; private set; }
        public bool Field4PrintTextAlways { get; private set; }
        public bool Field5PrintTextAlways { get; private set; }
        public bool Field6PrintTextAlways { get; private set; }
        public bool Field7PrintTextAlways { get; private set; }
        /// <summary>
        /// Reset at the start of Execute and set near its end. A true value makes Execute fail only
        /// when StopOnMaxWeightExceeded is on; otherwise Execute succeeds and the flag is left for
        /// the caller.
        /// </summary>
        public bool MaxWeightExceeded { get; private set; }

        /// <summary>
        /// Reads a certified weight from the current scale and fills the per-scale weight fields.
        /// It returns early, with no state changed, when the reading is null or not EVDELIX_OK.
        /// Otherwise it records the weighing ID, date and serial number on the first or second
        /// side, according to SecondWeighing. SecondWeighing must therefore be set before this is
        /// called.
        /// </summary>
        private IMPPWeight createEvdelix(string currentScale)
        {
            IMPPWeight evdelix;

            // The two calls differ only in their last argument, which follows the
            // special-configuration flag. Both pass the current scale, 0 and the configured wait
            // time.
            if (SpecialConfigurationCfgDbManager.SpecialConfigurationCfgDbMgr.Configuration.NedapEnabled == true)
            {
                evdelix = CbScale.Printing.Print.GetWeightData(ScaleManager.ScaleManager.Current, 0, Manager.Instance.TempoDaAttendere, true);
            }
            else
            {
                evdelix = CbScale.Printing.Print.GetWeightData(ScaleManager.ScaleManager.Current, 0, Manager.Instance.TempoDaAttendere, false);
            }

            if (evdelix == null)
                return evdelix;
            if (evdelix.Status != EVDELIXWeightStatus.EVDELIX_OK)
                return evdelix;

            // STD Transmission
            TransmissionManager.TransmissionManager.Instance.OnNewStandardEVDELIXWeighing(evdelix);

            if (SecondWeighing)
                SecondEvdelix = evdelix.ID;
            else
                FirstEvdelix = evdelix.ID;

            // DateTime.Now is the fallback when both parsers fail. The failure is only logged, so
            // the weighing goes on with the local time instead of the device time.
            DateTime _dateTime = DateTime.Now;
            try
            {
                // Tries the exact pattern year/month/day with 24-hour time first, then a Parse
                // that follows the current culture.
                _dateTime = DateTime.ParseExact(evdelix.TimeString, "yyyy/MM/dd HH:mm:ss", CultureInfo.InvariantCulture);
            }
            catch
            {
                try
                {
                    _dateTime = DateTime.Parse(evdelix.TimeString);
                }
                catch
                {
                    log.LogFile.StoreMessage("EVDELIX date parsing failed! [" + evdelix.TimeString + "]");

                }
            }
            storeDate(_dateTime);

            // The reading has four weight slots, and each slot gives a scale letter and a net
            // string.
            PesataEvdelix[] pesataEvdelix = new PesataEvdelix[4];
            pesataEvdelix[0] = new PesataEvdelix(evdelix.Weight1.Scale, evdelix.Weight1.Net);
            pesataEvdelix[1] = new PesataEvdelix(evdelix.Weight2.Scale, evdelix.Weight2.Net);
            pesataEvdelix[2] = new PesataEvdelix(evdelix.Weight3.Scale, evdelix.Weight3.Net);
            pesataEvdelix[3] = new PesataEvdelix(evdelix.Weight4.Scale, evdelix.Weight4.Net);

            // All five values are cleared before the slots are read, so a scale that this reading
            // leaves out cannot keep a value from an earlier reading on this object.
            weightScaleA = string.Empty;
            weightScaleB = string.Empty;
            weightScaleC = string.Empty;
            weightScaleD = string.Empty;
            weightScaleS = string.Empty;

            // A letter other than A, B, C, D or S is ignored. If a letter appears twice, the later
            // slot wins.
            foreach (PesataEvdelix p in pesataEvdelix)
            {
                if (p.scale == "A")
                    weightScaleA = p.net;
                else if (p.scale == "B")
                    weightScaleB = p.net;
                else if (p.scale == "C")
                    weightScaleC = p.net;
                else if (p.scale == "D")
                    weightScaleD = p.net;
                else if (p.scale == "S")
                    weightScaleS = p.net;
            }
            // With no S slot, the total is built by adding A, B, C and D in that order through
            // MathStr.Addition.
            if (string.IsNullOrEmpty(weightScaleS))
            {
                weightScaleS = MathStr.Addition(weightScaleA, weightScaleB);
                weightScaleS = MathStr.Addition(weightScaleS, weightScaleC);
                weightScaleS = MathStr.Addition(weightScaleS, weightScaleD);
            }
            // If currentScale is not one of the five letters, weightCurrent keeps its previous
            // value.
            if (currentScale == "A") weightCurrent = weightScaleA;
            else if (currentScale == "B") weightCurrent = weightScaleB;
            else if (currentScale == "C") weightCurrent = weightScaleC;
            else if (currentScale == "D") weightCurrent = weightScaleD;
            else if (currentScale == "S") weightCurrent = weightScaleS;

            return evdelix;
        }

        /// <summary>
        /// One slot of a reading: the scale letter and its net weight string.
        /// </summary>
        public class PesataEvdelix
        {
            public string scale;
            public string net;

            public PesataEvdelix(string _scale, string _net)
            {
                scale = _scale;
                net = "";
                // Drops the first character of a non-empty net string, so "a1234" becomes "1234".
                // An empty string stays empty.
                if (_net.Length > 0)
                    net = _net.Substring(1);
            }
        }
        /// <summary>
        /// Writes the reading's time to the side chosen by SecondWeighing. It stores the short date
        /// ("d") and long time ("T") in the current culture, the raw DateTime and the device serial
        /// number.
        /// </summary>
        private void storeDate(DateTime dateTime)
        {
            if (SecondWeighing)
            {
                SecondDate = dateTime.ToString("d");
                SecondTime = dateTime.ToString("T");
                DateTimeOUT = dateTime;
                SerialNumberOUT = CbScale.Info.SerialNumber;
            }
            else
            {
                FirstDate = dateTime.ToString("d");
                FirstTime = dateTime.ToString("T");
                DateTimeIN = dateTime;
                SerialNumberIN = CbScale.Info.SerialNumber;
            }
        }

        /// <summary>
        /// Returns false at the first check that fails, reporting it through IdError or a shown
        /// message; returns true when this record is ready to be stored. SecondWeighing is decided
        /// before anything else because createEvdelix and storeDate write to the side it names. The
        /// input branch takes fields and weights for the first side and clears the second. The
        /// output branch restores the first side, then computes and checks the net weight.
        /// </summary>
        public bool Execute(Logic.Worker worker, IDbCommand command)
        {
            // Reset here so that an early return cannot leave the flag from the previous
            // operation.
            MaxWeightExceeded = false;

            // This must be set before createEvdelix and storeDate run, because both write to the first
            // or second side according to it.
            SecondWeighing = !worker.IsInputWeighing(command);
            // A failed data check returns without setting IdError.
            if (!Manager.Instance.checkData(command))
                return false;

            string scale = ScaleManager.ScaleManager.Current;
            if (!ScaleManager.ScaleManager.CurrentIsValid)
            {
                IdError = "scale_NoScaleSelected";
                return false;
            }
            // If a tare is set, it is cleared and the device is polled every 100 ms until TareSet
            // goes off. Any exception from these calls shows the cancel-tare error and ends the
            // weighing.
            try
            {
                TareStatusWord8 tareStatus = ScaleDevice.GetTareStatus(ScaleManager.ScaleManager.Current);

                if (!tareStatus.TareOFF)
                {
                    ScaleDevice.ClearTare(scale);
                    while (ScaleDevice.GetStatus(scale).TareSet)
                        System.Threading.Thread.Sleep(100);
                }
            }
            catch
            {
                log.LogFile.ShowMessage(Localization.Resource.txt_errCancTare);
                return false;
            }
            // Overload, an invalid weight, or a net below zero, for example -20 after the tare was
            // cleared, all reject the weighing.
            IScaleStatus scaleStatus = ScaleDevice.GetStatus(scale);
            bool overWeight = scaleStatus.OverWeight;
            bool invalidWeight = scaleStatus.InvalidWeight;
            bool negativeNet = ScaleDevice.GetNet(scale).fValue < 0.0;
            if (overWeight || invalidWeight || negativeNet)
            {
                IdError = "scale_WeightNotValid";
                return false;
            }

            int innerCounter = 0;

            // Without the special flag, the vehicle-position input must already be active. With
            // the flag, it is polled every 2 s, and the fifth failed check ends the weighing after
            // four sleeps, about 8 s.
            if (SpecialConfigurationCfgDbManager.SpecialConfigurationCfgDbMgr.Configuration.NedapEnabled != true)
            {
                if (!IO_Manager.Input.WeighingEnabled.InputWeighingEnableManager.WeighingEnabled(scale))
                {
                    IdError = "scale_VehiclePostionError";
                    return false;
                }
            }
            else
            {
                while (!IO_Manager.Input.WeighingEnabled.InputWeighingEnableManager.WeighingEnabled(scale))
                {
                    if (innerCounter > 3)
                    {
                        IdError = "scale_VehiclePostionError";
                        return false;
                    }
                    innerCounter++;
                    System.Threading.Thread.Sleep(2000);
                }
            }

            // Printers are checked only when receipt printing is on and the worker allows input
            // weighings or this is the output side. The main printer is checked only if this side
            // has a main layout.
            if (Manager.Instance.StampaScontrino == true)
            {
                if (worker.InputWeighingEnabled || SecondWeighing)
                {
                    if ((!SecondWeighing && !string.IsNullOrEmpty(worker.MainInputLayout)) || (SecondWeighing && !string.IsNullOrEmpty(worker.MainOutputLayout)))
                    {
                        if (Manager.Instance.StampaScontrino == true)
                            if (!Printer.Instance.CheckPrinter_AtStartWeighing(SyneRia.NativePrinter.Manager.Instance.PrinterCfg.MainPrinterAlias, false, true))
                                return false;
                    }

                    // When the weighing printer is set to "Both" and this side has a secondary
                    // layout, the secondary printer is checked as well. Unless its fault behaviour
                    // is "Stop", that check is called with the second flag true and the third
                    // false.
                    if (SyneRia.NativePrinter.Manager.Instance.PrinterCfg.WeighingPrinter == "Both")
                    {
                        if ((!SecondWeighing && !string.IsNullOrEmpty(worker.SecondaryInputLayout)) || (SecondWeighing && !string.IsNullOrEmpty(worker.SecondaryOutputLayout)))
                        {
                            if (Manager.Instance.StampaScontrino == true)
                            {
                                bool f = SyneRia.NativePrinter.Manager.Instance.PrinterCfg.DeviceBehaviorAfterSecondaryPrinterFaults != "Stop";
                                if (!Printer.Instance.CheckPrinter_AtStartWeighing(SyneRia.NativePrinter.Manager.Instance.PrinterCfg.SecondaryPrinterAlias, f, !f))
                                    return false;
                            }
                        }
                    }
                }
            }


            if (!worker.CheckWeighingDate())
            {
                IdError = "scale_WeighingDateNotValid";
                return false;
            }

            // This message is set before the read, which gets the configured wait time.
            Manager.Instance.OperationMessage = Localization.Resource.txt_WaitStandStill;

            // createEvdelix can return null, and the Status check below would then throw.
            IMPPWeight evdelix = createEvdelix(scale);

            // The status name itself becomes the error key.
            if (evdelix.Status != EVDELIXWeightStatus.EVDELIX_OK)
            {
                IdError = evdelix.Status.ToString();
                return false;
            }

            // Saved here so that operationType, getFirstWeighing and the store methods can find
            // the worker.
            pWorker = worker;

            // GENERAL DATA
            var generalData = GeneralDataManager.GeneralDataMgr.GetCurrent(command);
            // The current progressive number goes to the side being weighed. If no general data is
            // found, the progressive is left as it was.
            if (generalData != null)
            {
                if (!SecondWeighing)
                    FirstProgressive = generalData.Progressive;
                else
                    SecondProgressive = generalData.Progressive;
            }
            // Derived from pWorker's type, for example an ADRWorker gives OperationTypeADR, which
            // is why this comes after pWorker is set.
            OperationType = operationType;

            var weighingOperationCfg = DoubleWeighingCatalogue.Configuration.Manager.Instance.WeighingOperationCfg;
            // If there is no operation configuration, the weighing stops here without an error
            // key, although the weight and date are already set on this object.
            if (weighingOperationCfg == null)
                return false;

            // Product, customer and plate are copied only when one is selected; otherwise the
            // earlier values stay.
            if (ProductDbManager.ProductDbMgr.Current != null)
            {
                ProductCode = ProductDbManager.ProductDbMgr.Current.Code;
                ProductDescription = ProductDbManager.ProductDbMgr.Current.Description;
            }

            if (CustomerDbManager.CustomerDbMgr.Current != null)
            {
                CustomerCode = CustomerDbManager.CustomerDbMgr.Current.Code;
                CustomerDescription = CustomerDbManager.CustomerDbMgr.Current.Description;
            }

            if (PlateDbManager.PlateDbMgr.Current != null)
            {
                PlateCode = PlateDbManager.PlateDbMgr.Current.Code;
                PlateDescription = PlateDbManager.PlateDbMgr.Current.Description;
            }
            if (Catalogue.Configuration.Manager.Instance.CoefficientCfg.Enabled == true)
            {
                if (CoefficientDbManager.CoefficientDbMgr.Current != null)
                    CoeffCode = CoefficientDbManager.CoefficientDbMgr.Current.Code;
            }

            // Fields are read only when enabled. The code below indexes entries 0 to 6, so the
            // field table must return at least seven rows.
            List<Field> fields = null;
            if (Catalogue.Configuration.Manager.Instance.FieldCfg.Enabled == true)
            {
                fields = FieldDbManager.FieldDbMgr.Repository.ToList(command);
                SetFieldsPrint(fields);
            }

            var RDRitem = QUALETRODbManager.QUALETRODbMgr.Current;
            if (RDRitem != null)
                QUALETRODescription = RDRitem.Description;

            // Input (first) weighing.
            if (worker.IsInputWeighing(command))
            {
                // When the progressive number is raised on output, the first side keeps none.
                if (weighingOperationCfg.IncreaseProgressiveNumber == "Output")
                    FirstProgressive = null;

                // A field value is taken only when the field has a label, and it goes to both the
                // current field and its first-side copy.
                if (fields != null)
                {
                    SetFieldText(fields);
                    SetFieldsPrintTextAlways(fields);
                    if (!string.IsNullOrEmpty(fields[0].Text))
                        FirstField1 = Field1 = fields[0].Value;
                    if (!string.IsNullOrEmpty(fields[1].Text))
                        FirstField2 = Field2 = fields[1].Value;
                    if (!string.IsNullOrEmpty(fields[2].Text))
                        FirstField3 = Field3 = fields[2].Value;
                    if (!string.IsNullOrEmpty(fields[3].Text))
                        FirstField4 = Field4 = fields[3].Value;
                    if (!string.IsNullOrEmpty(fields[4].Text))
                        FirstField5 = Field5 = fields[4].Value;
                    if (!string.IsNullOrEmpty(fields[5].Text))
                        FirstField6 = Field6 = fields[5].Value;
                    if (!string.IsNullOrEmpty(fields[6].Text))
                        FirstField7 = Field7 = fields[6].Value;
                }

                // The second-side weights and the net are cleared so that a reused record cannot
                // carry an old output.
                LoadFirstWeightEVDELIX();
                SecondWeight = string.Empty;
                SecondWeightA = string.Empty;
                SecondWeightB = string.Empty;
                SecondWeightC = string.Empty;
                SecondWeightD = string.Empty;

                NetWeight = string.Empty;
                FirstScale = scale;
                Status = "FirstWeighing";
                // Axle load data is polled for logging and processing whenever axle weighing is on
                // for this scale.
                if (AxleManager.Instance.Enabled(ScaleManager.ScaleManager.Current))
                {
                    var ld=AxleManager.Instance.GetLoadData(ScaleManager.ScaleManager.Current);
                    log.LogFile.StoreMessage("Axle FirstWeight GetDataLoad: " + ld, Log.DebugLVL.Maximum);
                    AxleManager.Instance.AxleDataPolling(ld);
                }

                // An axle record is inserted only when axles were counted. Its id is then read
                // back as the repository's last id, and FirstAxlesId is left unchanged if the
                // insert fails.
                if (AxleManager.Instance.Enabled(ScaleManager.ScaleManager.Current) && AxleManager.Instance.GetAxlesNumber(ScaleManager.ScaleManager.Current) > 0)
                {
                    if (AxleWeighing.AxlesArchive.AxlesDbManager.Manager.Insert(AxleManager.Instance.GetVehicleData(ScaleManager.ScaleManager.Current), command))
                        FirstAxlesId = AxleWeighing.AxlesArchive.AxlesDbManager.Manager.Repository.GetLastId(command);
                }
            }
            else
            {
                // Output (second) weighing: the first side is restored before the net is computed.
                if (weighingOperationCfg.IncreaseProgressiveNumber == "Input")
                    SecondProgressive = null;

                RecallCode = worker.Code;


                // PDR and PW workers supply the first weight themselves, rounded for this scale,
                // so no stored first record is looked up.
                if ((worker is PDRWorker) || (worker is PWWorker))
                {
                    FirstWeight = ScaleDevice.GetRoundedValue(scale, worker.GetInputWeight(command));
                }
                else
                {
                    // Other workers recall the stored first weighing by RecallCode through
                    // getFirstWeighing.
                    Weighing weighing = getFirstWeighing(command);

                    if (weighing == null)
                    {
                        IdError = "db_RecallCodeNotValid";
                        return false;
                    }
                    else
                    {
                        // The record is accepted when either GetChecksum or
                        // GetChecksumWithCurrentCulture over its data equals the stored checksum.
                        // Otherwise it is shown as corrupted and the operation is cancelled.
                        int? checksum = weighing.Checksum;
                        if ((CbScale.DataChecker.GetChecksum(weighing.ToArrayMetro()) != checksum) && (CbScale.DataChecker.GetChecksumWithCurrentCulture(weighing.ToArrayMetro()) != checksum))
                        {
                            log.LogFile.ShowMessage(Localization.Resource.txt_WeighingDataCorrupted + "\n" + Localization.Resource.txt_WeighingOpCanceled);
                            return false;
                        }
                        // Id is copied too, so that StoreSecondWeighing updates this same row.
                        Id = weighing.Id;
                        FirstWeight = weighing.FirstWeight;
                        FirstWeightA = weighing.FirstWeightA;
                        FirstWeightB = weighing.FirstWeightB;
                        FirstWeightC = weighing.FirstWeightC;
                        FirstWeightD = weighing.FirstWeightD;
                        FirstDate = weighing.FirstDate;
                        FirstProgressive = weighing.FirstProgressive;
                        FirstScale = weighing.FirstScale;
                        FirstTime = weighing.FirstTime;
                        FirstEvdelix = weighing.FirstEvdelix;
                        DateTimeIN = weighing.DateTimeIN;
                        SerialNumberIN = weighing.SerialNumberIN;
                        Field1 = FirstField1 = weighing.Field1;
                        Field2 = FirstField2 = weighing.Field2;
                        Field3 = FirstField3 = weighing.Field3;
                        Field4 = FirstField4 = weighing.Field4;
                        Field5 = FirstField5 = weighing.Field5;
                        Field6 = FirstField6 = weighing.Field6;
                        Field7 = FirstField7 = weighing.Field7;
                        FirstAxlesId = weighing.FirstAxlesId;
                    }
                }
                // On the output side, a non-empty newly entered value replaces the current field,
                // while FirstField1 to FirstField7 keep the stored first values.
                if (fields != null)
                {
                    SetFieldText(fields);
                    SetFieldsPrintTextAlways(fields);
                    if (!string.IsNullOrEmpty(fields[0].Value))
                        Field1 = fields[0].Value;
                    if (!string.IsNullOrEmpty(fields[1].Value))
                        Field2 = fields[1].Value;
                    if (!string.IsNullOrEmpty(fields[2].Value))
                        Field3 = fields[2].Value;
                    if (!string.IsNullOrEmpty(fields[3].Value))
                        Field4 = fields[3].Value;
                    if (!string.IsNullOrEmpty(fields[4].Value))
                        Field5 = fields[4].Value;
                    if (!string.IsNullOrEmpty(fields[5].Value))
                        Field6 = fields[5].Value;
                    if (!string.IsNullOrEmpty(fields[6].Value))
                        Field7 = fields[6].Value;
                }

                LoadSecondWeightEVDELIX();
                // Both weights must carry the same unit, as read by MathStr.GetUM, or the weighing
                // stops.
                if (MathStr.GetUM(FirstWeight).Trim() != MathStr.GetUM(SecondWeight).Trim())
                {
                    log.LogFile.ShowMessage(Localization.Resource.txt_UMNotVaild);
                    return false;
                }
                // When the worker blocks negative weighings, the parsed result of
                // MathStr.Subtraction(SecondWeight, FirstWeight, false) must not be below zero.
                if (worker.BlockNegativeWeighings())
                {
                    float test = 0;
                    MathStr.GetWeight(MathStr.Subtraction(SecondWeight, FirstWeight, false), out test);
                    if (test < 0)
                    {
                        log.LogFile.ShowMessage(Localization.Resource.txt_BlockNegativeWeighings);
                        return false;
                    }
                }

                // This net is the one passed to the coefficient result and to checkMinNet.
                NetWeight = MathStr.Subtraction(FirstWeight, SecondWeight, true);

                if (Catalogue.Configuration.Manager.Instance.CoefficientCfg.Enabled == true)
                {
                    Result = CoefficientDbManager.CoefficientDbMgr.GetCurrentResult(NetWeight);
                }

                // checkMinNet may ask the operator, and a No answer ends the weighing here.
                if (!checkMinNet(NetWeight, scale))
                    return false;

                // On a legal scale with IsLawNTEP, PDR and PW weighings must also show no minus
                // sign in the difference of the two rounded weights.
                if (Info.IsLegal && Info.IsLawNTEP)
                {
                    if ((worker is PDRWorker) || (worker is PWWorker))
                    {
                        string test = MathStr.Subtraction(ScaleDevice.GetRoundedValue(scale, SecondWeight), ScaleDevice.GetRoundedValue(scale, FirstWeight), false);
                        if (test.Contains('-'))
                        {
                            log.LogFile.ShowMessage(Localization.Resource.txt_WeighingNotVaild);
                            return false;
                        }

                    }
                }
                SecondScale = scale;
                Status = "SecondWeighing";
                if (AxleManager.Instance.Enabled(ScaleManager.ScaleManager.Current))
                {
                    var ld=AxleManager.Instance.GetLoadData(ScaleManager.ScaleManager.Current);
                    log.LogFile.StoreMessage("Axle SecondWeight GetDataLoad: " + ld, Log.DebugLVL.Maximum);
                    AxleManager.Instance.AxleDataPolling(ld);
                }

                // Same axle handling as on the first side, but the id goes to SecondAxlesId.
                if (AxleManager.Instance.Enabled(ScaleManager.ScaleManager.Current) && AxleManager.Instance.GetAxlesNumber(ScaleManager.ScaleManager.Current) > 0)
                {
                    if (AxleWeighing.AxlesArchive.AxlesDbManager.Manager.Insert(AxleManager.Instance.GetVehicleData(ScaleManager.ScaleManager.Current), command))
                        SecondAxlesId = AxleWeighing.AxlesArchive.AxlesDbManager.Manager.Repository.GetLastId(command);
                }
            }

            // The maximum-weight check uses the weight of the side that was just weighed.
            string weight = FirstWeight;
            if (SecondWeighing)
                weight = SecondWeight;

            MaxWeightExceeded = !worker.CheckMaximumWeight(weight);
            if (MaxWeightExceeded)
            {
                // Exceeding the maximum fails only when StopOnMaxWeightExceeded is true. Otherwise
                // Execute returns true with MaxWeightExceeded set.
                if (DoubleWeighingCatalogue.Configuration.Manager.Instance.WeighingOperationCfg.StopOnMaxWeightExceeded == true)
                {
                    IdError = "scale_MaximumWeightExceeded";
                    return false;
                }
            }

            return true;
        }

        /// <summary>
        /// Copies the last reading to the second side. The S total is not copied on its own; it
        /// reaches SecondWeight only through weightCurrent, when the current scale is S.
        /// </summary>
        private void LoadSecondWeightEVDELIX()
        {
            SecondWeight = weightCurrent;
            SecondWeightA = weightScaleA;
            SecondWeightB = weightScaleB;
            SecondWeightC = weightScaleC;
            SecondWeightD = weightScaleD;
        }
        /// <summary>
        /// First-side counterpart of LoadSecondWeightEVDELIX, with the same handling of the S
        /// total.
        /// </summary>
        private void LoadFirstWeightEVDELIX()
        {
            FirstWeight = weightCurrent;
            FirstWeightA = weightScaleA;
            FirstWeightB = weightScaleB;
            FirstWeightC = weightScaleC;
            FirstWeightD = weightScaleD;
        }

        /// <summary>
        /// Compares the configured minimum net, rounded for this scale, with the net weight, taking
        /// each as the decimal before its first space. For example, a minimum of "50 kg" and a net
        /// of "40 kg" give 50 &gt; 40, so the operator is asked whether to continue. No configured
        /// minimum passes. A No answer fails; a Yes answer or a high enough net clears the error
        /// output.
        /// </summary>
        private bool checkMinNet(string netWeight, string scale)
        {
            string minNet = DoubleWeighingCatalogue.Configuration.Manager.Instance.WeighingOperationCfg.MinNet;
            if (string.IsNullOrEmpty(minNet))
                return true;

            // Leading spaces are trimmed first, because a leading space would make the number
            // before the first space empty.
            minNet = ScaleDevice.GetRoundedValue(scale, minNet).TrimStart();
            if (decimal.Parse(minNet.Substring(0, minNet.IndexOf(' '))) > decimal.Parse(netWeight.Substring(0, netWeight.IndexOf(' '))))
            {
                ErrorManager.SetOutput("scale_MinNetError");
                if (AdvUIControls.Messagebox.YesNoMessage.ShowDialog(ErrorManager.GetMessage("scale_MinNetError") + ErrorManager.GetMessage("scale_NetLowerThan") + minNet + ".\n" + Localization.Resource.txt_Continue) == DialogResult.No)
                    return false;
            }
            ErrorManager.ResetOutput("scale_MinNetError");
            return true;
        }

        /// <summary>
        /// PDR and PW weighings are stored as a new row, just like a first weighing. For other
        /// workers, the row recalled in Execute, identified by Id, is updated.
        /// </summary>
        public bool StoreSecondWeighing(IDbCommand command)
        {
            if ((pWorker is PDRWorker) || (pWorker is PWWorker))
            {
                return storeWeighing(command);
            }
            else
            {
                // The checksum is recomputed from the final data before the update, so that
                // Execute's check on a later recall still holds.
                Checksum = CbScale.DataChecker.GetChecksum(ToArrayMetro());

                try
                {
                    // Deletes the ADR or QUALETRO rows that carry this recall code before the main
                    // row is updated. Other operation types delete nothing.
                    switch (OperationType)
                    {
                        case WeighingDbManager.OperationTypeADR:
                            if (!ControlQueryResponse(ADRDbManager.ADRDbMgr.Repository.Delete(String.Format("WHERE RecallCode = '{0}'", DBLib.Utility.GetValue(RecallCode)), command)))
                            {
                                log.LogFile.StoreMessage("ADR Error during Delete operation");
                                return false;
                            }
                            break;
                        case WeighingDbManager.OperationTypeQUALETRO:
                            if (!ControlQueryResponse(QUALETROWeighingDbManager.QUALETROWeighingDbMgr.Repository.Delete(string.Format("WHERE RecallCode = '{0}'", DBLib.Utility.GetValue(RecallCode)), command)))
                            {
                                log.LogFile.StoreMessage("QUALETRO Error during Delete operation");
                                return false;
                            }
                            break;
                    }



                    // When printed data is saved, a row linked to this weighing's Id is created
                    // only if the select finds none.
                    if (PrintedDataString.Manager.Instance.SaveData)
                    {
                        PrDataStr prdatastr = PrDataStrManager.PrDataStrMgr.Repository.Select(String.Format("WHERE Id = {0}", Id), command);
                        if (prdatastr == null)
                        {
                            prdatastr = new PrDataStr();
                            prdatastr.IdWeighing = Id;
                            if (!ControlQueryResponse(PrDataStrManager.PrDataStrMgr.Repository.Create(prdatastr, command)))
                            {
                                log.LogFile.StoreMessage("PrDataStrMgr Error during Create operation");
                                return false;
                            }
                        }
                    }


                    if (!ControlQueryResponse(WeighingDbManager.WeighingDbMgr.Repository.Update(this, command)))
                    {
                        log.LogFile.StoreMessage("WeighingDbMgr Archive Error during Update operation");
                        return false;
                    }
                }
                catch (Exception ex)
                {
                    // Any exception is shown and turned into a false return.
                    log.LogFile.ShowError(ex);
                    return false;
                }
                return true;
            }
        }

        /// <summary>
        /// Finds the stored first weighing for RecallCode. Type 1 goes through the ADR manager;
        /// type 2 reads the QUALETRO link row and then the weighing with that row's Id. An empty
        /// recall code, a missing link or any other type gives null, which Execute reports as an
        /// invalid recall code. The type comes from pWorker, so this must run after Execute has set
        /// it.
        /// </summary>
        private Weighing getFirstWeighing(IDbCommand command)
        {
            if (string.IsNullOrEmpty(RecallCode))
                return null;

            switch (operationType)
            {
                case 1:
                    return ADRDbManager.ADRDbMgr.SelectWeighing(RecallCode, command);
                case 2:
                    QUALETROWeighing qualetro = QUALETROWeighingDbManager.QUALETROWeighingDbMgr.SelectByRecallCode(RecallCode, command);
                    if (qualetro == null)
                        return null;
                    return WeighingDbManager.WeighingDbMgr.Repository.Select(String.Format("WHERE Id = {0}", qualetro.Id), command);
                default:
                    return null;
            }

        }

        /// <summary>
        /// Stores the first side as a new row through storeWeighing.
        /// </summary>
        public bool StoreFirstWeighing(IDbCommand command)
        {
            return storeWeighing(command);
        }

        /// <summary>
        /// Inserts this record as a new row and then finds its Id by reading the last id every 100
        /// ms until it is greater than the id read before the insert. It throws once 30 reads
        /// (about 3 s) have been made, and the catch below turns that into false. It then adds the
        /// printed-data row and the ADR or QUALETRO link row.
        /// </summary>
        private bool storeWeighing(IDbCommand command)
        {
            try
            {
                int? oldId = WeighingDbManager.WeighingDbMgr.Repository.GetLastId(command);
                // RecallCode comes from the worker and is set before the checksum and the insert.
                RecallCode = pWorker.Code;
                Checksum = CbScale.DataChecker.GetChecksum(ToArrayMetro());


                if (!ControlQueryResponse(WeighingDbManager.WeighingDbMgr.Repository.Create(this, command)))
                {
                    log.LogFile.StoreMessage("WeighingDbMgr Error during Create operation");
                    return false;
                }

                int counter = 0;
                do
                {
                    Thread.Sleep(100);
                    Id = WeighingDbManager.WeighingDbMgr.Repository.GetLastId(command);
                    counter++;
                }
                while (Id <= oldId && counter < 30);
                if (counter >= 30)
                {
                    throw new Exception("Weighing ID update failed after insertion!!! Please check your database integrity!!!");
                }

                if (PrintedDataString.Manager.Instance.SaveData)
                {
                    //TxFirstWeighing
                    if (Status == "SecondWeighing" || PrintedDataString.Configuration.DoubleWeighing.DWeighingCfgDbManager.DWeighingCfgDbMgr.Configuration.TxFirstWeighing == true)
                    {
                        PrDataStr prdatastr = new PrDataStr();
                        prdatastr.IdWeighing = Id;
                        if (!ControlQueryResponse(PrDataStrManager.PrDataStrMgr.Repository.Create(prdatastr, command)))
                        {
                            log.LogFile.StoreMessage("PrDataStrMgr Error during Create operation");
                            return false;
                        }
                    }
                }

                // For ADR and QUALETRO, the link row is updated with the new Id when the worker
                // reports HasSecondWeight, and created otherwise.
                switch (operationType)
                {
                    case 1:
                        ADR adr = new ADR();
                        adr.RecallCode = RecallCode;
                        adr.Id = Id;
                        if (pWorker.HasSecondWeight(command))
                        {
                            if (!ControlQueryResponse(ADRDbManager.ADRDbMgr.Repository.Update(adr, command)))
                            {
                                log.LogFile.StoreMessage("ADR Error during Update operation");
                                return false;
                            }
                        }
                        else
                        {
                            if (!ControlQueryResponse(ADRDbManager.ADRDbMgr.Repository.Create(adr, command)))
                            {
                                log.LogFile.StoreMessage("ADR Error during Create operation");
                                return false;
                            }
                        }
                        break;
                    case 2:
                        QUALETROWeighing qualetro = new QUALETROWeighing();
                        qualetro.RecallCode = RecallCode;
                        qualetro.Id = Id;
                        if (pWorker.HasSecondWeight(command))
                        {
                            if (!ControlQueryResponse(QUALETROWeighingDbManager.QUALETROWeighingDbMgr.Repository.Update(qualetro, command)))
                            {
                                log.LogFile.StoreMessage("QUALETRO Error during Update operation");
                                return false;
                            }
                        }
                        else
                        {
                            if (!ControlQueryResponse(QUALETROWeighingDbManager.QUALETROWeighingDbMgr.Repository.Create(qualetro, command)))
                            {
                                log.LogFile.StoreMessage("QUALETRO Error during Create operation", Log.DebugLVL.Maximum);
                                return false;
                            }
                        }
                        break;

                }


            }
            catch (Exception ex)
            {
                // The error is shown on a pool thread, so this method returns false without
                // waiting for it.
                ThreadPool.QueueUserWorkItem(new WaitCallback(e =>
                {
                    log.LogFile.ShowError(ex);
                }));
                return false;
            }
            return true;
        }

        /// <summary>
        /// Maps the worker type to an operation type constant. A null or unlisted worker gives
        /// OperationTypeNONE.
        /// </summary>
        private int operationType
        {
            get
            {
                if (pWorker is ADRWorker)
                    return WeighingDbManager.OperationTypeADR;
                if (pWorker is QUALETROWorker)
                    return WeighingDbManager.OperationTypeQUALETRO;
                if (pWorker is PDRWorker)
                    return WeighingDbManager.OperationTypePDR;
                if (pWorker is PWWorker)
                    return WeighingDbManager.OperationTypePW;
                else
                    return WeighingDbManager.OperationTypeNONE;
            }
        }

        /// <summary>
        /// A null list does nothing; otherwise the list needs at least seven entries.
        /// </summary>
        public void SetFieldsPrint(List<Field> tmpfields)
        {
            if (tmpfields == null)
                return;

            Field1Print = tmpfields[0].Print;
            Field2Print = tmpfields[1].Print;
            Field3Print = tmpfields[2].Print;
            Field4Print = tmpfields[3].Print;
            Field5Print = tmpfields[4].Print;
            Field6Print = tmpfields[5].Print;
            Field7Print = tmpfields[6].Print;
        }
        /// <summary>
        /// Same precondition as SetFieldsPrint: null does nothing, and otherwise seven entries are
        /// needed.
        /// </summary>
        public void SetFieldText(List<Field> tmpfields)
        {
            if (tmpfields == null)
                return;

            Field1Text = tmpfields[0].Text;
            Field2Text = tmpfields[1].Text;
            Field3Text = tmpfields[2].Text;
            Field4Text = tmpfields[3].Text;
            Field5Text = tmpfields[4].Text;
            Field6Text = tmpfields[5].Text;
            Field7Text = tmpfields[6].Text;
        }
        /// <summary>
        /// Any PrintTextAlways value other than true becomes false.
        /// </summary>
        public void SetFieldsPrintTextAlways(List<Field> tmpfields)
        {
            if (tmpfields == null)
                return;

            Field1PrintTextAlways = tmpfields[0].PrintTextAlways == true ? true : false;
            Field2PrintTextAlways = tmpfields[1].PrintTextAlways == true ? true : false;
            Field3PrintTextAlways = tmpfields[2].PrintTextAlways == true ? true : false;
            Field4PrintTextAlways = tmpfields[3].PrintTextAlways == true ? true : false;
            Field5PrintTextAlways = tmpfields[4].PrintTextAlways == true ? true : false;
            Field6PrintTextAlways = tmpfields[5].PrintTextAlways == true ? true : false;
            Field7PrintTextAlways = tmpfields[6].PrintTextAlways == true ? true : false;
        }

        /// <summary>
        /// Makes the first-side copies equal to the current field values.
        /// </summary>
        public void SetFirstFieldsValue()
        {
            FirstField1 = Field1;
            FirstField2 = Field2;
            FirstField3 = Field3;
            FirstField4 = Field4;
            FirstField5 = Field5;
            FirstField6 = Field6;
            FirstField7 = Field7;
        }

        /// <summary>
        /// A repository call counts as done only when it returns a positive count, such as 1 row
        /// affected. Zero or a negative value is logged, the operation message becomes the database
        /// error text, and the caller returns false.
        /// </summary>
        private bool ControlQueryResponse(int response)
        {
            if (response > 0)
                return true;

            log.LogFile.StoreMessage("Error ControlQueryResponse. Retry...");
            Manager.Instance.OperationMessage = Localization.Resource.Db_response_error;
            return false;
        }

    }
}
