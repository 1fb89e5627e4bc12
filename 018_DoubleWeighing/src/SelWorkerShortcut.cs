/*
 * A shortcut with the Truck image that runs the shared SelectWorker command. Exceptions are shown
 * through the log and not raised from the click.
 */
using Log;
using DoubleWeighing.Localization;
using Shortcuts;
using System;
using System.ComponentModel;
using Renvaren.UIElements;
using DoubleWeighing.UI;
using DoubleWeighingCatalogue;


using DBLib.DataManager;
using DBLib;

namespace DoubleWeighing
{
    class SelWorkerShortcut : Shortcut
    {
        public SelWorkerShortcut(string name, bool designTime)
            : base(name, designTime)
        {
            this.SmartImage = Resource.Truck;
            this.Text = Resource.txt_SelectWorker;

            this.Description = Resource.sc_WorkerSelection;
        }

        protected override void item_Click(object sender, UIMouseEventArgs e)
        {
            try
            {
                // A null parameter is passed. Choosing a worker is left entirely to the command.
                Command.Manager.Instance.SelectWorker.Execute(null);
            }
            catch (Exception ex)
            {
                LogFile.ShowError(ex);
            }
        }
    }
}
