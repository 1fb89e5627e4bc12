using System;
using ManagedFramework;
using Log;

namespace Shortcuts.Command
{
    /// <summary>
    /// Command to show standby screen
    /// </summary>
    public class Standby : DesignPatterns.ICommand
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
                // Unlike the other commands, failures here are logged and swallowed, so false
                // means either CanExecute refused or GraphicCommand.Standby threw.
                try
                {
                    GraphicCommand.Standby();
                    return true;
                }
                catch (Exception ex)
                {
                    LogFile.ReportError(ex);
                }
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
