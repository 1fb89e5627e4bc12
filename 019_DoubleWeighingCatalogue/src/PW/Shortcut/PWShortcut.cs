/*
 * Shortcut button for the preset weight. It takes its image and text from PresetWeightManager,
 * sets Enabled from the configuration, and on click opens PresetWeightEditor.
 */
using DBLib;
using Renvaren.UIElements;

namespace DoubleWeighingCatalogue.PW.Shortcut
{
    /// <summary>
    /// Shortcut that opens the preset weight.
    /// </summary>
    public class PWShortcut : Shortcuts.Shortcut
    {
        public PWShortcut(string name, bool designTime)
            : base(name, designTime)
        {
            SmartImage = PresetWeightManager.PresetWeightMgr.EnabledImage;
            Text = PresetWeightManager.PresetWeightMgr.TextHeader;
            var config = DoubleWeighingCatalogue.Configuration.Manager.Instance.PresetWeightCfg;
            // With no configuration loaded the shortcut stays enabled; otherwise
            // Utility.GetItemEnabled decides from config.Enabled.
            Enabled = config == null || Utility.GetItemEnabled(config.Enabled);
        }

        protected override void item_Click(object sender, UIMouseEventArgs e)
        {
            try
            {
                // An exception from the editor is logged and goes no further than this handler.
                PresetWeightEditor.Show();
            }
            catch (System.Exception ex)
            {
                Log.LogFile.ShowError(ex);
            }
        }
    }
}
