using ManagedFramework;

namespace Shortcuts.Command
{
    /// <summary>
    /// Command to show testing screen
    /// </summary>
    public class Test : DesignPatterns.ICommand
    {
        /// <summary>
        /// Execute command
        /// </summary>
        /// <param name="parameter">N/A</param>
        /// <returns>True executed, otherwise False</returns>
        public object Execute(object parameter)
        {
            // CanExecute always returns true, so the test menu always opens and true is returned;
            // exceptions from ShowTestMenu are not caught.
            if (this.CanExecute(parameter))
            {
                GraphicCommand.ShowTestMenu();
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
