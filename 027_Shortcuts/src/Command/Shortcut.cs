using System.Linq.Expressions;

namespace Shortcuts.Command
{
    /// <summary>
    /// Command to show shortcut
    /// </summary>
    public class Shortcut: DesignPatterns.ICommand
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
                // The Tools instance lives only in this local; nothing here keeps or disposes it,
                // and true is returned as soon as Show returns.
                Tools tools = new Tools();
                tools.Show();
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
