/*
 * A shortcut that runs the shared SetOccasionalData command. It uses the DataView
 * "uiButtonSetOccasionalData" image, and shows errors through the log.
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
    class SetDataShortcut : Shortcut
    {

        #region Constructor

        public SetDataShortcut(string name, bool designTime)
            : base(name, designTime)
        {
            // The image comes from DataView resources, so it matches the button with the same name
            // in that view.
            ComponentResourceManager res = new ComponentResourceManager(typeof(DataView));
            this.SmartImage = (System.Drawing.Image)res.GetObject("uiButtonSetOccasionalData.SmartImage");
            this.Text = Resource.txt_SetData;

            this.Description = Resource.sc_SetData;
        }

        #endregion

        #region Protected methods
        protected override void item_Click(object sender, UIMouseEventArgs e)
        {
            try
            {
                // A null parameter is passed, and the command's return value is ignored.
                Command.Manager.Instance.SetOccasionalData.Execute(null);
            }
            catch(Exception ex)
            {
                LogFile.ShowError(ex);
            }
        }

        #endregion
    }
}
