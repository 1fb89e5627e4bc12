/*
 * Main-screen tile that shows the weight typed for the current preset weight order, using the
 * PresetWeightManager header and the PresetWeightCfg Enabled flag from the configuration.
 */
namespace DoubleWeighingCatalogue.PW
{
    /// <summary>
    /// Main-screen tile of the preset weight: the weight typed.
    /// </summary>
    public class PWZoomOutTemplate : WorkerZoomOutTemplate
    {
        public PWZoomOutTemplate()
            : base(PresetWeightManager.PresetWeightMgr.TextHeader, DoubleWeighingCatalogue.Configuration.Manager.Instance.PresetWeightCfg?.Enabled)
        {
            // The base handler runs each time the current order changes.
            PresetWeightManager.PresetWeightMgr.CurrentChanged += currentChanged;
        }

        protected override string[] CurrentText()
        {
            PresetWeight current = PresetWeightManager.PresetWeightMgr.Current;
            // Without a current order the first text is null; the second text is always null.
            return new[] { current?.InputWeight, null };
        }
    }
}
