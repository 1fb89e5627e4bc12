/*
 * Asks the device to change the unit of measure on the current scale and passes back the device's
 * result.
 */
using System;
using DesignPatterns;
using CbScale;

namespace ScaleManager.Command
{
    public class ChangeUM : ICommand
    {
        public object Execute(object parameter)
        {
            if (CanExecute(parameter))
            {
                string scale = ScaleManager.Current;
                if (!ScaleManager.CurrentIsValid)
                {
                    return false;
                }

                try
                {
                    return ScaleDevice.ChangeUnit(scale);
                }
                catch (Exception ex)
                {
                    Log.LogFile.ReportError(ex);
                    // Null, unlike false, tells the caller that the device call threw; the error
                    // is only logged, not shown.
                    return null;
                }
            }
            return false;
        }

        public bool CanExecute(object parameter)
        {
            return true;
        }
    }
}
