/*
 * A command that, when CanExecute allows, opens the progressive-number Editor without blocking and
 * returns true; otherwise it returns false.
 */
namespace DoubleWeighing.ProgressiveNumber
{
    class SetProgrNumber : ACommand
    {
        #region Public methods

        public override object Execute(object parameter)
        {
            if (this.CanExecute(parameter))
            {
                Editor dialog = new Editor();
                dialog.Show();
                return true;
            }
            return false;
        }

        #endregion
    }
}
