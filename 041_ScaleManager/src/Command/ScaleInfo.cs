/*
 * Opens the diagnostic view for the shared current scale and returns true; unlike AutoTare or
 * Zero, it does not check first that the current scale is valid.
 */
using DesignPatterns;
using CbWeightViewer;

namespace ScaleManager.Command
{
    public class ScaleInfo : ICommand
    {
        public object Execute(object parameter)
        {
            if (CanExecute(parameter))
            {
                GraphicCommand.ShowDiagnostic(ScaleManager.Current);
                return true;
            }

            return false;
        }

        public bool CanExecute(object parameter)
        {
            return true;
        }
    }
}
