/*
 * Builds XML command strings from fixed templates and sends each one through the inherited
 * SendCommand. Text replies are turned into a bool, an int or parsed fields. Free-text parameters
 * pass through ReplaceXmlSpecialChars before String.Format puts them into a template. Bool and int
 * parameters are formatted directly. GetSealing pulls three attribute values out of the raw reply
 * by string search, not with an XML parser.
 */
using System;
using CbCommunication;

namespace CbWeightViewer
{
    class MetroCommandManager : LocalCommandManager
    {
        #region Command string

        /// <summary>
        /// The {0} slot takes the serial text, which SetSerialNr has already escaped.
        /// </summary>
        private const string CMD_SET_SERIAL = "<Command><Name>Bilancia.SetSN</Name><Data><SN Value=\"{0}\" /></Data></Command>";

        private const string CMD_GET_LEGAL = "<Command><Name>Core.GetLegalInstrument</Name></Command>";

        private const string CMD_SET_LEGAL = "<Command><Name>Core.SetLegalInstrument</Name><Data /></Command>";

        private const string CMD_GET_SEAL_COUNT = "<Command><Name>Core.GetCounter</Name></Command>";

        private const string CMD_GET_SEALING = "<Command><Name>Core.Sealing</Name></Command>";

        /// <summary>
        /// Law and Type are filled from the two ints passed to SetSealing, so 2 and 1 give Law="2"
        /// Type="1".
        /// </summary>
        private const string CMD_SET_SEALING = "<Command><Name>Core.SetSealing</Name><Data><Sealing Law=\"{0}\" Type=\"{1}\" /></Data></Command>";

        private const string CMD_INCREMENT_COUNTER = "<Command><Name>Core.IncrementCounter</Name><Data><User Value=\"{0}\" /></Data></Command>";

        /// <summary>
        /// Formatting a bool writes "True" or "False" into the Value attribute.
        /// </summary>
        private const string CMD_SEAL_MANAGEMENT = "<Command><Name>Core.SealManagement</Name><Data><Enable Value=\"{0}\" /></Data></Command>";

        private const string CMD_SET_USER_PROTECTION = "<Command><Name>Core.SetUserProtection</Name><Data><User Value=\"{0}\" /></Data></Command>";

        #endregion

        #region Command

        internal static void SetUserProtection(string user)
        {
            string param = LocalCommandManager.ReplaceXmlSpecialChars(user);
            SendCommand(String.Format(CMD_SET_USER_PROTECTION, param));
        }

        internal static void SetSerialNr(string val)
        {
            string param = LocalCommandManager.ReplaceXmlSpecialChars(val);
            SendCommand(String.Format(CMD_SET_SERIAL, param));
        }

        internal static void EnableSealManagement(bool value)
        {
            SendCommand(String.Format(CMD_SEAL_MANAGEMENT, value));
        }

        internal static bool GetLegalInstrument()
        {
            string ret = SendCommand(CMD_GET_LEGAL);
            // Convert.ToBoolean accepts "True" or "False" in any letter case and returns false for
            // a null reply. Any other text throws FormatException.
            return Convert.ToBoolean(ret);
        }

        internal static void SetLegalInstrument()
        {
            SendCommand(CMD_SET_LEGAL);
        }

        internal static int GetSealCounter()
        {
            string ret = SendCommand(CMD_GET_SEAL_COUNT);
            // A null reply converts to 0, and non-numeric text throws FormatException.
            return Convert.ToInt32(ret);
        }

        internal static void IncrementCounter(string user)
        {
            string param = LocalCommandManager.ReplaceXmlSpecialChars(user);
            SendCommand(String.Format(CMD_INCREMENT_COUNTER, param));
        }

        /// <summary>
        /// The return value is the CurrentStatus attribute, while law and seal come back through
        /// the ref parameters. An empty or null reply sets both to null and returns false.
        /// </summary>
        internal static bool GetSealing(ref string law, ref string seal)
        {
            string ret = SendCommand(CMD_GET_SEALING);
            if (String.IsNullOrEmpty(ret))
            {
                law = null;
                seal = null;
                return false;
            }
            else
            {
                // The search ignores case, and 11 is the length of the prefix Law Value=" so t
                // begins at the value itself. For a reply containing Law Value="X" the Substring
                // up to the next quote gives law = "X".
                string t = ret.Substring(ret.IndexOf("Law Value=\"", StringComparison.InvariantCultureIgnoreCase) + 11);
                law = t.Substring(0, t.IndexOf('"'));

                // 16 is the length of SealType Value=" and the following step uses the same
                // scheme.
                t = ret.Substring(ret.IndexOf("SealType Value=\"", StringComparison.InvariantCultureIgnoreCase) + 16);
                seal = t.Substring(0, t.IndexOf('"'));

                // 21 is the length of CurrentStatus Value=" and the text up to the closing quote
                // is then parsed as a bool.
                t = ret.Substring(ret.IndexOf("CurrentStatus Value=\"", StringComparison.InvariantCultureIgnoreCase) + 21);
                return Convert.ToBoolean(t.Substring(0, t.IndexOf('"')));
            }
        }

        internal static void SetSealing(int law, int seal)
        {
            string cmd = string.Format(CMD_SET_SEALING, law, seal);
            SendCommand(cmd);
        }

        #endregion
    }
}
