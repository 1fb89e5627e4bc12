using ManagedFramework;
using System;

namespace Shortcuts.Command
{
    /// <summary>
    /// Command to show date time form
    /// </summary>
    public class DateTime : DesignPatterns.ICommand
    {
        /// <summary>
        /// Show date time form
        /// </summary>
        /// <param name="parameter">N/A</param>
        /// <returns>True executed, otherwise False</returns>
        public object Execute(object parameter)
        {
            // Inside Shortcuts.Command this class hides System.DateTime, so code in this namespace
            // that needs the system type must qualify it.
            if (this.CanExecute(parameter))
            {
                GraphicCommand.ShowDataTimeForm();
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
