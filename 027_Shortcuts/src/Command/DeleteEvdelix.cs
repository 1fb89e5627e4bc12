using CbScale;

namespace Shortcuts.Command
{
    /// <summary>
    /// Command to delete main platform pair
    /// </summary>
    public class DeleteEvdelix : DesignPatterns.ICommand
    {
        /// <summary>
        /// Execute command
        /// </summary>
        /// <param name="parameter">N/A</param>
        /// <returns>True executed, otherwise False</returns>
        public object Execute(object parameter)
        {
            if (this.CanExecute(parameter))
            {
                // CanExecute always returns true, so every call reaches EVDELIX.Delete; exceptions
                // from it propagate, and true reports only that Delete was called.
                EVDELIX.Delete();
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
