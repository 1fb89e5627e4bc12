/*
 * Toggles the tare on the current scale. When the net reading differs from gross, a tare is in
 * effect and is cleared; otherwise an automatic tare is taken.
 */
using CbScale;

namespace ScaleManager.Command
{
    public class AutoTare : DesignPatterns.ICommand
    {
        public object Execute(object parameter)
        {
            if (!CanExecute(parameter))
            {
                return false;
            }
            string scale = ScaleManager.Current;
            if (!ScaleManager.CurrentIsValid)
            {
                return false;
            }
            // The two string values are compared, so equal weights count as equal only when their
            // text matches exactly.
            if (ScaleDevice.GetNet(scale).sValue != ScaleDevice.GetGross(scale).sValue)
            {
                return ScaleDevice.ClearTare(scale);
            }
            else
            {
                return ScaleDevice.Autotare(scale);
            }
        }

        public bool CanExecute(object parameter)
        {
            return true;
        }
    }
}
