using System;
using System.Collections.Generic;
using System.Threading;
using CbWeightViewer.ScaleDevice;
using CbScaleCommunication;
using ScaleDefinition;
using System.Linq;

namespace CbWeightViewer
{
    /// <summary>
    /// This is the main part about plugin.
    /// This will constructs all message to allow scale communication
    /// </summary>
    public static class Scale
    {
        /// <summary>
        /// Retrieve scale firmware list.
        /// </summary>
        /// <returns>An string dictionary containing scale names as keys and firmware globs as values</returns>
        public static Dictionary<char, String> GetScalesFirmwareVersion()
        {
            var scales = ScaleManager.Instance.InternalScales;
            // ToDictionary throws ArgumentException if two internal scales share the same
            // InstanceName, so each instance name must be unique.
            return scales.Select(q => new { name = q.InstanceName, Firm = q.FirmwareRelease }).ToDictionary(q => q.name, y => y.Firm);
        }

        /// <summary>
        /// Retrieve scale firmware.
        /// </summary>
        /// <param name="ScaleName">Scale name</param>
        /// <returns>An string containing scale firmware</returns>
        public static String GetScaleFirmwareVersion(String ScaleName)
        {
            // The empty dictionary created here is replaced on line 41, so it is never read.
            Dictionary<char, String> firmwares = new Dictionary<char, string>();
            var scales = ScaleManager.Instance.InternalScales;
            // The dictionary is rebuilt from the live scale list on every call, so a scale added
            // or removed since the last call is reflected.
            firmwares = scales.Select(q => new { name = q.InstanceName, Firm = q.FirmwareRelease }).ToDictionary(q => q.name, y => y.Firm);

            // Keys are chars while ScaleName is a string, so only a one-character name can ever
            // match; "A" matches key 'A', while "AB" never matches.
            foreach(KeyValuePair<char,String> pair in firmwares)
            {
                if (pair.Key.ToString() == ScaleName)
                {
                    return pair.Value;
                }
            }
            // An unknown or multi-character name yields an empty string instead of throwing
            // InvalidNameException, unlike the other per-scale getters.
            return "";
        }

        /// <summary>
        /// Retrieve all scale list.
        /// </summary>
        /// <returns>An string list containing all scale list</returns>
        public static List<string> GetScaleList()
        {
            return ScaleManager.Instance.ScaleNameList;
        }

        /// <summary>
        /// Retrieve summable scale list.
        /// </summary>
        /// <returns>An string list containing summable scale list</returns>
        public static List<string> GetSummableScale()
        {
            return ScaleManager.Instance.SummableScaleNameList;
        }

        /// <summary>
        /// Check valid scale name.
        /// </summary>
        /// <param name="ScaleName">Scale name</param>
        /// <returns>Boolean, true if scale name is valid</returns>
        public static bool IsValidName(string ScaleName)
        {
            // Every per-scale method below calls this check first, so an unknown name throws
            // InvalidNameException before ScaleListByName is indexed and a KeyNotFoundException
            // never escapes from them.
            return ScaleManager.Instance.ScaleNameList.Contains(ScaleName);
        }

        /// <summary>
        /// Retrieve scale type.
        /// </summary>
        /// <param name="ScaleName">Scale name</param>
        /// <exception cref="InvalidNameException">InvalidNameException is thrown if scale name does not exist</exception>
        /// <returns>ScaleDefinition.ScaleType struct</returns>
        public static ScaleDefinition.ScaleType GetScaleType(string ScaleName)
        {
            // The name is checked before indexing, so callers get InvalidNameException instead of
            // a dictionary lookup failure.
            if (!IsValidName(ScaleName))
            {
                throw new InvalidNameException();
            }
            return ScaleManager.Instance.ScaleListByName[ScaleName].Type;
        }

        /// <summary>
        /// Retrieve Repeater type.
        /// </summary>
        /// <param name="ScaleName">Scale name</param>
        /// <exception cref="InvalidNameException">InvalidNameException is thrown if scale name does not exist</exception>
        /// <returns>String with repeater type</returns>
        public static string GetRepeaterType(string ScaleName)
        {
            if (!IsValidName(ScaleName))
            {
                throw new InvalidNameException();
            }
            return ScaleManager.Instance.ScaleListByName[ScaleName].RepeaterType;
        }

        /// <summary>
        /// Retrieve running field.
        /// </summary>
        /// <param name="ScaleName">Scale name</param>
        /// <exception cref="InvalidNameException">InvalidNameException is thrown if scale name does not exist</exception>
        /// <returns>String with field type</returns>
        public static string GetScaleFieldType(string ScaleName)
        {
            if (!IsValidName(ScaleName))
            {
                throw new InvalidNameException();
            }
            return ScaleManager.Instance.ScaleListByName[ScaleName].FieldType;
        }

        /// <summary>
        /// Retrieve scale net.
        /// </summary>
        /// <param name="ScaleName">Scale name</param>
        /// <exception cref="InvalidNameException">InvalidNameException is thrown if scale name does not exist</exception>
        /// <exception cref="InvalidResultException">InvalidResultException is thrown if scale communication fails</exception>
        /// <returns>WeightValue struct</returns>
        public static ScaleDefinition.WeightValue GetNet(string ScaleName)
        {
            // Net, gross and tare all go through initWeightStruct, which turns the "Not valid"
            // marker into InvalidResultException.
            return initWeightStruct(ScaleName, ScaleDefinition.ScaleField.Net);
        }

        /// <summary>
        /// Retrieve scale high res net.
        /// </summary>
        /// <param name="ScaleName">Scale name</param>
        /// <exception cref="InvalidNameException">InvalidNameException is thrown if scale name does not exist</exception>
        /// <returns>String</returns>
        internal static string GetHighResNet(string ScaleName)
        {
            if (!IsValidName(ScaleName))
            {
                throw new InvalidNameException();
            }

            return ScaleManager.Instance.ScaleListByName[ScaleName].HiresNet;
        }

        /// <summary>
        /// Retrieve scale gross.
        /// </summary>
        /// <param name="ScaleName">Scale name</param>
        /// <exception cref="InvalidNameException">InvalidNameException is thrown if scale name does not exist</exception>
        /// <exception cref="InvalidResultException">InvalidResultException is thrown if scale communication fails</exception>
        /// <returns>WeightValue struct</returns>
        public static ScaleDefinition.WeightValue GetGross(string ScaleName)
        {
            return initWeightStruct(ScaleName, ScaleDefinition.ScaleField.Gross);
        }

        /// <summary>
        /// Retrieve scale high res gross.
        /// </summary>
        /// <param name="ScaleName">Scale name</param>
        /// <exception cref="InvalidNameException">InvalidNameException is thrown if scale name does not exist</exception>
        /// <returns>String</returns>
        internal static string GetHighResGross(string ScaleName)
        {
            if (!IsValidName(ScaleName))
            {
                throw new InvalidNameException();
            }

            return ScaleManager.Instance.ScaleListByName[ScaleName].HiresGross;
        }

        /// <summary>
        /// Retrieve scale tare.
        /// </summary>
        /// <param name="ScaleName">Scale name</param>
        /// <exception cref="InvalidNameException">InvalidNameException is thrown if scale name does not exist</exception>
        /// <exception cref="InvalidResultException">InvalidResultException is thrown if scale communication fails</exception>
        /// <returns>WeightValue struct</returns>
        public static ScaleDefinition.WeightValue GetTare(string ScaleName)
        {
            return initWeightStruct(ScaleName, ScaleDefinition.ScaleField.Tare);
        }

        /// <summary>
        /// Retrieve scale high res tare.
        /// </summary>
        /// <param name="ScaleName">Scale name</param>
        /// <exception cref="InvalidNameException">InvalidNameException is thrown if scale name does not exist</exception>
        /// <returns>String</returns>
        internal static string GetHighResTare(string ScaleName)
        {
            if (!IsValidName(ScaleName))
            {
                throw new InvalidNameException();
            }

            return ScaleManager.Instance.ScaleListByName[ScaleName].HiresTare;
        }

        /// <summary>
        /// Retrieve scale tare from specific type.
        /// </summary>
        /// <param name="ScaleName">Scale name</param>
        /// <param name="Type">ScaleDefinition.TareType type</param>
        /// <exception cref="InvalidNameException">InvalidNameException is thrown if scale name does not exist</exception>
        /// <exception cref="InvalidResultException">InvalidResultException is thrown if scale communication fails</exception>
        /// <returns>WeightValue struct</returns>
        public static ScaleDefinition.WeightValue GetTare(string ScaleName, ScaleDefinition.TareType Type)
        {
            // Any TareType other than the two presets, including Tare itself, reads the ordinary
            // tare field.
            switch (Type)
            {
                case ScaleDefinition.TareType.Preset1 : return initWeightStruct(ScaleName, ScaleDefinition.ScaleField.TareP1);
                case ScaleDefinition.TareType.Preset2: return initWeightStruct(ScaleName, ScaleDefinition.ScaleField.TareP2);
                default: return initWeightStruct(ScaleName, ScaleDefinition.ScaleField.Tare);
            }
        }

        /// <summary>
        /// Set scale tare.
        /// </summary>
        /// <param name="ScaleName">Scale name</param>
        /// <param name="Value">Weight tare</param>
        /// <exception cref="InvalidNameException">InvalidNameException is thrown if scale name does not exist</exception>
        /// <exception cref="InvalidResultException">InvalidResultException is thrown if scale communication fails</exception>
        /// <returns>Boolean, true if success</returns>
        public static bool SetTare(string ScaleName, string Value)
        {
            if (!IsValidName(ScaleName))
            {
                throw new InvalidNameException();
            }

            // The value is passed through as given, without parsing or range checks, and the
            // method returns true whenever the name is valid.
            ScaleManager.Instance.ScaleListByName[ScaleName].Tare = Value;
            return true;
        }

        /// <summary>
        /// Set scale tare for specific type.
        /// </summary>
        /// <param name="ScaleName">Scale name</param>
        /// <param name="Type">ScaleDefinition.TareType type</param>
        /// <param name="Value">Weight tare</param>
        /// <exception cref="InvalidNameException">InvalidNameException is thrown if scale name does not exist</exception>
        /// <exception cref="InvalidResultException">InvalidResultException is thrown if scale communication fails</exception>
        /// <returns>Boolean, true if success</returns>
        public static bool SetTare(string ScaleName, ScaleDefinition.TareType Type, string Value)
        {
            if (!IsValidName(ScaleName))
            {
                throw new InvalidNameException();
            }

            // Unlike GetTare, an unrecognised TareType is not mapped to the ordinary tare; it
            // writes nothing and returns false.
            switch (Type)
            {
                case ScaleDefinition.TareType.Preset1: ScaleManager.Instance.ScaleListByName[ScaleName].TareP1 = Value; return true;
                case ScaleDefinition.TareType.Preset2: ScaleManager.Instance.ScaleListByName[ScaleName].TareP2 = Value; return true;
                case ScaleDefinition.TareType.Tare: ScaleManager.Instance.ScaleListByName[ScaleName].Tare = Value; return true;
                default: return false;
            }
        }

        /// <summary>
        /// Reads one weight field of a named scale and wraps it in a WeightValue, mapping the "Not
        /// valid" marker to InvalidResultException.
        /// </summary>
        private static ScaleDefinition.WeightValue initWeightStruct(string ScaleName, ScaleDefinition.ScaleField value )
        {
            if (!IsValidName(ScaleName))
            {
                throw new InvalidNameException();
            }

            string ScaleWeight = string.Empty;

            // Any field not listed here, such as an unexpected enum value, falls back to the net
            // weight.
            switch (value)
            {
                case ScaleDefinition.ScaleField.Net : ScaleWeight = ScaleManager.Instance.ScaleListByName[ScaleName].Net; break;
                case ScaleDefinition.ScaleField.Gross : ScaleWeight = ScaleManager.Instance.ScaleListByName[ScaleName].Gross; break;
                case ScaleDefinition.ScaleField.Tare : ScaleWeight = ScaleManager.Instance.ScaleListByName[ScaleName].Tare; break;
                case ScaleDefinition.ScaleField.TareP1: ScaleWeight = ScaleManager.Instance.ScaleListByName[ScaleName].TareP1; break;
                case ScaleDefinition.ScaleField.TareP2: ScaleWeight = ScaleManager.Instance.ScaleListByName[ScaleName].TareP2; break;
                default: ScaleWeight = ScaleManager.Instance.ScaleListByName[ScaleName].Net; break;
            }

            // "Not valid" is the scale's failure marker; it is compared ignoring case so that "NOT
            // VALID" or "not valid" are also rejected instead of being parsed as a weight.
            if (ScaleWeight.Equals("Not valid", StringComparison.OrdinalIgnoreCase))
            {
                throw new InvalidResultException();
            }
            // The WeightValue is only constructed from a string that has already passed the marker
            // check.
            return new ScaleDefinition.WeightValue(ScaleWeight);
        }

        /// <summary>
        /// Execute zero operation on scale.
        /// </summary>
        /// <param name="ScaleName">Scale name</param>
        /// <exception cref="InvalidNameException">InvalidNameException is thrown if scale name does not exist</exception>
        /// <exception cref="InvalidResultException">InvalidResultException is thrown if scale communication fails</exception>
        /// <returns>Boolean, true if success</returns>
        public static bool Zero(string ScaleName)
        {
            if (!IsValidName(ScaleName))
            {
                throw new InvalidNameException();
            }

            return ScaleManager.Instance.ScaleListByName[ScaleName].ZeroSet();
        }

        /// <summary>
        /// Execute autotare operation on scale.
        /// </summary>
        /// <param name="ScaleName">Scale name</param>
        /// <exception cref="InvalidNameException">InvalidNameException is thrown if scale name does not exist</exception>
        /// <exception cref="InvalidResultException">InvalidResultException is thrown if scale communication fails</exception>
        /// <returns>Boolean, true if success</returns>
        public static bool Autotare(string ScaleName)
        {
            if (!IsValidName(ScaleName))
            {
                throw new InvalidNameException();
            }

            return ScaleManager.Instance.ScaleListByName[ScaleName].AutotareSet();
        }

        /// <summary>
        /// Execute clear tare operation on scale.
        /// </summary>
        /// <param name="ScaleName">Scale name</param>
        /// <exception cref="InvalidNameException">InvalidNameException is thrown if scale name does not exist</exception>
        /// <exception cref="InvalidResultException">InvalidResultException is thrown if scale communication fails</exception>
        /// <returns>Boolean, true if success</returns>
        public static bool ClearTare(string ScaleName)
        {
            if (!IsValidName(ScaleName))
            {
                throw new InvalidNameException();
            }

            return ScaleManager.Instance.ScaleListByName[ScaleName].TareClear();
        }

        /// <summary>
        /// Check the precoded tare operation on scale.
        /// </summary>
        /// <param name="ScaleName">Scale name</param>
        /// <exception cref="InvalidNameException">InvalidNameException is thrown if scale name does not exist</exception>
        /// <exception cref="InvalidResultException">InvalidResultException is thrown if scale communication fails</exception>
        /// <returns>Boolean, true if success</returns>
        public static bool CheckPresetTare(string ScaleName)
        {
            if (!IsValidName(ScaleName))
            {
                throw new InvalidNameException();
            }

            return ScaleManager.Instance.ScaleListByName[ScaleName].TarePreset;
        }

        /// <summary>
        /// Get rounded value for scale generic unit .
        /// </summary>
        /// <param name="ScaleName">Scale name</param>
        /// <param name="Value">Value</param>
        /// <exception cref="InvalidNameException">InvalidNameException is thrown if scale name does not exist</exception>
        /// <exception cref="InvalidResultException">InvalidResultException is thrown if scale communication fails</exception>
        /// <returns>String, the rounded value</returns>
        public static string GetRoundedValue(string ScaleName, string Value)
        {
            if (!IsValidName(ScaleName))
            {
                throw new InvalidNameException();
            }

            return ScaleManager.Instance.ScaleListByName[ScaleName].RoundValue(Value);
        }

        /// <summary>
        /// Get rounded value for scale unit type.
        /// </summary>
        /// <param name="ScaleName">Scale name</param>
        /// <param name="Value">Value</param>
        /// <param name="Unit">Unit type</param>
        /// <exception cref="InvalidNameException">InvalidNameException is thrown if scale name does not exist</exception>
        /// <exception cref="InvalidResultException">InvalidResultException is thrown if scale communication fails</exception>
        /// <returns>String, the rounded value</returns>
        public static string GetRoundedValue(string ScaleName, string Value, ScaleDefinition.ScaleUnit Unit)
        {
            if (!IsValidName(ScaleName))
            {
                throw new InvalidNameException();
            }

            // Any unit other than the main or secondary unit is rounded with the generic
            // RoundValueToUnit.
            switch (Unit)
            {
                case ScaleDefinition.ScaleUnit.MainUnit:
                    return ScaleManager.Instance.ScaleListByName[ScaleName].RoundValueToMainUnit(Value);
                case ScaleDefinition.ScaleUnit.SecondaryUnit:
                    return ScaleManager.Instance.ScaleListByName[ScaleName].RoundValueToSecUnit(Value);
                default:
                    return ScaleManager.Instance.ScaleListByName[ScaleName].RoundValueToUnit(Value);
            }
        }

        /// <summary>
        /// Get Weight Lock state 
        /// </summary>
        /// <param name="ScaleName">Scale name</param>
        /// <exception cref="InvalidNameException">InvalidNameException is thrown if scale name does not exist</exception>
        /// <exception cref="InvalidResultException">InvalidResultException is thrown if scale communication fails</exception>
        /// <returns>bool</returns>
        public static bool LockedWeight(string ScaleName)
        {
            if (!IsValidName(ScaleName))
            {
                throw new InvalidNameException();
            }

            return ScaleManager.Instance.ScaleListByName[ScaleName].IsWeightLocked;
        }

        /// <summary>
        /// Execute weight lock operation on scale.
        /// </summary>
        /// <param name="ScaleName">Scale name</param>
        /// <exception cref="InvalidNameException">InvalidNameException is thrown if scale name does not exist</exception>
        /// <exception cref="InvalidResultException">InvalidResultException is thrown if scale communication fails</exception>
        /// <returns>Boolean, true if success</returns>
        public static bool Lock(string ScaleName)
        {
            if (!IsValidName(ScaleName))
            {
                throw new InvalidNameException();
            }

            return ScaleManager.Instance.ScaleListByName[ScaleName].WeightLock();
        }

        /// <summary>
        /// Lock and validate the current gross weight (commands at least 200 ms in wait).
        /// </summary>
        /// <param name="ScaleName">Scale name</param>
        /// <exception cref="InvalidNameException">InvalidNameException is thrown if scale name does not exist</exception>
        /// <exception cref="InvalidResultException">InvalidResultException is thrown if scale communication fails</exception>
        /// <returns>Boolean, true if success</returns>
        public static bool LockValid(string ScaleName)
        {
            if (!IsValidName(ScaleName))
            {
                throw new InvalidNameException();
            }

            return ScaleManager.Instance.ScaleListByName[ScaleName].ValidWeightLock();
        }

        /// <summary>
        /// Validate a current gross weight lock (commands at least 200 ms in wait).
        /// </summary>
        /// <param name="ScaleName">Scale name</param>
        /// <param name="WaitToValid">Time to wait before forcing validate</param>
        /// <exception cref="InvalidNameException">InvalidNameException is thrown if scale name does not exist</exception>
        /// <exception cref="InvalidResultException">InvalidResultException is thrown if scale communication fails</exception>
        /// <returns>Boolean, true if success</returns>
        public static bool LockValid(string ScaleName, int WaitToValid)
        {
            if (!IsValidName(ScaleName))
            {
                throw new InvalidNameException();
            }

            // A wait shorter than 200 ms falls back to the single-call validation, so the timed
            // overload always receives at least 200 ms; for example, 150 runs the plain call,
            // while 500 waits up to 500 with a 200 step.
            if (WaitToValid < 200)
            {
                return ScaleManager.Instance.ScaleListByName[ScaleName].ValidWeightLock();
            }
            else
            {
                return ScaleManager.Instance.ScaleListByName[ScaleName].ValidWeightLock(WaitToValid, 200);
            }
        }

        /// <summary>
        /// Execute weight unlock operation on scale.
        /// </summary>
        /// <param name="ScaleName">Scale name</param>
        /// <exception cref="InvalidNameException">InvalidNameException is thrown if scale name does not exist</exception>
        /// <exception cref="InvalidResultException">InvalidResultException is thrown if scale communication fails</exception>
        /// <returns>Boolean, true if success</returns>
        public static bool Unlock(string ScaleName)
        {
            if (!IsValidName(ScaleName))
            {
                throw new InvalidNameException();
            }

            return ScaleManager.Instance.ScaleListByName[ScaleName].WeightUnLock();
        }

        /// <summary>
        /// Change primary and secondary gross unit.
        /// </summary>
        /// <param name="ScaleName">Scale name</param>
        /// <exception cref="InvalidNameException">InvalidNameException is thrown if scale name does not exist</exception>
        /// <exception cref="NoSecondaryUnitException">NoSecondaryUnitException is thrown if scale has no valid secondary unit</exception>
        /// <exception cref="InvalidResultException">InvalidResultException is thrown if scale communication fails</exception>
        /// <returns>Boolean, true if success</returns>
        public static bool ChangeUnit(string ScaleName)
        {
            if (!IsValidName(ScaleName))
            {
                throw new InvalidNameException();
            }

            // The secondary unit is checked before switching, because a toggle with no usable
            // secondary unit has nothing to switch to.
            String SecUnit = ScaleManager.Instance.ScaleListByName[ScaleName].SecMeasureUnit;
            // Both an empty value and the "Not valid" marker, in any letter case, count as no
            // secondary unit.
            if(string.IsNullOrEmpty(SecUnit) || SecUnit.Equals("Not valid", StringComparison.OrdinalIgnoreCase))
            {
                throw new NoSecondaryUnitException();
            }
            return ScaleManager.Instance.ScaleListByName[ScaleName].ChangeUnit();
        }

        /// <summary>
        /// Set sum setting parameter.
        /// </summary>
        /// <param name="ScaleName">Scale name</param>
        /// <param name="Value">Sum setting parameter</param>
        /// <exception cref="InvalidNameException">InvalidNameException is thrown if scale name does not exist</exception>
        /// <exception cref="InvalidTypeException">InvalidTypeException is thrown if scale is not a type KG_D && KG_SD</exception>
        /// <exception cref="InvalidResultException">InvalidResultException is thrown if scale communication fails</exception>
        /// <returns>String, return sum setting parameter</returns>
        internal static string SetSumSetting(string ScaleName, string Value)
        {
            if (!IsValidName(ScaleName))
            {
                throw new InvalidNameException();
            }

            // Sum setting exists only on KG_D and KG_SD scales; every other type is rejected
            // before the value is written.
            if (Scale.GetScaleType(ScaleName) != ScaleDefinition.ScaleType.KG_D && Scale.GetScaleType(ScaleName) != ScaleDefinition.ScaleType.KG_SD)
            {
                throw new InvalidTypeException();
            }

            ScaleManager.Instance.ScaleListByName[ScaleName].SumSetting = Value;
            Events.OnSumSettingChanged();

            // The value is read back after writing, so the caller gets what the scale holds, which
            // may differ from the value sent.
            return ScaleManager.Instance.ScaleListByName[ScaleName].SumSetting; 
        }

        /// <summary>
        /// Retrieve display data parameter.
        /// </summary>
        /// <param name="ScaleName">Scale name</param>
        /// <exception cref="InvalidNameException">InvalidNameException is thrown if scale name does not exist</exception>
        /// <returns>$DisplayData</returns>
        public static ScaleDefinition.IDisplayData GetDisplayData(string ScaleName)
        {
            if (!IsValidName(ScaleName))
            {
                throw new InvalidNameException();
            }

            return ScaleManager.Instance.ScaleListByName[ScaleName].DisplayData;

        }

        /// <summary>
        /// Retrieve sum setting parameter.
        /// </summary>
        /// <param name="ScaleName">Scale name</param>
        /// <exception cref="InvalidNameException">InvalidNameException is thrown if scale name does not exist</exception>
        /// <exception cref="InvalidTypeException">InvalidTypeException is thrown if scale is not a type KG_D && KG_SD</exception>
        /// <exception cref="InvalidResultException">InvalidResultException is thrown if scale communication fails</exception>
        /// <returns>String</returns>
        public static string GetSumSetting(string ScaleName)
        {
            if (!IsValidName(ScaleName))
            {
                throw new InvalidNameException();
            }

            // The same type restriction as SetSumSetting applies, so a read is rejected on any
            // scale that could not accept the write.
            if (Scale.GetScaleType(ScaleName) != ScaleDefinition.ScaleType.KG_D && Scale.GetScaleType(ScaleName) != ScaleDefinition.ScaleType.KG_SD)
            {
                throw new InvalidTypeException();
            }

            string value = ScaleManager.Instance.ScaleListByName[ScaleName].SumSetting;

            // The failure marker is compared ignoring case; a null value here would throw
            // NullReferenceException instead of InvalidResultException.
            if (value.Equals("Not valid", StringComparison.OrdinalIgnoreCase))
            {
                throw new InvalidResultException();
            }
            return value;
        }


        /// <summary>
        /// Retrieve a list of scale parameters.
        /// </summary>
        /// <param name="ScaleName">Scale name</param>
        /// <param name="parameter">The parameters to return</param>
        /// <exception cref="InvalidNameException">InvalidNameException is thrown if scale name does not exist</exception>
        /// <exception cref="InvalidResultException">InvalidResultException is thrown if scale communication fails</exception>
        /// <returns>String, a list of requested scale parameters</returns>
        public static List<String> GetParameter (
            string ScaleName,
            string parameter)
        {
            if (!IsValidName(ScaleName))
            {
                throw new InvalidNameException();
            }

            return ScaleManager.Instance.ScaleListByName[ScaleName].GetParameter(parameter);
        }

        /// <summary>
        /// Retrieve scale parameter value.
        /// </summary>
        /// <param name="ScaleName">Scale name</param>
        /// <param name="parameter">Scale parameter name</param>
        /// <exception cref="InvalidNameException">InvalidNameException is thrown if scale name does not exist</exception>
        /// <exception cref="InvalidParameterException">InvalidParameterException is thrown if parameter is not valid</exception>
        /// <exception cref="InvalidResultException">InvalidResultException is thrown if scale communication fails</exception>
        /// <returns>String, return the requested scale parameter value</returns>
        public static string GetSingleParameter (
            string ScaleName,
            string parameter)
        {
            if (!IsValidName(ScaleName))
            {
                throw new InvalidNameException();
            }

            return ScaleManager.Instance.ScaleListByName[ScaleName].GetSingleParameter(parameter);
        }

        /// <summary>
        /// Set scale parameter value.
        /// </summary>
        /// <param name="ScaleName">Scale name</param>
        /// <param name="parameter">Scale parameter name</param>
        /// <param name="value">Scale parameter value</param>
        /// <exception cref="InvalidNameException">InvalidNameException is thrown if scale name does not exist</exception>
        /// <exception cref="InvalidResultException">InvalidResultException is thrown if scale communication fails</exception>
        /// <exception cref="InvalidParameterException">InvalidParameterException is thrown if parameter is not valid</exception>
        /// <exception cref="InvalidParameterValueException">InvalidParameterValueException is thrown if parameter is not valid</exception>
        /// <returns>string parameter instance</returns>
        public static string SetSingleParameter(
            string ScaleName,
            string parameter,
            string value)
        {
            if (!IsValidName(ScaleName))
            {
                throw new InvalidNameException();
            }

            return ScaleManager.Instance.ScaleListByName[ScaleName].SetSingleParameter(parameter, value);
        }

        /// <summary>
        /// Store scale remote parameter value.
        /// </summary>
        /// <param name="ScaleName">Scale name</param>
        /// <exception cref="InvalidNameException">InvalidNameException is thrown if scale name does not exist</exception>
        /// <exception cref="InvalidResultException">InvalidResultException is thrown if scale communication fails</exception>
        /// <returns>Boolean, true if success</returns>
        public static bool StoreRemoteParameter(String ScaleName)
        {
            if (!IsValidName(ScaleName))
            {
                throw new InvalidNameException();
            }

            return ScaleManager.Instance.ScaleListByName[ScaleName].StoreRemoteParam();
        }

        /// <summary>
        /// Check if scale is digital.
        /// </summary>
        /// <param name="ScaleName">Scale name</param>
        /// <exception cref="InvalidNameException">InvalidNameException is thrown if scale name does not exist</exception>
        /// <exception cref="InvalidResultException">InvalidResultException is thrown if scale communication fails</exception>
        /// <returns>Boolean, true if success</returns>
        public static bool IsDigital(string ScaleName)
        {
            if (!IsValidName(ScaleName))
            {
                throw new InvalidNameException();
            }

            return ScaleManager.Instance.ScaleListByName[ScaleName].IsDigital;
        }

        /// <summary>
        /// Check if scale has cell.
        /// </summary>
        /// <param name="ScaleName">Scale name</param>
        /// <exception cref="InvalidNameException">InvalidNameException is thrown if scale name does not exist</exception>
        /// <exception cref="InvalidResultException">InvalidResultException is thrown if scale communication fails</exception>
        /// <returns>Boolean, true if success</returns>
        public static bool HasCells(string ScaleName)
        {
            if (!IsValidName(ScaleName))
            {
                throw new InvalidNameException();
            }

            return ScaleManager.Instance.ScaleListByName[ScaleName].HasCells;
        }

        /// <summary>
        /// Check if scale has error.
        /// </summary>
        /// <param name="ScaleName">Scale name</param>
        /// <exception cref="InvalidNameException">InvalidNameException is thrown if scale name does not exist</exception>
        /// <exception cref="InvalidResultException">InvalidResultException is thrown if scale communication fails</exception>
        /// <returns>Boolean, true if success</returns>
        public static bool IsInError(string ScaleName)
        {
            if (!IsValidName(ScaleName))
            {
                throw new InvalidNameException();
            }

            return ScaleManager.Instance.ScaleListByName[ScaleName].ScaleError;
        }

        /// <summary>
        /// Retrieve scale "d".
        /// </summary>
        /// <param name="ScaleName">Scale name</param>
        /// <exception cref="InvalidNameException">InvalidNameException is thrown if scale name does not exist</exception>
        /// <exception cref="InvalidResultException">InvalidResultException is thrown if scale communication fails</exception>
        /// <returns>String, value of "d".</returns>
        public static string GetInterval(String ScaleName)
        {
            if (!IsValidName(ScaleName))
            {
                throw new InvalidNameException();
            }

            return ScaleManager.Instance.ScaleListByName[ScaleName].Interval;
        }

        /// <summary>
        /// Retrieve scale max load capacity.
        /// </summary>
        /// <param name="ScaleName">Scale name</param>
        /// <exception cref="InvalidNameException">InvalidNameException is thrown if scale name does not exist</exception>
        /// <exception cref="InvalidResultException">InvalidResultException is thrown if scale communication fails</exception>
        /// <returns>String, max load capacity</returns>
        public static string GetMaxLoad(String ScaleName)
        {
            if (!IsValidName(ScaleName))
            {
                throw new InvalidNameException();
            }

            return ScaleManager.Instance.ScaleListByName[ScaleName].MaxLoad;
        }

        /// <summary>
        /// Retrieve scale main measure unit.
        /// </summary>
        /// <param name="ScaleName">Scale name</param>
        /// <exception cref="InvalidNameException">InvalidNameException is thrown if scale name does not exist</exception>
        /// <exception cref="InvalidResultException">InvalidResultException is thrown if scale communication fails</exception>
        /// <returns>String, main measure unit</returns>
        public static string GetMainMeasureUnit(String ScaleName)
        {
            if (!IsValidName(ScaleName))
            {
                throw new InvalidNameException();
            }

            return ScaleManager.Instance.ScaleListByName[ScaleName].MainMeasureUnit;
        }

        /// <summary>
        /// Retrieve scale active measure unit.
        /// </summary>
        /// <param name="ScaleName">Scale name</param>
        /// <exception cref="InvalidNameException">InvalidNameException is thrown if scale name does not exist</exception>
        /// <exception cref="InvalidResultException">InvalidResultException is thrown if scale communication fails</exception>
        /// <returns>String, active measure unit</returns>
        public static string GetMeasureUnit(String ScaleName)
        {
            if (!IsValidName(ScaleName))
            {
                throw new InvalidNameException();
            }

            return ScaleManager.Instance.ScaleListByName[ScaleName].MeasureUnit;
        }

        /// <summary>
        /// Retrieve scale secondary measure unit.
        /// </summary>
        /// <param name="ScaleName">Scale name</param>
        /// <exception cref="InvalidNameException">InvalidNameException is thrown if scale name does not exist</exception>
        /// <exception cref="InvalidResultException">InvalidResultException is thrown if scale communication fails</exception>
        /// <returns>String, secondary measure unit</returns>
        public static string GetSecondaryMeasureUnit(String ScaleName)
        {
            if (!IsValidName(ScaleName))
            {
                throw new InvalidNameException();
            }

            return ScaleManager.Instance.ScaleListByName[ScaleName].SecMeasureUnit;
        }

        /// <summary>
        /// Execute "indicator" command on scale (also called "beep").
        /// </summary>
        /// <param name="ScaleName">Scale name</param>
        /// <param name="value">Beep enabled or disabled</param>
        /// <exception cref="InvalidNameException">InvalidNameException is thrown if scale name does not exist</exception>
        /// <exception cref="InvalidResultException">InvalidResultException is thrown if scale communication fails</exception>
        public static void SetIndicator(string ScaleName, bool value)
        {
            if (!IsValidName(ScaleName))
            {
                throw new InvalidNameException();
            }

            ScaleManager.Instance.ScaleListByName[ScaleName].Indicator = value;
        }

        /// <summary>
        /// Retrieve globs for scaleName 
        /// </summary>
        /// <param name="ScaleName">Scale name</param>
        /// <exception cref="InvalidNameException">InvalidNameException is thrown if scale name does not exist</exception>
        /// <returns>Struct containing all scale data</returns>
        public static ScaleDefinition.IScaleData GetScaleData(String ScaleName)
        {
            if (!IsValidName(ScaleName))
            {
                throw new InvalidNameException();
            }

            return ScaleManager.Instance.ScaleListByName[ScaleName].ScaleCurrentState;
        }

        /// <summary>
        /// Retrieve digital scale status for scaleName 
        /// </summary>
        /// <param name="ScaleName">Scale name</param>
        /// <exception cref="InvalidNameException">InvalidNameException is thrown if scale name does not exist</exception>
        /// <exception cref="InvalidResultException">InvalidResultException is thrown if scale communication fails</exception>
        /// <returns>Struct containing digital scale status</returns>
        internal static ScaleDefinition.DigitalScaleStatus GetDigitalScaleStatus(String ScaleName)
        {
            if (!IsValidName(ScaleName))
            {
                throw new InvalidNameException();
            }

            return ScaleManager.Instance.ScaleListByName[ScaleName].ScaleStatus;
        }

        /// <summary>
        /// Retrieve globs digital tare status dk line parameter
        /// </summary>
        /// <param name="ScaleName">Scale name</param>
        /// <exception cref="InvalidNameException">InvalidNameException is thrown if scale name does not exist</exception>
        /// <exception cref="InvalidResultException">InvalidResultException is thrown if scale communication fails</exception>
        /// <returns>Struct containing digital tare status dk line parameter</returns>
        public static ScaleDefinition.TareStatusWord8 GetTareStatus(String ScaleName)
        {
            if (!IsValidName(ScaleName))
            {
                throw new InvalidNameException();
            }

            // The raw status word is wrapped first, and its ValidValue flag decides whether the
            // reading can be returned at all.
            TareStatusWord8 value = new TareStatusWord8(ScaleManager.Instance.ScaleListByName[ScaleName].TareOperation.StatusWord);
            if(!value.ValidValue)
            {
                throw new InvalidResultException();
            }
            return value;
        }

        /// <summary>
        /// Retrieve globsblink statuses for scaleName 
        /// </summary>
        /// <param name="ScaleName">Scale name</param>
        /// <exception cref="InvalidNameException">InvalidNameException is thrown if scale name does not exist</exception>
        /// <returns>Struct containing all scale status</returns>
        public static ScaleDefinition.IScaleStatus GetStatus(String ScaleName)
        {
            if (!IsValidName(ScaleName))
            {
                throw new InvalidNameException();
            }

            return ScaleManager.Instance.ScaleListByName[ScaleName].StatusWord;
        }

        /// <summary>
        /// Get scale $Wr parameter
        /// </summary>
        /// <param name="ScaleName">Scale name</param>
        /// <exception cref="InvalidNameException">InvalidNameException is thrown if scale name does not exist</exception>
        /// <returns>String containing $Wr parameter</returns>
        public static string GetCurrentWr(String ScaleName)
        {
            if (!IsValidName(ScaleName))
            {
                throw new InvalidNameException();
            }

            return ScaleManager.Instance.ScaleListByName[ScaleName].CurrentWr;
        }

        /// <summary>
        /// Set scale $Wr parameter
        /// </summary>
        /// <param name="ScaleName">Scale name</param>
        /// <exception cref="InvalidNameException">InvalidNameException is thrown if scale name does not exist</exception>
        /// <returns>Boolean, return true when the parameter has been set</returns>
        public static bool SetCurrentWr(String ScaleName, string parameter)
        {
            if (!IsValidName(ScaleName))
            {
                throw new InvalidNameException();
            }
            // The parameter is assigned as given and true is returned whenever the name is valid;
            // no check of the value is made here.
            ScaleManager.Instance.ScaleListByName[ScaleName].CurrentWr = parameter;

            return true;
        }

        /// <summary>
        /// Get center zero.
        /// </summary>
        /// <param name="ScaleName">Scale name</param>
        /// <exception cref="InvalidNameException">InvalidNameException is thrown if scale name does not exist</exception>        
        /// <exception cref="InvalidResultException">InvalidResultException is thrown if scale communication fails</exception>
        /// <returns>Boolean, return true if centered, false otherwise</returns>
        public static bool GetCenterZero(string ScaleName)
        {
            if (!IsValidName(ScaleName))
            {
                throw new InvalidNameException();
            }
            return ScaleManager.Instance.ScaleListByName[ScaleName].CenterZero;
        }

        /// <summary>
        /// Convert gross, net, tare from scale to dispaly unit.
        /// </summary>
        /// <param name="ScaleName">Scale name</param>
        /// <exception cref="InvalidNameException">InvalidNameException is thrown if scale name does not exist</exception>        
        /// <exception cref="InvalidResultException">InvalidResultException is thrown if scale communication fails</exception>
        /// <returns>The internal conversion from internal unit to display unit</returns>
        public static string GetInternalConversion(string ScaleName)
        {
            if (!IsValidName(ScaleName))
            {
                throw new InvalidNameException();
            }
            return ScaleManager.Instance.ScaleListByName[ScaleName].InternalConversion;
        }

        /// <summary>
        /// Acknowledge Repeater beep.
        /// </summary>
        /// <param name="ScaleName">Scale name</param>
        /// <exception cref="InvalidNameException">InvalidNameException is thrown if scale name does not exist</exception>        
        /// <exception cref="InvalidResultException">InvalidResultException is thrown if scale communication fails</exception>
        /// <returns>Boolean, return true if repeater operation successful, false otherwise</returns>
        public static bool RepeaterAcknowledge(string ScaleName)
        {
            if (!IsValidName(ScaleName))
            {
                throw new InvalidNameException();
            }
            return ScaleManager.Instance.ScaleListByName[ScaleName].RepeaterAcknowledge();
        }

        /// <summary>
        /// Retrieve weight extra dati.
        /// </summary>
        /// <param name="ScaleName">Scale name</param>
        /// <exception cref="InvalidNameException">InvalidNameException is thrown if scale name does not exist</exception>        
        /// <returns>String, weight extra dati</returns>
        public static string GetExtraDati(string ScaleName)
        {
            if (!IsValidName(ScaleName))
            {
                throw new InvalidNameException();
            }
            return ScaleManager.Instance.ScaleListByName[ScaleName].ExtraDati;
        }
    }
}
