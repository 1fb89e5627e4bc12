/*
 * A toolbar shortcut that runs the shared ClearData command when it is clicked. It shows the Clear
 * Data button image borrowed from DataView, and any exception from the command is shown through
 * the log, so it does not escape the UI click handler.
 */
using System;
using System.ComponentModel;

using Log;

using Shortcuts;
using DoubleWeighingCatalogue.Weighing;
using DoubleWeighingCatalogue;
using Catalogue;
using DoubleWeighing.UI;
using DoubleWeighing.Localization;
using Renvaren.UIElements;
using DBLib.DataManager;
using DBLib;
using AdvUIControls.Messagebox;
using AdvUIControls;
using ManagedFramework.Device.Range;

namespace DoubleWeighing
{
    class ClrDataShortcut : Shortcut
    {
        #region Constructor


        public ClrDataShortcut(string name, bool designTime)
            : base(name, designTime)
        {
            // The resource manager is keyed on DataView so the shortcut reuses that view's
            // "uiButtonClearData" image instead of having one of its own.
            ComponentResourceManager res = new ComponentResourceManager(typeof(DataView));
            this.SmartImage = (System.Drawing.Image)res.GetObject("uiButtonClearData.SmartImage");
            this.Text = Resource.txt_ClearData;

            this.Description = Resource.sc_CleraData;
        }

        #endregion

        #region Protected methods
        protected override void item_Click(object sender, UIMouseEventArgs e)
        {

            try
            {
                // The command is run with a null parameter, so it works only on application state
                // and not on anything passed from the shortcut.
                Command.Manager.Instance.ClearData.Execute(null);

            }
            catch (Exception ex)
            {
                LogFile.ShowError(ex);
            }

        }

        #endregion
    }
}
