/*
 * Plain holder for device details: every property, including DeviceDT, BSP, SW and IP, is a string
 * and stays null until set.
 */
namespace DBLib.Dispatcher
{
    #region Usings


    #endregion

    public class Device
    {
        #region Properties

        public string DeviceDT { get; set; }

        public string PrivitecType { get; set; }

        public string BSP { get; set; }

        public string SW { get; set; }

        public string IP { get; set; }

        public string SerialNumber { get; set; }

        #endregion
    }
}
