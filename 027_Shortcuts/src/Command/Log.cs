using ManagedFramework;

namespace Shortcuts.Command
{
    /// <summary>
    /// Command to show log form
    /// </summary>
    public class Log : DesignPatterns.ICommand
    {
        /// <summary>
        /// Execute command
        /// </summary>
        /// <param name="parameter">N/A</param>
        /// <returns>True executed, otherwise False</returns>
        public object Execute(object parameter)
        {
            // Within Shortcuts.Command the name Log binds to this class, not the Log namespace
            // imported elsewhere; CanExecute always passes, so this returns true.
            if (this.CanExecute(parameter))
            {
                GraphicCommand.ShowLogForm();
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
