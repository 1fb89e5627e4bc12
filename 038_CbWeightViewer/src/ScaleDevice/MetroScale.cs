/*
 * Wraps one scale instance, stored as the first character of its name, and exposes its weights,
 * tares, flags and status words as properties. No value is cached: each property read or write
 * sends a request through the communication object built in the constructor and returns the reply,
 * either raw or parsed into a status or display type. Writable tare and current values throw
 * SetFailureException unless the reply is exactly "OK". The parameter-mode overrides switch the
 * display's normal mode off before entering and back on after leaving, through the same object
 * held as EncryptedCommunication.
 */
using System.Collections.Generic;
using CbScaleCommunication;

namespace CbWeightViewer.ScaleDevice
{
    /// <summary>
    /// Relies on the base Scale for pInstanceName, pCommunication and the parameter-mode calls that
    /// are overridden below.
    /// </summary>
    internal class MetroScale : CbScaleCommunication.Scale
    {
        /// <summary>
        /// Refers to the same object as pCommunication, kept with its concrete type so the
        /// Indicator and IndicatorEnabled setters can call Check.
        /// </summary>
        private EncryptedCommunication pEncryptedCommunication;
        internal MetroScale(string instance)
        {
            // A null or empty name would make instance[0] fail, so it is rejected here with the
            // localized creation error instead.
            if (string.IsNullOrEmpty(instance))
            {
                throw new System.Exception(CbWeightViewer.LanguageResources.Resource.err_ScaleCreation);
            }

            // Only the first character is kept. For example "A1" and "A2" would both address
            // instance 'A' in every later request.
            pInstanceName = instance[0];
            // The cast on the next line cannot yield null, because the object was created as
            // EncryptedCommunication just before it.
            pCommunication = new EncryptedCommunication();
            pEncryptedCommunication = pCommunication as EncryptedCommunication;
        }


        public string AllInTare
        {
            get { return pCommunication.GetValue(pInstanceName, ScaleProperties.ScalesPropertiesType.ALL_IN_TARE); }
        }

        public CurrentState ScaleCurrentState
        {
            get
            {
                // All six values are fetched in a single ReadMultiValues request, so CurrentState
                // gets them from one read rather than from six separate property calls.
                var valList = new List<ScaleProperties.ScalesPropertiesType>
                {
                    ScaleProperties.ScalesPropertiesType.GROSS,
                    ScaleProperties.ScalesPropertiesType.NET,
                    ScaleProperties.ScalesPropertiesType.STATUS_WORD,
                    ScaleProperties.ScalesPropertiesType.TARE,
                    ScaleProperties.ScalesPropertiesType.TARE_P1,
                    ScaleProperties.ScalesPropertiesType.TARE_P2,
                };
                return new CurrentState(pCommunication.ReadMultiValues(pInstanceName, valList));
            }
        }

        public string SoftwareChecksum
        {
            get
            {
                List<string> verList = pCommunication.GetListValue(pInstanceName, ScaleProperties.ScalesPropertiesType.FIRMWARE_RELEASE);
                // The checksum is taken from the second entry of the firmware release list. A list
                // with zero or one entries gives the text "Not valid" instead of an index error.
                if (verList.Count <= 1)
                {
                    return "Not valid";
                }
                return pCommunication.GetListValue(pInstanceName, ScaleProperties.ScalesPropertiesType.FIRMWARE_RELEASE)[1];
            }
        }
        public string MetroChecksum
        {
            get
            {
                List<string> verList = pCommunication.GetListValue(pInstanceName, ScaleProperties.ScalesPropertiesType.FIRMWARE_RELEASE);
                if (verList.Count <= 1)
                {
                    return "Not valid";
                }
                // Keeps only the first four characters of the second list entry. For example an
                // entry "ABCD1234" gives "ABCD". An entry shorter than four characters makes
                // Substring throw ArgumentOutOfRangeException.
                return pCommunication.GetListValue(pInstanceName, ScaleProperties.ScalesPropertiesType.FIRMWARE_RELEASE)[1].Substring(0, 4);
            }
        }
        public string FirmwareRelease
        {
            get
            {
                // Reads the same firmware release property as a single value, whereas the two
                // checksum properties above read it as a list.
                return pCommunication.GetValue(pInstanceName, ScaleProperties.ScalesPropertiesType.FIRMWARE_RELEASE);
            }
        }

        public DisplayData DisplayData
        {
            get { return new DisplayData(pCommunication.GetListValue(pInstanceName, ScaleProperties.ScalesPropertiesType.DISPLAY_DATA)); }
        }
        public ScaleDefinition.TareStatusWord8 TareOperation
        {
            get
            {
                string value = pCommunication.GetValue(pInstanceName, ScaleProperties.ScalesPropertiesType.TARE_OPERATION);
                return new ScaleDefinition.TareStatusWord8(value);
            }
        }
        public ScaleDefinition.DigitalScaleStatus ScaleStatus
        {
            get { return new ScaleDefinition.DigitalScaleStatus(pCommunication.GetValue(pInstanceName, ScaleProperties.ScalesPropertiesType.SCALE_STATUS)); }
        }
        public ScaleDefinition.StatusWord16 StatusWord
        {
            get
            {
                string value = pCommunication.GetValue(pInstanceName, ScaleProperties.ScalesPropertiesType.STATUS_WORD);
                return new ScaleDefinition.StatusWord16(value);
            }
        }

        public string Gross { get { return pCommunication.GetValue(pInstanceName, ScaleProperties.ScalesPropertiesType.GROSS); } }
        public string Net { get { return pCommunication.GetValue(pInstanceName, ScaleProperties.ScalesPropertiesType.NET); } }
        public string HiresNet { get { return pCommunication.GetValue(pInstanceName, ScaleProperties.ScalesPropertiesType.HIRES_NET); } }
        public string HiresGross { get { return pCommunication.GetValue(pInstanceName, ScaleProperties.ScalesPropertiesType.HIRES_GROSS); } }
        public string HiresTare { get { return pCommunication.GetValue(pInstanceName, ScaleProperties.ScalesPropertiesType.HIRES_TARE); } }

        public bool CenterZero
        {
            get { return pCommunication.GetValidFlag(pInstanceName, ScalesFlag.ScalesFlagType.CENTER_ZERO); }
        }
        public bool MinimunWeight
        {
            get { return pCommunication.GetValidFlag(pInstanceName, ScalesFlag.ScalesFlagType.MINIMUM_WEIGHT); }
        }
        public bool StandStill
        {
            get { return pCommunication.GetValidFlag(pInstanceName, ScalesFlag.ScalesFlagType.STAND_STILL); }
        }
        public bool Overload
        {
            get { return pCommunication.GetValidFlag(pInstanceName, ScalesFlag.ScalesFlagType.OVERLOAD); }
        }
        public bool WeightValid
        {
            get { return pCommunication.GetValidFlag(pInstanceName, ScalesFlag.ScalesFlagType.WEIGHT_VALID); }
        }
        public bool TarePreset
        {
            get { return pCommunication.GetValidFlag(pInstanceName, ScalesFlag.ScalesFlagType.TARE_PRESET); }
        }
        public bool MainTarePreset
        {
            get { return pCommunication.GetValidFlag(pInstanceName, ScalesFlag.ScalesFlagType.MAIN_TARE_PRESET); }
        }
        public bool Startup
        {
            get { return pCommunication.GetValidFlag(pInstanceName, ScalesFlag.ScalesFlagType.STARTUP); }
        }

        /// <summary>
        /// Tare, TareP1, TareP2 and CurrentWr share one write rule: the setter checks the reply
        /// text and throws SetFailureException for anything but "OK", so a failed write never
        /// passes silently.
        /// </summary>
        public string Tare
        {
            get { return pCommunication.GetValue(pInstanceName, ScaleProperties.ScalesPropertiesType.TARE); }
            set
            {
                if (pCommunication.SetReplayToValue(pInstanceName, ScaleProperties.ScalesPropertiesType.TARE, value) != "OK")
                {
                    throw new SetFailureException();
                }
            }
        }
        public string TareP1
        {
            get { return pCommunication.GetValue(pInstanceName, ScaleProperties.ScalesPropertiesType.TARE_P1); }
            set
            {
                if (pCommunication.SetReplayToValue(pInstanceName, ScaleProperties.ScalesPropertiesType.TARE_P1, value) != "OK")
                {
                    throw new SetFailureException();
                }
            }
        }
        public string TareP2
        {
            get { return pCommunication.GetValue(pInstanceName, ScaleProperties.ScalesPropertiesType.TARE_P2); }
            set
            {
                if (pCommunication.SetReplayToValue(pInstanceName, ScaleProperties.ScalesPropertiesType.TARE_P2, value) != "OK")
                {
                    throw new SetFailureException();
                }
            }
        }

        /// <summary>
        /// Store values to Synerex protocol
        /// </summary>
        /// <param name="val1">-</param>
        /// <param name="val2">Gross value</param>
        /// <param name="val3">Tare value (optional)</param>
        public List<string> EvdelixNew(string val1, string val2, string val3)
        {
            // These commands are sent to the fixed target '@' rather than to pInstanceName, so the
            // instance this object wraps is not part of the request. Each returns the reply as a
            // list of strings.
            return pCommunication.ExecuteSystemOperationCommand('@', SystemOperation.SystemOperationType.EVDELIX_NEW, val1, val2, val3);
        }
        /// <summary>
        /// Get last stored entrie in Synerex protocol
        /// </summary>
        public List<string> EvdelixGetLast(string val1, string val2, string val3)
        {
            return pCommunication.ExecuteSystemOperationCommand('@', SystemOperation.SystemOperationType.EVDELIX_GETLAST, val1, val2, val3);
        }
        /// <summary>
        /// Delete last stored entrie in Synerex protocol
        /// </summary>
        public List<string> EvdelixDelete(string val1, string val2, string val3)
        {
            return pCommunication.ExecuteSystemOperationCommand('@', SystemOperation.SystemOperationType.EVDELIX_DELETE, val1, val2, val3);
        }
        /// <summary>
        /// Show EVDELIX scale display
        /// </summary>
        public List<string> EvdelixShowEvdelix(string val1, string val2, string val3)
        {
            return pCommunication.ExecuteSystemOperationCommand('@', SystemOperation.SystemOperationType.EVDELIX_SHOWMPP, val1, val2, val3);
        }
        /// <summary>
        /// Show EVDELIX list with date/time on scale display
        /// </summary>
        public List<string> EvdelixShowDate(string val1, string val2, string val3)
        {
            return pCommunication.ExecuteSystemOperationCommand('@', SystemOperation.SystemOperationType.EVDELIX_SHOWDATE, val1, val2, val3);
        }
        /// <summary>
        /// Show EVDELIX deleted list on scale display
        /// </summary>
        public List<string> EvdelixShowDele(string val1, string val2, string val3)
        {
            return pCommunication.ExecuteSystemOperationCommand('@', SystemOperation.SystemOperationType.EVDELIX_SHOWDELE, val1, val2, val3);
        }

        public string Interval
        {
            get { return pCommunication.GetValue(pInstanceName, ScaleProperties.ScalesPropertiesType.INTERVAL); }
        }
        public string MaxLoad
        {
            get { return pCommunication.GetValue(pInstanceName, ScaleProperties.ScalesPropertiesType.MAX_LOAD); }
        }
        public string MeasureUnit
        {
            get { return pCommunication.GetValue(pInstanceName, ScaleProperties.ScalesPropertiesType.MEASURE_UNIT); }
        }

        public bool LegalUsage
        {
            get { return pCommunication.GetValidFlag(pInstanceName, ScalesFlag.ScalesFlagType.LEGAL_USAGE); }
        }
        public bool PresetTareEnabled
        {
            get { return pCommunication.GetValidFlag(pInstanceName, ScalesFlag.ScalesFlagType.PRESET_TARE_ENABLED); }
        }
        public bool TareP1Enabled
        {
            // The two tare-enable flags are read with GetFlag, while the other flags in this class
            // use GetValidFlag.
            get { return pCommunication.GetFlag(pInstanceName, ScalesFlag.ScalesFlagType.TARE_P1_ENABLED); }
        }
        public bool TareP2Enabled
        {
            get { return pCommunication.GetFlag(pInstanceName, ScalesFlag.ScalesFlagType.TARE_P2_ENABLED); }
        }
        public bool TareLocked { get { return pCommunication.GetValidFlag(pInstanceName, ScalesFlag.ScalesFlagType.TARE_LOCKED); } }

        public string CurrentWr
        {
            get { return pCommunication.GetValue(pInstanceName, ScaleProperties.ScalesPropertiesType.CURRENT_WR); }
            set
            {
                if (pCommunication.SetReplayToValue(pInstanceName, ScaleProperties.ScalesPropertiesType.CURRENT_WR, value) != "OK")
                {
                    throw new SetFailureException();
                }
            }
        }

        public bool ScaleError
        {
            get { return pCommunication.GetValidFlag(pInstanceName, ScalesFlag.ScalesFlagType.SCALE_ERROR); }
        }
        public bool ConfigError
        {
            get { return pCommunication.GetValidFlag(pInstanceName, ScalesFlag.ScalesFlagType.CONFIG_ERROR); }
        }
        public bool ValidWeightLock()
        {
            // Makes a single request and returns its result at once. The overload below repeats
            // this call to wait for a lock.
            return pCommunication.ExecuteCommandInternal(pInstanceName, ScaleFunctions.ScalesFunctionType.VALID_WEIGHT_LOCK, false);
        }
        public bool ValidWeightLock(int timeout, int sleep)
        {
            // The number of attempts is timeout divided by sleep, rounded down. For example, 1000
            // and 300 give 3 attempts spread over about 900 ms. A timeout smaller than sleep gives
            // 0, so false is returned without any request. A sleep of 0 throws
            // DivideByZeroException.
            int retry = timeout / sleep;
            while (retry > 0)
            {
                if (ValidWeightLock())
                {
                    return true;
                }
                // Pumps pending Windows Forms messages between attempts, so the interface keeps
                // responding while this thread blocks in Sleep.
                System.Windows.Forms.Application.DoEvents();
                System.Threading.Thread.Sleep(sleep);
                retry--;
            }
            return false;
        }

        public string SecMeasureUnit
        {
            get { return pCommunication.GetValue(pInstanceName, ScaleProperties.ScalesPropertiesType.SEC_MEASURE_UNIT); }
        }
        /// <summary>
        /// Enter parameter mode with disable of display
        /// </summary>
        /// <returns></returns>
        public override bool EnterParamMode()
        {
            // The display is switched out of normal mode before the base call. If the base call
            // throws, it stays disabled.
            IndicatorEnabled = false;
            return base.EnterParamMode();
        }
        /// <summary>
        /// Exit parameter with enable of display
        /// </summary>
        /// <returns></returns>
        public override bool ExitParamMode()
        {
            // The base result is saved first, so the display is re-enabled even when leaving
            // parameter mode returns false.
            bool valRet = base.ExitParamMode();
            IndicatorEnabled = true;
            return valRet;
        }
        /// <summary>
        /// Current status of display
        /// </summary>
        ///<remarks>[COMMAND] [INDICATOR| ON|OFF]</remarks>
        public bool Indicator
        {
            // Write-only. The value is sent as the text "true" or "false" under the keyword
            // "INDICATOR", and the reply from Check is discarded.
            set { pEncryptedCommunication.Check(pInstanceName, "INDICATOR", value ? "true" : "false"); }
        }
        /// <summary>
        /// Enable display normal working mode
        /// </summary>
        ///<remarks>[COMMAND] [ENABLE| ON|OFF]</remarks>
        public bool IndicatorEnabled
        {
            // Sends the keyword "ENABLE". The parameter-mode overrides and
            // ScaleManager.SetIndicatorEnabled drive this setter.
            set { pEncryptedCommunication.Check(pInstanceName, "ENABLE", value ? "true" : "false"); }
        }
    }
}
