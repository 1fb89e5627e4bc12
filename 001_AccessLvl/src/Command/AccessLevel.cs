/*
 * Opens the access level form through the shared Manager and reports whether it did.
 */
using System.Windows.Forms;

using AdvUIControls.Messagebox;
using AccessLvl.Localization;

using DesignPatterns;

namespace AccessLvl.Command
{
    public class AccessLevel : ICommand
    {
        public object Execute(object parameter)
        {
            // CanExecute returns true for any parameter, so Execute always shows the form and
            // returns true.
            if (CanExecute(parameter))
            {
                Manager.Instance.ShowAccessLevelForm();
                return true;
            }
            return false;
        }

        public bool CanExecute(object parameter)
        {
            return true;
        }
    }
}
