/*
 * Plain holder for Trasmission settings: every property, Interval included, is a string, so no
 * numeric range or format is enforced here.
 */
namespace DBLib.Dispatcher
{
    #region Usings


    #endregion

    public class Trasmission
    {
        #region Properties

        public string Name { get; set; }

        public string Scale { get; set; }

        public string Port { get; set; }

        public string Interval { get; set; }

        public string Type { get; set; }

        public string Protocol { get; set; }

        public string Separator { get; set; }

        #endregion
    }
}
