using AccessLvl;

namespace Shortcuts.Command
{
    /// <summary>
    /// Command to show user level screen
    /// </summary>
    public class AccessLevel : DesignPatterns.ICommand
    {
        /// <summary>
        /// Show user level form
        /// </summary>
        /// <param name="parameter">N/A</param>
        /// <returns>True executed, otherwise False</returns>
        public object Execute(object parameter)
        {
            // CanExecute always returns true, so this always opens the access level form and
            // reports true.
            if (this.CanExecute(parameter))
            {
                AccessLvl.Manager.Instance.ShowAccessLevelForm();
                return true;
            }
            return false;
        }

        /// <summary>
        /// Check can execute command
        /// </summary>
        /// <param name="parameter">N/A</param>
        /// <returns>true can be executed, otherwise false</returns>
        public bool CanExecute(object parameter)
        {
            // A condition added here is the only way Execute can return false without throwing.
            return true;
        }
    }
}
