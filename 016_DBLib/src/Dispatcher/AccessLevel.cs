/*
 * Plain settable holder for access settings: an Enabled flag, current and start levels as
 * integers, and three password strings.
 */
namespace DBLib.Dispatcher
{
    #region Usings


    #endregion

    public class AccessLevel
    {
        #region Properties

        public bool Enabled { get; set; }

        public int CurrentLevel { get; set; }

        public int StartLevel { get; set; }

        public string Password2 { get; set; }

        public string Password3 { get; set; }

        public string Password4 { get; set; }

        #endregion
    }
}
