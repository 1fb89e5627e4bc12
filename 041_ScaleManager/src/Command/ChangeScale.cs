/*
 * Lets the operator pick another scale from a selection dialog and makes it the shared current
 * scale. It returns true unless there is no valid current scale or the dialog returns nothing.
 */
using DesignPatterns;
using CbWeightViewer;

namespace ScaleManager.Command
{
    public class ChangeScale : ICommand
    {
        public object Execute(object parameter)
        {
            if (CanExecute(parameter))
            {
                string currentScale = ScaleManager.Current;

                if (!ScaleManager.CurrentIsValid)
                {
                    return false;
                }

                string scaleSel = GraphicCommand.ShowScaleSelection(currentScale);
                if (string.IsNullOrEmpty(scaleSel))
                {
                    return false;
                }

                // Picking the same scale again leaves Current untouched but still counts as
                // success.
                if (currentScale != scaleSel)
                {
                    ScaleManager.Current = scaleSel;
                }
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
