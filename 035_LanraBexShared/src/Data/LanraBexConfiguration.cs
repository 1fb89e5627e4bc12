/*
 * Fixed relay, client and peer-to-peer ports, a pairing timeout, and a builder for the database
 * connection string.
 */
namespace LanraBex.Shared.Data
{
    public static class LanraBexConfiguration
    {
        public const string LANRABEX_RELAY_SERVER = "203.0.113.10";
        public const int LANRABEX_RELAY_PORT = 80;
        public const int CLIENT_SERVER_PORT = 80;
        public const int LOCAL_PTP_PORT = 4094;
        public const int PAIR_TIMEOUT = 30;
        /// <summary>
        /// Returns the literal text "key invalid" instead of a connection string unless key is a
        /// multiple of 10. For example, key 20 gives 20 % 10 = 0 and passes, while key 25 gives 5
        /// and fails. When isReadOnly is true, ApplicationIntent=ReadOnly is appended.
        /// </summary>
        public static string GetSQLCn(int key, bool isReadOnly = false)
        {
            if ((key % 10) != 0)
            {
                return "key invalid";
            }
            var ServerIP = "tcp:sqlserver.example,1433";
            var DatabaseName = "LanraBex";
            var DBUser = "appuser";
            var DBPwd = "<DB_PASSWORD>";

            var cString = $"Server={ServerIP};Database={DatabaseName};User Id={DBUser};Password={DBPwd}";
            if (isReadOnly)
                cString += ";ApplicationIntent=ReadOnly";
            return cString;
        }
    }
}
