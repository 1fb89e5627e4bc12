/*
 * Opens the configuration form without blocking when the command may run and returns true;
 * otherwise returns false.
 */
using DoubleWeighing.Logic;
using DoubleWeighing.Sys;

namespace DoubleWeighing.Sys
{
    internal class Config : ACommand
    {
        public override object Execute(object parameter)
        {
            if (!CanExecute(parameter))
                return false;
            var configForm = new Configuration.ConfigForm();
            configForm.Show();
            return true;
        }
    }
}
