/*
 * Plain holder with three strings, Type, Norm and Status, each null until set.
 */
namespace DBLib.Dispatcher
{
    #region Usings


    #endregion

    public class Legal
    {
        #region Properties

        public string Type { get; set; }

        public string Norm { get; set; }

        public string Status { get; set; }

        #endregion
    }
}
