/*
 * Command that shows the occasional-data form non-modally, reusing the form it holds if one is
 * open, and drops it when the form closes so the next Execute builds a new one.
 */
using System;
using System.Windows.Forms;
using DoubleWeighing.UI.Main;

namespace DoubleWeighing.Command
{
    class SetOccasionalData : ACommand
    {

        private SetOccasional pSetOccasional;

        public override object Execute(object parameter)
        {
            if (!CanExecute(parameter))
                return null;
            if (pSetOccasional == null)
                pSetOccasional = new SetOccasional();
            pSetOccasional.Init();
            pSetOccasional.Closed += setOccasional_Closed;
            pSetOccasional.Show();
            // OK is returned as soon as the form is shown, not when the user finishes with it.
            return DialogResult.OK;

        }

        private void setOccasional_Closed(object sender, EventArgs e)
        {
            if (pSetOccasional != null)
            {
                pSetOccasional.Closed -= setOccasional_Closed;
                pSetOccasional = null;
            }
        }
    }
}
