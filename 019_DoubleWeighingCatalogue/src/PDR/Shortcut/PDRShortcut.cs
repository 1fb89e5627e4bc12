/*
 * Shortcut whose image and caption come from PDRDbManager.PDRDbMgr and whose click opens PDRList;
 * an exception from opening is logged through Log.LogFile.ShowError instead of propagating.
 */
using DBLib;
using Renvaren.UIElements;

namespace DoubleWeighingCatalogue.PDR.Shortcut
{
    /// <summary>
    /// Shortcut that opens the automatic predetermined weight recall.
    /// </summary>
    public class PDRShortcut : Shortcuts.Shortcut
    {
        public PDRShortcut(string name, bool designTime)
            : base(name, designTime)
        {
            SmartImage = PDRDbManager.PDRDbMgr.EnabledImage;
            Text = PDRDbManager.PDRDbMgr.TextHeader;
            var config = DoubleWeighingCatalogue.Configuration.Manager.Instance.PDRCfg;
            // With no PDR configuration the shortcut stays enabled; otherwise
            // Utility.GetItemEnabled decides from config.Enabled.
            Enabled = config == null || Utility.GetItemEnabled(config.Enabled);
        }

        protected override void item_Click(object sender, UIMouseEventArgs e)
        {
            try
            {
                PDRList.Show(true);
            }
            catch (System.Exception ex)
            {
                Log.LogFile.ShowError(ex);
            }
        }
    }
}
