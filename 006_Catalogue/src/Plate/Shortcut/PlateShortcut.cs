/*
 * Base shortcut for plates: it takes its image and header text from the plate manager and opens
 * the plate list when clicked.
 */
using System;

using AdvUIControls.Media;

using Catalogue.Localization;
using Renvaren.UIElements;
using Shortcuts;
using DBLib;

namespace Catalogue.Plate.Shortcut
{
    public class PlateShortcut : Shortcuts.Shortcut
    {
        public PlateShortcut(string name, bool designTime)
            : base(name, designTime)
        {
            this.SmartImage = PlateDbManager.PlateDbMgr.EnabledImage;
            this.Text = PlateDbManager.PlateDbMgr.TextHeader;
            this.Description = Resource.sc_PlateSelection;

            // Enablement is read from the plate configuration only at run time; a missing
            // configuration leaves the shortcut enabled.
            if (designTime == false)
            {
                var setting = Catalogue.Configuration.Manager.Instance.PlateCfg;
                this.Enabled = setting == null ? true : Utility.GetItemEnabled(setting.Enabled);
            }
        }

        #region UIControl Events
        protected override void item_Click(object sender, UIMouseEventArgs e)
        {
            try
            {
                // Passing true makes the list close itself once an item is chosen.
                PlateList.Show(true);
            }
            catch (Exception ex)
            {
                Log.LogFile.ShowError(ex);
            }
        }
        #endregion

    }
}
