using ManagedFramework.KeyManager;
using System.Linq;

namespace Shortcuts.Command
{
    /// <summary>
    /// Command to show services activation from
    /// </summary>
    public class ServiceActivation : DesignPatterns.ICommand
    {
        /// <summary>
        /// Execute command
        /// </summary>
        /// <param name="parameter">N/A</param>
        /// <returns>True executed, otherwise False</returns>
        public object Execute(object parameter)
        {
            // The guard never blocks here, so the service form always opens and true is returned;
            // failures from ShowServiceForm propagate.
            if (this.CanExecute(parameter))
            {
                KeyManager.ShowServiceForm();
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
