/*
 * A shortcut with the Print image that runs the shared Reprint command, and shows any exception
 * through the log instead of raising it.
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
    class ReprintShortcut : Shortcut
    {
        public ReprintShortcut(string name, bool designTime)
            : base(name, designTime)
        {
            this.SmartImage = Resource.Print;
            this.Text = Resource.txt_ReprintCmd;

            this.Description = Resource.sc_Reprint;
        }

        protected override void item_Click(object sender, UIMouseEventArgs e)
        {
            try
            {
                // A null parameter is passed, so the reprint works on whatever the command itself
                // chooses.
                Command.Manager.Instance.Reprint.Execute(null);
            }
            catch(Exception ex)
            {
                LogFile.ShowError(ex);
            }
        }
    }
}
