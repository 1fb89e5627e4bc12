/*
 * Plain holder for PrintedDTString output settings: an enable flag, port and protocol names,
 * checksum and ACK options, the ACK timeout and interval as integers, and a first-weighing flag.
 */
namespace DBLib.Dispatcher
{
    #region Usings


    #endregion

    public class PrintedDTString
    {
        #region Properties

        public bool Enabled { get; set; }

        public string Port { get; set; }

        public string Protocol { get; set; }

        public bool CheckSum { get; set; }

        public bool ExcludeACK { get; set; }

        public int TimeOutACK { get; set; }

        public int Interval { get; set; }

        public bool FirstWeighing { get; set; }

        #endregion
    }
}
