/*
 * Plain holder for Semaphore settings: Name, Red, Green, InputGreen, Scale, RemoteIP and Variation
 * are strings, while Remote, RemotePort and ActivationTime are nullable, so null means unset
 * rather than false or 0.
 */
namespace DBLib.Dispatcher
{
    #region Usings


    #endregion

    public class Semaphore
    {
        #region Properties

        public string Name { get; set; }

        public string Red { get; set; }

        public string Green { get; set; }

        public string InputGreen { get; set; }

        public string Scale { get; set; }

        public bool? Remote { get; set; }

        public string RemoteIP { get; set; }

        public int? RemotePort { get; set; }

        public int? ActivationTime { get; set; }

        public string Variation { get; set; }

        #endregion
    }
}
