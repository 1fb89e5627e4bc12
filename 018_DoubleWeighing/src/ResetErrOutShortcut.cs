/*
 * A shortcut with the Output image that resets the configured error outputs through ErrorManager.
 * Any exception is shown through the log.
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
using Catalogue.ErrorManager;

namespace DoubleWeighing
{
    class ResetErrOutShortcut : Shortcut
    {
        public ResetErrOutShortcut(string name, bool designTime)
            : base(name, designTime)
        {
            this.SmartImage = Resource.Output;
            this.Text = Resource.txt_ResetErrorOutput;

            this.Description = Resource.sc_Reprint;
        }

        protected override void item_Click(object sender, UIMouseEventArgs e)
        {
            try
            {
                // The call is static: there is no instance or parameter, and it acts on every
                // output that ErrorManager has configured.
                ErrorManager.ResetConfiguredOutputs();
            }
            catch (Exception ex)
            {
                LogFile.ShowError(ex);
            }
        }
    }
}
