/*
 * Pulses the configured transmission-ok output for the stored number of seconds. The configuration
 * is read afresh on every call, and the method returns false whenever the settings are incomplete.
 */
using IO_Manager.Output.TransmissionOk.Configuration;
using ManagedFramework.Utility;
using ManagedFramework.Device.IO;
using Log;

namespace IO_Manager.Output.TransmissionOk
{
    public static class TransmissionOkManager
    {
        /// <summary>
        /// Returns null for null, empty, or input that fails CustomConvert.IsDigit; otherwise it
        /// returns the input unchanged.
        /// </summary>
        private static string getNumber(string value)
        {
            if (string.IsNullOrEmpty(value))
                return null;
            if (!CustomConvert.IsDigit(value))
                return null;
            return value;
        }

        public static bool Signal()
        {
            TransmissionOkCfg config = TransmissionOkCfgDbManager.TransmissionOkCfgDbMgr.Configuration;
            if (config == null)
                return false;

            string val = getNumber(config.OutputNumber);
            int? time = config.ActivationTimeSec;

            if (val == null || !time.HasValue)
                return false;

            // Seconds are converted to milliseconds: ActivationTimeSec 3 with output "2" calls
            // SetOutput("2", 3000).
            IOManager.SetOutput(val, time.Value * 1000);
            return true;
        }
    }
}
