/*
 * Wraps one scale instance, identified by a single character, and sends every property read, write
 * and function of that scale through pCommunication, always passing pInstanceName as the scale's
 * address. Raw answers are returned as text or lists, or they are parsed into enums and numbers
 * that fall back to a fixed value when parsing fails. Configuration parameters are kept in a
 * per-name cache. LoadParameters fills that cache by reflection over the constants of
 * ScaleParameter, and EnterParamMode calls it after asking the scale to enter parameter mode. Both
 * protected fields must be set before any member is used, because every member dereferences
 * pCommunication.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using ScaleDefinition;

namespace CbScaleCommunication
{
    /// <summary>
    /// One scale of the base software, addressed by its instance letter. Properties and functions
    /// go through pCommunication (read/write/test/execute on the scale's queues); the configuration
    /// parameters (ScaleParameter names) are held here and loaded/saved on request. 038's MetroScale
    /// sets the instance and the communication.
    /// </summary>
    internal partial class Scale
    {
        /// <summary>
        /// Holds '\0' until a derived class or caller sets it, and every request sends this
        /// character as the scale's address.
        /// </summary>
        protected char pInstanceName;
        /// <summary>
        /// Every member calls through this object, so a null value makes any property or command
        /// throw a NullReferenceException.
        /// </summary>
        protected LocalCommunication pCommunication;
        /// <summary>
        /// The dictionary reference is readonly, but its contents are filled lazily by parameter(),
        /// with one ScaleParameter per name.
        /// </summary>
        private readonly Dictionary<string, ScaleParameter> pParameters = new Dictionary<string, ScaleParameter>();

        public char InstanceName { get { return pInstanceName; } }

        // The instance name, the scale's name in 038's lookups (025's Print passes ToString()).
        public override string ToString() { return pInstanceName.ToString(); }

        #region Kind of scale

        /// <summary>
        /// SCALE TYPE as a ScaleType name; an unknown answer gives UNKNOWN.
        /// </summary>
        public ScaleType Type
        {
            get
            {
                ScaleType type;
                // The parse ignores case, and a null or unmatched answer gives UNKNOWN.
                // Enum.TryParse also accepts numeric text, so an answer such as "3" yields the
                // enum value 3 even when no name is defined for it.
                return Enum.TryParse(pCommunication.GetValue(pInstanceName, ScaleProperties.ScalesPropertiesType.SCALE_TYPE), true, out type) ? type : ScaleType.UNKNOWN;
            }
        }

        public string RepeaterType { get { return pCommunication.GetValue(pInstanceName, ScaleProperties.ScalesPropertiesType.REPETER_KIND); } }

        /// <summary>
        /// The weighing field kind (e.g. "ME2", "ME3" for multi-range).
        /// </summary>
        public string FieldType { get { return pCommunication.GetValue(pInstanceName, ScaleProperties.ScalesPropertiesType.SCALE_KIND); } }

        public string CmaRepeaterModel { get { return pCommunication.GetValue(pInstanceName, ScaleProperties.ScalesPropertiesType.CMA_REPEATER_MODEL); } }

        /// <summary>
        /// SCALE INPUT CONFIGURATION as an InputConfig name (spaces or underscores).
        /// </summary>
        private InputConfig InputConfiguration
        {
            get
            {
                InputConfig config;
                // The answer must not be null, because the Replace on the next line would then
                // throw.
                string value = pCommunication.GetValue(pInstanceName, ScaleProperties.ScalesPropertiesType.SCALE_INPUT_CONFIGURATION);
                // Spaces become underscores so that an answer such as "Digital single" matches
                // DIGITAL_SINGLE when case is ignored; anything else gives NOT_VALID.
                return Enum.TryParse(value.Replace(' ', '_'), true, out config) ? config : InputConfig.NOT_VALID;
            }
        }

        public bool IsDigital
        {
            get
            {
                InputConfig config = InputConfiguration;
                // Single and multi digital inputs both count as digital, and NOT_VALID counts as
                // not digital.
                return config == InputConfig.DIGITAL_SINGLE || config == InputConfig.DIGITAL_MULTI;
            }
        }

        public bool HasCells
        {
            get
            {
                InputConfig config = InputConfiguration;
                // Cells are reported for any multi input, analogue or digital, so a digital single
                // input gives false.
                return config == InputConfig.ANALOGUE_MULTI || config == InputConfig.DIGITAL_MULTI;
            }
        }

        #endregion

        #region Weighing

        public bool ZeroSet()
        {
            // The weighing commands pass false as the third argument, while StoreRemoteParam and
            // the parameter-mode commands use the two-argument call. The returned bool comes
            // straight from the communication.
            return pCommunication.ExecuteCommandInternal(pInstanceName, ScaleFunctions.ScalesFunctionType.ZERO_SET, false);
        }

        public bool AutotareSet()
        {
            return pCommunication.ExecuteCommandInternal(pInstanceName, ScaleFunctions.ScalesFunctionType.AUTOTARE_SET, false);
        }

        public bool TareClear()
        {
            return pCommunication.ExecuteCommandInternal(pInstanceName, ScaleFunctions.ScalesFunctionType.TARE_CLEAR, false);
        }

        public bool WeightLock()
        {
            return pCommunication.ExecuteCommandInternal(pInstanceName, ScaleFunctions.ScalesFunctionType.WEIGHT_LOCK, false);
        }

        public bool WeightUnLock()
        {
            return pCommunication.ExecuteCommandInternal(pInstanceName, ScaleFunctions.ScalesFunctionType.WEIGHT_UNLOCK, false);
        }

        /// <summary>
        /// Reads a flag rather than a property, so its value depends on GetValidFlag's reading of
        /// WEIGHT_LOCKED.
        /// </summary>
        public bool IsWeightLocked { get { return pCommunication.GetValidFlag(pInstanceName, ScalesFlag.ScalesFlagType.WEIGHT_LOCKED); } }

        public bool ChangeUnit()
        {
            return pCommunication.ExecuteCommandInternal(pInstanceName, ScaleFunctions.ScalesFunctionType.CHANGE_UNIT, false);
        }

        /// <summary>
        /// Acknowledges the repeater ("RIP COMMAND REPLY").
        /// </summary>
        public bool RepeaterAcknowledge()
        {
            return pCommunication.ExecuteCommandInternal(pInstanceName, ScaleFunctions.ScalesFunctionType.RIP_COMMAND_REPLY, false);
        }

        /// <summary>
        /// The scale rounds a value written to ROUND VALUE (TO MAIN/SEC UNIT, TO UNIT) and answers it.
        /// </summary>
        public string RoundValue(string value)
        {
            // Sends the value text unchanged and returns the scale's reply text. The three
            // variants below differ only in the property they write.
            return pCommunication.SetReplayToValue(pInstanceName, ScaleProperties.ScalesPropertiesType.ROUND_VALUE, value);
        }

        public string RoundValueToMainUnit(string value)
        {
            return pCommunication.SetReplayToValue(pInstanceName, ScaleProperties.ScalesPropertiesType.ROUND_VALUE_TO_MAIN_UNIT, value);
        }

        public string RoundValueToSecUnit(string value)
        {
            return pCommunication.SetReplayToValue(pInstanceName, ScaleProperties.ScalesPropertiesType.ROUND_VALUE_TO_SEC_UNIT, value);
        }

        public string RoundValueToUnit(string value)
        {
            return pCommunication.SetReplayToValue(pInstanceName, ScaleProperties.ScalesPropertiesType.ROUND_VALUE_TO_UNIT, value);
        }

        public string MainMeasureUnit { get { return pCommunication.GetValue(pInstanceName, ScaleProperties.ScalesPropertiesType.MAIN_MEASURE_UNIT); } }

        public string InternalConversion { get { return pCommunication.GetValue(pInstanceName, ScaleProperties.ScalesPropertiesType.INTERNAL_CONVERSION); } }

        public string ExtraDati { get { return pCommunication.GetValue(pInstanceName, ScaleProperties.ScalesPropertiesType.EXTRA_DATI); } }

        /// <summary>
        /// Summed scales of a sum scale; a write the scale refuses raises msg_err_SendToScaleBoard.
        /// </summary>
        public string SumSetting
        {
            get { return pCommunication.GetValue(pInstanceName, ScaleProperties.ScalesPropertiesType.SUM_SETTING); }
            set
            {
                // Only the setter checks the outcome: a false from SetValue becomes a plain
                // Exception carrying the resource message, and the getter returns whatever text is
                // answered.
                if (!pCommunication.SetValue(pInstanceName, ScaleProperties.ScalesPropertiesType.SUM_SETTING, value))
                {
                    throw new Exception(Resource.msg_err_SendToScaleBoard);
                }
            }
        }

        #endregion

        #region Diagnostics

        /// <summary>
        /// Error codes of SCALE DIAG ("1A", "6", "8D"...); "Not valid" gives none. On return
        /// getMoreInformation tells whether there are errors to reset.
        /// </summary>
        public List<string> GetErrorList(ref bool getMoreInformation)
        {
            List<string> errors = pCommunication.GetListValue(pInstanceName, ScaleProperties.ScalesPropertiesType.SCALE_DIAGNOSTICS);
            // The match ignores case, so "NOT VALID" is also dropped. For example, ["Not valid"]
            // becomes an empty list.
            errors.RemoveAll(error => error.Equals("Not valid", StringComparison.OrdinalIgnoreCase));
            // The flag stays true only if the caller passed true and at least one code is left. A
            // caller passing false always gets false back.
            getMoreInformation = getMoreInformation && errors.Count > 0;
            return errors;
        }

        /// <summary>
        /// Clears the scale's error list.
        /// </summary>
        public void ResetError()
        {
            // The reset is a write of an empty string to the same diagnostics property that
            // GetErrorList reads, and it returns nothing to the caller.
            pCommunication.SetValue(pInstanceName, ScaleProperties.ScalesPropertiesType.SCALE_DIAGNOSTICS, string.Empty);
        }

        public int CellsNo
        {
            get
            {
                int cells;
                // A non-numeric, empty or null answer gives 0. For example, "4" gives 4 and ""
                // gives 0.
                return int.TryParse(pCommunication.GetValue(pInstanceName, ScaleProperties.ScalesPropertiesType.CELLS_NO), out cells) ? cells : 0;
            }
        }

        public List<string> CellsWeight { get { return pCommunication.GetListValue(pInstanceName, ScaleProperties.ScalesPropertiesType.CELLS_WEIGHT); } }

        public List<string> CellsInternalCount { get { return pCommunication.GetListValue(pInstanceName, ScaleProperties.ScalesPropertiesType.CELLS_INTERNAL_COUNT); } }

        public List<CellStatusWord8> CellStatus
        {
            // Each status text becomes one CellStatusWord8, and the list keeps the order in which
            // the scale answered.
            get { return pCommunication.GetListValue(pInstanceName, ScaleProperties.ScalesPropertiesType.CELL_STATUS).Select(status => new CellStatusWord8(status)).ToList(); }
        }

        private IDCellStatus cellDiagnostics(ScaleProperties.ScalesPropertiesType cell)
        {
            // Each call queries the scale again, so nothing is cached between reads of the same
            // cell.
            return new DCellStatus(pCommunication.GetFieldValue(pInstanceName, cell));
        }

        /// <summary>
        /// The sixteen cell properties differ only in the property name they pass, and each access
        /// is a fresh request.
        /// </summary>
        public IDCellStatus Cell1Diagnostics { get { return cellDiagnostics(ScaleProperties.ScalesPropertiesType.CELL1_DIAGNOSTICS); } }
        public IDCellStatus Cell2Diagnostics { get { return cellDiagnostics(ScaleProperties.ScalesPropertiesType.CELL2_DIAGNOSTICS); } }
        public IDCellStatus Cell3Diagnostics { get { return cellDiagnostics(ScaleProperties.ScalesPropertiesType.CELL3_DIAGNOSTICS); } }
        public IDCellStatus Cell4Diagnostics { get { return cellDiagnostics(ScaleProperties.ScalesPropertiesType.CELL4_DIAGNOSTICS); } }
        public IDCellStatus Cell5Diagnostics { get { return cellDiagnostics(ScaleProperties.ScalesPropertiesType.CELL5_DIAGNOSTICS); } }
        public IDCellStatus Cell6Diagnostics { get { return cellDiagnostics(ScaleProperties.ScalesPropertiesType.CELL6_DIAGNOSTICS); } }
        public IDCellStatus Cell7Diagnostics { get { return cellDiagnostics(ScaleProperties.ScalesPropertiesType.CELL7_DIAGNOSTICS); } }
        public IDCellStatus Cell8Diagnostics { get { return cellDiagnostics(ScaleProperties.ScalesPropertiesType.CELL8_DIAGNOSTICS); } }
        public IDCellStatus Cell9Diagnostics { get { return cellDiagnostics(ScaleProperties.ScalesPropertiesType.CELL9_DIAGNOSTICS); } }
        public IDCellStatus Cell10Diagnostics { get { return cellDiagnostics(ScaleProperties.ScalesPropertiesType.CELL10_DIAGNOSTICS); } }
        public IDCellStatus Cell11Diagnostics { get { return cellDiagnostics(ScaleProperties.ScalesPropertiesType.CELL11_DIAGNOSTICS); } }
        public IDCellStatus Cell12Diagnostics { get { return cellDiagnostics(ScaleProperties.ScalesPropertiesType.CELL12_DIAGNOSTICS); } }
        public IDCellStatus Cell13Diagnostics { get { return cellDiagnostics(ScaleProperties.ScalesPropertiesType.CELL13_DIAGNOSTICS); } }
        public IDCellStatus Cell14Diagnostics { get { return cellDiagnostics(ScaleProperties.ScalesPropertiesType.CELL14_DIAGNOSTICS); } }
        public IDCellStatus Cell15Diagnostics { get { return cellDiagnostics(ScaleProperties.ScalesPropertiesType.CELL15_DIAGNOSTICS); } }
        public IDCellStatus Cell16Diagnostics { get { return cellDiagnostics(ScaleProperties.ScalesPropertiesType.CELL16_DIAGNOSTICS); } }

        #endregion

        #region Parameters

        /// <summary>
        /// Values of a named property, as the scale answers them.
        /// </summary>
        public List<string> GetParameter(string parameter)
        {
            // Takes the property by its name text rather than by the ScalesPropertiesType enum
            // used by the other members.
            return pCommunication.GetListValue(pInstanceName, parameter);
        }

        public string GetSingleParameter(string parameter)
        {
            return pCommunication.GetParameter(pInstanceName, parameter);
        }

        public string SetSingleParameter(string parameter, string value)
        {
            // Returns the reply text from SetParameter instead of a bool, so success is judged by
            // the caller.
            return pCommunication.SetParameter(pInstanceName, parameter, value);
        }

        public bool StoreRemoteParam()
        {
            return pCommunication.ExecuteCommandInternal(pInstanceName, ScaleFunctions.ScalesFunctionType.STORE_REMOTE_PARAM);
        }

        /// <summary>
        /// The configuration parameters are read once the scale is in parameter mode (038's
        /// ScaleManager reads them at start only for the scales that are not internal).
        /// </summary>
        public virtual bool EnterParamMode()
        {
            // The command result is kept aside so that the parameters are loaded whether or not
            // entering succeeded.
            bool entered = pCommunication.ExecuteCommandInternal(pInstanceName, ScaleFunctions.ScalesFunctionType.ENTER_PARAM_MODE);
            // Loading comes after the enter command, because the parameters are read while the
            // scale is in parameter mode.
            LoadParameters();
            return entered;
        }

        public virtual bool ExitParamMode()
        {
            return pCommunication.ExecuteCommandInternal(pInstanceName, ScaleFunctions.ScalesFunctionType.EXIT_PARAM_MODE);
        }

        private ScaleParameter parameter(string name)
        {
            ScaleParameter value;
            // Asking for the same name twice returns the same object, so a value loaded once stays
            // visible to later reads.
            if (!pParameters.TryGetValue(name, out value))
            {
                value = new ScaleParameter(name);
                pParameters.Add(name, value);
            }
            return value;
        }

        /// <summary>
        /// Reads every configuration parameter (the PARAM_ names of ScaleParameter) from the scale.
        /// </summary>
        public void LoadParameters()
        {
            // Only non-public static literals are taken, that is, private and internal const
            // fields; public constants are skipped. Every such constant must be a string, or the
            // cast on the next line throws an InvalidCastException.
            foreach (FieldInfo name in typeof(ScaleParameter).GetFields(BindingFlags.Static | BindingFlags.NonPublic).Where(field => field.IsLiteral))
            {
                // Creates or reuses the cached entry and has it load its own value using this
                // scale's address and communication.
                parameter((string)name.GetValue(null)).Load(pInstanceName, pCommunication);
            }
        }

        public string PARAM_PORT
        {
            // Reading before LoadParameters creates an empty entry and returns its Value, not
            // anything answered by the scale.
            get { return parameter(ScaleParameter.PARAM_PORT).Value; }
            set { parameter(ScaleParameter.PARAM_PORT).Value = value; }
        }

        #endregion
    }
}
