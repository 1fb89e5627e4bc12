/*
 * Sends a zero command to the device for the shared current scale, skipping it when no valid
 * current scale is set.
 */
using DesignPatterns;
using CbScale;

namespace ScaleManager.Command
{
    public class Zero : ICommand
    {
        public object Execute(object parameter)
        {
            if (!CanExecute(parameter))
            {
                return false;
            }

            if (!ScaleManager.CurrentIsValid)
            {
                return false;
            }

            ScaleDevice.Zero(ScaleManager.Current);
            return false;
        }

        public bool CanExecute(object parameter)
        {
            return true;
        }
    }
}
