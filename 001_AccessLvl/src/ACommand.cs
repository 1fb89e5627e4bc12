using System.Windows.Forms;

using AdvUIControls;
using AccessLvl.Localization;
using Log;

namespace AccessLvl
{
    /// <summary>
    /// Base class for AccessLevel command
    /// </summary>
    public abstract class ACommand
    {
        /// <summary>
        /// Gets the current access level
        /// </summary>
        public static AccessLevelEnum AccessLevel
        {
            get { return pAccessLevel; }
            set { pAccessLevel = value; }
        }

        /// <summary>
        /// Check access level
        /// </summary>
        /// <returns>True if current access level is adequate</returns>
        protected static bool Check()
        {
            // The enum's numeric value is compared with the manager's current level; equal levels
            // pass, so BASE-level commands run whenever the current level is at least BASE's
            // value.
            if ((int)pAccessLevel <= Manager.Instance.CurrentLevel)
            {
                return true;
            }

            // On refusal the user is told and false is returned, so callers need not show their
            // own message.
            LogFile.ShowMessage(Resource.OperationNotPossible);
            return false;
        }

        /// <summary>
        /// Shared by all commands: setting AccessLevel changes the required level for every
        /// subclass at once.
        /// </summary>
        static private AccessLevelEnum pAccessLevel = AccessLevelEnum.BASE;
    }
}
