using CbScale;

namespace Shortcuts.Command
{
    /// <summary>
    /// Command to show main platform selector screen
    /// </summary>
    public class ShowEvdelix : DesignPatterns.ICommand
    {
        /// <summary>
        /// Execute command
        /// </summary>
        /// <param name="parameter">N/A</param>
        /// <returns>True executed, otherwise False</returns>
        public object Execute(object parameter)
        {
            // CanExecute always passes, so EVDELIX.ShowAll always runs and true is returned;
            // exceptions from ShowAll reach the caller.
            if (this.CanExecute(parameter))
            {
                EVDELIX.ShowAll();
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
