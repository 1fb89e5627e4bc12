/*
 * Plain holder for serial port settings: BaudRate, DataBits and StopBits are integers, while
 * Parity, HandShake, Description and Protocol are free strings that nothing here checks against
 * any enumeration.
 */
namespace DBLib.Dispatcher
{
    #region Usings


    #endregion

    public class SerialPort
    {
        #region Properties

        public string Name { get; set; }

        public int BaudRate { get; set; }

        public string Parity { get; set; }

        public int DataBits { get; set; }

        public int StopBits { get; set; }

        public string HandShake { get; set; }

        public string Description { get; set; }

        public string Protocol { get; set; }

        #endregion
    }
}
