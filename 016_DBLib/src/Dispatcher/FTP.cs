/*
 * Plain holder for an FTP host, an integer port and a username.
 */
namespace DBLib.Dispatcher
{
    #region Usings


    #endregion

    public class FTP
    {
        #region Properties

        public string Host { get; set; }

        public int Port { get; set; }

        public string Username { get; set; }

        #endregion
    }
}
