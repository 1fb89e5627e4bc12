/*
 * Tracks which weighing instrument is current and keeps the rest of the system in step with it.
 * Init picks a scale when no valid one is held and routes that choice through the Current setter.
 * The setter is the single place that saves the name, signals the scale-selected output, informs
 * DAC, TransmissionManager and DispatcherProperties, and raises CurrentChanged. After Init, scale
 * changes reported by TransmissionManager flow back through the same setter.
 */
using System;
using DBLib;
using DBLib.DataManager;
using CbScale;
using TransmissionManager;

namespace ScaleManager
{
    public static class ScaleManager
    {
        #region Fields and Properties

        /// <summary>
        /// Current weighting instrument (weigher).
        /// </summary>
        private static string pCurrent;
        /// <summary>
        /// Guards the subscriptions so that repeated Init calls add no duplicate handlers.
        /// </summary>
        private static bool SetHandler { get; set; }

        #endregion

        #region Observer Pattern

        /// <summary>
        /// Returns false after logging if any step throws; an empty ScaleList still returns true,
        /// with no scale chosen.
        /// </summary>
        public static bool Init()
        {
            try
            {
                // Current reads null both when nothing is set and when pCurrent names a scale that
                // is no longer valid, so both cases trigger a new selection.
                if (string.IsNullOrEmpty(Current))
                {
                    string[] weighers = ScaleDevice.ScaleList();
                    if (weighers.Length > 0)
                    {
                        var weigherDbCfg = Configuration.ScaleCfgDbManager.ScaleCfgDbMgr.Configuration;
                        if (weigherDbCfg != null && !string.IsNullOrEmpty(weigherDbCfg.PowerOnScale))
                        {
                            // Is it a valid scale?
                            Current = ScaleDevice.ValidName(weigherDbCfg.PowerOnScale) ? weigherDbCfg.PowerOnScale : weighers[0];
                        }
                        else // Database information NOT available
                        {
                            // Without database settings, "S" is chosen only if it exists and is
                            // MettlerToledoSICS; for example, scales {"A","S"} with "S" of another
                            // type give "A".
                            if (ScaleDevice.ValidName("S") && ScaleDevice.GetScaleType("S") == ScaleDefinition.ScaleType.MettlerToledoSICS)
                            {
                                Current = "S"; // Highly recomended for MT-SICS Scale: "S"
                            }
                            else
                            {
                                Current = weighers[0];
                            }
                        }
                    }
                }
                // Local property takes precedence, it will update all other managers
                string current = pCurrent;

                // Select current port
                TransmissionManager.TransmissionManager.CurrentScale = current;
                DAC.Manager.CurrentScale = current;
                // If an exception occurs before SetHandler becomes true, a later Init call retries
                // the subscriptions.
                if (!SetHandler)
                {
                    TransmissionManager.TransmissionManager.CurrentScaleChanged += Transmission_CurrentScaleChanged;
                    IO_Manager.Output.ScaleSelected.Configuration.OutputScaleSelectedCfgDbManager.OutputScaleSelectedCfgDbMgr.UpdateExecuted += OutputScaleSelectedCfgDbMgr_UpdateExecuted;
                    IO_Manager.Output.ScaleSelected.Configuration.OutputScaleSelectedCfgDbManager.OutputScaleSelectedCfgDbMgr.InsertExecuted += OutputScaleSelectedCfgDbMgr_InsertExecuted;
                    SetHandler = true;
                }
            }
            catch (Exception exc)
            {
                Log.LogFile.ShowError(exc);
                return false;
            }
            return true;
        }

        /// <summary>
        /// Re-sends the current scale, which may be null, when the scale-selected output
        /// configuration is inserted or updated.
        /// </summary>
        private static void OutputScaleSelectedCfgDbMgr_InsertExecuted(object sender, EventArgs e)
        {
            IO_Manager.Output.ScaleSelected.OutputScaleSelectedManager.Signal(Current);
        }

        private static void OutputScaleSelectedCfgDbMgr_UpdateExecuted(System.Data.IDbCommand command)
        {
            IO_Manager.Output.ScaleSelected.OutputScaleSelectedManager.Signal(Current);
        }

        /// <summary>
        /// A scale change made through TransmissionManager goes through the setter, so it is also
        /// saved and passed on to the other managers.
        /// </summary>
        private static void Transmission_CurrentScaleChanged(string scale)
        {
            Current = scale;
        }

        #endregion

        public static string Current
        {
            get
            {
                // Validity is checked on every read, so a stored name that becomes invalid reads
                // as null without being cleared.
                return ScaleDevice.ValidName(pCurrent) ? pCurrent : null;
            }
            set
            {
                // Empty, unknown or unchanged names are ignored, with no database write, signal or
                // event.
                if (string.IsNullOrEmpty(value)) return;
                if (!ScaleDevice.ValidName(value)) return;
                if (pCurrent == value) return;
                // pCurrent is assigned before the managers are told, so a same-name report back
                // through Transmission_CurrentScaleChanged stops at the equality check above.
                pCurrent = value;

                // Writing into database
                var dbScaleCfg = Configuration.ScaleCfgDbManager.ScaleCfgDbMgr.Configuration;
                // Without a loaded configuration the choice is kept in memory only, and the later
                // steps still run.
                if (dbScaleCfg != null)
                {
                    dbScaleCfg.CurrentScale = pCurrent;
                    Configuration.ScaleCfgDbManager.ScaleCfgDbMgr.Repository.Update(dbScaleCfg);
                }

                // Output Scale Selected
                IO_Manager.Output.ScaleSelected.OutputScaleSelectedManager.Signal(value);

                // Initialize in managers
                DAC.Manager.CurrentScale = pCurrent;
                TransmissionManager.TransmissionManager.CurrentScale = pCurrent;
                DispatcherProperties.CurrentScale = pCurrent;

                onCurrentChanged();
            }
        }

        public static string CurrentUM
        {
            get { return ScaleDevice.GetMainMeasureUnit(Current); }
        }

        #region Change Current

        /// <summary>
        /// Raised when the current weigher has changed.
        /// </summary>
        public static event EventHandler CurrentChanged;

        private static void onCurrentChanged()
        {
            // The event is raised with a null sender and null arguments, so handlers must read
            // Current themselves.
            if (CurrentChanged != null)
                CurrentChanged(null, null);
        }
        #endregion

        /// <summary>
        /// Verify if current weigher is valid.
        /// </summary>
        public static bool CurrentIsValid
        {
            get { return !(Current == null); }
        }
    }
}
