/*
 * Plain holder that names a printer together with its type and port, all as strings.
 */
namespace DBLib.Dispatcher
{
    #region Usings


    #endregion

    public class Printer
    {
        #region Properties

        public string Name { get; set; }

        public string Type { get; set; }

        public string Port { get; set; }

        #endregion
    }
}
