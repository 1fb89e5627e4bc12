/*
 * Plain holder for mail-sending settings: host, an integer port that defaults to 0, sender address
 * and name, user, and security as strings.
 */
namespace DBLib.Dispatcher
{
    #region Usings


    #endregion

    public class Email
    {
        #region Properties

        public string Host { get; set; }

        public int Port { get; set; }

        public string SenderAddress { get; set; }

        public string SenderName { get; set; }

        public string User { get; set; }

        public string Security { get; set; }

        #endregion
    }
}
