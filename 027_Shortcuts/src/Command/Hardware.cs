using ManagedFramework.SysManagers.HardwareManager;

namespace Shortcuts.Command
{
    /// <summary>
    /// Command to show hardware form
    /// </summary>
    public class Hardware: DesignPatterns.ICommand
    {
        /// <summary>
        /// Execute command
        /// </summary>
        /// <param name="parameter">N/A</param>
        /// <returns>True executed, otherwise False</returns>
        public object Execute(object parameter)
        {
            // CanExecute always returns true, so the hardware form always opens; exceptions from
            // ShowHWForm are not caught and reach the caller.
            if (this.CanExecute(parameter))
            {
                HardwareManager.ShowHWForm();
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
            return true;
        }
    }
}
