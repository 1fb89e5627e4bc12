/*
 * Builds XML command strings for scale setup and for the statistic and diagnostic plugins, and
 * sends each one through SendCommand inherited from LocalCommandManager. Commands with arguments
 * fill the quoted Value attributes with string.Format in positional order. Add and list methods
 * return the raw reply text, and the two status methods parse that reply as a boolean. Start, stop
 * and delete methods discard the reply. No state is kept between calls, so each method sends
 * exactly one command.
 */
using System;
using CbCommunication;

namespace CbScaleCommunication.Communication
{
    /// <summary>
    /// Every member is static, so callers use the class without creating an instance.
    /// </summary>
    internal class ScaleCommandManager : LocalCommandManager
    {
        const string CMD_ADD_INTERNAL_SCALE =
            "<Command><Name>Bilancia.AddInternalScale</Name><Data/></Command>";

        const string CMD_ADD_SUM_SCALE =
            "<Command><Name>Bilancia.AddSumScale</Name><Data><SumSetting Value=\"{0}\"/></Data></Command>";

        const string CMD_ADD_CFG_SUM_SCALE =
            "<Command><Name>Bilancia.AddCfgSumScale</Name><Data><SumSetting Value=\"{0}\"/></Data></Command>";

        const string CMD_SCALE_LIST =
            "<Command><Name>Bilancia.GetScaleList</Name><Data/></Command>";

        const string CMD_ADD_SERIAL_SCALE =
           "<Command><Name>Bilancia.AddSerialScale</Name><Data><Protocol Value=\"{0}\" /><Port Value=\"{1}\" /></Data></Command>";

        const string CMD_ADD_EMULA =
           "<Command><Name>Bilancia.AddEmula</Name><Data><Port Value=\"{0}\" /></Data></Command>";

        const string CMD_DELETE_SCALE =
            "<Command><Name>Bilancia.Delete</Name><Data><Scale Value=\"{0}\" /></Data></Command>";

        /// <summary>
        /// The placeholders are filled in the order protocol, IP, port, alias, and AddNetScale
        /// reorders its arguments to match.
        /// </summary>
        const string CMD_ADD_NET_SCALE =
           "<Command><Name>Bilancia.AddNetScale</Name><Data><Protocol Value=\"{0}\" /><IP Value=\"{1}\" /><Port Value=\"{2}\" /><Alias Value=\"{3}\" /></Data></Command>";


        #region STAT_DIAG_CLOUD
        /// <summary>
        /// The plugin commands carry no Data element, unlike the scale commands above.
        /// </summary>
        const string CMD_START_STATISTIC =
            "<Command><Name>PluginScaleStat.Start</Name></Command>";        
        
        const string CMD_STOP_STATISTIC =
            "<Command><Name>PluginScaleStat.Stop</Name></Command>";

        const string CMD_START_DIAGNOSTIC =
            "<Command><Name>PluginScaleDiag.START</Name></Command>";

        const string CMD_STOP_DIAGNOSTIC =
            "<Command><Name>PluginScaleDiag.STOP</Name></Command>";

        const string CMD_STATUS_DIAGNOSTIC =
            "<Command><Name>PluginScaleDiag.DIAGSTATUS</Name></Command>";

        const string CMD_STATUS_CLOUD =
            "<Command><Name>PluginScaleDiag.CLOUDSTATUS</Name></Command>";
        #endregion
        public static string AddInternalScale()
        {
            return SendCommand(CMD_ADD_INTERNAL_SCALE);
        }

        public static string AddSumScale(string setting)
        {
            return SendCommand(string.Format(CMD_ADD_SUM_SCALE,setting));
        }

        public static string AddCfgSumScale(string setting)
        {
            return SendCommand(string.Format(CMD_ADD_CFG_SUM_SCALE, setting));
        }

        public static string AddSerialScale(string protocol, string port)
        {
            return SendCommand(string.Format(CMD_ADD_SERIAL_SCALE, protocol, port));
        }

        public static string AddEmula( string port)
        {
            return SendCommand(string.Format(CMD_ADD_EMULA, port));
        }

        public static string AddNetScale(string ip,string port, string protocol, string alias)
        {
            return SendCommand(string.Format(CMD_ADD_NET_SCALE, protocol,ip,port,alias));
        }

        /// <summary>
        /// The reply is dropped, so the caller gets no sign of whether the deletion succeeded.
        /// </summary>
        public static void DeleteScale(string scale)
        {
            SendCommand(string.Format(CMD_DELETE_SCALE,scale));
        }

        public static string GetScaleList()
        {
            return SendCommand(CMD_SCALE_LIST);
        }

        public static void StartDiagnostic()
        {
            SendCommand(CMD_START_DIAGNOSTIC);
        }

        public static void StopDiagnostic()
        {
            SendCommand(CMD_STOP_DIAGNOSTIC);
        }

        public static bool StatusDiagnostic()
        {
            string response = SendCommand(CMD_STATUS_DIAGNOSTIC);
            // Convert.ToBoolean accepts "True" or "False" in any case, with surrounding spaces
            // allowed. It returns false for a null reply and throws FormatException for any other
            // text.
            return Convert.ToBoolean(response);
        }

        public static bool StatusCloud()
        {
            string response = SendCommand(CMD_STATUS_CLOUD);
            // This parses the reply the same way as StatusDiagnostic, so a reply that is not a
            // boolean word throws instead of returning false.
            return Convert.ToBoolean(response);
        }

        public static void StartStatistic()
        {
            SendCommand(CMD_START_STATISTIC);
        }

        public static void StopStatistic()
        {
            SendCommand(CMD_STOP_STATISTIC);
        }
    }
}
