namespace DoubleWeighingCatalogue.PW
{
    /// <summary>
    /// The current preset weight order; it is kept in memory only.
    /// </summary>
    public class PresetWeightManager : DBLib.CurrentItemManager<PresetWeight>
    {
        private static PresetWeightManager pPresetWeightMgr;

        public static PresetWeightManager PresetWeightMgr
        {
            get { return pPresetWeightMgr ?? (pPresetWeightMgr = new PresetWeightManager()); }
        }

        public string TextHeader
        {
            get { return Localization.Resource.txt_PresetWeight; }
        }

        public System.Drawing.Image EnabledImage
        {
            get { return Localization.Resource._base; }
        }
    }
}
