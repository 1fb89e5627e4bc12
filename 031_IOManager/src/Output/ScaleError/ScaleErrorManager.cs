/*
 * Pulses the configured scale-error output. Signal reads the configuration and keeps the output
 * number only if getNumber accepts it. It then sets that output for the activation time in
 * milliseconds. It returns false and sets nothing when the configuration, a usable number or the
 * time is missing.
 */
using IO_Manager.Output.ScaleError.Configuration;
using ManagedFramework.Device.IO;
using ManagedFramework.Utility;

namespace IO_Manager.Output.ScaleError
{
    public class ScaleErrorManager
    {
        // private //

        //-------------------------------------------------------------
        private static string getNumber(string value)
        {
            // Empty text is rejected first. This covers the default empty output number.
            if (string.IsNullOrEmpty(value))
                return null;
            // Text that CustomConvert.IsDigit rejects also gives null.
            if (!CustomConvert.IsDigit(value))
                return null;
            return value;
        }


        // public //

        //-------------------------------------------------------------
        public static bool Signal()
        {
            ScaleErrorCfg mConfiguration = ScaleErrorCfgDbManager.ScaleErrorCfgDbMgr.Configuration;
            if (mConfiguration == null)
                return false;

            string number = getNumber(mConfiguration.OutputNumber);
            int? time = mConfiguration.ActivationTimeSec;

            if (number == null || !time.HasValue)
                return false;

            // Converts seconds to milliseconds, so a time of 2 is passed as 2000.
            IOManager.SetOutput(number, time.Value * 1000);
            return true;
        }

    }

}
