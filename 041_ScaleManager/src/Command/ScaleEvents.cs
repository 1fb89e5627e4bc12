/*
 * Shows the scale events view through the shared graphics command layer; since CanExecute is
 * always true, Execute always returns true.
 */
using DesignPatterns;
using CbWeightViewer;

namespace ScaleManager.Command
{
    public class ScaleEvents : ICommand
    {
        public object Execute(object parameter)
        {
            if (CanExecute(parameter))
            {
                GraphicCommand.ShowEvents();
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
