/*
 * Drives the configured EvdelixDone output for its activation time. Signal reads the stored
 * configuration and accepts the output number only if it is non-empty and passes
 * CustomConvert.IsDigit. It also needs an activation time. If any of these is missing, it returns
 * false without touching an output.
 */
using ManagedFramework.Device.IO;

using ManagedFramework.Utility;

using IO_Manager.Output.EvdelixDone.Configuration;

namespace IO_Manager.Output.EvdelixDone
{
    public static class EvdelixDone
    {
        private static string getNumber(string Value)
        {
            if (string.IsNullOrEmpty(Value))
            {
                return null;
            }

            if (!CustomConvert.IsDigit(Value))
            {
                return null;
            }

            return Value;
        }

        public static bool Signal()
        {
            EvdelixDoneCfg tmpCfg = EvdelixDoneCfgDbManager.EvdelixDoneCfgDbMgr.Configuration;
            if (tmpCfg == null)
            {
                return false;
            }

            string tmpNumber = getNumber(tmpCfg.OutputNumber);
            int? tmpTimeSec = tmpCfg.ActivationTimeSec;

            if (tmpNumber == null ||
                tmpTimeSec == null)
            {
                return false;
            }

            // Seconds are converted to milliseconds: an ActivationTimeSec of 3 gives 3000.
            IOManager.SetOutput(tmpNumber, tmpTimeSec.Value * 1000);
            return true;
        }
    }
}
