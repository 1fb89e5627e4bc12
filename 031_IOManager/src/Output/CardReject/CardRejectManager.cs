/*
 * Drives the card-reject output the same way: Signal loads the single stored CardRejectCfg, checks
 * its output number and time, and calls IOManager.SetOutput, returning false if either is missing
 * or invalid.
 */
using IO_Manager.Output.CardReject.Configuration;
using ManagedFramework.Device.IO;
using ManagedFramework.Utility;

namespace IO_Manager.Output.CardReject
{
    public class CardRejectManager
    {
        /// <summary>
        /// Empty strings and values that CustomConvert.IsDigit rejects both become null.
        /// </summary>
        static string getNumber(string value)
        {
            if (string.IsNullOrEmpty(value))
            {
                return null;
            }

            if (CustomConvert.IsDigit(value) == false)
            {
                return null;
            }

            return value;
        }

        public static bool Signal()
        {
            CardRejectCfg item = CardRejectCfgDbManager.CardRejectCfgDbMgr.Configuration;
            if (item == null)
            {
                return false;
            }

            string number = getNumber(item.OutputNumber);
            int? t = item.ActivationTimeSec;
            if (number == null || t.HasValue == false)
            {
                return false;
            }

            // A stored 5 seconds is passed as 5000.
            IOManager.SetOutput(number, t.Value * 1000);

            return true;
        }
    }
}
