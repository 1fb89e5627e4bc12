/*
 * A shortcut that opens the progressive-number editor through the shared ProgressiveNumber
 * command. It takes its image from the DataPanel resources, and errors are shown through the log
 * instead of being raised from the click.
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
using DoubleWeighing.ProgressiveNumber;

namespace DoubleWeighing
{
    class ProgrNShortcut : Shortcut
    {
        public ProgrNShortcut(string name, bool designTime)
            : base(name, designTime)
        {
            // The image is looked up by the "uiButtonProgressiveNumber" resource key of DataPanel.
            ComponentResourceManager res = new ComponentResourceManager(typeof(DataPanel));
            this.SmartImage = (System.Drawing.Image)res.GetObject("uiButtonProgressiveNumber.SmartImage");
            this.Text = Resource.txt_ProgressiveNumber;

            this.Description = Resource.sc_ProgressiveNumber;
        }

        protected override void item_Click(object sender, UIMouseEventArgs e)
        {
            try
            {
                // A null parameter is passed. Whatever the command returns is ignored here.
                Command.Manager.Instance.ProgressiveNumber.Execute(null);
            }
            catch(Exception ex)
            {
                LogFile.ShowError(ex);
            }
        }
    }
}
