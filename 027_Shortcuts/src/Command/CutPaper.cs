using ManagedFramework.Device.Printer;
using ManagedFramework;
using Log;

namespace Shortcuts.Command
{
    /// <summary>
    /// Command to cut paper(sending escape code for paper cutter to printer)
    /// </summary>
    public class CutPaper : DesignPatterns.ICommand
    {
        /// <summary>
        /// Cut paper action
        /// </summary>
        /// <param name="parameter">N/A</param>
        /// <returns>True executed, otherwise False</returns>
        public object Execute(object parameter)
        {
            if (!this.CanExecute(parameter))
            {
                return false;
            }
            // Exceptions from PrinterManager.CutPaper reach the caller uncaught; true only means
            // the cut was requested, and false comes only from a refused CanExecute.
            PrinterManager.CutPaper();
            return true;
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
