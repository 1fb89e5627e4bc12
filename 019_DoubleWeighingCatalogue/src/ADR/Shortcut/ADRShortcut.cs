/*
 * Defines a shortcut button that takes its image and caption from the shared ADR data manager and
 * opens the ADR list when clicked, with any error logged instead of thrown.
 */
using DBLib;
using Renvaren.UIElements;
using Shortcuts;

namespace DoubleWeighingCatalogue.ADR.Shortcut
{
    public class ADRShortcut : Shortcuts.Shortcut
    {
        public ADRShortcut(string name, bool designTime)
            : base(name, designTime)
        {
            SmartImage = ADRDbManager.ADRDbMgr.EnabledImage;
            Text = ADRDbManager.ADRDbMgr.TextHeader;
            Description = Localization.Resource.sc_RecallAutoDataRecall;
            var config = DoubleWeighingCatalogue.Configuration.Manager.Instance.ADRCfg;
            // With no ADR configuration loaded the shortcut stays enabled; otherwise the
            // configured flag is mapped through Utility.GetItemEnabled.
            if (config != null)
            {
                Enabled = Utility.GetItemEnabled(config.Enabled);
            }
            else
            {
                Enabled = true;
            }
        }

        protected override void item_Click(object sender, UIMouseEventArgs e)
        {
            try
            {
                ADRList.Show(true);
            }
            catch (System.Exception ex)
            {
                Log.LogFile.ShowError(ex);
            }
        }
    }
}
