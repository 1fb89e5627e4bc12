/*
 * Base for UI commands that require an access level: subclasses implement Execute and call
 * CanExecute first, which compares the required level with the current user's level and shows a
 * warning dialog when it is too low.
 */
using System;
using System.Windows.Forms;
using AdvUIControls.Messagebox;
using DesignPatterns;
using ManagedFramework;
using ManagedFramework.Localization;

namespace DoubleWeighing
{
    abstract class ACommand : ICommand
    {
        public abstract Object Execute(object parameter);

        private AccessLvl.AccessLevelEnum pAccessLevel = AccessLvl.AccessLevelEnum.BASE;

        public AccessLvl.AccessLevelEnum AccessLevel
        {
            get { return pAccessLevel; }
            set { pAccessLevel = value; }
        }

        public bool CanExecute(object parameter)
        {
            // The enum is compared by its integer value, so a required level numerically above the
            // current one is refused; BASE is the default requirement.
            if ((int)pAccessLevel > AccessLvl.Manager.Instance.CurrentLevel)
            {
                OkMessage.ShowDialog(Translator.Instance.GetText("ManagedFramework.D_00008"),null,MessageBoxIcon.Warning);
                return false;
            }
            return true;
        }
    }
}
