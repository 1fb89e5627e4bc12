namespace DoubleWeighingCatalogue.PW
{
    public class PresetWeightEditor
    {
        /// <summary>
        /// Asks the operator for the preset weight and makes it the current order; an empty
        /// answer or Cancel leaves the current order as it was.
        /// </summary>
        public static void Show()
        {
            PresetWeight current = PresetWeightManager.PresetWeightMgr.Current;
            string weight = AdvUIControls.Messagebox.UIInputBox.ShowInputBox(Localization.Resource.txt_PresetWeight, current != null ? current.InputWeight : string.Empty);
            if (!string.IsNullOrEmpty(weight))
            {
                PresetWeightManager.PresetWeightMgr.Current = new PresetWeight { InputWeight = weight };
            }
        }
    }
}
