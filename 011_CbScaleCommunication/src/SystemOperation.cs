/*
 * Converts a system operation enum value into the command text its switch assigns; for example,
 * EVDELIX_GETLAST becomes "EVDELIX GET LAST".
 */
namespace CbScaleCommunication
{
    internal static class SystemOperation
    {
        public static string ConvertEnum(SystemOperationType Value)
        {
            // Values outside the six listed members return an empty string rather than throwing.
            switch (Value)
            {
                case SystemOperationType.EVDELIX_NEW: return "EVDELIX NEW";
                case SystemOperationType.EVDELIX_GETLAST: return "EVDELIX GET LAST";
                case SystemOperationType.EVDELIX_DELETE: return "EVDELIX DELETE";
                case SystemOperationType.EVDELIX_SHOWMPP: return "EVDELIX SHOW EVDELIX";
                case SystemOperationType.EVDELIX_SHOWDATE: return "EVDELIX SHOW DATE";
                case SystemOperationType.EVDELIX_SHOWDELE: return "EVDELIX SHOW DELE";
                default: return string.Empty;
            }
        }

        /// <summary>
        /// Nested type, referred to from outside as SystemOperation.SystemOperationType.
        /// </summary>
        public enum SystemOperationType
        {
            EVDELIX_NEW,
            EVDELIX_GETLAST,
            EVDELIX_DELETE,
            EVDELIX_SHOWMPP,
            EVDELIX_SHOWDATE,
            EVDELIX_SHOWDELE,
        }
    }
}
