/*
 * Command that shows the SelectWorker menu, creating it lazily and reusing the cached instance
 * afterwards. Each run refreshes the buttons' enabled state through CheckConfig before showing the
 * form. It returns DialogResult.Ignore when shown and null when CanExecute refuses. When the form
 * is closed, the handler drops the reference, so the next run builds a fresh form.
 */
namespace DoubleWeighing.UI.Main
{
    using DoubleWeighing.Localization;
    using DoubleWeighingCatalogue;
    using System;
    using System.Windows.Forms;
    //======================================================================================================//
    class ShowSelectWorker : ACommand
    {
        //--------------------------------------------------------------------------------------------------//
        private SelectWorker pSelectWorker;

        //--------------------------------------------------------------------------------------------------//
        public override object Execute(object parameter)
        {
            if (this.CanExecute(parameter))
            {
                if (pSelectWorker == null)
                {
                    pSelectWorker = new SelectWorker();
                }

                // CheckConfig runs on every show, so configuration changes made since the last
                // show are reflected.
                this.pSelectWorker.CheckConfig();

                this.pSelectWorker.Closed += new EventHandler(this.selectWorker_Closed);

                pSelectWorker.Show();
                // Show is non-modal, so no real dialog result exists, and Ignore is returned
                // instead.
                return DialogResult.Ignore;
            }
            return null;
        }

        //--------------------------------------------------------------------------------------------------//
        private void selectWorker_Closed(object sender, EventArgs e)
        {
            // Unhooking before clearing the field releases the form for collection. A fresh
            // instance is then created on the next Execute.
            if (pSelectWorker != null)
            {
                this.pSelectWorker.Closed -= this.selectWorker_Closed;
                this.pSelectWorker = null;
            }
        }

        //--------------------------------------------------------------------------------------------------//
    }
    //======================================================================================================//
}
