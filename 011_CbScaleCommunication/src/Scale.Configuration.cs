/*
 * Gives the configuration program a scale-level API over pCommunication, and every call is
 * addressed with this scale's pInstanceName. Commands go through execute, which returns the bool
 * from ExecuteCommandInternal. Single live values are read or written with GetValue, GetListValue
 * or SetValue directly. Configuration parameters are ScaleParameter objects kept in pParameters
 * and reached through parameter(name). The PARAM_ properties read or set their Value, and
 * SaveParameters calls Save on each one and then sends STORE_INTERNAL_PARAM. RefreshParameters and
 * ForceUpdateCoeff call Refresh or Load on parameters, and only the latter raises PropertyChanged
 * so that bound boxes pick up the values.
 */
using System.Linq;

namespace CbScaleCommunication
{
    /// <summary>
    /// What the configuration program (025) asks of a scale: the calibration, cell and sampling
    /// commands, saving and refreshing the configuration parameters, and the parameters its panels
    /// bind by name (PARAM_X; PARAM_X_BOOL, and the sum switches AZZBILSOM and SOVSOM, are switches over
    /// "1"/"0", PARAM_X_INT the number).
    /// </summary>
    internal partial class Scale : System.ComponentModel.INotifyPropertyChanged
    {
        /// <summary>
        /// In this file only ForceUpdateCoeff raises this event, always with a PARAM_COEF property
        /// name. Setting a PARAM_ property here raises nothing.
        /// </summary>
        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// This is the single route for commands. The bool from ExecuteCommandInternal comes back
        /// unchanged from each command method below, while SaveParameters drops it.
        /// </summary>
        private bool execute(ScaleFunctions.ScalesFunctionType function)
        {
            return pCommunication.ExecuteCommandInternal(pInstanceName, function);
        }

        #region Calibration, cells and sampling

        /// <summary>
        /// Each method sends one command and returns its result. None of them checks the scale's
        /// state or the order of steps, so sequencing a calibration is left to the caller.
        /// </summary>
        public bool RecordZero() { return execute(ScaleFunctions.ScalesFunctionType.RECORD_ZERO_CAL); }
        public bool RecordIntermediate1() { return execute(ScaleFunctions.ScalesFunctionType.RECORD_INTERMEDIATE1_CAL); }
        public bool RecordIntermediate2() { return execute(ScaleFunctions.ScalesFunctionType.RECORD_INTERMEDIATE2_CAL); }
        public bool RecordUnloadIntermediate1() { return execute(ScaleFunctions.ScalesFunctionType.RECORD_UNLOADINT1_CAL); }
        public bool RecordUnloadIntermediate2() { return execute(ScaleFunctions.ScalesFunctionType.RECORD_UNLOADINT2_CAL); }
        public bool RecordFullScale() { return execute(ScaleFunctions.ScalesFunctionType.RECORD_FULLSCALE_CAL); }
        public bool RecordInitialWeight() { return execute(ScaleFunctions.ScalesFunctionType.RECORD_INITIALWEIGHT_CAL); }
        public bool RecordFinalWeight() { return execute(ScaleFunctions.ScalesFunctionType.RECORD_FINALWEIGHT_CAL); }
        public bool FinishCalibration() { return execute(ScaleFunctions.ScalesFunctionType.FINISH_CALIBRATION); }
        /// <summary>
        /// Sends START_CONVERSION_SAMPLING, while StartCellSampling sends the separate
        /// START_CELL_SAMPLING command.
        /// </summary>
        public bool ResetSampling() { return execute(ScaleFunctions.ScalesFunctionType.START_CONVERSION_SAMPLING); }
        public bool StartCellSampling() { return execute(ScaleFunctions.ScalesFunctionType.START_CELL_SAMPLING); }
        public bool RecordDeadLoad() { return execute(ScaleFunctions.ScalesFunctionType.RECORD_DEAD_LOAD); }
        /// <summary>
        /// Cell N maps to RECORD_CELL_N_LOAD for N from 1 to 16, matching the sixteen COEF
        /// parameters that ForceUpdateCoeff loads.
        /// </summary>
        public bool RecordCell1Load() { return execute(ScaleFunctions.ScalesFunctionType.RECORD_CELL_1_LOAD); }
        public bool RecordCell2Load() { return execute(ScaleFunctions.ScalesFunctionType.RECORD_CELL_2_LOAD); }
        public bool RecordCell3Load() { return execute(ScaleFunctions.ScalesFunctionType.RECORD_CELL_3_LOAD); }
        public bool RecordCell4Load() { return execute(ScaleFunctions.ScalesFunctionType.RECORD_CELL_4_LOAD); }
        public bool RecordCell5Load() { return execute(ScaleFunctions.ScalesFunctionType.RECORD_CELL_5_LOAD); }
        public bool RecordCell6Load() { return execute(ScaleFunctions.ScalesFunctionType.RECORD_CELL_6_LOAD); }
        public bool RecordCell7Load() { return execute(ScaleFunctions.ScalesFunctionType.RECORD_CELL_7_LOAD); }
        public bool RecordCell8Load() { return execute(ScaleFunctions.ScalesFunctionType.RECORD_CELL_8_LOAD); }
        public bool RecordCell9Load() { return execute(ScaleFunctions.ScalesFunctionType.RECORD_CELL_9_LOAD); }
        public bool RecordCell10Load() { return execute(ScaleFunctions.ScalesFunctionType.RECORD_CELL_10_LOAD); }
        public bool RecordCell11Load() { return execute(ScaleFunctions.ScalesFunctionType.RECORD_CELL_11_LOAD); }
        public bool RecordCell12Load() { return execute(ScaleFunctions.ScalesFunctionType.RECORD_CELL_12_LOAD); }
        public bool RecordCell13Load() { return execute(ScaleFunctions.ScalesFunctionType.RECORD_CELL_13_LOAD); }
        public bool RecordCell14Load() { return execute(ScaleFunctions.ScalesFunctionType.RECORD_CELL_14_LOAD); }
        public bool RecordCell15Load() { return execute(ScaleFunctions.ScalesFunctionType.RECORD_CELL_15_LOAD); }
        public bool RecordCell16Load() { return execute(ScaleFunctions.ScalesFunctionType.RECORD_CELL_16_LOAD); }
        public bool FinishCellsCalibration() { return execute(ScaleFunctions.ScalesFunctionType.FINISH_CELLS_CALIBRATION); }
        public bool FinishCellSubstitution() { return execute(ScaleFunctions.ScalesFunctionType.FINISH_CELL_SUBSTITUTION); }
        public bool StoreCellParameters() { return execute(ScaleFunctions.ScalesFunctionType.STORE_CELLS_PARAM); }
        /// <summary>
        /// This only sends the command and does not touch pParameters. The coefficients are loaded
        /// again only when ForceUpdateCoeff or RefreshParameters runs.
        /// </summary>
        public bool GetParamFromCells() { return execute(ScaleFunctions.ScalesFunctionType.GET_PARAM_FROM_CELLS); }
        public bool SetParamToCells() { return execute(ScaleFunctions.ScalesFunctionType.SET_PARAM_TO_CELLS); }
        public bool SetParamToRemoteDevice() { return execute(ScaleFunctions.ScalesFunctionType.SET_PARAM_TO_REMOTE_DEVICE); }
        /// <summary>
        /// This also sends a command only. RefreshParameters is the call here that refreshes the
        /// parameters read so far.
        /// </summary>
        public bool RestoreParameters() { return execute(ScaleFunctions.ScalesFunctionType.RESTORE_PARAMETERS); }
        public bool UpdateSerialNumber() { return execute(ScaleFunctions.ScalesFunctionType.UPDATE_SERIAL); }

        /// <summary>
        /// Internal counts of the conversion sampling started by ResetSampling.
        /// </summary>
        public string GetSamplingValue() { return InternalConversion; }

        /// <summary>
        /// This getter asks the scale on every read. Each access fetches the GET_SAMPLING_STATUS
        /// list and builds a new SamplingStatusDCStruct from it, so keep one result rather than
        /// reading the property twice for a single status.
        /// </summary>
        public SamplingStatusDCStruct GetSamplingStatusDC { get { return new SamplingStatusDCStruct(pCommunication.GetListValue(pInstanceName, ScaleProperties.ScalesPropertiesType.GET_SAMPLING_STATUS)); } }

        /// <summary>
        /// The reference weight on the scale, set before the Record call of the point it belongs to.
        /// </summary>
        public string CalibrationWeight { set { pCommunication.SetValue(pInstanceName, ScaleProperties.ScalesPropertiesType.CALIBRATION_WEIGHT, value); } }

        /// <summary>
        /// GROSS is read from the scale on each get and returned as the string it sends, with no
        /// parsing.
        /// </summary>
        public string Weight { get { return pCommunication.GetValue(pInstanceName, ScaleProperties.ScalesPropertiesType.GROSS); } }

        /// <summary>
        /// The full scale as a plain number (the MAX parameter), as calibration points are entered.
        /// </summary>
        public string Capacity { get { return PARAM_MAX; } }

        /// <summary>
        /// Reads the cell coefficients (COEF1 to COEF16) again, after they came from the cells, and
        /// tells the boxes bound to them.
        /// </summary>
        public void ForceUpdateCoeff()
        {
            // The range is 1 to 16 inclusive, the same as the RecordCellNLoad commands and the
            // PARAM_COEF properties.
            for (int i = 1; i <= 16; i++)
            {
                // Load is called on each coefficient whether or not it was read before. The name
                // is "COEF" + i, for example "COEF7" when i = 7.
                parameter("COEF" + i).Load(pInstanceName, pCommunication);
                // The event name "PARAM_COEF" + i has to match a property in this class; i = 12
                // gives PARAM_COEF12. It is raised right after that coefficient's load, so a
                // binding reads the new value.
                PropertyChanged?.Invoke(this, new System.ComponentModel.PropertyChangedEventArgs("PARAM_COEF" + i));
            }
        }

        /// <summary>
        /// A null CmaRepeaterModel is treated as empty and gives false. The prefix test is
        /// case-sensitive, so "DILINK-2" gives true and "dilink" gives false.
        /// </summary>
        public bool IsDILINK { get { return (CmaRepeaterModel ?? string.Empty).StartsWith("DILINK"); } }

        #endregion

        #region Configuration parameters

        /// <summary>
        /// This is true as soon as one parameter reports IsModified, and false when pParameters
        /// holds no parameters.
        /// </summary>
        public bool IsConfigurationModified { get { return pParameters.Values.Any(p => p.IsModified); } }

        /// <summary>
        /// Writes the edited parameters, then has the scale board keep them.
        /// </summary>
        public void SaveParameters()
        {
            // Save is called on every parameter in pParameters, modified or not. If one throws,
            // the loop stops and STORE_INTERNAL_PARAM is not sent.
            foreach (ScaleParameter p in pParameters.Values)
            {
                p.Save(pInstanceName, pCommunication);
            }
            // Sent once, after all the writes. Its result is discarded, so a failed store is not
            // reported to the caller.
            execute(ScaleFunctions.ScalesFunctionType.STORE_INTERNAL_PARAM);
        }

        /// <summary>
        /// Reads again every parameter read so far (after the scale changed them itself).
        /// </summary>
        public void RefreshParameters()
        {
            // Refresh runs on each parameter in turn. Unlike ForceUpdateCoeff, this raises no
            // PropertyChanged, so bound boxes are not notified.
            foreach (ScaleParameter p in pParameters.Values)
            {
                p.Refresh(pInstanceName, pCommunication);
            }
        }

        /// <summary>
        /// Every string PARAM_ property only passes its value to or from parameter(name).Value,
        /// with no check or conversion. The property name, not the constant, is what a panel sees.
        /// </summary>
        public string PARAM_2_DD { get { return parameter(ScaleParameter.PARAM_2_DD).Value; } set { parameter(ScaleParameter.PARAM_2_DD).Value = value; } }
        public string PARAM_2_MAX { get { return parameter(ScaleParameter.PARAM_2_MAX).Value; } set { parameter(ScaleParameter.PARAM_2_MAX).Value = value; } }
        public string PARAM_2_MAX1 { get { return parameter(ScaleParameter.PARAM_2_MAX1).Value; } set { parameter(ScaleParameter.PARAM_2_MAX1).Value = value; } }
        public string PARAM_2_MAX2 { get { return parameter(ScaleParameter.PARAM_2_MAX2).Value; } set { parameter(ScaleParameter.PARAM_2_MAX2).Value = value; } }
        public string PARAM_2_UNITM { get { return parameter(ScaleParameter.PARAM_2_UNITM).Value; } set { parameter(ScaleParameter.PARAM_2_UNITM).Value = value; } }
        /// <summary>
        /// The _BOOL switches go through the string property with the same stem. Get is true only
        /// for exactly "1", so "0", "", null or " 1" all give false. Set writes "1" or "0".
        /// </summary>
        public bool PARAM_ABILAZZ_BOOL { get { return PARAM_ABILAZZ == "1"; } set { PARAM_ABILAZZ = value ? "1" : "0"; } }
        public bool PARAM_ABILTARAP_BOOL { get { return PARAM_ABILTARAP == "1"; } set { PARAM_ABILTARAP = value ? "1" : "0"; } }
        public bool PARAM_ABILTARA_BOOL { get { return PARAM_ABILTARA == "1"; } set { PARAM_ABILTARA = value ? "1" : "0"; } }
        public bool PARAM_AZZAUTO_BOOL { get { return PARAM_AZZAUTO == "1"; } set { PARAM_AZZAUTO = value ? "1" : "0"; } }
        /// <summary>
        /// This follows the same "1"/"0" rule as the _BOOL switches, but reads and writes
        /// parameter(ScaleParameter.PARAM_AZZBILSOM) directly, with no string property in between.
        /// </summary>
        public bool PARAM_AZZBILSOM { get { return parameter(ScaleParameter.PARAM_AZZBILSOM).Value == "1"; } set { parameter(ScaleParameter.PARAM_AZZBILSOM).Value = value ? "1" : "0"; } }
        /// <summary>
        /// The properties are listed in text order (1, 10 to 16, then 2 to 9). All sixteen must
        /// keep these exact names, because ForceUpdateCoeff raises PropertyChanged for PARAM_COEF1
        /// to PARAM_COEF16.
        /// </summary>
        public string PARAM_COEF1 { get { return parameter(ScaleParameter.PARAM_COEF1).Value; } set { parameter(ScaleParameter.PARAM_COEF1).Value = value; } }
        public string PARAM_COEF10 { get { return parameter(ScaleParameter.PARAM_COEF10).Value; } set { parameter(ScaleParameter.PARAM_COEF10).Value = value; } }
        public string PARAM_COEF11 { get { return parameter(ScaleParameter.PARAM_COEF11).Value; } set { parameter(ScaleParameter.PARAM_COEF11).Value = value; } }
        public string PARAM_COEF12 { get { return parameter(ScaleParameter.PARAM_COEF12).Value; } set { parameter(ScaleParameter.PARAM_COEF12).Value = value; } }
        public string PARAM_COEF13 { get { return parameter(ScaleParameter.PARAM_COEF13).Value; } set { parameter(ScaleParameter.PARAM_COEF13).Value = value; } }
        public string PARAM_COEF14 { get { return parameter(ScaleParameter.PARAM_COEF14).Value; } set { parameter(ScaleParameter.PARAM_COEF14).Value = value; } }
        public string PARAM_COEF15 { get { return parameter(ScaleParameter.PARAM_COEF15).Value; } set { parameter(ScaleParameter.PARAM_COEF15).Value = value; } }
        public string PARAM_COEF16 { get { return parameter(ScaleParameter.PARAM_COEF16).Value; } set { parameter(ScaleParameter.PARAM_COEF16).Value = value; } }
        public string PARAM_COEF2 { get { return parameter(ScaleParameter.PARAM_COEF2).Value; } set { parameter(ScaleParameter.PARAM_COEF2).Value = value; } }
        public string PARAM_COEF3 { get { return parameter(ScaleParameter.PARAM_COEF3).Value; } set { parameter(ScaleParameter.PARAM_COEF3).Value = value; } }
        public string PARAM_COEF4 { get { return parameter(ScaleParameter.PARAM_COEF4).Value; } set { parameter(ScaleParameter.PARAM_COEF4).Value = value; } }
        public string PARAM_COEF5 { get { return parameter(ScaleParameter.PARAM_COEF5).Value; } set { parameter(ScaleParameter.PARAM_COEF5).Value = value; } }
        public string PARAM_COEF6 { get { return parameter(ScaleParameter.PARAM_COEF6).Value; } set { parameter(ScaleParameter.PARAM_COEF6).Value = value; } }
        public string PARAM_COEF7 { get { return parameter(ScaleParameter.PARAM_COEF7).Value; } set { parameter(ScaleParameter.PARAM_COEF7).Value = value; } }
        public string PARAM_COEF8 { get { return parameter(ScaleParameter.PARAM_COEF8).Value; } set { parameter(ScaleParameter.PARAM_COEF8).Value = value; } }
        public string PARAM_COEF9 { get { return parameter(ScaleParameter.PARAM_COEF9).Value; } set { parameter(ScaleParameter.PARAM_COEF9).Value = value; } }
        /// <summary>
        /// The property name differs from its constant: PARAM_CORRECTION reads and writes
        /// PARAM_CORREZ.
        /// </summary>
        public string PARAM_CORRECTION { get { return parameter(ScaleParameter.PARAM_CORREZ).Value; } set { parameter(ScaleParameter.PARAM_CORREZ).Value = value; } }
        public string PARAM_C_FS { get { return parameter(ScaleParameter.PARAM_C_FS).Value; } set { parameter(ScaleParameter.PARAM_C_FS).Value = value; } }
        public string PARAM_C_INT2C { get { return parameter(ScaleParameter.PARAM_C_INT2C).Value; } set { parameter(ScaleParameter.PARAM_C_INT2C).Value = value; } }
        public string PARAM_C_INT2S { get { return parameter(ScaleParameter.PARAM_C_INT2S).Value; } set { parameter(ScaleParameter.PARAM_C_INT2S).Value = value; } }
        public string PARAM_C_INTC { get { return parameter(ScaleParameter.PARAM_C_INTC).Value; } set { parameter(ScaleParameter.PARAM_C_INTC).Value = value; } }
        public string PARAM_C_INTS { get { return parameter(ScaleParameter.PARAM_C_INTS).Value; } set { parameter(ScaleParameter.PARAM_C_INTS).Value = value; } }
        public string PARAM_C_ZERO { get { return parameter(ScaleParameter.PARAM_C_ZERO).Value; } set { parameter(ScaleParameter.PARAM_C_ZERO).Value = value; } }
        public string PARAM_DD { get { return parameter(ScaleParameter.PARAM_DD).Value; } set { parameter(ScaleParameter.PARAM_DD).Value = value; } }
        public string PARAM_DDSTAB { get { return parameter(ScaleParameter.PARAM_DDSTAB).Value; } set { parameter(ScaleParameter.PARAM_DDSTAB).Value = value; } }
        public string PARAM_DEST { get { return parameter(ScaleParameter.PARAM_DEST).Value; } set { parameter(ScaleParameter.PARAM_DEST).Value = value; } }
        public string PARAM_DISTARA { get { return parameter(ScaleParameter.PARAM_DISTARA).Value; } set { parameter(ScaleParameter.PARAM_DISTARA).Value = value; } }
        public string PARAM_FILTRD { get { return parameter(ScaleParameter.PARAM_FILTRD).Value; } set { parameter(ScaleParameter.PARAM_FILTRD).Value = value; } }
        public string PARAM_FILT_FIR { get { return parameter(ScaleParameter.PARAM_FILT_FIR).Value; } set { parameter(ScaleParameter.PARAM_FILT_FIR).Value = value; } }
        public string PARAM_FILT_MON { get { return parameter(ScaleParameter.PARAM_FILT_MON).Value; } set { parameter(ScaleParameter.PARAM_FILT_MON).Value = value; } }
        public string PARAM_FILT_SOM { get { return parameter(ScaleParameter.PARAM_FILT_SOM).Value; } set { parameter(ScaleParameter.PARAM_FILT_SOM).Value = value; } }
        public string PARAM_F_ACCE { get { return parameter(ScaleParameter.PARAM_F_ACCE).Value; } set { parameter(ScaleParameter.PARAM_F_ACCE).Value = value; } }
        public bool PARAM_F_HIMON_BOOL { get { return PARAM_F_HIMON == "1"; } set { PARAM_F_HIMON = value ? "1" : "0"; } }
        public string PARAM_GESTPS { get { return parameter(ScaleParameter.PARAM_GESTPS).Value; } set { parameter(ScaleParameter.PARAM_GESTPS).Value = value; } }
        public string PARAM_GESTTARA { get { return parameter(ScaleParameter.PARAM_GESTTARA).Value; } set { parameter(ScaleParameter.PARAM_GESTTARA).Value = value; } }
        public string PARAM_LEGALE2 { get { return parameter(ScaleParameter.PARAM_LEGALE2).Value; } set { parameter(ScaleParameter.PARAM_LEGALE2).Value = value; } }
        public bool PARAM_LEGALE_BOOL { get { return PARAM_LEGALE == "1"; } set { PARAM_LEGALE = value ? "1" : "0"; } }
        /// <summary>
        /// Capacity also returns this value.
        /// </summary>
        public string PARAM_MAX { get { return parameter(ScaleParameter.PARAM_MAX).Value; } set { parameter(ScaleParameter.PARAM_MAX).Value = value; } }
        public string PARAM_MAX1 { get { return parameter(ScaleParameter.PARAM_MAX1).Value; } set { parameter(ScaleParameter.PARAM_MAX1).Value = value; } }
        public string PARAM_MAX2 { get { return parameter(ScaleParameter.PARAM_MAX2).Value; } set { parameter(ScaleParameter.PARAM_MAX2).Value = value; } }
        public bool PARAM_MEMANUAL_BOOL { get { return PARAM_MEMANUAL == "1"; } set { PARAM_MEMANUAL = value ? "1" : "0"; } }
        public string PARAM_MODOEST { get { return parameter(ScaleParameter.PARAM_MODOEST).Value; } set { parameter(ScaleParameter.PARAM_MODOEST).Value = value; } }
        public string PARAM_NCAM1EST { get { return parameter(ScaleParameter.PARAM_NCAM1EST).Value; } set { parameter(ScaleParameter.PARAM_NCAM1EST).Value = value; } }
        public string PARAM_NCANALEPGE { get { return parameter(ScaleParameter.PARAM_NCANALEPGE).Value; } set { parameter(ScaleParameter.PARAM_NCANALEPGE).Value = value; } }
        public string PARAM_NCELLE { get { return parameter(ScaleParameter.PARAM_NCELLE).Value; } set { parameter(ScaleParameter.PARAM_NCELLE).Value = value; } }
        /// <summary>
        /// This property is read-only. TryParse leaves 0 on any failure, so "4" gives 4, while "",
        /// null or "4a" give 0.
        /// </summary>
        public int PARAM_NCELLE_INT { get { int n; int.TryParse(PARAM_NCELLE, out n); return n; } }
        public string PARAM_NCSTAB { get { return parameter(ScaleParameter.PARAM_NCSTAB).Value; } set { parameter(ScaleParameter.PARAM_NCSTAB).Value = value; } }
        /// <summary>
        /// The three network properties use different constant names: NET_ALIAS maps to
        /// PARAM_ALIAS, NET_IP to PARAM_IP and NET_IP_PORT to PARAM_IP_PORT.
        /// </summary>
        public string PARAM_NET_ALIAS { get { return parameter(ScaleParameter.PARAM_ALIAS).Value; } set { parameter(ScaleParameter.PARAM_ALIAS).Value = value; } }
        public string PARAM_NET_IP { get { return parameter(ScaleParameter.PARAM_IP).Value; } set { parameter(ScaleParameter.PARAM_IP).Value = value; } }
        public string PARAM_NET_IP_PORT { get { return parameter(ScaleParameter.PARAM_IP_PORT).Value; } set { parameter(ScaleParameter.PARAM_IP_PORT).Value = value; } }
        public string PARAM_NSOMME { get { return parameter(ScaleParameter.PARAM_NSOMME).Value; } set { parameter(ScaleParameter.PARAM_NSOMME).Value = value; } }
        public string PARAM_NTERMCMA { get { return parameter(ScaleParameter.PARAM_NTERMCMA).Value; } set { parameter(ScaleParameter.PARAM_NTERMCMA).Value = value; } }
        public string PARAM_N_RANG { get { return parameter(ScaleParameter.PARAM_N_RANG).Value; } set { parameter(ScaleParameter.PARAM_N_RANG).Value = value; } }
        public string PARAM_PESMIN { get { return parameter(ScaleParameter.PARAM_PESMIN).Value; } set { parameter(ScaleParameter.PARAM_PESMIN).Value = value; } }
        public string PARAM_PROTOCOL { get { return parameter(ScaleParameter.PARAM_PROTOCOL).Value; } set { parameter(ScaleParameter.PARAM_PROTOCOL).Value = value; } }
        public string PARAM_P_FS { get { return parameter(ScaleParameter.PARAM_P_FS).Value; } set { parameter(ScaleParameter.PARAM_P_FS).Value = value; } }
        public string PARAM_P_INT2C { get { return parameter(ScaleParameter.PARAM_P_INT2C).Value; } set { parameter(ScaleParameter.PARAM_P_INT2C).Value = value; } }
        public string PARAM_P_INT2S { get { return parameter(ScaleParameter.PARAM_P_INT2S).Value; } set { parameter(ScaleParameter.PARAM_P_INT2S).Value = value; } }
        public string PARAM_P_INTC { get { return parameter(ScaleParameter.PARAM_P_INTC).Value; } set { parameter(ScaleParameter.PARAM_P_INTC).Value = value; } }
        public string PARAM_P_INTS { get { return parameter(ScaleParameter.PARAM_P_INTS).Value; } set { parameter(ScaleParameter.PARAM_P_INTS).Value = value; } }
        public string PARAM_SORG { get { return parameter(ScaleParameter.PARAM_SORG).Value; } set { parameter(ScaleParameter.PARAM_SORG).Value = value; } }
        /// <summary>
        /// Like PARAM_AZZBILSOM, this is a "1"/"0" switch set directly on its parameter.
        /// </summary>
        public bool PARAM_SOVSOM { get { return parameter(ScaleParameter.PARAM_SOVSOM).Value == "1"; } set { parameter(ScaleParameter.PARAM_SOVSOM).Value = value ? "1" : "0"; } }
        public bool PARAM_STAUT_BOOL { get { return PARAM_STAUT == "1"; } set { PARAM_STAUT = value ? "1" : "0"; } }
        public string PARAM_TARAIMP { get { return parameter(ScaleParameter.PARAM_TARAIMP).Value; } set { parameter(ScaleParameter.PARAM_TARAIMP).Value = value; } }
        public bool PARAM_TBLOC_BOOL { get { return PARAM_TBLOC == "1"; } set { PARAM_TBLOC = value ? "1" : "0"; } }
        public string PARAM_TEMPOLET { get { return parameter(ScaleParameter.PARAM_TEMPOLET).Value; } set { parameter(ScaleParameter.PARAM_TEMPOLET).Value = value; } }
        public string PARAM_TIPOBILEST { get { return parameter(ScaleParameter.PARAM_TIPOBILEST).Value; } set { parameter(ScaleParameter.PARAM_TIPOBILEST).Value = value; } }
        public string PARAM_UNITM { get { return parameter(ScaleParameter.PARAM_UNITM).Value; } set { parameter(ScaleParameter.PARAM_UNITM).Value = value; } }
        public string PARAM_VCONV { get { return parameter(ScaleParameter.PARAM_VCONV).Value; } set { parameter(ScaleParameter.PARAM_VCONV).Value = value; } }
        public string PARAM_Z_FORZ { get { return parameter(ScaleParameter.PARAM_Z_FORZ).Value; } set { parameter(ScaleParameter.PARAM_Z_FORZ).Value = value; } }
        public string PARAM_Z_TRAC { get { return parameter(ScaleParameter.PARAM_Z_TRAC).Value; } set { parameter(ScaleParameter.PARAM_Z_TRAC).Value = value; } }
        /// <summary>
        /// These are the string forms behind the _BOOL switches above. They hold the raw text and
        /// accept any value, and any value other than "1" reads as false through the switch.
        /// </summary>
        public string PARAM_ABILAZZ { get { return parameter(ScaleParameter.PARAM_ABILAZZ).Value; } set { parameter(ScaleParameter.PARAM_ABILAZZ).Value = value; } }
        public string PARAM_ABILTARA { get { return parameter(ScaleParameter.PARAM_ABILTARA).Value; } set { parameter(ScaleParameter.PARAM_ABILTARA).Value = value; } }
        public string PARAM_ABILTARAP { get { return parameter(ScaleParameter.PARAM_ABILTARAP).Value; } set { parameter(ScaleParameter.PARAM_ABILTARAP).Value = value; } }
        public string PARAM_AZZAUTO { get { return parameter(ScaleParameter.PARAM_AZZAUTO).Value; } set { parameter(ScaleParameter.PARAM_AZZAUTO).Value = value; } }
        public string PARAM_F_HIMON { get { return parameter(ScaleParameter.PARAM_F_HIMON).Value; } set { parameter(ScaleParameter.PARAM_F_HIMON).Value = value; } }
        public string PARAM_LEGALE { get { return parameter(ScaleParameter.PARAM_LEGALE).Value; } set { parameter(ScaleParameter.PARAM_LEGALE).Value = value; } }
        public string PARAM_MEMANUAL { get { return parameter(ScaleParameter.PARAM_MEMANUAL).Value; } set { parameter(ScaleParameter.PARAM_MEMANUAL).Value = value; } }
        public string PARAM_STAUT { get { return parameter(ScaleParameter.PARAM_STAUT).Value; } set { parameter(ScaleParameter.PARAM_STAUT).Value = value; } }
        public string PARAM_TBLOC { get { return parameter(ScaleParameter.PARAM_TBLOC).Value; } set { parameter(ScaleParameter.PARAM_TBLOC).Value = value; } }

        #endregion
    }
}
