/*
 * Plain holder that describes a database connection by type, host name, database name and user,
 * all as strings.
 */
namespace DBLib.Dispatcher
{
    #region Usings


    #endregion

    public class DataBase
    {
        #region Properties

        public string Type { get; set; }

        public string HostName { get; set; }

        public string DatabaseName { get; set; }

        public string User { get; set; }

        #endregion
    }
}
