/*
 * Pulses or clears the configured weighing-end output. Each call rereads the configuration and
 * returns false when the needed settings are missing or invalid.
 */
using IO_Manager.Output.WeighingEnd.Configuration;
using ManagedFramework.Utility;
using ManagedFramework.Device.IO;
using Log;

namespace IO_Manager.Output.WeighingEnd
{
    public class WeighingEndManager
    {
        /// <summary>
        /// Gives back the input only when it is non-empty and passes CustomConvert.IsDigit;
        /// otherwise it returns null.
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
            WeighingEndCfg config = WeighingEndCfgDbManager.WeighingEndCfgDbMgr.Configuration;
            if (config == null)
                return false;

            string val = getNumber(config.OutputNumber);
            int? time = config.ActivationTimeSec;

            if (val == null || !time.HasValue)
                return false;

            // Converts seconds to milliseconds: ActivationTimeSec 2 on output "5" calls
            // SetOutput("5", 2000).
            IOManager.SetOutput(val, time.Value * 1000);
            return true;
        }

        /// <summary>
        /// Needs only a valid output number. With OutputNumber "5" and no time set, Signal returns
        /// false, but Reset switches output 5 off and returns true.
        /// </summary>
        public static bool Reset()
        {
            WeighingEndCfg config = WeighingEndCfgDbManager.WeighingEndCfgDbMgr.Configuration;
            if (config == null)
                return false;

            string val = getNumber(config.OutputNumber);

            if (val == null)
                return false;

            IOManager.SetOutput(val, false);
            return true;
        }
    }
}
