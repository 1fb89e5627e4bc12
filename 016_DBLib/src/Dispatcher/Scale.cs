/*
 * Plain holder for scale settings: every value, including Capacity and Div, is a string, except
 * TareLocked, a bool that defaults to false.
 */
namespace DBLib.Dispatcher
{
    #region Usings


    #endregion

    public class Scale
    {
        #region Properties

        public string Name { get; set; }

        public string Unit { get; set; }

        public string Type { get; set; }

        public string Capacity { get; set; }

        public string Div { get; set; }

        public string TareType { get; set; }

        public bool TareLocked { get; set; }

        public string Firmware { get; set; }

        public string SumScales { get; set; }

        #endregion
    }
}
